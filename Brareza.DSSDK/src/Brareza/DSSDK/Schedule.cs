/*
 * Manages deployment schedules, each pairing a computer with a job and a start time, by calling
 * stored procedures and turning the rows into fields or DataSets. Creating schedules (the Add
 * overloads and ScheduleJob) follows one path: pick a minute-aligned start time, widen the job
 * list with return-handler jobs, demand permission for the computers and jobs, resolve the Windows
 * user id, insert one schedule per computer with optional batch delays, then notify the engine and
 * console. Load, Update and Remove each work on one schedule, and Update and a successful Remove
 * notify the engine afterwards. Instance fields are shared state: startTime, recur, defer and the
 * batch settings must be set (by SetStartTime, the setters or the long Add overload) before the
 * short Add runs, and each insert overwrites scheduleId and appends to the config item list.
 * Helper calls report which domains, computers and jobs stand in the way of a schedule.
 */
using System;
using System.Collections;
using System.Data;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Principal;
using Brareza.DSSDK;
using Brareza.DSSDK.Database;
using Brareza.DSSDK.Messaging;
using Brareza.DSSDK.Remoting;
using Brareza.DSSDK.Security;
using Brareza.DSSDK.Task;

namespace Brareza.DSSDK
{
	/// <summary>
	/// The Guid attribute fixes the identifier this type exposes to COM.
	/// </summary>
	[Guid("D81FB6A8-4E35-41a2-BFF1-61506E463C34")]
	public sealed class Schedule:RemotedObject
	{
		#region Enums

		/// <summary>
		/// Inclusive bounds tested by IsScheduleId; an id counts only if it lies between these two
		/// values, both ends included.
		/// </summary>
		public enum IdRanges{MinScheduleId=100000001, MaxScheduleId = 1100000001}
		/// <summary>
		/// These numbers travel to and from the recur_type column: Update sends (int) recurType and
		/// Load casts the stored int back, so renumbering would misread existing rows.
		/// </summary>
		public enum RecurType{Minutes=0, Hours=1, Days=2, Weeks=3}
		/// <summary>
		/// Chooses how Add and ScheduleJob fix the insert time: DoNotSchedule stores a null start,
		/// RunNow takes the current server time cut to the minute, and Schedule uses the stored
		/// startTime cut to the minute.
		/// </summary>
		public enum ScheduleType{DoNotSchedule=0, RunNow=1, Schedule=2}

        /// <summary>
        /// Numbering starts at 1 and each later member takes the next integer, so Windows is 4 and
        /// AdlAgent is 17. Load casts exit_module and each log's module column into this type; an
        /// int with no matching member still casts without error and simply shows as the number.
        /// </summary>
        public enum Module{
			AClient=1, 
			PCTransplant,
			RapidInstall,
			Windows, 
			BootWorks,
			Firm,
			BootWizard,
			Error,
			RapiDeployMaster,
			RapiDeployClient,
			DeploymentServerEngine,
			DeploymentServerConsole,
			DeploymentServerDatabaseManagement,
			FileSystem,
			RapiDeploy,
			UserDefined,
			AdlAgent
		}

		#endregion

		#region Subclasses
		/// <summary>
		/// One row of the second result table from wc_sel_schedule, built by Load and kept in
		/// StatusLogs; Serializable lets these entries be serialized along with the list that holds
		/// them.
		/// </summary>
		[Serializable]
		public class StatusLog{
			public int LogId = 0;
			public int HistoryId = 0;
			public int StatusCode = 0;
			public Module module = Module.AClient;
			public string Status = "";
			/// <summary>
			/// Values 1 to 3 match the level column Load casts from; 0 or anything above 3 still
			/// casts but matches no member.
			/// </summary>
			public enum StatusLevel {Information=1, Warning, Error}
			public StatusLevel Level = StatusLevel.Information;
			/// <summary>
			/// MinValue here means the complete_time column was null.
			/// </summary>
			public DateTime CompleteTime = DateTime.MinValue;
		}
		#endregion

		#region Members
		/// <summary>
		/// Console is asked to refresh once after a round of inserts; Engine is asked to recheck
		/// schedules after inserts and updates, or is told which computers lost a schedule.
		/// </summary>
		private ConsoleMessenger Console = new ConsoleMessenger();
		private EngineMessenger Engine = new EngineMessenger();

		/// <summary>
		/// Holds the loaded id or, after an insert, the id of the most recently inserted schedule,
		/// so after a multi-computer Add only the last one remains here.
		/// </summary>
		private int scheduleId = 0;
		private int computerId = 0;
		private string computerName = "";
		private int jobId = 0;
		private string jobName = "";
		/// <summary>
		/// Collects the non-zero config item ids returned by inserts; nothing in this class clears
		/// it, so repeated Add calls on one instance keep appending, and ConfigItemId hands out
		/// this same list.
		/// </summary>
		private ArrayList arrayConfigItemId = new ArrayList();
		private int condition = 0;
		private int nextTask = 0;
        /// <summary>
        /// Ticks 0 equals DateTime.MinValue, which Update treats as no start time and sends as a
        /// database null.
        /// </summary>
        private DateTime startTime = new DateTime(0);
        private DateTime endTime = new DateTime(0);
        /// <summary>
        /// Stored as a long, but Load fills it through ConvertInt, so values read back from the
        /// database stay within the int range.
        /// </summary>
        private long recur = 0;
		private RecurType recurType = RecurType.Days;
		private int statusCode = 0;
		private string status = "";
		private DateTime brokerTime = new DateTime(0);
		/// <summary>
		/// Minutes, going by the defer_mins column and the deferMins parameter it is read from and
		/// sent to.
		/// </summary>
		private long defer = 0;
		/// <summary>
		/// Number of valid computers sharing one start time in the multi-computer insert paths; 0
		/// or less turns batching off. Load resets this field and batchInterval to 0.
		/// </summary>
		private long batchSize = 0;
		/// <summary>
		/// Minutes added to the running start time each time a new batch begins.
		/// </summary>
		private long batchInterval = 0;
		private int dependantScheduleId = 0;
		private string username = "";
		private string userFullName = "";
		private string domain = "";
		private int deployHistoryId = 0;
		/// <summary>
		/// Set from the initial_deployment column, where any non-zero value reads as true;
		/// packageReplace follows the same rule.
		/// </summary>
		private bool initialDeployment = false;
		private int callingJob = 0;
		private bool packageReplace = false;
		private int exitCode = 0;
		private Module exitModule = Module.AClient;
		/// <summary>
		/// Id of the logged-on user row from wc_sel_loggedon_users, refreshed from domainUserName
		/// by a successful Update and by every insert path.
		/// </summary>
		private int windowsUserId = 0;
		private string domainUserName = "";
		private string windowsUserFullName = "";
		/// <summary>
		/// Holds StatusLog objects; Load replaces the contents only when it succeeds.
		/// </summary>
		private ArrayList statusLogs = new ArrayList();

		#endregion

		#region Properties

		/// <summary>
		/// Returns the field itself, so callers share the same list that the insert paths append
		/// to.
		/// </summary>
		public System.Collections.ArrayList ConfigItemId
		{
			get{return arrayConfigItemId;}
		}
		

