using System;
using System.IO;
using System.Xml;
using System.Collections;
using Brareza.QUAMELIO.DS;
using Brareza.QUAMELIO.DS.DataSets;
using Brareza.DSSDK;


namespace Brareza.QUAMELIO.DS
{
	/// <summary>
	/// Summary description for Schedules.
	/// </summary>
	[QUAMELIOClass]
	public class ScheduleManagement : ObjectManagement
	{
		// Private objects.
		private Brareza.DSSDK.Schedule schedule;

		// Public Property methods.
		public Brareza.DSSDK.Schedule ScheduleProp
		{
			get { return schedule; }
			set {schedule = value;}
		}
		

		public ScheduleManagement() 
		{
			// Set the API object to a non-communicating state.
			LogMessage("Instantiating an instance of a ScheduleManagement object.", 
				       Logger.Trace, 
				       (int)LogAreaValues.InstantiationLogArea);
			// Every permission check starts out false and stays so until AuthenticateUser succeeds
			// on this instance.
			authenticated = false;
			
			// Failures during connection or setup are logged and then rethrown to the caller.
			try
				{
				// Connect to server and establish communication.
				InitializeRemoting("127.0.0.1");
				
				// Instantiate objects that require initialization data.
				initializeObject();
				}
			catch(Exception e)
				{
				LogMessage(e.Message, 
						   Logger.Error, 
						   (int)LogAreaValues.InstantiationLogArea,
						   e);
				throw;
				}
		}


		private void initializeObject() 
		{
			string method = System.Reflection.MethodBase.GetCurrentMethod().Name;
			LogMessage(method,
					   Logger.Trace,
					   (int)LogAreaValues.InitializationLogArea);
			try
				{
				// This single Schedule object is shared by every method on the instance. Its
				// settings carry over between calls.
				schedule = new Brareza.DSSDK.Schedule();
				}
			catch (Exception e)
				{
				// Don't handle exceptions unless they are critical to all methods.
				throw ThrowGenericAPIException(e,method);
				}
		}//End initializeObject().


		public void AuthenticateUser(string username,string password,string domain)
		{
			// Verify that the passing info is valid.
			// Verify the username.
			string method = System.Reflection.MethodBase.GetCurrentMethod().Name;
			LogMessage(method,
					   Logger.Trace,
					   (int)LogAreaValues.InitializationLogArea);
			// Cleared before validation, so a failed or rejected attempt leaves the object
			// unauthenticated even if an earlier call succeeded.
			authenticated = false;
			// Verify that the passing info is valid.
			if (username == null)
			{
				QUAMELIOInvalidParameterException e = new QUAMELIOInvalidParameterException("username","Invalid username was passed in.");
				throw e;
			}
			if (password == null)
			{
				QUAMELIOInvalidParameterException e = new QUAMELIOInvalidParameterException("password","Invalid password was passed in.");
				throw e;
			}
			// Only the username must be non-empty. An empty password and a null domain are passed
			// on unchecked.
			if (username.Length == 0)
			{
				QUAMELIOInvalidParameterException e = new QUAMELIOInvalidParameterException("username","Invalid username was passed in.");
				throw e;
			}

			try
			{
				// Credentials are stored before authentication is tried, so they stay stored even
				// if AuthenticateObject throws.
				StoreCredentials(username,password,domain);
				AuthenticateObject(this.ScheduleProp);
			}
			catch (Exception e)
			{
				throw ThrowGenericAPIException(e, method);
			}
		}// Close of AuthenticateUser method.
		

		/// <summary>Deletes a job schedule.</summary>
		/// <param name="scheduleID">The ID of the schedule to remove.</param>
		/// <returns>True if the remove is successful, false otherwise.</returns>
		[QUAMELIOMethod]
		public bool DeleteJobSchedule(int scheduleID)
		{
			// Variables.

			// Error handling and logging.
			string method = System.Reflection.MethodBase.GetCurrentMethod().Name;
			LogMessage(method,
					   Logger.Trace,
					   (int)LogAreaValues.InitializationLogArea);

			// Action.
			if (authenticated || 
				!(schedule.IsSecurityEnabled()))
				{
				
				try
					{

						// The server's boolean result is returned unchanged. Any exception is
						// wrapped as a generic API exception.
						return schedule.Remove(scheduleID);
					}
				catch(Exception e)
					{
						throw ThrowGenericAPIException(e,method);
					} 
				}
			else
				throw ThrowRbsException(method);
		}


