/*
 * Reads and writes a NIC's network settings through named database procedures, stored either under
 * a configuration set or under a job's condition and task. The key mode lives in instance state: a
 * jobId of -1 selects the configuration-set key, and any other value sends the jobId, condition
 * and task triple. The parameterised Load, Add and Update overloads set that state and the NIC
 * fields, then call the parameterless form. WINS and DNS lists travel as one comma-joined string
 * column each. Interfaces and gateways are stored as separate interface rows keyed by nicId, with
 * gateway i paired with interface i. Update reloads the stored NICs to reuse interface ids and
 * falls back to Add when the NIC is not found, and database failures surface through return values
 * and errorMessage.
 */
namespace Brareza.DSSDK.Task
{
	using System;
	using System.Runtime.InteropServices;
	using System.Xml.Serialization;
	using System.Collections;
	using System.Net;
	using System.Data;
	using Brareza.DSSDK;
	using Brareza.DSSDK.Database;
	using Brareza.DSSDK.Security;

	/// <summary>
	/// Extends Nic with the key that places a NIC: either a configuration set id, or a job id with
	/// a condition and task. Setting one kind of key through its property resets the other kind to
	/// -1.
	/// </summary>
	[Guid("88E269C1-BEEA-473f-A197-A3052E711667")]
	public class NicConfiguration : Nic
	{
		/// <summary>
		/// Returns the same field snapshot as the explicit conversion below.
		/// </summary>
		public NicConfigurationData GetNicConfigurationData() => (NicConfigurationData)this;

		/// <summary>
		/// Copies the Nic settings and Condition into a new NicConfigurationData. JobId, Task and
		/// ConfigSetId are not carried over, so the result does not say where the NIC is stored.
		/// </summary>
		public static explicit operator NicConfigurationData(NicConfiguration nic) => new NicConfigurationData
		{
			Identity = nic.Identity,
			Condition = nic.Condition,
			description = nic.description,
			Dns = nic.Dns,
			DomainSuffix = nic.DomainSuffix,
			Gateway = nic.Gateway,
			IpAddress = nic.IpAddress,
			IpMethod = nic.IpMethod,
			NicId = nic.NicId,
			Wins = nic.Wins,
			NetBIOS = nic.NetBIOS,
			DnsIpMethod = nic.DnsIpMethod,
			WinsIpMethod = nic.WinsIpMethod,
		};

		/// <summary>
		/// A value of -1 marks config-set mode. Load, Add, Update and Remove all branch on jobId ==
		/// -1 to choose which key they send.
		/// </summary>
		private int jobId;
		public int JobId
		{
			get{ return jobId; }
			set 
			{
				// Values that Job.IsJobId rejects are ignored silently, leaving both jobId and
				// configSetId as they were. An accepted value sets configSetId to -1, so only the
				// job key stays active.
				if (Job.IsJobId(value))
				{
					configSetId = -1;
					jobId = value;
				}
			}
		}

		private int condition;
		public int Condition
		{
			get{ return condition; }
			set
			{
				// Negative values are ignored, so -1 cannot be restored through this property. The
				// Load, Add and Update overloads write the field directly for that.
				if (value > -1)
				{
					condition = value;
				}
			}
		}

		private int task;
		public int Task
		{
			get{ return task; }
			set
			{
				// Same rule as Condition: only zero or positive values are stored.
				if (value > -1)
				{
					task = value;
				}
			}
		}

		private int configSetId;
		public int ConfigSetId
		{
			get{ return configSetId; }
			set
			{
				// Ids that AxConfiguration.IsConfigSetId rejects are dropped without notice, and
				// the job fields keep their values.
				if (AxConfiguration.IsConfigSetId(value))
				{
					// reset the jobId, condition and task number
					jobId = -1;
					condition = -1;
					task = -1;

					configSetId = value;
				}
			}
		}

		/// <summary>
		/// Switches this instance to config-set mode before loading, so later parameterless Add or
		/// Update calls on it reuse this key.
		/// </summary>
		public ArrayList Load(int configSetId)
		{
			jobId = -1;
			condition = -1;
			task = -1;
			this.configSetId = configSetId;
			return Load();
		}

