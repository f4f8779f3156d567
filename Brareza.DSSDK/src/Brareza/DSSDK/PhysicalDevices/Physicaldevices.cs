using Brareza.DSSDK.Database;
using Brareza.DSSDK.Messaging;
using Brareza.DSSDK.Remoting;
using Brareza.DSSDK.Security;
using Brareza.DSSDK.Tools;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;

namespace Brareza.DSSDK.PhysicalDevices
{
	/// <summary>
	/// Enclosure entity is used to manipulate enclosures.
	/// An enclosure represents a placeholder for blade servers
	/// used to hold blade servers, external disk drive enclosures.
	/// </summary>
	/// <remarks>Encloures are physical attributes used to classify physical devices.
	/// Enclosures are owned by racks.
	/// </remarks>
	[Guid("2FBA21FB-BB5B-454a-9331-772DB7B6578B")]
	public class Enclosure : RemotedObject 
	{
		public string Name 
		{
			get 
			{
				return this.name;
			}
			set 
			{
				this.name = value;
			}
		}

		public string EnclosureName
		{
			get { return this.enclosureName; }
		}

		public int EnclosureId
		{
			get { return this.enclosureId; }
			set { this.enclosureId = value; }
		}


		private int enclosureId;


		public int RackId
		{
			get { return this.rackId; }
			set { this.rackId = value; }
		}
		private int rackId;


		public EnclosureType Type
		{
			get 
			{
				return this.type ;
			}
			set
			{
				this.type = value;
			}
		}
 
		private string name = "";
		private string enclosureName = "";

		private EnclosureType type = new EnclosureType();

		private bool allowVirtual = true;

		/// <summary>
		/// Ip address to configured to manage enclosure bays 
		/// which use SNMP.
		/// </summary>
		private string ip = "";

		/// <summary>
		/// Enclosure community string. Used to synchronize info with agent.
		/// </summary>
		private string communityString = "";


		private EngineMessenger Engine = new EngineMessenger();

		public Enclosure()
		{
			try 
			{
				enclosureTypes = EnclosureType.GetEnclosureTypes() ;
			}
			catch (Exception e)
			{
				this.errorMessage = e.Message;
				// A failed config read leaves enclosureTypes null, and the error message is kept
				// in errorMessage. Add and Load both depend on this list being set.
				enclosureTypes = null;
			}
		}


		private ArrayList  enclosureTypes = null;

		public ArrayList EnclosureTypes
		{
			get 
			{
				return enclosureTypes;
			}
		}


		public bool AllowVirtual
		{
			get 
			{
				return this.allowVirtual;
			}
		}


		public string Ip
		{
			get 
			{
				return this.ip;
			}
			set
			{
				this.ip = value;
			}
		}

		public string CommunityString
		{
			get 
			{
				return this.communityString;
			}
			set
			{
				this.communityString = value;
			}
		}

		/// <summary>		
		/// Finds an enclosure given the name.
		/// </summary>
		/// <param name="name">Enclosure name.</param>
		/// <returns>Object id, -1 if no object was found.</returns>
		/// <exception cref="SecurityException">The caller does not have
		/// the required permission.</exception>
		public int FindFirst(string name) 
		{
			DeploymentServerIdentity.Demand(this.Identity);
			String[] parameterIds = {"name"};
			Object[] values = {name};
			DataSet set = new DataSet();

			// When the query fails, the empty DataSet is still examined below, so the method
			// returns -1.
			if(!Database.GetDataSet("wc_sel_find_enclosure", parameterIds, values, ref set))
			{
				this.errorMessage = Database.ErrorMessage;
			}

			int id = -1;
			if(set.Tables.Count > 0 && set.Tables[0].Rows.Count > 0) 
			{
				id = ExpressDatabase.ConvertInt(set.Tables[0].Rows[0][0]);
			}
			return id ; 
		}

