/*
 * Runs the job web service's create, read, update, find, summary, delete, rename and move calls
 * end to end, checking what each one writes by reading it back. xUnit builds a new JobTests for
 * every test, so the constructor and Dispose wrap each one. The constructor gives each test a
 * fresh folder and a temp directory holding the two files the job definition names. Most tests
 * start from Create, which sends Definition's XML to CreateJob, then inspect GetJob or GetJobInfo
 * output through XPath with Value. The per-instance tag keeps names unique, so name and wildcard
 * searches match only the jobs this test made.
 */
using System;
using System.IO;
using System.Xml;
using Brareza.DSSDK;
using Xunit;

namespace Brareza.Tests
{
    // The web service classes, not the SOAP client ones of the same names that 002 declares outside any namespace.
    using JobManagementService = Brareza.QUAMELIO.DS.Web.JobManagementService;
    using DSCredentialsHeader = Brareza.QUAMELIO.DS.Web.DSCredentialsHeader;

    // Jobs through JobManagementService, against the database stand-in; the install and image tasks
    // open their package or image through the native stand-ins.
    public class JobTests : IDisposable
    {
        /// <summary>
        /// Every test calls through this one service object, so the credentials header set in the
        /// constructor covers all of them.
        /// </summary>
        private readonly JobManagementService m_service = new JobManagementService();
        /// <summary>
        /// Ten hex characters of a new GUID. They are appended to every folder and job name, so
        /// tests sharing the same database don't collide, and searches such as "Delete*" + m_tag
        /// see only this instance's jobs.
        /// </summary>
        private readonly string m_tag = Guid.NewGuid().ToString("N").Substring(0, 10);
        // The colon keeps DataStore.ResolvePath from taking the path for one relative to the data store.
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "jobs:" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Id of the folder the constructor adds. Definition writes it into Job_Table/folder_id, so
        /// every job made by Create lands here.
        /// </summary>
        private readonly int m_folder;

        public JobTests()
        {
            // Filled in before any service call, since all later calls go through m_service with
            // this header.
            m_service.dsCredentials = new DSCredentialsHeader { Username = "Administrator", Password = "admin" };
            Directory.CreateDirectory(m_dir);
            // Definition points install_file at this path, and the read-back test compares the
            // full path, so the file is created first.
            File.WriteAllBytes(Path.Combine(m_dir, "app.msi"), new byte[] { 1, 2, 3, 4 });
            // Same for the image task: image_file in Definition names this path and is checked
            // back exactly.
            File.WriteAllBytes(Path.Combine(m_dir, "disk.img"), new byte[] { 1, 2, 3, 4 });
            // A folder named "Jobs" + m_tag, added with parent -10. The same -10 appears as a
            // folder argument in the search and move tests.
            m_folder = new Folder().Add("Jobs" + m_tag, -10);
        }

        public void Dispose()
        {
            // Removes the folder made in the constructor. Jobs moved out to -10 are not in it,
            // which is why the move test deletes its own jobs.
            new Folder().Remove(m_folder);
            // Recursive, so the two files written in the constructor go with the directory.
            Directory.Delete(m_dir, true);
        }

