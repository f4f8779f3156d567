/*
 * Keeps an in-memory selection of ids for a caller, expanding any group, folder, bay, enclosure,
 * rack or physical device id into the rows its stored procedure returns before storing them. Add
 * and Remove pick a procedure by testing the id against each type's Is...Id predicate in a fixed
 * order. The rows they get fill three shared collections: the ordered id list, the id-to-item
 * table and the riloe subset. Read methods then report counts, names and a DataSet view, and
 * GetSelectionState queries a container's children to rate it against the list. The
 * special-computer and unsafe-job checks filter database rows by the selected ids and pack their
 * answers into bit flags.
 */
using System;
using System.Collections;
using System.Data;

using Brareza.DSSDK.Database;
using Brareza.DSSDK.PhysicalDevices;
using Brareza.DSSDK.Remoting;

namespace Brareza.DSSDK.Selection
{
	/// <summary>
	/// Pairs one selected id with its display name; a new item holds id -1 and an empty name until
	/// Add fills both from a database row.
	/// </summary>
	[Serializable]
	/// <summary>
	/// Holds an instance of item that is used in a selection bin
	/// </summary>
	public class SelectionItem
	{
		private int id = -1;
		private string name = "";

		public SelectionItem()
		{			
		}
		public int Id
		{
			set{id=value;}
			get{return id;}
		}

		public string Name
		{
			set{name=value;}
			get{return name;}
		}
		
	}//end class SelectionItem

	/// <summary>
	/// Summary description for SelectionBin.
	/// </summary>
	public class SelectionBin:RemotedObject
	{
		/// <summary>
		/// Chooses which half of the active/inactive split GetComputersID returns; any other value
		/// makes it return null.
		/// </summary>
		public enum CompType{Active=1,InActive=2}  

		/// <summary>
		/// Result of GetSelectionState; GetSelectionList and GetSelectionStateList store it in
		/// their "state" column as its int value.
		/// </summary>
		public enum SelectionState
		{ 
			None=0,
			Partial=1,
			Full=2,
			EmptyContainer=3
		}

		/// <summary>
		/// Selected ids in the order they were first added, without duplicates. Count,
		/// GetSelectedIds and GetSelectionList all read this list, and GetSelectedIds hands out the
		/// list itself rather than a copy.
		/// </summary>
		ArrayList ids = new ArrayList();
		/// <summary>
		/// Maps each id added through Add to its SelectionItem. Removals and Clear touch only ids
		/// and riloeIds, so an entry can outlive its id here, which is why GetItemName checks ids
		/// first.
		/// </summary>
		Hashtable data = new Hashtable();
    	/// <summary>
    	/// Ids whose row had is_riloe equal to 1; each is also in ids, and every removal path drops
    	/// it here as well.
    	/// </summary>
    	ArrayList riloeIds = new ArrayList();



		public SelectionBin()
		{
		}

