/*
 * Holds one network adapter record of a computer, checks and normalizes its MAC address, turns the
 * DNS and WINS address lists into comma-separated text, and fills its fields from the data store.
 * The DNS, WINS, gateway, address, description and similar fields it fills are inherited from Nic.
 * Loading needs a computer id and a NIC id; Load(int, int) sets both and then runs Load(), which
 * reads the computer's data set with this object's Identity.
 */
using System;
using System.Runtime.InteropServices;
using System.Net;
using Brareza.DSSDK.Database;
using System.Data;
using System.Data.SqlClient;

namespace Brareza.DSSDK
{
    [Guid("A2C16778-FB91-4583-A2A2-07500A6C7CE7")]
    public class VirtualNic : Nic
    {
        /// <summary>
        /// Only changed through the ComputerId setter, which rejects unknown ids, or directly by
        /// Load(int, int), which does not check the id.
        /// </summary>
        private int computerId;
        private string macAddress = "";

        public VirtualNic()
        {
        }

        #region getters/setters
        /// <summary>
        /// Gets and sets the Mac Address of this NIC This is a 12 character long string 
        /// consisting of the HEX character set.
        /// </summary>
        public string MacAddress
        {
            get { return macAddress; }
            set
            {
                value = value.ToUpper();

                for(int i=0;i<value.Length;i++)
                {
                    // Drops every character that is not a digit or A to F after uppercasing, so
                    // "00:1a-2b:3c:4d:5e" becomes "001A2B3C4D5E".
                    if(!Char.IsDigit(value[i]) && value[i] != 'A' && value[i] != 'B' && value[i] != 'C' && value[i] != 'D' && value[i] != 'E' && value[i] != 'F')
                    {
                        value = value.Remove(i,1);
                        // String.Remove shifts the rest of the string left, so index i must be
                        // checked again.
                        i--;
                    }
                }

                // An empty result is accepted and clears the address; anything else must be
                // exactly 12 hex characters or the stored value stays unchanged.
                if(value.Length != 12 && value.Length != 0)
                {
                    throw new ArgumentException(resources.GetString("ErrorBadMacAddress"));
                }

                macAddress = value;
            }
        }

        public string GetDnsString()
        {
            try
            {
                int count = dns.Count;
                string[] dnsStrings = new string[count];
                int i = 0;

                foreach ( IPAddress dnsEntry in dns )
                {
                    dnsStrings[i] = dnsEntry.ToString();
                    ++i;
                }
                return string.Join(",", dnsStrings);
            }
            catch(System.InvalidCastException e)
            {
                string msg = e.Message;
                return msg;
            }
        }

        public string GetWinsString()
        {
            try
            {
                int count = wins.Count;
                string[] winsStrings = new string[count];
                int i = 0;

                // Same as GetDnsString: each entry is cast to IPAddress, and a failed cast makes
                // the method return the exception message.
                foreach ( IPAddress winsEntry in wins )
                {
                    winsStrings[i] = winsEntry.ToString();
                    ++i;
                }
                return string.Join(",", winsStrings);
            }
            catch(System.InvalidCastException e)
            {
                string msg = e.Message;
                return msg;
            }
        }


        /// <summary>
        /// Gets and sets the id of the computer in the data store.
        /// </summary>
        public int ComputerId
        {
            get{ return computerId; }
            set
            {
                // A value that Computer.IsComputerId rejects is ignored without an error, so the
                // previous id stays.
                if(Computer.IsComputerId(value))
                {
                    computerId = value;
                }
            }
        }
        #endregion

        #region load methods
        /// <summary>
        /// Loads this IP Interface from the data store.
        /// </summary>
        /// <param name="computerId">The computer ID to load</param>
        /// <param name="nicId">The nic ID of the NIC to load</param>
        /// <returns>True if the data set is loaded, false otherwise</returns>
        public bool Load( int computerId, int nicId )
        {
            this.nicId = nicId;
            this.computerId = computerId;
            return Load();
        }

