using System;
using System.Data;
using System.Net;
using System.Collections;
using System.Runtime.InteropServices;

using Brareza.DSSDK.Database;
using Brareza.DSSDK.Security;
using Brareza.DSSDK.Remoting;
using Brareza.DSSDK.Condition;

namespace Brareza.DSSDK.Task
{
	/// <summary>
	/// Handles data access for NIC configurations.
	/// Additional functionality is available in the <see cref="Nic"/>
	/// object as a result of inheritance from that class.
	/// </summary>
	[Guid("52C4ACD5-72ED-42f4-B301-7CF63EDD6A14")]
	public class NicConfigurationData : Nic
	{
		/// <summary>
		/// The four key fields default to zero; Load and Add pass them to the stored procedures as
		/// they stand.
		/// </summary>
		private int jobId = 0;
		private int condition = 0;
		private int task = 0;
		private int computerId = 0;

		/// <summary>
		/// Allows casting from <see cref="NicConfigurationData"/>
		/// to <see cref="NicConfiguration"/>.
		/// </summary>
		/// <param name="nicData">The object to cast.</param>
		/// <returns>The converted <c>NicConfiguration</c> object.</returns>
		public static explicit operator NicConfiguration( NicConfigurationData nicData )
		{
			// Every field is copied across as a reference, so the lists are shared with this
			// object, not duplicated.
			return new NicConfiguration
			{
				Identity = nicData.Identity,
				Condition = nicData.Condition,
				description = nicData.description,
				Dns = nicData.Dns,
				DomainSuffix = nicData.DomainSuffix,
				Gateway = nicData.Gateway,
				IpAddress = nicData.IpAddress,
				IpMethod = nicData.IpMethod,
				NicId = nicData.NicId,
				Wins = nicData.Wins,
				NetBIOS = nicData.NetBIOS,
				DnsIpMethod = nicData.DnsIpMethod,
				WinsIpMethod = nicData.WinsIpMethod
			};
		}

		/// <summary>
		/// Get or set job identifier.
		/// </summary>
		public int JobId
		{
			get { return this.jobId; }
			set
			{
				// A value that fails the job check is ignored silently, and the previous
				// identifier stays.
				if (Job.IsJobId(value) )
				{
					this.jobId = value;
				}
			}
		}

		/// <summary>
		/// Get or set conditional identifier.
		/// </summary>
		public int Condition
		{
			get { return this.condition; }
			set
			{
				// Negative values are ignored, so zero is the lowest condition that can be stored.
				if (value>(-1) )
				{
					this.condition = value;
				}
			}
		}

		/// <summary>
		/// Get or set task identifier.
		/// </summary>
		public int Task
		{
			get { return this.task; }
			set
			{
				if (value > -1 )
				{
					this.task = value;
				}
			}
		}

		/// <summary>
		/// Get or set computer identifier.
		/// </summary>
		public int ComputerId
		{
			get { return this.computerId; }
			set
			{
				// An invalid identifier is dropped without an error, leaving the old value in
				// place.
				if (Computer.IsComputerId(value) )
				{
					this.computerId = value;
				}
			}
		}

		/// <summary>
		/// Loads NIC configurations.
		/// </summary>
		/// <param name="jobId">The job identifier.</param>
		/// <param name="condition">The conditional identifier.</param>
		/// <param name="task">The task identifier.</param>
		/// <param name="computerId">The computer identifier.</param>
		/// <returns>
		/// Returns an <c>ArrayList</c> with <see cref="NicConfigurationData"/> objects on success;
		/// otherwise, an empty <c>ArrayList</c>.
		/// </returns>
		public ArrayList Load(int jobId, int condition, int task, int computerId)
		{
			// These assignments write the fields directly and skip the checks in the property
			// setters.
			this.jobId = jobId;
			this.condition = condition;
			this.task = task;
			this.computerId = computerId;

			return Load();
		}
		