		public int ScheduleId
		{
			get{return scheduleId;}
			set{scheduleId = value;}
		}

		public int ComputerId
		{
			get{return computerId;}
			set{
				// A value that Computer.IsComputerId rejects is dropped silently and the old id
				// stays; the Update overload with arguments writes the field directly and skips
				// this check.
				if(Brareza.DSSDK.Computer.IsComputerId(value))
					computerId = value;
			}
		}

		public string ComputerName
		{
			get{return computerName;}
		}

		public int JobId
		{
			get{return jobId;}
			set{
				// Same silent rejection through Job.IsJobId; an invalid id leaves the previous job
				// id in place.
				if(Brareza.DSSDK.Job.IsJobId(value))
					jobId = value;
			}
		}

		public string JobName
		{
			get{return jobName;}
		}

		public int Condition
		{
			get{return condition;}
		}

		public int NextTask
		{
			get{return nextTask;}
			set{nextTask = value;}
		}

		public System.TimeZone ServerTimeZone
		{
			// Taken from the machine running this code; SetStartTime converts stored start times
			// into this zone.
			get{return System.TimeZone.CurrentTimeZone;}
		}

		public DateTime ServerDateTime
		{
			get{return System.DateTime.Now;}
		}

		public DateTime StartTime
		{
			get{return startTime;}
		}
		/// <summary>
		/// Converts a wall-clock time in the caller's zone to server local time through UTC.
		/// Example: 10:00 in a UTC+2 zone becomes 08:00 UTC, then 03:00 on a UTC-5 server. MinValue
		/// skips the conversion, so the unset marker stays exactly MinValue.
		/// </summary>
		public void SetStartTime(DateTime time, System.TimeZone zone)
		{
			if(time != DateTime.MinValue){
				System.DateTime serverTime = zone.ToUniversalTime(time);
				startTime = ServerTimeZone.ToLocalTime(serverTime);
			}else
				startTime = time;
		}

		public DateTime EndTime
		{
			get{return endTime;}
		}

		public long Recur
		{
			get{return recur;}
			set{recur = value;}
		}

		public RecurType RecurDataType
		{
			get{return recurType;}
			set{recurType = value;}
		}

		public int StatusCode
		{
			get{return statusCode;}
		}

		public string Status
		{
			get{return status;}
		}

		public DateTime BrokerTime
		{
			get{return brokerTime;}
		}

		public long Defer
		{
			get{return defer;}
			set{defer = value;}
		}

		public long BatchSize
		{
			get{return batchSize;}
			set{batchSize = value;}
		}

		public long BatchInterval
		{
			get{return batchInterval;}
			set{batchInterval = value;}
		}

		public int DependantScheduleId
		{
			get{return dependantScheduleId;}
			set{dependantScheduleId = value;}
		}

		public string Username
		{
			get{return username;}
		}

		public string UserFullName
		{
			get{return userFullName;}
		}

		public string Domain
		{
			get{return domain;}
		}

		public int DeployHistoryId
		{
			get{return deployHistoryId;}
		}

		public bool InitialDeployment
		{
			get{return initialDeployment;}
		}

		public int CallingJob
		{
			get{return callingJob;}
		}

		public bool PackageReplace
		{
			get{return packageReplace;}
		}

		public int ExitCode
		{
			get{return exitCode;}
		}

		public Module ExitModule
		{
			get{return exitModule;}
		}

		public int WindowsUserId
		{
			get{return windowsUserId;}
			set{windowsUserId = value;}
		}

		public string DomainUserName
		{
			get{return domainUserName;}
			set{domainUserName = value;}
		}

		public string WindowsUserFullName
		{
			get{return windowsUserFullName;}
			set{windowsUserFullName = value;}
		}

		public ArrayList StatusLogs
		{
			get{return statusLogs;}
		}
		#endregion

		//****************************************************************************
		//****************************************************************************
		#region Standard Calls

		public Schedule()
		{
		}
		
		/// <summary>
		/// The id is stored before loading, so it stays on the object even if the load fails.
		/// </summary>
		public bool Load(int scheduleId)
		{
			this.scheduleId = scheduleId;
			return Load();
		}
		public bool Load()
		{
			// Identity must pass DeploymentServerIdentity before any data is read.
			DeploymentServerIdentity.Demand(Identity);

			bool passed = false;
            //get specific value by setting parameters
			string[] parameters = {"schedule"};
			object[] values = {scheduleId};
            //run procedure for results
			DataSet dataSetData = new DataSet("Schedule");
			// Success needs exactly two result tables and exactly one row in the first: the
			// schedule in table 0 and its status log entries in table 1. Any other result leaves
			// the fields unchanged and returns false.
			if(Database.GetDataSet("wc_sel_schedule", parameters, values, ref dataSetData) &&
				dataSetData.Tables.Count == 2 && dataSetData.Tables[0].Rows.Count == 1){
                //give rows from database
				DataRow row = dataSetData.Tables[0].Rows[0];
				// The schedule row has no batch columns, so these are zeroed and a loaded schedule
				// never carries batch settings from an earlier Add on this instance.
				batchSize = 0;
				batchInterval = 0;
				scheduleId = ExpressDatabase.ConvertInt(row["schedule_id"]);
				computerId = ExpressDatabase.ConvertInt(row["computer_id"]);
				computerName = ExpressDatabase.ConvertString(row["computer_name"]);
				jobId = ExpressDatabase.ConvertInt(row["event_id"]);
				jobName = ExpressDatabase.ConvertString(row["job_name"]);
				condition = ExpressDatabase.ConvertInt(row["cond_seq"]);
				nextTask = ExpressDatabase.ConvertInt(row["next_task_seq"]);
				// Nullable date columns become DateTime.MinValue, the class's marker for not set;
				// the same pattern repeats for end_time, broker_time and each log's complete_time.
				object val = row["start_time"];
				if(val != null && !Convert.IsDBNull(val))
					startTime = Convert.ToDateTime(row["start_time"]);
				else
					startTime = DateTime.MinValue;
				val = row["end_time"];
				if(val != null && !Convert.IsDBNull(val))
					endTime = Convert.ToDateTime(val);
				else
					endTime = DateTime.MinValue;
				recur = ExpressDatabase.ConvertInt(row["recur_value"]);
				// The stored int is cast straight to the enum with no range check.
				recurType = (RecurType) ExpressDatabase.ConvertInt(row["recur_type"]);
				statusCode = ExpressDatabase.ConvertInt(row["status_code"]);
				status = ExpressDatabase.ConvertString(row["status"]);
				val = row["broker_time"];
				if(val != null && !Convert.IsDBNull(val))
					brokerTime = Convert.ToDateTime(val);
				else
					brokerTime = DateTime.MinValue;
				defer = ExpressDatabase.ConvertInt(row["defer_mins"]);
				dependantScheduleId = ExpressDatabase.ConvertInt(row["dep_schedule_id"]);
				username = ExpressDatabase.ConvertString(row["user_name"]);
				userFullName = ExpressDatabase.ConvertString(row["user_full_name"]);
				domain = ExpressDatabase.ConvertString(row["domain"]);
				deployHistoryId = ExpressDatabase.ConvertInt(row["redeploy_history_id"]);
				// Any non-zero value means true, so 1 and -1 both read as true.
				int temp = ExpressDatabase.ConvertInt(row["initial_deployment"]);
				initialDeployment = (temp == 0? false : true);
				callingJob = ExpressDatabase.ConvertInt(row["calling_event"]);
				temp = ExpressDatabase.ConvertInt(row["rip_replace_event"]);
				packageReplace = (temp == 0? false:true);
				exitCode = ExpressDatabase.ConvertInt(row["exit_code"]);
				exitModule = (Module) ExpressDatabase.ConvertInt(row["exit_module"]);
				// Cleared only inside the success branch, so a failed Load keeps the entries from
				// the previous successful load.
				StatusLogs.Clear();
				StatusLog log;
				foreach(DataRow dr in dataSetData.Tables[1].Rows){
					log = new StatusLog();
					log.LogId = ExpressDatabase.ConvertInt(dr["log_id"]);
					log.HistoryId = ExpressDatabase.ConvertInt(dr["history_id"]);
					log.Level = (StatusLog.StatusLevel) ExpressDatabase.ConvertInt(dr["level"]);
					log.StatusCode = ExpressDatabase.ConvertInt(dr["status_code"]);
					log.Status = ExpressDatabase.ConvertString(dr["status"]);
					log.module = (Module) ExpressDatabase.ConvertInt(dr["module"]);
					val = dr["complete_time"];
					if(val != null && !Convert.IsDBNull(val))
						log.CompleteTime = Convert.ToDateTime(val);
					else
						log.CompleteTime = DateTime.MinValue;
					StatusLogs.Add(log);
				}
				
				passed = true;
			}

			// The error text comes from the database helper's last call.
			if(!passed)
				errorMessage = Database.ErrorMessage;
			return passed;
		}
		//overloaded update
		public bool Update(int scheduleId, int computerId, int jobId, DateTime startTime, long recur, RecurType recurType, long defer, int dependantScheduleId)
		{
			// Writes the fields directly, so the ComputerId and JobId checks and the zone
			// conversion of SetStartTime are skipped; startTime must already be server local time.
			// The parameterless Update then saves them.
			this.scheduleId = scheduleId;
			this.computerId = computerId;
			this.jobId = jobId;
			this.startTime = startTime;
			this.recur = recur;
			this.recurType = recurType;
			this.defer = defer;
			this.dependantScheduleId = dependantScheduleId;
			return this.Update();
		}