        /// <summary>
        /// Loads this IP Interface from the data store.
        /// </summary>
        /// <returns>True if the data set is loaded, false otherwise</returns>
        public bool Load()
        {
            bool loaded = false;
            Computer comp = new Computer();
            comp.Identity = this.Identity;
            // Loads the whole computer record; the method relies on it holding "Nic" and
            // "NicInterface" tables.
            DataSet ds = comp.Load( computerId );

            foreach(DataRow nic in ds.Tables["Nic"].Rows)
            {
                int tmpId = ExpressDatabase.ConvertInt(nic["nic_id"]);
                // Only the first row whose nic_id matches is used; if none matches, no field
                // changes and the method returns false.
                if(tmpId == nicId)
                {
                    description = ExpressDatabase.ConvertString(nic["nic_desc"]);

                    // The lists are cleared before they are filled, so loading again does not add
                    // duplicates.
                    dns.Clear();
                    string list = ExpressDatabase.ConvertString(nic["ip_dns"]);
                    string[] hosts = list.Split(',');
                    foreach(string host in hosts)
                    {
                        // Splitting an empty column gives one empty string, which is skipped here.
                        // IPAddress.Parse throws FormatException on bad text, and that exception
                        // leaves Load.
                        if(host.Length>0)
                        {
                            IPAddress ip = IPAddress.Parse(host);
                            dns.Add(ip);
                        }
                    }

                    domainSuffix = ExpressDatabase.ConvertString(nic["ip_domain"]);
                    // A stored value of 1 means DHCP; every other value, including 0, means static
                    // addressing.
                    ipMethod = ((ExpressDatabase.ConvertInt(nic["ip_use_dhcp"]) == 1)?(IpAssignment.DHCP):(IpAssignment.Static));

                    // Set on the field directly, so the text from the store is not checked or
                    // uppercased the way the MacAddress setter does it.
                    macAddress = ExpressDatabase.ConvertString(nic["mac_addr"]);

                    wins.Clear();
                    list = ExpressDatabase.ConvertString(nic["ip_wins"]);
                    string[] puters = list.Split(',');
                    foreach(string puter in puters)
                    {
                        if(puter.Length>0)
                        {
                            IPAddress ip = IPAddress.Parse(puter);
                            wins.Add(ip);
                        }
                    }
                    netBIOS = ExpressDatabase.ConvertInt(nic["netbios"]);

                    gateway.Clear();
                    ipAddress.Clear();
                    // Interface rows are matched by nic_id too; every matching row may add one
                    // gateway to the shared gateway list and adds one IpInterface.
                    foreach(DataRow ip in ds.Tables["NicInterface"].Rows)
                    {
                        int currentNicId = ExpressDatabase.ConvertInt(ip["nic_id"]);
                        if(currentNicId == nicId)
                        {
                            IpInterface iface = new IpInterface();

                            string temp;
                            temp = ExpressDatabase.ConvertString(ip["gateway"]);
                            // Empty gateway, address, broadcast or mask columns leave that value
                            // unset instead of making Parse fail.
                            if(temp.Length>0)
                            {
                                IPAddress address = IPAddress.Parse(temp);
                                gateway.Add(address);
                            }
                            temp = ExpressDatabase.ConvertString(ip["ip"]);
                            if(temp.Length>0)
                            {
                                iface.Address = IPAddress.Parse(temp);
                            }
                            temp = ExpressDatabase.ConvertString(ip["broadcast"]);
                            if(temp.Length>0)
                            {
                                iface.Broadcast = IPAddress.Parse(temp);
                            }
                            iface.SetInterfaceId(ExpressDatabase.ConvertInt(ip["interface_id"]));
                            iface.Name = ExpressDatabase.ConvertString(ip["name"]);
                            temp = ExpressDatabase.ConvertString(ip["mask"]);
                            if(temp.Length>0)
                            {
                                iface.Netmask = IPAddress.Parse(temp);
                            }
                            // The stored integer is cast straight to the enum, so a number with no
                            // matching name is kept as it is.
                            iface.State = (IpInterface.InterfaceState)ExpressDatabase.ConvertInt(ip["state"]);
                            ipAddress.Add(iface);
                        }
                    }
                    loaded = true;
                    break;
                }
            }
            return loaded;
        }
        #endregion
    }
}