		/// <summary>
		/// Loads NIC configurations.
		/// </summary>
		/// <returns>
		/// Returns an <c>ArrayList</c> with <see cref="NicConfigurationData"/> objects on success;
		/// otherwise, an empty <c>ArrayList</c>.
		/// </returns>
		public ArrayList Load()
		{
			// Failure of the query is not reported separately; the caller only sees an empty list.
			ArrayList values = new ArrayList();
			DataSet d=new DataSet();

			string[] names={ "jobId", "condition", "task", "computerId" };
			object[] vals = {jobId, condition, task, computerId };

			// Only a result with exactly one table is read; any other shape is treated as no data.
			if( ( Database.GetDataSet("wc_sel_nic_config_item", names, vals, ref d) == true ) &&
				( d.Tables.Count == 1 ) )
			{
				foreach(DataRow dr in d.Tables[0].Rows)
				{
					NicConfigurationData nc = new NicConfigurationData();

					// Each row inherits the keys of the query rather than reading them from the
					// row.
					nc.jobId = this.jobId;
					nc.condition = this.condition;
					nc.task = this.task;
					nc.computerId = this.computerId;
					nc.nicId = ExpressDatabase.ConvertInt(dr["nic_id"]);
					// Any value other than 1, including null converted to 0, means static
					// addressing.
					if (ExpressDatabase.ConvertInt(dr["ip_use_dhcp"]) == 1)
						nc.ipMethod = Nic.IpAssignment.DHCP;
					else 
						nc.ipMethod = Nic.IpAssignment.Static;

					nc.domainSuffix = ExpressDatabase.ConvertString(dr["ip_domain"]);

					string wins = ExpressDatabase.ConvertString(dr["ip_wins"]);
					string[] bits = wins.Split( new char[] { ',' } );
					nc.wins = new ArrayList();
					foreach(string winsAddr in bits)
					{
						try
						{
							if( winsAddr.Length > 0 )
							{
								IPAddress ip = IPAddress.Parse(winsAddr);
								nc.wins.Add(ip);
							}
						}
						catch( Exception e )
						{
							// A bad address is skipped and only the last parse error survives in
							// errorMessage; the row is still loaded.
							errorMessage = e.Message;
						}
					}

					string dns = ExpressDatabase.ConvertString(dr["ip_dns"]);
					string[] bits2 = dns.Split( new char[] { ',' } );
					nc.dns = new ArrayList();
					foreach(string dnsAddr in bits2)
					{
						try
						{
							if( dnsAddr.Length > 0 )
							{
								IPAddress ip = IPAddress.Parse(dnsAddr);
								nc.dns.Add(ip);
							}
						}
						catch( Exception e )
						{
							errorMessage = e.Message;
						}
					}

					nc.description = ExpressDatabase.ConvertString(dr["nic_desc"]);

					int netbios = ExpressDatabase.ConvertInt(dr["netbios"]);
					nc.netBIOS = netbios;

					int useDhcp = ExpressDatabase.ConvertInt(dr["dns_use_dhcp"]);
					nc.dnsIpMethod = useDhcp == 1 ? Nic.IpAssignment.DHCP : Nic.IpAssignment.Static;
					
					int useDhcpWins = ExpressDatabase.ConvertInt(dr["wins_use_dhcp"]);
					nc.winsIpMethod = useDhcpWins == 1 ? Nic.IpAssignment.DHCP : Nic.IpAssignment.Static;

					// Interfaces are fetched per adapter, so one extra query runs for each
					// configuration row.
					string[] names2={ "jobId", "condition", "task", "computerId", "nicId" };
					object[] vals2 = {jobId, condition, task, computerId, nc.nicId };

					nc.gateway = new ArrayList();
					DataSet d2 = new DataSet();
					// Gateways are stored on the interface rows, one per interface, so the gateway
					// list is rebuilt from them in row order.
					if( ( Database.GetDataSet("wc_sel_nic_config_item_interface", names2, vals2, ref d2) == true ) &&
						( d2.Tables.Count == 1 ) )
					{

						foreach(DataRow dr2 in d2.Tables[0].Rows)
						{
							IpInterface ipi = new IpInterface();
							ipi.Name = ExpressDatabase.ConvertString(dr2["name"]);
							ipi.SetInterfaceId(ExpressDatabase.ConvertInt(dr2["interface_id"]));
							ipi.State = (IpInterface.InterfaceState)ExpressDatabase.ConvertInt(dr2["state"]);

							// One bad value stops parsing the rest of this interface's fields, but
							// the interface is still added below.
							try
							{
								string val = ExpressDatabase.ConvertString(dr2["ip"]);
								if( val.Length > 0 )
									ipi.Address = IPAddress.Parse(val);

								val = ExpressDatabase.ConvertString(dr2["mask"]);
								if( val.Length > 0 )
									ipi.Netmask = IPAddress.Parse(val);

								val = ExpressDatabase.ConvertString(dr2["broadcast"]);
								if( val.Length > 0 )
									ipi.Broadcast = IPAddress.Parse(val);

								val = ExpressDatabase.ConvertString(dr2["gateway"]);
								if( val.Length > 0 )
									nc.Gateway.Add(IPAddress.Parse(val));
							}
							catch( Exception e )
							{
								errorMessage = e.Message;
							}
							
							// This relies on IpAddress returning a list created by the base class;
							// only gateway is created here.
							nc.IpAddress.Add(ipi);
						}
					}

					values.Add(nc);
				}
			}

			return values;
		}

