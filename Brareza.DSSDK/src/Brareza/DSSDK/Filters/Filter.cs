using System;
using System.Data;
using System.Globalization;
using Brareza.DSSDK.Remoting;
using Brareza.DSSDK.Database;

namespace Brareza.DSSDK.Filters
{
	/// <summary>
	/// Turns stored filter conditions into SQL over the computer table and runs them through the
	/// wc_exec_dynamic_query procedure. Every clause filters on a.computer_id, so clauses can be
	/// joined with and/or inside one where clause.
	/// </summary>
	public sealed class Filter : RemotedObject
	{
		//****** IMPORTANT
		// all additions to this list should be added to the end - DO NOT INSERT If filters are saved by index, it will scramble results
		private CondType[] condType = new CondType[]{
			new CondType(1,  "hardware", "proc_desc"),
            new CondType(2,  "hardware", "proc_speed"),
            new CondType(60, "hardware", "proc_count"),
            new CondType(3,  "hardware", "ram_total"),
            new CondType(4,  "hardware", "ram_free"),
			new CondType(6, "logical_drive", "free"),
            new CondType(5,  "logical_drive", "size"),
			new CondType(7,  "logical_drive", "file_system"),
            new CondType(8,  "service", "display_name"),
            new CondType(9,  "device", "name"),
            new CondType(10, "device", "manuf"),
			new CondType(12, "device", "manuf"), 
            new CondType(13, "application", "name"),
            new CondType(14, "application", "description"),
            new CondType(15, "application", "version"),
            new CondType(16, "application", "product_id"),
            new CondType(17, "location", "site"),			
            new CondType(18, "location", "dept"),
            new CondType(19, "location", "mailstop"),
            new CondType(20, "location", "contact"),
            new CondType(21, "location", "email"),
            new CondType(22, "location", "phone"),
            new CondType(24, "computer", "name"),
            new CondType(23, "computer", "computer_name"),
            new CondType(25, "computer", "domain_name"),
            new CondType(26, "computer", "asset_tag"),
            new CondType(27, "computer", "serial_num"),
            new CondType(28, "computer", "manuf"),
            new CondType(29, "computer", "lic_os_user"),
            new CondType(30, "computer", "lic_os_org"),
            new CondType(31, "computer", "lic_os_key"),
            new CondType(32, "nic_interface", "ip"),
            new CondType(33, "computer", "ip_hostname"),
            new CondType(34, "nics", "ip_domain"),
            new CondType(35, "computer", "logged_on_user"),
			new CondType(42, "computer", "logged_on_user"),
			new CondType(36, "computer", "aclient_ver"),
			new CondType(37, "computer", "bootwork_ver"),
			new CondType(38, "computer", "pktshim_ver"),
			new CondType(39, "computer", "os"),
			new CondType(40, "computer", "model_num"),
			new CondType(41, "computer", "prod_name"),

			new CondType(58, "computer", "node_type"),
			new CondType(59, "nics", "(select count(*) from nics xf where xf.computer_id = uf.computer_id)"),
			new CondType(61, "computer", "pxe_support"),
			new CondType(62, "computer", "bw_installed"),

			new CondType(63, "nics", "nic_pci_bus"),
			new CondType(64, "nics", "nic_pci_device"),
			new CondType(65, "nics", "nic_pci_function"),
			new CondType(66, "nics", "nic_vendor_id"),
			new CondType(67, "nics", "nic_device_id"),
			new CondType(11, "nics", "nic_desc"),
			new CondType(69, "nics", "nic_location"),
			// physical bays

			new CondType(43, "(select t1.name, t3.computer_id from physical_rack t1, physical_enclosure t2, physical_bay t3 where t1.rack_id = t2.rack_id and t2.enclosure_id = t3.enclosure_id)", "name"),
			new CondType(44, "(select t1.real_name, t3.computer_id from physical_rack t1, physical_enclosure t2, physical_bay t3 where t1.rack_id=t2.rack_id and t2.enclosure_id = t3.enclosure_id)", "real_name"),
	
			new CondType(45, "(select t1.name, t2.computer_id from physical_enclosure t1, physical_bay t2 where t1.enclosure_id=t2.enclosure_id)", "name"),
			new CondType(46, "(select t1.real_name, t2.computer_id from physical_enclosure t1, physical_bay t2 where t1.enclosure_id=t2.enclosure_id)", "real_name"),
			new CondType(47, "(select t1.manuf, t2.computer_id from physical_enclosure t1, physical_bay t2 where t1.enclosure_id=t2.enclosure_id)", "manuf"),
			new CondType(48, "(select t1.model, t2.computer_id from physical_enclosure t1, physical_bay t2 where t1.enclosure_id=t2.enclosure_id)","model"),
			new CondType(49, "(select t1.bay_count, t2.computer_id from physical_enclosure t1, physical_bay t2 where t1.enclosure_id=t2.enclosure_id)","bay_count"),
			new CondType(50, "physical_bay","name"),
			new CondType(51, "physical_bay", "real_name"),
			
			new CondType(52, "riloe", "model"),
            new CondType(53, "riloe", "firmware_version"),
            new CondType(54, "riloe", "firmware_date"),
            new CondType(55, "riloe", "ip_address"),
            new CondType(56, "riloe", "dns_name"),
            new CondType(57, "riloe", "mac_address"),
			new CondType(71, "computer", "bios_version"),
						new CondType(73, "sessions", "computer_id"),
			new CondType(72, "locale_info", "os_langid"),
			new CondType(75, "nics", "mac_addr"),
			new CondType(76, "computer", "os_type"),
			new CondType(77, "hardware", "proc_type"),
			new CondType(78, "computer", "os_bit")
		};
		
