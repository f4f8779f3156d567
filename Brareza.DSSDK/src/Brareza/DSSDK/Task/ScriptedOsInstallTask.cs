/*
 * Holds an answer file and a command line for a scripted OS install task but never reaches
 * storage: every override returns a fixed failure value.
 */
using System;
using System.Runtime.InteropServices;
using Brareza.DSSDK.Database;
using Brareza.DSSDK.Security;

namespace Brareza.DSSDK.Task
{
    [Guid("917F4FF4-7C7F-4226-A269-37389E1FE86C")]
    public sealed class ScriptedOsInstallTask : AxTask
    {
        private string answerFile = "";
        public string AnswerFile
        {
            get { return answerFile; }
            set { answerFile = value; }
        }

        private string commandLine = "";
        public string CommandLine
        {
            get { return commandLine; }
            set { commandLine = value; }
        }
        
        public ScriptedOsInstallTask() {}

        /// <summary>
        /// Load, Update and Clone always return false, Add returns -1 and GetCloneData returns
        /// null, whatever the properties hold.
        /// </summary>
        public override bool Load()
        {
            return false;
        }

        public override int Add()
        {
            return -1;
        }

        public override bool Update()
        {
            return false;
        }

        public override bool Clone( string cloneData )
        {
            return false;
        }

        public override string GetCloneData()
        {
            return null;
        }
    }
}
