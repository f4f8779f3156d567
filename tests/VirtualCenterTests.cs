/*
 * Tests how cVCListener.FindComputer matches a reported virtual machine to a known computer. Three
 * computers are added under -7: one holding the MAC, one given an IP through a row written with
 * Sql, and one given a UUID in the form ConvertUUID produces. The lookups show that the MAC is
 * tried before the IP and the IP before the UUID. The last check passes a whole VirtualMachine
 * object and expects the same order.
 */
using System;
using Brareza.QUAMELIO.DS;
using Brareza.VMwareIntegration;
using VMware.vma;
using Xunit;

namespace Brareza.Tests
{
    public class VirtualCenterTests
    {
        static int AddComputer(string mac)
        {
            string name = "VC-" + Guid.NewGuid().ToString("N").Substring(0, 10);
            // Only the MAC is filled in; the other two computers get their IP or UUID afterwards
            // through SQL.
            return new ComputerManagement().AddBasicVirtualComputer(-7, name, "", "", mac, 0, "");
        }

        static string Hex(int digits)
        {
            return Guid.NewGuid().ToString("N").Substring(0, digits);
        }

        [Fact]
        public void ComputersAreMatchedByMacThenIpThenUuid()
        {
            // 00:50:56 followed by three random hex pairs, and an IP with a random third number,
            // so that earlier runs do not match.
            string mac = "00:50:56:" + Hex(2) + ":" + Hex(2) + ":" + Hex(2), ip = "10.9." + new Random().Next(256) + ".7";
            string uuid = Guid.NewGuid().ToString();
            int byMac = AddComputer(mac), byIp = AddComputer(""), byUuid = AddComputer("");
            Sql.Execute("INSERT INTO nic_interface (id, nic_id, interface_id, name, ip) VALUES (@p0, 0, 0, 'LAN', @p1)", byIp, ip);
            string stored = uuid;
            // ConvertUUID rewrites the value in place; FindComputer is then given the original
            // form.
            cVCListener.ConvertUUID(ref stored);
            Sql.Execute("UPDATE computer SET uuid = @p0 WHERE computer_id = @p1", stored, byUuid);

            int id = 0;
            Assert.True(cVCListener.FindComputer(ref id, mac.ToLower(), ip, uuid));
            Assert.Equal(byMac, id);
            // An unknown MAC falls through to the IP row.
            Assert.True(cVCListener.FindComputer(ref id, "00:50:56:00:00:00", ip, uuid));
            Assert.Equal(byIp, id);
            Assert.True(cVCListener.FindComputer(ref id, "", "", uuid));
            Assert.Equal(byUuid, id);
            // Reset so the next check can show that a failed lookup leaves the id at 0.
            id = 0;
            Assert.False(cVCListener.FindComputer(ref id, "00:50:56:00:00:00", "10.255.255.254", Guid.NewGuid().ToString()));
            Assert.Equal(0, id);

            // the database's primary lookup (3, by MAC) finds a virtual machine by its MAC before its UUID
            VirtualMachine vm = new VirtualMachine
            {
                info = new VirtualMachineInfo { uuid = uuid },
                hardware = new VirtualHardware
                {
                    netSpecified = true,
                    net = new VirtualNetworkInfo { adapter = new[] { new VirtualNetworkAdapter { address = mac } } }
                }
            };
            Assert.True(cVCListener.FindComputer(ref vm, ref id));
            Assert.Equal(byMac, id);
        }
    }
}
