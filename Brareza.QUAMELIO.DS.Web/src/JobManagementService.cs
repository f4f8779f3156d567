using System;
using System.ComponentModel;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using Brareza.QUAMELIO.DS.Web;

namespace Brareza.QUAMELIO.DS.Web
{
	/// <summary>
	/// This Web Service allows the user to manage jobs on a local DS database.
	/// </summary>
	[WebService(Namespace="http://Brareza.QUAMELIO.DS.com")]
	public class JobManagementService : System.Web.Services.WebService
	{
		/// <summary>
		/// This method initializes the Web Service Object.
		/// </summary>
		public JobManagementService()
		{
			//CODEGEN: This call is required by the ASP.NET Web Services Designer
			InitializeComponent();			
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() 
		{

		}
		
		public DSCredentialsHeader dsCredentials;        
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;    

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);		
		}

		/// <summary>
		/// This method gets the IDs of jobs that match the search criteria specified.
		/// </summary>
		/// <param name="jobSearchPhrase">String for filtering the jobs.</param>
		/// <returns>An integer array of the matched job IDs.</returns>
		[WebMethod]
		[SoapHeader("dsCredentials")]
		public int[] GetJobIDs(string jobSearchPhrase)
		{
			try
			{
				JobManagement myService = new JobManagement();

				//Authenticate to DS Server				
				if( dsCredentials != null && dsCredentials.Username != null && dsCredentials.Username != string.Empty && dsCredentials.Password != null && dsCredentials.Password != string.Empty )
				{
					//Authenticate user if credentials were passed in
					myService.AuthenticateUser(dsCredentials.Username,dsCredentials.Password,dsCredentials.Domain);
				}
				//return job information
				return myService.GetJobIDs(jobSearchPhrase);
			}
			catch (QUAMELIOException quamelioExp)
			{
				System.Web.Services.Protocols.SoapException soapExp = new System.Web.Services.Protocols.SoapException (quamelioExp.Message,System.Web.Services.Protocols.SoapException.ServerFaultCode, Context.Request.Url.AbsoluteUri, quamelioExp.DetailsInfo, quamelioExp);				
				throw soapExp; 	
			}
			catch (System.Exception)
			{
				//Throw the error for the caller to catch
				throw;
			}		
		}

		/// <summary>
		/// This method gets information for the specified job.
		/// </summary>
		/// <param name="jobID">Job ID to get job information for.</param>
		/// <returns>A string containing the job information.</returns>
		[SoapHeader("dsCredentials")]
		[WebMethod]
		public string GetJobInfo(int jobID)
		{			
			try
			{
				JobManagement myService = new JobManagement();

				//Authenticate to DS Server				
				if( dsCredentials != null && dsCredentials.Username != null && dsCredentials.Username != string.Empty && dsCredentials.Password != null && dsCredentials.Password != string.Empty )
				{
					//Authenticate user if credentials were passed in
					myService.AuthenticateUser(dsCredentials.Username,dsCredentials.Password,dsCredentials.Domain);
				}
				//return job information
				return myService.GetJobInfo(jobID);
			}
			catch (QUAMELIOException quamelioExp)
			{
				System.Web.Services.Protocols.SoapException soapExp = new System.Web.Services.Protocols.SoapException (quamelioExp.Message,System.Web.Services.Protocols.SoapException.ServerFaultCode, Context.Request.Url.AbsoluteUri, quamelioExp.DetailsInfo, quamelioExp);				
				throw soapExp; 	
			}
			catch (System.Exception)
			{
				//Throw the error for the caller to catch
				throw;
			}		
		}

