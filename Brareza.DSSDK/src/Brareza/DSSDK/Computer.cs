using System;
using System.Collections;
using System.Data;
using System.Runtime.InteropServices;
using Brareza.DSSDK.Remoting;
using Brareza.DSSDK.Database;
using Brareza.DSSDK.Security;
using Brareza.DSSDK.Messaging;

namespace Brareza.DSSDK
{
	/// <summary>
	/// A managed computer: its record, network cards, location and inventory, and the group it
	/// belongs to.
	/// </summary>
	[Guid("4875A35D-F4B1-4e51-BFE7-7DD6E87B8930")]
	public sealed class Computer : RemotedObject
	{
		#region Enumerations

		/// <summary>
		/// This enumerations defines the computer id range
		/// </summary>
		public enum IdRanges : int
		{
			MinComputerId = 5000001,
			MaxComputerId = 6000000
		}

		/// <summary>
		/// Operating system of the automation partition sent as OS-Type; numbered as
		/// BootWorkDriveMappings.OSTypes.
		/// </summary>
		public enum BootWorksOSType : int
		{
			DOS = 0,
			Linux = 1
		}

		/// <summary>
		/// Operating system of the automation environment sent as OS-Type, in the order of
		/// AxTask.PXEOSType.
		/// </summary>
		public enum InstallAutomationOStype : int
		{
			DOS = 0,
			Linux = 1,
			WinPE = 2
		}

		/// <summary>
		/// Processor architecture sent as OS-Architecture; the values of the processor type
		/// condition item.
		/// </summary>
		public enum ProcessorType : int
		{
			Unknown = 0,
			x86 = 1,
			x64 = 2,
			IA64 = 4
		}

		#endregion

		private EngineMessenger Engine = new EngineMessenger();
		private ArrayList virtualNics = new ArrayList();

		/// <summary>
		/// Constructor
		/// </summary>
		public Computer(){}

		/// <summary>
		/// The network cards Add gives to the next computer it creates.
		/// </summary>
		public ArrayList VirtualNics
		{
			get{ return virtualNics; }
		}

		/// <summary>
		/// Adds an empty network card to VirtualNics.
		/// </summary>
		/// <returns> index of the new card in VirtualNics </returns>
		public int AddVirtualNic()
		{
			VirtualNic nic = new VirtualNic();
			nic.Identity = Identity;
			return virtualNics.Add(nic);
		}

		/// <summary>
		/// Empties VirtualNics.
		/// </summary>
		public void ClearVirtualNics()
		{
			virtualNics.Clear();
		}

		/// <summary>
		/// This function adds a new computer with the network cards of VirtualNics
		/// </summary>
		/// <param name="groupId"> group id; a system group id gives no group </param>
		/// <returns> id of new computer created, 0 if it failed </returns>
		public int Add(int groupId, string name, string assetTag, string serialNumber, AxConfiguration.DomainMembership domainMembership, string domain, NetwareSettings netware, OSLicense osLicense)
		{
			DeploymentServerPermission.Demand(Identity, DeploymentServerPermission.PermissionType.CreateComputer, groupId);

			int id = 0;
			if(!Group.IsGroupId(groupId))
			{
				errorMessage = resources.GetString("ErrorInvalidId");
				return id;
			}

			string[] parameters = new string[] { "name", "ip_hostname", "group_id", "lic_os_user", "lic_os_org", "lic_os_key", "domain_member", "domain_name", "nw_pref_server", "nw_pref_tree", "nw_nds_context", "nw_user_name", "nw_login_to_tree", "nw_run_scripts", "asset_tag", "serial_num", "os", "last_wol_attempt", "manuf", "expire", "win_dir", "logged_on_user", "limited_license", "last_inventory", "uuid" };
			object[] values = new object[] { DbString(name), DbString(name), Group.IsSystemGroupId(groupId) ? Convert.DBNull : groupId, DbString(osLicense.User), DbString(osLicense.Organization), DbString(osLicense.Key), (int)domainMembership, DbString(domain), DbString(netware.PreferredServer), DbString(netware.PreferredTree), DbString(netware.NdsContext), DbString(netware.Username), (int)netware.Login, netware.RunScripts ? 1 : 0, DbString(assetTag), DbString(serialNumber), Convert.DBNull, Convert.DBNull, Convert.DBNull, Convert.DBNull, Convert.DBNull, Convert.DBNull, Convert.DBNull, Convert.DBNull, Convert.DBNull };

			if(Database.ExecuteNonQuery("ins_computer", parameters, values, ref id) != 0)
			{
				ArrayList macAddresses = new ArrayList();
				for(int nicId = 0; nicId < virtualNics.Count; nicId++)
				{
					string mac = ((VirtualNic) virtualNics[nicId]).MacAddress;
					if(mac.Length == 0)
						continue;

					string[] nicParameters = new string[] { "comp_id", "mac_addr", "nic_id" };
					object[] nicValues = new object[] { id, mac, nicId };
					if(Database.ExecuteNonQuery("wc_add_nic", nicParameters, nicValues) == 0)
						errorMessage = Database.ErrorMessage;
					macAddresses.Add(mac);
				}
				if(macAddresses.Count > 0)
					Engine.PXEServerAddComputer(macAddresses);
			}
			else
			{
				id = 0;
				errorMessage = Database.ErrorMessage;
			}
			return id;
		}