		public Filter()
		{
		}

		/// <summary>
		/// Add all filters and their corresponding conditions to the retun data set
		/// </summary>
		public DataSet AddAllFilters()
		{
			DataSet retSet = new DataSet();
			// The procedure takes no parameters, so both name and value lists are null.
			this.Database.GetDataSet("wc_sel_filters",null,null,ref retSet);
			return retSet;
		}

		/// <summary>
		/// Removes a filter with the given filter ID
		/// </summary>
		/// <param name="filterId">id of the filter to be removed</param>
		/// <returns>boolean</returns>
		public bool Remove(int filterId)
		{
			bool success = true;
			try
			{				
				string[] paraNames = {"filter_id"};
				object[] paraValues = {filterId};
				if ( this.Database.ExecuteNonQuery("wc_del_filter", paraNames, paraValues) == 0)
				{
					success = true;
				}
			}
			catch(InvalidCastException ex)
			{
				errorMessage = ex.Message;
				return false;
			}
			return success;
		}

		/// <summary>
		/// Builds the filter string
		/// </summary>
		/// <param name="filterId">id of the filter</param>
		/// <param name="groupId">id of the group</param>
		/// <returns>DataSet Object</returns>
		public DataSet BuildFilterString(int filterId, int groupId)
		{
			DataSet conditionSet = new DataSet("FilterItem");
			DataSet itemSet = new DataSet();

			try
			{
				string[] paraNames1 = {"filter"};
				object[] paraValues1 = {filterId};

				this.Database.GetDataSet("wc_sel_filter2", paraNames1, paraValues1, ref conditionSet);		

				int rowCount = conditionSet.Tables[0].Rows.Count;
				string filterString ="";
				string exprString = "";
				int   filterCount = 0;
			
				for(int i=0;i<rowCount;i++)
				{		
					DataRow conditionRow = null;
					conditionRow = conditionSet.Tables[0].Rows[i];

					int Type = ExpressDatabase.ConvertInt(conditionRow["field_type"]);
					int Operation		= ExpressDatabase.ConvertInt(conditionRow["oper_type"]);
					string val			= ExpressDatabase.ConvertString(conditionRow["key_value"]);
					// Stored OS values are mapped to the text held in the database. "WES 7"
					// searches for "Windows Embedded Standard", and any value ending in 2008
					// searches for just "2008".
					if ( val.Equals("WES 7") )
					{
						val = "Windows Embedded Standard";
					}
					else if ( val.EndsWith("2008") )
					{
						val = "2008";
					}
					string drive	= ExpressDatabase.ConvertString(conditionRow["drive"]);
					
					// The letter retrieved from database is in the form of "X:" remove ":" to avoid query error
					if(drive.Length> 0)
					{
						// Drops only the last character, so "C:" becomes "C". The value must keep
						// that one-character suffix.
						drive = drive.Remove(drive.Length-1, 1);
					}
					int conJunct		= ExpressDatabase.ConvertInt(conditionRow["conjunct"]);
					
					// Conditions whose type or operation is unknown return false and are skipped
					// without affecting filterCount.
					if(this.BuildFilterExpr(Type, Operation, val, drive, ref exprString) == true)
					{
						// The conjunct of the first matching condition is never used, since
						// nothing precedes it. Only 1 (and) and 2 (or) add a connector between
						// clauses. Conditions are joined left to right with no brackets, so SQL
						// precedence decides how mixed and/or groups.
						if(filterCount>0)
						{
							// conjunction 1 and
							// conjunction 2 or
							if(conJunct == 1)
								filterString += " and ";
							else if(conJunct == 2)
							{
								filterString += " or ";
							}
						}
						// append the filter expression 
						filterString += exprString;
						filterCount++;
					}
				}
				// build the final query 
				// if it is default query - the filter id is 1. otherwise,construct the query accordingly
				if(filterId != 1)
				{	
					string queryString = this.GetDefaultSQL(filterString, groupId);
					string[] paraNames2 = {"query"};
					object[] paraValues2 = {queryString};
					this.Database.GetDataSet("wc_exec_dynamic_query",paraNames2, paraValues2, ref itemSet,"computer");
				}
				else
				{
					// The default filter is not to be displayed when the category is shown, so the query does not return computers
					string queryString = "select * from filter where filter_id =" +filterId;
					string[] paraNames2 = {"query"};
					object[] paraValues2 = {queryString};
					this.Database.GetDataSet("wc_exec_dynamic_query",paraNames2, paraValues2, ref itemSet,"computer");
				}
				return itemSet;
			}
			catch(InvalidCastException ex)
			{
				errorMessage = ex.Message;
				return itemSet;
			}
		}