		/// <summary>
		/// Switches to job mode. Condition and task are stored as given, without the non-negative
		/// check the properties apply.
		/// </summary>
		public ArrayList Load(int jobId, int condition, int task)
		{
			this.jobId = jobId;
			this.condition = condition;
			this.task = task;
			configSetId = -1;
			return Load();
		}

		/// <summary>
		/// Builds one NicConfiguration per row returned for the current key, then fills each one
		/// from a second query keyed by the same values plus nicId. An empty list comes back when
		/// the query fails or does not return exactly one table. Parse errors do not stop the load;
		/// each one overwrites errorMessage, so only the last message remains.
		/// </summary>
		public ArrayList Load()
		{
			DeploymentServerIdentity.Demand(Identity);

			ArrayList nics = new ArrayList();

			DataSet ds = new DataSet();
			string[] names;
			object[] values;
			// The key columns follow the mode: one configSetId parameter, or jobId, condition and
			// task.
			if (jobId == -1)
			{
				names = new string[]{"configSetId"};
				values = new object[]{configSetId};
			}
			else
			{
				names = new string[]{"jobId", "condition", "task"};
				values = new object[]{jobId, condition, task};
			}
			if (Database.GetDataSet("wc_sel_nic_config_set", names, values, ref ds) 
				&& ds.Tables.Count == 1)
			{
				foreach (DataRow row in ds.Tables[0].Rows)
				{
					NicConfiguration nic = new NicConfiguration();
					// Each loaded NIC inherits this instance's key. ConfigSetId goes through its
					// setter, which accepts only ids that AxConfiguration.IsConfigSetId approves;
					// when it accepts one, it sets the job fields back to -1.
					nic.jobId = jobId;
					nic.condition = condition;
					nic.task = task;
					nic.ConfigSetId = configSetId;
					nic.nicId = ExpressDatabase.ConvertInt(row["nic_id"]);
					nic.ipMethod = (IpAssignment)ExpressDatabase.ConvertInt(row["ip_method"]);
					string wins = ExpressDatabase.ConvertString(row["ip_wins"]);
					string[] winsStrings = wins.Split(',');
					nic.wins = new ArrayList();
					foreach(string winsString in winsStrings)
					{
						try
						{
							IPAddress winsIP = IPAddress.Parse(winsString);
							nic.wins.Add(winsIP);
						}
						catch(Exception e)
						{
							errorMessage = e.Message;
						}
					}

					string dns = ExpressDatabase.ConvertString(row["ip_dns"]);
					// Parsed the same way as WINS: each bad entry is skipped and only overwrites
					// errorMessage.
					string[] dnsStrings = dns.Split(',');
					nic.dns = new ArrayList();
					foreach(string dnsString in dnsStrings)
					{
						try
						{
							IPAddress dnsIP = IPAddress.Parse(dnsString);
							nic.dns.Add(dnsIP);
						}
						catch(Exception e)
						{
							errorMessage = e.Message;
						}
					}

					nic.netBIOS = ExpressDatabase.ConvertInt(row["netbios"]);

					int dnsUseDhcp = ExpressDatabase.ConvertInt(row["dns_use_dhcp"]);
					// A stored value of 1 means DHCP; any other value, including 0, maps to
					// Static.
					nic.dnsIpMethod = (dnsUseDhcp == 1 ? IpAssignment.DHCP : IpAssignment.Static);

					int winsUseDhcp = ExpressDatabase.ConvertInt(row["wins_use_dhcp"]);
					nic.winsIpMethod = (winsUseDhcp == 1 ? IpAssignment.DHCP : IpAssignment.Static);

					// Interface rows are fetched with the same key mode as the outer query, plus
					// this NIC's nicId.
					if (jobId == -1)
					{
						names = new string[]{"configSetId", "nicId"};
						values = new object[]{configSetId, nic.NicId};
					}
					else
					{
						names = new string[]{"jobId", "condition", "task", "nicId"};
						values = new object[]{jobId, condition, task, nic.NicId};
					}
					// Gateways are rebuilt from the interface rows. The nth gateway found lines up
					// with the nth interface only when every earlier row had a gateway.
					nic.gateway = new ArrayList();
					DataSet interfacesDS = new DataSet();
					if (Database.GetDataSet("wc_sel_nic_config_set_interface", names, values, ref interfacesDS)
						&& interfacesDS.Tables.Count == 1)
					{
						foreach (DataRow interfaceRow in interfacesDS.Tables[0].Rows)
						{
							IpInterface interfaces = new IpInterface();
							interfaces.Name = ExpressDatabase.ConvertString(interfaceRow["name"]);
							interfaces.SetInterfaceId(ExpressDatabase.ConvertInt(interfaceRow["interface_id"]));
							interfaces.State = (IpInterface.InterfaceState)ExpressDatabase.ConvertInt(interfaceRow["state"]);
							// One try covers all four fields, so a bad ip stops mask, broadcast
							// and gateway parsing for that row. The interface is still added below
							// with whatever was set.
							try
							{
								string temp = ExpressDatabase.ConvertString(interfaceRow["ip"]);
								// An empty string leaves the property unset rather than attempting
								// a parse.
								if (temp.Length > 0)
								{
									interfaces.Address = IPAddress.Parse(temp);
								}
								temp = ExpressDatabase.ConvertString(interfaceRow["mask"]);
								if (temp.Length > 0)
								{
									interfaces.Netmask = IPAddress.Parse(temp);
								}
								temp = ExpressDatabase.ConvertString(interfaceRow["broadcast"]);
								if (temp.Length > 0)
								{
									interfaces.Broadcast = IPAddress.Parse(temp);
								}
								temp = ExpressDatabase.ConvertString(interfaceRow["gateway"]);
								if (temp.Length > 0)
								{
									nic.Gateway.Add(IPAddress.Parse(temp));
								}
							}
							catch(Exception e)
							{
								errorMessage = e.Message;
							}
							// This list keeps the row order, which Update relies on when it copies
							// interface ids by position.
							nic.IpAddress.Add(interfaces);
						}
					}

					nics.Add(nic);
				}
			}

			return nics;
		}

