/*
 * Reads and writes the sysprep settings for one task of a job condition, keyed by jobId, condition
 * and task. Load calls GetSysPrepDataSet and copies only the operating system and product key, and
 * only when a single row comes back. Add inserts a row with those two values, sends the other
 * settings as DBNull and marks the row global. A database error that mentions missing global
 * sysprep data is turned into a CustomException. GetPath expands answer-file paths that start with
 * a dot so they sit under the data store path.
 */
using System;
using Brareza.DSSDK;
using Brareza.DSSDK.Remoting;
using Brareza.DSSDK.Database;
using Brareza.DSSDK.Security;
using System.Security.Principal;
using System.Resources;
using System.Reflection;
using System.Data;
using System.Data.SqlClient;
using Brareza.DSSDK.FileSystem;



namespace Brareza.DSSDK
{
	/// <summary>
	/// Summary description for SysprepSetting.
	/// </summary>
	public class SysprepSetting : RemotedObject
	{
		protected int jobId = 0;
		protected int condition = 0;
		protected int task = 0;

		public int JobId
		{
			get{return(jobId);}
			// An id that Job.IsJobId rejects is ignored without error, so the field keeps its
			// previous value (0 at first).
			set
			{
				if(Job.IsJobId(value))
				{
					jobId = value;
				}
				
			}
		}

		public int Condition
		{
			get{return(condition);}
			set
			{
				// Negative values are dropped; 0 is accepted.
				if(value > -1)
				{
					condition = value;
				}
			}
		}

		public int Task
		{
			get{return(task);}
			set
			{
				if(value > -1)
				{
					task = value;
				}
			}
		}



		private string prefix = "";
		private int suffix = 0;
		private int currentSuffix = 0;
		private bool useGlobal = false;
		private string userName = "";
		private string orgName = "";
		private bool licenseMode = false;
		private int userCount = 0;

		private string operatingSystem = "";
		private string productKey = "";


		public string Prefix
		{
			get{return(prefix);}
			set{prefix = value;}
		}

		public int Suffix
		{
			get{return(suffix);}
			set{suffix = value;}
		}

		public int CurrentSuffix
		{
			get{return(currentSuffix);}
			set{currentSuffix = value;}
		}

		public bool UseGlobal 
		{
			get
			{
				return(useGlobal);
			} 
			set
			{
				useGlobal = value;
			} 
		}

		public string UserName 
		{
			get
			{
				return(userName);
			} 
			set
			{
				userName = value;
			} 
		}

		public string OrgName 
		{
			get
			{
				return(orgName);
			} 
			set 
			{
				orgName = value;
			} 
		}

		public bool LicenseMode
		{
			get
			{
				return(licenseMode);
			} 
			set
			{
				licenseMode = value;
			} 
		}

		public int UserCount 
		{
			get
			{
				return(userCount);
			} 
			set
			{
				userCount = value;
			} 
		}

		public string OperatingSystem
		{
			get
			{return(operatingSystem);}
			set
			{operatingSystem = value;}
		}

		public string ProductKey
		{
			get
			{return(productKey);}
			set
			{productKey = value;}
		}





		public SysprepSetting()
		{


		}


		public bool Load()
		{

			bool bRet = false;
			// GetSysPrepDataSet returns a DataSet even when the query fails, so a failure shows up
			// here only as the row check failing.
			System.Data.DataSet dsET = GetSysPrepDataSet();

			// No row or several rows both return false and leave operatingSystem and productKey
			// unchanged.
			if (dsET.Tables.Count == 1 && dsET.Tables[0].Rows.Count == 1)
			{
				operatingSystem = ExpressDatabase.ConvertString(dsET.Tables[0].Rows[0]["os"]);
				productKey = ExpressDatabase.ConvertString(dsET.Tables[0].Rows[0]["product_key"]);
				bRet = true;
			}

			return(bRet);
		}


		public System.Data.DataSet GetSysPrepDataSet()
		{
			bool bRet = false;

			string[] parms = {"jobId","task","condition"};

			object[] vals = {jobId,task,condition};
				
			System.Data.DataSet ds = new System.Data.DataSet("Sysprep");

			bRet = Database.GetDataSet("wc_sel_sysprep", parms, vals, ref ds);

			if(!bRet)
			{
				errorMessage = Database.ErrorMessage;
			}
			return(ds);
		}

		
		public bool Load(int jobId,int condition,int task)
		{
			// Assigning the fields directly skips the JobId validation and the negative checks in
			// the setters.
			this.jobId = jobId;
			this.condition = condition;
			this.task = task;

			return (Load());
		}

		public int Add()
		{
			int rowsAffected = 0;

			string[] names = {"jobId","task","condition","prefix","suffix","current_suffix","use_global","user_name",
								 "org_name","license_mode","user_count","os","product_key"};

			// Values are matched to names by position; the prefix, name, license and count
			// properties are not sent, and use_global is forced to 1.
			object[] vals  =   {jobId,task,condition,DBNull.Value,DBNull.Value,DBNull.Value,1,DBNull.Value,
								  DBNull.Value,DBNull.Value,DBNull.Value,operatingSystem,productKey};

			rowsAffected = Database.ExecuteNonQuery("wc_ins_sysprep_image_task",names,vals);
			// The missing-global-data case is recognised by searching the last exception's message
			// text; any other failure is not thrown, and rowsAffected is returned as it is.
			if (Database.LastException != null && 
					Database.LastException.Message.IndexOf("SysprepGlobalDataMissingException") != -1)
			{
				ResourceManager ret = new ResourceManager("Brareza.DSSDK.DataManager",Assembly.GetExecutingAssembly());
				string msg = ret.GetString("SysprepGlobalDataMissingException");
				throw (new CustomException(msg,ErrorLevel.Error,ExceptionType.SysprepException));

			}

			return(rowsAffected);
		}


		public string GetPath(string answerFilePath)
		{


			DataStore ds =new DataStore();

			// If GetDataStorePath returns X, then ".\a.inf" becomes X + "\a.inf"; an empty path or
			// one without a leading dot is returned unchanged.
			if(answerFilePath.Length > 0 && answerFilePath[0] == '.')
			{
				answerFilePath = ds.GetDataStorePath() + answerFilePath.Substring(1,answerFilePath.Length-1);
			}

			return(answerFilePath);
		}


		// Is sysprep value the global value
		public bool IsGlobalValue(int jobId,int condition,int task)
		{
			string[] names = {"jobId","task","condition"};
			object[] vals = {jobId,task,condition};

			// Any nonzero count from the procedure counts as a global value.
			int count = (int)Database.ExecuteScalar("wc_sel_sysprpep_globalcount", names, vals);

			if(count == 0)
				return false;

			return true;
		}

		public bool Update()
		{
			bool bRet = false;


			return(bRet);
		}



		public bool Clone(String cloneData)
		{
			bool bRet = true;
			return bRet;
		}

		public string GetCloneData()
		{
			return "";
		}
	}
}