		/// <summary>
		/// Adds a NIC configuration to the database.
		/// </summary>
		/// <param name="jobId">The job identifier.</param>
		/// <param name="condition">The condition identifier.</param>
		/// <param name="task">The task identifier.</param>
		/// <param name="computerId">The computer identifier.</param>
		/// <param name="domainSuffix">The domain suffix.</param>
		/// <param name="ipMethod">The IP assignment method.</param>
		/// <param name="dns">The array containing DNS addresses.</param>
		/// <param name="wins">The array containing WINS addresses.</param>
		/// <param name="gateway">The array containing gateway addresses.</param>
		/// <param name="ipAddress">The array containing IPv4 addresses.</param>
		/// <returns>The NIC identifier on success; otherwise -1.</returns>
		public int Add(int jobId, int condition, int task, int computerId, 
					string domainSuffix, Nic.IpAssignment ipMethod, 
					ArrayList dns, ArrayList wins, ArrayList gateway, ArrayList ipAddress)
		{
			this.jobId = jobId;
			this.condition = condition;
			this.task = task;
			this.computerId = computerId;
			this.domainSuffix = domainSuffix;
			this.IpMethod = ipMethod;
			this.dns = dns;
			this.wins = wins;
			this.gateway = gateway;
			this.ipAddress = ipAddress;

			return Add();
		}

		/// <summary>
		/// Adds a NIC configuration to the database.
		/// </summary>
		/// <param name="jobId">The job identifier.</param>
		/// <param name="condition">The condition identifier.</param>
		/// <param name="task">The task identifier.</param>
		/// <param name="computerId">The computer identifier.</param>
		/// <param name="domainSuffix">The domain suffix.</param>
		/// <param name="ipMethod">The IP assignment method.</param>
		/// <param name="dns">The array containing DNS addresses.</param>
		/// <param name="wins">The array containing WINS addresses.</param>
		/// <param name="gateway">The array containing gateway addresses.</param>
		/// <param name="ipAddress">The array containing IPv4 addresses.</param>
		/// <param name="netBIOS">The new setting for NetBIOS over TCP/IP.</param>
		/// <returns>The NIC identifier on success; otherwise -1.</returns>
		public int Add(int jobId, int condition, int task, int computerId, 
			string domainSuffix, Nic.IpAssignment ipMethod, 
			ArrayList dns, ArrayList wins, ArrayList gateway, ArrayList ipAddress, 
			int netBIOS)
		{
			this.jobId = jobId;
			this.condition = condition;
			this.task = task;
			this.computerId = computerId;
			this.domainSuffix = domainSuffix;
			this.IpMethod = ipMethod;
			this.dns = dns;
			this.wins = wins;
			this.gateway = gateway;
			this.ipAddress = ipAddress;
			this.netBIOS = netBIOS;

			return Add();
		}