        // A job's definition in the XML form GetJob gives and CreateJob takes: a default condition with a
        // script, a power control, an install, a PC Transplant capture, an inventory and a configure task
        // (one adapter with a static address, a DNS suffix and a static route), and a named
        // condition with five items and a copy, a deploy-image and a registry backup task.
        private string Definition(string name)
        {
            // Plain string concatenation with no escaping, so the name and the temp paths must not
            // contain XML special characters. Detail rows link to their Task_Table row by the pair
            // (condition_sequence, task_sequence); for example the Copy row is (1,1).
            // Configuration rows link by configuration_set_id 1, and the two NIC rows also share
            // nic_id 0. Task 5, Get Inventory, has no detail table. Both return-code rows belong
            // to task (0,1), the script.
            return "<JobInfo>"
                + "<Job_Table><folder_id>" + m_folder + "</folder_id><name>" + name + "</name><description>made from XML</description></Job_Table>"
                + "<Condition_Table><condition_sequence>0</condition_sequence></Condition_Table>"
                + "<Condition_Table><condition_sequence>1</condition_sequence><name>Big disks</name></Condition_Table>"
                + "<Condition_Item_Table><condition_sequence>1</condition_sequence><item_sequence>0</item_sequence><field_type>Drive Free Space</field_type>"
                + "<operation_type>numberatleast</operation_type><key_value>500</key_value><drive>D:</drive><conjunct>None</conjunct></Condition_Item_Table>"
                + "<Condition_Item_Table><condition_sequence>1</condition_sequence><item_sequence>1</item_sequence><field_type>RAM (total)</field_type>"
                + "<operation_type>numberatmost</operation_type><key_value>4096</key_value><conjunct>Or</conjunct></Condition_Item_Table>"
                + "<Condition_Item_Table><condition_sequence>1</condition_sequence><item_sequence>2</item_sequence><field_type>Processor Description</field_type>"
                + "<operation_type>stringdoesnotcontain</operation_type><key_value>Celeron</key_value><conjunct>And</conjunct></Condition_Item_Table>"
                + "<Condition_Item_Table><condition_sequence>1</condition_sequence><item_sequence>3</item_sequence><field_type>OS-Language</field_type>"
                + "<operation_type>isnot</operation_type><key_value>1033</key_value><conjunct>And</conjunct></Condition_Item_Table>"
                + "<Condition_Item_Table><condition_sequence>1</condition_sequence><item_sequence>4</item_sequence><field_type>Computer Type</field_type>"
                + "<operation_type>Server</operation_type><conjunct>And</conjunct></Condition_Item_Table>"
                + "<Task_Table><condition_sequence>0</condition_sequence><task_sequence>1</task_sequence><task_type>Script</task_type></Task_Table>"
                + "<Task_Table><condition_sequence>0</condition_sequence><task_sequence>2</task_sequence><task_type>Power Control</task_type></Task_Table>"
                + "<Task_Table><condition_sequence>0</condition_sequence><task_sequence>3</task_sequence><task_type>Install</task_type></Task_Table>"
                + "<Task_Table><condition_sequence>0</condition_sequence><task_sequence>4</task_sequence><task_type>Capture PCT</task_type></Task_Table>"
                + "<Task_Table><condition_sequence>0</condition_sequence><task_sequence>5</task_sequence><task_type>Get Inventory</task_type></Task_Table>"
                + "<Task_Table><condition_sequence>0</condition_sequence><task_sequence>6</task_sequence><task_type>Configure</task_type></Task_Table>"
                + "<Task_Table><condition_sequence>1</condition_sequence><task_sequence>1</task_sequence><task_type>Copy</task_type></Task_Table>"
                + "<Task_Table><condition_sequence>1</condition_sequence><task_sequence>2</task_sequence><task_type>Image</task_type></Task_Table>"
                + "<Task_Table><condition_sequence>1</condition_sequence><task_sequence>3</task_sequence><task_type>Registry</task_type></Task_Table>"
                + "<Script_Task_Table><condition_sequence>0</condition_sequence><task_sequence>1</task_sequence><script>echo hello</script>"
                + "<os_required>Linux</os_required><window>Hidden</window><description>greets</description></Script_Task_Table>"
                + "<Reboot_Task_Table><condition_sequence>0</condition_sequence><task_sequence>2</task_sequence><reboot_method>Shutdown</reboot_method><force>true</force></Reboot_Task_Table>"
                + "<Install_Task_Table><condition_sequence>0</condition_sequence><task_sequence>3</task_sequence><install_file>" + Path.Combine(m_dir, "app.msi") + "</install_file>"
                + "<package_type>MSI</package_type><quiet_mode>true</quiet_mode><all_users>false</all_users></Install_Task_Table>"
                + "<Capture_PCT_Task_Table><condition_sequence>0</condition_sequence><task_sequence>4</task_sequence><template_file>.\\pct\\settings.pct</template_file>"
                + "<domain_users>true</domain_users><custom_users>alice</custom_users><value>30</value><scale>months</scale><is_last_accessed>Last accessed</is_last_accessed></Capture_PCT_Task_Table>"
                + "<Configuration_Task_Table><condition_sequence>0</condition_sequence><task_sequence>6</task_sequence><configuration_set_id>1</configuration_set_id></Configuration_Task_Table>"
                + "<Configuration_Set_Table><configuration_set_id>1</configuration_set_id><msnet_domain_name>WORKGROUP</msnet_domain_name>"
                + "<user_attribute_username>operator</user_attribute_username><user_attribute_groups>Users,Admins</user_attribute_groups></Configuration_Set_Table>"
                + "<Nic_Config_Table><configuration_set_id>1</configuration_set_id><nic_id>0</nic_id><ip_method_static>true</ip_method_static>"
                + "<ip_dns>192.0.2.2,192.0.2.3</ip_dns><dns_use_dhcp>0</dns_use_dhcp></Nic_Config_Table>"
                + "<Nic_Interface_Table><configuration_set_id>1</configuration_set_id><nic_id>0</nic_id><ip_address>192.0.2.50</ip_address>"
                + "<subnet_mask>255.255.255.0</subnet_mask><default_gateway>192.0.2.1</default_gateway></Nic_Interface_Table>"
                + "<DNS_Suffix_Table><configuration_set_id>1</configuration_set_id><dns_suffix>example.test</dns_suffix><order>1</order></DNS_Suffix_Table>"
                + "<Configuration_Static_Route_Table><configuration_set_id>1</configuration_set_id><destination>198.51.100.0</destination>"
                + "<netmask>255.255.255.0</netmask><gateway>192.0.2.254</gateway><metric>3</metric></Configuration_Static_Route_Table>"
                + "<Copy_File_Task_Table><condition_sequence>1</condition_sequence><task_sequence>1</task_sequence><local_file>.\\drivers</local_file>"
                + "<remote_file>c:\\drivers</remote_file><download_directory>true</download_directory><recurse_directory>true</recurse_directory></Copy_File_Task_Table>"
                + "<Image_Task_Table><condition_sequence>1</condition_sequence><task_sequence>2</task_sequence><image_file>" + Path.Combine(m_dir, "disk.img") + "</image_file>"
                + "<upload>false</upload><additional_command_line>-sz1:50p</additional_command_line></Image_Task_Table>"
                + "<Registry_Task_Table><condition_sequence>1</condition_sequence><task_sequence>3</task_sequence><is_backup>true</is_backup>"
                + "<directory>.\\registry</directory><local_directory>c:\\windows</local_directory><include_user>false</include_user></Registry_Task_Table>"
                + "<Task_Return_Codes_Table><condition_sequence>0</condition_sequence><task_sequence>1</task_sequence><code>default</code><handler>1</handler></Task_Return_Codes_Table>"
                + "<Task_Return_Codes_Table><condition_sequence>0</condition_sequence><task_sequence>1</task_sequence><code>3010</code><handler>1</handler><status>1</status><user_message>reboot needed</user_message></Task_Return_Codes_Table>"
                + "</JobInfo>";
        }

