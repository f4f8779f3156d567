using System;
using System.ComponentModel;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using Brareza.QUAMELIO.DS.Web;

namespace Brareza.QUAMELIO.DS.Web
{
	/// <summary>
	/// This web service implements all the basic job schedule management functions.
	/// </summary>
	[WebService(Namespace="http://Brareza.QUAMELIO.DS.com")]
	public class ScheduleManagementService : System.Web.Services.WebService
	{
		/// <summary>
		/// Creates the Web Service Object.
		/// </summary>
		public ScheduleManagementService()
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
    /// Deletes the specified job schedule.
    /// </summary>
    /// <param name="scheduleID">ID of the schedule to delete.</param>
		[SoapHeader("dsCredentials")]
		[WebMethod]
		public bool DeleteJobSchedule(int scheduleID)
		{
			try
			{
				ScheduleManagement myService = new ScheduleManagement();

				//Authenticate to DS Server				
				if( dsCredentials != null && dsCredentials.Username != null && dsCredentials.Username != string.Empty && dsCredentials.Password != null && dsCredentials.Password != string.Empty )
				{
					//Authenticate user if credentials were passed in
					myService.AuthenticateUser(dsCredentials.Username,dsCredentials.Password,dsCredentials.Domain);
				}
				//return schedule information
				return myService.DeleteJobSchedule(scheduleID);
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
		/// This method can be called to schedule the specified job.
		/// </summary>
		/// <param name="computerName">Computer name for the targeted device.</param>
		/// <param name="jobID">Job id for the job that is to be scheduled.</param>
		/// <param name="scheduleNow">Indicates whether this is a schedule now job.</param>
		/// <param name="applicationName">The application name should always be "AeXNSClient".</param>
		/// <param name="scheduleAttributes">ScheduleAttributes refers to optional settings such as "ignoreAgentTimezone".</param>
		/// <returns>Returns value greater than 0 if successful.</returns>
		[SoapHeader("dsCredentials")]
		[WebMethod]
		public int CreateJobScheduleByName(string computerName, int jobID, bool scheduleNow, string applicationName, string scheduleAttributes)
		{
			try
			{
				ScheduleManagement myService = new ScheduleManagement();

				//Authenticate to DS Server				
				if( dsCredentials != null && dsCredentials.Username != null && dsCredentials.Username != string.Empty && dsCredentials.Password != null && dsCredentials.Password != string.Empty )
				{
					//Authenticate user if credentials were passed in
					myService.AuthenticateUser(dsCredentials.Username,dsCredentials.Password,dsCredentials.Domain);
				}
				//return schedule information
				return myService.CreateJobScheduleByName(computerName,jobID,scheduleNow,applicationName,scheduleAttributes);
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
    /// Creates a new job schedule from within the DS database.
    /// </summary>
    /// <param name="computerID">Computer ID for the targeted device.</param>
    /// <param name="jobID">Job id for the job that is to be scheduled.</param>
    /// <param name="scheduleNow">Indicates whether this is a schedule now job?</param>
    /// <param name="applicationName">The application name should always be "AeXNSClient".</param>
    /// <param name="scheduleAttributes">ScheduleAttributes refers to optional settings such as "ignoreAgentTimezone".</param>
		[SoapHeader("dsCredentials")]
		[WebMethod]
		public int CreateJobSchedule(int computerID, int jobID, bool scheduleNow, string applicationName, string scheduleAttributes)
		{
			try
			{
				ScheduleManagement myService = new ScheduleManagement();

				//Authenticate to DS Server				
				if( dsCredentials != null && dsCredentials.Username != null && dsCredentials.Username != string.Empty && dsCredentials.Password != null && dsCredentials.Password != string.Empty )
				{
					//Authenticate user if credentials were passed in
					myService.AuthenticateUser(dsCredentials.Username,dsCredentials.Password,dsCredentials.Domain);
				}
				//return schedule information
				return myService.CreateJobSchedule(computerID,jobID,scheduleNow,applicationName,scheduleAttributes);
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
    /// Schedules multiple jobs on multiple devices.
    /// </summary>
    /// <param name="computerIDs">This is a comma delimited string containing the computer IDs (for Example: "2,3,5").</param>
    /// <param name="jobIDs">This is a comma delimited string containing the job IDs.</param>
    /// <param name="scheduleNow">Indicates whether this is a schedule now job? For jobs that specify a schedule and this value is true the schedule will be ignored and the job is delivered immediately.</param>
    /// <param name="applicationName">The application name should always be "AeXNSClient".</param>
    /// <param name="scheduleAttributes">ScheduleAttributes refers to optional settings such as "ignoreAgentTimezone".</param>
		[WebMethod]
		[SoapHeader("dsCredentials")]
		public int[] CreateJobSchedules(string computerIDs, string jobIDs, bool scheduleNow, string applicationName, string scheduleAttributes)
		{
			try
			{
				ScheduleManagement myService = new ScheduleManagement();

				//Authenticate to DS Server				
				if( dsCredentials != null && dsCredentials.Username != null && dsCredentials.Username != string.Empty && dsCredentials.Password != null && dsCredentials.Password != string.Empty )
				{
					//Authenticate user if credentials were passed in
					myService.AuthenticateUser(dsCredentials.Username,dsCredentials.Password,dsCredentials.Domain);
				}
				//return schedule information
				return myService.CreateJobSchedules(computerIDs,jobIDs,scheduleNow,applicationName,scheduleAttributes);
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
    /// Registers a new external application with Deployment Solution's internal database.
    /// </summary>
    /// <param name="alias">Alias is a unique identifier for this external application.  This alias will be used when creating tasks against this application.</param>
    /// <param name="description">Meaningful description of the external application being registered.  This is intended for the user's benefit to remind them of the purpose of this application, it is only displayed in the DS console.</param>
    /// <param name="app_path">The path to the actual EXE or DLL that will be called.  This path must be accessible to the DS server, either via being local to the DS server or available via a network share.</param>
    /// <param name="overwrite">Indicates whether to overwrite any existing registered external application with the same alias.</param>
		[WebMethod]
		[SoapHeader("dsCredentials")]
		public bool RegisterExternalApp(string alias,string description,string app_path,bool overwrite)
		{
			try
			{
				ScheduleManagement myService = new ScheduleManagement();

				//Authenticate to DS Server				
				if( dsCredentials != null && dsCredentials.Username != null && dsCredentials.Username != string.Empty && dsCredentials.Password != null && dsCredentials.Password != string.Empty )
				{
					//Authenticate user if credentials were passed in
					myService.AuthenticateUser(dsCredentials.Username,dsCredentials.Password,dsCredentials.Domain);
				}
				//register application
				return myService.RegisterExternalApp(alias,description,app_path,overwrite);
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
