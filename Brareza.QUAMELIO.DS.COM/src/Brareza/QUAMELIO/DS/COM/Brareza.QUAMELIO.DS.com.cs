/*
 * Writes tagged diagnostic messages to System.Diagnostics.Trace. Each public Report method adds a
 * severity word and hands the text to Report, which names a Trace category as Type::Method from a
 * stack frame. Report drops any exception raised while tracing, so logging does not throw.
 */
namespace Brareza.QUAMELIO.DS.COM
{
    using System;
    using System.Diagnostics;
    using System.Reflection;
    using System.Web.Services;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    internal class Logger
    {
        public static void ReportError(string msg)
        {
            Report(string.Format("ERROR: {0}", msg));
        }

        public static void ReportException(string msg, Exception ex)
        {
            // ex.ToString() runs before Report's try block, so a null ex throws here instead of
            // being swallowed.
            Report(string.Format("EXCEPTION: {0}, {1}", msg, ex.ToString()));
        }

        public static void ReportVerbose(string msg)
        {
            Report(string.Format("Verbose: {0}", msg));
        }

        public static void ReportWarning(string msg)
        {
            Report(string.Format("Warning: {0}", msg));
        }

        public static void ReportInfo(string msg)
        {
            Report(string.Format("Info: {0}", msg));
        }

        private static void Report(string msg)
        {
            try
            {
                StackFrame stackFrame = new StackFrame(1);
                MethodBase methodBase = stackFrame.GetMethod();

                if (methodBase != null)
                {
                    Type type = methodBase.DeclaringType;
                    Trace.WriteLine(msg, string.Format("{0}::{1}", type.Name, methodBase.Name));
                }
                else
                {
                    // With no method on the frame, the message goes out with no category.
                    Trace.WriteLine(msg);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