		/// <summary>
		/// Adds a NIC configuration to the database.
		/// </summary>
		/// <param name="jobId">The job identifier.</param>
		/// <param name="condition">The condition identifier.</param>
		/// <param name="task">The task identifier.</param>
		/// <param name="computerId">The computer identifier.</param>
		/// <param name="domainSuffix">The domain suffix.</param>
		/// <param name="ipMethod">The IP assignment method.</param>
		/// <param name="dns">The array containing DNS addresses.</param>
		/// <param name="wins">The array containing WINS addresses.</param>
		/// <param name="gateway">The array containing gateway addresses.</param>
		/// <param name="ipAddress">The array containing IPv4 addresses.</param>
		/// <param name="netBIOS">The new setting for NetBIOS over TCP/IP.</param>
		/// <param name="dnsIpMethod">The DNS assignment method.</param>
		/// <param name="winsIpMethod">The WINS assignment method.</param>
		/// <returns>The NIC identifier on success; otherwise -1.</returns>
		public int Add(int jobId, int condition, int task, int computerId, 
			string domainSuffix, Nic.IpAssignment ipMethod, 
			ArrayList dns, ArrayList wins, ArrayList gateway, ArrayList ipAddress, 
			int netBIOS, Nic.IpAssignment dnsIpMethod, Nic.IpAssignment winsIpMethod)
		{
			// These two fields must be set before delegating, since the overload called does not
			// take them.
			this.dnsIpMethod = dnsIpMethod;
			this.winsIpMethod = winsIpMethod;

			return Add(jobId, condition, task, computerId, domainSuffix, ipMethod, dns, wins, gateway, ipAddress, netBIOS);
		}

		/// <summary>
		/// Adds a NIC to the database.
		/// </summary>
		/// <returns>The NIC identifier on success; otherwise -1.</returns>
		public int Add()
		{
			// The gateway list is not sent with the main row; gateways go on the interface rows
			// below.
			string[] names = { "jobId", "condition", "task", "computerId", "domainSuffix", 
				"ipMethod", "wins", "dns", "netbios", "dns_use_dhcp", "wins_use_dhcp" };

			string strWins = "";
			string strDns = "";
			string strGateway = "";

			foreach(IPAddress ipAddr in wins)
				strWins += ipAddr.ToString() + ",";
			if( strWins.Length > 0 )
				strWins = strWins.Remove( strWins.Length-1, 1 );

			foreach(IPAddress ipAddr in dns)
				strDns += ipAddr.ToString() + ",";
			if( strDns.Length > 0 )
				strDns = strDns.Remove( strDns.Length-1, 1 );

			foreach(IPAddress ipAddr in gateway)
				strGateway += ipAddr.ToString() + ",";
			if( strGateway.Length > 0 )
				strGateway = strGateway.Remove( strGateway.Length-1, 1 );

			object[] values = { jobId, condition, task, computerId, domainSuffix,
								  ipMethod == Nic.IpAssignment.DHCP ? 1 : 0,
								  strWins, strDns, netBIOS, dnsIpMethod == Nic.IpAssignment.DHCP ? 1 : 0, 
								  winsIpMethod == Nic.IpAssignment.DHCP ? 1 : 0 };

			object value = Database.ExecuteScalar("wc_ins_nic_config_item", names, values);

			bool ok = false;

			// A null or DBNull result means the row was not inserted, and the method returns -1.
			if( ( value != null ) &&
				( Convert.IsDBNull(value) == false ) )
			{
				ok = true;
				nicId = Convert.ToInt32(value);

				names = new string[] { "jobId", "condition", "task", "computerId", 
										 "nicId", "ip", "netmask", "gateway", "broadcast", "name", "state" };

				int i=0;
				// The nth interface gets the nth gateway; with 2 interfaces and 3 gateways, the
				// third gateway goes on its own row below.
				foreach(IpInterface ipi in ipAddress)
				{
					string gw;

					if( gateway.Count > i )
						gw = ((IPAddress)gateway[i]).ToString();
					else
						gw = "";

					++i;

					values = new object[] { jobId, condition, task, computerId, 
											  nicId, ipi.Address != null ? ipi.Address.ToString() : Convert.DBNull,
											  ipi.Netmask != null ? ipi.Netmask.ToString() : Convert.DBNull,
											  gw.Length > 0 ? gw : Convert.DBNull,
											  ipi.Broadcast != null ? ipi.Broadcast.ToString() : Convert.DBNull,
											  ipi.Name, (int)ipi.State };

					if( Database.ExecuteNonQuery("wc_ins_nic_config_item_interface", names, values) == 0 )
					{
						ok = false;
						errorMessage = Database.ErrorMessage;
					}

				}

				names = new string[] { "jobId", "condition", "task", "computerId", "nicId", "gateway" };

				// The loop carries i over from the interface loop, so it inserts only the gateways
				// left over.
				for( ;i<gateway.Count; i++ )
				{
					values = new object[] { jobId, condition, task, computerId,
											  nicId, ((IPAddress)gateway[i]).ToString() };

					if( Database.ExecuteNonQuery("wc_ins_nic_config_item_interface", names, values) == 0 )
					{
						ok = false;
						errorMessage = Database.ErrorMessage;
					}

				}
			}

			// A failed child insert still returns -1 even though the main row and earlier children
			// were written.
			if( ok == false )
				return -1;

			return nicId;
		}