		/// <summary>
		/// Works only on its arguments, not on the instance fields; returns true when the procedure
		/// reports at least one affected row.
		/// </summary>
		public bool SetDependantScheduleId(int scheduleId, int dependantId){
			string[] parameters = {"schedule", "dependant"};
			object[] values = {scheduleId, dependantId};
			return Database.ExecuteNonQuery("wc_upd_dep_sched_id", parameters, values) > 0;
		}

		/// <summary>
		/// Sends both id lists as comma-joined strings. Table 0 yields domain names, which are
		/// added to the caller's list when non-empty and not already there. Table 1 decides the
		/// result: with several rows only the last one counts, true when its first column is above
		/// 0, and with no rows the result is false.
		/// </summary>
		public bool GetRequiredDomains(ArrayList jobids, ArrayList compids, ref ArrayList requiredDomains){
			bool returnFlag=false;
			DataSet dataSetData = new DataSet();
			string[] parameters = {"jobids","compids"};
			object[] values = {this.getQueryIDList(jobids), this.getQueryIDList(compids)};
			Database.GetDataSet("wc_sel_required_domains", parameters, values, ref dataSetData, "DomainName");
			string sDomainName = "";
			foreach(DataRow row in dataSetData.Tables[0].Rows)
			{
				sDomainName = row[0].ToString();
				if(!sDomainName.Equals("") && (!requiredDomains.Contains(sDomainName)))
				{
					requiredDomains.Add(sDomainName);
				}
			}
			foreach(DataRow row in dataSetData.Tables[1].Rows)
			{
				returnFlag = (ExpressDatabase.ConvertInt(row[0])>0);
			}
			return returnFlag;
		}

		/// <summary>
		/// Joins the items with commas and drops the trailing one: [3, 7, 9] gives "3,7,9", [5]
		/// gives "5", and an empty list gives "" because the trim runs only when something was
		/// appended.
		/// </summary>
		private string getQueryIDList(ArrayList arrList){
			string strIDs = "";
			for(int i=0;i<arrList.Count;i++)
			{
				strIDs = strIDs + arrList[i] + ",";
			}
			if(strIDs.Length > 0)
			{
				strIDs = strIDs.Substring(0,strIDs.Length-1);
			}
			return strIDs;
		}
		/// <summary>
		/// Appends new, non-empty domain names from the procedure's first table to the caller's
		/// list and always returns true.
		/// </summary>
		public bool GetComputerDomains(ArrayList compids, ref ArrayList requiredDomains)
		{
			DataSet dataSetData = new DataSet();
			string[] parameters = {"compids"};
			object[] values = {this.getQueryIDList(compids)};
			Database.GetDataSet("wc_sel_computer_domains", parameters, values, ref dataSetData, "DomainName");
			string sDomainName = "";
			foreach(DataRow row in dataSetData.Tables[0].Rows)
			{
				sDomainName = row[0].ToString();
				if(!sDomainName.Equals("") && (!requiredDomains.Contains(sDomainName)))
				{
					requiredDomains.Add(sDomainName);
				}
			}
			return true;
		}
		/// <summary>
		/// Builds the available domains from the domain column, skipping empty names, then adds
		/// each required domain that is not available and not already in missingDomains.
		/// ArrayList.Contains compares strings with Equals, so "Example" and "example" count as
		/// different domains.
		/// </summary>
		public void CheckForMissingDomain(ArrayList requiredDomains, ref ArrayList missingDomains)
		{
			string sDomainName = "";
			DataSet dsADCredential = new DataSet();
			Database.GetDataSet("wc_sel_available_domains", null, null, ref dsADCredential);
			ArrayList dmains = new ArrayList();
			foreach(DataRow row in dsADCredential.Tables[0].Rows)
			{
				sDomainName = row["domain"].ToString();
				if(!sDomainName.Equals(""))
				{
					dmains.Add(sDomainName);
				}
			}
			for(int i=0;i<requiredDomains.Count;i++)
			{
				sDomainName = requiredDomains[i].ToString();
				if(!dmains.Contains(sDomainName) && !missingDomains.Contains(sDomainName))
				{
					missingDomains.Add(sDomainName);
				}
			}
		}
		/// <summary>
		/// Saves the current fields for scheduleId and then notifies the engine. On success it also
		/// refreshes the Windows user link in the schedule info.
		/// </summary>
		public bool Update()
		{
			ArrayList computerIds = new ArrayList();
			computerIds.Add(computerId);
			ArrayList jobIds = new ArrayList();
			jobIds.Add(jobId);
            //run procedure for results
			string[] parameters = {"jobId"};
			object[] values = {jobId};
			DataSet dataSetData = new DataSet();
			// Return-handler jobs join the demanded list only when the lookup succeeds with
			// exactly one table.
			if(Database.GetDataSet("wc_sel_return_handler_jobs",parameters, values, ref dataSetData)
				&& dataSetData.Tables.Count == 1){
				foreach(DataRow row in dataSetData.Tables[0].Rows){
						jobIds.Add(Convert.ToInt32(row["job"]));
				}
			}
			// Permission for this schedule's computer, its job and the job's return handlers is
			// demanded before anything is written; if the demand throws, nothing is saved.
			DeploymentServerPermission.Demand(Identity, computerIds, jobIds);

			parameters = new string[]{"schedule","computer","job","startTime","recur","recurType","defer","dependantScheduleId"};
			// Cuts the time to the whole minute: 10:15:42.357 first loses 42 seconds and then 357
			// milliseconds, becoming 10:15:00.000. MinValue has zero seconds and milliseconds, so
			// it passes through unchanged.
			startTime = startTime.Subtract(TimeSpan.FromSeconds(startTime.Second));
			startTime = startTime.Subtract(TimeSpan.FromMilliseconds(startTime.Millisecond));
			object oStartTime = startTime;
			// The unset marker reaches the procedure as a database null rather than as year 1.
			if(DateTime.Compare(this.startTime, DateTime.MinValue) == 0)
				oStartTime = Convert.DBNull;
			values = new object[]{scheduleId, computerId, jobId, oStartTime, recur, (int) recurType, defer, dependantScheduleId};
            //execute procedure for results
			int changed = Database.ExecuteNonQuery("wc_upd_schedule", parameters, values);
			// The engine notice goes out whether or not a row changed: a cleared start time is
			// reported as a deleted schedule for this computer, and otherwise the engine is asked
			// to recheck schedules.
			if(DateTime.Compare(this.startTime, DateTime.MinValue) == 0)
				Engine.SendDeletedSchedule(computerIds);
			else
				Engine.CheckSchedules(true);		
			if(changed == 0)
				errorMessage = Database.ErrorMessage;
			else{
				// On success an empty DomainUserName is first filled from GetDomainUser, then the
				// Windows user is looked up or created and written to the schedule info.
				if(this.DomainUserName =="")
					this.DomainUserName = GetDomainUser();

				this.WindowsUserId = this.GetSystemLoggedOnUserId();
				this.UpdateWindowsUserId(this.scheduleId,this.windowsUserId);
			}
			return changed > 0;
		}
		/// <summary>
		/// Needs only the identity check, with no per-computer or per-job permission; the result
		/// table is named Schedules.
		/// </summary>
		public DataSet List()
		{
			DeploymentServerIdentity.Demand(Identity);
			
			string[] parameters = {};
			object[] values = {};
			DataSet dataSetData = new DataSet();
			Database.GetDataSet("wc_sel_schedules", parameters, values, ref dataSetData, "Schedules");
			return dataSetData;
		}