		public int ActiveComputersCount
		{
			get 
            {
            	// Checks run under this bin's Identity, one Computer.IsActive call per selected
            	// id; an empty selection gives 0.
            	Computer computer = new Computer();
                computer.Identity = Identity;

                int count = 0;
                foreach(int item in GetSelectedIds())
                {
                    if (computer.IsActive(item))
                        count+=1;
                }
                return count;
			}
		}
		#region Add Overload's
		/// <summary>
		/// Throws FormatException if the text is not an integer, before anything is added.
		/// </summary>
		public void Add(string id)
		{
			Add(Int32.Parse(id));
		}
		/// <summary>
		/// Only boxed int and string elements are added; an element of any other type is skipped
		/// without error.
		/// </summary>
		public void Add(ArrayList idList)
		{
			Type type;
			foreach(object o in idList)
			{
				type = o.GetType();
				if(type==typeof(Int32))
				{
					Add((int) o);
				}
				else if(type==typeof(string))
				{
					Add((string) o);
				}
			}
		}
		/// <summary>
		/// The first matching type test decides the procedure, and an id matching none leaves the
		/// selection unchanged. The rows returned are what gets added, not the id passed in: if id
		/// 7 is a group whose procedure returns rows 12 and 15, then 12 and 15 are added.
		/// </summary>
		public void Add(int id)
		{
			string storedProc = "";
			if(Computer.IsComputerId(id))
			{
				storedProc = "wc_sel_computer_name";
			}
			else if(Group.IsGroupId(id) )
			{
				storedProc = "wc_sel_group_children";				
			}
			else if(Job.IsJobId(id))
			{
				storedProc = "wc_sel_job_name";
			}
			else if(Folder.IsFolderId(id))
			{
				storedProc = "wc_sel_folder_children";
			}
            else if (Bay.IsBayId(id))
            {
                storedProc = "wc_sel_bay_computer";
            }
            else if (Enclosure.IsEnclosureId(id))
            {
                storedProc = "wc_sel_enclosure_children";
            }
            else if (Rack.IsRackId(id))
            {
                storedProc = "wc_sel_rack_children";
            }
            else if (PhysicalDevice.IsPhysicalDeviceId(id))
            {
                storedProc = "wc_sel_physical_device_children";
            }
			if(storedProc.Length>0)
			{
				String[] names = {"id"};
				object[] values = {id};
				DataSet set = new DataSet();				
				Database.GetDataSet(storedProc,names,values,ref set);

				if(set.Tables.Count > 0 && set.Tables[0].Rows.Count>0)
				{
					SelectionItem item;
					foreach(DataRow row in set.Tables[0].Rows)
					{
						item = new SelectionItem();						
						item.Id  = ExpressDatabase.ConvertInt  (row["id"]);
						item.Name  = ExpressDatabase.ConvertString  (row["name"]);
						// A repeated id overwrites its item so the latest name wins, while the
						// Contains checks keep ids and riloeIds free of duplicates.
						data[item.Id] = item;
						if(!ids.Contains(item.Id))
							ids.Add(item.Id);
                        if ((ExpressDatabase.ConvertInt(row["is_riloe"]) == 1) && (!riloeIds.Contains(item.Id)))
                            riloeIds.Add(item.Id);
					}
				}
			}
		}
		#endregion

		/// <summary>
		/// Same element rules as Add(ArrayList): ints and strings are removed, anything else is
		/// skipped.
		/// </summary>
		public void Remove(ArrayList idList)
		{
			Type type;
			foreach(object o in idList)
			{
				type = o.GetType();
				if(type==typeof(Int32))
				{
					Remove((int) o);
				}
				else if(type==typeof(string))
				{
					Remove((string) o);
				}
			}
		}

		public void Remove(string id)
		{
			Remove(Int32.Parse(id));
		}

		public void Remove(int id)
		{
			// Computer and job ids are removed directly; any other id is treated as a container,
			// and each child id its procedure returns is removed one by one.
			if(Computer.IsComputerId(id) || Job.IsJobId(id))//remove single item
			{
				RemoveSingleItem(id);
				return;
			}
			else
			{
				string storedProc = "";
				if(Group.IsGroupId(id) )
				{
					storedProc = "wc_sel_group_children";				
				}
				else if(Folder.IsFolderId(id))
				{
					storedProc = "wc_sel_folder_children";
				}
                else if (Bay.IsBayId(id))
                {
                    storedProc = "wc_sel_bay_computer";
                }
                else if (Enclosure.IsEnclosureId(id))
                {
                    storedProc = "wc_sel_enclosure_children";
                }
                else if (Rack.IsRackId(id))
                {
                    storedProc = "wc_sel_rack_children";
                }
                else if (PhysicalDevice.IsPhysicalDeviceId(id))
                {
                    storedProc = "wc_sel_physical_device_children";
                }

				RemoveContainerItems(storedProc,id);
			}
		}

		/// <summary>
		/// Removing an id that is not selected does nothing; ids and riloeIds are kept in step.
		/// </summary>
		private void RemoveSingleItem(int id)
		{
			if(ids.Contains(id))
			{
				ids.Remove(id);
			}			
            if (riloeIds.Contains(id))
            {
                riloeIds.Remove(id);
            }
		}

		/// <summary>
		/// Uses the same child procedures as Add, so removing a container takes out the ids that
		/// adding it put in, as long as the database returns the same children.
		/// </summary>
		private void RemoveContainerItems(string storedProc, int id)
		{
			String[] names = {"id"};
			object[] values = {id};
			DataSet set = new DataSet();				
			Database.GetDataSet(storedProc,names,values,ref set);
            
			if(set.Tables.Count > 0 && set.Tables[0].Rows.Count>0)
			{
				int cId;
				foreach(DataRow row in set.Tables[0].Rows)
				{
					cId = ExpressDatabase.ConvertInt(row["id"]);
					RemoveSingleItem(cId);
				}
			}
		}