		/// <summary>
		/// Updates an existing NIC configuration.
		/// </summary>
		/// <param name="jobId">The job identifier.</param>
		/// <param name="condition">The condition identifier.</param>
		/// <param name="task">The task identifier.</param>
		/// <param name="computerId">The computer identifier.</param>
		/// <param name="nicId">The NIC identifier.</param>
		/// <param name="ipMethod">The IP assignment method.</param>
		/// <param name="dns">The array containing DNS addresses.</param>
		/// <param name="wins">The array containing WINS addresses.</param>
		/// <param name="gateway">The array containing gateway addresses.</param>
		/// <param name="ipAddress">The array containing IPv4 addresses.</param>
		/// <returns>True on success; else false.</returns>
		public bool Update(int jobId, int condition, int task, int computerId, int nicId,
					Nic.IpAssignment ipMethod, 
					ArrayList dns, ArrayList wins, ArrayList gateway, ArrayList ipAddress)
		{
			this.jobId = jobId;
			this.condition = condition;
			this.task = task;
			this.computerId = computerId;
			this.nicId = nicId;
			this.IpMethod = ipMethod;
			this.dns = dns;
			this.wins = wins;
			this.gateway = gateway;
			this.ipAddress = ipAddress;

			return Update();
		}

		/// <summary>
		/// Updates an existing NIC configuration.
		/// </summary>
		/// <param name="jobId">The job identifier.</param>
		/// <param name="condition">The condition identifier.</param>
		/// <param name="task">The task identifier.</param>
		/// <param name="computerId">The computer identifier.</param>
		/// <param name="nicId">The NIC identifier.</param>
		/// <param name="ipMethod">The IP assignment method.</param>
		/// <param name="dns">The array containing DNS addresses.</param>
		/// <param name="wins">The array containing WINS addresses.</param>
		/// <param name="gateway">The array containing gateway addresses.</param>
		/// <param name="ipAddress">The array containing IPv4 addresses.</param>
		/// <param name="netBIOS">The new setting for NetBIOS over TCP/IP.</param>
		/// <returns>True on success; else false.</returns>
		public bool Update(int jobId, int condition, int task, int computerId, int nicId,
			Nic.IpAssignment ipMethod, 
			ArrayList dns, ArrayList wins, ArrayList gateway, ArrayList ipAddress,
			int netBIOS)
		{
			this.jobId = jobId;
			this.condition = condition;
			this.task = task;
			this.computerId = computerId;
			this.nicId = nicId;
			this.IpMethod = ipMethod;
			this.dns = dns;
			this.wins = wins;
			this.gateway = gateway;
			this.ipAddress = ipAddress;
			this.netBIOS = netBIOS;

			return Update();
		}