        /// <summary>
        /// Appends m_tag to the name, so callers pass only the readable part. The returned id must
        /// pass Job.IsJobId before a test relies on it.
        /// </summary>
        private int Create(string name)
        {
            int id = m_service.CreateJob(Definition(name + m_tag));
            Assert.True(Job.IsJobId(id));
            return id;
        }

        /// <summary>
        /// Gives null when the XPath matches nothing. A missing element then fails its Assert.Equal
        /// with null, rather than throwing on InnerText.
        /// </summary>
        private static string Value(XmlDocument doc, string path)
        {
            XmlNode node = doc.SelectSingleNode(path);
            return node == null ? null : node.InnerText;
        }

        [Fact]
        public void JobCreatedFromXmlReadsBackTheSame()
        {
            int id = Create("Whole");
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(m_service.GetJob(id));

            Assert.Equal("Whole" + m_tag, Value(doc, "//Job_Table/name"));
            Assert.Equal("made from XML", Value(doc, "//Job_Table/description"));
            // The predicate picks condition 1, the named one. Condition 0 has no name element in
            // the definition.
            Assert.Equal("Big disks", Value(doc, "//Condition_Table[condition_sequence=1]/name"));
            Assert.Equal("D:", Value(doc, "//Condition_Item_Table[field_type='Drive Free Space']/drive"));
            Assert.Equal("500", Value(doc, "//Condition_Item_Table[field_type='Drive Free Space']/key_value"));
            Assert.Equal("Or", Value(doc, "//Condition_Item_Table[field_type='RAM (total)']/conjunct"));
            Assert.Equal("numberatmost", Value(doc, "//Condition_Item_Table[field_type='RAM (total)']/operation_type"));
            Assert.Equal("stringdoesnotcontain", Value(doc, "//Condition_Item_Table[field_type='Processor Description']/operation_type"));
            // Definition sends "Server" as the operation and no key_value for this item. The test
            // expects the read-back key_value to be "1".
            Assert.Equal("1", Value(doc, "//Condition_Item_Table[field_type='Computer Type']/key_value"));
            // Nine rows: six under condition 0 (sequences 1 to 6) and three under condition 1
            // (sequences 1 to 3).
            Assert.Equal(9, doc.SelectNodes("//Task_Table").Count);
            // Only condition 0 has a task_sequence of 5, so this XPath can match only the Get
            // Inventory row.
            Assert.Equal("Get Inventory", Value(doc, "//Task_Table[task_sequence=5]/task_type"));
            Assert.Equal("echo hello", Value(doc, "//Script_Task_Table/script"));
            Assert.Equal("Linux", Value(doc, "//Script_Task_Table/os_required"));
            Assert.Equal("Hidden", Value(doc, "//Script_Task_Table/window"));
            Assert.Equal("Shutdown", Value(doc, "//Reboot_Task_Table/reboot_method"));
            Assert.Equal("true", Value(doc, "//Reboot_Task_Table/force"));
            Assert.Equal(Path.Combine(m_dir, "app.msi"), Value(doc, "//Install_Task_Table/install_file"));
            Assert.Equal("MSI", Value(doc, "//Install_Task_Table/package_type"));
            Assert.Equal("false", Value(doc, "//Install_Task_Table/all_users"));
            Assert.Equal("alice", Value(doc, "//Capture_PCT_Task_Table/custom_users"));
            Assert.Equal("true", Value(doc, "//Capture_PCT_Task_Table/domain_users"));
            Assert.Equal("months", Value(doc, "//Capture_PCT_Task_Table/scale"));
            Assert.Equal("Last accessed", Value(doc, "//Capture_PCT_Task_Table/is_last_accessed"));
            Assert.Equal("Users,Admins", Value(doc, "//Configuration_Set_Table/user_attribute_groups"));
            Assert.Equal("192.0.2.2,192.0.2.3", Value(doc, "//Nic_Config_Table/ip_dns"));
            Assert.Equal("192.0.2.50", Value(doc, "//Nic_Interface_Table/ip_address"));
            Assert.Equal("192.0.2.1", Value(doc, "//Nic_Interface_Table/default_gateway"));
            Assert.Equal("example.test", Value(doc, "//DNS_Suffix_Table/dns_suffix"));
            Assert.Equal("198.51.100.0", Value(doc, "//Configuration_Static_Route_Table/destination"));
            Assert.Equal("c:\\drivers", Value(doc, "//Copy_File_Task_Table/remote_file"));
            Assert.Equal("true", Value(doc, "//Copy_File_Task_Table/recurse_directory"));
            Assert.Equal(Path.Combine(m_dir, "disk.img"), Value(doc, "//Image_Task_Table/image_file"));
            Assert.Equal("false", Value(doc, "//Image_Task_Table/upload"));
            Assert.Equal("-sz1:50p", Value(doc, "//Image_Task_Table/additional_command_line"));
            Assert.Equal("true", Value(doc, "//Registry_Task_Table/is_backup"));
            Assert.Equal("c:\\windows", Value(doc, "//Registry_Task_Table/local_directory"));
            Assert.Equal("reboot needed", Value(doc, "//Task_Return_Codes_Table[code='3010']/user_message"));
            Assert.Equal("1", Value(doc, "//Task_Return_Codes_Table[code='default']/handler"));
        }