		/// <summary>
		/// Same identity check, for a single schedule through wc_sel_schedule1.
		/// </summary>
		public DataSet List(int scheduleID)
		{
			DeploymentServerIdentity.Demand(Identity);
			
			string[] parameters = {"schedule"};
			object[] values = {scheduleID};
			DataSet dataSetData = new DataSet();
			Database.GetDataSet("wc_sel_schedule1", parameters, values, ref dataSetData, "Schedules");
			return dataSetData;
		}

		/// <summary>
		/// Returns the raw status log rows in a table named ScheduleStatus, while Load turns the
		/// same kind of data into StatusLog objects.
		/// </summary>
		public DataSet GetStatusLogs(int scheduleId)
		{
			DeploymentServerIdentity.Demand(Identity);

			string[] parameters = {"schedule_id"};
			object[] values = {scheduleId};
			DataSet dataSetData = new DataSet();
			Database.GetDataSet("wc_sel_schedule_status_log", parameters, values, ref dataSetData, "ScheduleStatus");
			return dataSetData;
		}
		public bool Remove(int scheduleId)
		{
			// A separate Schedule with the same Identity loads the target, so its job and computer
			// can be demanded without touching this instance's fields.
			Schedule schedule = new Schedule();
			schedule.Identity = Identity;
			schedule.Load(scheduleId);
			
			ArrayList jobIds = new ArrayList();
			jobIds.Add(schedule.JobId);
			ArrayList computerIds = new ArrayList();
			computerIds.Add(schedule.ComputerId);
            //run procedure for results
			string[] parameters = {"jobId"};
			object[] values = {schedule.jobId};
			DataSet dataSetData = new DataSet();
            //demand all computer and job id's for passed schedule
			if(Database.GetDataSet("wc_sel_return_handler_jobs",parameters, values, ref dataSetData)
				&& dataSetData.Tables.Count == 1){
				foreach(DataRow row in dataSetData.Tables[0].Rows){
						jobIds.Add(Convert.ToInt32(row["job"]));
				}
			}
			// The demand covers the loaded schedule's computer, its job and that job's return
			// handlers; the delete runs only after it.
			DeploymentServerPermission.Demand(Identity, computerIds, jobIds);

			string[] removeParameters = new string[]{"schedule_id"};
			object[] removeValues = new object[]{scheduleId};
			// The delete goes by the scheduleId argument. The config-event cleanup and the
			// engine's deleted-schedule notice follow only when at least one row was deleted, and
			// the cleanup reuses the jobId parameters built for the handler lookup.
			bool results = (Database.ExecuteNonQuery("del_event_schedule",removeParameters, removeValues) > 0);
			if(results) {
				Database.ExecuteNonQuery("wc_del_config_event_for_live_schedule",parameters, values);
				ArrayList arr= new ArrayList();
				arr.Add(schedule.ComputerId);
				Engine.SendDeletedSchedule(arr);
			}
			return results;
		}

		/// <summary>
		/// Reuses one Schedule and one Job object for every id, so each pass overwrites the
		/// previous load. For each schedule that loads, each Configure task in its job has its
		/// computer configuration loaded, and a Domain-member configuration whose domain is neither
		/// registered nor already listed adds that domain name once.
		/// </summary>
		public ArrayList ListMissingDomainAccounts(ArrayList scheduleIds) {
			ArrayList missingDomains = new ArrayList();
            //initialize objets and identity
			Schedule sched = new Schedule();
			sched.Identity = this.Identity;
			Job jobObj = new Job();
			jobObj.Identity = this.Identity;
            //initialize dataset and query to get the list of registerd domains
			DomainAccount da = new DomainAccount();
			da.Identity = this.Identity;
			// Registered domains come from the first table of DomainAccount.List; the
			// Rows.Contains check below searches that table's primary key, which
			// DataRowCollection.Contains requires.
			DataSet registeredDomains = da.List();
			//loop for all incoming schedule id's
			foreach(int id in scheduleIds) {
				//if the schedule has been loaded
				if(sched.Load(id)){
					DataSet ds = jobObj.Load(sched.JobId);
					//if table exists and the task count > 0
					if(ds.Tables.Contains("Task") && ds.Tables["Task"].Rows.Count > 0){
						//foreach task in the DataSet
						foreach (DataRow row in ds.Tables["Task"].Rows) {
							//if the task type is Configure("select user account and membership")
							if(ExpressDatabase.ConvertInt(row["task_type"])== (int) Job.TaskType.Configure) {
                                //query to load computer configuration
								ComputerConfigurationData ccData = new ComputerConfigurationData();
								if(ccData.Load(ExpressDatabase.ConvertInt(row["event_id"]), ExpressDatabase.ConvertInt(row["cond_seq"]), ExpressDatabase.ConvertInt(row["task_seq"]),sched.ComputerId)) {
                                    //if the computer member type is domain and the name is not already added and the domain is not registered
									if(ccData.DomainMember == AxConfiguration.DomainMembership.Domain && !missingDomains.Contains(ccData.DomainName) && !registeredDomains.Tables[0].Rows.Contains(ccData.DomainName))
										missingDomains.Add(ccData.DomainName);
								}
							}
						}
					}
				}
			}
			return missingDomains;
		}