		/// <summary>
		/// This method deletes the specified job.
		/// </summary>
		/// <param name="jobID">Job ID of the job to delete.</param>
		/// <returns>True if the job deleted successfully, false if not.</returns>
		[WebMethod]
		[SoapHeader("dsCredentials")]
		public bool DeleteJob(int jobID)
		{
			try
			{
				JobManagement myService = new JobManagement();

				//Authenticate to DS Server				
				if( dsCredentials != null && dsCredentials.Username != null && dsCredentials.Username != string.Empty && dsCredentials.Password != null && dsCredentials.Password != string.Empty )
				{
					//Authenticate user if credentials were passed in
					myService.AuthenticateUser(dsCredentials.Username,dsCredentials.Password,dsCredentials.Domain);
				}
				//return job information
				return myService.DeleteJob(jobID);
			}
			catch (QUAMELIOException quamelioExp)
			{
				System.Web.Services.Protocols.SoapException soapExp = new System.Web.Services.Protocols.SoapException (quamelioExp.Message,System.Web.Services.Protocols.SoapException.ServerFaultCode, Context.Request.Url.AbsoluteUri, quamelioExp.DetailsInfo, quamelioExp);				
				throw soapExp; 	
			}
			catch (System.Exception)
			{
				//Throw the error for the caller to catch
				throw;
			}			
		}

		/// <summary>
		/// This method deletes the specified jobs.
		/// </summary>
		/// <param name="jobIDs">Comma delimited list of job IDs to delete.</param>
		/// <returns>True if the job deleted successfully, false if not.</returns>
		[WebMethod]
		[SoapHeader("dsCredentials")]
		public bool DeleteJobs(string jobIDs)
		{
			try
			{
				JobManagement myService = new JobManagement();

				//Authenticate to DS Server				
				if( dsCredentials != null && dsCredentials.Username != null && dsCredentials.Username != string.Empty && dsCredentials.Password != null && dsCredentials.Password != string.Empty )
				{
					//Authenticate user if credentials were passed in
					myService.AuthenticateUser(dsCredentials.Username,dsCredentials.Password,dsCredentials.Domain);
				}
				//return job information
				return myService.DeleteJobs(jobIDs);
			}
			catch (QUAMELIOException quamelioExp)
			{
				System.Web.Services.Protocols.SoapException soapExp = new System.Web.Services.Protocols.SoapException (quamelioExp.Message,System.Web.Services.Protocols.SoapException.ServerFaultCode, Context.Request.Url.AbsoluteUri, quamelioExp.DetailsInfo, quamelioExp);				
				throw soapExp; 	
			}
			catch (System.Exception)
			{
				//Throw the error for the caller to catch
				throw;
			}			
		}

		/// <summary>
		/// This method allows the title to be changed for this job.
		/// </summary>
		/// <param name="jobID">Job ID to change the title for.</param>
		/// <param name="newName">New name to title the job.</param>
		/// <returns>Returns true on success.</returns>
		[WebMethod]
		[SoapHeader("dsCredentials")]
		public bool RenameJob(int jobID, string newName)
		{		
			try
			{
				JobManagement myService = new JobManagement();

				//Authenticate to DS Server				
				if( dsCredentials != null && dsCredentials.Username != null && dsCredentials.Username != string.Empty && dsCredentials.Password != null && dsCredentials.Password != string.Empty )
				{
					//Authenticate user if credentials were passed in
					myService.AuthenticateUser(dsCredentials.Username,dsCredentials.Password,dsCredentials.Domain);
				}
				//return job information
				return myService.RenameJob(jobID, newName);
			}
			catch (QUAMELIOException quamelioExp)
			{
				System.Web.Services.Protocols.SoapException soapExp = new System.Web.Services.Protocols.SoapException (quamelioExp.Message,System.Web.Services.Protocols.SoapException.ServerFaultCode, Context.Request.Url.AbsoluteUri, quamelioExp.DetailsInfo, quamelioExp);				
				throw soapExp; 	
			}
			catch (System.Exception)
			{
				//Throw the error for the caller to catch
				throw;
			}		
		}
		