		/// <summary>Create a job schedule for a particular computer.</summary>
		/// <param name="computerName">The name of the client.</param>
		/// <param name="jobID">The ID of the job to schedule for the client.</param>
		/// <param name="scheduleNow">True means assign the schedule and immediately execute it, False assigns the scedule to be executed at the next matching of criteria.</param>
		/// <param name="applicationName">
		/// Schedules that are associated with this application name will be overwritten with this new 
		/// schedule.  Any schedules associated with other application names will not be affected.
		/// See the documentation for a list of valid alias names (you can refer to any
		/// name within the Alias Name field).
		/// </param>
		/// <param name="scheduleAttributes">
		/// An XML string containing the start time and recurrence schedule attributes for this 
		/// schedule.  The schema for this XML is as follows:
		///  < Schedule_Attributes >
		///	    < Schedule_Attribute_Table >
		///		 < start_time > < /start_time >
		///		 < defer_time > < /defer_time >
		///		 < recurrence_value > < /recurrence_value >	
		///		 < recurrence_type> < /recurrence_type > 
		///		 < batch_size></ batch_size >
		///		 < batch_interval > < /batch_interval >
		///	    < /Schedule_Attribute_Table >
		///  < /Schedule_Attributes >
		/// The following is a rundown of each value:
		/// Start Time:  Calendar date specifying when to execute the procedure.
		/// Defer Time:  Number of minutes from the start time specifying how long to wait before kicking
		/// off the schedule if the client is busy when the start time is reached.
		/// Recurrence Value:  Number of time units for the amount of time that the procedure will be
		/// continually executed once it has been executed the first time.  Note:  This number must be > 0
		/// to actually be set.  Less than 0 sets it to 0 and 0 means to only execute once at the start time.
		/// Recurrence Type:  Time unit type.  Valid values for this field are:  minutes, hours, days, weeks.
		/// Batch Size:  Specifies an amount of computers on which to execute the procedure, at the same
		/// time.  For example you want to notify the user that you are going to test a certain aspect of
		/// their computer in 5 minutes.  You can set a batch size of 5.  Then only 5 computers will be
		/// notified and so on.
		/// Batch Interval:  Specifies how long to wait to notify the next batch of computers after the
		/// previous batch has been completed.  If this is 0 then the next batch will be performed 
		/// immediately.  Any value over 0 means wait for the specified number of minutes.
		/// </param>
		[QUAMELIOMethod]
		public int CreateJobScheduleByName(string computerName, int jobID, bool scheduleNow, string applicationName, string scheduleAttributes)
		{
			// Variables.

			// Error handling and logging.
			string method = System.Reflection.MethodBase.GetCurrentMethod().Name;
			LogMessage(method,
					   Logger.Trace,
					   (int)LogAreaValues.InitializationLogArea);

			// Verify that the passing info is valid.
			computerName = computerName.Trim();
			// A null computerName throws before the try, so the caller gets a raw
			// NullReferenceException rather than an API exception.
			if (computerName.Length == 0)
			{
				QUAMELIOInvalidParameterException e = new QUAMELIOInvalidParameterException("computerName","There must be a computer name to schedule the job to.");
				throw e;
			}
			// Only 0 is rejected; negative IDs pass through to the server.
			if (jobID == 0)
			{
				QUAMELIOInvalidParameterException e = new QUAMELIOInvalidParameterException("jobID","There must be a jobID to create a schedule for.");
				throw e;
			}
			if (applicationName == null || applicationName.Length == 0)
			{
				QUAMELIOInvalidParameterException e = new QUAMELIOInvalidParameterException("applicationName","The application must already be registered with DS.");
				throw e;
			}

			// Action.
			if (authenticated || 
				!(schedule.IsSecurityEnabled()))
				{
				
				try
					{

						// The lookup runs through a separate ComputerManagement object.
						// Credentials are forwarded only when this object holds some, so otherwise
						// the lookup runs unauthenticated.
						ComputerManagement compMgmt = new ComputerManagement();
						
						if (hasCredentials)
						{
							compMgmt.AuthenticateUser(this.Username,this.Password,this.Domain);
						}
						
						int computerID;
						computerID = compMgmt.GetComputerID(computerName, 2);
						// The resolved ID still goes through CreateJobSchedule's own checks and
						// permission test.
						return CreateJobSchedule(computerID, jobID, scheduleNow, applicationName, scheduleAttributes);
					}
				catch(Brareza.DSSDK.CustomException e)
				{
					// Any ApplicationNotRegistered raised inside this block is reported against
					// applicationName, whichever lookup produced it.
					if(e.CustomType	== ExceptionType.ApplicationNotRegistered)
					{
						QUAMELIOInvalidParameterException ex = new QUAMELIOInvalidParameterException("applicationName","The application must already be registered with DS.");
						throw ex;
					}
					else
						throw ThrowGenericAPIException(e,method);
				}
				catch(Exception e)
					{
						throw ThrowGenericAPIException(e,method);
					} 
				}
			else
				throw ThrowRbsException(method);
		}

		