		/// <summary>
		/// Add the enclosure.
		/// </summary>
		/// <param name="name">Enclosure name.</param>
		/// <param name="modelIndex">Model index</param>
		/// <param name="rackId">Owner rack id</param>
		/// <param name="ip">Ip address of componemnt.</param>
		/// <param name="communityString">Component community string.</param>
		public int Add(string name, uint modelIndex, int rackId, string ip, string communityString)
		{
			// modelIndex is unsigned, so only the upper bound needs checking. If the config file
			// could not be read, enclosureTypes is null and this line throws.
			if (modelIndex >= this.enclosureTypes.Count )
			{
				this.errorMessage = resources.GetString("ErrorInvalidModelIndex");
				return -1;
			}

			this.name = name;
			this.type = (EnclosureType)this.enclosureTypes[(int)modelIndex];
			this.rackId = rackId;
			this.communityString = communityString;
			this.ip = ip;

			return Add();
		}

		/// <summary>
		/// Add the enclosure.
		/// </summary>
		/// <param name="name">Enclosure name.</param>
		/// <param name="modelIndex">Model index</param>
		/// <param name="rackId">Owner rack id</param>
		public int Add(string name, uint modelIndex, int rackId)
		{
			if (modelIndex >= this.enclosureTypes.Count )
			{
				this.errorMessage = resources.GetString("ErrorInvalidModelIndex");
				return -1;
			}

			this.name = name;
			this.type = (EnclosureType)this.enclosureTypes[(int)modelIndex];
			this.rackId = rackId;

			return Add();
		}


		/// <summary>
		/// Add the enclousure.
		/// </summary>
		/// <returns>The id of the newly added enclosure.</returns>
		public int Add()
		{
			DeploymentServerPermission.Demand(this.Identity, DeploymentServerPermission.PermissionType.CreatePhysicalDevice, rackId);

			string[] parameterIds ;
			Object[] values ;

			// The ip and community parameters are sent only when either value is set. An enclosure
			// without SNMP data is inserted with the four-parameter form.
			if (this.ip.Length > 0 ||
				this.communityString.Length > 0)
			{
				parameterIds = new String[] { "name", "model", "bayCount", "rack", "ip", "community" };
				values = new object[] {this.name,this.type.Model, this.type.BayCount, this.rackId, this.ip, this.communityString};
			}
			else
			{
				parameterIds = new String[] { "name", "model", "bayCount", "rack" };
				values = new object[] {this.name,this.type.Model, this.type.BayCount, this.rackId};
			}

			// The rack id is reset before the insert, so after Add the object no longer holds the
			// owner rack. Callers that need it must keep their own copy.
			this.rackId = -1;

			// The id of the new row is written into enclosureId by reference. A return of zero
			// rows affected means failure, and the id is then returned as it stood.
			if (0 == Database.ExecuteNonQuery("wc_ins_enclosure", parameterIds, values, ref this.enclosureId))
				this.errorMessage = Database.ErrorMessage;
			else 
			{
				//send notification that community has changed.
				if (this.ip.Length > 0 ||
					this.communityString.Length > 0)
					Engine.SendSNMPUpdate();
			}


			return enclosureId;
		}