		/// <summary>
		/// Updates an existing NIC configuration.
		/// </summary>
		/// <param name="jobId">The job identifier.</param>
		/// <param name="condition">The condition identifier.</param>
		/// <param name="task">The task identifier.</param>
		/// <param name="computerId">The computer identifier.</param>
		/// <param name="nicId">The NIC identifier.</param>
		/// <param name="ipMethod">The IP assignment method.</param>
		/// <param name="dns">The array containing DNS addresses.</param>
		/// <param name="wins">The array containing WINS addresses.</param>
		/// <param name="gateway">The array containing gateway addresses.</param>
		/// <param name="ipAddress">The array containing IPv4 addresses.</param>
		/// <param name="netBIOS">The new setting for NetBIOS over TCP/IP.</param>
		/// <param name="dnsIpMethod">The DNS assignment method.</param>
		/// <param name="winsIpMethod">The WINS assignment method.</param>
		/// <returns>True on success; else false.</returns>
		public bool Update(int jobId, int condition, int task, int computerId, int nicId,
			Nic.IpAssignment ipMethod, 
			ArrayList dns, ArrayList wins, ArrayList gateway, ArrayList ipAddress,
			int netBIOS, 
			Nic.IpAssignment dnsIpMethod, Nic.IpAssignment winsIpMethod)
		{
			this.dnsIpMethod = dnsIpMethod;
			this.winsIpMethod = winsIpMethod;
			return Update(jobId, condition, task, computerId, nicId, ipMethod, dns, wins, gateway, ipAddress, netBIOS);
		}