		#region "Clear operations"
		/// <summary>
		/// Empties both id lists; data keeps its items, but GetItemName and GetSelectionList no
		/// longer reach them.
		/// </summary>
		public void Clear()
		{
			ids.Clear();
            riloeIds.Clear();
		}
		
		/// <summary>
		/// ArrayList.Remove matches by Equals, so only boxed ints remove an entry; a string such as
		/// "5" matches nothing, and ids not present are ignored.
		/// </summary>
		public void Clear(ArrayList idList)
		{
			foreach(object o in idList)
			{
				ids.Remove(o);
                if(riloeIds.Contains(o))
                    riloeIds.Remove(o);
			}
		}
		#endregion

		public int Count 
		{
			get{ return ids.Count;}    
		}

		public ArrayList GetSelectedIds() 
		{return ids;}

        #region Riloe methods
        public int RiloeCount
        {
            get { return riloeIds.Count; }
        }

        public ArrayList GetSelectedRiloeIds()
        {
            return riloeIds;
        }
        #endregion

		/// <summary>
		/// Returns an empty string for any id not currently selected.
		/// </summary>
		public string GetItemName(int id) 
		{
			string s = "";
			if (ids.Contains(id)) 
			{
				SelectionItem item = (SelectionItem) data[id];
				s = item.Name;
			}
			return s;
		}

		public DataSet GetSelectionList()
		{
			return GetSelectionList(0);
		}

		/// <summary>
		/// A zero or negative itemCount means all. Otherwise the first itemCount ids in insertion
		/// order are listed, capped by the list size: 3 ids with itemCount 10 give 3 rows. Each
		/// row's state comes from GetSelectionState, which queries the database only for container
		/// ids.
		/// </summary>
		public DataSet GetSelectionList(int itemCount)
		{
			if (itemCount <= 0) 
			{
				itemCount = ids.Count;
			}

			DataSet set = new DataSet("Selection List");
			DataTable table = set.Tables.Add("Selection");
			table.Columns.Add("id",System.Type.GetType("System.Int32"));
			table.Columns.Add("name",System.Type.GetType("System.String"));
			table.Columns.Add("state",System.Type.GetType("System.Int32"));
			// The id column is unique and the primary key, so callers can find rows by id; ids
			// holds no duplicates, so adding these rows cannot violate it.
			table.Columns["id"].Unique=true;
			DataColumn[] primaryKey = {table.Columns["id"]};
			table.PrimaryKey= primaryKey;

			for(int i = 0; i < itemCount && i < ids.Count; i++)
			{
				int id = (int) ids[i];
				SelectionItem item = (SelectionItem) data[id];
				int state = (int) GetSelectionState(item.Id);								
				DataRow row = table.NewRow();
				row["id"] = item.Id;
				row["name"] = item.Name;
				row["state"] = state;				
				table.Rows.Add(row);
				
			}
			return set;
		}
        
		/// <summary>
		/// A container is rated by its children; a plain id is Full when selected and None
		/// otherwise, including when the selection is empty.
		/// </summary>
		public SelectionState GetSelectionState(int id)
		{
			if(IsContainerId(id)) 
			{
				return GetContainerState(id);
			}
			else
			{
                if (ids.Count == 0)
                    return SelectionState.None;

				if(ids.Contains(id))
				{
					return SelectionState.Full;
				}
				else
				{
					return SelectionState.None;
				}
			}			
		}