		/// <summary>
		/// Sets config-set mode and the NIC fields, then stores them through Add(). netBIOS,
		/// dnsIpMethod and winsIpMethod keep whatever this instance already holds.
		/// </summary>
		public int Add(int configSetId, string domainSuffix, IpAssignment ipMethod, ArrayList dns, ArrayList wins, ArrayList gateway, ArrayList ipAddress)
		{
			jobId = -1;
			condition = -1;
			task = -1;
			this.configSetId = configSetId;
			this.domainSuffix = domainSuffix;
			IpMethod = ipMethod;
			this.dns = dns;
			this.wins = wins;
			this.gateway = gateway;
			this.ipAddress = ipAddress;
			return Add();
		}

		public int Add(int configSetId, string domainSuffix, IpAssignment ipMethod, ArrayList dns, ArrayList wins, ArrayList gateway, ArrayList ipAddress, int netBIOS)
		{
			jobId = -1;
			condition = -1;
			task = -1;
			this.configSetId = configSetId;
			this.domainSuffix = domainSuffix;
			IpMethod = ipMethod;
			this.dns = dns;
			this.wins = wins;
			this.gateway = gateway;
			this.ipAddress = ipAddress;
			this.netBIOS = netBIOS;
			return Add();
		}

		/// <summary>
		/// Sets the DNS and WINS methods first, because the overload it calls does not touch them.
		/// </summary>
		public int Add(int configSetId, string domainSuffix, IpAssignment ipMethod, ArrayList dns, ArrayList wins, ArrayList gateway, ArrayList ipAddress, int netBIOS, IpAssignment dnsIpMethod, IpAssignment winsIpMethod)
		{
			this.dnsIpMethod = dnsIpMethod;
			this.winsIpMethod = winsIpMethod;
			return Add(configSetId, domainSuffix, ipMethod, dns, wins, gateway, ipAddress, netBIOS);
		}

		/// <summary>
		/// Job-mode counterpart of the config-set overload. configSetId is set to -1 so Add() takes
		/// the job branch.
		/// </summary>
		public int Add(int jobId, int condition, int task, string domainSuffix, IpAssignment ipMethod, ArrayList dns, ArrayList wins, ArrayList gateway, ArrayList ipAddress)
		{
			this.jobId = jobId;
			this.condition = condition;
			this.task = task;
			configSetId = -1;
			this.domainSuffix = domainSuffix;
			IpMethod = ipMethod;
			this.dns = dns;
			this.wins = wins;
			this.gateway = gateway;
			this.ipAddress = ipAddress;
			return Add();
		}