		private static object DbString(string value)
		{
			return (value == null) ? Convert.DBNull : value;
		}

		/// <summary>
		/// This function loads a computer by computer id
		/// </summary>
		/// <returns> dataset with the tables Computer, Nic, NicInterface and Location; Computer has no row if the id is unknown </returns>
		public DataSet Load(int computerId)
		{
			DeploymentServerIdentity.Demand(Identity);
			string[] parameters = new string[] { "computer_id" };
			object[] values = new object[] { computerId };
			DataSet ds = new DataSet("Computers");

			if(Database.GetDataSet("wc_sel_computer", parameters, values, ref ds) && ds.Tables.Count == 4)
			{
				ds.Tables[0].TableName = "Computer";
				ds.Tables[1].TableName = "Nic";
				ds.Tables[2].TableName = "NicInterface";
				ds.Tables[3].TableName = "Location";
			}
			else
				errorMessage = Database.ErrorMessage;
			return ds;
		}

		/// <summary>
		/// This function returns the last inventory of a computer
		/// </summary>
		/// <returns> dataset with the tables Hardware, LogicalDrive, Application, Service and Device </returns>
		public DataSet GetInventory(int computerId)
		{
			DeploymentServerIdentity.Demand(Identity);
			string[] parameters = new string[] { "computer_id" };
			object[] values = new object[] { computerId };
			DataSet ds = new DataSet("Inventory");

			if(Database.GetDataSet("wc_sel_computer_inventory", parameters, values, ref ds) && ds.Tables.Count == 5)
			{
				ds.Tables[0].TableName = "Hardware";
				ds.Tables[1].TableName = "LogicalDrive";
				ds.Tables[2].TableName = "Application";
				ds.Tables[3].TableName = "Service";
				ds.Tables[4].TableName = "Device";
			}
			else
				errorMessage = Database.ErrorMessage;
			return ds;
		}

		/// <summary>
		/// This function lists the computers of a group
		/// </summary>
		/// <returns> dataset with the table Computer (id, name) </returns>
		public DataSet List(int groupId)
		{
			DeploymentServerIdentity.Demand(Identity);
			string[] parameters = new string[] { "group_id" };
			object[] values = new object[] { groupId };
			DataSet ds = new DataSet("ComputerList");
			Database.GetDataSet("wc_sel_group_computers", parameters, values, ref ds, "Computer");

			return ds;
		}

		/// <summary>
		/// This function finds the computers of which an attribute matches the phrase
		/// </summary>
		/// <param name="phrase"> part of the attribute, or a pattern with * </param>
		/// <returns> dataset with the table Computer (id, name) </returns>
		public DataSet Find(string phrase)
		{
			DeploymentServerIdentity.Demand(Identity);
			DataSet ds = new DataSet("ComputersFound");
			if (phrase.Length == 0)
			{
				phrase = "%";
			}
			else
			{
				if (phrase.IndexOf("*") != -1)
				{
					phrase = phrase.Replace('*', '%');
				}
				else
				{
					phrase = "%" + phrase + "%";
				}
			}

			string[] parameters = new string[] { "search_phrase" };
			object[] values = new object[] { phrase };
			Database.GetDataSet("wc_sel_find_computers", parameters, values, ref ds, "Computer");

			return ds;
		}

		/// <summary>
		/// This function finds the first computer of which an attribute equals the phrase
		/// </summary>
		/// <param name="phrase"> the whole attribute, or a pattern with * </param>
		/// <returns> id of the computer, 0 if none matches </returns>
		public int FindFirst(string phrase)
		{
			DeploymentServerIdentity.Demand(Identity);
			int id = 0;
			DataSet ds = new DataSet("ComputersFound");
			string[] parameters = new string[] { "search_phrase" };
			object[] values = new object[] { phrase.Replace('*', '%') };

			if(Database.GetDataSet("wc_sel_find_computers", parameters, values, ref ds, "Computer"))
			{
				if(ds.Tables["Computer"].Rows.Count > 0)
					id = ExpressDatabase.ConvertInt(ds.Tables["Computer"].Rows[0]["id"]);
			}
			else
				errorMessage = Database.ErrorMessage;
			return id;
		}

