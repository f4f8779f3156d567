using System;
using System.Collections;
using System.Data;
using Brareza.DSSDK.Remoting;
using Brareza.DSSDK.Database;


namespace Brareza.DSSDK
{

	/// <summary>
	/// Bootwork Drive Maps
	/// </summary>
	[Serializable]
	public class BootWorkDriveMappings
	{
		//returns this BwPropertieID
		/// <summary>
		/// returns the bootwork properties id
		/// </summary>
		public int BwPropertieID
		{
			get{return this.bwPropertiesID;}
			set{this.bwPropertiesID = value;}
		}

		//returns this drive letter
		/// <summary>
		/// return bootworks drive
		/// </summary>
		public string Drive
		{
			get{return this.drive;}
			set{this.drive = value;}
		}
		//returns this drive path
		/// <summary>
		/// return bootworks path
		/// </summary>
		public string Path
		{
			get{return this.path;}
			set{this.path = value;}
		}

		/// <summary>
		/// Define the OS types
		/// </summary>
		public enum OSTypes
		{
			/// <summary>
			/// Details some Windows types
			/// </summary>
			WindowsOrDOS,
			/// <summary>
			/// Linux platform
			/// </summary>
			Linux
		}

		private int bwPropertiesID;
		private string drive;
		private string path;
		private OSTypes os_type;

		//Returns the OS Type
		/// <summary>
		/// Sets the OSType to Windows or Linux
		/// </summary>
		public OSTypes OSType
		{
			get{return this.os_type;}
			set{this.os_type = value;}
		}
		
		//Constructor
		/// <summary>
		/// Constructor
		/// </summary>
		public BootWorkDriveMappings()
		{
			
		}//constructor

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="bootworkDM">Mapping to copy</param>
		public BootWorkDriveMappings(BootWorkDriveMappings bootworkDM)//copy constructor
		{
			this.Path = bootworkDM.Path;
			this.OSType = bootworkDM.OSType;
			this.BwPropertieID = bootworkDM.BwPropertieID;
			this.Drive = bootworkDM.Drive;
		}//copy constructor

	}

	/// <summary>
	/// Define the BootWork LMHosts
	/// </summary>
	[Serializable]
	public class BootWorkLMHost
	{
		private int bwPropertiesID;
		private string bwIP;
		private string hostName;
		private string fullHost;

		/// <summary>
		/// Return the bootwork property id
		/// </summary>
		public int BwPropertiesID
		{
			get{return bwPropertiesID;}
			set{bwPropertiesID = value;}
		}
		//Returns this BW Host's IP Address
		/// <summary>
		/// Return the bootwork IP address
		/// </summary>
		public string BwIP
		{
			get{return bwIP;}
			set{bwIP = value;}
		}
		//Returns this BW Host's Host Name
		/// <summary>
		/// return the bootwork hostname
		/// </summary>
		public string HostName
		{
			get{return hostName;}
			set{hostName = value;}
		}

        /// <summary>
        /// returns the full hostname
        /// </summary>
        public string FullHost
        {
            get { return fullHost; }
            set { fullHost = value; }
        }

		/// <summary>
		/// Constructor
		/// </summary>
		public BootWorkLMHost()
		{
			
		}//Constructor

       
        /// <summary>
        /// copy constructor
        /// </summary>
        /// <param name="lmhost">Host entry to copy</param>
        public BootWorkLMHost(BootWorkLMHost lmhost)//copy constructor
        {
			
            this.BwIP = lmhost.BwIP;
            this.BwPropertiesID = lmhost.BwPropertiesID;
            this.FullHost = lmhost.FullHost;
            this.HostName = lmhost.HostName;
        }//copy constructor
		
	}

	/// <summary>
	/// Summary description for BootWorkPropertiesData.
	/// </summary>
	public class BootWorkProperties : RemotedObject
	{
		private int computerID;
		private int bwPropertiesID;
		private string userName = "";
		/// <summary>
		/// The field holds the encrypted form, so even the empty default is encrypted. The
		/// BwPassword getter decrypts whatever is stored here.
		/// </summary>
		private string bwPassword = Brareza.DSSDK.Security.AESPassword.Encrypt("");
		private string domain = "";
		private int modified;
		private string serverName = "";