		/// <summary>
		/// Runs the _state variant of the container's child procedure and overwrites each row's
		/// state with this bin's own GetSelectionState for that child. On query failure the empty
		/// DataSet is returned and errorMessage holds the database error.
		/// </summary>
		public DataSet GetSelectionStateList(int id)
		{
			string storedProc = "";
			if(Group.IsGroupId(id) )
			{
				storedProc = "wc_sel_group_children_state";				
			}
			else if(Folder.IsFolderId(id))
			{
				storedProc = "wc_sel_folder_children_state";
			}
            else if (Bay.IsBayId(id))
            {
                storedProc = "wc_sel_bay_computer_state";
            }
            else if (Enclosure.IsEnclosureId(id))
            {
                storedProc = "wc_sel_enclosure_children_state";
            }
            else if (Rack.IsRackId(id))
            {
                storedProc = "wc_sel_rack_children_state";
            }
            else if (PhysicalDevice.IsPhysicalDeviceId(id))
            {
                storedProc = "wc_sel_physical_device_children_state";
            }
			DataSet set = new DataSet();

			String[] names = {"id"};
			object[] values = {id};

			if(Database.GetDataSet(storedProc,names,values,ref set))
			{
				//set other item's state
				int itemId,itemState;
				for(int i=0;i<set.Tables[0].Rows.Count;i++)
				{
					itemId = Convert.ToInt32(set.Tables[0].Rows[i]["id"]);
					itemState = Convert.ToInt32(set.Tables[0].Rows[i]["state"]);					
					set.Tables[0].Rows[i]["state"] = (int) GetSelectionState(itemId);
				}
				// Renames the table and keys it by id so callers can look up children by id.
				set.Tables[0].TableName="SelectionState";
				//set primary key
				set.Tables[0].Columns["id"].Unique = true;
				DataColumn[] primaryKey = {set.Tables[0].Columns["id"]};
				set.Tables[0].PrimaryKey = primaryKey;
			}
			else
			{
				errorMessage=Database.ErrorMessage;
			}
			return set;
		}

		/// <summary>
		/// True for the six container kinds that Remove, GetContainerState and
		/// GetSelectionStateList expand through child procedures.
		/// </summary>
		bool IsContainerId(int id)
		{
			if(Group.IsGroupId(id) || Folder.IsFolderId(id) ||
               Brareza.DSSDK.PhysicalDevices.Bay.IsBayId(id) || Brareza.DSSDK.PhysicalDevices.Enclosure.IsEnclosureId(id) ||
               Brareza.DSSDK.PhysicalDevices.Rack.IsRackId(id) || Brareza.DSSDK.PhysicalDevices.PhysicalDevice.IsPhysicalDeviceId(id))
				return true;

			return false;
		}
		/// <summary>
		/// Walks the children and stops as soon as both a selected and an unselected child have
		/// been seen. Example: for children 5 and 6 with only 5 selected, the second row gives
		/// Partial. Both selected gives Full, neither gives None, no rows gives EmptyContainer, and
		/// a result with no table gives None.
		/// </summary>
		private SelectionState GetContainerState(int id)
		{
			string storedProc = "";
			if(Group.IsGroupId(id) )
			{
				storedProc = "wc_sel_group_children";				
			}
			else if(Folder.IsFolderId(id))
			{
				storedProc = "wc_sel_folder_children";
			}
            else if (Bay.IsBayId(id))
            {
                storedProc = "wc_sel_bay_computer";
            }
            else if (Enclosure.IsEnclosureId(id))
            {
                storedProc = "wc_sel_enclosure_children";
            }
            else if (Rack.IsRackId(id))
            {
                storedProc = "wc_sel_rack_children";
            }
            else if (PhysicalDevice.IsPhysicalDeviceId(id))
            {
                storedProc = "wc_sel_physical_device_children";
            }

			String[] names = {"id"};
			object[] values = {id};
			DataSet set = new DataSet();				
			Database.GetDataSet(storedProc, names, values, ref set);
			
			if(set.Tables.Count > 0 )
			{
				if(set.Tables[0].Rows.Count==0)
				{
					return SelectionState.EmptyContainer;
				}
				bool has_unknown_items=false;
				bool has_items=false;
				foreach(DataRow row in set.Tables[0].Rows)
				{
					int cId=ExpressDatabase.ConvertInt(row["id"]);															
					if(ids.Contains(cId)) 
					{  
						has_items=true;
					}
					else
					{
						has_unknown_items=true;
					}
					//check if we can stop here
					if(has_items)
					{
						if(has_unknown_items)
						{
							return SelectionState.Partial;
						}
					}
				}//end foreach

				if(has_items)//all items are in selection
				{
					return SelectionState.Full;
				}
			}
			return SelectionState.None;
		}//end method GetContainerState


		
		/// <summary>
		/// Splits the selection with one Computer.IsActive call per id, and both lists keep
		/// selection order. The local ids is the same list as the field.
		/// </summary>
		public ArrayList GetComputersID(CompType compType)
		{
			Computer computer = null;
            ArrayList values = new ArrayList();
		    ArrayList prtIds = new ArrayList();		    

		    computer = new Computer();
		    computer.Identity = Identity;

		    ArrayList ids = GetSelectedIds();
		    
		    foreach(int id in ids)
		    {
		        if (computer.IsActive(id))
                    prtIds.Add(id);
                else
		            values.Add(id);
		    }
            
		    if (compType == CompType.Active)
				return prtIds;			
		    else if (compType == CompType.InActive)
		        return values;
			else
		        return null;
		}
        

