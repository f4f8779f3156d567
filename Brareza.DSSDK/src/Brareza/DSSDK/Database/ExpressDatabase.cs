/*
 * Builds a SQL Server connection string from registry ODBC and option keys, then runs stored
 * procedures and text queries through one SqlConnection held by each instance. Each execution
 * method opens the connection on demand, attaches the active transaction if there is one, and
 * closes the connection in its finally block unless a transaction is pending. Only SqlException is
 * caught: it is kept in LastException, formatted into ErrorMessage, logged, and turned into a
 * default return value (false, 0, -1 or null) instead of being rethrown. Calls meant to share a
 * transaction must come after BeginTransaction, and CommitTransaction or RolbackTransaction ends
 * it and closes the connection. Static helpers convert DBNull-able column values, ID lists and
 * second counts since 1970.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Threading;
using Brareza.DSSDK.Tools;
using Brareza.DSSDK.Security;
using Microsoft.Win32;
namespace Brareza.DSSDK.Database
{
	/// <summary>
	/// Summary description for ExpressDatabase.
	/// </summary>
	public class ExpressDatabase
	{
        /// <summary>
        /// Read under HKLM, first in the 32-bit registry view and then, if absent there, in the
        /// 64-bit view.
        /// </summary>
        const string odbcSubkey = @"SOFTWARE\ODBC\ODBC.INI\Brareza eXpress Database";
        const string optionsSubkey = @"SOFTWARE\Brareza\Brareza eXpress\Options";
        /// <summary>
        /// Holds the most recent SqlException from any method. It is never cleared on success, so
        /// it only has meaning right after a call reports failure.
        /// </summary>
        private SqlException lastException = null;
        public SqlException		LastException
        {
            get { return lastException; }
        }

        /// <summary>
        /// When bTransaction is true, each command is enlisted in this transaction and the
        /// connection stays open between calls.
        /// </summary>
        private SqlTransaction transaction = null;
        private bool			bTransaction = false;

        /// <summary>
        /// Created by Initialize. Every other method reopens it when it is not open.
        /// </summary>
        internal SqlConnection Connection = null;
        /// <summary>
        /// Static, so it is shared by all instances, and the most recent Initialize call sets it
        /// for everyone.
        /// </summary>
        private static string connectionString = null;

		DMLog dmlog = DMLog.Instance;

        /// <summary>
        /// Supplies the "GenericError" format string used by StoreErrorMessage.
        /// </summary>
        protected System.Resources.ResourceManager resources = new System.Resources.ResourceManager("Brareza.DSSDK.DataManager",
            System.Reflection.Assembly.GetExecutingAssembly());

		/// <summary>
		/// Starts at -1 and is set to 0 only by IsAuthenticationRequired when the database does not
		/// require a login.
		/// </summary>
		private long UserId = -1;
        private string errorMessage = "";
		/// <summary>
		/// Initialize's result code is discarded here. Callers must check LastException or
		/// ErrorMessage to learn whether the connection test failed.
		/// </summary>
		public ExpressDatabase()
		{
			Initialize();
		}

		public string ErrorMessage
		{
			get { return errorMessage; }
		}

        internal static string ConnectionString
        {
            get { return ExpressDatabase.connectionString; }
        }

		/// <summary>
		/// Returns 0 on success, otherwise the SqlException.Number. Opening and then closing the
		/// connection serves as a connectivity test, and later calls reopen it as needed.
		/// </summary>
		public int Initialize()
		{
			int iResult = 0;
			try
			{
				//Retreive the connection string from the registry
				string serverName = string.Empty;
				string databaseName = string.Empty;
				bool bUseSql = false;

                // Tries the 32-bit view first. If the ODBC key is missing there, localKey is
                // switched to the 64-bit view, and that same view is then used for the options key
                // as well.
                RegistryKey localKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
                RegistryKey odbcKey = localKey.OpenSubKey(odbcSubkey);
                if (odbcKey == null)
                {
                    localKey = null;
                    localKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                    odbcKey = localKey.OpenSubKey(odbcSubkey);
                }

                // If the key is absent in both views, both values stay empty and the defaults
                // below apply.
                if (odbcKey != null)
                {
                    serverName = Convert.ToString(odbcKey.GetValue("Server"));
                    databaseName = Convert.ToString(odbcKey.GetValue("Database"));
                }

                // Server and Database fragments each end in ';' so they can be concatenated. For
                // example, Server "SRV1" and Database "Prod" with integrated security give
                // "Server=SRV1;Database=Prod;Integrated Security=true;".
                if (string.IsNullOrEmpty(serverName))
                {
                    serverName = @"Server=localhost;";
                }
                else
                {
                    serverName = "Server=" + serverName + ";";
                }

                if (String.IsNullOrEmpty(databaseName))
                {
                    databaseName = "Database=eXpress;";
                }
                else
                {
                    databaseName = "Database=" + databaseName + ";";
                }

                odbcKey = null;
                // Reuses whichever registry view the ODBC lookup ended on.
                odbcKey = localKey.OpenSubKey(optionsSubkey);

                // get objects from the registry
                if (odbcKey != null)
                {
                    // A missing UseSql value converts to false, which selects integrated security.
                    bUseSql = Convert.ToBoolean(odbcKey.GetValue("UseSql"));
                }

                //Check which authorization method is in the registry	
                if (bUseSql) //SQL Authentication Method
                {
                    string strUsername = Convert.ToString(odbcKey.GetValue("SqlUsername"));
                    string strPassword = Convert.ToString(odbcKey.GetValue("SqlPassword"));
                    string decUsername = strUsername;
                    // The stored password is decrypted before use, while the username is used
                    // exactly as read.
                    string decPassword = AESPassword.Decrypt(strPassword);

                    ExpressDatabase.connectionString = serverName + databaseName +
                                                        "User ID=" + decUsername + ";Pwd=" + decPassword;

                }
                else //Integrated Security Method
                {
                    ExpressDatabase.connectionString = serverName + databaseName +
                                                        "Integrated Security=true;";
                }

                //Create a connection object
				Connection = new SqlConnection(ExpressDatabase.connectionString);
				//Open the connection
				Connection.Open();
			}
			catch (SqlException se)
			{
                // A connection failure is recorded and returned as the SQL error number rather
                // than thrown.
                lastException = se;
                StoreErrorMessage(ref se);
				iResult = se.Number;
			}
			finally
			{
				// Because bTransaction is false at construction, the connection is always closed
				// here after the test open.
				if(!bTransaction && Connection.State == ConnectionState.Open)
					Connection.Close();
			}	
			
			return iResult;	
		}

		/// <summary>
		/// Convenience overload that fills the DataSet using the adapter's default table naming.
		/// </summary>
		internal bool GetDataSet(string sqlStoredProc ,string[] paramName ,object[] paramList, ref DataSet dataSet)
		{
			return GetDataSet(sqlStoredProc, paramName, paramList, ref dataSet, "");
		}

		/// <summary>
		/// Serializes fills across threads and processes by using a named system mutex, so only one
		/// of these calls fills at a time.
		/// </summary>
		internal bool GetSafeDataSet(string sqlStoredProc ,string[] paramName ,object[] paramList, ref DataSet dataSet)
		{
			// this will processed only 1 query processed on a dataset to prevent Fill concurancy problemd.
			bool bRet = false;
			bool createNew;
			// Passing initiallyOwned true means the caller owns the mutex immediately when it is
			// newly created. Otherwise it waits in WaitOne below.
			Mutex m = new Mutex(true, "DataBaseSafeMutex", out createNew);
			// another instance running?
			try
			{
				if (!createNew) m.WaitOne();    // wait for other instance to signal.
				bRet = GetDataSet(sqlStoredProc, paramName, paramList, ref dataSet, "");
			}
			finally
			{
				// Releases ownership obtained either at creation or through WaitOne, even if the
				// fill threw.
				m.ReleaseMutex();
			}
			return bRet;
		}

        /// <summary>
        /// Runs a stored procedure and fills dataSet. It returns true on success and false after a
        /// SqlException. An empty tableName uses the adapter's default table names, while a
        /// non-empty one names the first result table.
        /// </summary>
        internal bool GetDataSet(string sqlStoredProc, string[] paramName, object[] paramList, 
			ref DataSet dataSet, string tableName)
		{
			bool bRet= false;
			try
			{
                if (Connection.State != ConnectionState.Open)
				    //Open the connection
                    Connection.Open();
				//Create a SQLCommand Object
                SqlCommand sqlCmd = new SqlCommand(sqlStoredProc, Connection);
				// 90-second timeout. The other methods keep the default command timeout.
				sqlCmd.CommandTimeout = 90;
				sqlCmd.CommandType = CommandType.StoredProcedure;
				// Commands on a connection with a pending transaction must be enlisted in that
				// transaction.
				if(bTransaction)
					sqlCmd.Transaction = transaction;
				//Set the Input Parameters
				if((paramName != null) && (paramList != null))
				{
					// The loop length comes from paramName, so paramList must have at least as
					// many entries. Each name gets an "@" prefix, so callers pass bare names such
					// as "id".
					for(int index = 0; index < paramName.Length; index++)
						sqlCmd.Parameters.Add(new SqlParameter("@" + paramName[index], paramList[index]));
				}
				// create SqlDataAdapter
				SqlDataAdapter da = new SqlDataAdapter(sqlCmd);
				// add the first table in the dataset
				if (tableName.Length == 0)
					da.Fill(dataSet);
				else
					da.Fill(dataSet, tableName);
				bRet = true;
			} 
			catch(SqlException se) 
			{
                lastException = se;
                StoreErrorMessage(ref se);
			}
			finally
			{
				if(!bTransaction && Connection.State == ConnectionState.Open)
					Connection.Close();	
			}		

			return bRet;
		}
        /// <summary>
        /// Text-query counterpart of the stored-procedure GetDataSet. The SQL text is run exactly
        /// as given, with no parameters.
        /// </summary>
        public bool GetDataSet(string sqlQuery, ref DataSet dataSet, string tableName)
		{
			bool bRet= false;
			try
			{
                if (Connection.State != ConnectionState.Open)
				    //Open the connection
                    Connection.Open();
				//Create a SQLCommand Object
                SqlCommand sqlCmd = new SqlCommand(sqlQuery, Connection);
				sqlCmd.CommandType = CommandType.Text;
				if(bTransaction)
					sqlCmd.Transaction = transaction;
				// create SqlDataAdapter
				SqlDataAdapter da = new SqlDataAdapter(sqlCmd);
				// add the first table in the dataset
				if (tableName.Length == 0)
					da.Fill(dataSet);
				else
					da.Fill(dataSet, tableName);
				bRet = true;
			}
			catch(SqlException se) 
			{
                lastException = se;
                StoreErrorMessage(ref se);
			}
			finally
			{
				if(!bTransaction && Connection.State == ConnectionState.Open)
					Connection.Close();	
			}		

			return bRet;
		}
        /// <summary>
        /// Runs a stored procedure and returns its first result column as an int. It returns -1
        /// when the result is null or DBNull, or when a SqlException occurs.
        /// </summary>
        internal int AddTask(string sqlStoredProc, string[] sqlParamNames, object[] sqlParamValues)
		{
			int iRet = -1;
			try
			{
                if (Connection.State != ConnectionState.Open)
					//Open the connection
                    Connection.Open();

				//Create a SQLCommand Object
                SqlCommand sqlCmd = new SqlCommand(sqlStoredProc, Connection);
				sqlCmd.CommandType = CommandType.StoredProcedure;
				if(bTransaction)
					sqlCmd.Transaction = transaction;

				//Set the Input Parameters
				if((sqlParamNames != null) && (sqlParamValues != null) && (sqlParamNames.Length == sqlParamValues.Length))
				{
					// Parameters are added only when both arrays are non-null and have equal
					// length. Otherwise the procedure runs with no parameters at all.
					for(int index = 0; index < sqlParamNames.Length; index++)
						sqlCmd.Parameters.Add(new SqlParameter("@" + sqlParamNames[index], sqlParamValues[index]));
				}
			
				// The scalar must be convertible by Convert.ToInt32. A DBNull result keeps -1
				// rather than throwing.
				object obj = sqlCmd.ExecuteScalar();
				if(!(obj == null || Convert.IsDBNull(obj)))
					iRet = Convert.ToInt32(obj);
			}
			catch(SqlException se) 
			{
                lastException = se;
                StoreErrorMessage(ref se);
			}	
			finally
			{
				if(!bTransaction && Connection.State == ConnectionState.Open)
					Connection.Close();	
			}

			return iRet;
		}

		/// <summary>
		/// Returns the rows-affected count from ExecuteNonQuery, or 0 when a SqlException occurs.
		/// </summary>
		internal int ExecuteNonQuery(string sqlStoredProc, string[] sqlParamNames, object[] sqlParamValues)
		{
			int rowsAffected = 0;
			try
			{
                if (Connection.State != ConnectionState.Open)
					//Open the connection
                    Connection.Open();
				//Create a SQLCommand Object
                SqlCommand sqlCmd = new SqlCommand(sqlStoredProc, Connection);
				sqlCmd.CommandType = CommandType.StoredProcedure;
				if(bTransaction)
					sqlCmd.Transaction = transaction;
				//Set the Input Parameters
				if((sqlParamNames != null) && (sqlParamValues != null))
				{
					for(int index = 0; index < sqlParamNames.Length; index++)
						sqlCmd.Parameters.Add(new SqlParameter("@" + sqlParamNames[index], sqlParamValues[index]));
				}
				//Execute the Query
				rowsAffected = sqlCmd.ExecuteNonQuery();
			}
			catch(SqlException se) 
			{
                lastException = se;
                StoreErrorMessage(ref se);
			}
			finally
			{
				if(!bTransaction && Connection.State == ConnectionState.Open)
					Connection.Close();	
			}	

			return rowsAffected;
		}

		/// <summary>
		/// Text-command version. It returns rows affected, or 0 on a SqlException.
		/// </summary>
		public int ExecuteNonQuery(string query)
		{
			int rowsAffected = 0;
			try
			{
                if (Connection.State != ConnectionState.Open)
					//Open the connection
                    Connection.Open();
				//Create a SQLCommand Object
                SqlCommand sqlCmd = new SqlCommand(query, Connection);
				sqlCmd.CommandType = CommandType.Text;
				if(bTransaction)
					sqlCmd.Transaction = transaction;
				//Execute the Query
				rowsAffected = sqlCmd.ExecuteNonQuery();
			}
			catch(SqlException se) 
			{
                lastException = se;
                StoreErrorMessage(ref se);
			}
			finally
			{
				if(!bTransaction && Connection.State == ConnectionState.Open)
					Connection.Close();	
			}	

			return rowsAffected;
		}
        /// <summary>
        /// Returns the stored procedure's RETURN value, or 0 when a SqlException occurs, so a real
        /// return value of 0 cannot be told apart from a failure.
        /// </summary>
        public int ExecuteNonQueryReturnVal(string sqlStoredProc, string[] sqlParamNames, object[] sqlParamValues)
		{
			int last_used_id=0;
			try
			{
                if (Connection.State != ConnectionState.Open)
					//Open the connection
                    Connection.Open();
				//Create a SQLCommand Object
                SqlCommand sqlCmd = new SqlCommand(sqlStoredProc, Connection);
				sqlCmd.CommandType = CommandType.StoredProcedure;
				if(bTransaction)
					sqlCmd.Transaction = transaction;
				//Set the Input Parameters
				if((sqlParamNames != null) && (sqlParamValues != null))
				{
					for(int index = 0; index < sqlParamNames.Length; index++)
						sqlCmd.Parameters.Add(new SqlParameter("@" + sqlParamNames[index], sqlParamValues[index]));
				}
				// Because of the ReturnValue direction, the parameter name is only a lookup key
				// and does not have to match anything declared in the procedure.
				SqlParameter ReturnValue = new SqlParameter("@last_used_id", SqlDbType.Int);
				// Configure the direction of the return value
				ReturnValue.Direction = ParameterDirection.ReturnValue;
				sqlCmd.Parameters.Add(ReturnValue);

				//Execute the Query
				sqlCmd.ExecuteNonQuery();
				// Read after ExecuteNonQuery completes. The cast to int expects the procedure to
				// have returned a value.
				last_used_id= (int)sqlCmd.Parameters["@last_used_id"].Value;
			}
			catch(SqlException se) 
			{
                lastException = se;
                StoreErrorMessage(ref se);
			}
			finally
			{
				if(!bTransaction && Connection.State == ConnectionState.Open)
					Connection.Close();	
			}	
			return last_used_id;
		}

		/// <summary>
		/// Returns rows affected and writes the procedure's RETURN value into returnValue. On a
		/// SqlException, returnValue is left unchanged.
		/// </summary>
		internal int ExecuteNonQuery(string sqlStoredProc, string[] sqlParamNames, object[] sqlParamValues,ref int returnValue)
		{
			int rowsAffected = 0;
			try
			{
                if (Connection.State != ConnectionState.Open)
					//Open the connection
                    Connection.Open();
				//Create a SQLCommand Object
                SqlCommand sqlCmd = new SqlCommand(sqlStoredProc, Connection);
				sqlCmd.CommandType = CommandType.StoredProcedure;
				if(bTransaction)
					sqlCmd.Transaction = transaction;
				//Set the Input Parameters
				if((sqlParamNames != null) && (sqlParamValues != null))
				{
					for(int index = 0; index < sqlParamNames.Length; index++)
						sqlCmd.Parameters.Add(new SqlParameter("@" + sqlParamNames[index], sqlParamValues[index]));
				}
				// Uses the reserved "@ReturnValue" key, so callers must not pass a parameter with
				// that same name.
				SqlParameter ReturnValue = new SqlParameter("@ReturnValue", SqlDbType.Int);
				// Configure the direction of the return value
				ReturnValue.Direction = ParameterDirection.ReturnValue;
				sqlCmd.Parameters.Add(ReturnValue);
				//Execute the Query
				rowsAffected = sqlCmd.ExecuteNonQuery();
				returnValue = (int)sqlCmd.Parameters["@ReturnValue"].Value;
			}
			catch(SqlException se) 
			{
                lastException = se;
                StoreErrorMessage(ref se);
			}
			finally
			{
				if(!bTransaction && Connection.State == ConnectionState.Open)
					Connection.Close();	
			}	

			return rowsAffected;
		}

		/// <summary>
		/// Opens the connection and starts a transaction on it. Until commit or rollback, the other
		/// methods keep the connection open and enlist their commands.
		/// </summary>
		public bool BeginTransaction()
		{
			try
			{
                if (Connection.State != ConnectionState.Open)
					//Open the connection
                    Connection.Open();
                transaction = Connection.BeginTransaction();
				bTransaction = true;
			}
			catch(SqlException se) 
			{
                lastException = se;
                StoreErrorMessage(ref se);
                // On failure the connection is closed and transaction mode is left off, so later
                // calls run unenlisted.
                if (Connection.State == ConnectionState.Open)
                    Connection.Close();

				bTransaction = false;
				return false;
			}
			return true;			
		}

		/// <summary>
		/// Clears the transaction flag first, so the connection is closed in the finally block even
		/// if the rollback throws.
		/// </summary>
		public bool RolbackTransaction()
		{
            bTransaction = false;
            try
            {
                if (transaction != null)
                {
                    transaction.Rollback();
                    // Disposing and nulling the transaction lets a later BeginTransaction start a
                    // fresh one.
                    transaction.Dispose();      // have to dispose it
                    transaction = null;
                }
            }
            catch (SqlException se)
            {
                lastException = se;
                StoreErrorMessage(ref se);
				return false;
			}
            finally
            {
                // Closes the connection unconditionally, ending the open-connection period that
                // BeginTransaction started.
                if (Connection.State == ConnectionState.Open)
                    Connection.Close();
            }

            return true;
		}

		/// <summary>
		/// Mirrors RolbackTransaction but commits. It returns false only if the commit raises a
		/// SqlException.
		/// </summary>
		public bool CommitTransaction()
		{
            bTransaction = false;
            try
            {
                if (transaction != null)
                {
                    transaction.Commit();
                    transaction.Dispose();      // have to dispose it
                    transaction = null;
                }
            }
            catch (SqlException se)
            {
                lastException = se;
                StoreErrorMessage(ref se);
				
                return false;
			}
            finally
            {
                if (Connection.State == ConnectionState.Open)
                    Connection.Close();

            }

            return true;
		}

		/// <summary>
		/// Returns the first column of the first row, or null on a SqlException. Callers must also
		/// handle DBNull from the query itself.
		/// </summary>
		internal object ExecuteScalar(string sqlStoredProc, string[] sqlParamNames, object[] sqlParamValues)
		{
			object oRes = null;
			try
			{
                if (Connection.State != ConnectionState.Open)
					//Open the connection
                    Connection.Open();
				//Create a SQLCommand Object
                SqlCommand sqlCmd = new SqlCommand(sqlStoredProc, Connection);
				sqlCmd.CommandType = CommandType.StoredProcedure;
				if(bTransaction)
					sqlCmd.Transaction = transaction;
				//Set the Input Parameters
				if((sqlParamNames != null) && (sqlParamValues != null))
				{
					for(int index = 0; index < sqlParamNames.Length; index++)
						sqlCmd.Parameters.Add(new SqlParameter("@" + sqlParamNames[index], sqlParamValues[index]));
				}

				//Execute the Query
				oRes = sqlCmd.ExecuteScalar();
			}
			catch(SqlException se) 
			{
                lastException = se;
                StoreErrorMessage(ref se);
			}
			finally
			{
				if(!bTransaction && Connection.State == ConnectionState.Open)
					Connection.Close();	
			}	

			return oRes;
		}
		/// <summary>
		/// Like ExecuteScalar, but also captures the procedure's RETURN value under the
		/// caller-supplied name "@" + strOutParamName, written to returnValue when non-null.
		/// </summary>
		internal object ExecuteScalar(string sqlStoredProc, string[] sqlParamNames, object[] sqlParamValues,ref int returnValue,string strOutParamName)
		{
			object oRes = null;
			try
			{
                if (Connection.State != ConnectionState.Open)
					//Open the connection
                    Connection.Open();
				//Create a SQLCommand Object
                SqlCommand sqlCmd = new SqlCommand(sqlStoredProc, Connection);
				sqlCmd.CommandType = CommandType.StoredProcedure;
				if(bTransaction)
					sqlCmd.Transaction = transaction;

				//Set the Input Parameters
				if((sqlParamNames != null) && (sqlParamValues != null))
				{
					for(int index = 0; index < sqlParamNames.Length; index++)
						sqlCmd.Parameters.Add(new SqlParameter("@" + sqlParamNames[index], sqlParamValues[index]));
				}
				SqlParameter ReturnValue = new SqlParameter("@" + strOutParamName, SqlDbType.Int);
				// Configure the direction of the return value
				ReturnValue.Direction = ParameterDirection.ReturnValue;
				sqlCmd.Parameters.Add(ReturnValue);
				//Execute the Query
				oRes = sqlCmd.ExecuteScalar();
				// The return value is read after ExecuteScalar, which has already consumed and
				// closed the result.
				if(sqlCmd.Parameters["@" + strOutParamName].Value != null)
					returnValue = (int)sqlCmd.Parameters["@" + strOutParamName].Value;
			}
			catch(SqlException se) 
			{
                lastException = se;
                StoreErrorMessage(ref se);
			}
			finally
			{
				if(!bTransaction && Connection.State == ConnectionState.Open)
					Connection.Close();	
			}	

			return oRes;
		}


		/// <summary>
		/// Replaces the raw message with the "GenericError" resource format, filled as {0} = error
		/// number and {1} = message, before logging it.
		/// </summary>
		private void StoreErrorMessage(ref SqlException exception)
		{
			errorMessage = exception.Message;
			string errorText = string.Format(resources.GetString("GenericError"), exception.Number, errorMessage);			
			errorMessage = errorText;
			dmlog.LogEvent(DMLogLevel.Error, "eXpressDatabase", errorMessage);
		}
		/// <summary>
		/// Overload for non-SQL exceptions. It stores and logs the raw message with no formatting.
		/// </summary>
		private void StoreErrorMessage(ref Exception exception)
		{
			errorMessage = exception.Message;
			dmlog.LogEvent(DMLogLevel.Error, "eXpressDatabase", errorMessage);
		}
        
		private bool IsAuthenticationRequired()
        {
            //Using WC_SEL_DATABASE_INFO proc to see db is already SP1.1.1.4 or above or not.
            string[] paramName = new string[1];
            // Passes a single parameter slot whose name and value are left at their defaults.
            object[] paramList = new object[1];
            DataSet dataSet = new DataSet();
            GetDataSet("wc_sel_database_info", paramName, paramList, ref dataSet, "DatabaseInfo");
            // Takes the first row of the result set, named "DatabaseInfo" through the tableName
            // overload.
            DataRow dataRow = dataSet.Tables["DatabaseInfo"].Rows[0];
            // Login is required only when req_login is exactly the int 1. DBNull or any other
            // value means no login is required.
            int iFlag = (Convert.IsDBNull(dataRow["req_login"]) || (int)dataRow["req_login"] != 1) ? 0 : 1;

            bool result = iFlag != 0? true : false;

            if (!result)
            {
                // With no login required, UserId changes from its initial -1 to 0.
                UserId = 0;
            }
			
			return result;
        }

		/// <summary>
		/// DBNull yields "". Other values go through Convert.ToString.
		/// </summary>
		public static string ConvertString(object obj)
		{
			string ret="";
			if(!Convert.IsDBNull(obj))
				ret = Convert.ToString(obj);
			return ret;
		}

		/// <summary>
		/// These converters share one pattern: DBNull gives the type's default (0, 0f, 0u or
		/// false), and any other value goes through the matching Convert method.
		/// </summary>
		public static int ConvertInt(object obj)
		{
			int ret = 0;
			if(!Convert.IsDBNull(obj))
				ret = Convert.ToInt32(obj);
			return ret;
		}

		public static float ConvertSingle(object obj)
		{
			float ret = 0;
			if(!Convert.IsDBNull(obj))
				ret = Convert.ToSingle(obj);
			return ret;
		}

		public static uint ConvertUInt(object obj)
		{
			uint ret = 0;
			if(!Convert.IsDBNull(obj))
				ret = Convert.ToUInt32(obj);
			return ret;
		}

		public static bool ConvertBoolean(object obj)
		{
			bool ret = false;
			if (!Convert.IsDBNull(obj))
				ret = Convert.ToBoolean(obj);
			return ret;
		}


		//converst ArrayList of IDs of computerIDs, e.g., to a comma seperated list
		public static string ConvertToCommaSeperated(System.Collections.ArrayList ids)
		{
			// Builds the list without a trailing comma. For example, [3, 7, 12] gives "3,7,12".
			string retval="";
			// Each element is unboxed as int, so the list must hold only boxed ints.
			foreach(int id in ids)
			{
				if(retval == "")
					retval = id.ToString();
				else
					retval += "," + id.ToString();
			}
			
			// An empty list yields "0" instead of an empty string.
			if(!retval.Equals("")) return retval;

			return "0";
		}


		/// <summary>
		/// Converts a count of seconds since 1970-01-01 UTC into local time.
		/// </summary>
		public static DateTime ConvertToDateTime(int time_t)
		{
			// The 1970 origin is treated as UTC and shifted to local time, so later arithmetic
			// happens in the local clock.
			DateTime originTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime (1970, 1, 1, 0, 0, 0));
			// Ten million ticks per second. For example, time_t 86400 adds exactly one day to the
			// local origin.
			DateTime time = originTime + new TimeSpan(((long)time_t) * 10000000);
			// If the result falls in daylight saving time, the year's DST delta is added, often
			// one hour.
			if(TimeZone.CurrentTimeZone.IsDaylightSavingTime(time))
			{
				System.Globalization.DaylightTime daylight = 
					TimeZone.CurrentTimeZone.GetDaylightChanges(time.Year);
				time += daylight.Delta;
			}
			return time;
		}

		/// <summary>
		/// Inverse of ConvertToDateTime. It removes the DST delta, subtracts the local origin, and
		/// returns whole seconds.
		/// </summary>
		public static int ConvertToInt(DateTime time)
		{
			DateTime originTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime (1970, 1, 1, 0, 0, 0));
			DateTime localTime = time;
			if(TimeZone.CurrentTimeZone.IsDaylightSavingTime(localTime))
			{
				System.Globalization.DaylightTime daylight = 
					TimeZone.CurrentTimeZone.GetDaylightChanges(localTime.Year);
				localTime -= daylight.Delta;
			}
			// Integer division truncates sub-second ticks. For example, 1.9 seconds past the
			// origin returns 1.
			long ticks = localTime.Ticks - originTime.Ticks;
			// The final (int) cast limits the result to int range, in whatever checked or
			// unchecked context applies.
			return (int)(ticks/10000000);
		}

	}
}