		/// <summary>
		/// Updates an existing NIC configuration.
		/// </summary>
		/// <returns>True on success; else false.</returns>
		public bool Update()
		{
			bool ret = false;

			string[] names = { "jobId", "condition", "task", "computerId", "nicId", "domainSuffix",
							   "ipMethod", "wins", "dns", "netbios", "dns_use_dhcp", "wins_use_dhcp" };

			string strWins = "";
			string strDns = "";
			string strGateway = "";

			foreach(IPAddress ipAddr in wins)
				strWins += ipAddr.ToString() + ",";
			if( strWins.Length > 0 )
				strWins = strWins.Remove( strWins.Length-1, 1 );


			foreach(IPAddress ipAddr in dns)
				strDns += ipAddr.ToString() + ",";
			if( strDns.Length > 0 )
				strDns = strDns.Remove( strDns.Length-1, 1 );

			foreach(IPAddress ipAddr in gateway)
				strGateway += ipAddr.ToString() + ",";
			if( strGateway.Length > 0 )
				strGateway = strGateway.Remove( strGateway.Length-1, 1 );

			object[] values = { jobId, condition, task, computerId, nicId, domainSuffix,
								  ipMethod == Nic.IpAssignment.DHCP ? 1 : 0,
								  strWins, strDns, netBIOS, dnsIpMethod == Nic.IpAssignment.DHCP ? 1 : 0, 
								  winsIpMethod == Nic.IpAssignment.DHCP ? 1 : 0 };


			// The current rows are loaded first so existing interface identifiers can be reused
			// and the stale extras removed.
			NicConfigurationData nc = new NicConfigurationData();
			nc.Identity = this.Identity;
			nc.JobId = this.jobId;

			nc.Condition = this.condition;
			nc.Task = this.task;
			// The property setters apply the validity checks here, so an invalid key leaves zero
			// in the loader.
			nc.ComputerId = this.ComputerId;

			ArrayList nics = nc.Load();

			int extras = 0;
			bool found = false;
			foreach(NicConfigurationData nicc in nics)
			{
				if( nicc.NicId == this.NicId )
				{
					found = true;
					int i=0;
					// Interface identifiers are matched by position; the first n new interfaces
					// overwrite the first n stored ones.
					for(;i<nicc.IpAddress.Count && i < ipAddress.Count; i++ )
					{
						( (IpInterface)ipAddress[i]).interfaceId = ((IpInterface)nicc.ipAddress[i]).InterfaceId;
					}

					// Rows beyond the new interface count are deleted for this NIC.
					if( i < nicc.IpAddress.Count )
					{
						string[] names2 = { "job_id",  "condition", "task", "nic_id" };
						object[] vals2 = { jobId, condition, task, nicId };
						Database.ExecuteNonQuery("wc_del_nic_interface_extras", names2, vals2 );
					}

					extras = nicc.IpAddress.Count;

					break;
				}
			}

			// When no stored configuration matches, the update becomes an insert.
			if( found == false )
				return (Add() > -1);

			if( Database.ExecuteNonQuery("wc_upd_nic_config_item", names, values) != 0 )
			{
				ret = true;

				int i=0;
				int j=0;
				foreach(IpInterface ipi in ipAddress)
				{
					++j;
					string gw;

					if( gateway.Count > i )
						gw = ((IPAddress)gateway[i]).ToString();
					else
						gw = "";

					++i;

					// Positions already stored are updated in place and later ones are inserted;
					// extras is the stored count before trimming.
					if( j <= extras )
					{
						names = new string[] { "jobId", "condition", "task", "computerId",
												 "nicId", "interfaceId", "ip", "netmask",
												 "gateway", "broadcast", "name", "state", "last" };

						// The last flag is 1 only on the final interface of the new list.
						values = new object[] { jobId, condition, task, computerId, nicId, ipi.InterfaceId,
												  ipi.Address != null ? ipi.Address.ToString() : null, ipi.Netmask != null ? ipi.Netmask.ToString() : null,
												  gw.Length > 0 ? gw : null, ipi.Broadcast != null ? ipi.Broadcast.ToString() : null,
												  ipi.Name, (int)ipi.State, j == ipAddress.Count ? 1 : 0 };

						if( Database.ExecuteNonQuery("wc_upd_nic_config_item_interface", names, values) == 0 )
						{
							ret = false;
							errorMessage = Database.ErrorMessage;
						}
					}
					else
					{
						names = new string[] { "jobId", "condition", "task", "computerId",
												 "nicId","ip", "netmask", "gateway", "broadcast", 
												 "name", "state" };

						values = new object[] { jobId, condition, task, computerId, nicId,
												  ipi.Address != null ? ipi.Address.ToString() : Convert.DBNull, ipi.Netmask != null ? ipi.Netmask.ToString() : Convert.DBNull,
												  gw.Length > 0 ? gw : Convert.DBNull, ipi.Broadcast != null ? ipi.Broadcast.ToString() : Convert.DBNull,
												  ipi.Name, (int)ipi.State };

						if( Database.ExecuteNonQuery("wc_ins_nic_config_item_interface", names, values) == 0 )
						{
							ret = false;
							errorMessage = Database.ErrorMessage;
						}
					}

				}

				names = new string[] { "jobId", "condition", "task", "computerId", "nicId", "gateway" };

				// As in Add, i continues past the interfaces so only surplus gateways get their
				// own rows.
				for( ;i<gateway.Count; i++ )
				{
					values = new object[] { jobId, condition, task, computerId, nicId, ((IPAddress)gateway[i]).ToString() };

					if( Database.ExecuteNonQuery("wc_ins_nic_config_item_interface", names, values) == 0 )
					{
						ret = false;
						errorMessage = Database.ErrorMessage;
					}

				}
			}
			else
			{
				errorMessage = Database.ErrorMessage;
			}


			return ret;
		}

		/// <summary>
		/// Removes an existing NIC configuration.
		/// </summary>
		/// <param name="jobId">The job identifier.</param>
		/// <param name="condition">The condition identifier.</param>
		/// <param name="task">The task identifier.</param>
		/// <param name="computerId">The computer identifier.</param>
		/// <param name="nicId">The NIC identifier.</param>
		/// <returns>True on success; else false.</returns>
		public bool Remove(int jobId, int condition, int task, int computerId, int nicId)
		{
			bool ret = true;

			string[] names = { "jobId", "condition", "task", "computerId", "nicId" };
			object[] values = { jobId, condition, task, computerId, nicId };

			// Zero affected rows counts as failure, including when no matching configuration
			// exists.
			if( Database.ExecuteNonQuery("wc_del_nic_config_item", names, values) == 0 )
			{
				errorMessage = Database.ErrorMessage;
				ret = false;
			}

			return ret;
		}
	}
}