		// ArrayList containing network host file contents
		/// <summary>
		/// Network host file contents
		/// </summary>
		protected ArrayList bwLMHost = new System.Collections.ArrayList();

		// ArrayList containing drive mappings
		/// <summary>
		/// Drive mappings
		/// </summary>
		protected ArrayList bwDriveMappings = new System.Collections.ArrayList();

		//Returns this BW Property ID
		/// <summary>
		/// Returns this computer ID
		/// </summary>
		public int ComputerID
		{
			get{return computerID;}
			set{computerID = value;}
		}//get-set

		/// <summary>
		/// Gets this bootworks id
		/// </summary>
		public int BwPropertiesID
		{
			get{return bwPropertiesID;}
			set{bwPropertiesID = value;}
		}//get-set

		//Returns/Sets this BW username
		/// <summary>
		/// Gets the username to logon to BootWorks
		/// </summary>
		public string UserName
		{
			get{return userName;}
			set{userName = value;}
		}//get-set


		/// <summary>
		/// Returns/Sets the BW password
		/// </summary>
		public string BwPassword
		{
			get
			{
				// Decrypts on every read. Add and Update send the field itself, still encrypted,
				// to the database.
				return Brareza.DSSDK.Security.AESPassword.Decrypt(bwPassword);
			}
			set
			{
			//We encrypt the password before sending it to the DB.
				bwPassword = Brareza.DSSDK.Security.AESPassword.Encrypt(value);
			}
		}//get-set

	
		//Returns/Sets this BW domain
		/// <summary>
		/// Gets the bootworks domain
		/// </summary>
		public string Domain
		{
			get{return domain;}
			set{domain = value;}
		}//get-set


		/// <summary>
		/// Is this bootworks properties record is modified (new) or was updated
		/// </summary>
		public int Modified
		{
			get{return modified;}
			set{modified = value;}
		}//get-set
		
	
		/// <summary>
		/// Gets the server name that contains this file
		/// </summary>
		public string ServerName
		{
			get{return serverName;}
			set{serverName = value;}
		}//get-set

		
		// LM Host List Method Set
		/// <summary>
		/// BootWork containing network host file contents
		/// </summary>
		public ArrayList BwLMHost
		{
			get{return bwLMHost;}
			set
			{
				try
				{
					// The whole list is rejected if two entries share an IP address. On rejection,
					// the current list is kept, errorMessage is set and ArgumentException is
					// thrown. Host names are not checked for duplicates.
					Hashtable hash = new Hashtable();
					bool fail = false;
					// Each element is cast to BootWorkLMHost. Any other type throws
					// InvalidCastException, which is recorded and rethrown while the old list
					// stays.
					foreach (BootWorkLMHost host in value)
					{
						if (hash.ContainsKey(host.BwIP))
						{
							errorMessage = resources.GetString("ErrorDuplicateIPAddress");
							fail = true;
						}
						else
						{
							hash[host.BwIP] = true;
						}
					}
					if (!fail)
					{
						// The caller's list is stored by reference, so later changes to it show up
						// here without passing this check again.
						this.bwLMHost = value;
					}
					else
					{
						throw new ArgumentException(errorMessage);
					}
				}
				catch (InvalidCastException e)
				{
					errorMessage = e.Message;
					throw e;
				}//try-catch
			}
		}
	
		
	
