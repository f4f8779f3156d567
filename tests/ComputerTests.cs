/*
 * Tests of the computer web service class, called in-process the same way the SOAP server calls
 * it. Every test derives names, serial numbers, asset tags and MAC addresses from a per-instance
 * hex tag, so records from different tests never match each other's searches. Some tests also
 * write inventory and schedule rows straight into the database with Sql.Execute before reading
 * them back through the service. Failures are checked with Fault, which expects a SoapException
 * and returns its message so the test can confirm the offending parameter is named.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Services.Protocols;
using Brareza.DSSDK;
using Xunit;

namespace Brareza.Tests
{
    // inside the namespace: the 003 service classes, not the SOAP client proxies of the same names (002, global namespace)
    using Brareza.QUAMELIO.DS.Web;

    // Computers through the web service class, called as the SOAP server calls it after deserializing
    // (no credentials header: security is off in the database stand-in).
    public class ComputerTests
    {
        /// <summary>
        /// xUnit creates a new instance per test, so these services and the tag are fresh for every
        /// test.
        /// </summary>
        readonly ComputerManagementService service = new ComputerManagementService();
        readonly GroupManagementService groups = new GroupManagementService();
        // unique per test: computer names, serial numbers and MAC addresses are made from it (hex digits)
        readonly string tag = Guid.NewGuid().ToString("N").Substring(0, 10).ToUpperInvariant();

        /// <summary>
        /// Builds a colon-separated MAC. "00:5" plus a single-digit n forms the second octet, and
        /// the tag's first eight hex characters fill the last four. With n = 1 and tag "ABCDEF0123"
        /// the result is "00:51:AB:CD:EF:01".
        /// </summary>
        string Mac(int n) { return "00:5" + n + ":" + tag.Substring(0, 2) + ":" + tag.Substring(2, 2) + ":" + tag.Substring(4, 2) + ":" + tag.Substring(6, 2); }

        int Add(int groupId, int n)
        {
            // Names are prefix + n + tag, e.g. "PC1" followed by the tag. Tests search for these
            // exact strings or for the bare tag.
            return service.AddBasicVirtualComputer(groupId, "PC" + n + tag, "AT" + n + tag, "SN" + n + tag, Mac(n), 0, "WORKGROUP");
        }

        // The fault a web method throws, as the SOAP server sees it: the method reads the request's address, so a
        // request context is set for the call only (with one set, Mono reads its configuration as a web site's).
        internal static string Fault(Action call)
        {
            // The finally block clears the context even when the assertion fails, so no later call
            // runs with it set.
            HttpContext.Current = new HttpContext(new HttpRequest("", "http://127.0.0.1/Brareza.QUAMELIO.DS/Service.asmx", ""), new HttpResponse(TextWriter.Null));
            try { return Assert.Throws<SoapException>(call).Message; }
            finally { HttpContext.Current = null; }
        }

        [Theory]
        [InlineData(5000000, false)]
        [InlineData(5000001, true)]
        [InlineData(6000000, true)]
        [InlineData(6000001, false)]
        public void ComputerIdsAreTheirOwnRange(int id, bool isComputer)
        {
            // The boundary pairs show the range is inclusive at 6000000 and exclusive at 5000000,
            // i.e. 5000001 to 6000000.
            Assert.Equal(isComputer, Computer.IsComputerId(id));
        }

        [Fact]
        public void FindMatchesPartsAndFindFirstTheWholeAttributeOrPattern()
        {
            Computer computer = new Computer();
            // A later Add returns a larger id, which the next line checks.
            int a = computer.Add(-1, "FA" + tag, null, null, AxConfiguration.DomainMembership.Workgroup, null, new NetwareSettings(), new OSLicense());
            int b = computer.Add(-1, "FB" + tag, null, null, AxConfiguration.DomainMembership.Workgroup, null, new NetwareSettings(), new OSLicense());
            Assert.True(Computer.IsComputerId(a) && b > a);

            Assert.Equal(0, computer.FindFirst("FC" + tag));
            Assert.Empty(computer.Find("FC" + tag).Tables["Computer"].Rows);
            Assert.Equal(b, computer.FindFirst("FB" + tag));
            // FindFirst needs a whole match: the bare tag is only part of both names and returns
            // 0. A '*' pattern matches both names and returns the lower id a.
            Assert.Equal(0, computer.FindFirst(tag));
            Assert.Equal(a, computer.FindFirst("F*" + tag));
            // Find matches part of a name, so the bare tag returns both rows of the "Computer"
            // table.
            Assert.Equal(new[] { a, b }, computer.Find(tag).Tables["Computer"].Rows.Cast<System.Data.DataRow>().Select(r => (int)r["id"]).OrderBy(i => i));
        }

        [Fact]
        public void GetComputerIDFindsByNameMacAndSerial()
        {
            int id = Add(-1, 1);
            // Each lookup finds the same record: type 1 searches the name, type 10 the MAC and
            // type 6 the serial. 0 means no match, and type 12 raises a fault that names
            // computerSearchType.
            Assert.Equal(id, service.GetComputerID("PC1" + tag, 1));
            Assert.Equal(id, service.GetComputerID(Mac(1), 10));
            Assert.Equal(id, service.GetComputerID("SN1" + tag, 6));
            Assert.Equal(0, service.GetComputerID("PC2" + tag, 1));
            Assert.Contains("computerSearchType", Fault(() => service.GetComputerID("PC1" + tag, 12)));
        }

        [Fact]
        public void GetComputerListGivesEveryMatch()
        {
            int a = Add(-1, 1), b = Add(-1, 2);
            // The list matches part of a name: the bare tag returns both ids, while "PC2" plus the
            // tag matches only b.
            Assert.Equal(new[] { a, b }, service.GetComputerList(tag).OrderBy(i => i));
            Assert.Equal(new[] { b }, service.GetComputerList("PC2" + tag));
            Assert.Empty(service.GetComputerList("PC3" + tag));
        }

        [Fact]
        public void GetComputerIDsInGroupGivesTheGroupsComputers()
        {
            int group = groups.CreateGroup("G" + tag, -1);
            int a = Add(group, 1), b = Add(group, 2), c = Add(-1, 3);
            Assert.Equal(new[] { a, b }, service.GetComputerIDsInGroup(group).OrderBy(i => i));
            // A computer added with group -1 appears when listing -7, but one placed in a created
            // group does not.
            Assert.Contains(c, service.GetComputerIDsInGroup(-7));
            Assert.DoesNotContain(a, service.GetComputerIDsInGroup(-7));
            // Group id 3000001 raises a fault naming groupID instead of returning an empty list.
            Assert.Contains("groupID", Fault(() => service.GetComputerIDsInGroup(3000001)));
        }

        [Fact]
        public void AddVirtualComputerStoresWhatItIsGiven()
        {
            int group = groups.CreateGroup("G" + tag, -1);
            int id = service.AddVirtualComputer(group, "PC1" + tag, "AT1" + tag, "SN1" + tag, Mac(1), 1, "DOM" + tag, "SRV" + tag, "TREE" + tag,
                "CTX" + tag, "USER" + tag, true, true, "OSUSER" + tag, "ORG" + tag, "KEY" + tag);
            Assert.True(Computer.IsComputerId(id));
            Assert.Equal(new[] { id }, service.GetComputerIDsInGroup(group));
            Assert.Equal(id, service.GetComputerID(Mac(1), 10));
            string xml = service.GetComputerInfo(id, 5);
            foreach (string value in new[] { "DOM", "SRV", "TREE", "CTX", "USER", "OSUSER", "ORG", "KEY" })
                Assert.Contains(">" + value + tag + "<", xml);

            // An unparsable MAC faults, and the check below confirms that no computer was stored
            // under that name.
            Fault(() => service.AddBasicVirtualComputer(group, "PC2" + tag, null, null, "not a MAC", 0, null));
            Assert.Equal(0, service.GetComputerID("PC2" + tag, 1));
        }

        [Fact]
        public void GetComputerInfoGivesEachKindOfInformation()
        {
            int id = Add(-1, 1);
            string ip = "10." + Convert.ToInt32(tag.Substring(0, 2), 16) + "." + Convert.ToInt32(tag.Substring(2, 2), 16) + "." + Convert.ToInt32(tag.Substring(4, 2), 16);
            // what the computer's agent would have reported (its inventory, location and IP interface)
            Sql.Execute(
                "INSERT INTO hardware (computer_id, proc_desc, proc_speed, proc_count, ram_total) VALUES (@p0, 'CPU' || @p1, 2400, 2, 4096);" +
                "INSERT INTO logical_drive (computer_id, letter, size, free, file_system, vol_label) VALUES (@p0, 'C', 80000, 20000, 'NTFS', 'VOL' || @p1);" +
                "INSERT INTO application (computer_id, name, version, sys_comp) VALUES (@p0, 'APP' || @p1, '1.0', 0);" +
                "INSERT INTO service (computer_id, name, display_name, start_type) VALUES (@p0, 'SVC' || @p1, 'Service', 2);" +
                "INSERT INTO device (computer_id, name, class, manuf) VALUES (@p0, 'DEV' || @p1, 'Net', 'Maker');" +
                "INSERT INTO location (computer_id, site, dept) VALUES (@p0, 'SITE' || @p1, 'Dept');" +
                "INSERT INTO nic_interface (id, nic_id, interface_id, name, ip, mask) VALUES (@p0, 0, 0, 'LAN', @p2, '255.0.0.0');",
                id, tag, ip);

            // Maps each info filter to the XML fragments it must produce. Filter 1 must contain
            // all of them. The MAC appears without colons, and service start type 2 is rendered as
            // "Automatic".
            var expected = new Dictionary<int, string[]>
            {
                { 2, new[] { "<name>PC1" + tag + "<" } },
                { 3, new[] { "<processor_name>CPU" + tag + "<", "<serial_number>SN1" + tag + "<", "<asset_tag>AT1" + tag + "<" } },
                { 4, new[] { "<volume_label>VOL" + tag + "<", "<total_size>80000<" } },
                { 5, new[] { "<computer_domain>WORKGROUP<" } },
                { 6, new[] { "<ip_address>" + ip + "<", "<mac_address>" + Mac(1).Replace(":", "") + "<" } },
                { 7, new[] { "<application_name>APP" + tag + "<" } },
                { 8, new[] { "<service_name>SVC" + tag + "<", "<start_type>Automatic<" } },
                { 9, new[] { "<device_name>DEV" + tag + "<" } },
                { 10, new[] { "<site>SITE" + tag + "<" } },
            };
            string all = service.GetComputerInfo(id, 1);
            foreach (var filter in expected)
            {
                string xml = service.GetComputerInfo(id, filter.Key);
                foreach (string value in filter.Value)
                {
                    Assert.Contains(value, xml);
                    Assert.Contains(value, all);
                }
            }
            // Filter 2 returns only its own section, so the location data is left out.
            Assert.DoesNotContain("SITE", service.GetComputerInfo(id, 2));
            // Search type 11 finds the computer by the inserted IP. Type 1 with a name is rejected
            // by this method, even though GetComputerID accepts it.
            Assert.Contains("<site>SITE" + tag + "<", service.GetComputerInfoByAttribute(ip, 11, 10));
            Assert.Contains("computerSearchType", Fault(() => service.GetComputerInfoByAttribute("PC1" + tag, 1, 2)));
        }

        [Fact]
        public void MoveComputerPutsItInTheOtherGroup()
        {
            int first = groups.CreateGroup("G1" + tag, -1), second = groups.CreateGroup("G2" + tag, -1);
            int id = Add(first, 1);
            Assert.True(service.MoveComputer(id, second));
            Assert.Equal(new[] { id }, service.GetComputerIDsInGroup(second));
            Assert.Empty(service.GetComputerIDsInGroup(first));
            Assert.True(service.MoveComputerByAttribute("SN1" + tag, 6, first));
            Assert.Equal(new[] { id }, service.GetComputerIDsInGroup(first));
            Assert.True(service.MoveComputerByGroupName(Mac(1), 10, "G2" + tag));
            Assert.Equal(new[] { id }, service.GetComputerIDsInGroup(second));
            // Moving to -7 returns false and leaves the computer in its current group.
            Assert.False(service.MoveComputer(id, -7));
            Assert.Equal(new[] { id }, service.GetComputerIDsInGroup(second));
            // An unknown group name faults naming groupSearchPhrase rather than returning false.
            Assert.Contains("groupSearchPhrase", Fault(() => service.MoveComputerByGroupName(Mac(1), 10, "G3" + tag)));
        }

        [Fact]
        public void DeleteComputerRemovesIt()
        {
            int a = Add(-1, 1), b = Add(-1, 2);
            Assert.True(service.DeleteComputer(a));
            Assert.Equal(0, service.GetComputerID("PC1" + tag, 1));
            Assert.Equal(b, service.GetComputerID("PC2" + tag, 1));
            Assert.True(service.DeleteComputerByAttribute(Mac(2), 10));
            Assert.Equal(0, service.GetComputerID("PC2" + tag, 1));
            // Deleting an id that is already gone faults naming computerID. Removing a leaves b in
            // place until b is deleted by its MAC.
            Assert.Contains("computerID", Fault(() => service.DeleteComputer(a)));
        }

        [Fact]
        public void RenameComputerGivesItTheNewName()
        {
            int id = Add(-1, 1);
            Assert.True(service.RenameComputer(id, "NEW1" + tag));
            Assert.Equal(id, service.GetComputerID("NEW1" + tag, 1));
            Assert.Contains("<name>NEW1" + tag + "<", service.GetComputerInfo(id, 2));
            Assert.True(service.RenameComputerByAttribute(Mac(1), 10, "NEW2" + tag));
            Assert.Equal(id, service.GetComputerID("NEW2" + tag, 1));
            // Search type 0 is rejected with a fault naming computerSearchType.
            Assert.Contains("computerSearchType", Fault(() => service.RenameComputerByAttribute(Mac(1), 0, "NEW3" + tag)));
        }

        [Fact]
        public void GetComputerSchedulesGivesTheJobsScheduledOnIt()
        {
            int id = Add(-1, 1);
            // A new computer has no Schedule element in its schedule XML.
            Assert.DoesNotContain("<Schedule>", service.GetComputerSchedules(id));
            // a job scheduled on the computer, as the schedule stand-in's tables hold it
            Sql.Execute("INSERT INTO event (name) VALUES ('JOB' || @p1);" +
                "INSERT INTO event_schedule (computer_id, event_id, status) SELECT @p0, event_id, 'Waiting' FROM event WHERE name = 'JOB' || @p1;", id, tag);
            string xml = service.GetComputerSchedules(id);
            Assert.Contains("<job_name>JOB" + tag + "<", xml);
            // Looking up the computer by serial (type 6) gives XML identical to the by-id call.
            // Type 4 with a name faults.
            Assert.Equal(xml, service.GetSchedulesByAttribute("SN1" + tag, 6));
            Assert.Contains("computerSearchType", Fault(() => service.GetSchedulesByAttribute("PC1" + tag, 4)));
        }
    }
}