		public int Add(int jobId, int condition, int task, string domainSuffix, IpAssignment ipMethod, ArrayList dns, ArrayList wins, ArrayList gateway, ArrayList ipAddress, int netBIOS)
		{
			this.jobId = jobId;
			this.condition = condition;
			this.task = task;
			configSetId = -1;
			this.domainSuffix = domainSuffix;
			IpMethod = ipMethod;
			this.dns = dns;
			this.wins = wins;
			this.gateway = gateway;
			this.ipAddress = ipAddress;
			this.netBIOS = netBIOS;
			return Add();
		}

		public int Add(int jobId, int condition, int task, string domainSuffix, IpAssignment ipMethod, ArrayList dns, ArrayList wins, ArrayList gateway, ArrayList ipAddress, int netBIOS, IpAssignment dnsIpMethod, IpAssignment winsIpMethod)
		{
			this.dnsIpMethod = dnsIpMethod;
			this.winsIpMethod = winsIpMethod;
			return Add(jobId, condition, task, domainSuffix, ipMethod, dns, wins, gateway, ipAddress, netBIOS);
		}

		/// <summary>
		/// Inserts the NIC row, takes the new nicId from the scalar result, then inserts one
		/// interface row per entry of ipAddress and a gateway-only row for each leftover gateway.
		/// Returns the new nicId, or -1 if the NIC insert or any interface insert failed. After a
		/// later failure, the NIC row and the nicId field stay set.
		/// </summary>
		public int Add()
		{
			// Config-set mode demands Modify permission with a fixed argument; job mode demands
			// ConfigureTask on the job id.
			if (jobId == -1)
			{
				DeploymentServerPermission.Demand(Identity, DeploymentServerPermission.PermissionType.Modify, 2000001);
			}
			else
			{
				DeploymentServerPermission.Demand(Identity, DeploymentServerPermission.PermissionType.ConfigureTask, jobId);
			}

			string[] names;
			if (jobId == -1)
			{
				names = new string[]{"configSetId", "domainSuffix", "ipMethod", "wins", "dns", "netbios", "dns_use_dhcp", "wins_use_dhcp"};
			}
			else
			{
				names = new string[]{"jobId", "condition", "task", "domainSuffix", "ipMethod", "wins", "dns", "netbios", "dns_use_dhcp", "wins_use_dhcp"};
			}

			string winsString = "";
			string dnsString = "";
			foreach(IPAddress ip in wins)
			{
				winsString += (ip.ToString() + ",");
			}
			if (winsString.Length > 0)
			{
				winsString = winsString.Remove(winsString.Length - 1, 1);
			}
			foreach(IPAddress ip in dns)
			{
				dnsString += (ip.ToString() + ",");
			}
			if (dnsString.Length > 0)
			{
				dnsString = dnsString.Remove(dnsString.Length - 1, 1);
			}
			object[] values;
			if (jobId == -1)
			{
				// The DNS and WINS methods are sent as 1 for DHCP and 0 otherwise, matching what
				// Load reads.
				values = new object[]{configSetId, domainSuffix, (int)ipMethod, winsString, dnsString, netBIOS, (dnsIpMethod == IpAssignment.DHCP ? 1 : 0), (winsIpMethod == IpAssignment.DHCP ? 1 : 0)};
			}
			else
			{
				values = new object[]{jobId, condition, task, domainSuffix, (int)ipMethod, winsString, dnsString, netBIOS, (dnsIpMethod == IpAssignment.DHCP ? 1 : 0), (winsIpMethod == IpAssignment.DHCP ? 1 : 0)};
			}

			object result = Database.ExecuteScalar("wc_ins_nic_config_set", names, values);
			bool success = false;
			// A null or DBNull scalar means no id came back, so success stays false and no
			// interfaces are written.
			if (result != null && !Convert.IsDBNull(result))
			{
				success = true;
				nicId = Convert.ToInt32(result);
				if (jobId == -1)
				{
					names = new string[]{"configSetId", "nicId", "ip", "netmask", "gateway", "broadcast", "name", "state"};
				}
				else
				{
					names = new string[]{"jobId", "condition", "task", "nicId", "ip", "netmask", "gateway", "broadcast", "name", "state"};
				}
				// i pairs gateway[i] with the ith interface, and after the loop it marks the first
				// gateway that has no interface. For example, two interfaces and three gateways
				// give two interface rows with gateways 0 and 1, then one gateway-only row for
				// gateway 2.
				int i = 0;
				foreach(IpInterface interfaces in ipAddress)
				{
					string gatewayAddress;
					if (gateway.Count > i)
					{
						gatewayAddress = ((IPAddress)gateway[i]).ToString();
					}
					else
					{
						gatewayAddress = "";
					}
					++i;
					if (jobId == -1)
					{
						// Missing address parts are sent as DBNull rather than as empty strings.
						values = new object[]{configSetId, nicId, (interfaces.Address != null ? interfaces.Address.ToString() : Convert.DBNull), (interfaces.Netmask != null ? interfaces.Netmask.ToString() : Convert.DBNull), (gatewayAddress.Length > 0 ? gatewayAddress : Convert.DBNull), (interfaces.Broadcast != null ? interfaces.Broadcast.ToString() : Convert.DBNull), interfaces.Name, (int)interfaces.State};
					}
					else
					{
						values = new object[]{jobId, condition, task, nicId, (interfaces.Address != null ? interfaces.Address.ToString() : Convert.DBNull), (interfaces.Netmask != null ? interfaces.Netmask.ToString() : Convert.DBNull), (gatewayAddress.Length > 0 ? gatewayAddress : Convert.DBNull), (interfaces.Broadcast != null ? interfaces.Broadcast.ToString() : Convert.DBNull), interfaces.Name, (int)interfaces.State};
					}
					// A failed insert clears success, but the loop continues, so later interfaces
					// are still written.
					if (Database.ExecuteNonQuery("wc_ins_nic_config_set_interface", names, values) == 0)
					{
						success = false;
						errorMessage = Database.ErrorMessage;
					}
				}

				names = new string[]{"jobId", "condition", "task", "nicId", "gateway"};
				for(; i < gateway.Count; ++i)
				{
					values = new object[]{jobId, condition, task, nicId, gateway[i].ToString()};
					if (Database.ExecuteNonQuery("wc_ins_nic_config_set_interface", names, values) == 0)
					{
						success = false;
						errorMessage = Database.ErrorMessage;
					}
				}
			}
			else
			{
				errorMessage = Database.ErrorMessage;
			}

			if (!success)
			{
				return -1;
			}
			return nicId;
		}

