/*
 * Tests of the COM wrapper classes against a running web service. Each wrapper is pointed at a
 * local server and authenticated before use. Each test then creates, finds and deletes its own
 * uniquely named object. The only exceptions are the job search and the external-app registration,
 * which create nothing to remove.
 */
using System;
using Brareza.QUAMELIO.DS.COM;
using Xunit;

namespace Brareza.Tests
{
    // The COM classes in remote mode, through the web services that ./start.sh serves.
    public class ComTests
    {
        /// <summary>
        /// The wrapper is used through dynamic, so TargetServer and Authenticate are resolved on
        /// the object's runtime type. The server must be set before authenticating.
        /// </summary>
        static T Remote<T>(T com) where T : class
        {
            dynamic d = com;
            // The port comes from the WEBPORT environment variable and falls back to 8080.
            d.TargetServer = "127.0.0.1:" + (Environment.GetEnvironmentVariable("WEBPORT") ?? "8080");
            d.Authenticate();
            return com;
        }

        static string Unique(string prefix)
        {
            // Adds eight hex digits from a new GUID, so repeated runs against the same server
            // don't collide on names.
            return prefix + " " + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        [Fact]
        public void GroupManagementCreatesAndFindsAGroup()
        {
            IGroupManagement groups = Remote<IGroupManagement>(new GroupManagement());
            string name = Unique("COM group");
            // A positive id means the group was created. The same id must come back when looking
            // the group up by name.
            int id = groups.CreateGroup(name, -1);
            Assert.True(id > 0);
            Assert.Equal(id, groups.GetGroupID(name));
            Assert.True(groups.DeleteGroup(id));
        }

        [Fact]
        public void ComputerManagementAddsAndListsAComputer()
        {
            IComputerManagement computers = Remote<IComputerManagement>(new ComputerManagement());
            // Spaces become dashes, e.g. "COM-pc-1a2b3c4d". The last two hex characters of the
            // name become the final MAC octet, which keeps the address well formed.
            string name = Unique("COM pc").Replace(" ", "-");
            int id = computers.AddBasicVirtualComputer(-7, name, "asset", "serial", "00:50:56:AA:BB:" + name.Substring(name.Length - 2), 0, "");
            // The computer list comes back as an object array holding exactly the one new id.
            Assert.Equal(new object[] { id }, computers.GetComputerList(name));
            Assert.True(computers.DeleteComputer(id));
        }

        [Fact]
        public void FolderManagementCreatesAndFindsAFolder()
        {
            IFolderManagement folders = Remote<IFolderManagement>(new FolderManagement());
            string name = Unique("COM folder");
            int id = folders.CreateFolder(name, -10);
            Assert.True(id > 0);
            Assert.Equal(id, folders.GetFolderID(name));
            Assert.True(folders.DeleteFolder(id));
        }

        [Fact]
        public void JobManagementFindsNoJobForAnUnknownPhrase()
        {
            IJobManagement jobs = Remote<IJobManagement>(new JobManagement());
            Assert.Empty(jobs.GetJobIDs(Unique("no such job")));
        }

        [Fact]
        public void ScheduleManagementRegistersAnExternalApplication()
        {
            IScheduleManagement schedules = Remote<IScheduleManagement>(new ScheduleManagement());
            Assert.True(schedules.RegisterExternalApp(Unique("app"), "COM test", "/usr/bin/true", false));
        }
    }
}