		/// <summary>Create a job schedule for a particular computer.</summary>
		/// <param name="computerID">The ID of the client.</param>
		/// <param name="jobID">The ID of the job to schedule for the client.</param>
		/// <param name="scheduleNow">True means assign the schedule and immediately execute it, False assigns the scedule to be executed at the next matching of criteria.</param>
		/// <param name="applicationName">
		/// Schedules that are associated with this application name will be overwritten with this new 
		/// schedule.  Any schedules associated with other application names will not be affected.
		/// See the documentation for a list of valid alias names (you can refer to any
		/// name within the Alias Name field).
		/// </param>
		/// <param name="scheduleAttributes">
		/// An XML string containing the start time and recurrence schedule attributes for this 
		/// schedule.  The schema for this XML is as follows:
		///  < Schedule_Attributes >
		///	    < Schedule_Attribute_Table >
		///		 < start_time > < /start_time >
		///		 < defer_time > < /defer_time >
		///		 < recurrence_value > < /recurrence_value >	
		///		 < recurrence_type> < /recurrence_type > 
		///		 < batch_size></ batch_size >
		///		 < batch_interval > < /batch_interval >
		///	    < /Schedule_Attribute_Table >
		///  < /Schedule_Attributes >
		/// The following is a rundown of each value:
		/// Start Time:  Calendar date specifying when to execute the procedure.
		/// Defer Time:  Nummber of minutes from the start time specifying how long to wait before kicking
		/// off the schedule if the client is busy when the start time is reached.
		/// Recurrence Value:  Number of time units for the amount of time that the procedure will be
		/// continually executed once it has been executed the first time.  Note:  This number must be > 0
		/// to actually be set.  Less than 0 sets it to 0 and 0 means to only execute once at the start time.
		/// Recurrence Type:  Time unit type.  Valid values for this field are:  minutes, hours, days, weeks.
		/// Batch Size:  Specifies an amount of computers on which to execute the procedure, at the same
		/// time.  For example you want to notify the user that you are going to test a certain aspect of
		/// their computer in 5 minutes.  You can set a batch size of 5.  Then only 5 computers will be
		/// notified and so on.
		/// Batch Interval:  Specifies how long to wait to notify the next batch of computers after the
		/// previous batch has been completed.  If this is 0 then the next batch will be performed 
		/// immediately.  Any value over 0 means wait for the specified number of minutes.
		/// </param>
		/// <returns>The scheduleID or -1 if the schedule was unsuccessful.</returns>
		[QUAMELIOMethod]
		public int CreateJobSchedule(int computerID, int jobID, bool scheduleNow, string applicationName, string scheduleAttributes)
		{
			// Variables.

			// Error handling and logging.
			string method = System.Reflection.MethodBase.GetCurrentMethod().Name;
			LogMessage(method,
					   Logger.Trace,
					   (int)LogAreaValues.InitializationLogArea);

			// Verify that the passing info is valid.
			if (computerID == 0)
			{
				QUAMELIOInvalidParameterException e = new QUAMELIOInvalidParameterException("computerID","There must be a computerID to schedule the job to.");
				throw e;
			}
			if (jobID == 0)
			{
				QUAMELIOInvalidParameterException e = new QUAMELIOInvalidParameterException("jobID","There must be a jobID to create a schedule for.");
				throw e;
			}
			if (applicationName == null || applicationName.Length == 0)
			{
				QUAMELIOInvalidParameterException e = new QUAMELIOInvalidParameterException("applicationName","The application must already be registered with DS.");
				throw e;
			}


			// Action.
			if (authenticated || 
				!(schedule.IsSecurityEnabled()))
				{
				
				try
					{
						bool noDefault = false;
						// Set the values for the Schedule object.
						if (scheduleAttributes.Length > 0)
						{
							XmlTextReader stringReader = new XmlTextReader(new StringReader(scheduleAttributes));
							// With no resolver, external DTDs and entities named in the caller's
							// XML are never fetched while the string is read.
							stringReader.XmlResolver = null;
							ScheduleAttributes scheduleAttributesDataset = new ScheduleAttributes();
							scheduleAttributesDataset.ReadXml(stringReader);

							// Only the first row of Schedule_Attribute_Table is read, so any extra
							// rows are ignored. A missing start_time becomes DateTime.MinValue. A
							// present one is parsed with the current culture and tied to the local
							// time zone, so "01/02/2024" can mean a different day on another
							// machine.
							schedule.SetStartTime(scheduleAttributesDataset.Schedule_Attribute_Table[0].Isstart_timeNull()?System.DateTime.MinValue:System.DateTime.Parse(scheduleAttributesDataset.Schedule_Attribute_Table[0].start_time), System.TimeZone.CurrentTimeZone);
							// A missing defer_time becomes 0, and so does a missing
							// recurrence_value on the next line.
							schedule.Defer = scheduleAttributesDataset.Schedule_Attribute_Table[0].Isdefer_timeNull()?0:scheduleAttributesDataset.Schedule_Attribute_Table[0].defer_time;
							schedule.Recur = scheduleAttributesDataset.Schedule_Attribute_Table[0].Isrecurrence_valueNull()?0:scheduleAttributesDataset.Schedule_Attribute_Table[0].recurrence_value;
							// With no recurrence_type, RecurDataType is not assigned. The shared
							// schedule object then keeps whatever unit an earlier call on this
							// instance set.
							if (!scheduleAttributesDataset.Schedule_Attribute_Table[0].Isrecurrence_typeNull())
							{
								string tempString = PrepString(scheduleAttributesDataset.Schedule_Attribute_Table[0].recurrence_type);
								switch (tempString)
								{
									case "minutes":
										schedule.RecurDataType = Brareza.DSSDK.Schedule.RecurType.Minutes;
										break;
									case "hours":
										schedule.RecurDataType = Brareza.DSSDK.Schedule.RecurType.Hours;
										break;
									case "days":
										schedule.RecurDataType = Brareza.DSSDK.Schedule.RecurType.Days;
										break;
									case "weeks":
										schedule.RecurDataType = Brareza.DSSDK.Schedule.RecurType.Weeks;
										break;
									// Any unrecognised unit falls back to Minutes, so a misspelt
									// "day" silently recurs in minutes.
									default:
										schedule.RecurDataType = Brareza.DSSDK.Schedule.RecurType.Minutes;
										break;
								}
							}
							// Missing batch_size and batch_interval both become 0.
							schedule.BatchSize = scheduleAttributesDataset.Schedule_Attribute_Table[0].Isbatch_sizeNull()?0:scheduleAttributesDataset.Schedule_Attribute_Table[0].batch_size;
							schedule.BatchInterval = scheduleAttributesDataset.Schedule_Attribute_Table[0].Isbatch_intervalNull()?0:scheduleAttributesDataset.Schedule_Attribute_Table[0].batch_interval;
						}
						else
						{
							noDefault = true;
						}

						ArrayList silentIds = new ArrayList();
						ArrayList computerIDs = new ArrayList();
						// The single computer and job go in as one-element lists, because
						// ScheduleJob takes lists.
						computerIDs.Add(computerID);
						ArrayList jos = new ArrayList();
						jos.Add(jobID);

						Brareza.DSSDK.Schedule.ScheduleType st;
						// scheduleNow takes precedence. An empty attribute string gives DoNotSchedule
						// only when scheduleNow is false. Any attributes at all give Schedule, even
						// if every element in them is absent.
						if (scheduleNow)
						{
							st = Brareza.DSSDK.Schedule.ScheduleType.RunNow;
						}
						else if (noDefault)
						{
							st = Brareza.DSSDK.Schedule.ScheduleType.DoNotSchedule;
						}
						else
						{
							st = Brareza.DSSDK.Schedule.ScheduleType.Schedule;
						}

						

						if(schedule.ScheduleJob(ref silentIds, computerIDs, jos, st, applicationName))
						{
							// Only the first ID that ScheduleJob fills in is returned. An ID that
							// IsScheduleId rejects is reported as -1, the same as a failed call.
							int intID = (int)silentIds[0];
							return (Brareza.DSSDK.Schedule.IsScheduleId(intID))?intID:-1;
						}
						return -1;
					}
				catch(Brareza.DSSDK.CustomException e)
				{
					// Every ApplicationNotRegistered from attribute parsing or ScheduleJob is reported as an
					// unregistered applicationName.
					if(e.CustomType	== ExceptionType.ApplicationNotRegistered)
					{
						QUAMELIOInvalidParameterException ex = new QUAMELIOInvalidParameterException("applicationName","The application must already be registered with DS.");
						throw ex;
					}
					else
						throw ThrowGenericAPIException(e,method);
				}
				catch(Exception e)
					{
						throw ThrowGenericAPIException(e,method);
					} 
				}
			else
				throw ThrowRbsException(method);
		}