        /// <summary>
        /// Schedules the jobs on the computers using the internal data
        /// </summary>
        /// <param name="scheduleIds"></param>
        /// <param name="computerIds"></param>
        /// <param name="jobIds"></param>
        /// <param name="type"></param>
        /// <returns></returns>
		public bool Add(ref ArrayList scheduleIds, ArrayList computerIds, ArrayList jobIds, ScheduleType type)
		{
			// Empty computer or job lists return false before any permission check or database
			// work.
			if(computerIds.Count == 0 || jobIds.Count == 0)
				return false;
			// Picks the insert time. With RunNow, a current time of 10:15:42.357 becomes
			// 10:15:00.000. With Schedule, startTime is cut to the minute and MinValue stays
			// MinValue. With DoNotSchedule the time is kept here but replaced by a database null
			// at insert.
			DateTime time = this.startTime;
			switch(type){
				case ScheduleType.RunNow:
					time = System.DateTime.Now;
					time = time.Subtract(TimeSpan.FromSeconds(time.Second));
					time = time.Subtract(TimeSpan.FromMilliseconds(time.Millisecond));
					break;
				case ScheduleType.Schedule:
					if(this.startTime != DateTime.MinValue)
						time = time.Subtract(TimeSpan.FromSeconds(time.Second));
					time = time.Subtract(TimeSpan.FromMilliseconds(time.Millisecond));
					break;
			}
			bool returnFlag = true;


			// Collects the requested jobs plus each job's return-handler jobs without duplicates:
			// requested [5, 6], where 5's handler is 6 and 6's is 8, gives [5, 6, 8]. Only this
			// wider list is demanded; the insert still sends just the requested jobs.
			ArrayList jobsList = new ArrayList();

			string[] parameters = {"jobId"};
			foreach(int id in jobIds){
				if (jobsList.IndexOf(id) == -1)
					jobsList.Add(id);
				object[] values = {id};
				DataSet dataSetData = new DataSet();
				if(Database.GetDataSet("wc_sel_return_handler_jobs",parameters, values, ref dataSetData)
					&& dataSetData.Tables.Count == 1){
				foreach(DataRow row in dataSetData.Tables[0].Rows)
					{
						int tempid = Convert.ToInt32(row["job"]);
						if (jobsList.IndexOf(tempid) == -1)
							jobsList.Add(tempid);
					}
				}
			}

			// Permission must cover every listed computer, including ids that are skipped later as
			// invalid.
			DeploymentServerPermission.Demand(Identity, computerIds, jobsList);

			// Only InvalidCastException is caught, for example an unboxing failure in a foreach
			// over the ids; it sets errorMessage and returns false even if some schedules were
			// already inserted.
			try{
				if(DomainUserName == "")
					DomainUserName = GetDomainUser();
                //get id of logged on system account to set the user
				windowsUserId = GetSystemLoggedOnUserId();
				// batchCount counts valid computers only. With batchSize 2, batchInterval 15 and
				// five valid computers starting at 10:00, they get 10:00, 10:00, 10:15, 10:15 and
				// 10:30: the third computer raises the count to 3, which resets it to 1 and moves
				// the time on.
				int batchCount = 0;
				int configItemId = 0;
                foreach (int id in computerIds)
				{
					//if the id can be matched in the list of computers
					if(Computer.IsComputerId(id)){
						batchCount++;
						if (batchSize > 0 && batchCount > batchSize){
							batchCount = 1;
							if(type != ScheduleType.DoNotSchedule)
    							time = time.AddMinutes(batchInterval);
						}

                        //set up the parameters to pass to the procedure in a string and object array
						string[] insertParameters = {"jobIds","computerId","userId", "deferMins", "startTime", "recur", "recurType", "windowsUserId"};
						// Each computer gets one insert carrying all requested jobs as a
						// comma-separated list; userId falls back to -1 when there is no Identity,
						// and DoNotSchedule sends a null start time.
						object[] insertValues = {ExpressDatabase.ConvertToCommaSeperated(jobIds), id, (Identity != null? Identity.Id : -1), defer, (type == ScheduleType.DoNotSchedule? Convert.DBNull: time), recur, recurType,windowsUserId};
						DataSet dataSetData = new DataSet("Schedule");
                        //run procedure for output
						Database.GetDataSet("wc_ins_schedule",insertParameters, insertValues, ref dataSetData);
						// Every returned row is read: a null scheduleId makes the whole call
						// return false while other rows still add their ids, and a non-zero
						// configItemId is collected.
						foreach (DataRow row in dataSetData.Tables[0].Rows)
						{
							//if an id was returned
							if(!Convert.IsDBNull(row["scheduleId"])){
                                //set schedule id and add to list of schedule id's
								scheduleId = ExpressDatabase.ConvertInt(row["scheduleId"]);
								scheduleIds.Add(scheduleId);
							}else
								returnFlag = false;
							if(!Convert.IsDBNull(row["configItemId"])){
                                //add the config item id to the list of config item id's
								configItemId = ExpressDatabase.ConvertInt(row["configItemId"]);
								if(configItemId!=0){
								    arrayConfigItemId.Add(configItemId);
								}
							}
						}
					}
				}
				// The engine and console are notified once, after all inserts, not per computer.
				Engine.CheckSchedules(true);
				Console.RefreshNotify();
			}catch(InvalidCastException ex){
				errorMessage = ex.Message;
				return false;
			}

			return returnFlag;
		}
		/// <summary>
		/// Sets the internal data and calls Add()
		/// </summary>
		/// <param name="scheduleIds"></param>
		/// <param name="computerIds"></param>
		/// <param name="jobIds"></param>
		/// <param name="type"></param>
		/// <returns></returns>
		public bool Add(ref ArrayList scheduleIds, ArrayList computerIds, ArrayList jobIds, DateTime startTime,
			TimeZone zone, long recur, RecurType recurType, long defer, long batchSize, long batchInterval,
			ScheduleType type)
		{
			// Converts the start time to server time and stores recur, defer and the batch
			// settings on the instance before delegating, so they stay set for later calls on this
			// object.
			SetStartTime(startTime, zone);
			this.recur = recur;
			this.recurType = recurType;
			this.defer = defer;
			this.batchSize = batchSize;
			this.batchInterval = batchInterval;
			return Add(ref scheduleIds, computerIds, jobIds, type);
		}