		/// <summary>
		/// Update the values for the NIC.  This will remove the old numbers for sub-items
		/// and add in the new ones.
		/// </summary>
		public bool Update(int configSetId, int nicId, IpAssignment ipMethod, ArrayList dns, ArrayList wins, ArrayList gateway, ArrayList ipAddress)
		{
			jobId = -1;
			condition = -1;
			task = -1;
			this.configSetId = configSetId;
			this.nicId = nicId;
			IpMethod = ipMethod;
			this.dns = dns;
			this.wins = wins;
			this.gateway = gateway;
			this.ipAddress = ipAddress;
			return Update();
		}

		/// <summary>
		/// Update the values for the NIC.  This will remove the old numbers for sub-items
		/// and add in the new ones.
		/// </summary>
		public bool Update(int configSetId, int nicId, IpAssignment ipMethod, ArrayList dns, ArrayList wins, ArrayList gateway, ArrayList ipAddress, int netBIOS)
		{
			jobId = -1;
			condition = -1;
			task = -1;
			this.configSetId = configSetId;
			this.nicId = nicId;
			IpMethod = ipMethod;
			this.dns = dns;
			this.wins = wins;
			this.gateway = gateway;
			this.ipAddress = ipAddress;
			this.netBIOS = netBIOS;
			return Update();
		}

		/// <summary>
		/// Sets the DNS and WINS methods, then delegates. No Update overload takes a domain suffix,
		/// so the instance's current domainSuffix is sent.
		/// </summary>
		public bool Update(int configSetId, int nicId, IpAssignment ipMethod, ArrayList dns, ArrayList wins, ArrayList gateway, ArrayList ipAddress, int netBIOS, IpAssignment dnsIpMethod, IpAssignment winsIpMethod)
		{
			this.dnsIpMethod = dnsIpMethod;
			this.winsIpMethod = winsIpMethod;
			return Update(configSetId, nicId, ipMethod, dns, wins, gateway, ipAddress, netBIOS);
		}