		/// <summary>
		/// This method gets the schedules for the specified job.
		/// </summary>
		/// <param name="jobID">Job ID of the job schedules to retrieve.</param>
		/// <returns>String containing the schedules.</returns>
		[SoapHeader("dsCredentials")]
		[WebMethod]
		public string GetJobSchedules(int jobID)
		{			
			try
			{
				JobManagement myService = new JobManagement();

				//Authenticate to DS Server				
				if( dsCredentials != null && dsCredentials.Username != null && dsCredentials.Username != string.Empty && dsCredentials.Password != null && dsCredentials.Password != string.Empty )
				{
					//Authenticate user if credentials were passed in
					myService.AuthenticateUser(dsCredentials.Username,dsCredentials.Password,dsCredentials.Domain);
				}
				//return job information
				return myService.GetJobSchedules(jobID);
			}
			catch (QUAMELIOException quamelioExp)
			{
				System.Web.Services.Protocols.SoapException soapExp = new System.Web.Services.Protocols.SoapException (quamelioExp.Message,System.Web.Services.Protocols.SoapException.ServerFaultCode, Context.Request.Url.AbsoluteUri, quamelioExp.DetailsInfo, quamelioExp);				
				throw soapExp; 	
			}
			catch (System.Exception)
			{
				//Throw the error for the caller to catch
				throw;
			}		
		}
		
		/// <summary>
		/// This method changes the description for the specified job.
		/// </summary>
		/// <param name="jobID">Job ID for the job description to change.</param>
		/// <param name="description">New description for the job.</param>
		/// <returns>Returns true on successful set of a new job description.</returns>
		[WebMethod]
		[SoapHeader("dsCredentials")]
		public bool SetJobDescription(int jobID, string description)
		{			
			try
			{
				JobManagement myService = new JobManagement();

				//Authenticate to DS Server				
				if( dsCredentials != null && dsCredentials.Username != null && dsCredentials.Username != string.Empty && dsCredentials.Password != null && dsCredentials.Password != string.Empty )
				{
					//Authenticate user if credentials were passed in
					myService.AuthenticateUser(dsCredentials.Username,dsCredentials.Password,dsCredentials.Domain);
				}
				//return job information
				return myService.SetJobDescription(jobID,description);
			}
			catch (QUAMELIOException quamelioExp)
			{
				System.Web.Services.Protocols.SoapException soapExp = new System.Web.Services.Protocols.SoapException (quamelioExp.Message,System.Web.Services.Protocols.SoapException.ServerFaultCode, Context.Request.Url.AbsoluteUri, quamelioExp.DetailsInfo, quamelioExp);				
				throw soapExp; 	
			}
			catch (System.Exception)
			{
				//Throw the error for the caller to catch
				throw;
			}		
		}
		
		/// <summary>
		/// This method is used to retrieve job IDs using the task type filter, the job IDs will have matching tasks from the job search phrase. 
		/// Also, these job IDs will be filtered by the specified folder.
		/// </summary>
		/// <param name="taskTypeFilter">Task Type Filter is the name of the task, this is not displayed in the console.</param>	
		/// <param name="jobSearchPhrase">Ensures the job has one or more matching tasks with the specified search phrase.</param>
		/// <param name="folderID">Folder ID used to filter the jobs.</param>
		/// <returns>Returns the matching job IDs based on specified search criteria.</returns>
		[WebMethod]
		[SoapHeader("dsCredentials")]
		public int[] GetJobIDsByTask(string taskTypeFilter, string jobSearchPhrase, int folderID)
		{
			try
			{
				JobManagement myService = new JobManagement();

				//Authenticate to DS Server				
				if( dsCredentials != null && dsCredentials.Username != null && dsCredentials.Username != string.Empty && dsCredentials.Password != null && dsCredentials.Password != string.Empty )
				{
					//Authenticate user if credentials were passed in
					myService.AuthenticateUser(dsCredentials.Username,dsCredentials.Password,dsCredentials.Domain);
				}
				//return job information
				return myService.GetJobIDsByTask(taskTypeFilter,jobSearchPhrase,folderID);
			}
			catch (QUAMELIOException quamelioExp)
			{
				System.Web.Services.Protocols.SoapException soapExp = new System.Web.Services.Protocols.SoapException (quamelioExp.Message,System.Web.Services.Protocols.SoapException.ServerFaultCode, Context.Request.Url.AbsoluteUri, quamelioExp.DetailsInfo, quamelioExp);				
				throw soapExp; 	
			}
			catch (System.Exception)
			{
				//Throw the error for the caller to catch
				throw;
			}		
		}
		