        [Fact]
        public void JobUpdatedFromItsXmlKeepsItsTasks()
        {
            // The update is built from GetJob's own output, not from Definition. So everything
            // GetJob writes has to be accepted back by UpdateJob.
            int id = Create("Update");
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(m_service.GetJob(id));
            // UpdateJob takes only the XML, with no id argument, yet the job found by id changes
            // afterwards. The job is therefore identified from what GetJob wrote into the
            // document.
            doc.SelectSingleNode("//Job_Table/name").InnerText = "Updated" + m_tag;
            doc.SelectSingleNode("//Copy_File_Task_Table/remote_file").InnerText = "d:\\drivers";
            // a power control without <force>; the "Is Not" condition item goes back as GetJob wrote it
            XmlNode force = doc.SelectSingleNode("//Reboot_Task_Table/force");
            force.ParentNode.RemoveChild(force);

            // All other rows, including the OS-Language item that Definition sent as "isnot", are
            // sent back unchanged from GetJob's output.
            Assert.True(m_service.UpdateJob(doc.OuterXml));
            XmlDocument updated = new XmlDocument();
            updated.LoadXml(m_service.GetJob(id));
            Assert.Equal("Updated" + m_tag, Value(updated, "//Job_Table/name"));
            Assert.Equal("d:\\drivers", Value(updated, "//Copy_File_Task_Table/remote_file"));
            Assert.Equal("false", Value(updated, "//Reboot_Task_Table/force"));
            // Definition wrote "isnot". After the round trip through GetJob and UpdateJob, the
            // value is expected to read "IsNot".
            Assert.Equal("IsNot", Value(updated, "//Condition_Item_Table[field_type='OS-Language']/operation_type"));
            Assert.Equal(9, updated.SelectNodes("//Task_Table").Count);
            Assert.Equal("192.0.2.50", Value(updated, "//Nic_Interface_Table/ip_address"));
            // Counts of exactly one, here and on the next lines, check that the update replaced
            // the configuration rows rather than adding copies.
            Assert.Equal(1, updated.SelectNodes("//Nic_Interface_Table").Count);
            Assert.Equal(1, updated.SelectNodes("//DNS_Suffix_Table").Count);
            // Both return-code rows of the script task (0,1) must survive the update, with no more
            // and no fewer.
            Assert.Equal(2, updated.SelectNodes("//Task_Return_Codes_Table[task_sequence=1 and condition_sequence=0]").Count);
        }