		/// <summary>
		/// Update the values for the NIC.  This will remove the old numbers for sub-items
		/// and add in the new ones.
		/// </summary>
		public bool Update(int jobId, int condition, int task, int nicId, IpAssignment ipMethod, ArrayList dns, ArrayList wins, ArrayList gateway, ArrayList ipAddress)
		{
			this.jobId = jobId;
			this.condition = condition;
			this.task = task;
			configSetId = -1;
			this.nicId = nicId;
			IpMethod = ipMethod;
			this.dns = dns;
			this.wins = wins;
			this.gateway = gateway;
			this.ipAddress = ipAddress;
			return Update();
		}

		/// <summary>
		/// Update the values for the NIC.  This will remove the old numbers for sub-items
		/// and add in the new ones.
		/// </summary>
		public bool Update(int jobId, int condition, int task, int nicId, IpAssignment ipMethod, ArrayList dns, ArrayList wins, ArrayList gateway, ArrayList ipAddress, int netBIOS)
		{
			this.jobId = jobId;
			this.condition = condition;
			this.task = task;
			configSetId = -1;
			this.nicId = nicId;
			IpMethod = ipMethod;
			this.dns = dns;
			this.wins = wins;
			this.gateway = gateway;
			this.ipAddress = ipAddress;
			this.netBIOS = netBIOS;
			return Update();
		}

		/// <summary>
		/// Job-mode counterpart: sets the DNS and WINS methods, then delegates to the ten-argument
		/// overload.
		/// </summary>
		public bool Update(int jobId, int condition, int task, int nicId, IpAssignment ipMethod, ArrayList dns, ArrayList wins, ArrayList gateway, ArrayList ipAddress, int netBIOS, IpAssignment dnsIpMethod, IpAssignment winsIpMethod)
		{
			this.dnsIpMethod = dnsIpMethod;
			this.winsIpMethod = winsIpMethod;
			return Update(jobId, condition, task, nicId, ipMethod, dns, wins, gateway, ipAddress, netBIOS);
		}

