/*
 * Tests conditions and tasks of a job, each test starting with a fresh job. The constructor makes
 * a temporary directory and adds a uniquely named job under folder -10. Dispose removes that job
 * and then the directory, and xUnit calls it after each test. Each test adds an item, reads it
 * back, and checks that its typed fields survive the round trip. Junk writes small files that
 * exist but hold no real package or image. The install and image checks also go through the hosted
 * JobManagementService as XML, and the last test checks the value the license query returns.
 */
using System;
using System.IO;
using System.Xml;
using Brareza.DSSDK;
using Brareza.DSSDK.Condition;
using Brareza.DSSDK.Security;
using Brareza.DSSDK.Task;
using Xunit;

namespace Brareza.Tests
{
    // Conditions and tasks of a job through the DSSDK, against the database stand-in; install and
    // deploy-image tasks open their package or image through the native stand-ins, in this process and
    // in the hosted web services.
    public class TaskTests : IDisposable
    {
        // The colon makes DataStore.ResolvePath take the path for a full path with an unmapped drive and
        // leave it as it is (a path without one is taken as relative to the data store).
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "tasks:" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The same Job object adds the job, loads its tasks and removes it.
        /// </summary>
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
            // Eight arbitrary bytes: the file exists, but nothing in it can be read as a package
            // or image.
            File.WriteAllBytes(path, new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 });
            return path;
        }

        [Fact]
        public void ConditionItemKeepsConjunctAndDriveThroughAddAndLoad()
        {
            int condition = new AxCondition().Add(m_jobId, "Big D drive");
            int item = new DiskConditionItem().Add(m_jobId, condition, DiskConditionItem.ConditionItemType.DriveFreeSpace,
                NumericConditionItem.OperationType.NumberAtLeast, 500, ConditionItem.DriveLetter.D, ConditionItem.ConjunctType.Or);
            // An item index of 0 is valid, unlike task sequences, which start above 0.
            Assert.True(item >= 0);

            // GetConditionItem returns the base type, and IsType checks that the exact subclass
            // came back.
            DiskConditionItem loaded = Assert.IsType<DiskConditionItem>(new AxCondition().GetConditionItem(m_jobId, condition, item));
            Assert.Equal(ConditionItem.DriveLetter.D, loaded.Drive);
            Assert.Equal(ConditionItem.ConjunctType.Or, loaded.Conjunct);
            Assert.Equal(DiskConditionItem.ConditionItemType.DriveFreeSpace, loaded.Type);
        }

        [Fact]
        public void CopyTaskReportsItsCopyTypeAfterAddAndLoad()
        {
            // Condition 0 is the same condition number that the XML below uses as
            // condition_sequence 0.
            CopyTask task = new CopyTask { JobId = m_jobId, Condition = 0, Type = CopyTask.CopyType.DirectoryNonrecursive,
                LocalFile = @".\files", RemoteFile = @"c:\files" };
            int taskSeq = task.Add();
            Assert.True(taskSeq > 0);

            // GetTask is keyed by job id, condition number and task sequence.
            CopyTask loaded = Assert.IsType<CopyTask>(m_job.GetTask(m_jobId, 0, taskSeq));
            Assert.Equal(CopyTask.CopyType.DirectoryNonrecursive, loaded.Type);
            Assert.Equal(@"c:\files", loaded.RemoteFile);
        }

        [Fact]
        public void UnreadablePackageOrImageLeavesEmptyDetails()
        {
            InstallTask msi = new InstallTask();
            msi.Filename = Junk("x.msi");
            // Both files hold the same bytes, so the type follows the file name: .msi gives MSI
            // and .exe gives Unknown.
            Assert.Equal(InstallTask.PackageType.MSI, msi.Type);
            // A file that can't be read gives empty strings, not an exception.
            Assert.Equal("", msi.GetDescription(msi.Filename));
            Assert.Equal("", msi.GetCreationDate(msi.Filename));
            InstallTask exe = new InstallTask();
            exe.Filename = Junk("x.exe");
            Assert.Equal(InstallTask.PackageType.Unknown, exe.Type);

            // A deploy-image and an install job through the hosted JobManagementService (002's SOAP proxy):
            // the host opens the image and the package through the native stand-ins.
            global::JobManagementService proxy = new global::JobManagementService { Url = WebServiceTests.Url("Job") };
            string image = Junk("x.img");
            // One job under -10 with condition 0 holding task 1 (Image) and task 2 (Install). Each
            // detail row points back to its task by condition_sequence and task_sequence.
            int id = proxy.CreateJob("<JobInfo><Job_Table><folder_id>-10</folder_id><name>Image " + Guid.NewGuid().ToString("N") + "</name></Job_Table>"
                + "<Condition_Table><condition_sequence>0</condition_sequence></Condition_Table>"
                + "<Task_Table><condition_sequence>0</condition_sequence><task_sequence>1</task_sequence><task_type>Image</task_type></Task_Table>"
                + "<Task_Table><condition_sequence>0</condition_sequence><task_sequence>2</task_sequence><task_type>Install</task_type></Task_Table>"
                + "<Image_Task_Table><condition_sequence>0</condition_sequence><task_sequence>1</task_sequence><image_file>" + image + "</image_file><upload>false</upload></Image_Task_Table>"
                + "<Install_Task_Table><condition_sequence>0</condition_sequence><task_sequence>2</task_sequence><install_file>" + msi.Filename + "</install_file>"
                + "<package_type>MSI</package_type></Install_Task_Table></JobInfo>");
            // The job lives in the hosted service's database, so the finally deletes it even when
            // an assertion fails.
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(proxy.GetJob(id));
                Assert.Equal(image, doc.SelectSingleNode("//Image_Task_Table/image_file").InnerText);
                Assert.Equal(msi.Filename, doc.SelectSingleNode("//Install_Task_Table/install_file").InnerText);
                // The chained assignment points both the XML node and the local `image` at a new
                // file, so the check after the update compares against the new path.
                doc.SelectSingleNode("//Image_Task_Table/image_file").InnerText = image = Junk("y.img");
                Assert.True(proxy.UpdateJob(doc.OuterXml));
                doc.LoadXml(proxy.GetJob(id));
                Assert.Equal(image, doc.SelectSingleNode("//Image_Task_Table/image_file").InnerText);
            }
            finally
            {
                proxy.DeleteJob(id);
            }
        }

        [Fact]
        public void LicenseIsReportedInvalid()
        {
            // The expected value is 0.
            Assert.Equal(0, new LicenseInfo().GetLicenseValidity());
        }
    }
}
