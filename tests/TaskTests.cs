using System;
using System.IO;
using Brareza.DSSDK;
using Brareza.DSSDK.Condition;
using Brareza.DSSDK.Security;
using Brareza.DSSDK.Task;
using Xunit;

namespace Brareza.Tests
{
    // Conditions and tasks of a job through the DSSDK, against the database stand-in; install and
    // deploy-image tasks open their package or image through the native stand-ins.
    public class TaskTests : IDisposable
    {
        // The colon makes DataStore.ResolvePath take the path for a full path with an unmapped drive and
        // leave it as it is (a path without one is taken as relative to the data store).
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "tasks:" + Guid.NewGuid().ToString("N"));
        private readonly Job m_job = new Job();
        private readonly int m_jobId;

        public TaskTests()
        {
            Directory.CreateDirectory(m_dir);
            m_jobId = m_job.Add("TaskTests " + Guid.NewGuid().ToString("N"), "", -10);
        }

        public void Dispose()
        {
            m_job.Remove(m_jobId);
            Directory.Delete(m_dir, true);
        }

        private string Junk(string name)
        {
            string path = Path.Combine(m_dir, name);
            File.WriteAllBytes(path, new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 });
            return path;
        }

        [Fact]
        public void ConditionItemKeepsConjunctAndDriveThroughAddAndLoad()
        {
            int condition = new AxCondition().Add(m_jobId, "Big D drive");
            int item = new DiskConditionItem().Add(m_jobId, condition, DiskConditionItem.ConditionItemType.DriveFreeSpace,
                NumericConditionItem.OperationType.NumberAtLeast, 500, ConditionItem.DriveLetter.D, ConditionItem.ConjunctType.Or);
            Assert.True(item >= 0);

            DiskConditionItem loaded = Assert.IsType<DiskConditionItem>(new AxCondition().GetConditionItem(m_jobId, condition, item));
            Assert.Equal(ConditionItem.DriveLetter.D, loaded.Drive);
            Assert.Equal(ConditionItem.ConjunctType.Or, loaded.Conjunct);
            Assert.Equal(DiskConditionItem.ConditionItemType.DriveFreeSpace, loaded.Type);
        }

        [Fact]
        public void CopyTaskReportsItsCopyTypeAfterAddAndLoad()
        {
            CopyTask task = new CopyTask { JobId = m_jobId, Condition = 0, Type = CopyTask.CopyType.DirectoryNonrecursive,
                LocalFile = @".\files", RemoteFile = @"c:\files" };
            int taskSeq = task.Add();
            Assert.True(taskSeq > 0);

            CopyTask loaded = Assert.IsType<CopyTask>(m_job.GetTask(m_jobId, 0, taskSeq));
            Assert.Equal(CopyTask.CopyType.DirectoryNonrecursive, loaded.Type);
            Assert.Equal(@"c:\files", loaded.RemoteFile);
        }

        [Fact]
        public void UnreadablePackageOrImageLeavesEmptyDetails()
        {
            InstallTask msi = new InstallTask();
            msi.Filename = Junk("x.msi");
            Assert.Equal(InstallTask.PackageType.MSI, msi.Type);
            Assert.Equal("", msi.GetDescription(msi.Filename));
            Assert.Equal("", msi.GetCreationDate(msi.Filename));
            InstallTask exe = new InstallTask();
            exe.Filename = Junk("x.exe");
            Assert.Equal(InstallTask.PackageType.Unknown, exe.Type);

            DeployImageTask deploy = new DeployImageTask { JobId = m_jobId, Condition = 0 };
            int taskSeq = deploy.Add();
            deploy.Filename = Junk("x.img");
            Assert.Empty(deploy.Partitions);
            Assert.Equal(0UL, deploy.MinimumDriveSize);
            Assert.Equal(0UL, deploy.OriginalDriveSize);
            Assert.True(taskSeq > 0);
        }

        [Fact]
        public void LicenseIsReportedInvalid()
        {
            Assert.Equal(0, new LicenseInfo().GetLicenseValidity());
        }
    }
}