		/// <summary>
		/// Update the values for the NIC.  This will remove the old numbers for sub-items
		/// and add in the new ones.
		/// </summary>
		public bool Update()
		{
			// Update() reloads the stored NICs for the same key to find this nicId. If the NIC is
			// not found, it returns whether Add() produced an id, which gives it a new nicId.
			// Otherwise stored interface ids are copied onto the new list by position; positions
			// up to the stored count are updated and later ones inserted. The result is true only
			// when the NIC update and every interface write affect rows.
			if (jobId == -1)
			{
				DeploymentServerPermission.Demand(Identity, DeploymentServerPermission.PermissionType.Modify, 2000001);
			}
			else
			{
				DeploymentServerPermission.Demand(Identity, DeploymentServerPermission.PermissionType.ConfigureTask, jobId);
			}

			bool success = false;
			string[] names;
			if (jobId == -1)
			{
				names = new string[]{"configSetId", "nicId", "domainSuffix", "ipMethod", "wins", "dns", "netbios", "dns_use_dhcp", "wins_use_dhcp"};
			}
			else
			{
				names = new string[]{"jobId", "condition", "task", "nicId", "domainSuffix", "ipMethod", "wins", "dns", "netbios", "dns_use_dhcp", "wins_use_dhcp"};
			}

			string winsString = "";
			string dnsString = "";
			foreach(IPAddress ip in wins)
			{
				winsString += (ip.ToString() + ",");
			}
			if (winsString.Length > 0)
			{
				winsString = winsString.Remove(winsString.Length - 1, 1);
			}
			foreach(IPAddress ip in dns)
			{
				dnsString += (ip.ToString() + ",");
			}
			if (dnsString.Length > 0)
			{
				dnsString = dnsString.Remove(dnsString.Length - 1, 1);
			}
			object[] values;
			if (jobId == -1)
			{
				values = new object[]{configSetId, nicId, domainSuffix, (int)ipMethod, winsString, dnsString, netBIOS, (dnsIpMethod == IpAssignment.DHCP ? 1 : 0), (winsIpMethod == IpAssignment.DHCP ? 1 : 0)};
			}
			else
			{
				values = new object[]{jobId, condition, task, nicId, domainSuffix, (int)ipMethod, winsString, dnsString, netBIOS, (dnsIpMethod == IpAssignment.DHCP ? 1 : 0), (winsIpMethod == IpAssignment.DHCP ? 1 : 0)};
			}

			// A fresh instance with the same Identity and key does the reload, so this object's
			// own lists are not replaced. The key goes through the property setters, which apply
			// their validity checks.
			NicConfiguration nic = new NicConfiguration();
			nic.Identity = Identity;
			nic.JobId = jobId;
			nic.Condition = condition;
			nic.Task = task;
			nic.ConfigSetId = configSetId;
			ArrayList nics = nic.Load();
			bool foundNic = false;
			int extras = 0;
			foreach(NicConfiguration temp in nics)
			{
				// Matches on nicId alone, using the interface order that Load produced.
				if (temp.NicId == NicId)
				{
					foundNic = true;
					// OK, found the NIC.  Now assign all of the interface Ids.
					// Clear all of the extra interfaces.  There should never be more than
					// one added or removed, but this just ensures that all of them are
					// removed and going to make it easier moving forward.
					int i = 0;
					// Ids are copied by position. With 3 stored and 2 new interfaces, ids 0 and 1
					// are copied and the extras procedure is then called. With 2 stored and 3 new,
					// two ids are copied and the third interface is left for insertion.
					for (; i < temp.IpAddress.Count && i < ipAddress.Count; ++i)
					{
						((IpInterface)ipAddress[i]).interfaceId = ((IpInterface)temp.IpAddress[i]).InterfaceId;
					}
					// Runs only when the stored list is longer than the new one. Its parameter
					// names use underscore style, unlike the other calls in this file.
					if (i < temp.IpAddress.Count)
					{
						string[] extraNames;
						object[] extraValues;
						if (jobId == -1)
						{
							extraNames = new string[]{"config_set_id", "nic_id"};
							extraValues = new object[]{configSetId, nicId};
						}
						else
						{
							extraNames = new string[]{"job_id", "condition", "task", "nic_id"};
							extraValues = new object[]{jobId, condition, task, nicId};
						}
						Database.ExecuteNonQuery("wc_del_nic_interface_extras", extraNames, extraValues);
					}
					// extras holds the stored interface count, which splits the loop below into
					// updates and inserts.
					extras = temp.IpAddress.Count;
					break;
				}
			}
			if (!foundNic)
			{
				return (Add() > -1);
			}

			// Interfaces are touched only when the NIC row update affected at least one row.
			if (Database.ExecuteNonQuery("wc_upd_nic_config_set", names, values) != 0)
			{
				success = true;
				// gatewayIndex pairs gateways with interfaces the same way Add does; count is the
				// 1-based position in ipAddress.
				int gatewayIndex = 0;
				int count = 0;
				foreach(IpInterface interfaces in ipAddress)
				{
					++count;
					string gatewayAddress;
					if (gateway.Count > gatewayIndex)
					{
						gatewayAddress = ((IPAddress)gateway[gatewayIndex]).ToString();
					}
					else
					{
						gatewayAddress = "";
					}
					++gatewayIndex;
					// See if this is a newly added interface, or a current one.
					if (count <= extras)
					{
						// A current one
						if (jobId == -1)
						{
							names = new string[]{"configSetId", "nicId", "interfaceId", "ip", "netmask", "gateway", "broadcast", "name", "state", "last"};
						}
						else
						{
							names = new string[]{"jobId", "condition", "task", "nicId", "interfaceId", "ip", "netmask", "gateway", "broadcast", "name", "state", "last"};
						}
						if (jobId == -1)
						{
							// last is 1 only for the final interface in the new list, such as
							// position 3 of 3, and 0 for every earlier one.
							values = new object[]{configSetId, nicId, interfaces.InterfaceId, (interfaces.Address != null ? interfaces.Address.ToString() : Convert.DBNull), (interfaces.Netmask != null ? interfaces.Netmask.ToString() : Convert.DBNull), (gatewayAddress.Length > 0 ? gatewayAddress : Convert.DBNull), (interfaces.Broadcast != null ? interfaces.Broadcast.ToString() : Convert.DBNull), interfaces.Name, (int)interfaces.State, (count == ipAddress.Count ? 1 : 0)};
						}
						else
						{
							values = new object[]{jobId, condition, task, nicId, interfaces.InterfaceId, (interfaces.Address != null ? interfaces.Address.ToString() : Convert.DBNull), (interfaces.Netmask != null ? interfaces.Netmask.ToString() : Convert.DBNull), (gatewayAddress.Length > 0 ? gatewayAddress : Convert.DBNull), (interfaces.Broadcast != null ? interfaces.Broadcast.ToString() : Convert.DBNull), interfaces.Name, (int)interfaces.State, (count == ipAddress.Count ? 1 : 0)};
						}
						if (Database.ExecuteNonQuery("wc_upd_nic_config_set_interface", names, values) == 0)
						{
							success = false;
							errorMessage = Database.ErrorMessage;
						}
					}
					else
					{
						// A new one, so we add
						if (jobId == -1)
						{
							names = new string[]{"configSetId", "nicId", "ip", "netmask", "gateway", "broadcast", "name", "state"};
						}
						else
						{
							names = new string[]{"jobId", "condition", "task", "nicId", "ip", "netmask", "gateway", "broadcast", "name", "state"};
						}
						if (jobId == -1)
						{
							values = new object[]{configSetId, nicId, (interfaces.Address != null ? interfaces.Address.ToString() : Convert.DBNull), (interfaces.Netmask != null ? interfaces.Netmask.ToString() : Convert.DBNull), (gatewayAddress.Length > 0 ? gatewayAddress : Convert.DBNull), (interfaces.Broadcast != null ? interfaces.Broadcast.ToString() : Convert.DBNull), interfaces.Name, (int)interfaces.State};
						}
						else
						{
							values = new object[]{jobId, condition, task, nicId, (interfaces.Address != null ? interfaces.Address.ToString() : Convert.DBNull), (interfaces.Netmask != null ? interfaces.Netmask.ToString() : Convert.DBNull), (gatewayAddress.Length > 0 ? gatewayAddress : Convert.DBNull), (interfaces.Broadcast != null ? interfaces.Broadcast.ToString() : Convert.DBNull), interfaces.Name, (int)interfaces.State};
						}
						// Inserted rows send no interfaceId, unlike the update branch above.
						if (Database.ExecuteNonQuery("wc_ins_nic_config_set_interface", names, values) == 0)
						{
							success = false;
							errorMessage = Database.ErrorMessage;
						}
					}
				}

				// Might be a gateway that we didn't get, so add that there... This
				// is just a last ditch effort saving things (still adding).
				names = new string[]{"jobId", "condition", "task", "nicId", "gateway"};
				for(; gatewayIndex < gateway.Count; ++gatewayIndex)
				{
					values = new object[]{jobId, condition, task, nicId, gateway[gatewayIndex].ToString()};
					if (Database.ExecuteNonQuery("wc_ins_nic_config_set_interface", names, values) == 0)
					{
						success = false;
						errorMessage = Database.ErrorMessage;
					}
				}
			}
			else
			{
				errorMessage = Database.ErrorMessage;
			}

			return success;
		}