		/// <summary>
		/// This function moves computers to a group
		/// </summary>
		/// <returns> true if every computer was moved </returns>
		public bool Move(ref ArrayList computerIds, int groupId)
		{
			if ((int) Group.IdRanges.NewComputersId == groupId )
			{
				this.errorMessage = this.resources.GetString("ErrorMoveToNewComputerGroup");
				return false;
			}
			if (!Group.IsGroupId(groupId))
			{
				this.errorMessage = this.resources.GetString("ErrorInvalidId");
				return false;
			}

			bool success = true;
			try
			{
				foreach (int computerId in computerIds)
				{
					DeploymentServerPermission.Demand(Identity, DeploymentServerPermission.PermissionType.MoveObject, computerId);
					if (!IsComputerId(computerId))
					{
						errorMessage = resources.GetString("ErrorInvalidId");
						success = false;
						continue;
					}
					string[] parameters = new string[] { "computerId", "groupId" };
					object[] values = new object[] { computerId, groupId };

					if (Database.ExecuteNonQuery("wc_upd_move_computer", parameters, values) == 0)
					{
						errorMessage = Database.ErrorMessage;
						success = false;
					}
				}
			}
			catch (InvalidCastException e)
			{
				errorMessage = e.Message;
				return false;
			}
			return success;
		}

		/// <summary>
		/// This function removes a computer
		/// </summary>
		/// <returns> true if the computer was removed </returns>
		public bool Remove(int computerId)
		{
			DeploymentServerPermission.Demand(Identity, DeploymentServerPermission.PermissionType.Delete, computerId);
			bool status = false;

			if(IsComputerId(computerId))
			{
				ArrayList macAddresses = new ArrayList();
				DataSet ds = Load(computerId);
				if(ds.Tables.Contains("Nic"))
				{
					foreach(DataRow nic in ds.Tables["Nic"].Rows)
					{
						string mac = ExpressDatabase.ConvertString(nic["mac_addr"]);
						if(mac.Length > 0)
							macAddresses.Add(mac);
					}
				}

				string[] parameters = new string[] { "computer_id" };
				object[] values = new object[] { computerId };

				status = (Database.ExecuteNonQuery("wc_del_computer", parameters, values) > 0);
				if ( !status )
					errorMessage = Database.ErrorMessage;
				else if (macAddresses.Count > 0)
					Engine.PXEServerDeleteComputer(macAddresses);
			}
			else
				this.errorMessage = resources.GetString("ErrorInvalidId");

			return status;
		}

		/// <summary>
		/// This function removes a list of computers
		/// </summary>
		/// <returns> true if all computers were removed </returns>
		public bool Remove(ArrayList computerIds)
		{
			bool status = true;
			try
			{
				foreach(int computerId in computerIds)
				{
					if ( !Remove(computerId) )
						status = false;
				}
			} 
			catch (InvalidCastException e)
			{
				errorMessage = e.Message;
				status = false;
			}
			return status;
		}

		/// <summary>
		/// This function renames a computer
		/// </summary>
		/// <returns> true if computer successfully renamed </returns>
		public bool Rename(int computerId, string name)
		{
			DeploymentServerPermission.Demand(Identity, DeploymentServerPermission.PermissionType.Modify, computerId);
			bool returnValue = false;
			if(IsComputerId(computerId))
			{
				string[] parameters = new string[] { "computerId", "name" };
				object[] values = new object[] { computerId, DbString(name) };

				returnValue = (Database.ExecuteNonQuery("wc_upd_rename_computer", parameters, values) > 0);
				if ( !returnValue )
					errorMessage = Database.ErrorMessage;
			}
			else
				this.errorMessage = this.resources.GetString("ErrorInvalidId");
			return returnValue;
		}

		/// <summary>
		/// This function returns the schedules of a computer
		/// </summary>
		/// <returns> dataset with the table Schedule </returns>
		public DataSet GetSchedules(int computerId)
		{
			DeploymentServerIdentity.Demand(Identity);
			string[] parameters = new string[] { "computer_id" };
			object[] values = new object[] { computerId };
			DataSet ds = new DataSet("Schedules");
			Database.GetDataSet("wc_sel_computer_schedules", parameters, values, ref ds, "Schedule");

			return ds;
		}

		/// <summary>
		/// This function determines if a computer is active
		/// </summary>
		/// <returns> true if id is a computer that is active; false for any other id </returns>
		public bool IsActive(int computerId)
		{
			bool active = false;
			if(IsComputerId(computerId))
			{
				DeploymentServerIdentity.Demand(Identity);
				string[] parameters = new string[] { "computer_id" };
				object[] values = new object[] { computerId };

				object result = Database.ExecuteScalar("wc_sel_computer_active", parameters, values);
				if(result != null && !Convert.IsDBNull(result))
					active = (ExpressDatabase.ConvertInt(result) != 0);
				else
					errorMessage = Database.ErrorMessage;
			}
			return active;
		}

		/// <summary>
		/// This function determines if id is in computer range
		/// </summary>
		/// <param name="id"> id to be checked </param>
		/// <returns> true if id is in computer range </returns>
		public static bool IsComputerId(int id)
		{
			return ((int) IdRanges.MinComputerId <= id) && (id <= (int) IdRanges.MaxComputerId);
		}
	}
}