		public void RemoveSpecialComputers(bool removePocketPC, bool removeCEDotNet, bool removeLinux)
		{
			// Does nothing unless at least one flag is set. The flags go to the procedure as 1 or
			// 0. Its rows are narrowed to the computer_ids in the selection, and those ids are
			// then removed through Remove(int). If the query fails, errorMessage is set and
			// nothing is removed.
			if (!removePocketPC && !removeCEDotNet && !removeLinux)
				return;
			
			ArrayList values = new ArrayList();
			DataSet set = new DataSet();				
			String[] names = {"pocket_pc", "ce_dot_net", "linux"};
			object[] vals = {(removePocketPC ? 1 : 0), (removeCEDotNet ? 1 : 0), (removeLinux ? 1 : 0)};

			if(Database.GetDataSet("wc_sel_special_computers",names,vals,ref set))
			{
			    string strIds = ExpressDatabase.ConvertToCommaSeperated(GetSelectedIds());
			    // With an empty selection the filter would read "in ()"; the placeholder keeps the
			    // list inside the parentheses non-empty.
			    if (strIds == "")
			        strIds = "1";
			    DataRow[] filteredRows = set.Tables[0].Select("computer_id in (" + strIds + ")");
                              
                if (filteredRows == null || filteredRows.Length == 0)
                    return;

                for (int i = 0; i < filteredRows.Length; i++)
                {
                     values.Add(ExpressDatabase.ConvertInt(filteredRows[i]["computer_id"]));
                }
                      
			}
			else
			{
				errorMessage=Database.ErrorMessage;
			}

			if (values.Count > 0)
				Remove(values);
		}
        
		/// <summary>
		/// Returns true for an empty selection or when no selected id appears as an event_id among
		/// the procedure's rows. Returns false when one does, or when the query fails, in which
		/// case errorMessage is set.
		/// </summary>
		bool AreJobsHandheldSafe()
		{
			if (ids.Count == 0)
				return true;
			DataSet set = new DataSet();				
			if(Database.GetDataSet("wc_sel_unsafe_jobs_for_handheld",null,null,ref set))
			{
			    string strIds = ExpressDatabase.ConvertToCommaSeperated(GetSelectedIds());
			    // Unlike RemoveSpecialComputers there is no placeholder for an empty selection. An
			    // empty selection returns before the query, so "in ()" is never built here.
			    DataRow[] filteredRows = set.Tables[0].Select("event_id in (" + strIds + ")");
                              
                if (filteredRows == null || filteredRows.Length == 0)
                    return true;
			}
			else
			{
				errorMessage=Database.ErrorMessage;
			}
            return false;
		}

		/// <summary>
		/// Same rules as AreJobsHandheldSafe, against the CE .NET procedure.
		/// </summary>
		bool AreJobsCEDotNetSafe()
		{
			if (ids.Count == 0)
				return true;
			DataSet set = new DataSet();				
			if(Database.GetDataSet("wc_sel_unsafe_jobs_for_cedotnet",null,null,ref set))
			{
			    string strIds = ExpressDatabase.ConvertToCommaSeperated(GetSelectedIds());
			    DataRow[] filteredRows = set.Tables[0].Select("event_id in (" + strIds + ")");
                              
                if (filteredRows == null || filteredRows.Length == 0)
                    return true;
			}
			else
			{
				errorMessage=Database.ErrorMessage;
			}
            return false;
		}

        /// <summary>
        /// Same rules as AreJobsHandheldSafe, against the Linux procedure.
        /// </summary>
        bool AreJobsLinuxSafe()
        {
            if (ids.Count == 0)
                return true;
            DataSet set = new DataSet();
            if (Database.GetDataSet("wc_sel_unsafe_jobs_for_linux", null, null, ref set))
            {
                string strIds = ExpressDatabase.ConvertToCommaSeperated(GetSelectedIds());
                DataRow[] filteredRows = set.Tables[0].Select("event_id in (" + strIds + ")");

                if (filteredRows == null || filteredRows.Length == 0)
                    return true;
            }
            else
            {
                errorMessage = Database.ErrorMessage;
            }
            return false;
        }

