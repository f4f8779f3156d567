/*
 * Lets callers list, read, create, update, rename, move and delete jobs through one SDK Job object
 * created in the constructor. Each job operation logs entry, proceeds only when AuthenticateUser
 * has succeeded or the SDK reports security disabled, checks ids where given with the SDK, and
 * turns failures into exceptions through base-class helpers. GetJob flattens a job, its
 * conditions, condition items, tasks and return codes into the typed JobInfo dataset as XML;
 * createJob reads that XML shape to add or update a job. Private helper pairs map SDK numeric
 * codes to the strings in that XML and back.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Remoting.Channels;
using System.Net;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Xml;
using System.Data;
using System.Collections;
using Brareza.QUAMELIO.DS.DataSets;
using System.Xml.Serialization;
using Brareza.QUAMELIO.DS;

namespace Brareza.QUAMELIO.DS
{
	/// <summary>
	/// Provides access to Deployment Solution jobs.
	/// </summary>
	[QUAMELIOClass]
	public class JobManagement : ObjectManagement
	{
		/// <summary>
		///	  Job member variable that refers to the job object. 
		/// </summary>
		private Brareza.DSSDK.Job job;
        /// <summary>
        /// job object DS-SDK.
        /// </summary>
        public Brareza.DSSDK.Job JobProp
        {
            // Gives direct access to the one SDK Job object that every method here calls through.
            // Assigning a new object changes the target of all later calls. A replacement has not
            // been passed to AuthenticateObject unless AuthenticateUser runs again afterwards,
            // because AuthenticateUser passes whatever this field holds at that moment.
            get { return job; }
            set { job = value; }
        }

		/// <summary>
		///	  JobManagement Class constructor. 
		///       Tries to initialize the Remoting settings and the Job object.
		/// </summary>
		public JobManagement() : base()
		{
			// Log a message
			LogMessage("Instantiating an instance of a JobManagement object.", (int)LogLevel.Verbose, (int)MessageType.Basic, null);

			// Initialize member variable(s)
			this.authenticated = false;
			// Remoting channel settings are initialized before the SDK Job object is created, and
			// both steps share one try. If either step throws, the constructor logs the failure
			// and rethrows it, so no instance is handed back with a null job field.
			try
			{
				// Initialize the Remoting channel settings with the local address
				this.InitializeRemoting("127.0.0.1");

				// Initialize the job object.
				initializeObject();
			}
			catch (Exception ex)
			{
				// Failures are logged and then rethrown to the caller.
				LogMessage(ex.Message, (int)LogLevel.Exception, (int)MessageType.Basic, ex);
				// A bare throw keeps the original exception and its stack trace after logging. The
				// caller therefore sees the failure from InitializeRemoting, or from
				// initializeObject, which has already passed its own failure through
				// ThrowGenericAPIException.
				throw;
			}
		}

		/// <summary>
		/// Initialize the Job Object and log the ENTER call.
		/// </summary>
		private void initializeObject()
		{
		
			//	LogMessage
			string mn = System.Reflection.MethodBase.GetCurrentMethod().Name;
			// mn holds this method's name. It is logged as an Enter message and is passed to the
			// exception helper, so a failure names the method where it happened.
			LogMessage(mn, (int)LogLevel.Verbose, (int)MessageType.Enter, null);

			//	EXCEPTION
			try 
			{
				// Creates the single SDK Job instance kept in the job field. Every public method
				// dereferences this field, so the instance has to exist before any of them is
				// called.
				job		= new Brareza.DSSDK.Job();
			}
			catch (Exception ex)
			{
				// The helper's result is thrown here. Writing throw at the call site makes every
				// path of the method end in a throw or a return, as the compiler requires. The
				// same pattern closes every catch block in this class.
				throw ThrowGenericAPIException(ex, mn);
			}
		
		}


		/// <summary>
		///	 AuthenticateUser - Used to validate a users credentials prior to users being abled to 
		///		  use protected functions. 
		/// </summary>
		/// <param name="string username"> Name of user to authenticate.</param>
		/// <param name="string password"> Password for user to authenticate.</param>
		/// <param name="string domain"> Domain for user to authenticate with.</param>
		/// <returns></returns>
		public void AuthenticateUser(string username, string password, string domain)
		{
			//	LogMessage
			string mn = System.Reflection.MethodBase.GetCurrentMethod().Name;
			// Enter is logged before any check, so even rejected credentials leave a trace naming
			// this method. The authenticated flag is then cleared. A failed or rejected call
			// therefore leaves the instance unauthenticated, even if an earlier call had
			// succeeded.
			LogMessage(mn, (int)LogLevel.Verbose, (int)MessageType.Enter, null);

			//	DS API - Validates user exists
			this.authenticated = false;

			// Verify username and password values are not null
			if (username == null)
			{
				// The parameter checks sit outside the try. Their invalid-parameter exceptions
				// reach the caller directly and do not pass through ThrowGenericAPIException.
				QUAMELIOInvalidParameterException ex = new QUAMELIOInvalidParameterException("username", "Invalid username was passed in.");
				throw ex;
			}
			
			// A null password is rejected here. An empty password is accepted, because only the
			// username also gets a length check. domain is passed on with no check at all, so null
			// is allowed.
			if (password == null)
			{
				QUAMELIOInvalidParameterException ex = new QUAMELIOInvalidParameterException("password", "Invalid password was passed in.");
				throw ex;
			}
			
			// Verify username value doesn't have a length of 0.
			if (username.Length == 0)
			{
				// An empty username gets the same exception as a null one, so callers see one
				// error for both cases.
				QUAMELIOInvalidParameterException ex = new QUAMELIOInvalidParameterException("username", "Invalid username was passed in.");
				throw ex;
			}

			try
			{
                // Credentials are stored first, and then AuthenticateObject is applied to the job
                // object. Within this method only these two base-class calls can set authenticated
                // back to true. Every protected method reads that flag in its gate.
                StoreCredentials(username, password, domain);

				//	Authenticate to Remoting Object
				AuthenticateObject(this.job);
			}
			catch (Exception ex)
			{
				// Any failure while storing credentials or authenticating is wrapped by the helper
				// and carries this method's name.
				throw ThrowGenericAPIException(ex, mn);	
			}

		}

		/// <summary>
		///	  GetJobIDs - Returns an array of job ids that match the query passed 
		///		  in that the user is allow to access. 
		/// </summary>
		/// <param name="string jobSearchPhrase"> The keywords to search for.</param>
		/// <returns></returns>
        [QUAMELIOMethod]
		public int[] GetJobIDs(string jobSearchPhrase)
		{
		
			//	LogMessage
			string mn = System.Reflection.MethodBase.GetCurrentMethod().Name;
			LogMessage(mn, (int)LogLevel.Verbose, (int)MessageType.Enter, null);

			// This is the gate shared by the protected methods. The call proceeds if
			// AuthenticateUser succeeded earlier or if the SDK reports security disabled. Because
			// || short-circuits, IsSecurityEnabled is only asked about callers that are not
			// authenticated. Failing both conditions leads to the else branch and the exception
			// from ThrowRbsException.
			if ((this.authenticated==true) ||(this.job.IsSecurityEnabled()==false))
			{
			//	EXCEPTION
			try 
			{
				ArrayList resultingJobIDs = new ArrayList();
				DataSet resultingDataSet = new DataSet();

				// Find receives the phrase exactly as given, null included, and returns a DataSet.
				// The loop below reads only the event_id column of that DataSet's 'Job' table. If
				// the table or the column is missing, the resulting exception is wrapped by the
				// catch.
				resultingDataSet = this.job.Find(jobSearchPhrase);
			
				//Extract data into arraylist
				foreach(DataRow currentRow in resultingDataSet.Tables["Job"].Rows)
				{
					// Rows whose event_id is DBNull are skipped, so the Int32 unboxing cast is
					// never applied to DBNull. For example, event_id values 5, null and 9 yield
					// the array {5, 9}.
					if( ! Convert.IsDBNull(currentRow["event_id"]) )
					{
						resultingJobIDs.Add((Int32)currentRow["event_id"]);
					}
				}
				
				// When nothing matched, the method returns an empty array rather than null, so
				// callers can always iterate the result.
				int[] result= new int[0];
				// ArrayList.ToArray with the Int32 type builds a typed array, and the cast turns
				// it into int[]. This conversion runs only when at least one id was collected.
				if (resultingJobIDs.Count > 0)
				{
					//return type Int32[]
					result=(Int32[])resultingJobIDs.ToArray(Type.GetType("System.Int32"));
				}

				//	LogMessage
				LogMessage(mn, (int)LogLevel.Verbose, (int)MessageType.Exit, null);
				// Exit is logged only on the success path. A failure goes straight to the catch
				// and leaves no Exit entry.
				return result;
			}
			catch (Exception ex)
			{
				throw ThrowGenericAPIException(ex, mn);
			}
			}
			else
			{
				// This branch is reached when the caller is not authenticated and security is
				// enabled. No SDK search is attempted.
				throw ThrowRbsException(mn);
			}
		}

		/// <summary>
		///   Returns a string that represents the job information passed in. 
		/// </summary>
		/// <summary>
		///	  GetJobInfo - Returns a string of all the job information in an XML format. 
		/// </summary>
		/// <param name="int jobID"> The ID of the job to retrieve.</param>
		/// <returns></returns>
		/// <exception cref="QUAMELIOInvalidParameterException">Thrown when...
		/// <br>1) jobID param is less then 1.</br>
		/// <br>2) the jobID does not exist in the database.</br>
		/// </exception>
		/// <exception cref="QUAMELIOAuthenticationException">Thrown when the user does not have the 
		///   sufficient rights to access the job.</exception>
		/// <exception cref="QUAMELIOException">Thrown when there is an internal exception executing the 
		///   job query.</exception>
        [QUAMELIOMethod]
		public string GetJobInfo(int jobID)
		{
			DataSet resultDataSet = new DataSet();
		
			//	LogMessage
			string mn = System.Reflection.MethodBase.GetCurrentMethod().Name;
			LogMessage(mn, (int)LogLevel.Verbose, (int)MessageType.Enter, null);
			
			// Same gate as GetJobIDs. In this method the id checks run inside the try, so their
			// invalid-parameter exceptions also pass through ThrowGenericAPIException in the
			// catch.
			if ((this.authenticated==true) ||(this.job.IsSecurityEnabled()==false))
			{
			try 
			{
				//Enforce a valid job ID value.
				if (!Brareza.DSSDK.Job.IsJobId(jobID))
				{
					// IsJobId is the SDK's check on the id value itself. Whether the job actually
					// exists is checked separately with Load.
					QUAMELIOInvalidParameterException ex = new QUAMELIOInvalidParameterException("jobID", "The value provided is not a valid job ID.");
					throw ex;
				}

				//Verify the job ID provided exists in the database.
                DataSet ds = this.job.Load(jobID);
				// Load returns the job's dataset, and an empty first table means no such job. An
				// id that passes IsJobId but has no job is therefore rejected before GetJobInfo
				// runs.
				if (ds.Tables[0].Rows.Count <= 0)
				{
					QUAMELIOInvalidParameterException ex = new QUAMELIOInvalidParameterException("jobID", "Could not find the job ID provided in the Deployment Solution database.");
					throw ex;
				}

				//Call the DS-SDK to get the job value.
				resultDataSet = this.job.GetJobInfo(jobID);

				//Remove unwanted columns.
				resultDataSet.Tables[0].Columns.Remove("auto_delete");
				// Both columns are dropped from the first table before serialization.
				// DataColumnCollection.Remove throws ArgumentException if a named column is
				// absent, and the catch wraps that exception.
				resultDataSet.Tables[0].Columns.Remove("visible");

				// GetXml writes the remaining tables without schema. That text is the string
				// returned to the caller.
				string result = resultDataSet.GetXml();

				//	LogMessage
				LogMessage(mn, (int)LogLevel.Verbose, (int)MessageType.Exit, null);
				return result;
			}
			catch (Exception ex)
			{
				throw ThrowGenericAPIException(ex, mn);
			}
			}
			else
			{
				throw ThrowRbsException(mn);
			}
		}

		/// <summary>
		///	  DeleteJob - Deletes a Job. 
		/// </summary>
		/// <param name="int jobID"> The jobID to remove.</param>
		/// <returns></returns>
		/// <exception cref="QUAMELIOInvalidParameterException">Thrown when...
		/// <br>1) jobID param is less then 1.</br>
		/// <br>2) the jobID does not exist in the database.</br>
		/// </exception>
		/// <exception cref="QUAMELIOAuthenticationException">Thrown when the user does not have the 
		///   sufficient rights to delete the job.</exception>
		/// <exception cref="QUAMELIOException">Thrown when there is an internal exception executing the 
		///   job delete.</exception>
        [QUAMELIOMethod]
		public bool DeleteJob(int jobID)
		{

			//	LogMessage
			string mn = System.Reflection.MethodBase.GetCurrentMethod().Name;
			LogMessage(mn, (int)LogLevel.Verbose, (int)MessageType.Enter, null);

			if ((this.authenticated==true) ||(this.job.IsSecurityEnabled()==false))
			{
			//Enforce a valid job ID value.
			if (!Brareza.DSSDK.Job.IsJobId(jobID))
			{
				// Unlike GetJobInfo, this method runs the id checks outside the try.
				// Invalid-parameter exceptions, and any exception thrown by Load itself, reach the
				// caller without passing through ThrowGenericAPIException.
				QUAMELIOInvalidParameterException ex = new QUAMELIOInvalidParameterException("jobID", "The value provided is not a valid job ID.");
				throw ex;
			}

			//Verify the job ID provided exists in the database.
            DataSet ds = this.job.Load(jobID);
			// Existence is proven by loading the job. The same empty-first-table test as in
			// GetJobInfo rejects an id that has no job.
			if (ds.Tables[0].Rows.Count <= 0)
			{
				QUAMELIOInvalidParameterException ex = new QUAMELIOInvalidParameterException("jobID", "Could not find the job ID provided in the Deployment Solution database.");
				throw ex;
			}
			
			
			//	EXCEPTION
			try 
			{
				//Call the DS-SDK to delete the job.
				bool result = this.job.Remove(jobID);

				//	LogMessage
				LogMessage(mn, (int)LogLevel.Verbose, (int)MessageType.Exit, null);
				// The boolean from Remove is returned unchanged. A false result comes from the
				// SDK, not from any check in this method.
				return result;
			}
			catch (Exception ex)
			{
				throw ThrowGenericAPIException(ex, mn);
			}

			}
			else
			{
				throw ThrowRbsException(mn);
			}
		}

		/// <summary>
		///	  DeleteJobs - Deletes multiple jobs 
		/// </summary>
		/// <param name="string jobIDs"> String containing a list of jobIDs to delete. 
		///   Job IDs are comma-delimited.</param>
		/// <returns></returns>
		/// <exception cref="QUAMELIOInvalidParameterException">Thrown when...
		/// <br>1) jobID param is less then 1.</br>
		/// <br>2) the jobID does not exist in the database.</br>
		/// </exception>
		/// <exception cref="QUAMELIOAuthenticationException">Thrown when the user does not have the 
		///   sufficient rights to delete the job.</exception>
		/// <exception cref="QUAMELIOException">Thrown when there is an internal exception executing the 
		///   job delete.</exception>
        [QUAMELIOMethod]
		public bool DeleteJobs(string jobIDs)
		{

			//	LogMessage
			string mn = System.Reflection.MethodBase.GetCurrentMethod().Name;
			LogMessage(mn, (int)LogLevel.Verbose, (int)MessageType.Enter, null);

			if ((this.authenticated==true) ||(this.job.IsSecurityEnabled()==false))
			{
			//Begin																	  
			//parse jobID string
			string[] jobIDArray = jobIDs.Split(',');
			// jobIDs was split on commas just above, so '4,7' gives {'4','7'}. A null string
			// throws NullReferenceException at Split. That happens before the try, so the
			// exception is not wrapped.
			ArrayList jobIDList = new ArrayList(jobIDArray.Length);
			if (jobIDArray.Length > 0)
			{
			//	EXCEPTION
			try 
			{
			//Enforce a valid job IDs values.
			for (int i = 0; i < jobIDArray.Length; i++)
			{
				// Int32.Parse accepts surrounding spaces, so '4, 7' works. An empty piece, as in
				// '4,,7' or a trailing comma, throws FormatException, which the catch wraps. The
				// SDK call comes only after the loop, so nothing is deleted unless every id
				// passes.
				int currentJobID = Int32.Parse(jobIDArray[i]);
				if (!Brareza.DSSDK.Job.IsJobId(currentJobID))
				{
					QUAMELIOInvalidParameterException ex = new QUAMELIOInvalidParameterException("jobIDs", "One or more of the values provided is not a valid job ID.");
					throw ex;
				}

				// Each id is loaded separately to prove it exists. The method therefore makes one
				// SDK round trip per id before the single delete call.
				DataSet ds = this.job.Load(currentJobID);
				if (ds.Tables[0].Rows.Count <= 0)
				{
					QUAMELIOInvalidParameterException ex = new QUAMELIOInvalidParameterException("jobIDs", "Could not find one or more of the job IDs provided in the Deployment Solution database.");
					throw ex;
				}

				// The list collects boxed ints in input order, and duplicates such as '4,4' are
				// kept. After the loop, the whole list goes to RemoveScheduleCancel in one call,
				// and that call's boolean is returned.
				jobIDList.Add(currentJobID);
			}

				//Call the DS-SDK to delete the job.
				bool result = this.job.RemoveScheduleCancel(jobIDList);

				//	LogMessage
				LogMessage(mn, (int)LogLevel.Verbose, (int)MessageType.Exit, null);
				return result;
			}
			catch (Exception ex)
			{
				throw ThrowGenericAPIException(ex, mn);
			}
			}
			else
			{
				//	EXCEPTION
				bool result = this.job.Remove(jobIDList);

				//	LogMessage
				LogMessage(mn, (int)LogLevel.Verbose, (int)MessageType.Exit, null);
				return result;
			}
			}
			else
			{
				// Same gate as the other protected methods. No parsing or SDK call happens for a
				// caller who fails it.
				throw ThrowRbsException(mn);
			}
		}
     
		/// <summary>
		///	  RenameJob - Renames a Job. 
		/// </summary>
		/// <param name="int jobID"> The jobID to rename.</param>
		/// <param name="string newName"> The new job name.</param>
		/// <returns></returns>
		/// <exception cref="QUAMELIOInvalidParameterException">Thrown when...
		/// <br>1) the jobID does not exist in the database.</br>
		/// <br>2) newName param is null or an empty string. </br>
		/// </exception>
		/// <exception cref="QUAMELIOAuthenticationException">Thrown when the user does not have the 
		///   sufficient rights to rename the job.</exception>
		/// <exception cref="QUAMELIOException">Thrown when there is an internal exception preparing or 
		///   executing the job rename.</exception>
        [QUAMELIOMethod]
		public bool RenameJob(int jobID, string newName)
		{

			//	LogMessage
			string mn = System.Reflection.MethodBase.GetCurrentMethod().Name;
			LogMessage(mn, (int)LogLevel.Verbose, (int)MessageType.Enter, null);

			if ((this.authenticated==true) ||(this.job.IsSecurityEnabled()==false))
			{
			//Enforce a valid job ID value.
			if (!Brareza.DSSDK.Job.IsJobId(jobID))
			{
				// As in DeleteJob, the id checks run before the try. Their exceptions reach the
				// caller unwrapped.
				QUAMELIOInvalidParameterException ex = new QUAMELIOInvalidParameterException("jobID", "The value provided is not a valid job ID.");
				throw ex;
			}

			//Verify the job ID provided exists in the database.
            DataSet ds = this.job.Load(jobID);
			if (ds.Tables[0].Rows.Count <= 0)
			{
				QUAMELIOInvalidParameterException ex = new QUAMELIOInvalidParameterException("jobID", "Could not find the job ID provided in the Deployment Solution database.");
				throw ex;
			}
			
			
			//	EXCEPTION
			try 
			{
				//Call the DS-SDK to rename the job.
				bool result = this.job.Rename(jobID, newName);

				//	LogMessage
				LogMessage(mn, (int)LogLevel.Verbose, (int)MessageType.Exit, null);
				// newName is passed to Rename without a null or length check in this method.
				// Rename's boolean is returned as is.
				return result;
			}
			catch (Exception ex)
			{
				throw ThrowGenericAPIException(ex, mn);
			}
			}
			else
			{
				throw ThrowRbsException(mn);
			}

		}

		/// <summary>
		///	  GetJobSchedules - Returns an XML string of schedules for a job. 
		/// </summary>
		/// <param name="int jobID"> The jobID that schedules is to be retrieved for.</param>
		/// <returns></returns>
		/// <exception cref="QUAMELIOInvalidParameterException">Thrown when the jobID does not exist in 
		///   the database.</exception>
		/// <exception cref="QUAMELIOAuthenticationException">Thrown when the user does not have the 
		///   sufficient rights to retrieve schedules.</exception>
		/// <exception cref="QUAMELIOException">Thrown when there is an internal exception executing the 
		///   job schedules retrieval.</exception>
        [QUAMELIOMethod]
		public string GetJobSchedules(int jobID)
		{

			//	LogMessage
			string mn = System.Reflection.MethodBase.GetCurrentMethod().Name;
			LogMessage(mn, (int)LogLevel.Verbose, (int)MessageType.Enter, null);
			// Same gate as the other methods. Here both id checks and the Load call sit outside
			// the try, so their exceptions are not wrapped.
			if ((this.authenticated==true) ||(this.job.IsSecurityEnabled()==false))
			{
				//Enforce a valid job ID value.
				if (!Brareza.DSSDK.Job.IsJobId(jobID))
				{
					QUAMELIOInvalidParameterException ex = new QUAMELIOInvalidParameterException("jobID", "The value provided is not a valid job ID.");
					throw ex;
				}

				//Verify the job ID provided exists in the database.
				DataSet ds = this.job.Load(jobID);
				if (ds.Tables[0].Rows.Count <= 0)
				{
					QUAMELIOInvalidParameterException ex = new QUAMELIOInvalidParameterException("jobID", "Could not find the job ID provided in the Deployment Solution database.");
					throw ex;
				}
			
				DataSet resultDataset = new DataSet();

				//	EXCEPTION
				try 
				{
					//Call the DS-SDK to retrieve the schedules
					resultDataset = this.job.GetSchedules(jobID);
					// GetSchedules returns a DataSet, and GetXml writes it without schema to
					// produce the returned string.
					string result = resultDataset.GetXml();
					//	LogMessage
					LogMessage(mn, (int)LogLevel.Verbose, (int)MessageType.Exit, null);
					return result;
				}
				catch (Exception ex)
				{
					throw ThrowGenericAPIException(ex, mn);
				}
			}
			else
			{
				throw ThrowRbsException(mn);
			}
		}

		/// <summary>
		///	  SetJobDescription - Sets a new description on the Job. 
		/// </summary>
		/// <param name="int jobID"> The jobID to rename.</param>
		/// <param name="string description"> The new job description.</param>
		/// <returns></returns>
		/// <exception cref="QUAMELIOInvalidParameterException">Thrown when jobID does not exist in the 
		///   database.</exception>
		/// <exception cref="QUAMELIOAuthenticationException">Thrown when the user does not have the 
		///   sufficient rights to set the description on the job.</exception>
		/// <exception cref="QUAMELIOException">Thrown when there is an internal exception preparing or 
		///   executing the job description set.</exception>
        [QUAMELIOMethod]
		public bool SetJobDescription(int jobID, string description)
		{

			//	LogMessage
			string mn = System.Reflection.MethodBase.GetCurrentMethod().Name;
			LogMessage(mn, (int)LogLevel.Verbose, (int)MessageType.Enter, null);

			if ((this.authenticated==true) ||(this.job.IsSecurityEnabled()==false))
			{
			//Enforce a valid job ID value.
			if (!Brareza.DSSDK.Job.IsJobId(jobID))
			{
				// The id checks run outside the try, matching DeleteJob and RenameJob.
				QUAMELIOInvalidParameterException ex = new QUAMELIOInvalidParameterException("jobID", "The value provided is not a valid job ID.");
				throw ex;
			}

			//Verify the job ID provided exists in the database.
            DataSet ds = this.job.Load(jobID);
			if (ds.Tables[0].Rows.Count <= 0)
			{
				QUAMELIOInvalidParameterException ex = new QUAMELIOInvalidParameterException("jobID", "Could not find the job ID provided in the Deployment Solution database.");
				throw ex;
			}
			

			//	EXCEPTION
			try 
			{
				//Call the DS-SDK to set the description.
				bool result = this.job.SetDescription(jobID, description);

				//	LogMessage
				LogMessage(mn, (int)LogLevel.Verbose, (int)MessageType.Exit, null);
				// description is passed on without a null or length check, and the SDK's boolean
				// is returned unchanged.
				return result;
			}
			catch (Exception ex)
			{
				throw ThrowGenericAPIException(ex, mn);
			}
			}
			else
			{
				throw ThrowRbsException(mn);
			}
		}

		/// <summary>
		///	  GetJobIDsByTask - Returns jobIDs of only the specified task type and match results 
		///		  for the search. 
		/// </summary>
		/// <param name="string taskTypeFilter"> Task Type to retrieve jobIDs for.</param>
		/// <param name="string jobSearchPhrase"> Search string.</param>
		/// <param name="int folderID"> FolderID to filter search by.</param>
		/// <returns></returns>
		/// <exception cref="QUAMELIOInvalidParameterException">Thrown when...
		/// <br>1) The taskTypeFilter is not a valid task type.</br>
		/// <br>2) The folderID param does not match a folder ID that exists in the database or is 
		///   not -10 for the root.</br>
		/// </exception>
		/// <exception cref="QUAMELIOAuthenticationException">Thrown when the user does not have the 
		///   sufficient rights to retrieve the jobIDs.</exception>
		/// <exception cref="QUAMELIOException">Thrown when there is an internal exception preparing or 
		///   executing the query.</exception>
        [QUAMELIOMethod]
		public int[] GetJobIDsByTask(string taskTypeFilter, string jobSearchPhrase, int folderID)
		{
			//	Convert string into a standard format to help with comparison.
            taskTypeFilter = PrepString(taskTypeFilter);
		
			//	LogMessage
			string mn = System.Reflection.MethodBase.GetCurrentMethod().Name;
			// taskTypeFilter is normalized with PrepString before logging. The switch labels below
			// are lowercase words with no spaces, so a filter is accepted only if PrepString
			// reduces it to exactly one of those labels.
			LogMessage(mn, (int)LogLevel.Verbose, (int)MessageType.Enter, null);

			//Enforce a valid folder ID value or the root folder value
			if (Brareza.DSSDK.Folder.IsFolderId(folderID) || folderID==-10)
			{
				if ((this.authenticated==true) ||(this.job.IsSecurityEnabled()==false))
				{
				ArrayList resultingJobIDs = new ArrayList();
				DataSet resultingDataSet = new DataSet();
				
				// Install is only an initial value, needed for definite assignment. Every matching
				// label overwrites it, and the default label throws, so the initial value never
				// reaches Find.
				Brareza.DSSDK.Job.TaskType taskTypeEnum = Brareza.DSSDK.Job.TaskType.Install;

				//Enforce a valid task type filter.
				switch (taskTypeFilter)
				{
					case "capturepct" :
						taskTypeEnum = Brareza.DSSDK.Job.TaskType.CapturePCT;
						break;
					case "configure" :
						taskTypeEnum = Brareza.DSSDK.Job.TaskType.Configure;
						break;
					case "copy" :
						taskTypeEnum = Brareza.DSSDK.Job.TaskType.Copy;
						break;
					case "getinventory" :
						taskTypeEnum = Brareza.DSSDK.Job.TaskType.GetInventory;
						break;
					case "image" :
						taskTypeEnum = Brareza.DSSDK.Job.TaskType.Image;
						break;
					case "install" :
						taskTypeEnum = Brareza.DSSDK.Job.TaskType.Install;
						break;
					case "powercontrol" :
						taskTypeEnum = Brareza.DSSDK.Job.TaskType.PowerControl;
						break;
					case "registry" :
						taskTypeEnum = Brareza.DSSDK.Job.TaskType.Registry;
						break;
					case "script" :
						taskTypeEnum = Brareza.DSSDK.Job.TaskType.Script;
						break;
					case "scriptedosinstall" :
						taskTypeEnum = Brareza.DSSDK.Job.TaskType.ScriptedOSInstall;
						break;
					// An unrecognized filter throws here, before the try, so this exception is not
					// wrapped by ThrowGenericAPIException.
					default :
						QUAMELIOInvalidParameterException ex = new QUAMELIOInvalidParameterException("taskTypeFilter", "The task type provided is not a valid Deployment Solution task type.");
						throw ex;
				}

				
				//	EXCEPTION
				try 
				{
					//Extract data into arraylist
					resultingDataSet = this.job.Find(taskTypeEnum, jobSearchPhrase, folderID);
	
					// Find narrows the search by task type, phrase and folder together. Ids are
					// then extracted exactly as in GetJobIDs, skipping rows whose event_id is
					// DBNull.
					foreach(DataRow currentRow in resultingDataSet.Tables["Job"].Rows)
					{
						if( ! Convert.IsDBNull(currentRow["event_id"]) )
						{
							resultingJobIDs.Add((Int32)currentRow["event_id"]);
						}
					}
			
					int[] result= new int[0];
					if (resultingJobIDs.Count > 0)
					{
						//return type Int32[]
						result=(Int32[])resultingJobIDs.ToArray(Type.GetType("System.Int32"));
					}

					//	LogMessage
					LogMessage(mn, (int)LogLevel.Verbose, (int)MessageType.Exit, null);
					return result;
				}
				catch (Exception ex)
				{
					throw ThrowGenericAPIException(ex, mn);
				}
				
				}
				else
				{
					throw ThrowRbsException(mn);
				}
			}
			else
			{
				// The variable is declared as the base exception type but holds the
				// invalid-parameter subtype. A catch for either type receives it.
				QUAMELIOException ex = new QUAMELIOInvalidParameterException("folderID", "The given folder ID does not exist in the Deployment Solution database.");
				throw ex;
			}
		}

		/// <summary>
		///	  GetJobIDsInFolder - Returns a int array of job ids that are in the specified folder 
		///		  and match results for the search. 
		/// </summary>
		/// <param name="string jobSearchPhrase"> The keywords to search for.</param>
		/// <param name="int folderID"> Folder ID to filter search by.</param>
		/// <returns></returns>
		/// <exception cref="QUAMELIOInvalidParameterException">Thrown when the folderID param is not -10 
		///   for the root or does not match a folder ID that exists in the database.</exception>
		/// <exception cref="QUAMELIOAuthenticationException">Thrown when the user does not have the 
		///   sufficient rights to retrieve the jobIDs</exception>
		/// <exception cref="QUAMELIOException">Thrown when there is an internal exception executing the 
		///   jobID query.</exception>
        [QUAMELIOMethod]
		public int[] GetJobIDsInFolder(string jobSearchPhrase, int folderID)
		{
		
			//	LogMessage
			string mn = System.Reflection.MethodBase.GetCurrentMethod().Name;
			LogMessage(mn, (int)LogLevel.Verbose, (int)MessageType.Enter, null);

			// Same folder check as GetJobIDsByTask, and again it runs ahead of the authentication
			// gate.
			if (Brareza.DSSDK.Folder.IsFolderId(folderID) || folderID==-10)
			{
			if ((this.authenticated==true) ||(this.job.IsSecurityEnabled()==false))
			{
			//	EXCEPTION
			try 
			{
				ArrayList resultingJobIDs = new ArrayList();
				DataSet resultingDataSet = new DataSet();

				// Unlike GetJobIDsByTask, the folder is not passed to the SDK. Find searches by
				// phrase alone, and the loop below filters the returned rows by folder.
				resultingDataSet = this.job.Find(jobSearchPhrase);
			
				//Extract data into arraylist
				foreach(DataRow currentRow in resultingDataSet.Tables["Job"].Rows)
				{

					// A row is kept only if both event_id and folder_id are non-null and folder_id
					// equals folderID. Root -10 matches only rows whose folder_id is literally
					// -10. For example, rows (5, folder 3) and (6, folder 8) searched with
					// folderID 3 give {5}.
					if( (!Convert.IsDBNull(currentRow["event_id"])) && (!Convert.IsDBNull(currentRow["folder_id"])) )
					{
						int currentFolderID = (int)currentRow["folder_id"];
						if (currentFolderID == folderID)
						{
							resultingJobIDs.Add((Int32)currentRow["event_id"]);
						}
					}
				}
				
				int[] result= new int[0];
				if (resultingJobIDs.Count > 0)
				{
					//return type Int32[]
					result=(Int32[])resultingJobIDs.ToArray(Type.GetType("System.Int32"));
				}

				//	LogMessage
				LogMessage(mn, (int)LogLevel.Verbose, (int)MessageType.Exit, null);
				return result;
			}
			catch (Exception ex)
			{
				throw ThrowGenericAPIException(ex, mn);
			}
			}
			else
			{
				throw ThrowRbsException(mn);
			}
			}
			else
			{
				QUAMELIOException ex = new QUAMELIOInvalidParameterException("folderID", "The given folder ID does not exist in the Deployment Solution database.");
				throw ex;
			}
		}

		/// <summary>
		///	  MoveJob - Moves a Job to a folder.
		/// </summary>
		/// <param name="int jobID"> The jobID to move.</param>
		/// <param name="int folderID"> The folder to move the job to.</param>
		/// <returns></returns>
		/// <exception cref="QUAMELIOInvalidParameterException">Thrown when...
		/// <br>1) the jobID does not exist in the database.</br>
		/// <br>2) the folderID parameter is not -10 for Root or does not exist in the database. </br>
		/// </exception>
		/// <exception cref="QUAMELIOAuthenticationException">Thrown when the user does not have the 
		///   sufficient rights to move the job.</exception>
		/// <exception cref="QUAMELIOException">Thrown when there is an internal exception preparing or 
		///   executing the job move.</exception>
        [QUAMELIOMethod]
		public bool MoveJob(int jobID, int folderID)
		{

			//	LogMessage
			string mn = System.Reflection.MethodBase.GetCurrentMethod().Name;
			LogMessage(mn, (int)LogLevel.Verbose, (int)MessageType.Enter, null);

			//Enforce a valid folder ID value or the root folder value
			if ((Brareza.DSSDK.Folder.IsFolderId(folderID)) || (folderID==-10))
			{
			// The checks run in this order: folder, then the gate, then the job id checks. The
			// first failing rule decides which exception the caller sees.
			if ((this.authenticated==true) ||(this.job.IsSecurityEnabled()==false))
			{
			//Enforce a valid job ID value.
			if (!Brareza.DSSDK.Job.IsJobId(jobID))
			{
				QUAMELIOInvalidParameterException ex = new QUAMELIOInvalidParameterException("jobID", "The value provided is not a valid job ID.");
				throw ex;
			}

			//Verify the job ID provided exists in the database.
            DataSet ds = this.job.Load(jobID);
			if (ds.Tables[0].Rows.Count <= 0)
			{
				QUAMELIOInvalidParameterException ex = new QUAMELIOInvalidParameterException("jobID", "Could not find the job ID provided in the Deployment Solution database.");
				throw ex;
			}
			

			//	EXCEPTION
			try 
			{
				//Call the DS-SDK to move the job.
				bool result = this.MoveJobs(jobID.ToString(), folderID);

				//	LogMessage
				LogMessage(mn, (int)LogLevel.Verbose, (int)MessageType.Exit, null);
				// The move is delegated to MoveJobs with the id turned into a one-element string,
				// so 12 becomes '12'. MoveJobs runs the folder and job checks a second time and
				// logs its own Enter and Exit inside this method's pair. Any exception it throws
				// is wrapped again by the catch below.
				return result;
			}
			catch (Exception ex)
			{
				throw ThrowGenericAPIException(ex, mn);
			}
			}
			else
			{
				throw ThrowRbsException(mn);
			}
			}
			else
			{
				QUAMELIOException ex = new QUAMELIOInvalidParameterException("folderID", "The given folder ID does not exist in the Deployment Solution database.");
				throw ex;
			}
		}

		/// <summary>
		///	  MoveJobs - Moves multiple jobs to a folder 
		/// </summary>
		/// <param name="string jobIDs"> String of comma-delimited jobIDs to move.</param>
		/// <param name="int folderID"> The destination folder.</param>
		/// <returns></returns>
		/// <exception cref="QUAMELIOInvalidParameterException">Thrown when...
		/// <br>1) a jobID does not exist in the database.</br>
		/// <br>2) the folderID parameter is not -10 for Root or does not exist in the database. </br>
		/// </exception>
		/// <exception cref="QUAMELIOAuthenticationException">Thrown when the user does not have the 
		///   sufficient rights to move the job.</exception>
		/// <exception cref="QUAMELIOException">Thrown when there is an internal exception preparing or 
		///   executing the job move.</exception>
        [QUAMELIOMethod]
		public bool MoveJobs(string jobIDs, int folderID)
		{

			//	LogMessage
			string mn = System.Reflection.MethodBase.GetCurrentMethod().Name;
			LogMessage(mn, (int)LogLevel.Verbose, (int)MessageType.Enter, null);

			//Enforce a valid folderID value.
			if ((Brareza.DSSDK.Folder.IsFolderId(folderID)) || (folderID==-10))
			{
			if ((this.authenticated==true) ||(this.job.IsSecurityEnabled()==false))
			{
			//Begin																	  
			//parse jobID string
			string[] jobIDArray = jobIDs.Split(',');
			// jobIDs was split on commas just above, and a null string throws at Split. Here the
			// parsing loop sits outside the try. A FormatException from a malformed piece, such as
			// the empty one in '3,,5', therefore reaches the caller unwrapped, unlike in
			// DeleteJobs.
			ArrayList jobIDList = new ArrayList(jobIDArray.Length);
			if (jobIDArray.Length > 0)
			{
			//Enforce a valid job IDs values.
			for (int i = 0; i < jobIDArray.Length; i++)
			{
				int currentJobID = Int32.Parse(jobIDArray[i]);
				if (!Brareza.DSSDK.Job.IsJobId(currentJobID))
				{
					QUAMELIOInvalidParameterException ex = new QUAMELIOInvalidParameterException("jobIDs", "One or more of the values provided is not a valid job ID.");
					throw ex;
				}

				DataSet ds = this.job.Load(currentJobID);
				if (ds.Tables[0].Rows.Count <= 0)
				{
					QUAMELIOInvalidParameterException ex = new QUAMELIOInvalidParameterException("jobIDs", "Could not find one or more of the job IDs provided in the Deployment Solution database.");
					throw ex;
				}

				// An id is added only after both IsJobId and Load accept it. The first failure
				// aborts before Move is called, so no job moves when any part of the list is bad.
				jobIDList.Add(currentJobID);
			}


			//	EXCEPTION
			try 
			{
				//Call the DS-SDK to move the job.
				bool result = this.job.Move(ref jobIDList, folderID);

				//	LogMessage
				LogMessage(mn, (int)LogLevel.Verbose, (int)MessageType.Exit, null);
				// Move receives the list by ref, so the SDK may replace it. The local is not read
				// again afterwards, and Move's boolean becomes the result.
				return result;
			}
			catch (Exception ex)
			{
				throw ThrowGenericAPIException(ex, mn);
			}
			}
			else
			{
				LogMessage(mn, (int)LogLevel.Verbose, (int)MessageType.Exit, null);
				return false;
			}
			}
			else
			{
				throw ThrowRbsException(mn);
			}
			}
			else
			{
				QUAMELIOException ex = new QUAMELIOInvalidParameterException("folderID", "The given folder ID does not exist in the Deployment Solution database.");
				throw ex;
			}
		}

		/// <summary>
		///	  GetJob - Returns an XML string with job details. 
		/// </summary>
		/// <param name="int jobID"> The jobID to retrieve.</param>
		/// <returns></returns>
		/// <exception cref="QUAMELIOInvalidParameterException">Thrown when the jobID does not exist in 
		///   the database.</exception>
		/// <exception cref="QUAMELIOAuthenticationException">Thrown when the user does not have the 
		///   sufficient rights retrieve the job.</exception>
		/// <exception cref="QUAMELIOException">Thrown when there is an internal exception executing the 
		///   job retrieval.</exception>
        [QUAMELIOMethod]
		public string GetJob(int jobID)
		{
			DataSet resultDataSet = new DataSet();
		
			//	LogMessage
			string mn = System.Reflection.MethodBase.GetCurrentMethod().Name;
			LogMessage(mn, (int)LogLevel.Verbose, (int)MessageType.Enter, null);

			if ((this.authenticated==true) ||(this.job.IsSecurityEnabled()==false))
			{
			//Enforce a valid job ID value.
			if (!Brareza.DSSDK.Job.IsJobId(jobID))
			{
				QUAMELIOInvalidParameterException ex = new QUAMELIOInvalidParameterException("jobID", "The value provided is not a valid job ID.");
				throw ex;
			}

			//Verify the job ID provided exists in the database.
            DataSet ds = this.job.Load(jobID);
			// This Load only proves that the job exists. The data used below comes from a second
			// Load inside the try.
			if (ds.Tables[0].Rows.Count <= 0)
			{
				QUAMELIOInvalidParameterException ex = new QUAMELIOInvalidParameterException("jobID", "Could not find the job ID provided in the Deployment Solution database.");
				throw ex;
			}

			//	EXCEPTION
			try 
			{
				//Call the DS-SDK to get the job value.
				resultDataSet = this.job.Load(jobID);
				// The raw SDK column names are renamed to the public names used by the JobInfo
				// tables, such as event_id to job_id and cond_seq to condition_sequence. This lets
				// the copy loops below read by the new names. A missing table or column makes an
				// indexer return null, and the resulting exception is wrapped by the catch.
				resultDataSet.Tables["Job"].Columns["event_id"].ColumnName = "job_id";

				// auto_delete and visible are dropped from the job table, as in GetJobInfo. Remove
				// throws if either column is absent.
				resultDataSet.Tables["Job"].Columns.Remove("auto_delete");
				resultDataSet.Tables["Job"].Columns.Remove("visible");
				resultDataSet.Tables["Job"].Columns["master_event_id"].ColumnName = "master_job_id";

				resultDataSet.Tables["Condition"].Columns["event_id"].ColumnName = "job_id";
				resultDataSet.Tables["Condition"].Columns["cond_seq"].ColumnName = "condition_sequence";
				
				resultDataSet.Tables["ConditionItem"].Columns["event_id"].ColumnName = "job_id";
				resultDataSet.Tables["ConditionItem"].Columns["cond_seq"].ColumnName = "condition_sequence";
				resultDataSet.Tables["ConditionItem"].Columns["item_seq"].ColumnName = "item_sequence";
				resultDataSet.Tables["ConditionItem"].Columns["oper_type"].ColumnName = "operation_type";
				
				resultDataSet.Tables["Task"].Columns["event_id"].ColumnName = "job_id";
				resultDataSet.Tables["Task"].Columns["cond_seq"].ColumnName = "condition_sequence";
				resultDataSet.Tables["Task"].Columns["task_seq"].ColumnName = "task_sequence";


				// AcceptChanges marks every row of the loaded dataset as unchanged after the
				// renames and removals.
				resultDataSet.AcceptChanges();

				// JobInfo is the typed dataset whose table and column names define the XML this
				// method returns and createJob reads back. Each source row is copied field by
				// field into a new typed row, rather than the SDK dataset being returned directly.
				JobInfo resultData = new JobInfo();
				
				foreach (DataRow currentRow in resultDataSet.Tables["Job"].Rows)
				{
					DataRow thisRow = resultData.Job_Table.NewRow();
					// Every field follows the same pattern. DBNull stays DBNull; any other value
					// is cast to its expected type. A value of a different underlying type throws
					// InvalidCastException, and the catch wraps it.
					thisRow["job_id"] = Convert.IsDBNull(currentRow["job_id"]) ? Convert.DBNull : (int)currentRow["job_id"];
					thisRow["folder_id"] = Convert.IsDBNull(currentRow["folder_id"]) ? Convert.DBNull : (int)currentRow["folder_id"];
					thisRow["name"] = Convert.IsDBNull(currentRow["name"]) ? Convert.DBNull : (string)currentRow["name"];
					thisRow["description"] = Convert.IsDBNull(currentRow["description"]) ? Convert.DBNull : (string)currentRow["description"];
					// Flags stored as short are exposed as booleans. Convert.ToBoolean gives false
					// for 0 and true for any other value, such as 1 or 2.
					thisRow["initial_deployment"] = Convert.IsDBNull(currentRow["initial_deployment"]) ? Convert.DBNull : Convert.ToBoolean((short)currentRow["initial_deployment"]);
					thisRow["master_guid"] = Convert.IsDBNull(currentRow["master_guid"]) ? Convert.DBNull : (Guid)currentRow["master_guid"];
					thisRow["master_job_id"] = Convert.IsDBNull(currentRow["master_job_id"]) ? Convert.DBNull : (int)currentRow["master_job_id"];
					thisRow["master_server"] = Convert.IsDBNull(currentRow["master_server"]) ? Convert.DBNull : (string)currentRow["master_server"];
					thisRow["version"] = Convert.IsDBNull(currentRow["version"]) ? Convert.DBNull : (int)currentRow["version"];
					// The new row is added through the typed Add method, and the cast succeeds
					// because NewRow on a typed table creates a row of that table's type.
					resultData.Job_Table.AddJob_TableRow((JobInfo.Job_TableRow)thisRow);
				}
				
				foreach (DataRow currentRow in resultDataSet.Tables["Condition"].Rows)
				{
					DataRow thisRow = resultData.Condition_Table.NewRow();
					
					thisRow["job_id"] = Convert.IsDBNull(currentRow["job_id"]) ? Convert.DBNull : (int)currentRow["job_id"];
					thisRow["condition_sequence"] = Convert.IsDBNull(currentRow["condition_sequence"]) ? Convert.DBNull : (int)currentRow["condition_sequence"];
					thisRow["name"] = Convert.IsDBNull(currentRow["name"]) ? Convert.DBNull : (string)currentRow["name"];
					
					resultData.Condition_Table.AddCondition_TableRow((JobInfo.Condition_TableRow)thisRow);
				}
				
				foreach (DataRow currentRow in resultDataSet.Tables["ConditionItem"].Rows)
				{
					DataRow thisRow = resultData.Condition_Item_Table.NewRow();
					
					thisRow["job_id"] = Convert.IsDBNull(currentRow["job_id"]) ? Convert.DBNull : (int)currentRow["job_id"];
					thisRow["condition_sequence"] = Convert.IsDBNull(currentRow["condition_sequence"]) ? Convert.DBNull : (int)currentRow["condition_sequence"];
					thisRow["item_sequence"] = Convert.IsDBNull(currentRow["item_sequence"]) ? Convert.DBNull : (int)currentRow["item_sequence"];
					// Numeric codes are replaced by readable names. For example, field_type 2
					// becomes 'Processor Speed' and operation_type 17 becomes 'numberatleast'. A
					// code with no mapping makes the helper return null.
					thisRow["field_type"] = Convert.IsDBNull(currentRow["field_type"]) ? Convert.DBNull : getCIFieldType((int)currentRow["field_type"]);
					thisRow["operation_type"] = Convert.IsDBNull(currentRow["operation_type"]) ? Convert.DBNull : getCIOperType((int)currentRow["operation_type"]);
					thisRow["key_value"] = Convert.IsDBNull(currentRow["key_value"]) ? Convert.DBNull : (string)currentRow["key_value"];
					thisRow["drive"] = Convert.IsDBNull(currentRow["drive"]) ? Convert.DBNull : (string)currentRow["drive"];
					// conjunct is a short, mapped -1 to 'None', 1 to 'And' and 2 to 'Or'. These
					// are the names getConjunctTypeEnum converts back in createJob.
					thisRow["conjunct"] = Convert.IsDBNull(currentRow["conjunct"]) ? Convert.DBNull : getConjunctType((short)currentRow["conjunct"]);
					thisRow["token"] = Convert.IsDBNull(currentRow["token"]) ? Convert.DBNull : (string)currentRow["token"];
					
					resultData.Condition_Item_Table.AddCondition_Item_TableRow((JobInfo.Condition_Item_TableRow)thisRow);
				}
				
				foreach (DataRow currentRow in resultDataSet.Tables["Task"].Rows)
				{
					int currentCondition, currentTask;
					short currentTaskTypeShort;
					
					DataRow thisRow = resultData.Task_Table.NewRow();
					
					thisRow["job_id"] = Convert.IsDBNull(currentRow["job_id"]) ? Convert.DBNull : (int)currentRow["job_id"];
					// Missing condition and task sequences fall back to 0 here. These two values
					// also address the per-task SDK objects and key the return-code rows below, so
					// each needs a number.
					currentCondition = Convert.IsDBNull(currentRow["condition_sequence"]) ? 0 : (int)currentRow["condition_sequence"];
					currentTask = Convert.IsDBNull(currentRow["task_sequence"]) ? 0 : (int)currentRow["task_sequence"];
					// The raw short task_type is kept for the switch below. The Task_Table row
					// itself receives the readable name from getTaskType, so 10 becomes 'Script'.
					currentTaskTypeShort = Convert.IsDBNull(currentRow["task_type"]) ? (Int16)0 : (Int16)currentRow["task_type"];
					thisRow["condition_sequence"] = currentCondition;
					thisRow["task_sequence"] = currentTask;
					thisRow["task_type"] = Convert.IsDBNull(currentRow["task_type"]) ? Convert.DBNull : getTaskType((short)currentRow["task_type"]);
					// The Task_Table row is added before the detail lookup. A task whose type has
					// no case below, such as 17 ('Scripted OS Install'), still appears, but only
					// with its common fields.
					resultData.Task_Table.AddTask_TableRow((JobInfo.Task_TableRow)thisRow);
					
					//determine task type and get child tables value if there is one
					
					DataTable returnCodesTable = null;
					
					// Each case handles one task type code, using the numbers getTaskType names:
					// 10 Script, 11 Power Control, 12 Copy, 13 Registry, 14 Configure, 15 Image,
					// 16 Install, 18 Capture PCT and 19 Get Inventory. Each case builds the SDK
					// task for this position, authenticates it, copies its detail rows into the
					// matching typed table, and keeps any return codes it loads in
					// returnCodesTable.
					switch (currentTaskTypeShort)
					{

						case 10 :
						{
						// The SDK task is addressed by this method's jobID argument plus the
						// condition and task sequences read from the row. AuthenticateObject is
						// applied before any data is read from the task.
						Brareza.DSSDK.Task.ScriptTask scriptTask = new Brareza.DSSDK.Task.ScriptTask();
						scriptTask.JobId = jobID;
						scriptTask.Condition = currentCondition;
						scriptTask.Task = currentTask;
						AuthenticateObject(scriptTask);
						DataSet tempDataSet = scriptTask.GetTaskDataSet();
						string tempString = tempDataSet.GetXml();
						// Rows of the task's first table are copied. The source still uses the
						// SDK's raw column names, such as cond_seq, os_reqd and addl_cmdline,
						// which are renamed on the way into Script_Task_Table.
						foreach (DataRow tempRow in tempDataSet.Tables[0].Rows)
						{
							DataRow thisTaskRow = resultData.Script_Task_Table.NewRow();
							
							thisTaskRow["job_id"] = Convert.IsDBNull(tempRow["event_id"]) ? Convert.DBNull : (int)tempRow["event_id"];
							thisTaskRow["condition_sequence"] = Convert.IsDBNull(tempRow["cond_seq"]) ? Convert.DBNull : (int)tempRow["cond_seq"];
							thisTaskRow["task_sequence"] = Convert.IsDBNull(tempRow["task_seq"]) ? Convert.DBNull : (int)tempRow["task_seq"];
							thisTaskRow["script_file"] = Convert.IsDBNull(tempRow["script_file"]) ? Convert.DBNull : (string)tempRow["script_file"];
							thisTaskRow["script"] = Convert.IsDBNull(tempRow["script"]) ? Convert.DBNull : (string)tempRow["script"];
							// os_reqd maps 0 to DOS, 1 to Windows and 2 to Linux. window maps 0 to
							// 3 onto Minimized, Normal, Maximized and Hidden. location 0 and 1 get
							// their own names, and every other value shares the third location
							// name.
							thisTaskRow["os_required"] = Convert.IsDBNull(tempRow["os_reqd"]) ? Convert.DBNull : getOSRequiredString((short)tempRow["os_reqd"]);
							thisTaskRow["username"] = Convert.IsDBNull(tempRow["username"]) ? Convert.DBNull : (string)tempRow["username"];
							thisTaskRow["password"] = Convert.IsDBNull(tempRow["password"]) ? Convert.DBNull : (string)tempRow["password"];
							thisTaskRow["window"] = Convert.IsDBNull(tempRow["window"]) ? Convert.DBNull : getRunOnServerString((short)tempRow["window"]);
							thisTaskRow["description"] = Convert.IsDBNull(tempRow["description"]) ? Convert.DBNull : (string)tempRow["description"];
							thisTaskRow["location"] = Convert.IsDBNull(tempRow["location"]) ? Convert.DBNull : getLocationType((short)tempRow["location"]);
							thisTaskRow["additional_command_line"] = Convert.IsDBNull(tempRow["addl_cmdline"]) ? Convert.DBNull : (string)tempRow["addl_cmdline"];
							thisTaskRow["execution_mode_is_production"] = Convert.IsDBNull(tempRow["execution_mode"]) ? Convert.DBNull : Convert.ToBoolean((short)tempRow["execution_mode"]);
							// The preboot option id is resolved against this task's boot option
							// list. Id 1 always reads 'Default Automation', other ids take the
							// list's pxe_description, and ids missing from the list read 'None'.
							thisTaskRow["pxe_preboot_option"] = Convert.IsDBNull(tempRow["bootoption_id"]) ? Convert.DBNull : getBootOptionType((int)tempRow["bootoption_id"], scriptTask.GetBootOptionList());
							// CPU architecture 0, 1 and 2 map to 'Auto', '32-bit' and '64-bit'.
							// Any other value also reads 'Auto'.
							thisTaskRow["boot_image_cpu_architecture"] = Convert.IsDBNull(tempRow["boot_image_cpu_arch"]) ? Convert.DBNull : getBootCPUArch((int)tempRow["boot_image_cpu_arch"]);
							
							
							resultData.Script_Task_Table.AddScript_Task_TableRow((JobInfo.Script_Task_TableRow)thisTaskRow);
						}
						// Return codes are read only when LoadReturnCodes reports success.
						// Otherwise returnCodesTable stays null, and no return-code rows are
						// written for this task.
						if (scriptTask.LoadReturnCodes() == true)
							returnCodesTable = scriptTask.GetReturnCodes();
						}
						
						break;
						
						case 11 :
						{
						// Power control tasks follow the same steps. Their detail rows go into
						// Reboot_Task_Table.
						Brareza.DSSDK.Task.PowerControlTask powerTask = new Brareza.DSSDK.Task.PowerControlTask();
						powerTask.JobId = jobID;
						powerTask.Condition = currentCondition;
						powerTask.Task = currentTask;
						AuthenticateObject(powerTask);
						DataSet tempDataSet = powerTask.GetTaskDataSet();
						tempDataSet.GetXmlSchema();
						foreach (DataRow tempRow in tempDataSet.Tables[0].Rows)
						{
							DataRow thisTaskRow = resultData.Reboot_Task_Table.NewRow();
							
							thisTaskRow["job_id"] = Convert.IsDBNull(tempRow["event_id"]) ? Convert.DBNull : (int)tempRow["event_id"];
							thisTaskRow["condition_sequence"] = Convert.IsDBNull(tempRow["cond_seq"]) ? Convert.DBNull : (int)tempRow["cond_seq"];
							thisTaskRow["task_sequence"] = Convert.IsDBNull(tempRow["task_seq"]) ? Convert.DBNull : (int)tempRow["task_seq"];
							// reboot_method codes 1, 2, 8 and 64 become 'Reboot', 'Shutdown',
							// 'LogOff' and 'WakeUp'. Any other code gives null from
							// getRebootMethodString.
							thisTaskRow["reboot_method"] = Convert.IsDBNull(tempRow["reboot_method"]) ? Convert.DBNull : getRebootMethodString((short)tempRow["reboot_method"]);
							thisTaskRow["force"] = Convert.IsDBNull(tempRow["force"]) ? Convert.DBNull : Convert.ToBoolean((short)tempRow["force"]);
							
							resultData.Reboot_Task_Table.AddReboot_Task_TableRow((JobInfo.Reboot_Task_TableRow)thisTaskRow);
						}
						if (powerTask.LoadReturnCodes() == true)
							returnCodesTable = powerTask.GetReturnCodes();
						}
						
						break;
						
						case 12 :
						{
						// Copy tasks use the same construction and authentication steps, with rows
						// going into Copy_File_Task_Table.
						Brareza.DSSDK.Task.CopyTask copyTask = new Brareza.DSSDK.Task.CopyTask();
						copyTask.JobId = jobID;
						copyTask.Condition = currentCondition;
						copyTask.Task = currentTask;
						AuthenticateObject(copyTask);
						DataSet tempDataSet = copyTask.GetTaskDataSet();
						tempDataSet.GetXmlSchema();
						foreach (DataRow tempRow in tempDataSet.Tables[0].Rows)
						{
							DataRow thisTaskRow = resultData.Copy_File_Task_Table.NewRow();
							
							thisTaskRow["job_id"] = Convert.IsDBNull(tempRow["event_id"]) ? Convert.DBNull : (int)tempRow["event_id"];
							thisTaskRow["condition_sequence"] = Convert.IsDBNull(tempRow["cond_seq"]) ? Convert.DBNull : (int)tempRow["cond_seq"];
							thisTaskRow["task_sequence"] = Convert.IsDBNull(tempRow["task_seq"]) ? Convert.DBNull : (int)tempRow["task_seq"];
							thisTaskRow["local_file"] = Convert.IsDBNull(tempRow["local_file"]) ? Convert.DBNull : (string)tempRow["local_file"];
							thisTaskRow["remote_file"] = Convert.IsDBNull(tempRow["remote_file"]) ? Convert.DBNull : (string)tempRow["remote_file"];
							// These three copy flags are shorts turned into booleans. createJob
							// later combines download_directory and recurse_directory to choose
							// the SDK copy type.
							thisTaskRow["recurse_directory"] = Convert.IsDBNull(tempRow["recurse_dir"]) ? Convert.DBNull : Convert.ToBoolean((short)tempRow["recurse_dir"]);
							thisTaskRow["windows_agent_to_download"] = Convert.IsDBNull(tempRow["aclient_to_download"]) ? Convert.DBNull : Convert.ToBoolean((short)tempRow["aclient_to_download"]);
							thisTaskRow["download_directory"] = Convert.IsDBNull(tempRow["download_directory"]) ? Convert.DBNull : Convert.ToBoolean((short)tempRow["download_directory"]);
							thisTaskRow["username"] = Convert.IsDBNull(tempRow["username"]) ? Convert.DBNull : (string)tempRow["username"];
							thisTaskRow["password"] = Convert.IsDBNull(tempRow["password"]) ? Convert.DBNull : (string)tempRow["password"];
							
							resultData.Copy_File_Task_Table.AddCopy_File_Task_TableRow((JobInfo.Copy_File_Task_TableRow)thisTaskRow);
						}
						if (copyTask.LoadReturnCodes() == true)
							returnCodesTable = copyTask.GetReturnCodes();
						}
						
						break;
						
						case 13 :
						{
						// Registry tasks write into Registry_Task_Table. Their preboot option is
						// resolved against the registry task's own boot option list.
						Brareza.DSSDK.Task.RegistryTask regTask = new Brareza.DSSDK.Task.RegistryTask();
						regTask.JobId = jobID;
						regTask.Condition = currentCondition;
						regTask.Task = currentTask;
						AuthenticateObject(regTask);
						DataSet tempDataSet = regTask.GetTaskDataSet();
						tempDataSet.GetXmlSchema();
						foreach (DataRow tempRow in tempDataSet.Tables[0].Rows)
						{
							DataRow thisTaskRow = resultData.Registry_Task_Table.NewRow();
							
							thisTaskRow["job_id"] = Convert.IsDBNull(tempRow["event_id"]) ? Convert.DBNull : (int)tempRow["event_id"];
							thisTaskRow["condition_sequence"] = Convert.IsDBNull(tempRow["cond_seq"]) ? Convert.DBNull : (int)tempRow["cond_seq"];
							thisTaskRow["task_sequence"] = Convert.IsDBNull(tempRow["task_seq"]) ? Convert.DBNull : (int)tempRow["task_seq"];
							// upload is exposed as is_backup, true for any nonzero value.
							// createJob casts it back to the registry task type through 0 or 1.
							thisTaskRow["is_backup"] = Convert.IsDBNull(tempRow["upload"]) ? Convert.DBNull : Convert.ToBoolean((short)tempRow["upload"]);
							thisTaskRow["directory"] = Convert.IsDBNull(tempRow["directory"]) ? Convert.DBNull : (string)tempRow["directory"];
							thisTaskRow["local_directory"] = Convert.IsDBNull(tempRow["local_dir"]) ? Convert.DBNull : (string)tempRow["local_dir"];
							thisTaskRow["include_user"] = Convert.IsDBNull(tempRow["include_user"]) ? Convert.DBNull : Convert.ToBoolean((short)tempRow["include_user"]);
							thisTaskRow["pxe_preboot_option"] = Convert.IsDBNull(tempRow["bootoption_id"]) ? Convert.DBNull : getBootOptionType((int)tempRow["bootoption_id"], regTask.GetBootOptionList());
							thisTaskRow["boot_image_cpu_architecture"] = Convert.IsDBNull(tempRow["boot_image_cpu_arch"]) ? Convert.DBNull : getBootCPUArch((int)tempRow["boot_image_cpu_arch"]);
							
							resultData.Registry_Task_Table.AddRegistry_Task_TableRow((JobInfo.Registry_Task_TableRow)thisTaskRow);
						}
						if (regTask.LoadReturnCodes() == true)
							returnCodesTable = regTask.GetReturnCodes();
						}
						
						break;
						
						case 14 :
						{
						// Configure tasks return a dataset with several tables. configurationSetID
						// starts at 0 and is reassigned from every task row read.
						Brareza.DSSDK.Task.ConfigureTask configureTask = new Brareza.DSSDK.Task.ConfigureTask();
						configureTask.JobId = jobID;
						configureTask.Condition = currentCondition;
						configureTask.Task = currentTask;
						AuthenticateObject(configureTask);
						int configurationSetID = 0;
						DataSet tempDataSet = configureTask.GetTaskDataSet();
						tempDataSet.GetXml();
						// The tables are read by their default names, Table through Table6. In
						// order they hold task rows, configuration sets, NIC settings, NIC
						// interfaces, configuration choices, DNS suffixes and static routes.
						foreach (DataRow tempRow in tempDataSet.Tables["Table"].Rows)
						{
							DataRow thisTaskRow = resultData.Configuration_Task_Table.NewRow();
							
							thisTaskRow["job_id"] = Convert.IsDBNull(tempRow["event_id"]) ? Convert.DBNull : (int)tempRow["event_id"];
							thisTaskRow["condition_sequence"] = Convert.IsDBNull(tempRow["cond_seq"]) ? Convert.DBNull : (int)tempRow["cond_seq"];
							thisTaskRow["task_sequence"] = Convert.IsDBNull(tempRow["task_seq"]) ? Convert.DBNull : (int)tempRow["task_seq"];
							// configurationSetID keeps the value from the last task row read. It
							// is reused below to stamp the static route rows.
							configurationSetID = (int)tempRow["config_set_id"];
							thisTaskRow["configuration_set_id"] = Convert.IsDBNull(tempRow["config_set_id"]) ? Convert.DBNull : (int)tempRow["config_set_id"];
							thisTaskRow["reconfigure"] = Convert.IsDBNull(tempRow["reconfig"]) ? Convert.DBNull : Convert.ToBoolean((short)tempRow["reconfig"]);
							
							resultData.Configuration_Task_Table.AddConfiguration_Task_TableRow((JobInfo.Configuration_Task_TableRow)thisTaskRow);
						}

						foreach (DataRow tempRow in tempDataSet.Tables["Table1"].Rows)
						{
							DataRow thisTaskRow = resultData.Configuration_Set_Table.NewRow();
							
							thisTaskRow["configuration_set_id"] = Convert.IsDBNull(tempRow["config_set_id"]) ? Convert.DBNull : (int)tempRow["config_set_id"];
							thisTaskRow["name"] = Convert.IsDBNull(tempRow["name"]) ? Convert.DBNull : (string)tempRow["name"];
							thisTaskRow["license_os_user"] = Convert.IsDBNull(tempRow["lic_os_user"]) ? Convert.DBNull : (string)tempRow["lic_os_user"];
							thisTaskRow["license_os_organization"] = Convert.IsDBNull(tempRow["lic_os_org"]) ? Convert.DBNull : (string)tempRow["lic_os_org"];
							thisTaskRow["license_os_key"] = Convert.IsDBNull(tempRow["lic_os_key"]) ? Convert.DBNull : (string)tempRow["lic_os_key"];
							if (Convert.IsDBNull(tempRow["cname_method"]))
								thisTaskRow["computer_name_method"] = Convert.DBNull;
							else
							{
								short tempShort = (short)tempRow["cname_method"];
								// cname_method 2 is written as 'rename machine', and any other
								// non-null value as 'leave existing'.
								if (tempShort == 2)
									thisTaskRow["computer_name_method"] = "rename machine";
								else
									thisTaskRow["computer_name_method"] = "leave existing";
								
							}
							thisTaskRow["computer_name_fixed"] = Convert.IsDBNull(tempRow["cname_fixed"]) ? Convert.DBNull : (string)tempRow["cname_fixed"];
							// The additional name part needs both cname_numbers and cname_addl; if
							// either is null it is DBNull. With cname_numbers 1 the short is
							// written in decimal, so 27 becomes '27'. Otherwise IntToAlpha turns
							// it into letters, so 27 becomes 'AB'.
							if (Convert.IsDBNull(tempRow["cname_numbers"]))
								thisTaskRow["computer_name_additional"] = Convert.DBNull;
							else if (Convert.IsDBNull(tempRow["cname_addl"]))
								thisTaskRow["computer_name_additional"] = Convert.DBNull;
							else if ((short)tempRow["cname_numbers"] == 1)
								thisTaskRow["computer_name_additional"] = ((short)tempRow["cname_addl"]).ToString();
							else
								thisTaskRow["computer_name_additional"] = IntToAlpha( (short)tempRow["cname_addl"]);
							thisTaskRow["computer_name_append"] = Convert.IsDBNull(tempRow["cname_append"]) ? Convert.DBNull : Convert.ToBoolean((short)tempRow["cname_append"]);
							thisTaskRow["computer_name_numbers"] = Convert.IsDBNull(tempRow["cname_numbers"]) ? Convert.DBNull : Convert.ToBoolean((short)tempRow["cname_numbers"]);
							thisTaskRow["msnet_is_domain_member"] = Convert.IsDBNull(tempRow["msnet_is_domain_member"]) ? Convert.DBNull : Convert.ToBoolean((short)tempRow["msnet_is_domain_member"]);
							thisTaskRow["msnet_domain_name"] = Convert.IsDBNull(tempRow["msnet_domain_name"]) ? Convert.DBNull : (string)tempRow["msnet_domain_name"];
							thisTaskRow["msnet_domain_controller_name"] = Convert.IsDBNull(tempRow["msnet_dc_name"]) ? Convert.DBNull : (string)tempRow["msnet_dc_name"];
							thisTaskRow["netware_preferred_server"] = Convert.IsDBNull(tempRow["nw_pref_server"]) ? Convert.DBNull : (string)tempRow["nw_pref_server"];
							thisTaskRow["netware_preferred_tree"] = Convert.IsDBNull(tempRow["nw_pref_tree"]) ? Convert.DBNull : (string)tempRow["nw_pref_tree"];
							thisTaskRow["netware_context"] = Convert.IsDBNull(tempRow["nw_context"]) ? Convert.DBNull : (string)tempRow["nw_context"];
							thisTaskRow["netware_user_name"] = Convert.IsDBNull(tempRow["nw_user_name"]) ? Convert.DBNull : (string)tempRow["nw_user_name"];
							thisTaskRow["netware_login_to_tree"] = Convert.IsDBNull(tempRow["nw_login_to_tree"]) ? Convert.DBNull : Convert.ToBoolean((short)tempRow["nw_login_to_tree"]);
							thisTaskRow["netware_run_scripts"] = Convert.IsDBNull(tempRow["nw_run_scripts"]) ? Convert.DBNull : Convert.ToBoolean((short)tempRow["nw_run_scripts"]);
							thisTaskRow["user_attribute_username"] = Convert.IsDBNull(tempRow["ua_username"]) ? Convert.DBNull : (string)tempRow["ua_username"];
							thisTaskRow["user_attribute_fullname"] = Convert.IsDBNull(tempRow["ua_fullname"]) ? Convert.DBNull : (string)tempRow["ua_fullname"];
							thisTaskRow["user_attribute_groups"] = Convert.IsDBNull(tempRow["ua_groups"]) ? Convert.DBNull : (string)tempRow["ua_groups"];
							thisTaskRow["user_attribute_password"] = Convert.IsDBNull(tempRow["ua_password"]) ? Convert.DBNull : (string)tempRow["ua_password"];
							thisTaskRow["user_attribute_must_change"] = Convert.IsDBNull(tempRow["ua_must_change"]) ? Convert.DBNull : Convert.ToBoolean((short)tempRow["ua_must_change"]);
							thisTaskRow["user_attribute_cannot_change"] = Convert.IsDBNull(tempRow["ua_cannot_change"]) ? Convert.DBNull : Convert.ToBoolean((short)tempRow["ua_cannot_change"]);
							thisTaskRow["user_attribute_password_never_expires"] = Convert.IsDBNull(tempRow["ua_pw_never_expires"]) ? Convert.DBNull : Convert.ToBoolean((short)tempRow["ua_pw_never_expires"]);
							thisTaskRow["use_existing_data"] = Convert.IsDBNull(tempRow["use_existing_data"]) ? Convert.DBNull : Convert.ToBoolean((short)tempRow["use_existing_data"]);
							thisTaskRow["msnet_domain_username"] = Convert.IsDBNull(tempRow["msnet_domain_username"]) ? Convert.DBNull : (string)tempRow["msnet_domain_username"];
							thisTaskRow["msnet_domain_password"] = Convert.IsDBNull(tempRow["msnet_domain_password"]) ? Convert.DBNull : (string)tempRow["msnet_domain_password"];
							thisTaskRow["msnet_dns_domain"] = Convert.IsDBNull(tempRow["msnet_dns_domain"]) ? Convert.DBNull : (string)tempRow["msnet_dns_domain"];
							thisTaskRow["msnet_domain_ou"] = Convert.IsDBNull(tempRow["msnet_domain_ou"]) ? Convert.DBNull : (string)tempRow["msnet_domain_ou"];
							thisTaskRow["reboot_after_configuration"] = Convert.IsDBNull(tempRow["reboot_after_config"]) ? Convert.DBNull : Convert.ToBoolean((short)tempRow["reboot_after_config"]);

							
							resultData.Configuration_Set_Table.AddConfiguration_Set_TableRow((JobInfo.Configuration_Set_TableRow)thisTaskRow);
						}

						// NIC rows are keyed by config_set_id and nic_id, and createJob later
						// matches interfaces to NICs by that nic_id.
						foreach (DataRow tempRow in tempDataSet.Tables["Table2"].Rows)
						{
							DataRow thisTaskRow = resultData.Nic_Config_Table.NewRow();
							
							thisTaskRow["configuration_set_id"] = Convert.IsDBNull(tempRow["config_set_id"]) ? Convert.DBNull : (int)tempRow["config_set_id"];
							thisTaskRow["nic_id"] = Convert.IsDBNull(tempRow["nic_id"]) ? Convert.DBNull : (int)tempRow["nic_id"];
							thisTaskRow["ip_method_static"] = Convert.IsDBNull(tempRow["ip_method"]) ? Convert.DBNull : Convert.ToBoolean((short)tempRow["ip_method"]);
							thisTaskRow["ip_domain"] = Convert.IsDBNull(tempRow["ip_domain"]) ? Convert.DBNull : (string)tempRow["ip_domain"];
							thisTaskRow["ip_dns"] = Convert.IsDBNull(tempRow["ip_dns"]) ? Convert.DBNull : (string)tempRow["ip_dns"];
							thisTaskRow["ip_wins"] = Convert.IsDBNull(tempRow["ip_wins"]) ? Convert.DBNull : (string)tempRow["ip_wins"];
							// NetBIOS codes 0, 1 and 2 map to the three setting names. Any other
							// code reads as the enable setting, which is the same fallback
							// getNetbiosEnum uses when reading names back.
							thisTaskRow["netbios"] = Convert.IsDBNull(tempRow["netbios"]) ? Convert.DBNull : getNetbiosType((short)tempRow["netbios"]);
							// dns_use_dhcp and wins_use_dhcp are copied as raw shorts, not
							// booleans. createJob treats 0 as static and any other value as DHCP.
							thisTaskRow["dns_use_dhcp"] = Convert.IsDBNull(tempRow["dns_use_dhcp"]) ? Convert.DBNull : (short)tempRow["dns_use_dhcp"];
							thisTaskRow["wins_use_dhcp"] = Convert.IsDBNull(tempRow["wins_use_dhcp"]) ? Convert.DBNull : (short)tempRow["wins_use_dhcp"];
							
							resultData.Nic_Config_Table.AddNic_Config_TableRow((JobInfo.Nic_Config_TableRow)thisTaskRow);
						}

						foreach (DataRow tempRow in tempDataSet.Tables["Table3"].Rows)
						{
							DataRow thisTaskRow = resultData.Nic_Interface_Table.NewRow();
							
							// In this table, and in the DNS suffix table, the configuration set
							// comes from the column named id rather than from config_set_id.
							thisTaskRow["configuration_set_id"] = Convert.IsDBNull(tempRow["id"]) ? Convert.DBNull : (int)tempRow["id"];
							thisTaskRow["nic_id"] = Convert.IsDBNull(tempRow["nic_id"]) ? Convert.DBNull : (int)tempRow["nic_id"];
							thisTaskRow["interface_id"] = Convert.IsDBNull(tempRow["interface_id"]) ? Convert.DBNull : (int)tempRow["interface_id"];
							thisTaskRow["interface_name"] = Convert.IsDBNull(tempRow["name"]) ? Convert.DBNull : (string)tempRow["name"];
							thisTaskRow["ip_address"] = Convert.IsDBNull(tempRow["ip"]) ? Convert.DBNull : (string)tempRow["ip"];
							thisTaskRow["subnet_mask"] = Convert.IsDBNull(tempRow["mask"]) ? Convert.DBNull : (string)tempRow["mask"];
							thisTaskRow["default_gateway"] = Convert.IsDBNull(tempRow["gateway"]) ? Convert.DBNull : (string)tempRow["gateway"];
							thisTaskRow["broadcast_address"] = Convert.IsDBNull(tempRow["broadcast"]) ? Convert.DBNull : (string)tempRow["broadcast"];
							// state is an int column here, so it is cast to int before the boolean
							// conversion, unlike the short flags elsewhere.
							thisTaskRow["state_up"] = Convert.IsDBNull(tempRow["state"]) ? Convert.DBNull : Convert.ToBoolean((int)tempRow["state"]);
							
							resultData.Nic_Interface_Table.AddNic_Interface_TableRow((JobInfo.Nic_Interface_TableRow)thisTaskRow);
						}

						// Configuration choice rows carry their own event_id and are copied as
						// they stand. createJob does not read this table back.
						foreach (DataRow tempRow in tempDataSet.Tables["Table4"].Rows)
						{
							DataRow thisTaskRow = resultData.Configuration_Choice_Table.NewRow();
							
							thisTaskRow["configuration_set_id"] = Convert.IsDBNull(tempRow["config_set_id"]) ? Convert.DBNull : (int)tempRow["config_set_id"];
							thisTaskRow["configuration_choice_id"] = Convert.IsDBNull(tempRow["config_choice_id"]) ? Convert.DBNull : (int)tempRow["config_choice_id"];
							thisTaskRow["job_id"] = Convert.IsDBNull(tempRow["event_id"]) ? Convert.DBNull : (int)tempRow["event_id"];
							thisTaskRow["sequence"] = Convert.IsDBNull(tempRow["seq"]) ? Convert.DBNull : (int)tempRow["seq"];
							thisTaskRow["name"] = Convert.IsDBNull(tempRow["name"]) ? Convert.DBNull : (string)tempRow["name"];
							
							resultData.Configuration_Choice_Table.AddConfiguration_Choice_TableRow((JobInfo.Configuration_Choice_TableRow)thisTaskRow);
						}

						// The suffix order is copied as a short. createJob uses it as the key of a
						// Hashtable, so each order value must be unique within a set.
						foreach (DataRow tempRow in tempDataSet.Tables["Table5"].Rows)
						{
							DataRow thisTaskRow = resultData.DNS_Suffix_Table.NewRow();
							
							thisTaskRow["configuration_set_id"] = Convert.IsDBNull(tempRow["id"]) ? Convert.DBNull : (int)tempRow["id"];
							thisTaskRow["dns_suffix"] = Convert.IsDBNull(tempRow["dns_suffix"]) ? Convert.DBNull : (string)tempRow["dns_suffix"];
							thisTaskRow["order"] = Convert.IsDBNull(tempRow["order"]) ? Convert.DBNull : (short)tempRow["order"];
							
							resultData.DNS_Suffix_Table.AddDNS_Suffix_TableRow((JobInfo.DNS_Suffix_TableRow)thisTaskRow);
						}

						foreach (DataRow tempRow in tempDataSet.Tables["Table6"].Rows)
						{
							DataRow thisTaskRow = resultData.Configuration_Static_Route_Table.NewRow();
							
							// Route rows take configurationSetID from the task rows above instead
							// of from a column of their own, so every route of this task gets the
							// same set id.
							thisTaskRow["configuration_set_id"] = configurationSetID;
							thisTaskRow["destination"] = Convert.IsDBNull(tempRow["destination"]) ? Convert.DBNull : (string)tempRow["destination"];
							thisTaskRow["netmask"] = Convert.IsDBNull(tempRow["netmask"]) ? Convert.DBNull : (string)tempRow["netmask"];
							thisTaskRow["gateway"] = Convert.IsDBNull(tempRow["gateway"]) ? Convert.DBNull : (string)tempRow["gateway"];
							thisTaskRow["interface_name"] = Convert.IsDBNull(tempRow["interface"]) ? Convert.DBNull : (string)tempRow["interface"];
							thisTaskRow["metric"] = Convert.IsDBNull(tempRow["metric"]) ? Convert.DBNull : (short)tempRow["metric"];
							thisTaskRow["flag"] = Convert.IsDBNull(tempRow["flag"]) ? Convert.DBNull : (string)tempRow["flag"];
							
							resultData.Configuration_Static_Route_Table.AddConfiguration_Static_Route_TableRow((JobInfo.Configuration_Static_Route_TableRow)thisTaskRow);
						}
						
						if (configureTask.LoadReturnCodes() == true)
							returnCodesTable = configureTask.GetReturnCodes();
						}
						
						break;
						
						case 15 :
						{
						// Image tasks produce two tables: the task rows and the partition rows in
						// Table1.
						Brareza.DSSDK.Task.CreateImageTask imageTask = new Brareza.DSSDK.Task.CreateImageTask();
						imageTask.JobId = jobID;
						imageTask.Condition = currentCondition;
						imageTask.Task = currentTask;
						AuthenticateObject(imageTask);
						DataSet tempDataSet = imageTask.GetTaskDataSet();
						tempDataSet.GetXml();
						foreach (DataRow tempRow in tempDataSet.Tables[0].Rows)
						{
							DataRow thisTaskRow = resultData.Image_Task_Table.NewRow();
							
							//for clarification, current row is the row based on current.tables[0] or in this case task.tables[0]
							thisTaskRow["job_id"] = Convert.IsDBNull(tempRow["event_id"]) ? Convert.DBNull : (int)tempRow["event_id"];
							thisTaskRow["condition_sequence"] = Convert.IsDBNull(tempRow["cond_seq"]) ? Convert.DBNull : (int)tempRow["cond_seq"];
							thisTaskRow["task_sequence"] = Convert.IsDBNull(tempRow["task_seq"]) ? Convert.DBNull : (int)tempRow["task_seq"];
							thisTaskRow["image_file"] = Convert.IsDBNull(tempRow["image_file"]) ? Convert.DBNull : (string)tempRow["image_file"];
							thisTaskRow["image_description"] = Convert.IsDBNull(tempRow["image_desc"]) ? Convert.DBNull : (string)tempRow["image_desc"];
							thisTaskRow["upload"] = Convert.IsDBNull(tempRow["upload"]) ? Convert.DBNull : Convert.ToBoolean((short)tempRow["upload"]);
							thisTaskRow["compression"] = Convert.IsDBNull(tempRow["compression"]) ? Convert.DBNull : getCompressionString((short)tempRow["compression"]);
							thisTaskRow["additional_command_line"] = Convert.IsDBNull(tempRow["addl_cmdline"]) ? Convert.DBNull : (string)tempRow["addl_cmdline"];
							thisTaskRow["media_size"] = Convert.IsDBNull(tempRow["media_size"]) ? Convert.DBNull : (int)tempRow["media_size"];
							thisTaskRow["remove_automation_partition"] = Convert.IsDBNull(tempRow["remove_bw"]) ? Convert.DBNull : getAutomationPartitionString((short)tempRow["remove_bw"]);
							thisTaskRow["remove_oem_partition"] = Convert.IsDBNull(tempRow["remove_cpq"]) ? Convert.DBNull : getOEMPartitionString((short)tempRow["remove_cpq"]);
							thisTaskRow["source_computer_id"] = Convert.IsDBNull(tempRow["src_comp_id"]) ? Convert.DBNull : (int)tempRow["src_comp_id"];
							thisTaskRow["local_store"] = Convert.IsDBNull(tempRow["local_store"]) ? Convert.DBNull : Convert.ToBoolean((short)tempRow["local_store"]);
							thisTaskRow["image_basefile"] = Convert.IsDBNull(tempRow["image_basefile"]) ? Convert.DBNull : (string)tempRow["image_basefile"];
							thisTaskRow["boot_to_windows"] = Convert.IsDBNull(tempRow["prepare_image"]) ? Convert.DBNull : Convert.ToBoolean((short)tempRow["prepare_image"]);
							thisTaskRow["use_sysprep"] = Convert.IsDBNull(tempRow["sysprepped"]) ? Convert.DBNull : Convert.ToBoolean((short)tempRow["sysprepped"]);
							thisTaskRow["standard_answer_file"] = Convert.IsDBNull(tempRow["standard_answerfile"]) ? Convert.DBNull : Convert.ToBoolean((short)tempRow["standard_answerfile"]);
							thisTaskRow["answer_file_path"] = Convert.IsDBNull(tempRow["answerfilepath"]) ? Convert.DBNull : (string)tempRow["answerfilepath"];
							thisTaskRow["additional_command_line_sysprep"] = Convert.IsDBNull(tempRow["addl_cmdline_sysprep"]) ? Convert.DBNull : (string)tempRow["addl_cmdline_sysprep"];
							// imaging_tool_id is exposed as the boolean display_mode_text, true
							// for any nonzero id. createJob feeds it back to RunRDeploy as 0 or 1.
							thisTaskRow["display_mode_text"] = Convert.IsDBNull(tempRow["imaging_tool_id"]) ? Convert.DBNull : Convert.ToBoolean((int)tempRow["imaging_tool_id"]);
							thisTaskRow["pxe_preboot_option"] = Convert.IsDBNull(tempRow["bootoption_id"]) ? Convert.DBNull : getBootOptionType((int)tempRow["bootoption_id"], imageTask.GetBootOptionList());
							thisTaskRow["boot_image_cpu_architecture"] = Convert.IsDBNull(tempRow["boot_image_cpu_arch"]) ? Convert.DBNull : getBootCPUArch((int)tempRow["boot_image_cpu_arch"]);
							// post_configure is not read from the row. It is true exactly when the
							// dataset's third table has one row; 0 or 2 rows give false.
							thisTaskRow["post_configure"] = (tempDataSet.Tables[2].Rows.Count == 1);
							thisTaskRow["mass_storage_file_path"] = Convert.IsDBNull(tempRow["mass_storage_filepath"]) ? Convert.DBNull : (string)tempRow["mass_storage_filepath"];
							
							
							resultData.Image_Task_Table.AddImage_Task_TableRow((JobInfo.Image_Task_TableRow)thisTaskRow);
						}
						// Partition rows from Table1 are copied for every image task, each keyed
						// by its own event id and sequences. createJob does not read them back.
						foreach (DataRow tempRow in tempDataSet.Tables["Table1"].Rows)
						{
							DataRow thisTaskRow = resultData.Image_Partitions_Table.NewRow();
							
							thisTaskRow["job_id"] = Convert.IsDBNull(tempRow["event_id"]) ? Convert.DBNull : (int)tempRow["event_id"];
							thisTaskRow["condition_sequence"] = Convert.IsDBNull(tempRow["cond_seq"]) ? Convert.DBNull : (int)tempRow["cond_seq"];
							thisTaskRow["task_sequence"] = Convert.IsDBNull(tempRow["task_seq"]) ? Convert.DBNull : (int)tempRow["task_seq"];
							thisTaskRow["partition"] = Convert.IsDBNull(tempRow["partition"]) ? Convert.DBNull : (int)tempRow["partition"];
							thisTaskRow["use_percent"] = Convert.IsDBNull(tempRow["use_percent"]) ? Convert.DBNull : Convert.ToBoolean((short)tempRow["use_percent"]);
							thisTaskRow["size"] = Convert.IsDBNull(tempRow["size"]) ? Convert.DBNull : (int)tempRow["size"];
							
							resultData.Image_Partitions_Table.AddImage_Partitions_TableRow((JobInfo.Image_Partitions_TableRow)thisTaskRow);
						}
						if (imageTask.LoadReturnCodes() == true)
							returnCodesTable = imageTask.GetReturnCodes();
						}
						
						break;
						
						case 16 :
						{
						// Install task rows go into Install_Task_Table, using the column name
						// addl_cmd_line rather than addl_cmdline.
						Brareza.DSSDK.Task.InstallTask installTask = new Brareza.DSSDK.Task.InstallTask();
						installTask.JobId = jobID;
						installTask.Condition = currentCondition;
						installTask.Task = currentTask;
						AuthenticateObject(installTask);
						DataSet tempDataSet = installTask.GetTaskDataSet();
						tempDataSet.GetXml();
						foreach (DataRow tempRow in tempDataSet.Tables[0].Rows)
						{
							DataRow thisTaskRow = resultData.Install_Task_Table.NewRow();
							
							thisTaskRow["job_id"] = Convert.IsDBNull(tempRow["event_id"]) ? Convert.DBNull : (int)tempRow["event_id"];
							thisTaskRow["condition_sequence"] = Convert.IsDBNull(tempRow["cond_seq"]) ? Convert.DBNull : (int)tempRow["cond_seq"];
							thisTaskRow["task_sequence"] = Convert.IsDBNull(tempRow["task_seq"]) ? Convert.DBNull : (int)tempRow["task_seq"];
							thisTaskRow["install_file"] = Convert.IsDBNull(tempRow["install_file"]) ? Convert.DBNull : (string)tempRow["install_file"];
							thisTaskRow["username"] = Convert.IsDBNull(tempRow["username"]) ? Convert.DBNull : (string)tempRow["username"];
							thisTaskRow["password"] = Convert.IsDBNull(tempRow["password"]) ? Convert.DBNull : (string)tempRow["password"];
							thisTaskRow["additional_command_line"] = Convert.IsDBNull(tempRow["addl_cmd_line"]) ? Convert.DBNull : (string)tempRow["addl_cmd_line"];
							thisTaskRow["all_users"] = Convert.IsDBNull(tempRow["all_users"]) ? Convert.DBNull : Convert.ToBoolean((short)tempRow["all_users"]);
							thisTaskRow["package_type"] = Convert.IsDBNull(tempRow["pkg_type"]) ? Convert.DBNull : getPackageTypeString((short)tempRow["pkg_type"]);
							thisTaskRow["quiet_mode"] = Convert.IsDBNull(tempRow["quiet_mode"]) ? Convert.DBNull : Convert.ToBoolean((short)tempRow["quiet_mode"]);
							thisTaskRow["package_password"] = Convert.IsDBNull(tempRow["pkg_password"]) ? Convert.DBNull : (string)tempRow["pkg_password"];
							// aclient_to_download is a code here, with 0, 1 and 2 mapped to three
							// named agent choices. The copy task treats the same column as a
							// boolean.
							thisTaskRow["windows_agent_to_download"] = Convert.IsDBNull(tempRow["aclient_to_download"]) ? Convert.DBNull : getWindowsAgentString((short)tempRow["aclient_to_download"]);
							thisTaskRow["download_directory"] = Convert.IsDBNull(tempRow["download_directory"]) ? Convert.DBNull : Convert.ToBoolean((short)tempRow["download_directory"]);
							thisTaskRow["recurse_directory"] = Convert.IsDBNull(tempRow["recurse_dir"]) ? Convert.DBNull : Convert.ToBoolean((short)tempRow["recurse_dir"]);
							thisTaskRow["execute_username"] = Convert.IsDBNull(tempRow["exec_username"]) ? Convert.DBNull : (string)tempRow["exec_username"];
							thisTaskRow["execute_password"] = Convert.IsDBNull(tempRow["exec_password"]) ? Convert.DBNull : (string)tempRow["exec_password"];
							// svs_action codes -1 through 13 map to action names. Any other code
							// reads 'Unknown', as -1 does.
							thisTaskRow["svs_action"] = Convert.IsDBNull(tempRow["svs_action"]) ? Convert.DBNull : getSVSActionType((short)tempRow["svs_action"]);
							thisTaskRow["svs_action_force"] = Convert.IsDBNull(tempRow["svs_action_force"]) ? Convert.DBNull : Convert.ToBoolean((short)tempRow["svs_action_force"]);
							thisTaskRow["svs_layer_guid"] = Convert.IsDBNull(tempRow["svs_layer_guid"]) ? Convert.DBNull : (string)tempRow["svs_layer_guid"];
							thisTaskRow["svs_layer_name"] = Convert.IsDBNull(tempRow["svs_layer_name"]) ? Convert.DBNull : (string)tempRow["svs_layer_name"];
							
							resultData.Install_Task_Table.AddInstall_Task_TableRow((JobInfo.Install_Task_TableRow)thisTaskRow);
						}
						if (installTask.LoadReturnCodes() == true)
							returnCodesTable = installTask.GetReturnCodes();
						}
						
						break;
						
						case 18 :
						{
						// Capture tasks are copied into Capture_PCT_Task_Table, with several
						// columns converted to text below.
						Brareza.DSSDK.Task.PctTask pctTask = new Brareza.DSSDK.Task.PctTask();
						pctTask.JobId = jobID;
						pctTask.Condition = currentCondition;
						pctTask.Task = currentTask;
						AuthenticateObject(pctTask);
						DataSet tempDataSet = pctTask.GetTaskDataSet();
						tempDataSet.GetXmlSchema();
						foreach (DataRow tempRow in tempDataSet.Tables[0].Rows)
						{
							DataRow thisTaskRow = resultData.Capture_PCT_Task_Table.NewRow();
							
							thisTaskRow["job_id"] = Convert.IsDBNull(tempRow["event_id"]) ? Convert.DBNull : (int)tempRow["event_id"];
							thisTaskRow["condition_sequence"] = Convert.IsDBNull(tempRow["cond_seq"]) ? Convert.DBNull : (int)tempRow["cond_seq"];
							thisTaskRow["task_sequence"] = Convert.IsDBNull(tempRow["task_seq"]) ? Convert.DBNull : (int)tempRow["task_seq"];
							thisTaskRow["template_file"] = Convert.IsDBNull(tempRow["template_file"]) ? Convert.DBNull : (string)tempRow["template_file"];
							thisTaskRow["folder"] = Convert.IsDBNull(tempRow["folder"]) ? Convert.DBNull : (string)tempRow["folder"];
							thisTaskRow["additional_command_line"] = Convert.IsDBNull(tempRow["addl_cmd_line"]) ? Convert.DBNull : (string)tempRow["addl_cmd_line"];
							thisTaskRow["username"] = Convert.IsDBNull(tempRow["username"]) ? Convert.DBNull : (string)tempRow["username"];
							thisTaskRow["password"] = Convert.IsDBNull(tempRow["password"]) ? Convert.DBNull : (string)tempRow["password"];
							thisTaskRow["package_password"] = Convert.IsDBNull(tempRow["pkg_password"]) ? Convert.DBNull : (string)tempRow["pkg_password"];
							// These two flags are stored as bytes, not shorts, so they are unboxed
							// as Byte before conversion.
							thisTaskRow["domain_users"] = Convert.IsDBNull(tempRow["domain_users"]) ? Convert.DBNull : Convert.ToBoolean((Byte)tempRow["domain_users"]);
							thisTaskRow["local_users"] = Convert.IsDBNull(tempRow["local_users"]) ? Convert.DBNull : Convert.ToBoolean((Byte)tempRow["local_users"]);
							thisTaskRow["custom_users"] = Convert.IsDBNull(tempRow["custom_users"]) ? Convert.DBNull : (string)tempRow["custom_users"];
							thisTaskRow["custom_groups"] = Convert.IsDBNull(tempRow["custom_groups"]) ? Convert.DBNull : (string)tempRow["custom_groups"];
							if (Convert.IsDBNull(tempRow["last_accessed"]))
								thisTaskRow["is_last_accessed"] = Convert.DBNull;
							else
							{
								short tempShort = (short)tempRow["last_accessed"];
								// last_accessed 1 becomes 'Last accessed', and any other value
								// becomes 'Created'. createJob turns only the exact text 'Last
								// accessed' back into 1.
								if (tempShort == 1)
									thisTaskRow["is_last_accessed"] = "Last accessed";
								else
									thisTaskRow["is_last_accessed"] = "Created";
								
							}
							thisTaskRow["value"] = Convert.IsDBNull(tempRow["last_value"]) ? Convert.DBNull : (short)tempRow["last_value"];
							if (Convert.IsDBNull(tempRow["last_scale"]))
								thisTaskRow["scale"] = Convert.DBNull;
							else
							{
								short tempShort = (short)tempRow["last_scale"];
								// last_scale 1 becomes 'months', and anything else becomes 'days'.
								// createJob maps only the exact text 'months' back to 1.
								if (tempShort == 1)
									thisTaskRow["scale"] = "months";
								else
									thisTaskRow["scale"] = "days";
								
							}
							
							resultData.Capture_PCT_Task_Table.AddCapture_PCT_Task_TableRow((JobInfo.Capture_PCT_Task_TableRow)thisTaskRow);
						}
						if (pctTask.LoadReturnCodes() == true)
							returnCodesTable = pctTask.GetReturnCodes();
						}
						
						break;
						
						case 19 :
						{
						// Get Inventory has no detail table, so only its return codes are read.
						Brareza.DSSDK.Task.GetInventoryTask getinvTask = new Brareza.DSSDK.Task.GetInventoryTask();
						getinvTask.JobId = jobID;
						getinvTask.Condition = currentCondition;
						getinvTask.Task = currentTask;
						AuthenticateObject(getinvTask);
						if (getinvTask.LoadReturnCodes() == true)
							returnCodesTable = getinvTask.GetReturnCodes();
						}
						
						break;
					}
					
					// Return-code rows are written with this method's jobID and the task row's
					// sequences, not values from the return-code table. This lines them up with
					// the Task_Table row added above.
					if (returnCodesTable != null)
					{
					
						foreach (DataRow tempRow in returnCodesTable.Rows)
						{
							DataRow thisTaskRow = resultData.Task_Return_Codes_Table.NewRow();
							
							thisTaskRow["job_id"] = jobID;
							thisTaskRow["condition_sequence"] = currentCondition;
							thisTaskRow["task_sequence"] = currentTask;
							thisTaskRow["code"] = Convert.IsDBNull(tempRow["code"]) ? Convert.DBNull : (string)tempRow["code"];
							thisTaskRow["handler"] = Convert.IsDBNull(tempRow["handler"]) ? Convert.DBNull : (int)tempRow["handler"];
							thisTaskRow["status"] = Convert.IsDBNull(tempRow["status"]) ? Convert.DBNull : (int)tempRow["status"];
							thisTaskRow["user_message"] = Convert.IsDBNull(tempRow["user_message"]) ? Convert.DBNull : (string)tempRow["user_message"];
						
							resultData.Task_Return_Codes_Table.AddTask_Return_Codes_TableRow((JobInfo.Task_Return_Codes_TableRow)thisTaskRow);
						}
					}
					
				}
				
				//	Get the string and return
				LogMessage(mn, (int)LogLevel.Verbose, (int)MessageType.Exit, null);
				// GetXml writes every table of the JobInfo dataset without schema. The resulting
				// string has the shape createJob parses.
				string result = resultData.GetXml();
				return result;
			}
			catch (Exception ex)
			{
				throw ThrowGenericAPIException(ex, mn);
			}
			}
			else
			{
				throw ThrowRbsException(mn);
			}
		}

		/// <summary>
		///	  CreateJob - Creates a new job 
		/// </summary>
		/// <param name="string jobData"> String containing an XML representation of job data.</param>
		/// <returns></returns>
		/// <exception cref="QUAMELIOInvalidParameterException">Thrown when...
		/// <br>1) jobData param is null or has a length of 0.</br>
		/// <br>2) the jobData param's XML includes invalid values.</br>
		/// </exception>
		/// <exception cref="QUAMELIOAuthenticationException">Thrown when the user does not have the 
		///   sufficient rights to create a job.</exception>
		/// <exception cref="QUAMELIOException">Thrown when there is an internal exception preparing or 
		///   executing the job retrieval.</exception>
        [QUAMELIOMethod]
		public int CreateJob(string jobData)
		{

			//	LogMessage
			string mn = System.Reflection.MethodBase.GetCurrentMethod().Name;
			LogMessage(mn, (int)LogLevel.Verbose, (int)MessageType.Enter, null);

			if ((this.authenticated==true) ||(this.job.IsSecurityEnabled()==false))
			{
			//	EXCEPTION
			try 
			{
				// false selects add mode: createJob creates a new job from the XML and returns its
				// id. Exceptions from createJob are wrapped again by this catch.
				int result = this.createJob(jobData, false);
				return result;
			}
			catch (Exception ex)
			{
				throw ThrowGenericAPIException(ex, mn);
			}
			}
			else
			{
				throw ThrowRbsException(mn);
			}
		}

		/// <summary>
		///	  createJob - If update is set to false, the method creates the new Job. If set to 
		///		  true, it updates the job to specifications. 
		/// </summary>
		/// <param name="string jobData"> The data to be added, or used to override existing job data 
		///   in an XML format.</param>
		/// <param name="bool update"> Boolean value reflecting wheter to create or update the job.</param>
		/// <returns></returns>
		/// <exception cref="QUAMELIOInvalidParameterException">Thrown when...
		/// <br>1) jobData param is null or has a length of 0.</br>
		/// <br>2) the jobData param's XML includes invalid values.</br>
		/// </exception>
		/// <exception cref="QUAMELIOAuthenticationException">Thrown when the user does not have the 
		///   sufficient rights to create a job.</exception>
		/// <exception cref="QUAMELIOException">Thrown when there is an internal exception preparing or 
		///   executing the job retrieval.</exception>
		private int createJob(string jobData, bool update)
		{

			//	LogMessage
			string mn = System.Reflection.MethodBase.GetCurrentMethod().Name;
			LogMessage(mn, (int)LogLevel.Verbose, (int)MessageType.Enter, null);

			// The gate is checked again here even though both public callers check it first.
			// Exceptions from this body pass through ThrowGenericAPIException here, and then again
			// in the caller's catch.
			if ((this.authenticated==true) ||(this.job.IsSecurityEnabled()==false))
			{
			//	EXCEPTION
			try 
			{
			// XML needs to be parsed out so the API can handle the Job

			//Begin
			XmlTextReader jobDoc = new XmlTextReader(
				new StringReader(jobData));
			// Setting XmlResolver to null stops the reader from resolving external resources named
			// in the input, such as a referenced DTD. A null jobData makes the StringReader
			// constructor throw ArgumentNullException, and the catch wraps it.
			jobDoc.XmlResolver = null;
			JobInfo jobDataSet = new JobInfo();
			jobDataSet.ReadXml(jobDoc);

			// jobID stays 0 when Job_Table has no rows. That 0 is then used for every condition,
			// item and task, and it is also the value returned.
			int jobID = 0;

			//
			// Get the Job Table
			//
			foreach (JobInfo.Job_TableRow jobRow in jobDataSet.Tables["Job_Table"].Rows)
			{
				if(!update)
				{
					// In add mode the SDK creates an empty job in the given folder, or with -1
					// when no folder is given, and returns the new id. All later steps use that
					// id.
					jobID = this.job.Add(jobRow.Isfolder_idNull()?-1:jobRow.folder_id);
				}
				else
				{
					if(!jobRow.Isjob_idNull())
					{
						// In update mode the id is taken from the XML row without any database
						// lookup. A row without a job_id throws the exception below.
						jobID = jobRow.job_id;
					}
					else
					{
						QUAMELIOInvalidParameterException ex = new QUAMELIOInvalidParameterException("jobID within XML", "The jobID value passed into this method for an update job does not match any existing jobID's in the database.");
						throw ex;
					}
				}
				// Only fields present in the XML are written, so in update mode an omitted field
				// keeps its stored value. With several Job rows, each one is applied in turn and
				// jobID ends as the last row's id.
				if(!jobRow.IsnameNull())
				{
					job.Rename(jobID, jobRow.name);
				}
				if(!jobRow.IsdescriptionNull())
				{
					job.SetDescription(jobID, jobRow.description);
				}
				if(!jobRow.Isinitial_deploymentNull())
				{
					job.SetInitialDeployment(jobID, jobRow.initial_deployment);
				}
				if(!jobRow.Ismaster_guidNull())
				{
					// master_guid is held as text in the typed row and parsed by the Guid
					// constructor, which throws FormatException on malformed text.
					Guid masterGuid = new Guid(jobRow.master_guid);
					job.SetMasterGuid(jobID, masterGuid);
				}
				if(!jobRow.Ismaster_serverNull())
				{
					job.SetMasterServer(jobID, jobRow.master_server);
				}
				if(!jobRow.IsversionNull())
				{
					job.SetVersion(jobID, jobRow.version);
				}
			}

			//
			//Get Condition Table
			//
			JobInfo.Condition_TableRow[] jobCondTable = jobDataSet.Condition_Table.Select("", "condition_sequence asc") as JobInfo.Condition_TableRow[];
			// Conditions are applied in ascending condition_sequence order. The as-cast yields
			// null unless Select returns the typed row array. Update mode addresses each condition
			// by its own row's job_id and sequence, using 0 when either is absent. Add mode passes
			// only jobID and the name, not the sequence.
			foreach(JobInfo.Condition_TableRow jobCondRow in jobCondTable)
			{
				
				// A fresh SDK condition object is created and authenticated for each row, then
				// updated or added.
				Brareza.DSSDK.Condition.AxCondition jobCond = new Brareza.DSSDK.Condition.AxCondition();
				AuthenticateObject(jobCond);
				if(update)
				{
					jobCond.Name = jobCondRow.IsnameNull()?"":jobCondRow.name;
					jobCond.JobId = jobCondRow.Isjob_idNull() ? 0 : jobCondRow.job_id;
					jobCond.Condition = jobCondRow.Iscondition_sequenceNull() ? 0 : jobCondRow.condition_sequence;
					jobCond.Update();
				}				
				else
				{
					jobCond.Add(jobID,jobCondRow.IsnameNull()?null:jobCondRow.name);
				}			
			}
			//
			//Get Condition Item Table
			//
			JobInfo.Condition_Item_TableRow[] jobCondItemTable = jobDataSet.Condition_Item_Table.Select("", "condition_sequence asc, item_sequence asc") as JobInfo.Condition_Item_TableRow[];
			// Items are processed ordered by condition, then item sequence, so (1,2) comes before
			// (2,1).
			foreach(JobInfo.Condition_Item_TableRow jobCondItemRow in jobCondItemTable)
			{
				// field_type is required. An item without one makes the whole call fail with the
				// invalid-parameter exception in the else branch.
				if(!jobCondItemRow.Isfield_typeNull()) 
				{
				Brareza.DSSDK.Condition.ConditionItem jobCondItem = null;
				// getCIFieldTypeEnum maps the field name to one of the eleven CIFieldType groups,
				// numbered 0 to 10, and the group selects the SDK item class. A name it does not
				// know gives -1, which matches no case, so that item is skipped without error.
				int fieldtype = this.getCIFieldTypeEnum(jobCondItemRow.field_type);
				switch(fieldtype)
				{
					case 0 : 
					{
						jobCondItem = new Brareza.DSSDK.Condition.BooleanConditionItem();
						AuthenticateObject(jobCondItem);

						// Boolean and computer-type items need the condition sequence, item
						// sequence and operation. The other groups also need key_value, disk and
						// file-system items also need drive, and user-defined items also need
						// token. Any missing field throws.
						if(!jobCondItemRow.Iscondition_sequenceNull() && !jobCondItemRow.Isitem_sequenceNull() && !jobCondItemRow.Isoperation_typeNull()) 
						{
							// fieldTypeValue is the SDK's numeric field id; for example 'Processor
							// Speed' gives 2 and 'RAM (free)' gives 4. operationTypeValue comes
							// from the operation name, so 'numberatleast' gives 17. Both are cast
							// to the item class's enums in the calls below.
							int fieldTypeValue = this.getCIFieldTypeValue(jobCondItemRow.field_type);
							int operationTypeValue = this.getCIOperTypeEnum(jobCondItemRow.operation_type) ;
							// Update passes item_sequence to address an existing item, and Add
							// omits it. A missing conjunct is sent as -1, which is the 'None'
							// code, and an unrecognized conjunct name is sent as 0.
							if(update)
							{
								((Brareza.DSSDK.Condition.BooleanConditionItem)jobCondItem).Update(jobID, jobCondItemRow.condition_sequence, jobCondItemRow.item_sequence, (Brareza.DSSDK.Condition.BooleanConditionItem.ConditionItemType)fieldTypeValue, (Brareza.DSSDK.Condition.BooleanConditionItem.OperationType)operationTypeValue , (Brareza.DSSDK.Condition.ConditionItem.ConjunctType)(jobCondItemRow.IsconjunctNull() ? -1 : this.getConjunctTypeEnum(jobCondItemRow.conjunct)) );
							}
							else
							{
								((Brareza.DSSDK.Condition.BooleanConditionItem)jobCondItem).Add(jobID, jobCondItemRow.condition_sequence, (Brareza.DSSDK.Condition.BooleanConditionItem.ConditionItemType)fieldTypeValue, (Brareza.DSSDK.Condition.BooleanConditionItem.OperationType)operationTypeValue , (Brareza.DSSDK.Condition.ConditionItem.ConjunctType)(jobCondItemRow.IsconjunctNull() ? -1 : this.getConjunctTypeEnum(jobCondItemRow.conjunct)) );
							}
						}
						else
						{
							QUAMELIOInvalidParameterException ex = new QUAMELIOInvalidParameterException("jobData", "Invalid values were provided to create condition items in job.");
							throw ex;
						}
					}
						break;
					case 1 : 
					{

						jobCondItem = new Brareza.DSSDK.Condition.ComputerTypeConditionItem();
						AuthenticateObject(jobCondItem);
						if(!jobCondItemRow.Iscondition_sequenceNull() && !jobCondItemRow.Isitem_sequenceNull() && !jobCondItemRow.Isoperation_typeNull() ) 
						{
							
							int fieldTypeValue = this.getCIFieldTypeValue(jobCondItemRow.field_type);
							int operationTypeValue = this.getCIOperTypeEnum(jobCondItemRow.operation_type) ;

							if(update)
							{
								((Brareza.DSSDK.Condition.ComputerTypeConditionItem)jobCondItem).Update(jobID, jobCondItemRow.condition_sequence, jobCondItemRow.item_sequence, (Brareza.DSSDK.Condition.ComputerTypeConditionItem.ConditionItemType)fieldTypeValue, (Brareza.DSSDK.Condition.ComputerTypeConditionItem.OperationType)operationTypeValue , (Brareza.DSSDK.Condition.ConditionItem.ConjunctType)(jobCondItemRow.IsconjunctNull() ? -1 : this.getConjunctTypeEnum(jobCondItemRow.conjunct)) );
							}
							else
							{
								((Brareza.DSSDK.Condition.ComputerTypeConditionItem)jobCondItem).Add(jobID, jobCondItemRow.condition_sequence, (Brareza.DSSDK.Condition.ComputerTypeConditionItem.ConditionItemType)fieldTypeValue, (Brareza.DSSDK.Condition.ComputerTypeConditionItem.OperationType)operationTypeValue , (Brareza.DSSDK.Condition.ConditionItem.ConjunctType)(jobCondItemRow.IsconjunctNull() ? -1 : this.getConjunctTypeEnum(jobCondItemRow.conjunct)) );
							}
						}
						else
						{
							QUAMELIOInvalidParameterException ex = new QUAMELIOInvalidParameterException("jobData", "Invalid values were provided to create condition items in job.");
							throw ex;
						}
					}
						break;
					case 2 : 
					{
						jobCondItem = new Brareza.DSSDK.Condition.NumericConditionItem();
						AuthenticateObject(jobCondItem);
						if(!jobCondItemRow.Iscondition_sequenceNull() && !jobCondItemRow.Isitem_sequenceNull() && !jobCondItemRow.Isoperation_typeNull() && !jobCondItemRow.Iskey_valueNull()) 
						{
							
							int fieldTypeValue = this.getCIFieldTypeValue(jobCondItemRow.field_type);
							int operationTypeValue = this.getCIOperTypeEnum(jobCondItemRow.operation_type) ;

							// Numeric items parse key_value with Int32.Parse. Text such as '512'
							// works, but '512MB' throws FormatException, which the catch wraps.
							if(update)
							{
								((Brareza.DSSDK.Condition.NumericConditionItem)jobCondItem).Update(jobID, jobCondItemRow.condition_sequence, jobCondItemRow.item_sequence, (Brareza.DSSDK.Condition.NumericConditionItem.ConditionItemType)fieldTypeValue, (Brareza.DSSDK.Condition.NumericConditionItem.OperationType)operationTypeValue , Int32.Parse(jobCondItemRow.key_value), (Brareza.DSSDK.Condition.ConditionItem.ConjunctType)(jobCondItemRow.IsconjunctNull() ? -1 : this.getConjunctTypeEnum(jobCondItemRow.conjunct)) );
							}
							else
							{
								((Brareza.DSSDK.Condition.NumericConditionItem)jobCondItem).Add(jobID, jobCondItemRow.condition_sequence, (Brareza.DSSDK.Condition.NumericConditionItem.ConditionItemType)fieldTypeValue, (Brareza.DSSDK.Condition.NumericConditionItem.OperationType)operationTypeValue , Int32.Parse(jobCondItemRow.key_value), (Brareza.DSSDK.Condition.ConditionItem.ConjunctType)(jobCondItemRow.IsconjunctNull() ? -1 : this.getConjunctTypeEnum(jobCondItemRow.conjunct)) );
							}
						}
						else
						{
							QUAMELIOInvalidParameterException ex = new QUAMELIOInvalidParameterException("jobData", "Invalid values were provided to create condition items in job.");
							throw ex;
						}
						}
						break;
					case 3 : 
					{
						jobCondItem = new Brareza.DSSDK.Condition.StringConditionItem();
						AuthenticateObject(jobCondItem);
						if(!jobCondItemRow.Iscondition_sequenceNull() && !jobCondItemRow.Isitem_sequenceNull() && !jobCondItemRow.Isoperation_typeNull() && !jobCondItemRow.Iskey_valueNull()) 
						{
							
							int fieldTypeValue = this.getCIFieldTypeValue(jobCondItemRow.field_type);
							int operationTypeValue = this.getCIOperTypeEnum(jobCondItemRow.operation_type) ;

							// String items pass key_value through as text, with no parsing.
							if(update)
							{
								((Brareza.DSSDK.Condition.StringConditionItem)jobCondItem).Update(jobID, jobCondItemRow.condition_sequence, jobCondItemRow.item_sequence, (Brareza.DSSDK.Condition.StringConditionItem.ConditionItemType)fieldTypeValue, (Brareza.DSSDK.Condition.StringConditionItem.OperationType)operationTypeValue , jobCondItemRow.key_value, (Brareza.DSSDK.Condition.ConditionItem.ConjunctType)(jobCondItemRow.IsconjunctNull() ? -1 : this.getConjunctTypeEnum(jobCondItemRow.conjunct)) );
							}
							else
							{
								((Brareza.DSSDK.Condition.StringConditionItem)jobCondItem).Add(jobID, jobCondItemRow.condition_sequence, (Brareza.DSSDK.Condition.StringConditionItem.ConditionItemType)fieldTypeValue, (Brareza.DSSDK.Condition.StringConditionItem.OperationType)operationTypeValue , jobCondItemRow.key_value, (Brareza.DSSDK.Condition.ConditionItem.ConjunctType)(jobCondItemRow.IsconjunctNull() ? -1 : this.getConjunctTypeEnum(jobCondItemRow.conjunct)) );
							}
						}
						else
						{
							QUAMELIOInvalidParameterException ex = new QUAMELIOInvalidParameterException("jobData", "Invalid values were provided to create condition items in job.");
							throw ex;
						}
					}
						break;
					case 4 : 
					{
						jobCondItem = new Brareza.DSSDK.Condition.DiskConditionItem();
						AuthenticateObject(jobCondItem);
						if(!jobCondItemRow.Iscondition_sequenceNull() && !jobCondItemRow.Isitem_sequenceNull() && !jobCondItemRow.Isoperation_typeNull() && !jobCondItemRow.Iskey_valueNull() && !jobCondItemRow.IsdriveNull()) 
						{
							int fieldTypeValue = this.getCIFieldTypeValue(jobCondItemRow.field_type);
							int operationTypeValue = this.getCIOperTypeEnum(jobCondItemRow.operation_type) ;
							// drive is cut at its first colon, so 'c:' gives 'c', which is
							// upper-cased and parsed into the SDK's DriveLetter enum. A value
							// without a colon makes IndexOf return -1 and Substring throw. A
							// letter the enum lacks makes Enum.Parse throw.
							int drivePos = jobCondItemRow.drive.IndexOf(@":");
							string driveLetter = jobCondItemRow.drive.Substring(0, drivePos);
							if(update)
							{
								((Brareza.DSSDK.Condition.DiskConditionItem)jobCondItem).Update(jobID, jobCondItemRow.condition_sequence, jobCondItemRow.item_sequence, (Brareza.DSSDK.Condition.DiskConditionItem.ConditionItemType)fieldTypeValue, (Brareza.DSSDK.Condition.NumericConditionItem.OperationType)operationTypeValue , Int32.Parse(jobCondItemRow.key_value), (Brareza.DSSDK.Condition.ConditionItem.DriveLetter)Enum.Parse(typeof(Brareza.DSSDK.Condition.ConditionItem.DriveLetter),driveLetter.ToUpper()) , (Brareza.DSSDK.Condition.ConditionItem.ConjunctType)(jobCondItemRow.IsconjunctNull() ? -1 : this.getConjunctTypeEnum(jobCondItemRow.conjunct)) );
							}
							else
							{
								((Brareza.DSSDK.Condition.DiskConditionItem)jobCondItem).Add(jobID, jobCondItemRow.condition_sequence, (Brareza.DSSDK.Condition.DiskConditionItem.ConditionItemType)fieldTypeValue, (Brareza.DSSDK.Condition.NumericConditionItem.OperationType)operationTypeValue , Int32.Parse(jobCondItemRow.key_value), (Brareza.DSSDK.Condition.ConditionItem.DriveLetter)Enum.Parse(typeof(Brareza.DSSDK.Condition.ConditionItem.DriveLetter),driveLetter.ToUpper()) , (Brareza.DSSDK.Condition.ConditionItem.ConjunctType)(jobCondItemRow.IsconjunctNull() ? -1 : this.getConjunctTypeEnum(jobCondItemRow.conjunct)) );
							}
						}
						else
						{
							QUAMELIOInvalidParameterException ex = new QUAMELIOInvalidParameterException("jobData", "Invalid values were provided to create condition items in job.");
							throw ex;
						}
					}
						break;
					case 5 : 
					{
						jobCondItem = new Brareza.DSSDK.Condition.FileSystemConditionItem();
						AuthenticateObject(jobCondItem);
						if(!jobCondItemRow.Iscondition_sequenceNull() && !jobCondItemRow.Isitem_sequenceNull() && !jobCondItemRow.Isoperation_typeNull() && !jobCondItemRow.Iskey_valueNull() && !jobCondItemRow.IsdriveNull() ) 
						{
							int fieldTypeValue = this.getCIFieldTypeValue(jobCondItemRow.field_type);
							int operationTypeValue = this.getCIOperTypeEnum(jobCondItemRow.operation_type) ;
							// File-system items cut the drive the same way, but keep key_value as
							// text instead of parsing it.
							int drivePos = jobCondItemRow.drive.IndexOf(@":");
							string driveLetter = jobCondItemRow.drive.Substring(0, drivePos);
							if(update)
							{
								((Brareza.DSSDK.Condition.FileSystemConditionItem)jobCondItem).Update(jobID, jobCondItemRow.condition_sequence, jobCondItemRow.item_sequence, (Brareza.DSSDK.Condition.FileSystemConditionItem.ConditionItemType)fieldTypeValue, (Brareza.DSSDK.Condition.StringConditionItem.OperationType)operationTypeValue ,jobCondItemRow.key_value, (Brareza.DSSDK.Condition.ConditionItem.DriveLetter)Enum.Parse(typeof(Brareza.DSSDK.Condition.ConditionItem.DriveLetter),driveLetter.ToUpper()) , (Brareza.DSSDK.Condition.ConditionItem.ConjunctType)(jobCondItemRow.IsconjunctNull() ? -1 : this.getConjunctTypeEnum(jobCondItemRow.conjunct)) );
							}
							else
							{
								((Brareza.DSSDK.Condition.FileSystemConditionItem)jobCondItem).Add(jobID, jobCondItemRow.condition_sequence, (Brareza.DSSDK.Condition.FileSystemConditionItem.ConditionItemType)fieldTypeValue, (Brareza.DSSDK.Condition.StringConditionItem.OperationType)operationTypeValue ,jobCondItemRow.key_value, (Brareza.DSSDK.Condition.ConditionItem.DriveLetter)Enum.Parse(typeof(Brareza.DSSDK.Condition.ConditionItem.DriveLetter),driveLetter.ToUpper()) , (Brareza.DSSDK.Condition.ConditionItem.ConjunctType)(jobCondItemRow.IsconjunctNull() ? -1 : this.getConjunctTypeEnum(jobCondItemRow.conjunct)) );
							}
						}
						else
						{
							QUAMELIOInvalidParameterException ex = new QUAMELIOInvalidParameterException("jobData", "Invalid values were provided to create condition items in job.");
							throw ex;
						}
					}
						break;
					case 6 : 
					{
						jobCondItem = new Brareza.DSSDK.Condition.OSLanguageConditionItem();
						AuthenticateObject(jobCondItem);
						if(!jobCondItemRow.Iscondition_sequenceNull() && !jobCondItemRow.Isitem_sequenceNull() && !jobCondItemRow.Isoperation_typeNull() && !jobCondItemRow.Iskey_valueNull()) 
						{
							// key_value is parsed as an integer and cast to the language enum. The
							// language, platform, processor and bit-type groups all pass a parsed
							// integer this way.
							int fieldTypeValue = this.getCIFieldTypeValue(jobCondItemRow.field_type);
							int operationTypeValue = this.getCIOperTypeEnum(jobCondItemRow.operation_type) ;
							if(update)
							{
								((Brareza.DSSDK.Condition.OSLanguageConditionItem)jobCondItem).Update(jobID, jobCondItemRow.condition_sequence, jobCondItemRow.item_sequence, (Brareza.DSSDK.Condition.OSLanguageConditionItem.ConditionItemType)fieldTypeValue, (Brareza.DSSDK.Condition.OSLanguageConditionItem.OperationType)operationTypeValue ,(Brareza.DSSDK.Condition.OSLanguageConditionItem.LanguageValue)Int32.Parse(jobCondItemRow.key_value), (Brareza.DSSDK.Condition.ConditionItem.ConjunctType)(jobCondItemRow.IsconjunctNull() ? -1 : this.getConjunctTypeEnum(jobCondItemRow.conjunct)) );
							}
							else
							{
							((Brareza.DSSDK.Condition.OSLanguageConditionItem)jobCondItem).Add(jobID, jobCondItemRow.condition_sequence, (Brareza.DSSDK.Condition.OSLanguageConditionItem.ConditionItemType)fieldTypeValue, (Brareza.DSSDK.Condition.OSLanguageConditionItem.OperationType)operationTypeValue ,(Brareza.DSSDK.Condition.OSLanguageConditionItem.LanguageValue)Int32.Parse(jobCondItemRow.key_value), (Brareza.DSSDK.Condition.ConditionItem.ConjunctType)(jobCondItemRow.IsconjunctNull() ? -1 : this.getConjunctTypeEnum(jobCondItemRow.conjunct)) );
							}
						}
						else
						{
							QUAMELIOInvalidParameterException ex = new QUAMELIOInvalidParameterException("jobData", "Invalid values were provided to create condition items in job.");
							throw ex;
						}
					}
						break;
					case 7 : 
					{
						jobCondItem = new Brareza.DSSDK.Condition.PlatformConditionItem();
						AuthenticateObject(jobCondItem);
						if(!jobCondItemRow.Iscondition_sequenceNull() && !jobCondItemRow.Isitem_sequenceNull() && !jobCondItemRow.Isoperation_typeNull() && !jobCondItemRow.Iskey_valueNull()) 
						{
							int fieldTypeValue = this.getCIFieldTypeValue(jobCondItemRow.field_type);
							int operationTypeValue = this.getCIOperTypeEnum(jobCondItemRow.operation_type) ;
							if(update)
							{
								((Brareza.DSSDK.Condition.PlatformConditionItem)jobCondItem).Update(jobID, jobCondItemRow.condition_sequence, jobCondItemRow.item_sequence, (Brareza.DSSDK.Condition.PlatformConditionItem.ConditionItemType)fieldTypeValue, (Brareza.DSSDK.Condition.OSLanguageConditionItem.OperationType)operationTypeValue ,(Brareza.DSSDK.Condition.PlatformConditionItem.PlatformValue)Int32.Parse(jobCondItemRow.key_value), (Brareza.DSSDK.Condition.ConditionItem.ConjunctType)(jobCondItemRow.IsconjunctNull() ? -1 : this.getConjunctTypeEnum(jobCondItemRow.conjunct)) );
							}
							else
							{
								((Brareza.DSSDK.Condition.PlatformConditionItem)jobCondItem).Add(jobID, jobCondItemRow.condition_sequence, (Brareza.DSSDK.Condition.PlatformConditionItem.ConditionItemType)fieldTypeValue, (Brareza.DSSDK.Condition.OSLanguageConditionItem.OperationType)operationTypeValue ,(Brareza.DSSDK.Condition.PlatformConditionItem.PlatformValue)Int32.Parse(jobCondItemRow.key_value), (Brareza.DSSDK.Condition.ConditionItem.ConjunctType)(jobCondItemRow.IsconjunctNull() ? -1 : this.getConjunctTypeEnum(jobCondItemRow.conjunct)) );
							}
						}
						else
						{
							QUAMELIOInvalidParameterException ex = new QUAMELIOInvalidParameterException("jobData", "Invalid values were provided to create condition items in job.");
							throw ex;
						}
					}
						break;
					case 8 : 
					{
						jobCondItem = new Brareza.DSSDK.Condition.UserDefinedConditionItem();
						AuthenticateObject(jobCondItem);
						if(!jobCondItemRow.Iscondition_sequenceNull() && !jobCondItemRow.Isitem_sequenceNull() && !jobCondItemRow.Isoperation_typeNull() && !jobCondItemRow.Iskey_valueNull() && !jobCondItemRow.IstokenNull()) 
						{
							// User-defined items carry token as well as key_value, and both are
							// passed as text.
							int fieldTypeValue = this.getCIFieldTypeValue(jobCondItemRow.field_type);
							int operationTypeValue = this.getCIOperTypeEnum(jobCondItemRow.operation_type) ;
							if(update)
							{
								((Brareza.DSSDK.Condition.UserDefinedConditionItem)jobCondItem).Update(jobID, jobCondItemRow.condition_sequence, jobCondItemRow.item_sequence, (Brareza.DSSDK.Condition.UserDefinedConditionItem.ConditionItemType)fieldTypeValue, (Brareza.DSSDK.Condition.StringConditionItem.OperationType)operationTypeValue , jobCondItemRow.key_value, jobCondItemRow.token, (Brareza.DSSDK.Condition.ConditionItem.ConjunctType)(jobCondItemRow.IsconjunctNull() ? -1 : this.getConjunctTypeEnum(jobCondItemRow.conjunct)) );
							}
							else
							{
								((Brareza.DSSDK.Condition.UserDefinedConditionItem)jobCondItem).Add(jobID, jobCondItemRow.condition_sequence, (Brareza.DSSDK.Condition.UserDefinedConditionItem.ConditionItemType)fieldTypeValue, (Brareza.DSSDK.Condition.StringConditionItem.OperationType)operationTypeValue , jobCondItemRow.key_value, jobCondItemRow.token, (Brareza.DSSDK.Condition.ConditionItem.ConjunctType)(jobCondItemRow.IsconjunctNull() ? -1 : this.getConjunctTypeEnum(jobCondItemRow.conjunct)) );
							}
						}
						else
						{
							QUAMELIOInvalidParameterException ex = new QUAMELIOInvalidParameterException("jobData", "Invalid values were provided to create condition items in job.");
							throw ex;
						}
					}
						break;
					case 9 :
					{
						jobCondItem = new Brareza.DSSDK.Condition.ProcessorTypeConditionItem();
						AuthenticateObject(jobCondItem);
						
						if(!jobCondItemRow.Iscondition_sequenceNull() && !jobCondItemRow.Isitem_sequenceNull() && !jobCondItemRow.Isoperation_typeNull() && !jobCondItemRow.Iskey_valueNull()) 
						{
						
							int fieldTypeValue = this.getCIFieldTypeValue(jobCondItemRow.field_type);
							int operationTypeValue = this.getCIOperTypeEnum(jobCondItemRow.operation_type) ;
							if(update)
							{
								((Brareza.DSSDK.Condition.ProcessorTypeConditionItem)jobCondItem).Update(jobID, jobCondItemRow.condition_sequence, jobCondItemRow.item_sequence, (Brareza.DSSDK.Condition.ProcessorTypeConditionItem.ConditionItemType)fieldTypeValue, (Brareza.DSSDK.Condition.OSLanguageConditionItem.OperationType)operationTypeValue , (Brareza.DSSDK.Condition.ProcessorTypeConditionItem.ProcessorValue)Int32.Parse(jobCondItemRow.key_value), (Brareza.DSSDK.Condition.ConditionItem.ConjunctType)(jobCondItemRow.IsconjunctNull() ? -1 : this.getConjunctTypeEnum(jobCondItemRow.conjunct)) );
							}
							else
							{
								((Brareza.DSSDK.Condition.ProcessorTypeConditionItem)jobCondItem).Add(jobID, jobCondItemRow.condition_sequence, (Brareza.DSSDK.Condition.ProcessorTypeConditionItem.ConditionItemType)fieldTypeValue, (Brareza.DSSDK.Condition.OSLanguageConditionItem.OperationType)operationTypeValue , (Brareza.DSSDK.Condition.ProcessorTypeConditionItem.ProcessorValue)Int32.Parse(jobCondItemRow.key_value), (Brareza.DSSDK.Condition.ConditionItem.ConjunctType)(jobCondItemRow.IsconjunctNull() ? -1 : this.getConjunctTypeEnum(jobCondItemRow.conjunct)) );
							}
						}
						else
						{
							QUAMELIOInvalidParameterException ex = new QUAMELIOInvalidParameterException("jobData", "Invalid values were provided to create condition items in job.");
							throw ex;
						}
						}
						break;
					case 10 : 
					{
						jobCondItem = new Brareza.DSSDK.Condition.OSBitTypeConditionItem();
						AuthenticateObject(jobCondItem);
						if(!jobCondItemRow.Iscondition_sequenceNull() && !jobCondItemRow.Isitem_sequenceNull() && !jobCondItemRow.Isoperation_typeNull() && !jobCondItemRow.Iskey_valueNull()) 
						{
							int fieldTypeValue = this.getCIFieldTypeValue(jobCondItemRow.field_type);
							int operationTypeValue = this.getCIOperTypeEnum(jobCondItemRow.operation_type) ;
							if(update)
							{
								((Brareza.DSSDK.Condition.OSBitTypeConditionItem)jobCondItem).Update(jobID, jobCondItemRow.condition_sequence, jobCondItemRow.item_sequence, (Brareza.DSSDK.Condition.OSBitTypeConditionItem.ConditionItemType)fieldTypeValue, (Brareza.DSSDK.Condition.OSLanguageConditionItem.OperationType)operationTypeValue ,(Brareza.DSSDK.Condition.OSBitTypeConditionItem.OSBitValue)Int32.Parse(jobCondItemRow.key_value), (Brareza.DSSDK.Condition.ConditionItem.ConjunctType)(jobCondItemRow.IsconjunctNull() ? -1 : this.getConjunctTypeEnum(jobCondItemRow.conjunct)) );
							}
							else
							{
								((Brareza.DSSDK.Condition.OSBitTypeConditionItem)jobCondItem).Add(jobID, jobCondItemRow.condition_sequence, (Brareza.DSSDK.Condition.OSBitTypeConditionItem.ConditionItemType)fieldTypeValue, (Brareza.DSSDK.Condition.OSLanguageConditionItem.OperationType)operationTypeValue ,(Brareza.DSSDK.Condition.OSBitTypeConditionItem.OSBitValue)Int32.Parse(jobCondItemRow.key_value), (Brareza.DSSDK.Condition.ConditionItem.ConjunctType)(jobCondItemRow.IsconjunctNull() ? -1 : this.getConjunctTypeEnum(jobCondItemRow.conjunct)) );
							}
						}
						else
						{
							QUAMELIOInvalidParameterException ex = new QUAMELIOInvalidParameterException("jobData", "Invalid values were provided to create condition items in job.");
							throw ex;
						}
					}
						break;
					}
				}
				else
				{
					// Exception - Throw an exception
					QUAMELIOInvalidParameterException ex = new QUAMELIOInvalidParameterException("jobData", "Invalid node in the jobData XML.  Condition item without a defined field type.");
					throw ex;
				}
			}
			//
			// Get Task Table
			//
			JobInfo.Task_TableRow[] jobTaskTable = jobDataSet.Task_Table.Select("", "condition_sequence asc, task_sequence asc") as JobInfo.Task_TableRow[];
			// Tasks run in ascending condition sequence, then task sequence. Missing sequences
			// count as 0. condSeq and taskSeq form a filter such as 'condition_sequence =1 AND
			// task_sequence =2', which finds this task's detail row and its return codes in the
			// other tables.
			foreach(JobInfo.Task_TableRow jobTaskRow in jobTaskTable )
			{
				// update2 starts as the mode flag but is replaced by Load's result once a detail
				// row is found. Whether a task is updated or added therefore depends on whether a
				// task already exists at that position.
				bool update2 = update;
				// currTaskID stays -1 unless Add runs. The checks after the switch combine it with
				// update2 to decide whether to throw.
				int currTaskID = -1;
				int condSeq = 0;
				int taskSeq = 0;
				
				
				condSeq = jobTaskRow.Iscondition_sequenceNull() ? 0 : jobTaskRow.condition_sequence ;

				taskSeq = jobTaskRow.Istask_sequenceNull() ? 0 : jobTaskRow.task_sequence ;

				string filter = "condition_sequence =" + condSeq.ToString() + " AND task_sequence =" + taskSeq.ToString();

				// A task without a type is rejected before any SDK object is created.
				if(jobTaskRow.Istask_typeNull())
				{
					QUAMELIOInvalidParameterException ex = new QUAMELIOInvalidParameterException("jobData", "Invalid node in the jobData XML.  Task without a defined task type.");
					throw ex;
				}


				// The return-code rows for this task are selected once, before the switch, using
				// the same sequence filter.
				JobInfo.Task_Return_Codes_TableRow[] jobTaskRetCodesTable = jobDataSet.Task_Return_Codes_Table.Select(filter) as JobInfo.Task_Return_Codes_TableRow[];

				//Filter Task by type.
				switch(	this.getTaskTypeEnum(jobTaskRow.task_type))
				{
					// The case labels are SDK TaskType members converted to int. A task type name
					// is handled only when getTaskTypeEnum yields the same number as one of them.
					// Otherwise no case runs, and only the checks after the switch apply.
					case (int)Brareza.DSSDK.Job.TaskType.Script:
					{
						Brareza.DSSDK.Task.AxTask scriptTask = new Brareza.DSSDK.Task.ScriptTask();
						this.AuthenticateObject(scriptTask);
						JobInfo.Script_Task_TableRow[] jobScriptTaskTable = jobDataSet.Script_Task_Table.Select(filter) as JobInfo.Script_Task_TableRow[];
						// Exactly one detail row must match. With zero or several rows, the break
						// leaves the switch and skips Load, the field settings and the return
						// codes for this task.
						if (jobScriptTaskTable.Length == 1)
						{
							JobInfo.Script_Task_TableRow jobScriptTaskRow = jobScriptTaskTable[0];
							scriptTask.JobId = jobID;
							scriptTask.Condition = condSeq;
							scriptTask.Task = taskSeq;
							// Load fetches any task already stored at this job, condition and task
							// position, and its result picks Update or Add below. Properties
							// assigned next override what was loaded. Fields set only when
							// present, such as the password, keep their loaded value when absent.
							update2 = scriptTask.Load();
							((Brareza.DSSDK.Task.ScriptTask)scriptTask).ScriptFile = jobScriptTaskRow.Isscript_fileNull() ? string.Empty : jobScriptTaskRow.script_file;
							((Brareza.DSSDK.Task.ScriptTask)scriptTask).Script = jobScriptTaskRow.IsscriptNull() ? string.Empty : jobScriptTaskRow.script;
							((Brareza.DSSDK.Task.ScriptTask)scriptTask).Description = jobScriptTaskRow.IsdescriptionNull() ? string.Empty : jobScriptTaskRow.description;
							((Brareza.DSSDK.Task.ScriptTask)scriptTask).Platform = jobScriptTaskRow.Isos_requiredNull() ? Brareza.DSSDK.Task.AxTask.OSType.Windows : (Brareza.DSSDK.Task.AxTask.OSType)this.getOSRequiredEnum(jobScriptTaskRow.os_required);
							//setting RunAtServer and RunWhenClientConnected. These 2 properies are to take value 
							//based on the location(being loaded from xml).
							if(!jobScriptTaskRow.IslocationNull()){
								// Location names map to 0, 1 and 2, and an unknown name yields 3,
								// which is rejected. For 1 or 2, RunAtServer becomes true and
								// RunWhenClientConnected takes the same value. For 0, they become
								// false and 0. A null location leaves both as loaded.
								int location = getLocationEnum(jobScriptTaskRow.location);
								//if location is not any of "client computer", "deployment server when agent connected
								//"deployment server"
								if(location == 3)
								{
									QUAMELIOException ex = new QUAMELIOException("Location", "Invalid location : " + jobScriptTaskRow.location + ", Location must be \"Client computer\",\"Deployment Server when agent connected\" or \"Deployment Server\"");
									throw ex;
								}
								
								((Brareza.DSSDK.Task.ScriptTask)scriptTask).RunAtServer = location>0 ? true : false;
								((Brareza.DSSDK.Task.ScriptTask)scriptTask).RunWhenClientConnected = location >0 ? location: 0; 
							}

							((Brareza.DSSDK.Task.ScriptTask)scriptTask).Window = jobScriptTaskRow.IswindowNull() ? Brareza.DSSDK.Task.ScriptTask.WindowState.Normal : (Brareza.DSSDK.Task.ScriptTask.WindowState)this.getRunOnServerEnum(jobScriptTaskRow.window);
							((Brareza.DSSDK.Task.ScriptTask)scriptTask).Username = jobScriptTaskRow.IsusernameNull() ? string.Empty : jobScriptTaskRow.username;
							//password is made secured and thus needs a different set function
							if(!jobScriptTaskRow.IspasswordNull()){
								((Brareza.DSSDK.Task.ScriptTask)scriptTask).SetPassword(jobScriptTaskRow.password);
							}
							((Brareza.DSSDK.Task.ScriptTask)scriptTask).CommandLine = jobScriptTaskRow.Isadditional_command_lineNull() ? string.Empty : jobScriptTaskRow.additional_command_line;
                                        // When the preboot option is missing, script tasks default
                                        // to 0, while registry and image tasks default to 1. Names
                                        // are resolved against this task's own boot option list.
                                        scriptTask.PXEPreBootOption = jobScriptTaskRow.Ispxe_preboot_optionNull() ? 0 : this.getBootOptionEnum(jobScriptTaskRow.pxe_preboot_option, scriptTask.GetBootOptionList());
                                        scriptTask.BootImageCPUArchitecture = jobScriptTaskRow.Isboot_image_cpu_architectureNull() ? 0 : this.getBootCPUArchEnum(jobScriptTaskRow.boot_image_cpu_architecture);
							((Brareza.DSSDK.Task.ScriptTask)scriptTask).ExecutionMode = jobScriptTaskRow.Isexecution_mode_is_productionNull() ? 1 : Convert.ToInt16(jobScriptTaskRow.execution_mode_is_production);
							// ExecutionMode above is 1 when the flag is absent, and otherwise 1 or
							// 0 from the production flag.
							if (update2 == true)
							{
								// Update's boolean replaces update2, so a failed update is visible
								// to the checks after the switch. Add's result becomes currTaskID
								// instead.
								update2 = ((Brareza.DSSDK.Task.ScriptTask)scriptTask).Update();
							}
							else
							{
								currTaskID = ((Brareza.DSSDK.Task.ScriptTask)scriptTask).Add();
							}
						}
						else
						{
							break;
						}
						// Return codes are set one at a time, then saved together by the single
						// UpdateReturnCodes call after the loop.
						foreach (JobInfo.Task_Return_Codes_TableRow jobTaskRetCodesRow in jobTaskRetCodesTable)
						{
							// Set return codes here
							object RC = jobTaskRetCodesRow.IscodeNull() ? null : jobTaskRetCodesRow.code;
							// The code 'default' is kept as text. Every other code is parsed as an
							// int, so '5' becomes 5. The comparison is case-sensitive, so
							// 'Default' is parsed and throws FormatException.
							if (String.Compare((string)RC, "default") != 0)
							{
								RC = Int32.Parse(jobTaskRetCodesRow.code);
							}
							
							// A missing handler or status is sent as 0, and a missing user message
							// as an empty string.
							int handler_id = jobTaskRetCodesRow.IshandlerNull() ? 0 : jobTaskRetCodesRow.handler;
							int status = jobTaskRetCodesRow.IsstatusNull() ? 0 : jobTaskRetCodesRow.status;
							string userMsg = jobTaskRetCodesRow.Isuser_messageNull() ? string.Empty : jobTaskRetCodesRow.user_message;

                                        scriptTask.SetReturnCode(RC, handler_id, status, userMsg);
						}
                                    scriptTask.UpdateReturnCodes();
					}
						break;
					case (int)Brareza.DSSDK.Job.TaskType.PowerControl:
					{
						Brareza.DSSDK.Task.AxTask powerTask = new Brareza.DSSDK.Task.PowerControlTask();
						this.AuthenticateObject(powerTask);
						JobInfo.Reboot_Task_TableRow[] jobRebootTaskTable = jobDataSet.Reboot_Task_Table.Select(filter) as JobInfo.Reboot_Task_TableRow[];
						if (jobRebootTaskTable.Length == 1)
						{
							JobInfo.Reboot_Task_TableRow jobRebootTaskRow = jobRebootTaskTable[0];
                                        powerTask.JobId = jobID;
                                        powerTask.Condition =condSeq;
                                        powerTask.Task = taskSeq;
							// The power task is loaded the same way. Its reboot method is mapped
							// back by name, so 'Reboot' becomes 1, and it defaults to Unknown when
							// absent. ForceAppsClosed defaults to false.
							update2 = powerTask.Load();
							((Brareza.DSSDK.Task.PowerControlTask)powerTask).Type = jobRebootTaskRow.Isreboot_methodNull() ? Brareza.DSSDK.Task.PowerControlTask.PowerControlType.Unknown : (Brareza.DSSDK.Task.PowerControlTask.PowerControlType)this.getRebootMethodEnum(jobRebootTaskRow.reboot_method);
							((Brareza.DSSDK.Task.PowerControlTask)powerTask).ForceAppsClosed = (jobRebootTaskRow.IsforceNull() ? false : jobRebootTaskRow.force);
							if (update2 == true)
							{
								update2 = powerTask.Update();
							}
							else
							{
								
								currTaskID = powerTask.Add();
							}
						}
						else
						{
							break;
						}
						
						foreach (JobInfo.Task_Return_Codes_TableRow jobTaskRetCodesRow in jobTaskRetCodesTable)
						{
							// Set return codes here
							object RC = jobTaskRetCodesRow.IscodeNull() ? null : jobTaskRetCodesRow.code;
							if (String.Compare((string)RC, "default") != 0)
							{
								RC = Int32.Parse(jobTaskRetCodesRow.code);
							}
							
							int handler_id = jobTaskRetCodesRow.IshandlerNull() ? 0 : jobTaskRetCodesRow.handler;
							int status = jobTaskRetCodesRow.IsstatusNull() ? 0 : jobTaskRetCodesRow.status;
							string userMsg = jobTaskRetCodesRow.Isuser_messageNull() ? string.Empty : jobTaskRetCodesRow.user_message;

                                        powerTask.SetReturnCode(RC, handler_id, status, userMsg);
						}
                                    powerTask.UpdateReturnCodes();
					}
						break;
					case (int)Brareza.DSSDK.Job.TaskType.Copy:
					{
						Brareza.DSSDK.Task.AxTask copyTask = new Brareza.DSSDK.Task.CopyTask();
						AuthenticateObject(copyTask);
						JobInfo.Copy_File_Task_TableRow[] jobCopyFileTaskTable = jobDataSet.Copy_File_Task_Table.Select(filter) as JobInfo.Copy_File_Task_TableRow[];
						if (jobCopyFileTaskTable.Length == 1)
						{
							JobInfo.Copy_File_Task_TableRow jobCopyFileTaskRow = jobCopyFileTaskTable[0];
                                        copyTask.JobId = jobID;
                                        copyTask.Condition = condSeq;
                                        copyTask.Task = taskSeq;
							update2 = copyTask.Load();
							// The copy type comes from two flags and needs both of them present.
							// download_directory false gives a single file; true with
							// recurse_directory gives a recursive directory copy; true without it
							// gives a non-recursive copy. If either flag is missing, a single file
							// is copied.
							if (!jobCopyFileTaskRow.Isdownload_directoryNull() && !jobCopyFileTaskRow.Isrecurse_directoryNull())
							{
							   if (!jobCopyFileTaskRow.download_directory)
							   {
								   ((Brareza.DSSDK.Task.CopyTask)copyTask).Type = Brareza.DSSDK.Task.CopyTask.CopyType.SingleFile;
							   }
							   else if (jobCopyFileTaskRow.recurse_directory)
							   {
								   ((Brareza.DSSDK.Task.CopyTask)copyTask).Type = Brareza.DSSDK.Task.CopyTask.CopyType.DirectoryRecursively;
							   }
							   else
							   {
								   ((Brareza.DSSDK.Task.CopyTask)copyTask).Type = Brareza.DSSDK.Task.CopyTask.CopyType.DirectoryNonrecursive;
							   }
							}
							else
							{
								((Brareza.DSSDK.Task.CopyTask)copyTask).Type = Brareza.DSSDK.Task.CopyTask.CopyType.SingleFile;
							}
							((Brareza.DSSDK.Task.CopyTask)copyTask).LocalFile = jobCopyFileTaskRow.Islocal_fileNull() ? string.Empty : jobCopyFileTaskRow.local_file;
							((Brareza.DSSDK.Task.CopyTask)copyTask).RemoteFile = jobCopyFileTaskRow.Isremote_fileNull() ? string.Empty : jobCopyFileTaskRow.remote_file;
							((Brareza.DSSDK.Task.CopyTask)copyTask).AClientDownload = !jobCopyFileTaskRow.Iswindows_agent_to_downloadNull() && jobCopyFileTaskRow.windows_agent_to_download;
							((Brareza.DSSDK.Task.CopyTask)copyTask).Username = jobCopyFileTaskRow.IsusernameNull() ? string.Empty : jobCopyFileTaskRow.username;
							//password needs secured and thus a different set method
							if(!jobCopyFileTaskRow.IspasswordNull()){
								((Brareza.DSSDK.Task.CopyTask)copyTask).SetPassword(jobCopyFileTaskRow.password);
							}

							if (update2 == true)
							{
								update2 = copyTask.Update();
							}
							else
							{
								
								currTaskID = copyTask.Add();
							}
						}
						else
						{
							break;
						}
						foreach (JobInfo.Task_Return_Codes_TableRow jobTaskRetCodesRow in jobTaskRetCodesTable)
						{
							// Set return codes here
							object RC = jobTaskRetCodesRow.IscodeNull() ? null : jobTaskRetCodesRow.code;
							if (String.Compare((string)RC, "default") != 0)
							{
								RC = Int32.Parse(jobTaskRetCodesRow.code);
							}
							
							int handler_id = jobTaskRetCodesRow.IshandlerNull() ? 0 : jobTaskRetCodesRow.handler;
							int status = jobTaskRetCodesRow.IsstatusNull() ? 0 : jobTaskRetCodesRow.status;
							string userMsg = jobTaskRetCodesRow.Isuser_messageNull() ? string.Empty : jobTaskRetCodesRow.user_message;

                                        copyTask.SetReturnCode(RC, handler_id, status, userMsg);
						}
                                    copyTask.UpdateReturnCodes();
					}
						break;
					case (int)Brareza.DSSDK.Job.TaskType.Registry:
					{
						Brareza.DSSDK.Task.AxTask regTask = new Brareza.DSSDK.Task.RegistryTask();
						this.AuthenticateObject(regTask);
						JobInfo.Registry_Task_TableRow[] jobRegTaskTable = jobDataSet.Registry_Task_Table.Select(filter) as JobInfo.Registry_Task_TableRow[];
						if (jobRegTaskTable.Length == 1)
						{
							JobInfo.Registry_Task_TableRow jobRegTaskRow = jobRegTaskTable[0];
                                        regTask.JobId = jobID;
                                        regTask.Condition = condSeq;
                                        regTask.Task = taskSeq;
							// The registry type is Restore when is_backup is absent; otherwise the
							// boolean is cast to the enum through 0 or 1. User keys are copied
							// unless include_user says otherwise.
							update2 = regTask.Load();
							((Brareza.DSSDK.Task.RegistryTask)regTask).Type = jobRegTaskRow.Isis_backupNull() ? Brareza.DSSDK.Task.RegistryTask.RegTaskType.Restore : (Brareza.DSSDK.Task.RegistryTask.RegTaskType)Convert.ToInt16(jobRegTaskRow.is_backup);
							((Brareza.DSSDK.Task.RegistryTask)regTask).Directory = jobRegTaskRow.IsdirectoryNull() ? string.Empty : jobRegTaskRow.directory;
							((Brareza.DSSDK.Task.RegistryTask)regTask).WindowsDirectory = jobRegTaskRow.Islocal_directoryNull() ? string.Empty : jobRegTaskRow.local_directory;
							((Brareza.DSSDK.Task.RegistryTask)regTask).CopyUserKeys = jobRegTaskRow.Isinclude_userNull() ? true : jobRegTaskRow.include_user;
                                        // Unlike the script task, a missing preboot option here
                                        // defaults to 1, the same id getBootOptionEnum returns for
                                        // 'Default Automation'.
                                        regTask.PXEPreBootOption = jobRegTaskRow.Ispxe_preboot_optionNull() ? 1 : this.getBootOptionEnum(jobRegTaskRow.pxe_preboot_option, regTask.GetBootOptionList());
                                        regTask.BootImageCPUArchitecture = jobRegTaskRow.Isboot_image_cpu_architectureNull() ? 0 : this.getBootCPUArchEnum(jobRegTaskRow.boot_image_cpu_architecture);
							if (update2 == true)
							{
								update2 = regTask.Update();
							}
							else
							{
								currTaskID = regTask.Add();
							}
						}
						else
						{
							break;
						}
						foreach (JobInfo.Task_Return_Codes_TableRow jobTaskRetCodesRow in jobTaskRetCodesTable)
						{
							// Set return codes here
							object RC = jobTaskRetCodesRow.IscodeNull() ? null : jobTaskRetCodesRow.code;
							if (String.Compare((string)RC, "default") != 0)
							{
								RC = Int32.Parse(jobTaskRetCodesRow.code);
							}
							
							int handler_id = jobTaskRetCodesRow.IshandlerNull() ? 0 : jobTaskRetCodesRow.handler;
							int status = jobTaskRetCodesRow.IsstatusNull() ? 0 : jobTaskRetCodesRow.status;
							string userMsg = jobTaskRetCodesRow.Isuser_messageNull() ? string.Empty : jobTaskRetCodesRow.user_message;

                                        regTask.SetReturnCode(RC, handler_id, status, userMsg);
						}
                                    regTask.UpdateReturnCodes();
					}
						break;
					case (int)Brareza.DSSDK.Job.TaskType.Configure:
	 				{
	 					Brareza.DSSDK.Task.AxTask configureTask = new Brareza.DSSDK.Task.ConfigureTask();
						this.AuthenticateObject(configureTask);
						JobInfo.Configuration_Task_TableRow[] jobConfigTaskTable = jobDataSet.Configuration_Task_Table.Select(filter) as JobInfo.Configuration_Task_TableRow[];
						if (jobConfigTaskTable.Length == 1)
						{
							JobInfo.Configuration_Task_TableRow jobConfigTaskRow = jobConfigTaskTable[0];
							// The configuration set id from the task row selects rows from every
							// configure-related table, using 0 when it is missing. Each Select
							// filter reads like 'configuration_set_id =7'.
							int configSetID = jobConfigTaskRow.Isconfiguration_set_idNull() ? 0 : jobConfigTaskRow.configuration_set_id;
							string configSetFilter = "configuration_set_id =" + configSetID.ToString();
							JobInfo.Configuration_Set_TableRow[] jobConfigSetTable = jobDataSet.Configuration_Set_Table.Select(configSetFilter) as JobInfo.Configuration_Set_TableRow[];
							JobInfo.Nic_Config_TableRow[] jobNicConfigTable = jobDataSet.Nic_Config_Table.Select(configSetFilter) as JobInfo.Nic_Config_TableRow[];
							JobInfo.Nic_Interface_TableRow[] jobNicInterfaceTable = jobDataSet.Nic_Interface_Table.Select(configSetFilter) as JobInfo.Nic_Interface_TableRow[];
							JobInfo.DNS_Suffix_TableRow[] jobDnsSuffixTable = jobDataSet.DNS_Suffix_Table.Select(configSetFilter) as JobInfo.DNS_Suffix_TableRow[];
							JobInfo.Configuration_Static_Route_TableRow[] jobConfigStaticRouteTable = jobDataSet.Configuration_Static_Route_Table.Select(configSetFilter) as JobInfo.Configuration_Static_Route_TableRow[];

                                        configureTask.JobId = jobID;
                                        configureTask.Condition = condSeq;
                                        configureTask.Task = taskSeq;
							// Load runs after the related rows are gathered but before any
							// property is set, so the values below override what was loaded.
							update2 = configureTask.Load();
							// Set-level settings are applied only when exactly one configuration
							// set row matches. Otherwise the loaded values are kept, and only the
							// NIC, suffix and route lists below are replaced.
							if (jobConfigSetTable.Length == 1)
							{
								JobInfo.Configuration_Set_TableRow jobConfigSetRow = jobConfigSetTable[0];
								((Brareza.DSSDK.Task.ConfigureTask)configureTask).Data.DomainMember = jobConfigSetRow.Ismsnet_is_domain_memberNull() ? (Brareza.DSSDK.AxConfiguration.DomainMembership) 2 : (Brareza.DSSDK.AxConfiguration.DomainMembership)Convert.ToInt16(jobConfigSetRow.msnet_is_domain_member);
								((Brareza.DSSDK.Task.ConfigureTask)configureTask).Data.DomainName = jobConfigSetRow.Ismsnet_domain_nameNull() ? string.Empty : jobConfigSetRow.msnet_domain_name;
								// The computer name range is built only when fixed text is given.
								// The variable part defaults to empty, and its position defaults
								// to Prefix; otherwise the append flag is cast through 0 or 1.
								if(!jobConfigSetRow.Iscomputer_name_fixedNull()){
									Brareza.DSSDK.ComputerNameRange newComputerNameRange = new Brareza.DSSDK.ComputerNameRange();
									newComputerNameRange.FixedText = jobConfigSetRow.computer_name_fixed;
									newComputerNameRange.VariableText = jobConfigSetRow.Iscomputer_name_additionalNull() ? string.Empty : jobConfigSetRow.computer_name_additional;
									newComputerNameRange.VariableType = jobConfigSetRow.Iscomputer_name_appendNull() ? Brareza.DSSDK.ComputerNameRange.VariablePosition.Prefix : (Brareza.DSSDK.ComputerNameRange.VariablePosition)Convert.ToInt16(jobConfigSetRow.computer_name_append);
									((Brareza.DSSDK.Task.ConfigureTask)configureTask).NameRange = newComputerNameRange;
								}
								// A fresh settings object for the nw_ fields is always assigned,
								// using empty strings, Server login and no scripts for any missing
								// field.
								Brareza.DSSDK.NetwareSettings newNetwareSettings = new Brareza.DSSDK.NetwareSettings();
								newNetwareSettings.PreferredServer = jobConfigSetRow.Isnetware_preferred_serverNull() ? string.Empty : jobConfigSetRow.netware_preferred_server;
								newNetwareSettings.PreferredTree = jobConfigSetRow.Isnetware_preferred_treeNull() ? string.Empty : jobConfigSetRow.netware_preferred_tree;
								newNetwareSettings.NdsContext = jobConfigSetRow.Isnetware_contextNull() ? string.Empty : jobConfigSetRow.netware_context;
								newNetwareSettings.Username = jobConfigSetRow.Isnetware_user_nameNull() ? string.Empty : jobConfigSetRow.netware_user_name;
								newNetwareSettings.Login = jobConfigSetRow.Isnetware_login_to_treeNull() ? Brareza.DSSDK.NetwareSettings.LoginType.Server : (Brareza.DSSDK.NetwareSettings.LoginType) Convert.ToInt16(jobConfigSetRow.netware_login_to_tree);
								newNetwareSettings.RunScripts = jobConfigSetRow.Isnetware_run_scriptsNull() ? false : jobConfigSetRow.netware_run_scripts;
								((Brareza.DSSDK.Task.ConfigureTask)configureTask).Data.Netware = newNetwareSettings;
							
								// The OS license object is always replaced as well, with missing
								// fields becoming empty strings.
								Brareza.DSSDK.OSLicense newOSLicense = new Brareza.DSSDK.OSLicense();
								newOSLicense.User = jobConfigSetRow.Islicense_os_userNull() ? string.Empty : jobConfigSetRow.license_os_user;
								newOSLicense.Organization = jobConfigSetRow.Islicense_os_organizationNull() ? string.Empty : jobConfigSetRow.license_os_organization;
								newOSLicense.Key = jobConfigSetRow.Islicense_os_keyNull() ? string.Empty : jobConfigSetRow.license_os_key;
								((Brareza.DSSDK.Task.ConfigureTask)configureTask).Data.OsLicense = newOSLicense;
								Brareza.DSSDK.UserAccount newUserAccount= new Brareza.DSSDK.UserAccount();
								newUserAccount.Username = jobConfigSetRow.Isuser_attribute_usernameNull() ? string.Empty : jobConfigSetRow.user_attribute_username;
								newUserAccount.FullName = jobConfigSetRow.Isuser_attribute_fullnameNull() ? string.Empty : jobConfigSetRow.user_attribute_fullname;
								
								if(!jobConfigSetRow.Isuser_attribute_groupsNull())
								{
									string groups = jobConfigSetRow.user_attribute_groups;
									// Groups are a comma-separated list split as is, so
									// 'Users,Admins' gives two entries. Spaces after commas stay
									// part of the names.
									string[] groupsArray = groups.Split(',');
									ArrayList gourpsList = new ArrayList(groupsArray.Length);
									if (groupsArray.Length > 0)
									{
										for (int i = 0; i < groupsArray.Length; i++)
										{
											gourpsList.Add(groupsArray[i]);
										}
										newUserAccount.Groups = gourpsList;
									}
								}
							
								// The user password is set only when present. Otherwise the new
								// UserAccount object carries none.
								if(!jobConfigSetRow.Isuser_attribute_passwordNull()){
									newUserAccount.SetPassword(jobConfigSetRow.user_attribute_password);
								}

								// Begin adaptation
								// 5 possible records from db, null / bool
								// 0 / 0 / 0 = default
								// 0 / 0 / 1 = default (unexpected combination, treated same)
								// 0 / 1 / 0 = PasswordChangeNextLogon
								// 1 / 0 / 0 = PasswordNeverExpires
								// 1 / 0 / 1 = PasswordCannotChange

								if (!jobConfigSetRow.Isuser_attribute_must_changeNull()
									&& !jobConfigSetRow.Isuser_attribute_password_never_expiresNull()
									&& !jobConfigSetRow.Isuser_attribute_cannot_changeNull()) {

									// The password setting is decided by checks applied in order,
									// so later ones win. All three flags present sets None.
									// cannot_change true then sets CannotChangeNeverExpires if
									// never_expires is true, and None otherwise. never_expires
									// true with cannot_change false sets NeverExpires. must_change
									// true overrides everything with MustChange. If some flags are
									// missing and no check fires, PasswordSetting is never
									// assigned.
									newUserAccount.PasswordSetting = Brareza.DSSDK.UserAccount.UserPasswordSetting.None;
								}


								if (!jobConfigSetRow.Isuser_attribute_cannot_changeNull()
									&& jobConfigSetRow.user_attribute_cannot_change)
								{
									if (!jobConfigSetRow.Isuser_attribute_password_never_expiresNull())
									{
										newUserAccount.PasswordSetting = ((jobConfigSetRow.user_attribute_password_never_expires == true)
											? Brareza.DSSDK.UserAccount.UserPasswordSetting.CannotChangeNeverExpires
											: Brareza.DSSDK.UserAccount.UserPasswordSetting.None);
									}
									else
									{
										newUserAccount.PasswordSetting = Brareza.DSSDK.UserAccount.UserPasswordSetting.None;
									}
								}

								if (!jobConfigSetRow.Isuser_attribute_password_never_expiresNull()
									&& jobConfigSetRow.user_attribute_password_never_expires
									&& !jobConfigSetRow.Isuser_attribute_cannot_changeNull()
									&& !jobConfigSetRow.user_attribute_cannot_change)
								{
									newUserAccount.PasswordSetting = Brareza.DSSDK.UserAccount.UserPasswordSetting.NeverExpires;
								}

								if (!jobConfigSetRow.Isuser_attribute_must_changeNull()
									&& jobConfigSetRow.user_attribute_must_change)
								{
									newUserAccount.PasswordSetting = Brareza.DSSDK.UserAccount.UserPasswordSetting.MustChange;
								}

								// End adaptation
															
								((Brareza.DSSDK.Task.ConfigureTask)configureTask).Data.UserSettings = newUserAccount;
								// A domain account is set only when a domain username is present,
								// with an empty password if none is given.
								if(!jobConfigSetRow.Ismsnet_domain_usernameNull()){
									((Brareza.DSSDK.Task.ConfigureTask)configureTask).Data.SetDomainAccount(jobConfigSetRow.msnet_domain_username, jobConfigSetRow.Ismsnet_domain_passwordNull() ? string.Empty : jobConfigSetRow.msnet_domain_password);
								}
								((Brareza.DSSDK.Task.ConfigureTask)configureTask).Data.UseExisting = jobConfigSetRow.Isuse_existing_dataNull() ? 0 : Convert.ToInt32(jobConfigSetRow.use_existing_data);
								((Brareza.DSSDK.Task.ConfigureTask)configureTask).Data.Reboot = jobConfigSetRow.Isreboot_after_configurationNull() ? true : jobConfigSetRow.reboot_after_configuration;
							}

							// Each NIC row becomes an authenticated NicConfiguration for this
							// task. The resulting list replaces the task's NIC configurations even
							// when it is empty.
							ArrayList nicConfigsList = new ArrayList();
							foreach (JobInfo.Nic_Config_TableRow jobNicConfigRow in jobNicConfigTable)
							{
								Brareza.DSSDK.Task.NicConfiguration newNicConfigObject = new Brareza.DSSDK.Task.NicConfiguration();
								this.AuthenticateObject(newNicConfigObject);
								newNicConfigObject.JobId = jobID;
								newNicConfigObject.Condition = condSeq;
								newNicConfigObject.Task = taskSeq;
                                            newNicConfigObject.NicId = jobNicConfigRow.Isnic_idNull() ? 0 : jobNicConfigRow.nic_id;
                                            // ip_method_static is cast through 0 or 1 to the IP
                                            // assignment enum. NetBIOS defaults to 1 when missing.
                                            newNicConfigObject.IpMethod = (Brareza.DSSDK.Nic.IpAssignment)( jobNicConfigRow.Isip_method_staticNull() ? 0 : Convert.ToInt32(jobNicConfigRow.ip_method_static));
                                            newNicConfigObject.DomainSuffix = jobNicConfigRow.Isip_domainNull() ? string.Empty : jobNicConfigRow.ip_domain;
                                            newNicConfigObject.NetBIOS = jobNicConfigRow.IsnetbiosNull() ? 1 : this.getNetbiosEnum(jobNicConfigRow.netbios);
                                            // For dns_use_dhcp and wins_use_dhcp, a missing value
                                            // or any nonzero value means DHCP, and only 0 means
                                            // static.
                                            newNicConfigObject.DnsIpMethod = jobNicConfigRow.Isdns_use_dhcpNull() ? Brareza.DSSDK.Nic.IpAssignment.DHCP :  Convert.ToInt32(jobNicConfigRow.dns_use_dhcp) == 0 ? Brareza.DSSDK.Nic.IpAssignment.Static : Brareza.DSSDK.Nic.IpAssignment.DHCP ;
                                            newNicConfigObject.WinsIpMethod = jobNicConfigRow.Iswins_use_dhcpNull() ? Brareza.DSSDK.Nic.IpAssignment.DHCP :Convert.ToInt32(jobNicConfigRow.wins_use_dhcp) == 0 ? Brareza.DSSDK.Nic.IpAssignment.Static : Brareza.DSSDK.Nic.IpAssignment.DHCP ;
								
								if(!jobNicConfigRow.Isip_dnsNull())
								{
									string dnslist = jobNicConfigRow.ip_dns;
									// DNS servers are a comma-separated list. Empty pieces, such
									// as the one after a trailing comma, are skipped, and
									// IPAddress.Parse throws FormatException on any other text
									// that is not an address.
									string[] dnsArray = dnslist.Split(',');
									ArrayList dnsIps = new ArrayList();
									foreach (string dns in dnsArray)
									{
										if (dns.Length > 0)
										{
											IPAddress ip = IPAddress.Parse(dns);
											dnsIps.Add(ip);
										}
									}
                                                newNicConfigObject.Dns = dnsIps;
								}

								if(!jobNicConfigRow.Isip_winsNull())
								{
									string winslist = jobNicConfigRow.ip_wins;
									string[] winsArray = winslist.Split(',');
									ArrayList winsIps = new ArrayList();
									foreach (string wins in winsArray)
									{
										if (wins.Length > 0)
										{
											IPAddress ip = IPAddress.Parse(wins);
											winsIps.Add(ip);
										}
									}
                                                newNicConfigObject.Wins = winsIps;
	
								}
								ArrayList IpInterfacesList = new ArrayList();
								ArrayList gatewaysList = new ArrayList();
								// Interfaces are matched to this NIC by nic_id across all
								// interface rows of the set, with a missing nic_id counting as 0.
								// Each match adds one interface and, when present, one gateway to
								// this NIC's lists.
								foreach (JobInfo.Nic_Interface_TableRow jobNicInterfaceRow in jobNicInterfaceTable)
								{
									int currentNicID = jobNicInterfaceRow.Isnic_idNull() ? 0 : jobNicInterfaceRow.nic_id;
									if (currentNicID == newNicConfigObject.NicId)
									{
										Brareza.DSSDK.IpInterface newIpInterface = new Brareza.DSSDK.IpInterface();
										string ip = jobNicInterfaceRow.Isip_addressNull() ? null : jobNicInterfaceRow.ip_address;
										// Address, broadcast and netmask are parsed only when
										// non-empty. Otherwise those properties are left unset.
										if (!string.IsNullOrEmpty(ip))
										{
											newIpInterface.Address = IPAddress.Parse(ip);
										}

										ip = jobNicInterfaceRow.Isbroadcast_addressNull() ? null : jobNicInterfaceRow.broadcast_address;
										if (!string.IsNullOrEmpty(ip))
										{
											newIpInterface.Broadcast = IPAddress.Parse(ip);
										}

										
										if(!jobNicInterfaceRow.Isinterface_idNull()){
											newIpInterface.SetInterfaceId(jobNicInterfaceRow.interface_id);
										}
										newIpInterface.Name = (jobNicInterfaceRow.Isinterface_nameNull()) ? string.Empty : jobNicInterfaceRow.interface_name;

										ip = jobNicInterfaceRow.Issubnet_maskNull() ? null : jobNicInterfaceRow.subnet_mask;
										if (!string.IsNullOrEmpty(ip))
										{
											newIpInterface.Netmask = IPAddress.Parse(ip);
										}
										
										// A missing state means Up. Otherwise the flag is cast to
										// the interface state through 0 or 1.
										newIpInterface.State = jobNicInterfaceRow.Isstate_upNull() ? Brareza.DSSDK.IpInterface.InterfaceState.Up : (Brareza.DSSDK.IpInterface.InterfaceState) Convert.ToInt16(jobNicInterfaceRow.state_up);
										
										IpInterfacesList.Add(newIpInterface);
										
										ip = jobNicInterfaceRow.Isdefault_gatewayNull() ? null : jobNicInterfaceRow.default_gateway;
										if (!string.IsNullOrEmpty(ip))
										{
											IPAddress newIp = IPAddress.Parse(ip);
											gatewaysList.Add(newIp);
										}
									}
								}
                                            newNicConfigObject.IpAddress = IpInterfacesList;
                                            newNicConfigObject.Gateway = gatewaysList;
								nicConfigsList.Add(newNicConfigObject);
							}
							((Brareza.DSSDK.Task.ConfigureTask)configureTask).Data.NicConfigurations = nicConfigsList;
							Hashtable dnsSuffixHashTable = new Hashtable();
							foreach (JobInfo.DNS_Suffix_TableRow jobDnsSuffixRow in jobDnsSuffixTable)
							{
								if (!(jobDnsSuffixRow.Isdns_suffixNull() || jobDnsSuffixRow.IsorderNull()))
								{
									// Suffixes are keyed by their order. Rows missing either field
									// are skipped, and Hashtable.Add throws ArgumentException if
									// two rows share an order.
									dnsSuffixHashTable.Add(jobDnsSuffixRow.order, jobDnsSuffixRow.dns_suffix);
								}
							}
							((Brareza.DSSDK.Task.ConfigureTask)configureTask).Data.DnsSuffix = dnsSuffixHashTable;
							ArrayList staticRiutesList = new ArrayList();
							foreach (JobInfo.Configuration_Static_Route_TableRow jobConfigStaticRouteRow in jobConfigStaticRouteTable)
							{
								Brareza.DSSDK.StaticRouting newStaticRoute = new Brareza.DSSDK.StaticRouting();
								newStaticRoute.Destination = (jobConfigStaticRouteRow.IsdestinationNull()) ? string.Empty : jobConfigStaticRouteRow.destination;
								// A missing netmask defaults to the all-ones mask shown, and a
								// missing metric defaults to 0. Every other missing route field
								// becomes an empty string.
								newStaticRoute.Netmask = (jobConfigStaticRouteRow.IsnetmaskNull()) ? "255.255.255.255" : jobConfigStaticRouteRow.netmask;
								newStaticRoute.Gateway = (jobConfigStaticRouteRow.IsgatewayNull()) ? string.Empty : jobConfigStaticRouteRow.gateway;
								newStaticRoute.Interface = (jobConfigStaticRouteRow.Isinterface_nameNull()) ? string.Empty : jobConfigStaticRouteRow.interface_name;
								newStaticRoute.Metric = (jobConfigStaticRouteRow.IsmetricNull()) ? 0 : jobConfigStaticRouteRow.metric;
								newStaticRoute.Flag = (jobConfigStaticRouteRow.IsflagNull()) ? string.Empty: jobConfigStaticRouteRow.flag;
								staticRiutesList.Add(newStaticRoute);
							}
							((Brareza.DSSDK.Task.ConfigureTask)configureTask).Data.StaticRoutes = staticRiutesList;

							if (update2 == true)
							{
								update2 = configureTask.Update();
							}
							else
							{
								currTaskID = configureTask.Add();
							}
						}
						else
						{
							break;
						}
						foreach (JobInfo.Task_Return_Codes_TableRow jobTaskRetCodesRow in jobTaskRetCodesTable)
						{
							// Set return codes here
							object RC = jobTaskRetCodesRow.IscodeNull() ? null : jobTaskRetCodesRow.code;
							if (String.Compare((string)RC, "default") != 0)
							{
								RC = Int32.Parse(jobTaskRetCodesRow.code);
							}
							
							int handler_id = jobTaskRetCodesRow.IshandlerNull() ? 0 : jobTaskRetCodesRow.handler;
							int status = jobTaskRetCodesRow.IsstatusNull() ? 0 : jobTaskRetCodesRow.status;
							string userMsg = jobTaskRetCodesRow.Isuser_messageNull() ? string.Empty : jobTaskRetCodesRow.user_message;

                                        configureTask.SetReturnCode(RC, handler_id, status, userMsg);
						}
                                    configureTask.UpdateReturnCodes();
					}
						break;
					case (int)Brareza.DSSDK.Job.TaskType.Image:
					{
						Brareza.DSSDK.Task.AxTask imageTask = null;
						JobInfo.Image_Task_TableRow[] jobImageTaskTable = jobDataSet.Image_Task_Table.Select(filter) as JobInfo.Image_Task_TableRow[];
						if (jobImageTaskTable.Length == 1)
						{
							JobInfo.Image_Task_TableRow jobImageTaskRow = jobImageTaskTable[0];
							// The image direction comes from upload. Only an explicit false makes
							// a deploy-image task; true or missing creates an image instead.
							bool imageDeploy = !jobImageTaskRow.IsuploadNull() && !jobImageTaskRow.upload;
							if (imageDeploy == true)
							{
								imageTask = new Brareza.DSSDK.Task.DeployImageTask();
								AuthenticateObject(imageTask);
                                            imageTask.JobId = jobID;
                                            imageTask.Condition = condSeq;
                                            imageTask.Task = taskSeq;
								// Both branches assign imageTask, so the return-code loop after
								// this if works for either kind.
								update2 = imageTask.Load();
                                            imageTask.PXEPreBootOption = jobImageTaskRow.Ispxe_preboot_optionNull() ? 1 : this.getBootOptionEnum(jobImageTaskRow.pxe_preboot_option, imageTask.GetBootOptionList());
                                            imageTask.BootImageCPUArchitecture = jobImageTaskRow.Isboot_image_cpu_architectureNull() ? 0 : this.getBootCPUArchEnum(jobImageTaskRow.boot_image_cpu_architecture);
								((Brareza.DSSDK.Task.DeployImageTask)imageTask).Filename = jobImageTaskRow.Isimage_fileNull() ? string.Empty : jobImageTaskRow.image_file;
								((Brareza.DSSDK.Task.DeployImageTask)imageTask).LocalFileStore = jobImageTaskRow.Islocal_storeNull() ? false : jobImageTaskRow.local_store;
								((Brareza.DSSDK.Task.DeployImageTask)imageTask).CommandLine = jobImageTaskRow.Isadditional_command_lineNull() ? string.Empty : jobImageTaskRow.additional_command_line;
								((Brareza.DSSDK.Task.DeployImageTask)imageTask).StandardAnswerFile = jobImageTaskRow.Isstandard_answer_fileNull() ? 0 : Convert.ToInt32(jobImageTaskRow.standard_answer_file);
								((Brareza.DSSDK.Task.DeployImageTask)imageTask).RunRDeploy = jobImageTaskRow.Isdisplay_mode_textNull()? Convert.ToInt32(false): Convert.ToInt32(jobImageTaskRow.display_mode_text); //by default set it to be false
								((Brareza.DSSDK.Task.DeployImageTask)imageTask).MassStorageFilePath = jobImageTaskRow.Ismass_storage_file_pathNull() ? string.Empty : jobImageTaskRow.mass_storage_file_path;
								((Brareza.DSSDK.Task.DeployImageTask)imageTask).PrepareUsingSysprep = jobImageTaskRow.Isuse_sysprepNull() ? false : jobImageTaskRow.use_sysprep;
								((Brareza.DSSDK.Task.DeployImageTask)imageTask).AnswerFilePath = jobImageTaskRow.Isanswer_file_pathNull() ? string.Empty : jobImageTaskRow.answer_file_path;
								((Brareza.DSSDK.Task.DeployImageTask)imageTask).RemoveBootWorks = jobImageTaskRow.Isremove_automation_partitionNull() ? 0 : this.getAutomationPartitionEnum(jobImageTaskRow.remove_automation_partition);
								((Brareza.DSSDK.Task.DeployImageTask)imageTask).RemoveOEMPartition = jobImageTaskRow.Isremove_oem_partitionNull() ? 0 : this.getOEMPartitionEnum(jobImageTaskRow.remove_oem_partition);
								((Brareza.DSSDK.Task.DeployImageTask)imageTask).SourceComputerId = jobImageTaskRow.Issource_computer_idNull() ? 0 : jobImageTaskRow.source_computer_id;
								
								//post configure
								((Brareza.DSSDK.Task.DeployImageTask)imageTask).PostConfigure = jobImageTaskRow.Ispost_configureNull() ? true : jobImageTaskRow.post_configure;

								// PostConfigure above defaults to true when absent. The deploy
								// branch also sets partition removal codes, 0 when missing.
								if (update2 == true)
								{
									update2 = imageTask.Update();
								}
								else
								{
									currTaskID = imageTask.Add();
								}
							}
							else
							{
								// Create-image tasks also receive the description, compression,
								// media size, boot-to-Windows flag and the extra sysprep command
								// line.
								Brareza.DSSDK.Task.CreateImageTask newImageTask = new Brareza.DSSDK.Task.CreateImageTask();
								imageTask = newImageTask;
								AuthenticateObject(newImageTask);
                                            newImageTask.JobId = jobID;
                                            newImageTask.Condition = condSeq;
                                            newImageTask.Task = taskSeq;
								update2 = newImageTask.Load();
                                            newImageTask.PXEPreBootOption = jobImageTaskRow.Ispxe_preboot_optionNull() ? 1 : this.getBootOptionEnum(jobImageTaskRow.pxe_preboot_option, newImageTask.GetBootOptionList());
                                            newImageTask.BootImageCPUArchitecture = jobImageTaskRow.Isboot_image_cpu_architectureNull() ? 0 : this.getBootCPUArchEnum(jobImageTaskRow.boot_image_cpu_architecture);
								newImageTask.Filename = jobImageTaskRow.Isimage_fileNull() ? string.Empty : jobImageTaskRow.image_file;
								newImageTask.LocalFileStore = jobImageTaskRow.Islocal_storeNull() ? false : jobImageTaskRow.local_store;
								newImageTask.CommandLine = jobImageTaskRow.Isadditional_command_lineNull() ? string.Empty : jobImageTaskRow.additional_command_line;
								newImageTask.StandardAnswerFile = jobImageTaskRow.Isstandard_answer_fileNull() ? 0 : Convert.ToInt32(jobImageTaskRow.standard_answer_file);
								newImageTask.RunRDeploy = jobImageTaskRow.Isdisplay_mode_textNull()? Convert.ToInt32(false): Convert.ToInt32(jobImageTaskRow.display_mode_text); //by default set it to be false
								newImageTask.MassStorageFilePath = jobImageTaskRow.Ismass_storage_file_pathNull() ? string.Empty : jobImageTaskRow.mass_storage_file_path;
								newImageTask.PrepareUsingSysprep = jobImageTaskRow.Isuse_sysprepNull() ? false : jobImageTaskRow.use_sysprep;
								newImageTask.AnswerFilePath = jobImageTaskRow.Isanswer_file_pathNull() ? string.Empty : jobImageTaskRow.answer_file_path;
								newImageTask.Description = jobImageTaskRow.Isimage_descriptionNull() ? string.Empty : jobImageTaskRow.image_description;
								newImageTask.Compression = jobImageTaskRow.IscompressionNull() ? Brareza.DSSDK.Task.CreateImageTask.CompressionType.BalancedSizeSpeed : (Brareza.DSSDK.Task.CreateImageTask.CompressionType)this.getCompressionEnum(jobImageTaskRow.compression);
								// A missing media size becomes 2040. A missing compression becomes
								// the balanced setting, and a missing boot-to-Windows flag becomes
								// true.
								newImageTask.MediaSize = jobImageTaskRow.Ismedia_sizeNull() ? 2040 : jobImageTaskRow.media_size;
								newImageTask.BootToWindows = jobImageTaskRow.Isboot_to_windowsNull() ? true : jobImageTaskRow.boot_to_windows;
								newImageTask.CommandLineSysprep = jobImageTaskRow.Isadditional_command_line_sysprepNull() ? string.Empty : jobImageTaskRow.additional_command_line_sysprep;
								if (update2 == true)
								{
									update2 = newImageTask.Update();
								}
								else
								{
									
									currTaskID = newImageTask.Add();
								}
							}
						}
						else
						{
							break;
						}
						foreach (JobInfo.Task_Return_Codes_TableRow jobTaskRetCodesRow in jobTaskRetCodesTable)
						{
							// Set return codes here
							object RC = jobTaskRetCodesRow.IscodeNull() ? null : jobTaskRetCodesRow.code;
							if (String.Compare((string)RC, "default") != 0)
							{
								RC = Int32.Parse(jobTaskRetCodesRow.code);
							}
							
							int handler_id = jobTaskRetCodesRow.IshandlerNull() ? 0 : jobTaskRetCodesRow.handler;
							int status = jobTaskRetCodesRow.IsstatusNull() ? 0 : jobTaskRetCodesRow.status;
							string userMsg = jobTaskRetCodesRow.Isuser_messageNull() ? string.Empty : jobTaskRetCodesRow.user_message;

                                        imageTask.SetReturnCode(RC, handler_id, status, userMsg);
						}
                                    imageTask.UpdateReturnCodes();
					}
						break;
					case (int)Brareza.DSSDK.Job.TaskType.Install:
					{
						Brareza.DSSDK.Task.AxTask installTask = new Brareza.DSSDK.Task.InstallTask();
						this.AuthenticateObject(installTask);
						JobInfo.Install_Task_TableRow[] jobInstallTaskTable = jobDataSet.Install_Task_Table.Select(filter) as JobInfo.Install_Task_TableRow[];
						if (jobInstallTaskTable.Length == 1)
						{
							JobInfo.Install_Task_TableRow jobInstallTaskRow = jobInstallTaskTable[0];
                                        installTask.JobId = jobID;
                                        installTask.Condition = condSeq;
                                        installTask.Task = taskSeq;
							// Install defaults: all users and quiet mode are true, the package
							// type is Unknown, and the copy type is the server engine choice when
							// absent. Names are mapped back to codes by the get…Enum helpers,
							// which give -1 for an unrecognized name.
							update2 = installTask.Load();
							((Brareza.DSSDK.Task.InstallTask)installTask).Filename = jobInstallTaskRow.Isinstall_fileNull() ? string.Empty : jobInstallTaskRow.install_file;
							((Brareza.DSSDK.Task.InstallTask)installTask).Username = jobInstallTaskRow.IsusernameNull() ? string.Empty : jobInstallTaskRow.username;
							if(!jobInstallTaskRow.IspasswordNull()){
								((Brareza.DSSDK.Task.InstallTask)installTask).SetPassword(jobInstallTaskRow.password);
							}
							((Brareza.DSSDK.Task.InstallTask)installTask).CommandLine = jobInstallTaskRow.Isadditional_command_lineNull() ? string.Empty : jobInstallTaskRow.additional_command_line;
							((Brareza.DSSDK.Task.InstallTask)installTask).AllUsers = jobInstallTaskRow.Isall_usersNull() ? true : Convert.ToBoolean(jobInstallTaskRow.all_users);
							((Brareza.DSSDK.Task.InstallTask)installTask).Type = jobInstallTaskRow.Ispackage_typeNull() ? Brareza.DSSDK.Task.InstallTask.PackageType.Unknown : (Brareza.DSSDK.Task.InstallTask.PackageType)this.getPackageTypeEnum(jobInstallTaskRow.package_type);
							((Brareza.DSSDK.Task.InstallTask)installTask).QuietMode = jobInstallTaskRow.Isquiet_modeNull() ? true : jobInstallTaskRow.quiet_mode;
							((Brareza.DSSDK.Task.InstallTask)installTask).PackagePassword = jobInstallTaskRow.Ispackage_passwordNull() ? string.Empty : jobInstallTaskRow.package_password;
							((Brareza.DSSDK.Task.InstallTask)installTask).CopyType = jobInstallTaskRow.Iswindows_agent_to_downloadNull() ? Brareza.DSSDK.Task.InstallTask.FileCopyType.DeploymentServerEngine : (Brareza.DSSDK.Task.InstallTask.FileCopyType)this.getWindowsAgentEnum(jobInstallTaskRow.windows_agent_to_download);
							
							// The source selection mirrors the copy task. download_directory true
							// gives subdirectories when recurse_directory is true and
							// same-directory files otherwise. download_directory false or missing
							// gives a single file only.
							if(!jobInstallTaskRow.Isdownload_directoryNull())
							{
								if (jobInstallTaskRow.download_directory)
								{
									((Brareza.DSSDK.Task.InstallTask)installTask).Source = jobInstallTaskRow.Isrecurse_directoryNull() ? (Brareza.DSSDK.Task.InstallTask.SourceFiles.SameDirectoryFilesOnly) : (jobInstallTaskRow.recurse_directory? Brareza.DSSDK.Task.InstallTask.SourceFiles.SubdirectoriesAndFiles: Brareza.DSSDK.Task.InstallTask.SourceFiles.SameDirectoryFilesOnly);
								}
								else
								{
									((Brareza.DSSDK.Task.InstallTask)installTask).Source = Brareza.DSSDK.Task.InstallTask.SourceFiles.SingleFileOnly;
								}
							}
							else
							{
								((Brareza.DSSDK.Task.InstallTask)installTask).Source = Brareza.DSSDK.Task.InstallTask.SourceFiles.SingleFileOnly;
							}
							
							((Brareza.DSSDK.Task.InstallTask)installTask).ExecUsername = jobInstallTaskRow.Isexecute_usernameNull() ? string.Empty : jobInstallTaskRow.execute_username;
							// The execute password is set only when present, so an update without
							// it keeps the loaded one.
							if(!jobInstallTaskRow.Isexecute_passwordNull()){
								((Brareza.DSSDK.Task.InstallTask)installTask).SetExecutePassword(jobInstallTaskRow.execute_password);
							}
							((Brareza.DSSDK.Task.InstallTask)installTask).SVSActionType = jobInstallTaskRow.Issvs_actionNull() ? Brareza.DSSDK.Task.InstallTask.SVSActions.Unknown : (Brareza.DSSDK.Task.InstallTask.SVSActions)this.getSVSActionTypeEnum(jobInstallTaskRow.svs_action);
							((Brareza.DSSDK.Task.InstallTask)installTask).SVSActionForce = jobInstallTaskRow.Issvs_action_forceNull() ? 0 : Convert.ToInt32(jobInstallTaskRow.svs_action_force);
							//svs_layer_guid, svs_layer_name are not implemented in the DS SDK
							if (update2 == true)
							{
								update2 = installTask.Update();
							}
							else
							{
								currTaskID = installTask.Add();
							}
						}
						else
						{
							break;
						}
						foreach (JobInfo.Task_Return_Codes_TableRow jobTaskRetCodesRow in jobTaskRetCodesTable)
						{
							// Set return codes here
							object RC = jobTaskRetCodesRow.IscodeNull() ? null : jobTaskRetCodesRow.code;
							if (String.Compare((string)RC, "default") != 0)
							{
								RC = Int32.Parse(jobTaskRetCodesRow.code);
							}
							
							int handler_id = jobTaskRetCodesRow.IshandlerNull() ? 0 : jobTaskRetCodesRow.handler;
							int status = jobTaskRetCodesRow.IsstatusNull() ? 0 : jobTaskRetCodesRow.status;
							string userMsg = jobTaskRetCodesRow.Isuser_messageNull() ? string.Empty : jobTaskRetCodesRow.user_message;

                                        installTask.SetReturnCode(RC, handler_id, status, userMsg);
						}
                                    installTask.UpdateReturnCodes();
					}
						break;
					case (int)Brareza.DSSDK.Job.TaskType.CapturePCT:
					{
						Brareza.DSSDK.Task.AxTask pctTask = new Brareza.DSSDK.Task.PctTask();
						this.AuthenticateObject(pctTask);
						JobInfo.Capture_PCT_Task_TableRow[] jobCapturePCTTaskTable = jobDataSet.Capture_PCT_Task_Table.Select(filter) as JobInfo.Capture_PCT_Task_TableRow[];
						if (jobCapturePCTTaskTable.Length == 1)
						{
							JobInfo.Capture_PCT_Task_TableRow jobCapturePCTTaskRow = jobCapturePCTTaskTable[0];
                                        pctTask.JobId = jobID;
                                        pctTask.Condition = condSeq;
                                        pctTask.Task = taskSeq;
							update2 = pctTask.Load();
							((Brareza.DSSDK.Task.PctTask)pctTask).Filename = jobCapturePCTTaskRow.Istemplate_fileNull() ? string.Empty : jobCapturePCTTaskRow.template_file;
							((Brareza.DSSDK.Task.PctTask)pctTask).TargetDirectory = jobCapturePCTTaskRow.IsfolderNull() ? string.Empty : jobCapturePCTTaskRow.folder;
							((Brareza.DSSDK.Task.PctTask)pctTask).CommandLine = jobCapturePCTTaskRow.Isadditional_command_lineNull() ? string.Empty : jobCapturePCTTaskRow.additional_command_line; 
							((Brareza.DSSDK.Task.PctTask)pctTask).Username = jobCapturePCTTaskRow.IsusernameNull() ? string.Empty : jobCapturePCTTaskRow.username;
							if(!jobCapturePCTTaskRow.IspasswordNull()){
								((Brareza.DSSDK.Task.PctTask)pctTask).SetPassword(jobCapturePCTTaskRow.password);
							}
							// The package password is set through its own setter only when
							// present, like the user password above it.
							if(!jobCapturePCTTaskRow.Ispackage_passwordNull()){
								((Brareza.DSSDK.Task.PctTask)pctTask).SetPackagePassword(jobCapturePCTTaskRow.package_password);
							}
							((Brareza.DSSDK.Task.PctTask)pctTask).DomainUsers = jobCapturePCTTaskRow.Isdomain_usersNull() ? false : jobCapturePCTTaskRow.domain_users;
							((Brareza.DSSDK.Task.PctTask)pctTask).LocalUsers = jobCapturePCTTaskRow.Islocal_usersNull() ? false : jobCapturePCTTaskRow.local_users;
							((Brareza.DSSDK.Task.PctTask)pctTask).CustomUsers = jobCapturePCTTaskRow.Iscustom_usersNull() ? string.Empty : jobCapturePCTTaskRow.custom_users;
							((Brareza.DSSDK.Task.PctTask)pctTask).CustomGroups = jobCapturePCTTaskRow.Iscustom_groupsNull() ? string.Empty : jobCapturePCTTaskRow.custom_groups; 
							// The capture condition is set only when value, scale and
							// is_last_accessed are all present. The text comparisons are exact and
							// case-sensitive: 'Last accessed' gives 1 and any other text gives 0;
							// 'months' gives 1 and anything else gives 0.
							if(!jobCapturePCTTaskRow.IsvalueNull() && !jobCapturePCTTaskRow.IsscaleNull() && !jobCapturePCTTaskRow.Isis_last_accessedNull())
							{
								Brareza.DSSDK.Task.PctTask.PctCondition newPCTCapture = new Brareza.DSSDK.Task.PctTask.PctCondition();
								newPCTCapture.Value = jobCapturePCTTaskRow.value;
								int condType = Convert.ToInt32(jobCapturePCTTaskRow.is_last_accessed.Equals("Last accessed"));
								newPCTCapture.Condition = (Brareza.DSSDK.Task.PctTask.PctCondition.ConditionType) condType;
								int dateType = Convert.ToInt32(jobCapturePCTTaskRow.scale.Equals("months"));
								newPCTCapture.Date = (Brareza.DSSDK.Task.PctTask.PctCondition.DateType) dateType;
								((Brareza.DSSDK.Task.PctTask)pctTask).CaptureCondition = newPCTCapture;
							}
							if (update2 == true)
							{
								update2 = pctTask.Update();
							}
							else
							{
								currTaskID = pctTask.Add();
							}
						}
						else
						{
							break;
						}
						foreach (JobInfo.Task_Return_Codes_TableRow jobTaskRetCodesRow in jobTaskRetCodesTable)
						{
							// Set return codes here
							object RC = jobTaskRetCodesRow.IscodeNull() ? null : jobTaskRetCodesRow.code;
							if (String.Compare((string)RC, "default") != 0)
							{
								RC = Int32.Parse(jobTaskRetCodesRow.code);
							}
							
							int handler_id = jobTaskRetCodesRow.IshandlerNull() ? 0 : jobTaskRetCodesRow.handler;
							int status = jobTaskRetCodesRow.IsstatusNull() ? 0 : jobTaskRetCodesRow.status;
							string userMsg = jobTaskRetCodesRow.Isuser_messageNull() ? string.Empty : jobTaskRetCodesRow.user_message;

                                        pctTask.SetReturnCode(RC, handler_id, status, userMsg);
						}
                                    pctTask.UpdateReturnCodes();
					}
						break;
					case (int)Brareza.DSSDK.Job.TaskType.GetInventory:
					{
						Brareza.DSSDK.Task.AxTask getinvTask = new Brareza.DSSDK.Task.GetInventoryTask();
						this.AuthenticateObject(getinvTask);
                                    getinvTask.JobId = jobID;
                                    getinvTask.Condition = condSeq;
                                    getinvTask.Task = taskSeq;
							// Get Inventory has no detail row, so it always reaches Load and then
							// Update or Add.
							update2 = getinvTask.Load();
							//no data stored here. For future feature
							if (update2 == true)
							{
								update2 = getinvTask.Update();
							}
							else
							{
								currTaskID = getinvTask.Add();
							}
						foreach (JobInfo.Task_Return_Codes_TableRow jobTaskRetCodesRow in jobTaskRetCodesTable)
						{
							// Set return codes here
							object RC = jobTaskRetCodesRow.IscodeNull() ? null : jobTaskRetCodesRow.code;
							if (String.Compare((string)RC, "default") != 0)
							{
								RC = Int32.Parse(jobTaskRetCodesRow.code);
							}
							
							int handler_id = jobTaskRetCodesRow.IshandlerNull() ? 0 : jobTaskRetCodesRow.handler;
							int status = jobTaskRetCodesRow.IsstatusNull() ? 0 : jobTaskRetCodesRow.status;
							string userMsg = jobTaskRetCodesRow.Isuser_messageNull() ? string.Empty : jobTaskRetCodesRow.user_message;

                                        getinvTask.SetReturnCode(RC, handler_id, status, userMsg);
						}
                                    getinvTask.UpdateReturnCodes();
					}
						break;
					}
					//
					// Report error to user if the task could not be added or updated
					//
					if(update && update2)
					{
						if(!update2)
						{
							QUAMELIOException ex = new QUAMELIOException("Update exception", "Unable to update job values.  There may be a problem accessing the database or other internal error.");
							throw ex;
						}
					}
					else if (update)
					{
						if(!update2)
						{
							// In update mode, the error fires only when update2 ended false and no
							// Add ran, for example an existing task whose Update returned false. A
							// task skipped for lacking its detail row keeps update2 true and
							// raises no error.
							if(currTaskID == -1)
							{
								QUAMELIOException ex = new QUAMELIOException("Update exception", "Unable to update job values.  There may be a problem accessing the database or other internal error.");
								throw ex;
							}
						}
					}
					else
					{
						// In add mode, any task that did not reach Add leaves currTaskID at -1 and
						// fails the whole call. This covers a task whose detail row was missing
						// and a task that already existed and was updated. Nothing written earlier
						// in this method is undone here.
						if(currTaskID == -1)
						{
							QUAMELIOException ex = new QUAMELIOException("Add exception", "Unable to add job values.  There may be a problem accessing the database or other internal error.");
							throw ex;
						}
					}
							
				}

				//
				// Report success to user
				//
				int result = jobID;
				// The result is the job id: the new id in add mode, the XML's id in update mode,
				// or 0 when no Job row was given.
				return result;
			}
			catch (Exception ex)
			{
				throw ThrowGenericAPIException(ex, mn);
			}
			}
			else
			{
				throw ThrowRbsException(mn);
			}
		}

		/// <summary>
		///	  UpdateJob - Updates an existing job. 
		/// </summary>
		/// <param name="string jobData"> String containing an XML representation of job data.</param>
		/// <returns></returns>
		/// <exception cref="QUAMELIOInvalidParameterException">Thrown when...
		/// <br>1) jobData param is null or has a length of 0.</br>
		/// <br>2) the jobData param's XML includes invalid values.</br>
		/// <br>3) the jobID in the job XML does not match an existing job in the database.</br>
		/// </exception>
		/// <exception cref="QUAMELIOAuthenticationException">Thrown when the user does not have the 
		///   sufficient rights to update the job.</exception>
		/// <exception cref="QUAMELIOException">Thrown when there is an internal exception preparing or 
		///   executing the job update.</exception>
        [QUAMELIOMethod]
		public bool UpdateJob(string jobData)
		{

			//	LogMessage
			string mn = System.Reflection.MethodBase.GetCurrentMethod().Name;
			LogMessage(mn, (int)LogLevel.Verbose, (int)MessageType.Enter, null);


			if ((this.authenticated==true) ||(this.job.IsSecurityEnabled()==false))
			{
			//	EXCEPTION
			try 
			{
				// Check out Parameters to verify they are valid jobData settings: done in the creatJob method
				int result_jobID = this.createJob(jobData, true);

				// In update mode createJob returns the XML's job id, so this compares that id with
				// -1. Failures reach the caller as exceptions, not as a false result.
				if(result_jobID != -1)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			catch (Exception ex)
			{
				throw ThrowGenericAPIException(ex, mn);
			}
			}
			else
			{
				throw ThrowRbsException(mn);
			}
		}

		

		private string getCIFieldType(int i)
		{
			
			// Turns a condition item field id into its display name. getCIFieldTypeValue maps each
			// of these names back to the same id, so GetJob output can be fed to createJob. An
			// unknown id returns null.
			switch (i)
			{
				case 62: 
					return "BootWorks Installed";
				case 42: 
					return "Logged-on";
				case 61: 
					return "PXE Support";
				case 58: 
					return "Computer Type";
				case 59: 
					return "Network Adapter Count";
				case 49: 
					return "Physical Enclosure Bay Count";
				case 60: 
					return "Processor Count";
				case 2: 
					return "Processor Speed";
				case 4: 
					return "RAM (free)";
				case 3: 
					return "RAM (total)";
				case 36: 
					return "Aclient Version";
				case 14: 
					return "Application Description";
				case 13: 
					return "Application Name";
				case 16: 
					return "Application Product ID";
				case 15: 
					return "Application Version";
				case 26: 
					return "Asset Tag";
				case 71: 
					return "BIOS Version";
				case 37: 
					return "BootWorks Version";
				case 28: 
					return "Computer Manufacturer";
				case 40: 
					return "Computer Model Number";
				case 24: 
					return "Computer Name";
				case 41: 
					return "Computer Product Name";
				case 20: 
					return "Contact";
				case 18: 
					return "Department";
				case 10: 
					return "Device Manufacturer";
				case 9: 
					return "Device Name";
				case 25: 
					return "Workgroup/Domain Name";
				case 21: 
					return "EMail";
				case 32: 
					return "IP Address";
				case 33: 
					return "IP Hostname";
				case 34: 
					return "DNS Connection Suffix";
				case 35: 
					return "Logged-on User";
				case 75: 
					return "MAC Address";
				case 19: 
					return "Mail stop";
				case 23: 
					return "Name";
				case 11: 
					return "Network Adapter Description";
				case 67: 
					return "Network Adapter Device ID";
				case 69: 
					return "Network Adapter Location";
				case 12: 
					return "Network Adapter Manufacturer";
				case 63: 
					return "Network Adapter PCI Bus";
				case 64: 
					return "Network Adapter PCI Device";
				case 65: 
					return "Network Adapter PCI Function";
				case 66: 
					return "Network Adapter Vendor ID";
				case 39: 
					return "Operating System";
				case 38: 
					return "Packet-Shim Version";
				case 22: 
					return "Phone";
				case 50: 
					return "Physical Bay Name";
				case 51: 
					return "Physical Bay Real Name";
				case 47: 
					return "Physical Enclosure Manufacturer";
				case 48: 
					return "Physical Enclosure Model";
				case 45: 
					return "Physical Enclosure Name";
				case 46: 
					return "Physical Enclosure Real Name";
				case 43: 
					return "Physical Rack Name";
				case 44: 
					return "Physical Rack Real Name";
				case 1: 
					return "Processor Description";
				case 31: 
					return "Product Key";
				case 30: 
					return "Registered Organization";
				case 29: 
					return "Registered User";
				case 56: 
					return "RILOE/iLO DNS Name";
				case 54: 
					return "RILOE/iLO Firmware Date";
				case 53: 
					return "RILOE/iLO Firmware Version";
				case 55: 
					return "RILOE/iLO IP Address";
				case 57: 
					return "RILOE/iLO MAC Address";
				case 52: 
					return "RILOE/iLO Model";
				case 27: 
					return "Serial Number";
				case 8: 
					return "Service Name";
				case 17: 
					return "Site";
				case 6: 
					return "Drive Free Space";
				case 5: 
					return "Drive Size";
				case 7: 
					return "Drive File System";
				case 72: 
					return "OS-Language";
				case 76: 
					return "Platform";
				case 70: 
					return "User Defined Token";
				case 77: 
					return "Processor Type";
				case 78: 
					return "OS Bit Type";
				default : 
					return null;
			}
		}

		private int getCIFieldTypeEnum(string e)
		{
			// Classifies a field name into the CIFieldType group that picks the SDK item class in
			// createJob; for example 'RAM (total)' is Numeric (2) and 'Drive Size' is Disk (4).
			// The labels are lowercase, so matching relies on PrepString's output. An unknown name
			// gives -1.
			switch (this.PrepString(e))
			{

				case "bootworks installed" : 
					return 0;
				case "logged-on" : 
					return 0;
				case "pxe support" : 
					return 0;
				case "computer type" : 
					return 1;
				case "network adapter count" : 
					return 2;
				case "physical enclosure bay count" : 
					return 2;
				case "processor count" : 
					return 2;
				case "processor speed" : 
					return 2;
				case "ram (free)" : 
					return 2;
				case "ram (total)" : 
					return 2;
				case "aclient version" : 
					return 3;
				case "application description" : 
					return 3;
				case "application name" : 
					return 3;
				case "application product id" : 
					return 3;
				case "application version" : 
					return 3;
				case "asset tag" : 
					return 3;
				case "bios version" : 
					return 3;
				case "bootworks version" : 
					return 3;
				case "computer manufacturer" : 
					return 3;
				case "computer model number" : 
					return 3;
				case "computer name" : 
					return 3;
				case "computer product name" : 
					return 3;
				case "contact" : 
					return 3;
				case "department" : 
					return 3;
				case "device manufacturer" : 
					return 3;
				case "device name" : 
					return 3;
				case "workgroup/domain name" : 
					return 3;
				case "email" : 
					return 3;
				case "ip address" : 
					return 3;
				case "ip hostname" : 
					return 3;
				case "dns connection suffix" : 
					return 3;
				case "logged-on user" : 
					return 3;
				case "mac address" : 
					return 3;
				case "mail stop" : 
					return 3;
				case "name" : 
					return 3;
				case "network adapter description" : 
					return 3;
				case "network adapter device id" : 
					return 3;
				case "network adapter location" : 
					return 3;
				case "network adapter manufacturer" : 
					return 3;
				case "network adapter pci bus" : 
					return 3;
				case "network adapter pci device" : 
					return 3;
				case "network adapter pci function" : 
					return 3;
				case "network adapter vendor id" : 
					return 3;
				case "operating system" : 
					return 3;
				case "packet-shim version" : 
					return 3;
				case "phone" : 
					return 3;
				case "physical bay name" : 
					return 3;
				case "physical bay real name" : 
					return 3;
				case "physical enclosure manufacturer" : 
					return 3;
				case "physical enclosure model" : 
					return 3;
				case "physical enclosure name" : 
					return 3;
				case "physical enclosure real name" : 
					return 3;
				case "physical rack name" : 
					return 3;
				case "physical rack real name" : 
					return 3;
				case "processor description" : 
					return 3;
				case "product key" : 
					return 3;
				case "registered organization" : 
					return 3;
				case "registered user" : 
					return 3;
				case "riloe/ilo dns name" : 
					return 3;
				case "riloe/ilo firmware date" : 
					return 3;
				case "riloe/ilo firmware version" : 
					return 3;
				case "riloe/ilo ip address" : 
					return 3;
				case "riloe/ilo mac address" : 
					return 3;
				case "riloe/ilo model" : 
					return 3;
				case "serial number" : 
					return 3;
				case "service name" : 
					return 3;
				case "site" : 
					return 3;
				case "drive free space" : 
					return 4;
				case "drive size" : 
					return 4;
				case "drive file system" : 
					return 5;
				case "os-language" : 
					return 6;
				case "platform" : 
					return 7;
				case "user defined token" : 
					return 8;
				case "processor type" : 
					return 9;
				case "os bit type" : 
					return 10;

				default : 
					return -1;
			}
		}

		/// <summary>
		/// Names the group numbers returned by getCIFieldTypeEnum and used as case labels in
		/// createJob. The members count up from 0, so Boolean is 0 and OSBitType is 10.
		/// </summary>
		public enum CIFieldType : int
		{
			Boolean = 0,
			ComputerType,
			Numeric,
			String,
			Disk,
			FileSystem,
			OSLanguage,
			Platform,
			UserDefined,
			ProcessorType,
			OSBitType
		}

		private int getCIFieldTypeValue(string e)
		{
			// The inverse of getCIFieldType: 'processor speed' gives 2 and 'os bit type' gives 78.
			// Unlike getCIFieldTypeEnum it returns 0 for an unknown name, but createJob calls it
			// only after the group lookup has matched.
			switch (this.PrepString(e))
			{

				case "bootworks installed" : 
					return 62;
				case "logged-on" : 
					return 42;
				case "pxe support" : 
					return 61;
				case "computer type" : 
					return 58;
				case "network adapter count" : 
					return 59;
				case "physical enclosure bay count" : 
					return 49;
				case "processor count" : 
					return 60;
				case "processor speed" : 
					return 2;
				case "ram (free)" : 
					return 4;
				case "ram (total)" : 
					return 3;
				case "aclient version" : 
					return 36;
				case "application description" : 
					return 14;
				case "application name" : 
					return 13;
				case "application product id" : 
					return 16;
				case "application version" : 
					return 15;
				case "asset tag" : 
					return 26;
				case "bios version" : 
					return 71;
				case "bootworks version" : 
					return 37;
				case "computer manufacturer" : 
					return 28;
				case "computer model number" : 
					return 40;
				case "computer name" : 
					return 24;
				case "computer product name" : 
					return 41;
				case "contact" : 
					return 20;
				case "department" : 
					return 18;
				case "device manufacturer" : 
					return 10;
				case "device name" : 
					return 9;
				case "workgroup/domain name" : 
					return 25;
				case "email" : 
					return 21;
				case "ip address" : 
					return 32;
				case "ip hostname" : 
					return 33;
				case "dns connection suffix" : 
					return 34;
				case "logged-on user" : 
					return 35;
				case "mac address" : 
					return 75;
				case "mail stop" : 
					return 19;
				case "name" : 
					return 23;
				case "network adapter description" : 
					return 11;
				case "network adapter device id" : 
					return 67;
				case "network adapter location" : 
					return 69;
				case "network adapter manufacturer" : 
					return 12;
				case "network adapter pci bus" : 
					return 63;
				case "network adapter pci device" : 
					return 64;
				case "network adapter pci function" : 
					return 65;
				case "network adapter vendor id" : 
					return 66;
				case "operating system" : 
					return 39;
				case "packet-shim version" : 
					return 38;
				case "phone" : 
					return 22;
				case "physical bay name" : 
					return 50;
				case "physical bay real name" : 
					return 51;
				case "physical enclosure manufacturer" : 
					return 47;
				case "physical enclosure model" : 
					return 48;
				case "physical enclosure name" : 
					return 45;
				case "physical enclosure real name" : 
					return 46;
				case "physical rack name" : 
					return 43;
				case "physical rack real name" : 
					return 44;
				case "processor description" : 
					return 1;
				case "product key" : 
					return 31;
				case "registered organization" : 
					return 30;
				case "registered user" : 
					return 29;
				case "riloe/ilo dns name" : 
					return 56;
				case "riloe/ilo firmware date" : 
					return 54;
				case "riloe/ilo firmware version" : 
					return 53;
				case "riloe/ilo ip address" : 
					return 55;
				case "riloe/ilo mac address" : 
					return 57;
				case "riloe/ilo model" : 
					return 52;
				case "serial number" : 
					return 27;
				case "service name" : 
					return 8;
				case "site" : 
					return 17;
				case "drive free space" : 
					return 6;
				case "drive size" : 
					return 5;
				case "drive file system" : 
					return 7;
				case "os-language" : 
					return 72;
				case "platform" : 
					return 76;
				case "user defined token" : 
					return 70;
				case "processor type" : 
					return 77;
				case "os bit type" : 
					return 78;

				default : 
					return 0;
			}
		}

		private string getCIOperType(int i)
		{
			// Operation ids come in groups: 1 to 5 are string tests, 6 and 7 are Is and IsNot, 17
			// to 19 are number tests, 20 and 21 are Yes and No, 22 to 24 are computer kinds, and
			// 29 to 34 are platform names. Unknown ids give null.
			switch(i)
			{
				case 1:
					return "stringcontains";
				case 2: 
					return "stringstartswith";
				case 3: 
					return "stringisexactly";
				case 4:
					return "stringdoesnotcontain";
				case 5:
					return "stringendswith";
				case 6: 
					return "Is";
				case 7: 
					return "IsNot";
				case 17: 
					return "numberatleast";
				case 18:
					return "numberatmost";
				case 19: 
					return "numberisexactly";
				case 20: 
					return "Yes";
				case 21: 
					return "No";
				case 22:
					return "Server";
				case 23: 
					return "Handheld";
				case 24: 
					return "Computer";
				case 29: 
					return "Windows";
				case 30:
					return "Linux";
				case 31:
					return "Unix";
				case 32:
					return "DOS";
				case 33:
					return "Mac";
				case 34:
					return "PPC";
				default :
					return null;
			}
		}

		private int getCIOperTypeEnum(string e)
		{
			// The reverse of getCIOperType. getCIOperType writes names such as 'Is' and 'IsNot' in
			// mixed case while these labels are lowercase, so the round trip depends on
			// PrepString. An unknown operation gives 0.
			switch (this.PrepString(e))
			{
				case "stringcontains" : 
					return 1;
				case "stringstartswith":
					return 2; 
				case "stringisexactly" : 
					return 3;
				case "stringdoesnotcontain" :
					return 4;
				case "stringendswith" : 
					return 5;
				case "is" : 
					return 6;
				case "isnot" : 
					return 7;
				case "numberatleast" : 
					return 17;
				case "numberatmost" : 
					return 18;
				case "numberisexactly" : 
					return 19;
				case "yes" : 
					return 20;
				case "no" : 
					return 21;
				case "server" : 
					return 22;
				case "handheld" : 
					return 23;
				case "computer" : 
					return 24;
				case "windows" : 
					return 29;
				case "linux" : 
					return 30;
				case "unix" : 
					return 31;
				case "dos" : 
					return 32;
				case "mac" : 
					return 33;
				case "ppc" : 
					return 34;
				default :
					return 0;
			}
		}

		private string getConjunctType(int i)
		{
			// Conjunct -1 is 'None', the same code createJob sends when the conjunct field is
			// missing.
			switch(i)
			{
				case -1 :
					return "None";
				case 1 :
					return "And";
				case 2 : 
					return "Or";
				default :
					return null;
			}
		}

		private int getConjunctTypeEnum(string e)
		{
			// Unknown conjunct names give 0, which is distinct from the -1 used for None.
			switch (this.PrepString(e))
			{
				case "none" : 
					return -1;
				case "and" : 
					return 1;
				case "or" :
					return 2;
				default :
					return 0;
			}
		}

		private string getTaskType(int i)
		{
			// Maps task type codes 10 to 19 to names, and getTaskTypeEnum reverses them. That
			// includes 17, for which neither GetJob nor createJob has a task-specific case.
			switch(i)
			{
				case 18 : 
					return "Capture PCT";
				case 14 : 
					return "Configure";
				case 12 : 
					return "Copy";
				case 19 :
					return "Get Inventory";
				case 15 :
					return "Image";
				case 16 : 
					return "Install";
				case 11 : 
					return "Power Control";
				case 13 :
					return "Registry";
				case 10 : 
					return "Script";
				case 17 :
					return "Scripted OS Install";
				default :
					return null;
			}
		}

		private int getTaskTypeEnum(string e)
		{
			// The labels keep their spaces, for example 'capture pct', unlike the single-word
			// filters accepted by GetJobIDsByTask.
			switch (this.PrepString(e))
			{
				case "capture pct" : 
					return 18;
				case "configure" :
					return 14;
				case "copy" :
					return 12;
				case "get inventory" :
					return 19;
				case "image" :
					return 15;
				case "install" :
					return 16;
				case "power control" :
					return 11;
				case "registry" :
					return 13;
				case "script" :
					return 10;
				case "scripted os install" :
					return 17;
				default :
					return -1;
			}
		}

		private string getPackageTypeString(int i)
		{
			// Package codes: -1 is Unknown, 0 and 1 are the RIP forms, 2 and 3 the PCT forms, 4
			// MSI, 5 CAB and 6 RPM.
			switch(i)
			{
				case -1 : 
					return "Unknown";
				case 2 :
					return "PCT";
				case 3 :
					return "PCT1";
				case 0 :
					return "RIP";
				case 1 :
					return "RIP1";
				case 4 :
					return "MSI";
				case 5 :
					return "CAB";
				case 6 :
					return "RPM";
				default :
					return null;
			}
		}

		private int getPackageTypeEnum(string e)
		{
			// 'unknown' and any unrecognized name both give -1, so an unrecognized name becomes
			// the Unknown package type in createJob.
			switch (this.PrepString(e))
			{
				case "unknown" : 
					return -1;
				case "pct" :
					return 2;
				case "pct1" :
					return 3;
				case "rip" :
					return 0;
				case "rip1" : 
					return 1;
				case "msi" : 
					return 4;
				case "cab" :  
					return 5;
				case "rpm" : 
					return 6;
				default :
					return -1;
			}
		}

		private string getWindowsAgentString(int i)
		{
			// Three agent choices are coded 0, 1 and 2. Any other code gives null.
			switch(i)
			{
				case 1 :
					return "AClient";
				case 0 : 
					return "Deployment Server Engine";
				case 2 :
					return "Do Not Copy";
				default :
					return null;
			}
		}

		private int getWindowsAgentEnum(string e)
		{
			// An unrecognized agent name gives -1, which createJob casts to the SDK's copy type
			// enum.
			switch (this.PrepString(e))
			{
				case "aclient" :
					return 1;
				case "deployment server engine" : 
					return 0;
				case "do not copy" :
					return 2;
				default :
					return -1;
			}
		}

		private string getCompressionString(int i)
		{
			// Compression codes 0 to 3 map to four names. createJob uses the balanced setting when
			// the field is missing.
			switch(i)
			{
				case 0 :
					return "None";
				case 1 : 
					return "Balanced for Size and Speed";
				case 2 :
					return "Optimize for Size";
				case 3 :
					return "Optimize for Speed";
				default :
					return null;
			}
		}

		private int getCompressionEnum(string e)
		{
			// An unrecognized compression name gives -1, which createJob casts to the compression
			// enum.
			switch (this.PrepString(e))
			{
				case "none" :
					return 0;
				case "balanced for size and speed" :
					return 1;
				case "optimize for size" : 
					return 2;
				case "optimize for speed" : 
					return 3;
				default :
					return -1;
			}
		}

		private string getAutomationPartitionString(int i)
		{
			// The automation and OEM partition helpers share the same three names for 0, 1 and 2,
			// so their XML values look alike.
			switch(i)
			{
				case 0 :
					return "Leave";
				case 1 :
					return "Delete";
				case 2 : 
					return "Replace";
				default :
					return null;
			}
		}

		private int getAutomationPartitionEnum(string e)
		{
			// The reverse mapping gives -1 for an unknown name. createJob uses 0 when the field is
			// absent.
			switch (this.PrepString(e))
			{
				case "leave" :
					return 0;
				case "delete" :
					return 1;
				case "replace" :
					return 2;
				default :
					return -1;
			}
		}

		private string getOEMPartitionString(int i)
		{
			switch(i)
			{
				case 0 :
					return "Leave";
				case 1 :
					return "Delete";
				case 2 :
					return "Replace";
				default :
					return null;
			}
		}

		private int getOEMPartitionEnum(string e)
		{
			// Same mapping as getAutomationPartitionEnum, applied to the OEM partition field.
			switch (this.PrepString(e))
			{
				case "leave" :
					return 0;
				case "delete" :
					return 1;
				case "replace" : 
					return 2;
				default : 
					return -1;
			}
		}

		private string getOSRequiredString(int i)
		{
			// Note the order: 0 is DOS, 1 is Windows and 2 is Linux.
			switch(i)
			{
				case 0 : 
					return "DOS";
				case 2 : 
					return "Linux";
				case 1 : 
					return "Windows";
				default :
					return null;
			}
		}

		private int getOSRequiredEnum(string e)
		{
			// An unknown OS name gives -1. createJob defaults to Windows only when the field is
			// absent.
			switch (this.PrepString(e))
			{
				case "dos" :
					return 0;
				case "linux" :
					return 2;
				case "windows" :
					return 1;
				default : 
					return -1;
			}
		}

		private string getRunOnServerString(int i)
		{
			// Window state codes are 0 Minimized, 1 Normal, 2 Maximized and 3 Hidden. createJob
			// uses Normal when the field is missing.
			switch(i)
			{
				case 3 :
					return "Hidden";
				case 2 : 
					return "Maximized";
				case 0 :
					return "Minimized";
				case 1 :
					return "Normal";
				default :
					return null;
			}
		}

		private int getRunOnServerEnum(string e)
		{
			switch (this.PrepString(e))
			{
				case "hidden" :
					return 3;
				case "maximized" :
					return 2;
				case "minimized" :
					return 0;
				case "normal" :
					return 1;
				default :
					return -1;
			}
		}

		private string getRebootMethodString(int i)
		{
			// Reboot method codes are 1, 2, 8 and 64, so they are not consecutive.
			switch(i)
			{
				case 8 :
					return "LogOff";
				case 1 : 
					return "Reboot";
				case 2 :
					return "Shutdown";
				case 64 :
					return "WakeUp";
				default :
					return null;
			}
		}

		private int getRebootMethodEnum(string e)
		{
			// An unknown reboot method name gives -1. A missing field makes createJob use Unknown
			// instead.
			switch (this.PrepString(e))
			{
				case "logoff" :
					return 8;
				case "reboot" :
					return 1;
				case "shutdown" :
					return 2;
				case "wakeup" : 
					return 64;
				default :
					return -1;
			}
		}

		private string getBootCPUArch(int cpuArch)
		{
			string resultString = String.Empty;
			// Maps CPU architecture codes 0 to 2 to names. Any other value is reported as 'Auto',
			// the same as 0.
			switch(cpuArch)
			{
				case 0 :
					resultString = "Auto";
					break;
				case 1 :
					resultString = "32-bit";
					break;
				case 2 :
					resultString = "64-bit";
					break;
				default :
					resultString = "Auto";
	

					break;
			}
			
			return resultString;
		}

		private int getBootCPUArchEnum(string cpuArch)
		{
			int result = 0;
			
			// Unknown names fall back to 0, the 'Auto' code, the same value createJob uses when
			// the field is absent.
			switch (this.PrepString(cpuArch))
			{
				case "auto" :
					result = 0;
					break;
				
				case "32-bit" :
					result = 1;
					break;
				
				case "64-bit" :
					result = 2;
					break;
			
				default :
					result = 0;
					break;
			 
			}
			
			return result;
		}
		
		private string getLetter(int start, int first)
		{
			// Returns one letter of IntToAlpha's output, for the lowest base-26 digit of start.
			// The digit 0 to 25 plus 64 gives the character code, and the lowest digit is shifted
			// by one more. So getLetter(27, 1) gives 'B' and getLetter(1, 0) gives 'A'.
			int letterIndex = start %26;
   
			if (first == 1)
			{
				letterIndex++;
			}

			letterIndex = letterIndex + 64;

			string s = Convert.ToChar(letterIndex).ToString() ;

			return s;
		}

		private int nextDivisor(int startInt)
		{
    
			// Drops the lowest base-26 digit using truncating integer division, so 27 / 26 gives
			// 1.
			int next = startInt / 26;
			return next;
		}

		private  string  reverseLetters(string str)
		{
			// Recursively moves the first character to the end of the reversed rest, so 'BA'
			// becomes 'AB'. IntToAlpha always passes at least one letter, so the one-character
			// base case ends the recursion.
			if(1 == str.Length)
				return str; 

			return reverseLetters(str.Substring(1)) + str.Substring(0,1);
		}

		private string IntToAlpha(int startInt)
		{
			int start = startInt;
			string reversedAnswer = "";
			string answer = "";

			/* Number should really be something between 0 and 701 */
			int first = 1; 
			int next = 1; 

			// Only 0 to 32767, the range of a short, is accepted. Anything else throws
			// ArgumentException.
			if(start < 0 || start > 32767)
			{
				ArgumentException ex = new ArgumentException("Error: Number needs to be in the range 0-32767");
				throw ex; 
			}

			// Letters are produced lowest digit first and reversed at the end. Trace for 27:
			// getLetter(27, 1) gives 'B' and next is 1; getLetter(1, 0) gives 'A' and next is 0,
			// so the loop stops and 'BA' reverses to 'AB'. Likewise 0 gives 'A', 25 gives 'Z' and
			// 26 gives 'AA'.
			while (next > 0)
			{
				reversedAnswer += getLetter(start, first); 
				next = nextDivisor(start);
				start = next;
				first = 0; 
			}

			answer = reverseLetters(reversedAnswer);

			return answer; 
		}

		private int AlphaToInt(string str)
		{
			// The input is trimmed and upper-cased, so ' ab ' reads as 'AB'.
			str = str.Trim();
			str = str.ToUpper(); 

			//Verify that the string is formatted properly 
   
			bool verify = true; 

			Double total = 0; 
			Double answer = 0;

			int index = str.Length - 1;
   
			while ( str.Length > 0 && verify != false  )
			{
				// Each letter becomes 1 to 26 by subtracting 64 from its character code. Anything
				// outside that range ends the loop, and the exception is thrown below.
				int currChar = Convert.ToChar(str.Substring(0, 1));
				currChar = currChar - 64; //convert to number format
	
				if ( currChar < 1 || currChar > 26 )
				{
					verify = false; 
				}
				else
				{
					//Snip off the first character
					str = str.Remove(0, 1);
					// Each letter is weighted by 26 to the power of its position from the right,
					// so 'AB' sums 1*26 + 2*1 = 28.
					total += currChar * (Double)Math.Pow(26, index);
					index--;
				}
			}//end while
   
			// One is subtracted to match IntToAlpha, so 'A' gives 0 and 'AB' gives 27. An empty
			// string never enters the loop and leaves -1, which the range check rejects.
			total--;

   
			if (verify == false)
			{
				ArgumentException tmp = new ArgumentException("ERROR: Input should be letter(s) in the range A-Z");
				throw tmp; 
			}
   
    
			// The limit matches IntToAlpha's accepted range, so every accepted string converts
			// back within 0 to 32767.
			if (total > 32767 || total < 0)
			{
				ArgumentException tmp = new ArgumentException( "ERROR: Input contains too many letters.");
				throw tmp;
			}
    
			answer = total;
    
			return (int)answer; 
		}

		/// <summary>
		///	 getSVSActionType - Gets SVS action string from SVS action integer value.
		/// </summary>
		/// <param name="string svs_action">SVS action</param>
		/// <returns>SVS action (unknown, Activate, DeActivate, Delete, Import, ImportActivateOnStart,ImportAndActivate,
		/// ImportActivateAndActivateOnStart,Reset,ResetAndActivate,ResetAndDeActivate,ActivateOnStartup,DeActivateOnStartup,
		/// ActivateAndActivateOnStartup,DeActivateAndDeActivateOnStartup)</returns>
		private string getSVSActionType(short svs_action)
		{
			string result; 
			// Codes -1 to 13 map to action names, and any other code also gives 'Unknown'.
			switch(svs_action)
			{
				case -1:
				result = "Unknown";
				break;
				case 0 :
				result = "Activate";
				break;
				case 1 :
				result = "DeActivate";
				break;
				case 2 :
				result = "Delete";
				break;
				case 3 :
				result = "Import";
				break;
				case 4 :
				result = "ImportActivateOnStart";
				break;
				case 5 :
				result = "ImportAndActivate";
				break;
				case 6 :
				result = "ImportActivateAndActivateOnStart";
				break;
				case 7 :
				result = "Reset";
				break;
				case 8 :
				result = "ResetAndActivate";
				break;
				case 9 :
				result = "ResetAndDeActivate";
				break;
				case 10 :
				result = "ActivateOnStartup";
				break;
				case 11 :
				result = "DeActivateOnStartup";
				break;
				case 12 :
				result = "ActivateAndActivateOnStartup";
				break;
				case 13 :
				result = "DeActivateAndDeActivateOnStartup";
				break;
				default :
				result = "Unknown";
				break;
			}
			return result;
		}

		/// <summary>
		///	 getSVSActionTypeEnum - Gets SVS action type integer value from SVS action string for use in hashed datatable.
		/// </summary>
		/// <param name="string op">SVS action</param>
		/// <returns>SVS action integer value (unknown,-1,Activate,0,Deactivate,1,Delete,2,Import,3,ImportActivateOnStart,4,
		/// ImportAndActivate,5,ImportActivateAndActivateOnStart,6,Reset,7,ResetAndActivate,8,ResetAndDeactivate,9,
		/// ActivateOnStartup,10,DeactivateOnStartup,11,ActivateAndActivateOnStartup,12,DeactivateAndDeactivateOnStartup,13)</returns>
		private short getSVSActionTypeEnum(string svs_action)
		{
			short result;
			// The labels are the action names in lowercase, so mixed-case names such as
			// 'DeActivate' match only in the form PrepString produces. An unknown name gives -1.
			switch (this.PrepString(svs_action))
			{
				case "unknown" :
				result = -1;
				break;
				case "activate" :
				result = 0;
				break;
				case "deactivate" :
				result = 1;
				break;
				case "delete" :
				result = 2;
				break;
				case "import" :
				result = 3;
				break;
				case "importactivateonstart" :
				result = 4;
				break;
				case "importandactivate" :
				result = 5;
				break;
				case "importactivateandactivateonstart" :
				result = 6;
				break;
				case "reset" :
				result = 7;
				break;
				case "resetandactivate" :
				result = 8;
				break;
				case "resetanddeactivate" :
				result = 9;
				break;
				case "activateonstartup" :
				result = 10;
				break;
				case "deactivateonstartup" :
				result = 11;
				break;
				case "activateandactivateonstartup" :
				result = 12;
				break;
				case "deactivateanddeactivateonstartup" :
				result = 13;
				break;
				default :
				result = -1;
				break;
			 }
			return result;
		}

		/// <summary>
		///	 getNetbiosType - Gets NetBIOS setting string from NetBIOS setting integer value.
		/// </summary>
		/// <param name="int netbios">NetBIOS setting</param>
		/// <returns>NetBIOS setting (Use NetBIOS setting from DHCP server, Enable NetBIOS over TCP/IP, Disable NetBIOS over TCP/IP)</returns>
		private string getNetbiosType(int netbios)
		{
			string result;
			// Codes 0, 1 and 2 map to the three setting names. Any other code reads as the enable
			// setting.
			switch(netbios)
			{
				case 0 :
				result = "Use NetBIOS setting from DHCP server";
				break;
				case 1 :
				result = "Enable NetBIOS over TCP/IP";
				break;
				case 2 :
				result = "Disable NetBIOS over TCP/IP";
				break;
				default :
				result = "Enable NetBIOS over TCP/IP";
				break;
			}
			return result;
		}

		/// <summary>
		///	 getNetbiosEnum - Gets NetBIOS setting integer value from NetBIOS setting string.
		/// </summary>
		/// <param name="string netbios">NetBIOS setting</param>
		/// <returns>NetBIOS setting (UseNetbiosFromDhcp,0,Enable,1,Disable,2)</returns>
		private int getNetbiosEnum(string netbios)
		{
			int result;
			// Unknown NetBIOS names give 1, the same value createJob uses when the field is
			// missing.
			switch (this.PrepString(netbios))
			{
				case "use netbios setting from dhcp server":
				result = 0;
				break;
				case "enable netbios over tcp/ip":
				result = 1;
				break;
				case "disable netbios over tcp/ip" :
				result = 2;
				break;
				default :
				result = 1;
				break;
			}
			return result;
		}

		/// <summary>
		///	 getBootOptionType - Gets Boot option type from Boot option ID.
		/// </summary>
		/// <param name="int bootoption_id">Boot option ID</param>
		/// <param name="DataSet BootOptionList">Boot option list</param>
		/// <returns>Boot option (None, Default Automation or PXE description string matching the ID from BootOptionList)</returns>
		private string getBootOptionType(int bootoption_id, DataSet BootOptionList)
		{
			string result = "None";
			// Id 1 is always 'Default Automation', without consulting the list. Other ids are
			// looked up in the first table of BootOptionList, and an id not found there reads
			// 'None'.
			if(bootoption_id==1)
			{
				result = "Default Automation";
				return result;
			}
			string id = bootoption_id.ToString();
			string filter = "bootoption_id = " + id;
			DataRow[] rows = BootOptionList.Tables[0].Select(filter);
			if(rows.Length>0)
			{
				result = (string)rows[0]["pxe_description"];
			}
			return result;			
		}

		/// <summary>
		///	 getBootOptionEnum - Gets Boot option ID from Boot option.
		/// </summary>
		/// <param name="string bootoption_id">Boot option</param>
		/// <param name="DataSet BootOptionList">Boot option list</param>
		/// <returns>Boot option ID (None = 0, Default Automation = 1, PXE description string matching the Boot option from BootOptionList)</returns>
		private int getBootOptionEnum(string bootoption_id, DataSet BootOptionList)
		{
			string desc = PrepString(bootoption_id);
			int result = 0;
			// The 'Default Automation' test compares the raw text exactly. The lookup below uses
			// the PrepString form, with single quotes doubled for DataTable filter syntax, so
			// Tech's becomes 'Tech''s'. No match gives 0.
			if(bootoption_id.Equals("Default Automation"))
			{
				result = 1;
				return result;
			}			
			string filter = "pxe_description = '" + desc.Replace("'", "''") + "'";
			DataRow[] rows = BootOptionList.Tables[0].Select(filter);
			if(rows.Length>0)
			{
				result = (int)rows[0]["bootoption_id"];
			}
			return result;			
		}

		/// <summary>
		///	 getLocationType - Gets Location type from Location ID.
		/// </summary>
		/// <param name="int location">Boot Location ID</param>
		/// <returns>Location Type (Client Computer = 0, DS when agent connected = 1, DS = 2</returns>
		private string getLocationType(int location)
		{
			string result;
			// Any value other than 0 or 1 reads as the third location name.
			if(location==0)
			{
				result = "Client computer";
			}
			else if(location==1)
			{
				result = "Deployment Server when agent connected";
			}
			else
			{
				result = "Deployment Server";
			}
			return result;
		}
		
		/// <summary>
		///	 getLocationEnum - Gets Location type ID from Location type.
		/// </summary>
		/// <param name="string location">Boot Location type</param>
		/// <returns>Boot Location type (Client Computer = 0, DS when agent connected = 1, DS = 2, incorrect location type = 3</returns>
		private int getLocationEnum(string location)
		{			int result;
			// Matching compares the PrepString form against lowercase names. Anything else returns
			// 3, which createJob rejects for script tasks.
			string locationString = PrepString(location);
			if(locationString.Equals("client computer"))
			{
				result = 0;
			}
			else if(locationString.Equals("deployment server when agent connected"))
			{
				result = 1;
			}
			else if(locationString.Equals("deployment server"))
			{
				result = 2;
			}
			else
			{
				result = 3;
			}
			return result;
		}
	}
}