        [Fact]
        public void JobsAreFoundByNameFolderAndTask()
        {
            int id = Create("Findable");
            // Made directly in folder -10, with an empty description and no tasks. Its name starts
            // with the same text as the job from Create, so only some of the searches below find
            // it.
            int other = new Job().Add("Findable" + m_tag + " plain", "", -10);

            // Assert.Equal compares the arrays element by element. So the order (the job from
            // Create first, then the plain one) is part of what is checked.
            Assert.Equal(new[] { id, other }, m_service.GetJobIDs("Findable" + m_tag));
            // Lower-case name with a trailing "*". The test expects a case-insensitive wildcard
            // match limited to m_folder, which excludes the plain job in -10.
            Assert.Equal(new[] { id }, m_service.GetJobIDsInFolder("findable" + m_tag + "*", m_folder));
            // Searched from folder -10, while the job sits in m_folder, which was added under -10.
            // Only the job from Create has an Install task.
            Assert.Equal(new[] { id }, m_service.GetJobIDsByTask("Install", "Findable" + m_tag, -10));
            // A task type none of these jobs has gives an empty result, not a fault.
            Assert.Empty(m_service.GetJobIDsByTask("scriptedosinstall", "Findable" + m_tag, -10));
            // An unrecognised task type name makes the call fault, and the message must mention
            // "task type". FolderTests.Fault returns text that is checked here.
            Assert.Contains("task type", FolderTests.Fault(() => m_service.GetJobIDsByTask("reboot", "", -10)));
            // Removed by hand, since it lives in -10 and not in the folder Dispose removes.
            new Job().Remove(other);
        }

