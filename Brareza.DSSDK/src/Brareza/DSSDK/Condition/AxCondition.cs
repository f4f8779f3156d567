/*
 * Reads and writes a job condition and its ordered condition items through stored procedures on
 * this.Database, and copies conditions between servers as encrypted XML. Load fetches the
 * condition row and its item sequence numbers, then builds each item with GetConditionItem, which
 * picks the ConditionItem subclass from the stored type code and lets that item load itself. The
 * jobId and condition fields key every call, so they must be set through the properties or the
 * overloads before Load, Update or Add run. Update and Rename refuse a default condition; they
 * detect it by loading a fresh copy whose stored name is null. GetCloneData and Clone both rely on
 * the table layout built by GetDataSet.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;
using Brareza.DSSDK.Database;
using Brareza.DSSDK.Security;
using Brareza.DSSDK.Remoting;
using Brareza.DSSDK.Conditions;

namespace Brareza.DSSDK.Condition
{
	[Guid("29E93CA3-1919-404f-A278-004C2A7821BE")]
	public sealed class AxCondition : RemotedObject
	{
		private string name = "";
		private string targetDSVersion = "";

		/// <summary>
		/// Together with condition, this identifies the stored condition row for every database
		/// call.
		/// </summary>
		private int jobId;
		private int condition;
		/// <summary>
		/// Set only by Load; true when the stored name is DBNull.
		/// </summary>
		private bool defaultCondition;

		/// <summary>
		/// Add and Update cast each element to ConditionItem, so an element of any other type
		/// throws InvalidCastException there.
		/// </summary>
		public ArrayList ConditionItems = new ArrayList();

		public int JobId
		{
			get { return jobId; }
			set
			{
				// An id rejected by Job.IsJobId is dropped silently: the old value stays and
				// errorMessage is not set. The Add, Load and Update overloads write the field
				// directly and skip this check.
				if (Job.IsJobId(value))
				{
					jobId = value;
				}
			}
		}

		public int Condition 
		{
			get { return condition; }
			set
			{
				// Negative numbers are ignored, while 0 is accepted.
				if (value > -1)
				{
					condition = value;
				}
			}
		}

		public string Name
		{
			get { return name; }
			set
			{
				// Trim is used only for the emptiness test, and the untrimmed value is what gets
				// stored: " A " is stored as " A ", while "   " leaves the name unchanged and sets
				// errorMessage.
				string stripName = value.Trim();
				if (stripName.Length > 0)
				{
					name = value;
				}
				else
				{
					this.errorMessage = this.resources.GetString("ErrorInvalidConditionName");
				}
			}
		}

		public string TargetDSVersion
		{
			get { return targetDSVersion; }
			set { targetDSVersion = value; }
		}

		public AxCondition()
		{
		}

		/// <summary>
		/// Writes the fields directly, so the JobId and Name setter checks do not apply to these
		/// arguments.
		/// </summary>
		public int Add(int jobId, string name)
		{
			this.jobId = jobId;
			this.name = name;

			return Add();
		}

		/// <summary>
		/// Returns the new condition number from wc_ins_condition, or -1. After the insert, each
		/// item is stamped with the job and the new condition number and inserted in list order.
		/// The first item that fails ends the loop and the method returns -1. This method does not
		/// remove the condition row or any items that were inserted earlier.
		/// </summary>
		public int Add()
		{
			DeploymentServerPermission.Demand(this.Identity, DeploymentServerPermission.PermissionType.Modify, this.jobId);

			int condition = -1;
			string[] parameters = new string[] { "job", "name" };
			object[] values = new object[] { this.jobId, this.name };

			object ret = this.Database.ExecuteScalar("wc_ins_condition", parameters, values);

			// A null or DBNull scalar means the insert returned no number, so the database's own
			// error message is passed on.
			if (ret != null && !Convert.IsDBNull(ret))
			{
				condition = Convert.ToInt32(ret);

				//
				// store the condition items also
				//
				foreach (ConditionItem conditionItem in this.ConditionItems)
				{
					conditionItem.JobId = this.jobId;
					conditionItem.Condition = condition;

					// The item's Add returns its new item number, which is written back onto the
					// item; a negative value marks failure.
					conditionItem.Item = conditionItem.Add();
					if (conditionItem.Item < 0)
					{
						condition = -1;
						this.errorMessage = conditionItem.ErrorMessage;
						break;
					}
				}
			}
			else
			{
				this.errorMessage = this.Database.ErrorMessage;
			}

			return condition;
		}

		/// <summary>
		/// Uses one database call to read the item's type code and a second call, through the
		/// item's Load, to read its settings. Returns null when the type lookup yields nothing. Any
		/// code not named in the switch, like RegKey, produces a StringConditionItem.
		/// </summary>
		public ConditionItem GetConditionItem(int jobId, int condition, int item)
		{
			ConditionItem conditionItem = null;

			string[] parameters = new string[] { "job", "condition", "item" };
			object[] values = new object[] { jobId, condition, item };

			object ret = this.Database.ExecuteScalar("wc_sel_condition_item_type", parameters, values);

			if (ret != null && !Convert.IsDBNull(ret))
			{
				int type = Convert.ToInt32(ret);

				switch (type)
				{
					// Comnputer Type condition item
					case (int)ConditionItemType.ComputerType:
						conditionItem = new ComputerTypeConditionItem();
						break;

					case (int)ConditionItemType.ProcessorType:
						conditionItem = new ProcessorTypeConditionItem();
						break;

					case (int)ConditionItemType.OperatingSystemBit:
						conditionItem = new OSBitTypeConditionItem();
						break;

					// FileSystem condition item
					case (int)ConditionItemType.FileSystem:
						conditionItem = new FileSystemConditionItem();
						break;

					// Disk condition item
					case (int)ConditionItemType.DiskValidity:
					case (int)ConditionItemType.DiskOpticalMedia:
						conditionItem = new DiskConditionItem();
						break;

					// Boolean condition item
					case (int)ConditionItemType.NetChanged:
					case (int)ConditionItemType.ComputerExists:
					case (int)ConditionItemType.OsLicenseInstalled:
						conditionItem = new BooleanConditionItem();
						break;

					// Numeric condition item
					case (int)ConditionItemType.DateAccessed:
					case (int)ConditionItemType.DateModified:
					case (int)ConditionItemType.Clock:
					case (int)ConditionItemType.DiskSize:
					case (int)ConditionItemType.DiskFreeSpace:
					case (int)ConditionItemType.WindowsCEVersion:
						conditionItem = new NumericConditionItem();
						break;

					case (int)ConditionItemType.OperatingSystemLanguage:
						conditionItem = new OSLanguageConditionItem();
						break;
					case (int)ConditionItemType.UserDefined:
						conditionItem = new UserDefinedConditionItem();
						break;
					case (int)ConditionItemType.Platform:
						conditionItem = new PlatformConditionItem();
						break;
					//
					// String condition item
					//
					case (int)ConditionItemType.RegKey:
					default:
						conditionItem = new StringConditionItem();
						break;

				}
				if (conditionItem != null)
				{
					// The identity is copied before Load so that the item's own calls run under
					// the same caller.
					conditionItem.Identity = this.Identity;
					conditionItem.Load(jobId, condition, item);
				}
			}
			return conditionItem;
		}

		/// <summary>
		/// Runs only the identity demand, not the Modify permission check. Returns null and copies
		/// the database error when no type row is found.
		/// </summary>
		public Type GetConditionItemType(int jobId, int condition, int item)
		{
			DeploymentServerIdentity.Demand(this.Identity);

			string[] parameters = new string[] { "job", "condition", "item" };
			object[] values = new object[] { jobId, condition, item };

			object ret = this.Database.ExecuteScalar("wc_sel_condition_item_type", parameters, values);
			if (ret != null && !Convert.IsDBNull(ret))
			{
				return GetConditionItemType(Convert.ToInt32(ret));
			}

			this.errorMessage = this.Database.ErrorMessage;
			return null;
		}

		/// <summary>
		/// Pure mapping from a type code to a class; it must list the same codes as the switch in
		/// GetConditionItem, or the reported type and the loaded object will differ.
		/// </summary>
		public Type GetConditionItemType(int type)
		{
			//
			// determine the type of condition item(s) to create
			//
			switch (type)
			{
				case (int)ConditionItemType.UserDefined:
					return typeof(UserDefinedConditionItem);
				case (int)ConditionItemType.OperatingSystemLanguage:
					return typeof(OSLanguageConditionItem );
				// Computer Type condition item
				case (int)ConditionItemType.ComputerType:
					return typeof(ComputerTypeConditionItem);
				case (int)ConditionItemType.ProcessorType:
					return typeof(ProcessorTypeConditionItem);
				case (int)ConditionItemType.OperatingSystemBit:
					 return typeof(OSBitTypeConditionItem);

				// FileSystem condition item
				case (int)ConditionItemType.FileSystem:
					return typeof(FileSystemConditionItem);

				// Disk condition item
				case (int)ConditionItemType.DiskValidity:
				case (int)ConditionItemType.DiskOpticalMedia:
					return typeof(DiskConditionItem);

				// Boolean condition item
				case (int)ConditionItemType.NetChanged:
				case (int)ConditionItemType.ComputerExists:
				case (int)ConditionItemType.OsLicenseInstalled:
					return typeof(BooleanConditionItem);

				// Numeric condition item
				case (int)ConditionItemType.DateAccessed:
				case (int)ConditionItemType.DateModified:
				case (int)ConditionItemType.Clock:
				case (int)ConditionItemType.DiskSize:
				case (int)ConditionItemType.DiskFreeSpace:
				case (int)ConditionItemType.WindowsCEVersion:
					return typeof(NumericConditionItem);
				case (int)ConditionItemType.Platform:
					return typeof(PlatformConditionItem);
				// String condition item
				case (int)ConditionItemType.RegKey:
				default:
					return typeof(StringConditionItem);
			}
		}


		/// <summary>
		/// Read-only and meaningful only after Load; a new instance reports false.
		/// </summary>
		public bool DefaultCondition
		{
			get
			{
				return this.defaultCondition;
			}
		}

		/// <summary>
		/// Expects wc_sel_condition to return exactly two tables: the first holds one condition
		/// row, and the second holds item rows that carry item_seq. Each item then costs its own
		/// database round trips through GetConditionItem. Returns true only when the single
		/// condition row was found.
		/// </summary>
		public bool Load()
		{
			bool success = false;

			DeploymentServerIdentity.Demand(this.Identity);

			string[] parameters = new string[] { "job", "condition" };
			object[] values = new object[] { this.jobId, this.condition };

			DataSet dataSet = new DataSet("Condition");

			if (this.Database.GetDataSet("wc_sel_condition", parameters, values, ref dataSet) && dataSet.Tables.Count == 2)
			{
				if (dataSet.Tables[0].Rows.Count == 1)
				{
					DataRow dataRow = dataSet.Tables[0].Rows[0];

					if (Convert.IsDBNull(dataRow["name"]))
					{
						// A DBNull name marks the default condition, so a localized placeholder
						// name from the resources is shown in its place.
						this.name = this.resources.GetString("DefaultCondition");
						this.defaultCondition = true;
					}
					else
					{
						this.name = ExpressDatabase.ConvertString(dataRow["name"]);
						this.defaultCondition = false;
					}


					// The list is cleared only after the condition row is found, so a failed
					// lookup keeps the items already held. Items whose type lookup returns null
					// are left out.
					this.ConditionItems.Clear();
					foreach (DataRow conditionItemRow in dataSet.Tables[1].Rows)
					{
						int item = ExpressDatabase.ConvertInt(conditionItemRow["item_seq"]);

						ConditionItem conditionItem = this.GetConditionItem(this.jobId, this.condition, item);
						if (conditionItem != null)
						{
							this.ConditionItems.Add(conditionItem);
						}
					}

					success = true;
				}
				else
				{
					this.errorMessage = this.Database.ErrorMessage;
				}
			}
			return success;
		}

		public bool Load(int jobId, int condition)
		{
			this.jobId = jobId;
			this.condition = condition;

			return Load();
		}

		/// <summary>
		/// The caller's list is assigned by reference, so later changes to it are seen by this
		/// object.
		/// </summary>
		public bool Update(int jobId, int condition, string name, ArrayList conditionItems)
		{
			this.jobId = jobId;
			this.condition = condition;
			this.name = name;
			this.ConditionItems = conditionItems;

			return Update();
		}

		/// <summary>
		/// Loads a fresh AxCondition under the same identity only to read its default flag. It then
		/// renames the condition and updates each item. Returns true only if the rename and every
		/// item update succeed.
		/// </summary>
		public  bool Update()
		{
			DeploymentServerPermission.Demand(this.Identity, DeploymentServerPermission.PermissionType.Modify, this.jobId);

			AxCondition sampleCondition = new AxCondition();
			sampleCondition.Identity = this.Identity;

			sampleCondition.Load(this.jobId, this.condition);

			bool rename = false;

			// verify that the condition isn't a default condition
			if (sampleCondition.DefaultCondition)
			{
				this.errorMessage = this.resources.GetString("ErrorDefaultCondition");
			}
			else
			{
				// Rename runs its own permission demand and default check again, and it uses the
				// current name field.
				rename = Rename(this.jobId, this.condition, name);

				// store the condition items also
				int item = 0;

				// Items are renumbered by list position: a list of three gets Item 0, 1 and 2,
				// whatever numbers they held before. A failed item sets the result to false, but
				// the loop continues, so errorMessage ends up holding the last failure.
				foreach (ConditionItem conditionItem in this.ConditionItems)
				{
					conditionItem.JobId = this.jobId;
					conditionItem.Condition = this.condition;
					conditionItem.Item = item++;

					if (!conditionItem.Update())
					{
						rename = false;
						this.errorMessage = conditionItem.ErrorMessage;
					}
				}
			}
			return rename;
		}

		/// <summary>
		/// Succeeds when upd_event_cond_name reports at least one affected row; zero rows gives
		/// false and copies the database error.
		/// </summary>
		public bool Rename(int jobId, int condition, string newName)
		{
			DeploymentServerPermission.Demand(this.Identity, DeploymentServerPermission.PermissionType.Modify, jobId);

			AxCondition sampleCondition = new AxCondition();
			sampleCondition.Identity = this.Identity;

			sampleCondition.Load(jobId, condition);

			int count = 0;

			// verify that the condition isn't a default condition
			if (sampleCondition.DefaultCondition)
			{
				this.errorMessage = this.resources.GetString("ErrorDefaultCondition");
			}
			else
			{
				string[] parameters = new string[] { "event_id", "cond_seq", "name" };
				object[] values = new object[] { jobId, condition, newName };
				count = this.Database.ExecuteNonQuery("upd_event_cond_name", parameters, values);
				if (count == 0)
				{
					this.errorMessage = this.Database.ErrorMessage;
				}
			}

			return (count > 0 ? true : false);
		}

		/// <summary>
		/// Each failed removal marks the result false but does not stop the others. An element that
		/// cannot be unboxed to int throws InvalidCastException, which ends the loop with earlier
		/// removals already done.
		/// </summary>
		public  bool Remove(int jobId, ArrayList conditions)
		{
			bool success = true;

			try
			{
				foreach (int condition in conditions)
				{
					if (!Remove(jobId, condition))
					{
						success = false;
					}
				}
			}
			catch (InvalidCastException e)
			{
				this.errorMessage = e.Message;
				success = false;
			}
			return success;
		}

		public bool Remove(int jobId, int condition)
		{
			DeploymentServerPermission.Demand(this.Identity, DeploymentServerPermission.PermissionType.Modify, jobId);

			bool success = true;

			string[] parameters = new string[] { "event_id", "cond_seq" };
			object[] values = new object[] { jobId, condition };

			// The permission demand runs before this delete, so a rejected caller never reaches
			// the database.
			int count = this.Database.ExecuteNonQuery("del_event_condition", parameters, values);

			if (count == 0)
			{
				success = false;
				this.errorMessage = this.Database.ErrorMessage;
			}

			return success;
		}

		/// <summary>
		/// Zero deleted rows also returns false, so a condition that already has no items reports
		/// failure.
		/// </summary>
		public bool RemoveAllConditionItems(int jobId, int condition)
		{
			DeploymentServerPermission.Demand(this.Identity, DeploymentServerPermission.PermissionType.Modify, jobId);

			string[] parameters = new string[] { "jobId", "condition" };
			object[] values = new object[] { jobId, condition };

			int count = this.Database.ExecuteNonQuery("wc_del_condition_items", parameters, values);

			if (count == 0)
			{
				this.errorMessage = this.Database.ErrorMessage;
			}

			return (count > 0 ? true : false);
		}

		/// <summary>
		/// orderedItems must list the same item numbers that the database returns, in the wanted
		/// order. The method walks the positions and turns the current order into the wanted one by
		/// pairwise swaps. For example, with a stored order [0,1,2] and a wanted order [2,0,1]:
		/// position 0 swaps items 0 and 2, giving [2,1,0]; position 1 swaps the slots at indexes 1
		/// and 2, giving [2,0,1]; position 2 already matches. A failed swap stops the walk, but
		/// swaps already made stay.
		/// </summary>
		public bool ReorderConditionItems(int jobId, int condition, ArrayList orderedItems)
		{
			DeploymentServerPermission.Demand(this.Identity, DeploymentServerPermission.PermissionType.Modify, jobId);

			string[] parameters = new string[] { "job", "condition" };
			object[] values = new object[] { jobId, condition };

			DataSet dataSet = new DataSet();
			bool success = this.Database.GetDataSet("wc_sel_ordered_condition_items", parameters, values, ref dataSet);

			if (!success)
			{
				this.errorMessage = this.Database.ErrorMessage;
				return false;
			}

			ArrayList dbOrderedItems = new ArrayList();
			// index (i.e., virtual item) to actual (i.e., database) item values
			Hashtable virtualItems = new Hashtable();

			// virtualItems maps each position to the item number read at the start and is never
			// updated, so each swap call passes original slot numbers, not the items' current
			// numbers.
			int i = 0;
			foreach (DataRow row in dataSet.Tables[0].Rows)
			{
				int item = Convert.ToInt32(row["item_seq"]);
				dbOrderedItems.Add(item);
				virtualItems[i++] = item;
			}

			// A length mismatch is rejected before any swap, so a partial list cannot reorder only
			// some items.
			if (orderedItems.Count != dbOrderedItems.Count)
			{
				this.errorMessage = this.resources.GetString("ErrorInvalidConditionItemCount");
				return false;
			}

			try
			{
				for (int x = 0; x < orderedItems.Count; x++)
				{
					int fromItem = Convert.ToInt32(dbOrderedItems[x]);
					int toItem = Convert.ToInt32(orderedItems[x]);

					// only reorder if needed
					if (fromItem != toItem)
					{
						string[] parms2 = new string[] { "job", "condition", "item1", "item2" };
						object[] values2 = new object[] { jobId, condition, virtualItems[dbOrderedItems.IndexOf(fromItem)], virtualItems[dbOrderedItems.IndexOf(toItem)] };

						if (this.Database.ExecuteNonQuery("wc_upd_condition_item_order", parms2, values2) == 0)
						{
							success = false;
							this.errorMessage = this.Database.ErrorMessage;
							break;
						}

						// Maintain the correct indexes for consecutive moves
						int toIndex = dbOrderedItems.IndexOf(toItem);
						dbOrderedItems[x] = toItem;
						dbOrderedItems[toIndex] = fromItem;
					}
				}
			}
			catch (InvalidCastException e)
			{
				this.errorMessage = e.Message;
				success = false;
			}
			return success;
		}

		/// <summary>
		/// Returns an empty DataSet when the procedure yields no tables. Otherwise the first table
		/// is renamed so that callers and XML output can refer to it as NetworkAdapter.
		/// </summary>
		public DataSet GetNetworkAdapterNames()
		{
			DataSet dataSet = new DataSet();

			this.Database.GetDataSet("wc_sel_network_adapters", null, null, ref dataSet);

			if (dataSet.Tables.Count > 0)
			{
				dataSet.Tables[0].TableName = "NetworkAdapter";
			}
			return dataSet;
		}

		/// <summary>
		/// Builds a DataSet with one Condition row holding the name, and each item appends its own
		/// rows to the ConditionItem table. For targets "6.1" or "6.5", computer type and platform
		/// rows are rewritten so that the chosen value moves into the operation code. The XML is
		/// then encrypted into a hex string, which is empty if encryption failed.
		/// </summary>
		public string GetCloneData()
		{
			//
			// get dataset with appropriate table schema
			//
			DataSet dataSet = this.GetDataSet();

			//
			// store condition items into dataset
			//
			dataSet.Tables["Condition"].Rows.Add(new object[] { name });

			foreach (ConditionItem conditionItem in ConditionItems)
			{
				conditionItem.GetCloneData(ref dataSet);
			}

            //
            // If migrating DS filters from DS 7 to DS 6.1, the computer type filters need their values changed and need to use 
            // new operators
            //
            if ((TargetDSVersion.Equals("6.1")) || TargetDSVersion.Equals("6.5"))
            {
                foreach (DataRow conditionItem in dataSet.Tables["ConditionItem"].Rows)
                {
                    int type = Convert.ToInt32(conditionItem["type"]);
                    int value;
                    // A value that is not numeric leaves value at 0, and the switch then uses 0.
                    int.TryParse(Convert.ToString(conditionItem["value"]), out value);
                    
                    if (type == (int)ConditionItemType.ComputerType)   
                    {
                        //
                        // values are the same, but the enum values have been flipped
                        //
                        switch (Convert.ToInt32(value))
                        {
                            case (int)VersionSupport.DS65.ComputerType.DESKTOP:
                                conditionItem["operation"] = (int)VersionRestrictedOperatorValues.
                                                             OperatorCodesForComputerTypeForDS61.EQUALS_DESKTOP;
                                break;
                            case (int)VersionSupport.DS65.ComputerType.PORTABLE:
                                conditionItem["operation"] = (int)VersionRestrictedOperatorValues.
                                                             OperatorCodesForComputerTypeForDS61.EQUALS_PORTABLE;
                                break;
                            case (int)VersionSupport.DS65.ComputerType .SERVER:
                                conditionItem["operation"] = (int)VersionRestrictedOperatorValues.
                                                             OperatorCodesForComputerTypeForDS61.EQUALS_SERVER;
                                break;
                        }
                         conditionItem["value"] = "";

                    }
                  if (type == (int)ConditionItemType.Platform)
                  {

                      // Same rewrite for platform rows: six known values each map to their own
                      // operation code, and the value is then cleared.
                      switch (Convert.ToInt32(value))
                      {
                          case (int)VersionSupport.DS65.PlatformConstants.Windows:
                              conditionItem["operation"] = (int)VersionRestrictedOperatorValues.
                                                           OperatorCodesForPlatformEquals65.EQUALS_WINDOWS ;
                              break;
                          case (int)VersionSupport.DS65.PlatformConstants.WindowsCE:
                              conditionItem["operation"] = (int)VersionRestrictedOperatorValues.
                                                           OperatorCodesForPlatformEquals65.EQUALS_WINDOWSCE;
                              break;
                          case (int)VersionSupport.DS65.PlatformConstants.ThinLinux:
                              conditionItem["operation"] = (int)VersionRestrictedOperatorValues.
                                                           OperatorCodesForPlatformEquals65.EQUALS_LINUX;
                              break;
                          case (int)VersionSupport.DS65.PlatformConstants.Unix:
                              conditionItem["operation"] = (int)VersionRestrictedOperatorValues.
                                                           OperatorCodesForPlatformEquals65.EQUALS_UNIX;
                              break;
                          case (int)VersionSupport.DS65.PlatformConstants.Service:
                              conditionItem["operation"] = (int)VersionRestrictedOperatorValues.
                                                           OperatorCodesForPlatformEquals65.EQUALS_CPE;
                              break;
                          case (int)VersionSupport.DS65.PlatformConstants.MAC:
                              conditionItem["operation"] = (int)VersionRestrictedOperatorValues.
                                                           OperatorCodesForPlatformEquals65.EQUALS_MAC;
                              break;
                      }
                      conditionItem["value"] = "";
                  }
                }
            }
			//
			// get XML string from dataset
			//
			string xmlText = dataSet.GetXml();

			//
			// encrypt string for security purposes
            //
            return AESPassword.Encrypt(xmlText);
		}

		/// <summary>
		/// Reverses GetCloneData by decrypting, reading the XML into the same table layout and
		/// rebuilding the name and items. Any exception is caught, stored through StoreErrorMessage
		/// and reported as false. A failed decryption gives an empty string, which makes ReadXml
		/// throw and end up here.
		/// </summary>
		public bool Clone(string cloneData)
		{
			bool success = false;

			try
			{
				//
				// get dataset with appropriate table schema
				//
				DataSet dataSet = this.GetDataSet();

				//
				// decrypt and store into condition dataset
				//
                UTF8Encoding encoding = new UTF8Encoding();
                byte[] bytesToRead = encoding.GetBytes(AESPassword.Decrypt(cloneData));
                
                MemoryStream msRead = new MemoryStream(bytesToRead);

                XmlReaderSettings readerSettings = new XmlReaderSettings();
                // Prohibiting DTDs and clearing the resolver keeps ReadXml from processing
                // document type definitions or fetching external resources named in the input.
                readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                readerSettings.XmlResolver = null;
                dataSet.ReadXml(XmlReader.Create(msRead, readerSettings));

				//
				// store condition items and condition name into the condition object
				//
				DataRow conditionRow = dataSet.Tables[0].Rows[0];
				this.name = Convert.ToString(conditionRow["name"]);

				// The list is cleared before the loop, so an exception partway through leaves a
				// partial list behind the false result.
				this.ConditionItems.Clear();
				foreach (DataRow dataRow in dataSet.Tables[1].Rows)
				{
					// extract filter item class type from input dataset
					Type classType = ConditionItem.GetConditionClassType(Convert.ToInt32(dataRow["type"]));

					// get condition item based upon class
					ConditionItem filterItem = null;
					// A row whose class type matches none of these branches leaves filterItem null
					// and is skipped.
					if(classType == typeof(BooleanConditionItem))
					{
						filterItem = new BooleanConditionItem();
					}
					else if(classType == typeof(ComputerTypeConditionItem))
					{
						filterItem = new ComputerTypeConditionItem();
					}
					else if(classType == typeof(DiskConditionItem))
					{
						filterItem = new DiskConditionItem();
					}				
					else if(classType == typeof(FileSystemConditionItem))
					{
						filterItem = new FileSystemConditionItem();
					}
					else if(classType == typeof(NumericConditionItem))
					{
						filterItem = new NumericConditionItem();
					}
					else if(classType == typeof(StringConditionItem))
					{
						filterItem = new StringConditionItem();
					}
					else if(classType == typeof(PlatformConditionItem))
					{
						filterItem = new PlatformConditionItem();
					}
					else if(classType == typeof(OSLanguageConditionItem))
					{
						filterItem = new OSLanguageConditionItem();
					}					
                    else if(classType == typeof(ProcessorTypeConditionItem))
					{
						filterItem = new ProcessorTypeConditionItem();
					}
                    else if (classType == typeof(OSBitTypeConditionItem))
					{
						filterItem = new OSBitTypeConditionItem();
					}
					// Add condition item to condition object
					if (filterItem != null)
					{
						filterItem.Identity = this.Identity;
						filterItem.Clone(dataRow);
						this.ConditionItems.Add(filterItem);
					}
				}
				success = true;
			}
			catch (Exception e)
			{
				StoreErrorMessage(ref e);
			}
			return success;
		}

		/// <summary>
		/// Defines the layout that GetCloneData writes and Clone reads. GetCloneData adds its
		/// Condition row as a one-element array, which depends on name being that table's only
		/// column.
		/// </summary>
		private DataSet GetDataSet()
		{
			//
			// create dataset with appropriate tables
			//
			DataSet dataSet = new DataSet("AxCondition");

			DataTable dataTable = dataSet.Tables.Add();
			dataTable.TableName = "Condition";
			dataTable.Columns.Add("name", typeof(System.String));

			dataTable = dataSet.Tables.Add();
			dataTable.TableName = "ConditionItem";
			dataTable.Columns.Add("type", typeof(System.Int32));
			dataTable.Columns.Add("operation", typeof(System.Int32));
			dataTable.Columns.Add("value", typeof(System.String));
			dataTable.Columns.Add("drive", typeof(System.Int32));
			dataTable.Columns.Add("conjunct", typeof(System.Int32));
			dataTable.Columns.Add("token", typeof(System.String));

			return dataSet;
		}
	}
}