		/// <summary>
		/// Deletes the NIC under a configuration set after the Modify demand. Returns false and
		/// copies the database message when no row is affected.
		/// </summary>
		public bool Remove(int configSetId, int nicId)
		{
			DeploymentServerPermission.Demand(Identity, DeploymentServerPermission.PermissionType.Modify, 2000001);

			bool success = true;
			string[] names = new string[]{"configSetId", "nicId"};
			object[] values = new object[]{configSetId, nicId};
			if (Database.ExecuteNonQuery("wc_del_nic_config_set", names, values) == 0)
			{
				errorMessage = Database.ErrorMessage;
				success = false;
			}

			return success;
		}

		/// <summary>
		/// Job-mode delete. The permission check uses the jobId passed in, not the instance's
		/// field.
		/// </summary>
		public bool Remove(int jobId, int condition, int task, int nicId)
		{
			DeploymentServerPermission.Demand(Identity, DeploymentServerPermission.PermissionType.ConfigureTask, jobId);

			bool success = true;
			string[] names = new string[]{"jobId", "condition", "task", "nicId"};
			object[] values = new object[]{jobId, condition, task, nicId};
			if (Database.ExecuteNonQuery("wc_del_nic_config_set", names, values) == 0)
			{
				errorMessage = Database.ErrorMessage;
				success = false;
			}

			return success;
		}
	}
}