		/// <summary>Create job schedules for a set of computers and jobs.</summary>
		/// <param name="computerIDs">A comma separated list of client IDs.</param>
		/// <param name="jobIDs">A comma separated list of job IDs to schedule for the clients.</param>
		/// <param name="scheduleNow">True means assign the schedule and immediately execute it, False assigns the scedule to be executed at the next matching of criteria.</param>
		/// <param name="applicationName">
		/// Schedules that are associated with this application name will be overwritten with this new 
		/// schedule.  Any schedules associated with other application names will not be affected.
		/// </param>
		/// <param name="scheduleAttributes">
		/// An XML string containing the start time and recurrence schedule attributes, in the same
		/// format as for CreateJobSchedule.
		/// </param>
		/// <returns>The created scheduleIDs, or an empty array if the schedule was unsuccessful.</returns>
		[QUAMELIOMethod]
		public int[] CreateJobSchedules(string computerIDs, string jobIDs, bool scheduleNow, string applicationName, string scheduleAttributes)
		{
			// Error handling and logging.
			string method = System.Reflection.MethodBase.GetCurrentMethod().Name;
			LogMessage(method,
					   Logger.Trace,
					   (int)LogAreaValues.InitializationLogArea);

			// Verify that the passing info is valid.
			computerIDs = computerIDs.Trim();
			if (computerIDs.Length == 0)
			{
				QUAMELIOInvalidParameterException e = new QUAMELIOInvalidParameterException("computerIDs","There must be a computerID to schedule the job to.");
				throw e;
			}
			jobIDs = jobIDs.Trim();
			if (jobIDs.Length == 0)
			{
				QUAMELIOInvalidParameterException e = new QUAMELIOInvalidParameterException("jobIDs","There must be a jobID to create a schedule for.");
				throw e;
			}
			if (applicationName == null || applicationName.Length == 0)
			{
				QUAMELIOInvalidParameterException e = new QUAMELIOInvalidParameterException("applicationName","The application must already be registered with DS.");
				throw e;
			}


			// Action.
			if (authenticated || 
				!(schedule.IsSecurityEnabled()))
				{
				
				try
					{
						bool noDefault = false;

						// Parse the job IDs.
						string[] jobIDStrings = jobIDs.Split(',');
						ArrayList jos = new ArrayList(jobIDStrings.Length);
						for (int index = 0; index < jobIDStrings.Length; index++)
						{
							// Duplicate IDs are kept as given.
							jos.Add(int.Parse(jobIDStrings[index]));
						}

						// Parse the computer IDs.
						string[] computerIDStrings = computerIDs.Split(',');
						ArrayList computerIDList = new ArrayList(computerIDStrings.Length);
						for (int index = 0; index < computerIDStrings.Length; index++)
						{
							computerIDList.Add(int.Parse(computerIDStrings[index]));
						}

						// Set the values for the Schedule object.
						if (scheduleAttributes.Length > 0)
						{
							XmlTextReader stringReader = new XmlTextReader(new StringReader(scheduleAttributes));
							stringReader.XmlResolver = null;
							ScheduleAttributes scheduleAttributesDataset = new ScheduleAttributes();
							scheduleAttributesDataset.ReadXml(stringReader);

							// Same rules as in CreateJobSchedule: first row only, and a missing
							// start_time becomes DateTime.MinValue. The time is parsed in the
							// current culture.
							schedule.SetStartTime(scheduleAttributesDataset.Schedule_Attribute_Table[0].Isstart_timeNull()?System.DateTime.MinValue:System.DateTime.Parse(scheduleAttributesDataset.Schedule_Attribute_Table[0].start_time), System.TimeZone.CurrentTimeZone);
							schedule.Defer = scheduleAttributesDataset.Schedule_Attribute_Table[0].Isdefer_timeNull()?0:scheduleAttributesDataset.Schedule_Attribute_Table[0].defer_time;
							schedule.Recur = scheduleAttributesDataset.Schedule_Attribute_Table[0].Isrecurrence_valueNull()?0:scheduleAttributesDataset.Schedule_Attribute_Table[0].recurrence_value;
							// Without recurrence_type the unit is left as a previous call on this
							// object set it.
							if (!scheduleAttributesDataset.Schedule_Attribute_Table[0].Isrecurrence_typeNull())
							{
								string tempString = PrepString(scheduleAttributesDataset.Schedule_Attribute_Table[0].recurrence_type);
								switch (tempString)
								{
									case "minutes":
										schedule.RecurDataType = Brareza.DSSDK.Schedule.RecurType.Minutes;
										break;
									case "hours":
										schedule.RecurDataType = Brareza.DSSDK.Schedule.RecurType.Hours;
										break;
									case "days":
										schedule.RecurDataType = Brareza.DSSDK.Schedule.RecurType.Days;
										break;
									case "weeks":
										schedule.RecurDataType = Brareza.DSSDK.Schedule.RecurType.Weeks;
										break;
									// Unrecognised units fall back to Minutes.
									default:
										schedule.RecurDataType = Brareza.DSSDK.Schedule.RecurType.Minutes;
										break;
								}
							}
							schedule.BatchSize = scheduleAttributesDataset.Schedule_Attribute_Table[0].Isbatch_sizeNull()?0:scheduleAttributesDataset.Schedule_Attribute_Table[0].batch_size;
							schedule.BatchInterval = scheduleAttributesDataset.Schedule_Attribute_Table[0].Isbatch_intervalNull()?0:scheduleAttributesDataset.Schedule_Attribute_Table[0].batch_interval;
						}
						else
						{
							noDefault = true;
						}

						Brareza.DSSDK.Schedule.ScheduleType st;
						// Same precedence as CreateJobSchedule: scheduleNow first, then an empty
						// attribute string (DoNotSchedule), otherwise Schedule.
						if (scheduleNow)
						{
							st = Brareza.DSSDK.Schedule.ScheduleType.RunNow;
						}
						else if (noDefault)
						{
							st = Brareza.DSSDK.Schedule.ScheduleType.DoNotSchedule;
						}
						else
						{
							st = Brareza.DSSDK.Schedule.ScheduleType.Schedule;
						}

						int[] scheduleIDs = new int[0];
						ArrayList silentIds = new ArrayList();
						// All computers and all jobs go to the server in one call. If it fails or
						// returns no IDs, the result is an empty array, never null.
						if(schedule.ScheduleJob(ref silentIds, computerIDList, jos, st, applicationName))
						{
							if (silentIds.Count > 0)
							{
								// ToArray(typeof(int)) needs every element to be a boxed int, or
								// it throws InvalidCastException.
								scheduleIDs = (int[])silentIds.ToArray(typeof(int));
							}
						}
						return scheduleIDs;
					}
				catch(Brareza.DSSDK.CustomException e)
				{
					if(e.CustomType	== ExceptionType.ApplicationNotRegistered)
					{
						QUAMELIOInvalidParameterException ex = new QUAMELIOInvalidParameterException("applicationName","The application must already be registered with DS.");
						throw ex;
					}
					else
						throw ThrowGenericAPIException(e,method);
				}
				catch(Exception e)
					{
						throw ThrowGenericAPIException(e,method);
					} 
				}
			else
				throw ThrowRbsException(method);
		}
		