		/// <summary>
		/// This method returns the IDs of the jobs found in the specified folder.
		/// </summary>
		/// <param name="jobSearchPhrase">String for filtering the jobs.</param>
		/// <param name="folderID">Folder ID of the folder to search.</param>
		/// <returns>Integer array of job IDs found from the specified search.</returns>
		[SoapHeader("dsCredentials")]
		[WebMethod]
		public int[] GetJobIDsInFolder(string jobSearchPhrase, int folderID)
		{
			try
			{
				JobManagement myService = new JobManagement();

				//Authenticate to DS Server				
				if( dsCredentials != null && dsCredentials.Username != null && dsCredentials.Username != string.Empty && dsCredentials.Password != null && dsCredentials.Password != string.Empty )
				{
					//Authenticate user if credentials were passed in
					myService.AuthenticateUser(dsCredentials.Username,dsCredentials.Password,dsCredentials.Domain);
				}
				//return job information
				return myService.GetJobIDsInFolder(jobSearchPhrase,folderID);
			}
			catch (QUAMELIOException quamelioExp)
			{
				System.Web.Services.Protocols.SoapException soapExp = new System.Web.Services.Protocols.SoapException (quamelioExp.Message,System.Web.Services.Protocols.SoapException.ServerFaultCode, Context.Request.Url.AbsoluteUri, quamelioExp.DetailsInfo, quamelioExp);				
				throw soapExp; 	
			}
			catch (System.Exception)
			{
				//Throw the error for the caller to catch
				throw;
			}		
		}
		
		/// <summary>
		/// This method moves the specified job to a different folder.
		/// </summary>
		/// <param name="jobID">Job ID of the job to move.</param>
		/// <param name="folderID">Destination folder ID to move the job to.</param>
		/// <returns>True if the job is moved successfully, false if not.</returns>
		[SoapHeader("dsCredentials")]
		[WebMethod]
		public bool MoveJob(int jobID, int folderID)
		{
			try
			{
				JobManagement myService = new JobManagement();

				//Authenticate to DS Server				
				if( dsCredentials != null && dsCredentials.Username != null && dsCredentials.Username != string.Empty && dsCredentials.Password != null && dsCredentials.Password != string.Empty )
				{
					//Authenticate user if credentials were passed in
					myService.AuthenticateUser(dsCredentials.Username,dsCredentials.Password,dsCredentials.Domain);
				}
				//return job information
				return myService.MoveJob(jobID,folderID);
			}
			catch (QUAMELIOException quamelioExp)
			{
				System.Web.Services.Protocols.SoapException soapExp = new System.Web.Services.Protocols.SoapException (quamelioExp.Message,System.Web.Services.Protocols.SoapException.ServerFaultCode, Context.Request.Url.AbsoluteUri, quamelioExp.DetailsInfo, quamelioExp);				
				throw soapExp; 	
			}
			catch (System.Exception)
			{
				//Throw the error for the caller to catch
				throw;
			}		
		}
		
		/// <summary>
		/// Moves the list of jobs to the specified folder.
		/// </summary>
		/// <param name="jobIDs">List of job IDs that must be comma delimited (Ex: 2,7,8).</param>
		/// <param name="folderID">Destination folder where these jobs will be moved to.</param>
		/// <returns>True if the jobs are moved successfully, false if not.</returns>
		[WebMethod]
		[SoapHeader("dsCredentials")]
		public bool MoveJobs(string jobIDs, int folderID)
		{
			try
			{
				JobManagement myService = new JobManagement();

				//Authenticate to DS Server				
				if( dsCredentials != null && dsCredentials.Username != null && dsCredentials.Username != string.Empty && dsCredentials.Password != null && dsCredentials.Password != string.Empty )
				{
					//Authenticate user if credentials were passed in
					myService.AuthenticateUser(dsCredentials.Username,dsCredentials.Password,dsCredentials.Domain);
				}
				//return job information
				return myService.MoveJobs(jobIDs,folderID);
			}
			catch (QUAMELIOException quamelioExp)
			{
				System.Web.Services.Protocols.SoapException soapExp = new System.Web.Services.Protocols.SoapException (quamelioExp.Message,System.Web.Services.Protocols.SoapException.ServerFaultCode, Context.Request.Url.AbsoluteUri, quamelioExp.DetailsInfo, quamelioExp);				
				throw soapExp; 	
			}
			catch (System.Exception)
			{
				//Throw the error for the caller to catch
				throw;
			}		
		}
		