		/// <summary>
		/// Inclusive range check: MinScheduleId and MaxScheduleId themselves pass, and a value one
		/// below or one above fails.
		/// </summary>
		public static bool IsScheduleId(int id){
			return id >= (int)IdRanges.MinScheduleId && id <= (int)IdRanges.MaxScheduleId;
		}
		#endregion

		#region Windows users
    /// <summary>
    /// Overloaded method of SetSystemLoggedOnUser() pushes the domainUserName and windowsUserFullName in the object
    /// </summary>
    /// <param name="domainUserName"></param>
    /// <param name="windowsUserFullName"></param>
    /// <returns></returns>
		public int SetSystemLoggedOnUser(string domainUserName,string windowsUserFullName) {
			this.domainUserName = domainUserName;
			this.windowsUserFullName = windowsUserFullName;
			return SetSystemLoggedOnUser();
		}
    /// <summary>
    /// Function to create a new row in wc_ins_loggedon_users and return the id
    /// </summary>
    /// <param></param>
    /// <returns></returns>
		public int SetSystemLoggedOnUser() {
			// Returns the id produced by wc_ins_loggedon_users, or 0 when the procedure returns
			// nothing or a database null. The scalar is cast straight to int, so it must come back
			// as a boxed int.
			string[] parameters = {"user_name","full_name"};
        //set up parameters to pass as a string array and pass username and fullname as object array
			object[] values = {domainUserName,windowsUserFullName};
			object scalarTemp = Database.ExecuteScalar("wc_ins_loggedon_users",parameters,values);
			int nWindowsUserId = 0;
			if(null != scalarTemp && !Convert.IsDBNull(scalarTemp))
				nWindowsUserId = (int)scalarTemp;

			return nWindowsUserId;
		}
    /// <summary>
    /// Gets the id for a windows user based on username returns id
    /// </summary>
    /// <param></param>
    /// <returns></returns>
		public int GetSystemLoggedOnUserId() {
			// Looks up the user row by domainUserName and returns its id. When there is none and
			// the name is non-empty, the full name is read through LDAP and stored on the
			// instance, and a new row is inserted whose id is returned. An empty name with no
			// match gives 0.
			string[] parameters = {"user_name"};
        //set up parameters to pass as a string array and pass domainusername as object array
			string[] values = {this.domainUserName};
		    
			object scalarTemp = Database.ExecuteScalar("wc_sel_loggedon_users",parameters,values);
			int nWindowsUserId = 0;
			if(null != scalarTemp && !Convert.IsDBNull(scalarTemp))
				nWindowsUserId = (int)scalarTemp;
			else if(domainUserName != ""){
            //if there was no row set which reflects windowsUserId
				string[] user = domainUserName.Split('\\');
				// Needs a backslash: "EXAMPLE\someuser" gives domain "EXAMPLE" and user
				// "someuser", while a name without one splits into a single element and user[1]
				// throws IndexOutOfRangeException.
				this.windowsUserFullName = GetUserFullName(user[0],user[1]);
				nWindowsUserId = this.SetSystemLoggedOnUser(domainUserName, windowsUserFullName);
			}
			return nWindowsUserId;
		}
    /// <summary>
    /// Add a row to wc_ins_schedule_info using schedule id and windows user id,returns as successful with true
    /// </summary>
    /// <param name="scheduleId"></param>
    /// <param name="windowsUserId"></param>
    /// <returns></returns>
		public bool AddWindowsUserId(int scheduleId,int windowsUserId)
		{
        //create a bool
			bool success = true;
        //set up parameters to pass as a string array and pass scheduleId and windowsUserId as object array
			string[] parameters = {"schedule_id", "user_id"};
			// Links a schedule to a Windows user through wc_ins_schedule_info; zero affected rows
			// records the database error and returns false. It does the same as the two-argument
			// SaveScheduleJobInfo but is public.
			object[] values = {scheduleId, windowsUserId};
        // if no data was returned, error
			if(Database.ExecuteNonQuery("wc_ins_schedule_info", parameters, values) == 0) {
				errorMessage = Database.ErrorMessage;
				success = false;
			}
        //return bool
			return success;
		}
    /// <summary>
    /// Add a row to wc_ins_schedule_info using schedule id and windows user id,returns as successful with true
    /// </summary>
    /// <param name="scheduleId"></param>
    /// <param name="windowsUserId"></param>
    /// <returns></returns>
		private bool SaveScheduleJobInfo(int scheduleId,int windowsUserId){
        //create a bool
			bool success = true;
        //set up parameters to pass as a string array and pass scheduleId and windowsUserId as object array	
			string[] parameters = {"schedule_id", "user_id"};
			// Same insert as AddWindowsUserId, callable only from inside this class.
			object[] values = {scheduleId, windowsUserId};
        // if no data was returned, error
			if(Database.ExecuteNonQuery("wc_ins_schedule_info", parameters, values) == 0) {
				errorMessage = Database.ErrorMessage;
				success = false;
			}	

			return success;
		}
    /// <summary>
    /// Add a row to wc_ins_schedule_info using schedule id, windows user id, and appId, returns as successful with true
    /// </summary>
    /// <param name="scheduleId"></param>
    /// <param name="windowsUserId"></param>
    /// <param name="appID"></param>
    /// <returns></returns>
		private bool SaveScheduleJobInfo(int scheduleId,int windowsUserId, int appID){
        //create a bool.
			bool success = true;
        //set up parameters to pass as a string array and pass scheduleId, windowsUserId, and appid as object array
			string[] parameters = {"schedule_id", "user_id", "app_id"};
			// Also stores the registered application's id in the schedule info row; ScheduleJob
			// calls it for every schedule it creates.
			object[] values = {scheduleId, windowsUserId, appID};
        // if no data was returned, error
			if(Database.ExecuteNonQuery("wc_ins_schedule_info", parameters, values) == 0) {
				errorMessage = Database.ErrorMessage;
				success = false;
			}	

			return success;
		}
    /// <summary>
    /// update the wc_schedule_info using schedule id and windows user id
    /// </summary>
    /// <param name="scheduleId"></param>
    /// <param name="windowsUserId"></param>
    /// <returns></returns>
		public bool UpdateWindowsUserId(int scheduleId, int windowsUserId)
		{
        //create a bool
			bool success = true;
        //set up parameters to pass as a string array and pass scheduleId and windowsUserId as object array
			string[] parameters = {"schedule_id", "user_id"};
			// Updates the existing schedule info row instead of inserting one; Update calls it
			// after a successful save.
			object[] values = {scheduleId, windowsUserId};
        // if no data was updated, error
			if(Database.ExecuteNonQuery("wc_upd_schedule_info", parameters, values) == 0) {
				errorMessage = Database.ErrorMessage;
				success = false;
			}

			return success;
		}
    /// <summary>
    /// get LDAP user info from the server
    /// </summary>
    /// <param name="domain"></param>
    /// <param name="userName"></param>
    /// <returns></returns>
		public string GetUserFullName(string domain,string userName)
		{
			// Asks LdapAuthentication, built for the given domain, for the user's full name,
			// passing the domain to both the constructor and the call.
			string fullName = "";
			LdapAuthentication ldapAuth = new LdapAuthentication(domain);
			fullName = ldapAuth.GetFullUserName(userName, domain);
			return fullName;
		}