		/// <summary>
		/// Constructs filter expression with database parameters.
		/// </summary>
		public DataSet BuildFilterExpr(int type, int operation, string val, string drive, int groupId)
		{
			DataSet returnSet = new DataSet();
			string safeVal = EscapeSql(val);

			for(int i=0;i<condType.Length;i++)
			{
				if(type == condType[i].ItemIndex)
				{
					string expression = "";
					//GetConditionExpr is implemented to compare condition match operation								
					if(!this.GetConditionExpr(operation, val, i, ref expression))
					{
						return returnSet;
					}

					// Same placeholder fill as the expression-only overload.
					if(21 == operation)
					{
						string tmpExp = expression;
						expression= string.Format(tmpExp, condType[i].FieldName);
					}	
			
					string driveExpr = null;

					// handle booleans seperately
					if(42 == type)
					{
						// add not, if they are  computers that are not logged in. Remove that from the query as well
						if(20 == operation)
							expression = string.Format(" is not null and logged_on_user != '' and computer_id in ( select computer_id from sessions )", new object[0]);
						else
							expression = string.Format("is null or logged_on_user = \'\' or computer_id not in ( select computer_id from sessions )", new object[0]);
					}
					else if(32 == type)
					{
						if(3 == operation)
							expression = string.Format("like '%{0}%'", safeVal);
						else if(2 == operation) 
							expression = string.Format("like '%{0}%' or uf.{1} like '%%,{2}%%'", safeVal, condType[i].FieldName, safeVal);
						else if(5 == operation)
							expression = string.Format("like '%%{0}' or uf.{1} like '%%{2},%%'", safeVal, condType[i].FieldName, safeVal);
					}

					if ( drive.ToString() != "" )
						driveExpr = string.Format("and uf.letter = \'{0}\'", EscapeSql(drive.ToString()));

					//Construct query string
					string statement = "in";
					// Operation 4 is a contains match wrapped in "not in", so it selects computers
					// with no row matching the value.
					if(operation == 4)
						statement = "not in";

					string userQuery = "";

					// this is an example of a use like query for booleans
					if(72 == type)
					{
						// A left join keeps computers that have no locale_info row. With operation
						// 7 they match as well, through "lang_id is null".
						if(7 == operation)
						{
							expression = " != " + SqlNumber(val) + " or lang_id is null and (a.hidden is null or a.hidden != 1) ";
						}
				
						// The type 72 branch uses the computer table as uf and the condition table
						// as b, so the column is read as b.column.
						userQuery = string.Format("a.computer_id {0} ( select uf.computer_id from computer uf left join {1} b on uf.computer_id = b.computer_id where b.{2}{3}{4}{5} )", 
									statement, condType[i].TableName, condType[i].FieldName, expression,userQuery, driveExpr);
					}
					// Handle the inactive computers separately
					else if(73 == type && 21 == operation)
					{
						//Operation type =21 is Greater than. if operation is changed than change this method too
						userQuery = "";
						userQuery = string.Format("a.computer_id in ( select i.computer_id from inactive_computers i where i.disconnect_time >=\'{0}\' )",safeVal);
					}
					else
					{
						userQuery = string.Format("a.computer_id {0} ( select uf.computer_id from {1} uf where uf.{2} {3} {4} {5} )", 
							statement, condType[i].TableName, condType[i].FieldName, expression, userQuery, driveExpr);
					}

					// Type 59 stores a whole subquery as its field name, which the template turns
					// into "uf.(select ...". Stripping the prefix makes it a valid scalar
					// subquery.
					userQuery = userQuery.Replace("uf.(select", "(select");
					// nic_interface has no computer_id column. It is joined to nics instead, and
					// its own key is read through uf.id.
					string userQuery2 = userQuery.Replace("nic_interface uf", "nics n right join nic_interface uf on n.computer_id = uf.[id] and n.nic_id = uf.nic_id");

					// The strings differ only when the condition's table is nic_interface. Only
					// then is uf.computer_id rewritten to uf.id.
					if ( userQuery2 != userQuery )
						userQuery = userQuery.Replace("uf.computer_id", "uf.id");

					//Create an entire SQL string and execute the string to retrieve the data set
					string queryString = this.GetDefaultSQL(userQuery, groupId);
					string[] paraNames = {"query"};
					object[] paraValues = {queryString};

					this.Database.GetDataSet("wc_exec_dynamic_query",paraNames, paraValues, ref returnSet,"computer");
					return returnSet;
				}
			}//end of for(int i=0;i<condType.Length;i++)			 
			return returnSet;
		}
		
		
		/// <summary>
		/// Assume the caller has decoded the condion first, sets up the expression
		/// </summary>
		/// <param name="type">type of filter (condition type)</param>
		/// <param name="operation">operation type for that condition type</param>
		/// <param name="val">value of the conition</param>
		/// <param name="drive">harddisk drive for the condition</param>
		/// <param name="expression">filter expression></param>
		/// <returns>boolean</returns>
		public bool BuildFilterExpr(int type, int operation, string val, string drive, ref string expression)
		{
			bool returnValue = false;
			string safeVal = EscapeSql(val);

			for(int i=0;i<condType.Length;i++)
			{
				if(type == condType[i].ItemIndex)
				{
					//GetConditionExpr is implemented to compare condition match operation								
					if(!this.GetConditionExpr(operation, val, i, ref expression))
					{
						return returnValue;
					}

					// Operation 21 may leave a {0} placeholder in the expression, which is filled
					// with the condition's column name here. Literal braces in the expression
					// would make string.Format throw.
					if(21 == operation)
					{
						string tmpExp = expression;
						expression= string.Format(tmpExp, condType[i].FieldName);
					}	
			
					string driveExpr = null;

					// handle booleans seperately
					if(42 == type)
					{
						// add not, if they are  computers that are not logged in. Remove that from the query as well
						if(20 == operation)
							expression = string.Format(" is not null and logged_on_user != '' and computer_id in ( select computer_id from sessions )", new object[0]);
						else
							expression = string.Format("is null or logged_on_user = \'\' or computer_id not in ( select computer_id from sessions )", new object[0]);
					}
					else if(32 == type)
					{
						if(3 == operation)
							expression = string.Format("like '%{0}%'", safeVal);
						else if(2 == operation) 
							expression = string.Format("like '%{0}%' or uf.{1} like '%%,{2}%%'", safeVal, condType[i].FieldName, safeVal);
						else if(5 == operation)
							expression = string.Format("like '%%{0}' or uf.{1} like '%%{2},%%'", safeVal, condType[i].FieldName, safeVal);
					}

					if ( drive.ToString() != "" )
						driveExpr = string.Format("and uf.letter = \'{0}\'", EscapeSql(drive.ToString()));

					//Construct query string
					string statement = "in";
					if(operation == 4)
						statement = "not in";

					// this is an example of a use like query for booleans
					if(72 == type)
					{
						if(7 == operation)
						{
							expression = " != " + SqlNumber(val) + " or lang_id is null and (a.hidden is null or a.hidden != 1) ";
						}
				
						expression = string.Format("a.computer_id {0} ( select uf.computer_id from computer uf left join {1} b on uf.computer_id = b.computer_id where b.{2}{3}{4}{5} )", 
							statement, condType[i].TableName, condType[i].FieldName, expression, "", driveExpr);
					}
					// Handle the inactive computers separately
					else if(73 == type && 21 == operation)
					{
						//Operation type =21 is Greater than. if operation is changed than change this method too
						expression = "";
						expression = string.Format("a.computer_id in ( select i.computer_id from inactive_computers i where i.disconnect_time >=\'{0}\' )",safeVal);
					}
					else if(39 == type)
					{
						expression = string.Format("a.computer_id {0} ( select uf.computer_id from {1} uf where uf.{2} + (COALESCE( (select ' ({3} ' + os_image_version + ')' from computer where computer_id = uf.computer_id and os_image_version is not null ),'')){4} {5} {6} )", 
							statement, condType[i].TableName, condType[i].FieldName, resources.GetString("ImageBuild"), expression, "", driveExpr);
					}
					else
					{
						expression = string.Format("a.computer_id {0} ( select uf.computer_id from {1} uf where uf.{2} {3} {4} {5} )", 
							statement, condType[i].TableName, condType[i].FieldName, expression, "", driveExpr);
					}

					// Type 59 stores a subquery as its field name, so "uf.(select" is reduced to
					// "(select" to keep the SQL valid.
					expression = expression.Replace("uf.(select", "(select");
					// nic_interface carries its computer key as id, so it is reached through nics
					// and the select list switches to uf.id.
					string expression2 = expression.Replace("nic_interface uf", "nics n right join nic_interface uf on n.computer_id = uf.[id] and n.nic_id = uf.nic_id");

					if ( expression2 != expression )
						expression = expression.Replace("uf.computer_id", "uf.id");

					returnValue = true;			

					return returnValue;
				}
			}//end of for(int i=0;i<condType.Length;i++)			 
			return returnValue;
		}
		
		
		