		/// <summary>
		/// This method retrieves the job XML for the specified job.
		/// </summary>
		/// <param name="jobID">Job ID to retrieve the job XML for.</param>
		/// <returns>String xml of the specified job.</returns>
		[SoapHeader("dsCredentials")]
		[WebMethod]
		public string GetJob(int jobID)
		{
			try
			{
				JobManagement myService = new JobManagement();

				//Authenticate to DS Server				
				if( dsCredentials != null && dsCredentials.Username != null && dsCredentials.Username != string.Empty && dsCredentials.Password != null && dsCredentials.Password != string.Empty )
				{
					//Authenticate user if credentials were passed in
					myService.AuthenticateUser(dsCredentials.Username,dsCredentials.Password,dsCredentials.Domain);
				}
				//return job information
				return myService.GetJob(jobID);
			}
			catch (QUAMELIOException quamelioExp)
			{
				System.Web.Services.Protocols.SoapException soapExp = new System.Web.Services.Protocols.SoapException (quamelioExp.Message,System.Web.Services.Protocols.SoapException.ServerFaultCode, Context.Request.Url.AbsoluteUri, quamelioExp.DetailsInfo, quamelioExp);				
				throw soapExp; 	
			}
			catch (System.Exception)
			{
				//Throw the error for the caller to catch
				throw;
			}		
		}
		
		/// <summary>
		/// This method creates a new job.
		/// </summary>
		/// <param name="jobData">Jobdata is the job xml that defines the job and its attributes and actions.</param>
		/// <returns>Returns the new jobs ID.</returns>
		[WebMethod]
		[SoapHeader("dsCredentials")]
		public int CreateJob(string jobData)
		{
			try
			{
				JobManagement myService = new JobManagement();

				//Authenticate to DS Server				
				if( dsCredentials != null && dsCredentials.Username != null && dsCredentials.Username != string.Empty && dsCredentials.Password != null && dsCredentials.Password != string.Empty )
				{
					//Authenticate user if credentials were passed in
					myService.AuthenticateUser(dsCredentials.Username,dsCredentials.Password,dsCredentials.Domain);
				}
				//return job information
				return myService.CreateJob(jobData);
			}
			catch (QUAMELIOException quamelioExp)
			{
				System.Web.Services.Protocols.SoapException soapExp = new System.Web.Services.Protocols.SoapException (quamelioExp.Message,System.Web.Services.Protocols.SoapException.ServerFaultCode, Context.Request.Url.AbsoluteUri, quamelioExp.DetailsInfo, quamelioExp);				
				throw soapExp; 	
			}
			catch (System.Exception)
			{
				//Throw the error for the caller to catch
				throw;
			}		
		}

		/// <summary>
		/// This method updates an existing job.
		/// </summary>
		/// <param name="jobData">Jobdata is the job xml that defines the job and its attributes and actions.</param>
		/// <returns>True if the job is updated successfully, false if not.</returns>
		[SoapHeader("dsCredentials")]
		[WebMethod]
		public bool UpdateJob(string jobData)
		{			
			try
			{
				JobManagement myService = new JobManagement();

				//Authenticate to DS Server				
				if( dsCredentials != null && dsCredentials.Username != null && dsCredentials.Username != string.Empty && dsCredentials.Password != null && dsCredentials.Password != string.Empty )
				{
					//Authenticate user if credentials were passed in
					myService.AuthenticateUser(dsCredentials.Username,dsCredentials.Password,dsCredentials.Domain);
				}
				//return job information
				return myService.UpdateJob(jobData);
			}
			catch (QUAMELIOException quamelioExp)
			{
				System.Web.Services.Protocols.SoapException soapExp = new System.Web.Services.Protocols.SoapException (quamelioExp.Message,System.Web.Services.Protocols.SoapException.ServerFaultCode, Context.Request.Url.AbsoluteUri, quamelioExp.DetailsInfo, quamelioExp);				
				throw soapExp; 	
			}
			catch (System.Exception)
			{
				//Throw the error for the caller to catch
				throw;
			}
		}
	}
}
