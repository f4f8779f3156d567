using System;
using System.ComponentModel;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using Brareza.QUAMELIO.DS.Web;

namespace Brareza.QUAMELIO.DS.Web
{
	/// <summary>
	/// Example Web Service for allowing management over any DS group.
	/// </summary>
	[WebService(Namespace="http://Brareza.QUAMELIO.DS.com")]
	public class GroupManagementService : System.Web.Services.WebService
	{
		/// <summary>
		/// Creates the Web Service object.
		/// </summary>
		public GroupManagementService()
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
		/// This method gets the ID of the group that matches the search parameter.
		/// </summary>
		/// <param name="groupSearchPhrase">String used to filter the groups that are returned.</param>
		/// <returns>Group id is a number greater than 0.</returns>
		[SoapHeader("dsCredentials")]
		[WebMethod]
		public int GetGroupID(string groupSearchPhrase)
		{
			try
			{
				GroupManagement myService = new GroupManagement();

				//Authenticate to DS Server				
				if( dsCredentials != null && dsCredentials.Username != null && dsCredentials.Username != string.Empty && dsCredentials.Password != null && dsCredentials.Password != string.Empty )
				{
					//Authenticate user if credentials were passed in
					myService.AuthenticateUser(dsCredentials.Username,dsCredentials.Password,dsCredentials.Domain);
				}
				//return group
				return myService.GetGroupID(groupSearchPhrase);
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
		/// This method creates a new summary group and returns the created groups ID.
		/// </summary>
		/// <param name="name">Name of new group to create.</param>
		/// <param name="parentID">ID of the parent group.</param>
		/// <returns>Returns the group id of the newly created group, if successful.</returns>
		[WebMethod]
		[SoapHeader("dsCredentials")]
		public int CreateGroup(string name, int parentID)
		{
			try
			{
				GroupManagement myService = new GroupManagement();

				//Authenticate to DS Server				
				if( dsCredentials != null && dsCredentials.Username != null && dsCredentials.Username != string.Empty && dsCredentials.Password != null && dsCredentials.Password != string.Empty )
				{
					//Authenticate user if credentials were passed in
					myService.AuthenticateUser(dsCredentials.Username,dsCredentials.Password,dsCredentials.Domain);
				}
				//return group
				return myService.CreateGroup(name, parentID);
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
		/// Moves the group to the specified parent group.
		/// </summary>
		/// <param name="groupID">Group id of group to be moved.</param>
		/// <param name="parentID">Group id of parent group.</param>
		/// <returns>Returns true if move was successful.</returns>
		[WebMethod]
		[SoapHeader("dsCredentials")]
		public bool MoveGroup(int groupID, int parentID)
		{
			try
			{
				GroupManagement myService = new GroupManagement();

				//Authenticate to DS Server				
				if( dsCredentials != null && dsCredentials.Username != null && dsCredentials.Username != string.Empty && dsCredentials.Password != null && dsCredentials.Password != string.Empty )
				{
					//Authenticate user if credentials were passed in
					myService.AuthenticateUser(dsCredentials.Username,dsCredentials.Password,dsCredentials.Domain);
				}
				//return group
				return myService.MoveGroup(groupID, parentID);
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
		/// Deletes the specified group.
		/// </summary>
		/// <param name="groupID">Group id of group to be deleted.</param>
		/// <returns>If the group exists and is deleted it will return true, else it will return false.</returns>
		[SoapHeader("dsCredentials")]
		[WebMethod]
		public bool DeleteGroup(int groupID)
		{
			try
			{
				GroupManagement myService = new GroupManagement();

				//Authenticate to DS Server				
				if( dsCredentials != null && dsCredentials.Username != null && dsCredentials.Username != string.Empty && dsCredentials.Password != null && dsCredentials.Password != string.Empty )
				{
					//Authenticate user if credentials were passed in
					myService.AuthenticateUser(dsCredentials.Username,dsCredentials.Password,dsCredentials.Domain);
				}
				//return group
				return myService.DeleteGroup(groupID);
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
		/// Deletes the specified group from the group name.
		/// </summary>
		/// <param name="name">Group name of the group to delete.</param>
		/// <returns>If the group exists and is deleted it will return true, else it will return false.</returns>
		[WebMethod]
		[SoapHeader("dsCredentials")]
		public bool DeleteGroupByName(string name)
		{
			try
			{
				GroupManagement myService = new GroupManagement();

				//Authenticate to DS Server				
				if( dsCredentials != null && dsCredentials.Username != null && dsCredentials.Username != string.Empty && dsCredentials.Password != null && dsCredentials.Password != string.Empty )
				{
					//Authenticate user if credentials were passed in
					myService.AuthenticateUser(dsCredentials.Username,dsCredentials.Password,dsCredentials.Domain);
				}
				//return group
				return myService.DeleteGroupByName(name);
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
		/// Deletes the specified groups.
		/// </summary>
		/// <param name="groupIDs">Group IDs of groups to be deleted in a comma delimited list.</param>
		/// <returns>If the group exists and is deleted it will return true, else it will return false.</returns>
		[WebMethod]
		[SoapHeader("dsCredentials")]
		public bool DeleteGroups(string groupIDs)
		{
			try
			{
				GroupManagement myService = new GroupManagement();

				//Authenticate to DS Server				
				if( dsCredentials != null && dsCredentials.Username != null && dsCredentials.Username != string.Empty && dsCredentials.Password != null && dsCredentials.Password != string.Empty )
				{
					//Authenticate user if credentials were passed in
					myService.AuthenticateUser(dsCredentials.Username,dsCredentials.Password,dsCredentials.Domain);
				}
				//return group
				return myService.DeleteGroups(groupIDs);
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
		/// This method changes the title of an existing group.
		/// </summary>
		/// <param name="name">New title for existing group.</param>
		/// <param name="groupID">ID of group to rename.</param>
		/// <returns>Returns a boolean that indicates whether the query was successful.</returns>		
		[WebMethod]
		[SoapHeader("dsCredentials")]
		public bool RenameGroup(string name, int groupID)
		{
			try
			{
				GroupManagement myService = new GroupManagement();

				//Authenticate to DS Server				
				if( dsCredentials != null && dsCredentials.Username != null && dsCredentials.Username != string.Empty && dsCredentials.Password != null && dsCredentials.Password != string.Empty )
				{
					//Authenticate user if credentials were passed in
					myService.AuthenticateUser(dsCredentials.Username,dsCredentials.Password,dsCredentials.Domain);
				}
				//return group
				return myService.RenameGroup(name, groupID);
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