		//*************************************************************
		//Denied security functions//
		//*************************************************************
    /// <summary>
    /// Function identifies all computer Id's that donot have the right permission
    /// </summary>
    /// <param name="compIds"></param>
    /// <param name="jobIds"></param>
    /// <returns></returns>
        public ArrayList GetDeniedScheduleComputers(ArrayList compIds, ArrayList jobIds){
			// Tests each computer on its own against the job set widened with return-handler jobs,
			// and lists the computers whose demand throws RbsSecurityException; other exceptions
			// propagate. The job list is rebuilt for every computer.
			ArrayList deniedComps = new ArrayList();
			ArrayList temp = new ArrayList();
        //foreach comp Id it checks the access
			foreach(int id in compIds){
				temp.Clear();
				temp.Add(id);
				try{
					ArrayList jobsList = new ArrayList();

					string[] parameters = {"jobId"};
					foreach(int tempJobId in jobIds){
						if (jobsList.IndexOf(tempJobId) == -1)
							jobsList.Add(tempJobId);
						object[] values = {tempJobId};
						DataSet dataSetData = new DataSet();
						if(Database.GetDataSet("wc_sel_return_handler_jobs",parameters, values, ref dataSetData)
							&& dataSetData.Tables.Count == 1){
							foreach(DataRow row in dataSetData.Tables[0].Rows)
							{
								int tempid = Convert.ToInt32(row["job"]);
								if (jobsList.IndexOf(tempid) == -1)
									jobsList.Add(tempid);
							}
						}
					}

					DeploymentServerPermission.Demand(Identity, temp, jobsList);
				}catch(RbsSecurityException e){
                    //if there is a security exception, add computer id to denied list of comp id's
					deniedComps.Add(id);
					// errorMessage keeps only the first denial's message.
					if(deniedComps.Count ==1)
						errorMessage = e.Message;
				}
			}
			return deniedComps;
		}
    /// <summary>
    /// Function identifies all job Id's that donot have the right permission to be scheduled
    /// </summary>
    /// <param name="jobIds"></param>
    /// <returns></returns>
		public ArrayList GetDeniedScheduleJobs(ArrayList jobIds){
			// Checks the ScheduleJob permission for each job on its own, with no computer and no
			// return-handler jobs involved; errorMessage gets the first denial's message.
			ArrayList deniedJobs = new ArrayList();
			foreach(int id in jobIds){
				try{
					DeploymentServerPermission.Demand(Identity, DeploymentServerPermission.PermissionType.ScheduleJob, id);
				}catch(RbsSecurityException e){
					deniedJobs.Add(id);
                    if(deniedJobs.Count ==1){
						errorMessage = e.Message;
                    }
				}
			}
			return deniedJobs;
		}

		/// <summary>
		/// The parameter named arrayConfigItemId hides the field of the same name, so only the
		/// passed list is used, sent as comma-joined ids. The password is encrypted with
		/// AESPassword before it is sent, and true means at least one row changed.
		/// </summary>
		public bool SetConfigData(ArrayList arrayConfigItemId, string Domain, string Username, string Password)
		{
            //encrypt the password before it is stored
			Password = AESPassword.Encrypt(Password);
			string[] parameters = new string[]{"ConfigItemId","Domain","Username","Password"};
			object[] values = new object[]{this.getQueryIDList(arrayConfigItemId),Domain,Username,Password};
			int result = Database.ExecuteNonQuery("wc_upd_config_item_data",parameters, values);
			return (result>0);
		}

		//Singlular version of shcedule add.
		public bool Add(ref ArrayList scheduleIds, int computerId, int jobId, ScheduleType type)
		{
			// Single-computer, single-job version: permission covers only the given ids, with no
			// return-handler jobs. When Job.IsJobId or Computer.IsComputerId rejects its id,
			// nothing is inserted and true is still returned.
			DateTime time = this.startTime;
			switch(type){
				case ScheduleType.RunNow:
					time = System.DateTime.Now;
					time = time.Subtract(TimeSpan.FromSeconds(time.Second));
					time = time.Subtract(TimeSpan.FromMilliseconds(time.Millisecond));
					break;
				case ScheduleType.Schedule:
					if(this.startTime != DateTime.MinValue)
						time = time.Subtract(TimeSpan.FromSeconds(time.Second));
					time = time.Subtract(TimeSpan.FromMilliseconds(time.Millisecond));
					break;
			}

			bool returnFlag = true;
			ArrayList compIds = new ArrayList();
			ArrayList jobIds = new ArrayList();
			compIds.Add(computerId);
			jobIds.Add(jobId);
			DeploymentServerPermission.Demand(Identity, compIds, jobIds);

			try{
				if(DomainUserName == "")
					DomainUserName = GetDomainUser();
				windowsUserId = GetSystemLoggedOnUserId();
					int configItemId = 0;
					if (Job.IsJobId(jobId))
					{
						// batchCount starts at 0 for this one computer and reaches only 1, which
						// never exceeds a positive batchSize, so batching never moves the time
						// here.
						int batchCount = 0;

						if (Computer.IsComputerId(computerId))
						{
							batchCount++;
							if (batchSize > 0 && batchCount > batchSize) 
							{
								batchCount = 1;
								if(type != ScheduleType.DoNotSchedule)
									time = time.AddMinutes(batchInterval);
							}

							string[] parameters = {"jobIds",
									  "computerId",
									  "userId",
									  "deferMins",
									  "startTime",
									  "recur",
									  "recurType",
									  "windowsUserId"
								  };
							object[] values = {
								  jobId.ToString(), computerId, (Identity != null? Identity.Id : -1), defer,
								  (type == ScheduleType.DoNotSchedule? Convert.DBNull : time), recur, recurType, windowsUserId
							  };
							DataSet dataSetData = new DataSet("Schedule");
							Database.GetSafeDataSet("wc_ins_schedule", parameters, values, ref dataSetData);
							// The result counts only when exactly one table with one row comes
							// back; a null scheduleId in that row does not fail the call, unlike
							// in the multi-computer Add.
							if(dataSetData.Tables.Count == 1 && dataSetData.Tables[0].Rows.Count == 1){
								DataRow row = dataSetData.Tables[0].Rows[0];
								if(!Convert.IsDBNull(row["configItemId"])){
									configItemId = ExpressDatabase.ConvertInt(row["configItemId"]);
									if(configItemId!=0){
									  arrayConfigItemId.Add(configItemId);
									}
								}
								if(!Convert.IsDBNull(row["scheduleId"])){
									scheduleId = ExpressDatabase.ConvertInt(row["scheduleId"]);
									scheduleIds.Add(scheduleId);
								}
							}else
								returnFlag = false;
						}
					}
				Engine.CheckSchedules(true);
				Console.RefreshNotify();
			}catch(InvalidCastException ex){
				errorMessage = ex.Message;
				return false;
			}

			return returnFlag;
		}
		/// <summary>
		/// A blank or whitespace-only alias or description throws a required-field error. With
		/// overwrite the registration is saved without checking the alias; otherwise an alias whose
		/// id is above 0 throws an already-registered error.
		/// </summary>
		public bool RegisterExternalApp(string alias, string description, string app_path, bool overwrite){
			bool result = false;
			if(alias.Trim().Equals("") || description.Trim().Equals(""))
				throw new CustomException(resources.GetString("RequiredField"), ErrorLevel.Error, ExceptionType.RequiredField);
			if(overwrite){
				result = SaveExternalAppReg(alias, description, app_path);
			}else{
				if(GetExternalAppID(alias)>0)
					throw new CustomException(String.Format(resources.GetString("ApplicationRegistered"),alias),ErrorLevel.Error, ExceptionType.ApplicationAlreadyRegistered);
				result = SaveExternalAppReg(alias, description, app_path);
			}
			return result;
		}