        /// <summary>
        /// Returns false for an empty selection or when no selected id is among the rows returned
        /// for the pocket_pc flag alone. Returns true when one is, and also when the query fails,
        /// after setting errorMessage.
        /// </summary>
        bool IsHandheldComputerSelected()
		{
			if (ids.Count == 0)
				return false;
			DataSet set = new DataSet();				
			String[] names = {"pocket_pc", "ce_dot_net", "linux"};
			object[] vals = {1, 0, 0};

			if(Database.GetDataSet("wc_sel_special_computers",names,vals,ref set))
			{
			    string strIds = ExpressDatabase.ConvertToCommaSeperated(GetSelectedIds());
			    DataRow[] filteredRows = set.Tables[0].Select("computer_id in (" + strIds + ")");
                              
                if (filteredRows == null || filteredRows.Length == 0)
                    return false;
			}
			else
			{
				errorMessage=Database.ErrorMessage;
			}
            return true;
		}

		/// <summary>
		/// Same rules as IsHandheldComputerSelected, with only the ce_dot_net flag set.
		/// </summary>
		bool IsCEDotNetComputerSelected()
		{
			if (ids.Count == 0)
				return false;
			DataSet set = new DataSet();				
			String[] names = {"pocket_pc", "ce_dot_net", "linux"};
			object[] vals = {0, 1, 0};

			if(Database.GetDataSet("wc_sel_special_computers",names,vals,ref set))
			{
			    string strIds = ExpressDatabase.ConvertToCommaSeperated(GetSelectedIds());
			    DataRow[] filteredRows = set.Tables[0].Select("computer_id in (" + strIds + ")");
                              
                if (filteredRows == null || filteredRows.Length == 0)
                    return false;
			}
			else
			{
				errorMessage=Database.ErrorMessage;
			}
            return true;
		}

        /// <summary>
        /// Same rules as IsHandheldComputerSelected, with only the linux flag set.
        /// </summary>
        bool IsLinuxComputerSelected()
        {
            if (ids.Count == 0)
                return false;
            DataSet set = new DataSet();
            String[] names = { "pocket_pc", "ce_dot_net", "linux" };
            object[] vals = { 0, 0, 1 };

            if (Database.GetDataSet("wc_sel_special_computers", names, vals, ref set))
            {
                string strIds = ExpressDatabase.ConvertToCommaSeperated(GetSelectedIds());
                DataRow[] filteredRows = set.Tables[0].Select("computer_id in (" + strIds + ")");

                if (filteredRows == null || filteredRows.Length == 0)
                    return false;
            }
            else
            {
                errorMessage = Database.ErrorMessage;
            }
            return true;
        }

		/// <summary>
		/// Packs three checks into bits: 0x1 handheld, 0x2 CE .NET, 0x4 Linux. With handheld and
		/// Linux computers selected the result is 0x1 | 0x4 = 5. Each check runs its own query.
		/// </summary>
		public int GetSpecialComputerSelectionStatus()
		{
			int specialCompsStatus = 0;//default
			if (IsHandheldComputerSelected())
				specialCompsStatus |= 0x1;
			if (IsCEDotNetComputerSelected())
				specialCompsStatus |= 0x2;
			if (IsLinuxComputerSelected())
				specialCompsStatus |= 0x4;
			
			return specialCompsStatus;
		}

		/// <summary>
		/// Same bit layout for jobs: a bit is set when that check reports the selection unsafe, so
		/// a failed query also sets its bit.
		/// </summary>
		public int GetUnsafeJobsSelectionStatus()
		{
			int unsafeJobsStatus = 0;//default
			if (! AreJobsHandheldSafe())
				unsafeJobsStatus |= 0x1;
			if (! AreJobsCEDotNetSafe())
			    unsafeJobsStatus |= 0x2;
            if (!AreJobsLinuxSafe())
                unsafeJobsStatus |= 0x4;

			return unsafeJobsStatus;
		}
	}//end class SelectionBin
}//end namespace