		/// <summary>
		/// Specifies that DS has an external application that can also perform the DS tasks.
		/// </summary>
		/// <param name="alias">
		/// Set this only if you have any reference to this external application in Scripts.  
		/// Meaning, -AppPath: %AEXBIN% will parse the value of AEXBIN from this alias.  If AEXBIN
		/// equals "c:\program files\brareza\deployment solution\bin" then any command that was
		/// the following will be changed to something like what follows:
		/// Before = %AEXBIN%\sbc.exe -TASK...
		/// After  = c:\program files\brareza\deployment solution\bin\sbc.exe -TASK...
		/// This way you don't have to enter the path specifically in your command.  This field is
		/// required.
		/// </param>
		/// <param name="description">Set this only if overwrite is true.  If overwrite is true
		/// then use this to provide a description for the alias that you are re-registering to
		/// perform the overwrite.  Field is required.</param>
		/// <param name="app_path">
		/// The name of the application that will execute a run schedule task.  For example,
		/// if you are sending a job that takes a program file and executes it, then you want to 
		/// place the name of the application that will execute the program file here.  The file
		/// extension is optional.
		/// </param>
		/// <param name="overwrite">
		/// True if you want to let this register call overwrite an existing registration for 
		/// the alias passed in.  If true then parameters must contain a value for the description
		/// variable.
		/// </param>
		/// <returns>True if the register succeeds, false otherwise.</returns>
		[QUAMELIOMethod]
		public bool RegisterExternalApp(string alias, string description, string app_path, bool overwrite)
		{
			// Variables.

			// Error handling and logging.
			string method = System.Reflection.MethodBase.GetCurrentMethod().Name;
			LogMessage(method,
					   Logger.Trace,
					   (int)LogAreaValues.InitializationLogArea);

			// Action.
			if (authenticated || 
				!(schedule.IsSecurityEnabled()))
				{
				// Verify that the passing info is valid.
				alias = alias.Trim();
				description = description.Trim();
				if (alias.Length == 0)
				{
					QUAMELIOInvalidParameterException e = new QUAMELIOInvalidParameterException("alias","Alias name can not be empty.");
					throw e;
				}
				if (description.Length == 0)
				{
					QUAMELIOInvalidParameterException e = new QUAMELIOInvalidParameterException("description","Description name can not be empty.");
					throw e;
				}
				// overwrite = true is always rejected, so the call below only ever passes false.
				if (overwrite)
				{
					QUAMELIOInvalidParameterException e = new QUAMELIOInvalidParameterException("overwrite","Overwrite must be false.");
					throw e;
				}
				
				try
					{		
						// Return result
						return schedule.RegisterExternalApp(alias, description, app_path, overwrite);
					}
				catch(Brareza.DSSDK.CustomException)
				{
					return false;
				}
				catch(Exception e)
					{
						throw ThrowGenericAPIException(e,method);
					} 
				}
			else
				throw ThrowRbsException(method);
		}
	}//End class ScheduleManagement.
}//End namespace Brareza.QUAMELIO.DS.