		//Returns this bw drive mappings
		/// <summary>
		/// Container for drive mappings once config or existing mappings are
		/// loaded with Load()
		/// </summary>
		public ArrayList BwDriveMappings
		{
			get{return bwDriveMappings;}
			set
			{	
				try
				{
					// The empty loop only casts every element to BootWorkDriveMappings. A wrong
					// type throws before the list is replaced.
					foreach (BootWorkDriveMappings drive in value)
					{}
					this.bwDriveMappings = value;
				}
				catch (InvalidCastException e)
				{
					errorMessage = e.Message;
					throw e;
				}
			}
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public BootWorkProperties()
		{
		}

		/// <summary>
		/// copy constructor
		/// </summary>
		/// <param name="bootwork">Properties to copy</param>
		public BootWorkProperties(BootWorkProperties bootwork)//copy constructor
		{
			this.computerID = bootwork.ComputerID;
			// Every drive mapping and host entry is rebuilt with its own copy constructor, so the
			// new object shares no list elements with the source.
			System.Collections.ArrayList tempDrives = new ArrayList();
			System.Collections.ArrayList drive = bootwork.BwDriveMappings;
			
			
			for(int i=0;i<drive.Count;i++)
			{
				BootWorkDriveMappings driveCont = (BootWorkDriveMappings) drive[i];
				//copy constructor call#1.
				BootWorkDriveMappings tempDrive = new BootWorkDriveMappings(driveCont);
				tempDrives.Add(tempDrive);
			}

			for(int i =0;i<tempDrives.Count;i++)
			{
				this.BwDriveMappings.Add((BootWorkDriveMappings) tempDrives[i]);
			}

			ArrayList tempHost = new ArrayList();
			ArrayList host = bootwork.BwLMHost;

			for(int i=0;i<host.Count;i++)
			{
				BootWorkLMHost  hostCont =(BootWorkLMHost) host[i];
				//copy constructor call#2.
				BootWorkLMHost tempBWHost = new BootWorkLMHost(hostCont);
				tempHost.Add(tempBWHost);
			}

			for(int i=0;i<tempHost.Count;i++)
			{
				// Entries are added to the existing list directly, so the duplicate IP check in
				// the BwLMHost setter does not run.
				this.BwLMHost.Add((BootWorkLMHost) tempHost[i]);
			}
			
			// Goes through the property: the source password is decrypted and then encrypted again
			// for this object.
			this.BwPassword = bootwork.BwPassword;
			this.domain = bootwork.Domain;
			this.serverName = bootwork.ServerName;
			this.UserName = bootwork.UserName;
			this.bwPropertiesID = bootwork.BwPropertiesID;

		}//copy constructor

		/// <summary>
		/// Clears the drive mappings
		/// </summary>
		public void ClearBootWorkDriveMappings()
		{
			bwDriveMappings.Clear();
		}

		/// <summary>
		/// Clears the network host entries
		/// </summary>
		public void ClearBootWorkLMHost()
		{
			bwLMHost.Clear();
		}//ClearBootWorkLMHost

		private bool useTriStateCheckBox;
		/// <summary>
		/// Whether a tri-state check box is used
		/// </summary>
		public bool UseTriStateCheckBox
		{
			get{return this.useTriStateCheckBox; }
			set{this.useTriStateCheckBox = value; }
		}

		/// <summary>
		/// Loads the BootWorks properties from the database based on computer id.
		/// </summary>
		/// <param name="computerID">Computer ID</param>
		/// <returns>True on success</returns>
		public bool Load(int computerID)
		{
			this.computerID = computerID;
			return Load();
		}//Load-ComputerID

		/// <summary>
		/// Loads the BootWorks properties from the database based on compterID;
		/// </summary>
		/// <returns>True on success</returns>
		public bool Load()
		{
			Security.DeploymentServerIdentity.Demand(Identity);

			//Clear the drives reported when this object is reused
			bwDriveMappings.Clear();
			// Both lists are cleared first, so a reused object keeps no entries from an earlier
			// load, even when this load finds nothing.
			bwLMHost.Clear();
			
			bool success = false;
			string [] names = {"computer_id"};
			object [] values = {computerID};
			
			DataSet propertyDataSet = new DataSet("BWProperties");
			
			bool result = Database.GetDataSet("wc_sel_bw_prop", names, values, ref propertyDataSet );


			if(result && propertyDataSet.Tables.Count == 1)
			{
				if(propertyDataSet.Tables[0].Rows.Count > 0)
				{
					// Only the first row is read if the query returns several.
					bwPropertiesID = Convert.ToInt32(propertyDataSet.Tables[0].Rows[0]["bw_prop_id"].ToString());
					userName = Convert.ToString(propertyDataSet.Tables[0].Rows[0]["username"].ToString());
					// The stored password is kept exactly as read, still encrypted.
					bwPassword = Convert.ToString(propertyDataSet.Tables[0].Rows[0]["password"].ToString());
					domain = Convert.ToString(propertyDataSet.Tables[0].Rows[0]["domain"].ToString());
					modified = Convert.ToInt16(propertyDataSet.Tables[0].Rows[0]["modified"].ToString());
					
					
					// Load mappings and lmhost
					DataSet dataSet = new DataSet();

					string [] names2 = {"bw_prop_id"};
					object [] values2 = {bwPropertiesID};
					bool result2 = Database.GetDataSet("wc_sel_bw_settings", names2, values2, ref dataSet);

					// Expects drive mappings in the first table and host entries in the second.
					// Any other table count leaves both lists empty, yet the load still reports
					// success.
					if (result2 && dataSet.Tables.Count == 2) 
					{
						BootWorkDriveMappings drive;
						foreach (DataRow row in dataSet.Tables[0].Rows)
						{
							drive = new BootWorkDriveMappings();
							drive.Drive = ExpressDatabase.ConvertString(row["drive"]);
							drive.Path = ExpressDatabase.ConvertString(row["path"]);
							drive.OSType  = (BootWorkDriveMappings.OSTypes)ExpressDatabase.ConvertInt(row["os_type"] );
							bwDriveMappings.Add(drive);
						}

						BootWorkLMHost host;
						foreach (DataRow row in dataSet.Tables[1].Rows)
						{
							host = new BootWorkLMHost();
							host.BwIP = ExpressDatabase.ConvertString(row["ip"]);
							host.HostName = ExpressDatabase.ConvertString(row["hostname"]);
							// full_host is read only here. Add and Update write ip and hostname
							// but not this value.
							host.FullHost = ExpressDatabase.ConvertString(row["full_host"]);
							bwLMHost.Add(host);
						}
					}
					success = true;
				}
				else if (computerID != 0)
				{
					// With no row for this computer, the settings stored under computer id 0 are
					// loaded, for this computer, and the result stays false, so callers can tell
					// defaults from a real record.
					int ownComputerID = computerID;
					Load(0); // loads default settings
					computerID = ownComputerID;
				}
			}
			else
			{
				errorMessage = Database.ErrorMessage;
			}

			return success;
		}//Load


		/// <summary>
		/// Adds a new BootWorkProperty entry to the database.
		/// </summary>
		/// <param name="computerID">Computer ID</param>
		/// <param name="bwPropertiesID">BootWork properties ID</param>
		/// <param name="userName">BootWorks Username</param>
		/// <param name="bwPassword">BootWorks Password</param>
		/// <param name="domain">BootWorks Domain Name</param>
		/// <returns>True on success</returns>
		public bool Add(int computerID, int bwPropertiesID, string userName, string bwPassword, string domain)
		{
			this.computerID = computerID;
			this.bwPropertiesID = bwPropertiesID;
			this.userName = userName;
			// The password is stored as passed, not through the BwPassword setter, so it reaches
			// the database in whatever form the caller gives.
			this.bwPassword = bwPassword;
			this.domain = domain;

			return Add();
		}//Add

		
		/// <summary>
		/// Saves the BootWorks properties with drive mappings and host entries
		/// </summary>
		/// <returns>True on success</returns>
		public bool Add()
		{
			bool success = true;
			string [] names = {"computer_id", "username", "password", "domain", "modified"};
			object [] values = {computerID, userName, bwPassword, domain, modified};

			// The value returned by the insert becomes bwPropertiesID and keys every drive and
			// host row added below; 0 means the insert failed.
			int result = Database.ExecuteNonQueryReturnVal("wc_ins_bw_prop", names, values);
			bwPropertiesID = result;
			if (result == 0)
			{
				errorMessage = Database.ErrorMessage;
				return false;
			}
			// Add drive mappings and LMHost
			
			try
			{
				foreach (BootWorkDriveMappings drive in this.BwDriveMappings)
				{
					names = new string [] {"bw_prop_id", "drive", "path", "os_type"};
					// OSType goes in as the enum value: 0 for WindowsOrDOS and 1 for Linux.
					values = new object [] {bwPropertiesID, drive.Drive, drive.Path, drive.OSType};
					result = Database.ExecuteNonQuery("wc_ins_bw_drive", names, values);
					// A failed row sets success to false, but the loop goes on and later rows are
					// still inserted.
					if (result == 0)
					{
						errorMessage = Database.ErrorMessage;
						success = false;
					}
				}
			}
			catch (InvalidCastException e)
			{
				errorMessage = e.Message;
				success = false;
			}//try-catch
			
			try
			{
				foreach (BootWorkLMHost host in this.BwLMHost)
				{
					// Only ip and hostname are written, so FullHost is not saved.
					names = new string [] {"bw_prop_id", "ip", "hostname"};
					values = new object [] {bwPropertiesID, host.BwIP, host.HostName};
					result = Database.ExecuteNonQuery("wc_ins_bw_lmhost", names, values);
					if (result == 0)
					{
						errorMessage = Database.ErrorMessage;
						success = false;
					}
				}
			}
			catch (InvalidCastException e)
			{
				errorMessage = e.Message;
				success = false;
			}//try-catch
			
			return success;
		}//Add


		/// <summary>
		/// Updates current BootWorkProperties object in the database.
		/// </summary>
		/// <param name="computerID">Computer ID</param>
		/// <param name="bwPropertiesID">BootWork properties ID</param>
		/// <param name="userName">BootWorks Username</param>
		/// <param name="bwPassword">BootWorks Password</param>
		/// <param name="domain">BootWorks Domain Name</param>
		/// <returns>True on success</returns>
		public bool Update(int computerID, int bwPropertiesID, string userName, string bwPassword, string domain)
		{
			this.computerID = computerID;
			this.bwPropertiesID = bwPropertiesID;
			this.userName = userName;
			this.bwPassword = bwPassword;
			this.domain = domain;
			return Update();
		}//Update


		/// <summary>
		/// Saves the current BootWorks properties, adding them if none exist
		/// </summary>
		/// <returns>True on success</returns>
		public bool Update()
		{
			bool success = true;
			string [] names = {"computer_id", "bw_prop_id", "username", "password", "domain"};
			object [] values = {computerID, bwPropertiesID, userName, bwPassword, domain};

			int result = Database.ExecuteNonQuery("wc_upd_bw_prop", names, values);

			// if result is 0, there are no settings currently in the database, so we should add them.
			if (result == 0)
			{
				// Marks the record as new before Add writes the modified column.
				this.modified = 1;
				success = Add();
			}
			// else if the result is good:
			else
			{         
				// delete existing lmhost and add new.
				names = new string [] {"bw_prop_id"};
				values = new object [] {bwPropertiesID};
				// The delete comes before the inserts so rows are replaced, not added twice. With
				// an empty host list, the record is left with no host rows.
				Database.ExecuteNonQuery("wc_del_bw_lmhost", names, values);

				try
				{
					foreach (BootWorkLMHost host in this.BwLMHost)
					{
						names = new string [] {"bw_prop_id", "ip", "hostname"};
						values = new object [] {bwPropertiesID, host.BwIP, host.HostName};
						result = Database.ExecuteNonQuery("wc_ins_bw_lmhost", names, values);
						if (result == 0)
						{
							errorMessage = Database.ErrorMessage;
							success = false;
						}
					}
				}

				catch (InvalidCastException e)
				{
					errorMessage = e.Message;
					success = false;
				}
					
					// delete existing mappings and add new.
					names = new string [] {"bw_prop_id"};
					values = new object [] {bwPropertiesID};
					// As with hosts, an empty drive list leaves the record with no drive rows.
					Database.ExecuteNonQuery("wc_del_bw_drive", names, values);
				try
				{
					foreach (BootWorkDriveMappings drive in this.BwDriveMappings)
					{
						names = new string [] {"bw_prop_id", "drive", "path", "os_type"};
						values = new object [] {bwPropertiesID, drive.Drive, drive.Path, drive.OSType};
						result = Database.ExecuteNonQuery("wc_ins_bw_drive", names, values);

						if (result == 0)
						{
							errorMessage = Database.ErrorMessage;
							success = false;
						}
					}
				}
				catch (InvalidCastException e)
				{
					errorMessage = e.Message;
					success = false;
				}
				
			}
			// True only if the update or fallback insert and every row insert succeeded. Any
			// failure keeps the last database message in errorMessage.
			return success;

		}//update

	}//class Properties

}//namespace
