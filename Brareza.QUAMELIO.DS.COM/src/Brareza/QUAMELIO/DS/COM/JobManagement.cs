using System;

namespace Brareza.QUAMELIO.DS.COM
{
	/// <summary>
	/// The JobManagement object is used handle jobs on Client Management Suite (CMS).
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.ProgId("Brareza.QUAMELIO.DS.JobManagement")]
	[System.Runtime.InteropServices.Guid("9a8d44f5-2522-433e-b4b8-06ec50283ebf")]
	public class JobManagement : Brareza.QUAMELIO.DS.COM.IJobManagement
	{
		#region Private Members

		private string m_userName = string.Empty;
		private string m_password = string.Empty;
		private string m_domainName = string.Empty;

		private string m_DSuserName = string.Empty;
		private string m_DSpassword = string.Empty;
		private string m_DSdomainName = string.Empty;

		private object m_JobManagementManagement;
		private JobManagementService m_proxy;
		private string m_targetServer;
		private DSCredentialsHeader m_dscredentials;

		#endregion
		
		/// <summary>
		/// Initializes JobManagement Instance.
		/// </summary>
	    public JobManagement()
	    {
		}
		
		/// <summary>
		/// This property is the target Client Management Suite (CMS) server name for this instance of the library.
		/// </summary>
		public string TargetServer
		{
			get {return m_targetServer;}
			set {m_targetServer = value;}
		}

		/// <summary>
		/// This property is the Windows Username to use to authenticate to the client management suite webservice
		/// </summary>
		public string UserName
		{
			get {return this.m_userName;}
			set {this.m_userName = value;}
		}

		/// <summary>
		/// This property is the Windows Password to use to authenticate to the client management suite webservice
		/// </summary>
		public string Password
		{
			set {m_password = value;}
		}

		/// <summary>
		/// This property is the Windows Domain to use to authenticate to the client management suite webservice
		/// </summary>
		public string DomainName
		{
			get {return this.m_domainName;}
			set {this.m_domainName = value;}
		}

		/// <summary>
		/// This property is the client management suite (CMS) username to use for managing jobs
		/// </summary>
		public string DSUserName
		{
			get {return this.m_DSuserName;}
			set {this.m_DSuserName = value;}
		}

		/// <summary>
		/// This property is the client management suite (CMS) password to use for managing jobs
		/// </summary>
		public string DSPassword
		{
			set {m_DSpassword = value;}
		}

		/// <summary>
		/// This property is the client management suite (CMS) domainname to use for managing jobs
		/// </summary>
		public string DSDomainName
		{
			get {return this.m_DSdomainName;}
			set {this.m_DSdomainName = value;}
		}

        //---------------------------------------------------------------------
		
        /// <summary>
        /// The base portion of the service URL. This is needed when constructing
        /// the connection to the webservice.
        /// </summary>
		public string BaseServiceUrl
		{
			get 
			{
				return "/Brareza.QUAMELIO.DS/JobManagementService.asmx"; 
			}
		}

		//---------------------------------------------------------------------

		/// <summary>
		/// Authenticates the current user.
		/// </summary>
		public void Authenticate()
		{	
			Logger.ReportVerbose("JobManagement Authenticate called");
			//WebService Login
			if(m_targetServer != null && m_targetServer != string.Empty)
			{
                m_proxy = new JobManagementService();
                m_proxy.Url = string.Format("http://{0}{1}", m_targetServer, BaseServiceUrl);
				Logger.ReportVerbose(string.Format("JobManagement using url {0}", m_proxy.Url));
				m_proxy.Credentials = Utilities.CreateCredentials(m_proxy.Url, m_userName, m_password, m_domainName);
			}
			else
			{
				throw new Exception("TargetServer not set."); 
			}


		}


		/// <summary>
		/// DSAuthenticates the current user for job management
		/// </summary>
		public void DSAuthenticate(string username, string password, string domainname)
		{	
			Logger.ReportVerbose("JobManagement DSAuthenticate called");
			DSUserName = username;
			DSPassword = password;
			DSDomainName = domainname;
			m_dscredentials = new DSCredentialsHeader();
			m_dscredentials.Username = username;
			m_dscredentials.Password = password;
			m_dscredentials.Domain = domainname;
		}

		//---------------------------------------------------------------------

		/// <summary>Authentication routine for local objects
		/// Calls AuthenticateUser
		/// </summary>
		private void LocalAuthenticate()
		{
			Logger.ReportVerbose("JobManagement LocalAuthenticate called");
			object[] parameters = new object[0];
			if(m_DSuserName != null && m_DSuserName != string.Empty && m_DSpassword != null && m_DSpassword != string.Empty)
			{
                parameters = new object[]{m_DSuserName, m_DSpassword, m_DSdomainName};
                Utilities.InvokeAPI("AuthenticateUser", m_JobManagementManagement, parameters);
			}
		}

		//---------------------------------------------------------------------

		/// <summary>
		/// Sets the timeout for the web method call
		/// </summary>
		/// <param name="milliseconds">Length of time in milliseconds before timing out</param>
		public void SetTimeOut(int milliseconds)
		{
			Logger.ReportVerbose(string.Format("Called SetTimeOut( {0} )",milliseconds));
			if (null != m_proxy)
			{
				try
				{
					if (milliseconds == -1)
					{
						m_proxy.Timeout = -1;
					}
					else if(milliseconds > 0)
					{
						m_proxy.Timeout = milliseconds;
					}
					else
					{ 
						throw new Exception("The timeout value must be -1 (for infinite) or a positive integer.");
					}
				}
				catch (Exception)
				{
					throw;
				}
			}
			else
			{
				throw Utilities.EX_WEB;
			}
		}
		//---------------------------------------------------------------------
        public void CreateLocalInstance()
        {
            //Local Assembly
            string assemblyName = "Brareza.QUAMELIO.DS";
            string typeName = "Brareza.QUAMELIO.DS.JobManagement";

            try
            {
                this.m_JobManagementManagement = System.Activator.CreateInstance(assemblyName, typeName);
            }
            catch (Exception e)
            {
                throw new Exception(string.Format("Failed to find assembly '{0}' or type '{1}'. Exception: {2}", assemblyName, typeName, e.Message));
            }
        }

		//---------------------------------------------------------------------

		/// <summary>
		/// Gets a list of job ids matching criteria.
		/// </summary>
		/// <param name="jobSearchPhrase">Search clause comprised of filter
		/// conditions that will be used to search job names. Each filter
		/// condition consists of a filter column name, filter operator token,
		/// and a filter compare value. An asterisk ('*') is used as a wildcard.
		/// FilterItems are surrounded with parentheses ('()'). And ('AND') and
		/// Or ('OR') tokens may be used. See examples below.
		/// Examples:
		/// (JobName = '*Manager*') returns jobs with job name equal to "Manager" or containing "Manager" string
		/// (JobName = '*.50') returns jobs with job name like '*.50'.
		/// (JobName >= 'A') and (JobName <= 'R') returns jobs with job name starting with any letter in the range of A-R.
		/// </param>
		/// <returns>object[] array of job IDs</returns>
		/// <exception cref="System.Exception">Thrown when the system has failed to Get the JobIDs.</exception>              
		public object[] GetJobIDs(string jobSearchPhrase)
		{
			Logger.ReportVerbose(string.Format("Called GetJobIDs( {0} )",jobSearchPhrase));
			if (m_proxy != null)
			{
				Logger.ReportVerbose("Using proxy class");
				try
				{
					if(m_dscredentials != null)
					{	
						m_proxy.DSCredentialsHeaderValue = m_dscredentials;
					}
					int[] jobIDs = m_proxy.GetJobIDs(jobSearchPhrase);
                    System.Collections.ArrayList arrayList = new System.Collections.ArrayList(jobIDs);
                    return (object[])arrayList.ToArray(typeof(object));
				}
				catch (Exception e)
				{
					throw new Exception(string.Format(Utilities.ERROR_EXCEPTION, e.Message));
				}			
			}
			else if (m_JobManagementManagement != null)
			{
				Logger.ReportVerbose("Using local class");
				try
				{
					LocalAuthenticate();					
					object[] parameters = new object[]{jobSearchPhrase};
                    int[] jobIDs = (int[])Utilities.InvokeAPI("GetJobIDs", m_JobManagementManagement, parameters);
                    System.Collections.ArrayList arrayList = new System.Collections.ArrayList(jobIDs);
                    return (object[])arrayList.ToArray(typeof(object));
				}
				catch (Exception e)
				{
					throw new Exception(string.Format(Utilities.ERROR_EXCEPTION, e.Message));
				}	
            }
            throw Utilities.EX_WEB;
		}


		//---------------------------------------------------------------------

		/// <summary>
		/// Gets the job info for the job in an XML containing root info, job
		/// details, task details, and an XML schema.
		/// </summary>
		/// <param name="jobID">Numeric job identifier.</param>
		/// <returns>string XML job package defined by some XML schema.</returns>
		/// <exception cref="System.Exception">Thrown when the system has failed to Get the Job Info.</exception>        
		public string GetJobInfo(int jobID)
		{
			Logger.ReportVerbose(string.Format("Called GetJobInfo( {0} )",jobID));
			if (m_proxy != null)
			{
				Logger.ReportVerbose("Using proxy class");
				try
				{
					if(m_dscredentials != null)
					{	
						m_proxy.DSCredentialsHeaderValue = m_dscredentials;
					}
					return m_proxy.GetJobInfo(jobID);
				}
				catch (Exception e)
				{
					throw new Exception(string.Format(Utilities.ERROR_EXCEPTION, e.Message));
				}			
			}
			else if (m_JobManagementManagement != null)
			{
				Logger.ReportVerbose("Using local class");
				try
				{
					LocalAuthenticate();					
					object[] parameters = new object[]{jobID};
                    return (string)Utilities.InvokeAPI("GetJobInfo", m_JobManagementManagement, parameters);
				}
				catch (Exception e)
				{
					throw new Exception(string.Format(Utilities.ERROR_EXCEPTION, e.Message));
				}	
            }
            throw Utilities.EX_WEB;
		}

		//---------------------------------------------------------------------

		/// <summary>
		/// Deletes the job. This operation involves removing job and all job
		/// related data from the database.
		/// </summary>
		/// <param name="jobID">Numeric job identifier.</param>
		/// <returns>bool True when delete is successful, false otherwise.</returns>
		/// <exception cref="System.Exception">Thrown when the system has failed to Delete the Job.</exception>        
		public bool DeleteJob(int jobID)
		{
			Logger.ReportVerbose(string.Format("Called DeleteJob( {0} )",jobID));
			if (m_proxy != null)
			{
				Logger.ReportVerbose("Using proxy class");
				try
				{
					if(m_dscredentials != null)
					{	
						m_proxy.DSCredentialsHeaderValue = m_dscredentials;
					}
					return m_proxy.DeleteJob(jobID);
				}
				catch (Exception e)
				{
					throw new Exception(string.Format(Utilities.ERROR_EXCEPTION, e.Message));
				}			
			}
			else if (m_JobManagementManagement != null)
			{
				Logger.ReportVerbose("Using local class");
				try
				{
					LocalAuthenticate();					
					object[] parameters = new object[]{jobID};
                    return (bool)Utilities.InvokeAPI("DeleteJob", m_JobManagementManagement, parameters);
				}
				catch (Exception e)
				{
					throw new Exception(string.Format(Utilities.ERROR_EXCEPTION, e.Message));
				}	
            }
            throw Utilities.EX_WEB;
		}

		//---------------------------------------------------------------------

		/// <summary>
		///  Remove multiple jobs based on JobIDs. This operation involves removing jobs and all job related data from the database.
		/// </summary>
		/// <param name="jobIDs">Delimited (;) list of job IDs</param>
		/// <returns>True when delete is successful, false otherwise.</returns>
		/// <exception cref="System.Exception">Thrown when the system has failed to Delete the Jobs.</exception>        
		public bool DeleteJobs(string jobIDs)
		{
			Logger.ReportVerbose(string.Format("Called DeleteJobs( {0} )",jobIDs));
			if (m_proxy != null)
			{
				Logger.ReportVerbose("Using proxy class");
				try
				{
					if(m_dscredentials != null)
					{	
						m_proxy.DSCredentialsHeaderValue = m_dscredentials;
					}
					return m_proxy.DeleteJobs(jobIDs);
				}
				catch (Exception e)
				{
					throw new Exception(string.Format(Utilities.ERROR_EXCEPTION, e.Message));
				}			
			}
			else if (m_JobManagementManagement != null)
			{
				Logger.ReportVerbose("Using local class");
				try
				{
					LocalAuthenticate();					
					object[] parameters = new object[]{jobIDs};
                    return (bool)Utilities.InvokeAPI("DeleteJobs", m_JobManagementManagement, parameters);
				}
				catch (Exception e)
				{
					throw new Exception(string.Format(Utilities.ERROR_EXCEPTION, e.Message));
				}	
            }
            throw Utilities.EX_WEB;
		}



		//---------------------------------------------------------------------

		/// <summary>
		/// Renames a job at jobID.
		/// </summary>
		/// <param name="jobID">Numeric job identifier.</param>
		/// <param name="newName">Name job is to be or is being renamed by.</param>
		/// <returns>bool True when rename is successful, false otherwise.</returns>        
		/// <exception cref="System.Exception">Thrown when the system has failed to Rename the Job.</exception>                
		public bool RenameJob(int jobID, string newName)
		{
			Logger.ReportVerbose(string.Format("Called RenameJob( {0}, {1} )",jobID,newName));
			if (m_proxy != null)
			{
				Logger.ReportVerbose("Using proxy class");
				try
				{
					if(m_dscredentials != null)
					{	
						m_proxy.DSCredentialsHeaderValue = m_dscredentials;
					}
					return m_proxy.RenameJob(jobID,newName);
				}
				catch (Exception e)
				{
					throw new Exception(string.Format(Utilities.ERROR_EXCEPTION, e.Message));
				}			
			}
			else if (m_JobManagementManagement != null)
			{
				Logger.ReportVerbose("Using local class");
				try
				{
					LocalAuthenticate();					
					object[] parameters = new object[]{jobID,newName};
                    return (bool)Utilities.InvokeAPI("RenameJob", m_JobManagementManagement, parameters);
				}
				catch (Exception e)
				{
					throw new Exception(string.Format(Utilities.ERROR_EXCEPTION, e.Message));
				}	
            }
            throw Utilities.EX_WEB;
		}

		//---------------------------------------------------------------------

		/// <summary>
		/// Gets the XML job schedule
		/// </summary>
		/// <param name="jobID">Numeric job identifier.</param>
		/// <returns>string Shedule XML formated string.</returns>
		/// <exception cref="System.Exception">Thrown when the system has failed to Get the Job Schedules.</exception>        
		public string GetJobSchedules(int jobID)
		{
			Logger.ReportVerbose(string.Format("Called GetJobSchedules( {0} )",jobID));
			if (m_proxy != null)
			{
				Logger.ReportVerbose("Using proxy class");
				try
				{
					if(m_dscredentials != null)
					{	
						m_proxy.DSCredentialsHeaderValue = m_dscredentials;
					}
					return m_proxy.GetJobSchedules(jobID);
				}
				catch (Exception e)
				{
					throw new Exception(string.Format(Utilities.ERROR_EXCEPTION, e.Message));
				}			
			}
			else if (m_JobManagementManagement != null)
			{
				Logger.ReportVerbose("Using local class");
				try
				{
					LocalAuthenticate();					
					object[] parameters = new object[]{jobID};
                    return (string)Utilities.InvokeAPI("GetJobSchedules", m_JobManagementManagement, parameters);
				}
				catch (Exception e)
				{
					throw new Exception(string.Format(Utilities.ERROR_EXCEPTION, e.Message));
				}	
            }
            throw Utilities.EX_WEB;
		}

		//---------------------------------------------------------------------

		/// <summary>
		/// Sets job description.
		/// </summary>
		/// <param name="jobID">Numeric job identifier.</param>
		/// <param name="description">Description for the job</param>
		/// <returns>bool True when operation is successful, false otherwise.</returns>
		/// <exception cref="System.Exception">Thrown when the system has failed to Set the Job Description.</exception>        
		public bool SetJobDescription(int jobID, string description)
		{
			Logger.ReportVerbose(string.Format("Called SetJobDescription( {0}, {1} )",jobID,description));
			if (m_proxy != null)
			{
				Logger.ReportVerbose("Using proxy class");
				try
				{
					if(m_dscredentials != null)
					{	
						m_proxy.DSCredentialsHeaderValue = m_dscredentials;
					}
					return m_proxy.SetJobDescription(jobID,description);
				}
				catch (Exception e)
				{
					throw new Exception(string.Format(Utilities.ERROR_EXCEPTION, e.Message));
				}			
			}
			else if (m_JobManagementManagement != null)
			{
				Logger.ReportVerbose("Using local class");
				try
				{
					LocalAuthenticate();					
					object[] parameters = new object[]{jobID,description};
                    return (bool)Utilities.InvokeAPI("SetJobDescription", m_JobManagementManagement, parameters);
				}
				catch (Exception e)
				{
					throw new Exception(string.Format(Utilities.ERROR_EXCEPTION, e.Message));
				}	
            }
            throw Utilities.EX_WEB;
		}


		//---------------------------------------------------------------------

		/// <summary>
		/// Gets a list of job ids matching criteria.
		/// </summary>
		/// <param name="taskTypeFilter">Type name of task to filter job list.</param>
		/// <param name="jobSearchPhrase">Search clause comprised of filter
		/// conditions that will be used to search job names. Each filter
		/// condition consists of a filter column name, filter operator token,
		/// and a filter compare value. An asterisk ('*') is used as a wildcard.
		/// FilterItems are surrounded with parentheses ('()'). And ('AND') and
		/// Or ('OR') tokens may be used. See examples below.
		/// Examples:
		/// (JobName = '*Manager*') returns jobs with job name equal to "Manager" or containing "Manager" string
		/// (JobName = '*.50') returns jobs with job name like '*.50'.
		/// (JobName >= 'A') and (JobName <= 'R') returns jobs with job name starting with any letter in the range of A-R.
		/// </param>
		/// <param name="folderID">Folder in which to look.</param>
		/// <returns>object[] array of job IDs</returns>
		/// <exception cref="System.Exception">Thrown when the system has failed to Get the Job IDs by Task.</exception>        
		public object[] GetJobIDsByTask(string taskTypeFilter, string jobSearchPhrase, int folderID)
		{
			Logger.ReportVerbose(string.Format("Called GetJobIDsByTask( {0}, {1}, {2} )",taskTypeFilter,jobSearchPhrase,folderID));
			if (m_proxy != null)
			{
				Logger.ReportVerbose("Using proxy class");
				try
				{
					if(m_dscredentials != null)
					{	
						m_proxy.DSCredentialsHeaderValue = m_dscredentials;
					}
					int[] jobIDs = m_proxy.GetJobIDsByTask(taskTypeFilter, jobSearchPhrase, folderID);
                    System.Collections.ArrayList arrayList = new System.Collections.ArrayList(jobIDs);
                    return (object[])arrayList.ToArray(typeof(object));
				}
				catch (Exception e)
				{
					throw new Exception(string.Format(Utilities.ERROR_EXCEPTION, e.Message));
				}			
			}
			else if (m_JobManagementManagement != null)
			{
				Logger.ReportVerbose("Using local class");
				try
				{
					LocalAuthenticate();					
					object[] parameters = new object[]{taskTypeFilter, jobSearchPhrase, folderID};
                    int[] jobIDs = (int[])Utilities.InvokeAPI("GetJobIDsByTask", m_JobManagementManagement, parameters);
                    System.Collections.ArrayList arrayList = new System.Collections.ArrayList(jobIDs);
                    return (object[])arrayList.ToArray(typeof(object));
				}
				catch (Exception e)
				{
					throw new Exception(string.Format(Utilities.ERROR_EXCEPTION, e.Message));
				}	
            }
            throw Utilities.EX_WEB;
		}

		//---------------------------------------------------------------------

		/// <summary>
		///  Gets a list of job ids matching criteria.
		/// </summary>
		/// <param name="jobSearchPhrase">Search clause comprised of filter conditions that will be used to search job names. Each filter condition consists of a filter column name, filter operator token, and a filter compare value. An asterisk ('*') is used as a wildcard. FilterItems are surrounded with parentheses ('()'). And ('AND') and Or ('OR') tokens may be used. See examples below.
		/// Examples:
		/// (JobName = '*Manager*') returns jobs with job name equal to "Manager" or containing "Manager" string
		/// (JobName = '*.50') returns jobs with job name like '*.50'.
		/// (JobName >= 'A') and (JobName <= 'R') returns jobs with job name starting with any letter in the range of A-R.
		/// </param>
		/// <param name="folderID">Folder in which to look.</param>
		/// <returns>object[] array of job IDs</returns>
		/// <exception cref="System.Exception">Thrown when the system has failed to Get the Job IDs in Folder.</exception>        
		public object[] GetJobIDsInFolder(string jobSearchPhrase, int folderID)
		{
			Logger.ReportVerbose(string.Format("Called GetJobIDsInFolder( {0}, {1} )",jobSearchPhrase,folderID));
			if (m_proxy != null)
			{
				Logger.ReportVerbose("Using proxy class");
				try
				{
					if(m_dscredentials != null)
					{	
						m_proxy.DSCredentialsHeaderValue = m_dscredentials;
					}
					int[] jobIDs = m_proxy.GetJobIDsInFolder(jobSearchPhrase, folderID);
                    System.Collections.ArrayList arrayList = new System.Collections.ArrayList(jobIDs);
                    return (object[])arrayList.ToArray(typeof(object));
				}
				catch (Exception e)
				{
					throw new Exception(string.Format(Utilities.ERROR_EXCEPTION, e.Message));
				}			
			}
			else if (m_JobManagementManagement != null)
			{
				Logger.ReportVerbose("Using local class");
				try
				{
					LocalAuthenticate();					
					object[] parameters = new object[]{jobSearchPhrase, folderID};
                    int[] jobIDs = (int[])Utilities.InvokeAPI("GetJobIDsInFolder", m_JobManagementManagement, parameters);
                    System.Collections.ArrayList arrayList = new System.Collections.ArrayList(jobIDs);
                    return (object[])arrayList.ToArray(typeof(object));
				}
				catch (Exception e)
				{
					throw new Exception(string.Format(Utilities.ERROR_EXCEPTION, e.Message));
				}	
            }
            throw Utilities.EX_WEB;
		}

		//---------------------------------------------------------------------

		/// <summary>
		///  Moves a job.
		/// </summary>
		/// <param name="jobID">Numeric job identifier.</param>
		/// <param name="folderID">Numeric folder identifier.</param>
		/// <returns>object Returns true if operation is successful, false otherwise.</returns>
		/// <exception cref="System.Exception">Thrown when the system has failed to move the job.</exception>        
		public bool MoveJob(int jobID, int folderID)
		{
			Logger.ReportVerbose(string.Format("Called MoveJob( {0}, {1} )",jobID,folderID));
			if (m_proxy != null)
			{
				Logger.ReportVerbose("Using proxy class");
				try
				{
					if(m_dscredentials != null)
					{	
						m_proxy.DSCredentialsHeaderValue = m_dscredentials;
					}
					return m_proxy.MoveJob(jobID, folderID);
				}
				catch (Exception e)
				{
					throw new Exception(string.Format(Utilities.ERROR_EXCEPTION, e.Message));
				}			
			}
			else if (m_JobManagementManagement != null)
			{
				Logger.ReportVerbose("Using local class");
				try
				{
					LocalAuthenticate();					
					object[] parameters = new object[]{jobID, folderID};
                    return (bool)Utilities.InvokeAPI("MoveJob", m_JobManagementManagement, parameters);
				}
				catch (Exception e)
				{
					throw new Exception(string.Format(Utilities.ERROR_EXCEPTION, e.Message));
				}	
            }
            throw Utilities.EX_WEB;
		}


		//---------------------------------------------------------------------

		/// <summary>
		/// Moves multiple jobs.
		/// </summary>
		/// <param name="jobIDs">Delineated list of jobIDs (must use ; as delimiter).</param>
		/// <param name="folderID">Numeric folder identifier.</param>
		/// <returns>bool true if successful</returns>
		/// <exception cref="System.Exception">Thrown when the system has failed to Move the Jobs.</exception>
		public bool MoveJobs(string jobIDs, int folderID)
		{
			Logger.ReportVerbose(string.Format("Called MoveJobs( {0}, {1} )", jobIDs, folderID));
			if (m_proxy != null)
			{
				Logger.ReportVerbose("Using proxy class");
				try
				{
					if(m_dscredentials != null)
					{	
						m_proxy.DSCredentialsHeaderValue = m_dscredentials;
					}
					return m_proxy.MoveJobs(jobIDs, folderID);
				}
				catch (Exception e)
				{
					throw new Exception(string.Format(Utilities.ERROR_EXCEPTION, e.Message));
				}			
			}
			else if (m_JobManagementManagement != null)
			{
				Logger.ReportVerbose("Using local class");
				try
				{
					LocalAuthenticate();					
					object[] parameters = new object[]{jobIDs, folderID};
                    return (bool)Utilities.InvokeAPI("MoveJobs", m_JobManagementManagement, parameters);
				}
				catch (Exception e)
				{
					throw new Exception(string.Format(Utilities.ERROR_EXCEPTION, e.Message));
				}	
            }
            throw Utilities.EX_WEB;
		}

		//---------------------------------------------------------------------

		/// <summary>
		/// Gets the job XML object. Job XML contains job header info, job detail data XML, task detail data XML and XML that defines the format of job and task detail data.
		/// </summary>
		/// <param name="jobID">Numeric job identifier.</param>
		/// <returns>object Job XML. A schema.xml file is in the jobpackage folder and contains the format definition.</returns>
		/// <exception cref="System.Exception">Thrown when the system has failed to Get the Job.</exception>        
		public string GetJob(int jobID)
		{
			Logger.ReportVerbose(string.Format("Called GetJob( {0} )",jobID));
			if (m_proxy != null)
			{
				Logger.ReportVerbose("Using proxy class");
				try
				{
					if(m_dscredentials != null)
					{	
						m_proxy.DSCredentialsHeaderValue = m_dscredentials;
					}
					return m_proxy.GetJob(jobID);
				}
				catch (Exception e)
				{
					throw new Exception(string.Format(Utilities.ERROR_EXCEPTION, e.Message));
				}			
			}
			else if (m_JobManagementManagement != null)
			{
				Logger.ReportVerbose("Using local class");
				try
				{
					LocalAuthenticate();					
					object[] parameters = new object[]{jobID};
                    return (string)Utilities.InvokeAPI("GetJob", m_JobManagementManagement, parameters);
				}
				catch (Exception e)
				{
					throw new Exception(string.Format(Utilities.ERROR_EXCEPTION, e.Message));
				}	
            }
            throw Utilities.EX_WEB;
		}

		//---------------------------------------------------------------------

		/// <summary>
		/// Creates a new job entry and puts the job detail data which is received in the supplied XML (jobData) into the database.
		/// </summary>
		/// <param name="jobData">Job Package XML (job details, task details and XML defining structure of job and task details).</param>
		/// <returns>object Returns numeric job ID of created job or -1 if job creation failed.</returns>
		/// <exception cref="System.Exception">Thrown when the system has failed to Create the Job.</exception>        
		public int CreateJob(string jobData)
		{
			Logger.ReportVerbose(string.Format("Called CreateJob( {0} )",jobData));
			if (m_proxy != null)
			{
				Logger.ReportVerbose("Using proxy class");
				try
				{
					if(m_dscredentials != null)
					{	
						m_proxy.DSCredentialsHeaderValue = m_dscredentials;
					}
					return m_proxy.CreateJob(jobData);
				}
				catch (Exception e)
				{
					throw new Exception(string.Format(Utilities.ERROR_EXCEPTION, e.Message));
				}			
			}
			else if (m_JobManagementManagement != null)
			{
				Logger.ReportVerbose("Using local class");
				try
				{
					LocalAuthenticate();					
					object[] parameters = new object[]{jobData};
                    return (int)Utilities.InvokeAPI("CreateJob", m_JobManagementManagement, parameters);
				}
				catch (Exception e)
				{
					throw new Exception(string.Format(Utilities.ERROR_EXCEPTION, e.Message));
				}	
            }
            throw Utilities.EX_WEB;
		}

		//---------------------------------------------------------------------

		/// <summary>
		/// Updates job for supplied XML (JobData). XML contains job, task detail data XML and XML that defines the structure of job and task details.
		/// </summary>
		/// <param name="jobData">Job Package XML (job details, task details and XML defining structure of job and task details).</param>
		/// <returns>bool True when operation is successful, false otherwise.</returns>
		/// <exception cref="System.Exception">Thrown when the system has failed to Update the Job.</exception>        
		public bool UpdateJob(string jobData)
		{
			Logger.ReportVerbose(string.Format("Called UpdateJob( {0} )",jobData));
			if (m_proxy != null)
			{
				Logger.ReportVerbose("Using proxy class");
				try
				{
					if(m_dscredentials != null)
					{	
						m_proxy.DSCredentialsHeaderValue = m_dscredentials;
					}
					return m_proxy.UpdateJob(jobData);
				}
				catch (Exception e)
				{
					throw new Exception(string.Format(Utilities.ERROR_EXCEPTION, e.Message));
				}			
			}
			else if (m_JobManagementManagement != null)
			{
				Logger.ReportVerbose("Using local class");
				try
				{
					LocalAuthenticate();					
					object[] parameters = new object[]{jobData};
                    return (bool)Utilities.InvokeAPI("UpdateJob", m_JobManagementManagement, parameters);
				}
				catch (Exception e)
				{
					throw new Exception(string.Format(Utilities.ERROR_EXCEPTION, e.Message));
				}	
            }
            throw Utilities.EX_WEB;
		}
	}
}