		/// <summary>
		/// Returns the converted scalar from wc_sel_application_id; ScheduleJob and
		/// RegisterExternalApp treat 0 as not registered.
		/// </summary>
		private int GetExternalAppID(String alias){
			string[] parameters = {"alias"};
			object[] values = {alias};
			object result = Database.ExecuteScalar("wc_sel_application_id", parameters, values);
			return ExpressDatabase.ConvertInt(result);
		}

		private bool SaveExternalAppReg(string alias, string description, string app_path){

			bool success = true;
			string[] parameters = {"alias", "description", "app_path"};
			object[] values = {alias, description, app_path};
			// Zero affected rows stores the database error and returns false.
			if(Database.ExecuteNonQuery("wc_ins_application_data",parameters, values) == 0) {
				errorMessage = Database.ErrorMessage;
				success = false;
			}
			return success;
		}


		/// <summary>
		/// Follows the multi-computer Add, but an unregistered application throws a CustomException
		/// before any other work, and each new schedule gets a schedule info row with the Windows
		/// user and the application id. Empty lists return false only after that check.
		/// </summary>
		public bool ScheduleJob(ref ArrayList scheduleIds, ArrayList computerIds, ArrayList jobIds, ScheduleType type, string app_name){
			bool results = true;
			int app_id = GetExternalAppID(app_name);
			if(app_id == 0){
				results = false;
				throw new CustomException(String.Format(resources.GetString("ApplicationNotRegistered"),app_name),ErrorLevel.Information, ExceptionType.ApplicationNotRegistered);
			}
			if(computerIds.Count == 0 || jobIds.Count == 0)
				return false;
			DateTime time = this.startTime;
			switch(type){
				case ScheduleType.RunNow:
					time = System.DateTime.Now;
					time = time.Subtract(TimeSpan.FromSeconds(time.Second));
					time = time.Subtract(TimeSpan.FromMilliseconds(time.Millisecond));
					break;
				case ScheduleType.Schedule:
					if(this.startTime != DateTime.MinValue)
						time = time.Subtract(TimeSpan.FromSeconds(time.Second));
					time = time.Subtract(TimeSpan.FromMilliseconds(time.Millisecond));
					break;
			}

			ArrayList jobsList = new ArrayList();

			string[] parameters = {"jobId"};
			foreach(int id in jobIds){
				if (jobsList.IndexOf(id) == -1)
					jobsList.Add(id);
				object[] values = {id};
				DataSet dataSetData = new DataSet();
				if(Database.GetDataSet("wc_sel_return_handler_jobs",parameters, values, ref dataSetData)
					&& dataSetData.Tables.Count == 1){
				foreach(DataRow row in dataSetData.Tables[0].Rows)
					{
						int tempid = Convert.ToInt32(row["job"]);
						if (jobsList.IndexOf(tempid) == -1)
							jobsList.Add(tempid);
					}
				}
			}

			DeploymentServerPermission.Demand(Identity, computerIds, jobsList);

			try{
				if(DomainUserName == "")
					DomainUserName = GetDomainUser();
				windowsUserId = GetSystemLoggedOnUserId();
				int batchCount = 0;
				int configItemId = 0;
					foreach (int id in computerIds)
					{
						//if the id can be mapped in the computer list
						if(Computer.IsComputerId(id)){
							batchCount++;
							if (batchSize > 0 && batchCount > batchSize) 
							{
								batchCount = 1;
								if(type != ScheduleType.DoNotSchedule)
									time = time.AddMinutes(batchInterval);
							}

							string[] insertParameters = {"jobIds",
									  "computerId",
									  "userId",
									  "deferMins",
									  "startTime",
									  "recur",
									  "recurType",
									  "windowsUserId"
								  };
							object[] insertValues = {ExpressDatabase.ConvertToCommaSeperated(jobIds), id, (Identity != null? Identity.Id : -1), defer,
												  (type == ScheduleType.DoNotSchedule? Convert.DBNull : time), recur, recurType, windowsUserId};
							DataSet dataSetData = new DataSet("Schedule");
							Database.GetSafeDataSet("wc_ins_schedule", insertParameters, insertValues, ref dataSetData);
							// Rows are read only when exactly one table with one row comes back;
							// any other result is skipped without changing the return value.
							if(dataSetData.Tables.Count == 1 && dataSetData.Tables[0].Rows.Count == 1){
								foreach (DataRow row in dataSetData.Tables[0].Rows)
								{
									if(!Convert.IsDBNull(row["scheduleId"])){
										scheduleId = ExpressDatabase.ConvertInt(row["scheduleId"]);
										scheduleIds.Add(scheduleId);
										// A failed info insert marks the call as failed, but the
										// schedule already inserted stays and its id is still
										// added to scheduleIds.
										if(!SaveScheduleJobInfo(scheduleId, windowsUserId, app_id))
											results = false;
									}else
										results = false;
									if(!Convert.IsDBNull(row["configItemId"])){
										configItemId = ExpressDatabase.ConvertInt(row["configItemId"]);
										if(configItemId!=0){
										arrayConfigItemId.Add(configItemId);
										}
									}
								}
							}
						}
					}
				Engine.CheckSchedules(true);
				Console.RefreshNotify();
			}catch(InvalidCastException ex){
				errorMessage = ex.Message;
				return false;
			}

			return results;
		}

		/// <summary>
		/// An empty list returns false without a query; otherwise the result is true when the
		/// procedure's scalar for the comma-joined ids is above 0.
		/// </summary>
		public bool IsSysprepUnSafeComputers(ArrayList compIds){
			if(compIds.Count > 0){
				string[] parameters = {"computerlist"};
				object[] values = {ExpressDatabase.ConvertToCommaSeperated(compIds)};
				object results = Database.ExecuteScalar("wc_sel_sysprep_unsupported_comp", parameters, values);
				return (ExpressDatabase.ConvertInt(results)>0);
			}
			return false;	
		}
		/// <summary>
		/// Same pattern for jobs: an empty list returns false, otherwise the scalar for the
		/// comma-joined job ids must be above 0.
		/// </summary>
		public bool IsSysprepExistJobs(ArrayList jobIds){
			if(jobIds.Count > 0){
				string[] parameters = {"joblist"};
				object[] values = {ExpressDatabase.ConvertToCommaSeperated(jobIds)};
				object results = Database.ExecuteScalar("wc_sel_syspreped_image_tasks", parameters, values);
				return (ExpressDatabase.ConvertInt(results)>0);
			}
			return false;
		}
		#endregion
	}
}