        [Fact]
        public void JobInfoGivesItsSummary()
        {
            int id = Create("Summary");
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(m_service.GetJobInfo(id));
            Assert.Equal("Summary" + m_tag, Value(doc, "//JobInfo/name"));
            // The summary reports the folder id as text, so the int is converted before comparing.
            Assert.Equal(m_folder.ToString(), Value(doc, "//JobInfo/folder_id"));
            // The summary must not carry a visible element at all.
            Assert.Null(doc.SelectSingleNode("//JobInfo/visible"));
            Assert.Contains("Could not find the job ID", FolderTests.Fault(() => m_service.GetJobInfo(2999999)));
        }

        [Fact]
        public void JobsAreDeleted()
        {
            int one = Create("DeleteOne"), two = Create("DeleteTwo"), three = Create("DeleteThree");

            Assert.True(m_service.DeleteJob(one));
            // DeleteJobs takes a comma-separated list of ids in one string.
            Assert.True(m_service.DeleteJobs(two + "," + three));
            // The "Delete*" + m_tag pattern would match all three names, so an empty result means
            // every one is gone.
            Assert.Empty(m_service.GetJobIDs("Delete*" + m_tag));
            // A second delete of the same id faults instead of returning false.
            Assert.Contains("Could not find the job ID", FolderTests.Fault(() => m_service.DeleteJob(one)));
        }

        [Fact]
        public void JobIsRenamedAndDescribed()
        {
            int id = Create("Name");
            Assert.True(m_service.RenameJob(id, "Renamed" + m_tag));
            Assert.True(m_service.SetJobDescription(id, "described"));

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(m_service.GetJobInfo(id));
            Assert.Equal("Renamed" + m_tag, Value(doc, "//JobInfo/name"));
            Assert.Equal("described", Value(doc, "//JobInfo/description"));
            Assert.Contains("not a valid job ID", FolderTests.Fault(() => m_service.RenameJob(5, "x")));
        }

        [Fact]
        public void JobsMoveToAnotherFolder()
        {
            int one = Create("MoveOne"), two = Create("MoveTwo");
            // Named just "Target", without m_tag. This is unique enough because it sits inside
            // this test's own folder.
            int target = new Folder().Add("Target", m_folder);

            Assert.True(m_service.MoveJob(one, target));
            // Only the moved job is in the target; MoveTwo is still in m_folder.
            Assert.Equal(new[] { one }, m_service.GetJobIDsInFolder("Move*" + m_tag, target));
            // The list names two before one.
            Assert.True(m_service.MoveJobs(two + "," + one, -10));
            // The expected order is one, then two, although the list named two first. So the
            // result order does not follow the argument order.
            Assert.Equal(new[] { one, two }, m_service.GetJobIDsInFolder("Move*" + m_tag, -10));
            // Both jobs are now in -10, and folder 5 faults as nonexistent, so nothing moves.
            Assert.Contains("folder ID does not exist", FolderTests.Fault(() => m_service.MoveJob(one, 5)));
            // Cleanup, because both jobs are now in -10, outside the folder Dispose removes. The
            // return value is not asserted.
            m_service.DeleteJobs(one + "," + two);
        }
    }
}