		/// <summary>
		/// Loads an enclosure from the database.
		/// </summary>
		/// <param name="enclosureId">Enclosure to load.</param>
		/// <returns>
		/// True if the enclosure could be found,
		/// false otherwise.
		/// </returns>
		public bool Load(int enclosureId)
		{
			DeploymentServerIdentity.Demand(this.Identity);
			// A query that returns no rows is treated as not found, so Load returns false.
			string[] parameterIds = {"enclosure"};
			Object[] values = {enclosureId};
			DataSet set = new DataSet();

			bool success = Database.GetDataSet("wc_sel_enclosure", parameterIds, values, ref set)
				&& set.Tables.Count > 0 && set.Tables[0].Rows.Count > 0;
			if(success)
			{
				DataRow row = set.Tables[0].Rows[0];
				name = ExpressDatabase.ConvertString(row["name"]);
				enclosureName = ExpressDatabase.ConvertString(row["real_name"]);
				rackId = ExpressDatabase.ConvertInt(row["rack_id"]);
				this.enclosureId = ExpressDatabase.ConvertInt(row["enclosure_id"]);
				// Virtual devices are allowed only when the manuf_rack column is zero.
				allowVirtual = (ExpressDatabase.ConvertInt(row["manuf_rack"]) == 0);
				type = new EnclosureType();

				type.Model = ExpressDatabase.ConvertString(row["model"]);
				type.Manufacturer = ExpressDatabase.ConvertString(row["manuf"]);
				type.BayCount = ExpressDatabase.ConvertInt(row["bay_count"]);

				// The model name is matched against the definitions from the config file so the
				// loaded type gets the graphic and SNMP flag, which the database row does not
				// hold. If no model matches, the type keeps only model, manufacturer and bay count
				// from the row.
				for (int i =0; i < this.enclosureTypes.Count; i++)
				{
					EnclosureType t = (EnclosureType) this.enclosureTypes[i];

					if (String.Compare(t.Model, type.Model) == 0)
					{
						type = t;
						break;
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
		/// Returns an arraylist of bay indexes that are landlocked to the enclosure
		/// </summary>
		/// <param name="enclosureId">Enclosure to load.</param>
		/// <returns>
		/// List of indexes that are landlocked to the enclosure id given.
		/// </returns>
		public ArrayList GetBayIndexes(int enclosureId)
		{
			// No permission demand is made here, unlike the other lookups. The result of
			// GetDataSet is not checked, so a failed query gives an empty list.
			string[] parameterIds = {"id"};
			Object[] values = {enclosureId};
			DataSet set = new DataSet();

			this.Database.GetDataSet("wc_sel_enclosure_bay_idxs", parameterIds, values, ref set);

			ArrayList list = new ArrayList();

			if (set.Tables.Count > 0)
			{
				foreach (DataRow row in  set.Tables[0].Rows)
				{
					list.Add(ExpressDatabase.ConvertInt(row["idx"]));

				}
			}
			return list;
		}

		/// <summary>
		///Removes the enclosure given its id.
		/// </summary>
		/// <param name="enclosureId">Enclosure to remove.</param>
		/// <returns>True if it was removed.</returns>
		/// <exception cref="SecurityException">The caller does not have
		/// the required permission.</exception>
		public bool Remove(int enclosureId)
		{
			DeploymentServerPermission.Demand(this.Identity, DeploymentServerPermission.PermissionType.Delete, enclosureId);
			string[] parameterIds = {"enclosure"};
			Object[] values = {enclosureId};
			bool success = Database.ExecuteNonQuery("wc_del_enclosure", parameterIds, values) > 0;
			if(!success)
				errorMessage = Database.ErrorMessage;
			return success;
		}

		/// <summary>
		/// Renames the given enclosure.
		/// </summary>
		/// <param name="enclosureId">Enclosure to rename.</param>
		/// <param name="name">The new name.</param>
		/// <returns>True if it was renamed.</returns>
		/// <exception cref="SecurityException">The caller does not have
		/// the required permission.</exception>
		public bool Rename(int enclosureId, string name)
		{
			DeploymentServerPermission.Demand(this.Identity, DeploymentServerPermission.PermissionType.Modify, enclosureId);
			string[] parameterIds = {"enclosure", "name"};
			Object[] values = {enclosureId, name};
			bool success = Database.ExecuteNonQuery("wc_upd_enclosure", parameterIds, values) > 0;
			if(!success)
				errorMessage = Database.ErrorMessage;
			return success;
		}
		/// <summary>
		/// Returns a list of children of the given component.
		/// </summary>
		/// <param name="parentId">Component whose children are to be retrieved.</param>
		/// <returns>A dataset with table 'Bay' with columns:
		/// name, rack, enclosure, real_name, bay_index and bay_id.
		/// An empty set if the componetn has no children.
		/// </returns>
		/// <exception cref="SecurityException">The caller does not have
		/// the required permission.</exception>
		public DataSet GetChildren(int parentId)
		{
			DeploymentServerIdentity.Demand(this.Identity);
			DataSet set = new DataSet("Bay");
			//if id falls into the enclosure id range, return bays.
			if(IsEnclosureId(parentId))
			{
				string[] parameterIds = {"id"};
				Object[] values = {parentId};
				this.Database.GetDataSet("wc_sel_enclosure_children_bay", parameterIds, values, ref set, "Bay");
			}
			else
			{
				errorMessage = resources.GetString("ErrorInvalidId");
			}
			return set;
		}

		/// <summary>
		/// Returns true of the given id falls within the enclosure
		/// id ranges.
		/// </summary>
		/// <param name="id">Id to check.</param>
		/// <returns>True if the id falls witin the enclosure id range,
		/// false otherwise.
		/// </returns>
		public static bool IsEnclosureId(int id)
		{
			//Id < 12000001 or > 13000000 are not enclosure ids
			if(id <(int)IdRanges.MinEnclosureId || id > (int)IdRanges.MaxEnclosureId)
				return false;
			return true;
		}

		/// <summary>
		/// Describes the id range occupied by enclosure ids.
		/// </summary>
		public enum IdRanges
		{
			/// <summary>
			/// Minimum enclosure id.
			/// </summary>
			MinEnclosureId = 12000001,
			/// <summary>
			/// Maximum enclosure id.
			/// </summary>
			MaxEnclosureId = 13000000
		}
	}


	/// <summary>
	/// Defines the enclosure types / models.
	/// </summary>
	[Guid("8691209E-7597-46ad-BD35-8A64D617D112")]
	public class EnclosureType : RemotedObject 
	{
		public string Model
		{
			get 
			{
				return model;
			}
			set 
			{
				this.model = value;
			}
		}
		public string Manufacturer
		{
			get 
			{
				return manufacturer;
			}
			set 
			{
				this.manufacturer = value;
			}
		}

		private int bayCount = 0;
		public int BayCount
		{
			get 
			{
				return bayCount;
			}
			set 
			{
				this.bayCount = value;
			}
		}


		private bool sNMPInfoRequired = false;
		public bool SNMPInfoRequired 
		{
			get 
			{
				return this.sNMPInfoRequired;
			}
			set 
			{
				this.sNMPInfoRequired = value;
			}
		}

		public System.Drawing.Image Graphic
		{
			get 
			{
				string path = GetDeploymentServerPath();
				// The graphic name is taken as relative to the deployment server folder.
				// Image.FromFile keeps the file open until the image is disposed.
				path = path + "\\" + graphic;
				if (System.IO.File.Exists(path))
				{
					return System.Drawing.Image.FromFile(path);
				}
				return null;
			}
		}

		public string GraphicFile
		{
			get 
			{
				return this.graphic;
			}
			set
			{
				this.graphic = value;
			}
		}

		public System.DateTime LastModifyTime
		{
			get 
			{
				string path = GetDeploymentServerPath();
				path = path + "\\" + graphic;
				if (System.IO.File.Exists(path))
				{
					FileInfo fi = new FileInfo(path);
					// This returns the last write time of the graphic file.
					return fi.LastWriteTime;
				}
				return DateTime.MinValue;
			}
		}

		/// <summary>
		/// Model names as specified in the config file.
		/// [model name]
		/// </summary>
		private string model = "";

		/// <summary>
		/// Manufacturer name as specified in the config file.
		/// Manufacturer=[mftr_name]
		/// </summary>
		private string manufacturer = "";

		/// <summary>
		/// The graphic filename representing the model.
		/// EnclosureGraphic = [Path]
		/// </summary>
		private string graphic = "";

		//constructor
		public EnclosureType()
		{
		}


		private static string GetDeploymentServerPath()
		{
			// The registry key and value name come from the DataManager resources, not from
			// constants in this file.
			ResourceManager rm = new System.Resources.ResourceManager("Brareza.DSSDK.DataManager", Assembly.GetExecutingAssembly());

			Registry reg = new Registry();

			string serverKey = rm.GetString("DeploymentServerPathKey");
			string valueName = rm.GetString("DeploymentServerPathValue");

			string path = (string)reg.GetRegistryValue(serverKey, valueName);

			return path;
		}


		private static ArrayList ReadEnclosureIniFile(string path)
		{
			ArrayList arr = new ArrayList();

			// A missing or unreadable file gives an empty list, which yields no enclosure types.
			if (File.Exists(path))
			{	

				try 
				{
					using (StreamReader reader = new StreamReader (path))
					{
						string line;

						while ((line = reader.ReadLine()) != null)
						{
							// Add Line to the array
							arr.Add(line);
						}
					}	
				}
				catch (Exception e) 
				{
					string msg = e.Message;

				}

			}

			return arr;
		}


		/// <summary>
		/// Reads the enclosure configuration file
		/// </summary>
		/// <returns>An array list of enclosure types.
		/// <seealso>EnclosureType</seealso>
		/// </returns>
		public static ArrayList GetEnclosureTypes()
		{
			ResourceManager rm = new System.Resources.ResourceManager("Brareza.DSSDK.DataManager", Assembly.GetExecutingAssembly());

			ArrayList arr = new ArrayList();

			string path = GetDeploymentServerPath();
			// The file name from resources is appended straight to the server path, with no
			// separator added.
			path +=  rm.GetString("EnclosureIniFile");

			ArrayList lines = ReadEnclosureIniFile(path);

			if (lines.Count > 0)
			{
				EnclosureType ent = null;
				for (int i = 0; i < lines.Count; i++)
				{
					string cline = ((string)lines[i]).Trim();
					// IndexOf returns -1 when there is no '=', so xpos becomes 0 and the whole
					// line is taken as the value. For "BayCount=16", xpos is 9 and the value is
					// "16".
					int xpos = cline.IndexOf('=') + 1; //put us past the equal sign

					// A line of the form "[name]" starts a new model. The model built so far is
					// stored before the new one replaces it.
					if ((cline.Length > 0) && (cline[0] == '[' ) && (cline[cline.Length-1] == ']'))
					{
						// New enclosure type

						if (ent != null) // We must stop...add the previous definition
						{
							arr.Add(ent);
						}

						ent = new EnclosureType();

						ent.model = cline.Substring(1,cline.Length-2); //get rid of the brackets.

					}
					else if (cline.IndexOf("BayCount") == 0)
					{
						//Get the value after the equal
						ent.bayCount = Int32.Parse(cline.Substring(xpos, cline.Length-xpos));
					}
					else if (cline.IndexOf("EnclosureGraphic") == 0)
					{
						ent.graphic = cline.Substring(xpos, cline.Length-xpos);
					}
					else if (cline.IndexOf("Manufacturer") == 0)
					{
						ent.manufacturer = cline.Substring(xpos, cline.Length-xpos);
					}
					else if (cline.IndexOf("SNMPInfoRequired") == 0)
					{
						// Only the text "true", in any letter case, turns the flag on.
						ent.sNMPInfoRequired = (cline.Substring(xpos, cline.Length-xpos).ToLower() == "true");
					}
				}

				// The last section has no following header to trigger its store, so it is added
				// after the loop.
				if (ent != null)
				{
					arr.Add(ent); //add last ent definition
				}
			}

			return arr;
		}

		public FileStream GetImage()
		{
			// Each call writes to and reads from its own temporary file, which is deleted when
			// the returned stream is closed. The caller owns the returned
			// stream and must close it.
			string tempPath = Path.GetTempFileName();
			using (Stream mem1 = new FileStream(tempPath, FileMode.Create))
			{
				// get out graphic
				BinaryFormatter serializer1 = new BinaryFormatter();

				serializer1.Serialize(mem1, this.Graphic);
				mem1.Close();

				FileStream f;
				f = new FileStream(tempPath, FileMode.Open, FileAccess.Read, FileShare.Read, 4096, FileOptions.DeleteOnClose);
				return f;
			}
		} 
	}
}