		/// <summary>
		/// Decodes each conditions
		/// </summary>
		/// <param name="operationtype">Operation type of the filter</param>
		/// <param name="searchValue">Value obtained from the filter</param>
		/// <param name="field">The field of the expression</param>
		/// <param name="expression">Expression that needs to be decoded</param>
		/// <returns>boolean</returns>
		public bool GetConditionExpr(int operationtype, string searchValue, int field, ref string expression)
		{
			// The number is derived before escaping, so a non-numeric value is quoted exactly once
			// by SqlNumber.
			string numericValue = SqlNumber(searchValue);
			searchValue = EscapeSql(searchValue);

            switch (operationtype)
			{
				case 1:
                {
                    expression = string.Format("like '%{0}%'", searchValue);
                    break;
                }

				case 4:
                {
                    // string.Format does not treat % specially, so '%%' reaches SQL as two
                    // wildcards. LIKE matches that the same as one.
                    expression = string.Format("like '%%{0}%%'", searchValue);
                    break;
                }

				case 2:
                {
                    expression = string.Format("like '{0}%%' ", searchValue);
                    break;
                }

				case 5:
                {
                    expression = string.Format("like '%%{0}' ", searchValue);
                    break;
                }
				case 3:
					expression = string.Format(" = '{0}'", searchValue);
					break;

				case 19:
					expression =  string.Format(" = {0}", numericValue);
					break;

				case 17:
					expression = string.Format(" >= {0}", numericValue);
					break;

				case 18:
					expression = string.Format(" <= {0}", numericValue);
					break;
				case 20:
					// field is the position in condType, not the stored ItemIndex. 69 therefore
					// means the entry at index 69, whatever its id.
					if(69 == field)
					{
						expression = "=a.computer_id";
					}
					else
					{
						expression = "=1";
					}
					break;

				case 21:
				{
					//Decoding null values is done separately for inactive computers. Pass the date value for which it needs to be checked whether the computer is active or not
					if(69 == field)
					{
						expression = string.Format("not in (select i.computer_id from inactive_computers i where i.disconnect_time >= '{0}' )", searchValue);
					}
					else
					{
						// field is again an array position, so the column named is
						// condType[field].FieldName.
						expression = string.Format("is null or {0} = 0", condType[field].FieldName.ToString());
					}
					break;
				}
				case 6:
				{
					//for year based comparisons, the user has to specify the year against which to filter.
					expression = string.Format("= {0}", numericValue);
					break;
				}
				case 7:
				{
					//for year based comparisons, the user has to specify the year against which to filter.
					expression = string.Format("!= {0}", numericValue);
					break;
				}
				default:
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Returns a SQL string
		/// </summary>
		/// <param name="userFilter">Filter string</param>
		/// <param name="groupId">Id of the group</param>
		/// <returns>SQL String</returns>
		public string GetDefaultSQL(string userFilter, int groupId)
		{		
			string basicsql =string.Format("select a.computer_id as ID,0 as Container,a.icon as Icon,a.name as name,cd.group_name as GroupName,cd.event_name as EventName,a.status as status,cd.ip_address as Address from computer a join computer_display cd on a.computer_id = cd.computer_id", new object[0]);

			// A groupId of -1 means all groups. Hidden computers are always excluded. For example,
			// groupId 5 with filter X gives "where (X) and group_id =5 and (a.hidden != 1 or
			// a.hidden is null)".
			if(groupId != -1)
			{
				// An empty filter must not add a dangling "where  and".
				if(userFilter.ToString() != "")
				{
					basicsql += " where ";
					basicsql += "(" + userFilter + ")";
					basicsql += " and group_id =";
					basicsql += groupId;
					basicsql += " and (a.hidden != 1 or a.hidden is null)";
				}
				else
				{
					basicsql += " where ";
					basicsql += " group_id =";
					basicsql += groupId;
					basicsql += " and (a.hidden != 1 or a.hidden is null)";
				}
			}
			else
			{
				if(userFilter.ToString() != "")
				{
					basicsql += " where ";
					basicsql += "(" + userFilter + ")";
					basicsql += " and (a.hidden != 1 or a.hidden is null)";
				}
				else
				{
					basicsql += " where (a.hidden != 1 or a.hidden is null)";
				}
			}		
			return basicsql;
		}

		/// <summary>
		/// Returns the oldest date in inactive computer table
		/// </summary>
		/// <returns>The oldest date in inactive computer table </returns>
		public string GetOldestDate()
		{
			// Returns an empty string when the procedure yields no value.
			object returnValue = Database.ExecuteScalar("wc_sel_oldest_date", null, null);
			if (null == returnValue)
				return "";
			else
				return returnValue.ToString();
		}

		/// <summary>
		/// Doubles single quotes so a value can be placed inside a SQL string literal
		/// </summary>
		private static string EscapeSql(string value)
		{
			if (value == null)
				return null;
			// Doubling quotes keeps a value inside its literal: O'Brien becomes O''Brien. Null
			// passes through unchanged.
			return value.Replace("'", "''");
		}

		/// <summary>
		/// Formats a value for an unquoted numeric position; anything that is not a number becomes a string literal
		/// </summary>
		private static string SqlNumber(string value)
		{
			decimal number;
			// Invariant culture keeps "1.5" as a decimal point on any server locale. "512" gives
			// 512 and "1e3" gives 1000, while "abc" becomes 'abc' and "O'Brien" becomes
			// 'O''Brien'.
			if (decimal.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
				return number.ToString(CultureInfo.InvariantCulture);
			return "'" + EscapeSql(value) + "'";
		}
	}
}
