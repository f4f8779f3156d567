using System;
using System.ComponentModel;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Security.Principal;

namespace Brareza.QUAMELIO.DS.Web
{
	[WebService(Namespace="http://Brareza.QUAMELIO.DS.com")]
	public class ComputerManagementService : System.Web.Services.WebService
	{
		// Declaration of input headers and connection credentials

		public DSCredentialsHeader dsCredentials;
		
		public ComputerManagementService()
		{
			//CODEGEN: This call is required by the ASP.NET Web Services Designer
			InitializeComponent();
		}

		#region Component Designer generated code
		
		//Required by the Web Services Designer 
		private IContainer components = null;
				
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		}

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
		
		#endregion

		// Methods implementation

		[SoapHeader("dsCredentials")]
		[WebMethod]
		public int GetComputerID(string computerSearchPhrase, int computerSearchType)
		{
			int Result = 0;

			try
			{
				ComputerManagement objService = new ComputerManagement();

				if (dsCredentials != null && dsCredentials.Username != null && dsCredentials.Username != String.Empty &&
					dsCredentials.Password != null && dsCredentials.Password != String.Empty)
				{
					objService.AuthenticateUser(dsCredentials.Username, dsCredentials.Password, dsCredentials.Domain);
				}

				Result = objService.GetComputerID(computerSearchPhrase, computerSearchType);
			}
			catch (QUAMELIOException exA)
			{
				// Had to revert to a SOAP exception due to Context not allowing access to the fault object, 
				// once the message was sent it timed out with an HTML message reporting "ASP.NET Ajax client-side
				// framework failed to load"
				SoapException exS = new SoapException(exA.Message, SoapException.ServerFaultCode, Context.Request.Url.AbsoluteUri, exA.DetailsInfo, exA);
				
				throw exS;
			}
			catch (Exception ex)
			{
				throw;
			}

			return Result;
		}
				
		[SoapHeader("dsCredentials")]
		[WebMethod]
		public int AddVirtualComputer(int groupID, string computerName, string assetTag, string serialNumber, string macAddress, int domainMembership,
			string domain, string preferredServer, string preferredTree, string ndsContext, string userName, bool loginToTree, bool runScripts, 
			string osUser, string osOrganization, string osKey)
		{
			int Result = 0;

			try
			{
				ComputerManagement objService = new ComputerManagement();

				if (dsCredentials != null && dsCredentials.Username != null && dsCredentials.Username != String.Empty &&
					dsCredentials.Password != null && dsCredentials.Password != String.Empty)
				{
					objService.AuthenticateUser(dsCredentials.Username, dsCredentials.Password, dsCredentials.Domain);
				}

				Result = objService.AddVirtualComputer(groupID, computerName, assetTag, serialNumber, macAddress, domainMembership,
					domain, preferredServer, preferredTree, ndsContext, userName, loginToTree, runScripts, osUser, 
					osOrganization, osKey);			
			}
			catch (QUAMELIOException exA)
			{
				// Had to revert to a SOAP exception due to Context not allowing access to the fault object, 
				// once the message was sent it timed out with an HTML message reporting "ASP.NET Ajax client-side
				// framework failed to load"
				SoapException exS = new SoapException(exA.Message, SoapException.ServerFaultCode, Context.Request.Url.AbsoluteUri, exA.DetailsInfo, exA);
				
				throw exS;
			}
			catch (Exception ex)
			{
				throw;
			}

			return Result;
		}

		[WebMethod]
		[SoapHeader("dsCredentials")]
		public int AddBasicVirtualComputer(int groupID, string computerName, string assetTag, 
			string serialNumber, string macAddress, int domainMembership, string domain)
		{
			int Result = 0;

			try
			{
				ComputerManagement objService = new ComputerManagement();

				if (dsCredentials != null && dsCredentials.Username != null && dsCredentials.Username != String.Empty &&
					dsCredentials.Password != null && dsCredentials.Password != String.Empty)
				{
					objService.AuthenticateUser(dsCredentials.Username, dsCredentials.Password, dsCredentials.Domain);
				}

				Result = objService.AddBasicVirtualComputer(groupID, computerName, assetTag, serialNumber, 
					macAddress, domainMembership, domain);
			}
			catch (QUAMELIOException exA)
			{
				// Had to revert to a SOAP exception due to Context not allowing access to the fault object, 
				// once the message was sent it timed out with an HTML message reporting "ASP.NET Ajax client-side
				// framework failed to load"
				SoapException exS = new SoapException(exA.Message, SoapException.ServerFaultCode, Context.Request.Url.AbsoluteUri, exA.DetailsInfo, exA);
				
				throw exS;
			}
			catch (Exception ex)
			{
				throw;
			}

			return Result;
		}

		[WebMethod]
		[SoapHeader("dsCredentials")]
		public string GetComputerInfoByAttribute(string computerSearchPhrase, 
			int computerSearchType, int filterType)
		{
			string Result = string.Empty;

			try
			{
				ComputerManagement objService = new ComputerManagement();

				if (dsCredentials != null && dsCredentials.Username != null && dsCredentials.Username != String.Empty &&
					dsCredentials.Password != null && dsCredentials.Password != String.Empty)
				{
					objService.AuthenticateUser(dsCredentials.Username, dsCredentials.Password, dsCredentials.Domain);
				}

				Result = objService.GetComputerInfoByAttribute(computerSearchPhrase, computerSearchType, filterType);
			}
			catch (QUAMELIOException exA)
			{
				// Had to revert to a SOAP exception due to Context not allowing access to the fault object, 
				// once the message was sent it timed out with an HTML message reporting "ASP.NET Ajax client-side
				// framework failed to load"
				SoapException exS = new SoapException(exA.Message, SoapException.ServerFaultCode, Context.Request.Url.AbsoluteUri, exA.DetailsInfo, exA);
				
				throw exS;
			}
			catch (Exception ex)
			{
				throw;
			}

			return Result;
		}

		[WebMethod]
		[SoapHeader("dsCredentials")]
		public string GetComputerInfo(int computerID, int filterType)
		{
			string Result = string.Empty;

			try
			{
				ComputerManagement objService = new ComputerManagement();

				if (dsCredentials != null && dsCredentials.Username != null && dsCredentials.Username != String.Empty &&
					dsCredentials.Password != null && dsCredentials.Password != String.Empty)
				{
					objService.AuthenticateUser(dsCredentials.Username, dsCredentials.Password, dsCredentials.Domain);
				}

				Result = objService.GetComputerInfo(computerID, filterType);
			}
			catch (QUAMELIOException exA)
			{
				// Had to revert to a SOAP exception due to Context not allowing access to the fault object, 
				// once the message was sent it timed out with an HTML message reporting "ASP.NET Ajax client-side
				// framework failed to load"
				SoapException exS = new SoapException(exA.Message, SoapException.ServerFaultCode, Context.Request.Url.AbsoluteUri, exA.DetailsInfo, exA);
				
				throw exS;
			}
			catch (Exception ex)
			{
				throw;
			}

			return Result;
		}

		[SoapHeader("dsCredentials")]
		[WebMethod]
		public bool MoveComputerByGroupName(string computerSearchPhrase, 
			int computerSearchType, string groupSearchPhrase)
		{
			bool Result = false;

			try
			{
				ComputerManagement objService = new ComputerManagement();

				if (dsCredentials != null && dsCredentials.Username != null && dsCredentials.Username != String.Empty &&
					dsCredentials.Password != null && dsCredentials.Password != String.Empty)
				{
					objService.AuthenticateUser(dsCredentials.Username, dsCredentials.Password, dsCredentials.Domain);
				}

				Result = objService.MoveComputerByGroupName(computerSearchPhrase, computerSearchType, groupSearchPhrase);
			}
			catch (QUAMELIOException exA)
			{
				// Had to revert to a SOAP exception due to Context not allowing access to the fault object, 
				// once the message was sent it timed out with an HTML message reporting "ASP.NET Ajax client-side
				// framework failed to load"
				SoapException exS = new SoapException(exA.Message, SoapException.ServerFaultCode, Context.Request.Url.AbsoluteUri, exA.DetailsInfo, exA);
				
				throw exS;
			}
			catch (Exception ex)
			{
				throw;
			}

			return Result;
		}

		[SoapHeader("dsCredentials")]
		[WebMethod]
		public bool MoveComputerByAttribute(string computerSearchPhrase, 
			int computerSearchType, int groupID)
		{
			bool Result = false;

			try
			{
				ComputerManagement objService = new ComputerManagement();

				if (dsCredentials != null && dsCredentials.Username != null && dsCredentials.Username != String.Empty &&
					dsCredentials.Password != null && dsCredentials.Password != String.Empty)
				{
					objService.AuthenticateUser(dsCredentials.Username, dsCredentials.Password, dsCredentials.Domain);
				}

				Result = objService.MoveComputerByAttribute(computerSearchPhrase, computerSearchType, groupID);
			}
			catch (QUAMELIOException exA)
			{
				// Had to revert to a SOAP exception due to Context not allowing access to the fault object, 
				// once the message was sent it timed out with an HTML message reporting "ASP.NET Ajax client-side
				// framework failed to load"
				SoapException exS = new SoapException(exA.Message, SoapException.ServerFaultCode, Context.Request.Url.AbsoluteUri, exA.DetailsInfo, exA);
				
				throw exS;
			}
			catch (Exception ex)
			{
				throw;
			}
			
			return Result;
		}

		[WebMethod]
		[SoapHeader("dsCredentials")]
		public bool MoveComputer(int computerID, int groupID)
		{
			bool Result = false;

			try
			{
				ComputerManagement objService = new ComputerManagement();

				if (dsCredentials != null && dsCredentials.Username != null && dsCredentials.Username != String.Empty &&
					dsCredentials.Password != null && dsCredentials.Password != String.Empty)
				{
					objService.AuthenticateUser(dsCredentials.Username, dsCredentials.Password, dsCredentials.Domain);
				}

				Result = objService.MoveComputer(computerID, groupID);
			}
			catch (QUAMELIOException exA)
			{
				// Had to revert to a SOAP exception due to Context not allowing access to the fault object, 
				// once the message was sent it timed out with an HTML message reporting "ASP.NET Ajax client-side
				// framework failed to load"
				SoapException exS = new SoapException(exA.Message, SoapException.ServerFaultCode, Context.Request.Url.AbsoluteUri, exA.DetailsInfo, exA);
				
				throw exS;
			}
			catch (Exception ex)
			{
				throw;
			}
			
			return Result;
		}

		[WebMethod]
		[SoapHeader("dsCredentials")]
		public bool DeleteComputerByAttribute(string computerSearchPhrase, 
			int computerSearchType)
		{
			bool Result = false;

			try
			{
				ComputerManagement objService = new ComputerManagement();

				if (dsCredentials != null && dsCredentials.Username != null && dsCredentials.Username != String.Empty &&
					dsCredentials.Password != null && dsCredentials.Password != String.Empty)
				{
					objService.AuthenticateUser(dsCredentials.Username, dsCredentials.Password, dsCredentials.Domain);
				}

				Result = objService.DeleteComputerByAttribute(computerSearchPhrase, computerSearchType);
			}
			catch (QUAMELIOException exA)
			{
				// Had to revert to a SOAP exception due to Context not allowing access to the fault object, 
				// once the message was sent it timed out with an HTML message reporting "ASP.NET Ajax client-side
				// framework failed to load"
				SoapException exS = new SoapException(exA.Message, SoapException.ServerFaultCode, Context.Request.Url.AbsoluteUri, exA.DetailsInfo, exA);
				
				throw exS;
			}
			catch (Exception ex)
			{
				throw;
			}
			
			return Result;
		}

		[SoapHeader("dsCredentials")]
		[WebMethod]
		public bool DeleteComputer(int computerID)
		{
			bool Result = false;

			try
			{
				ComputerManagement objService = new ComputerManagement();

				if (dsCredentials != null && dsCredentials.Username != null && dsCredentials.Username != String.Empty && dsCredentials.Password != null && dsCredentials.Password != String.Empty)
				{
					objService.AuthenticateUser(dsCredentials.Username, dsCredentials.Password, dsCredentials.Domain);
				}

				Result = objService.DeleteComputer(computerID);
			}
			catch (QUAMELIOException exA)
			{
				// Had to revert to a SOAP exception due to Context not allowing access to the fault object, 
				// once the message was sent it timed out with an HTML message reporting "ASP.NET Ajax client-side
				// framework failed to load"
				SoapException exS = new SoapException(exA.Message, SoapException.ServerFaultCode, Context.Request.Url.AbsoluteUri, exA.DetailsInfo, exA);
				
				throw exS;
			}
			catch (Exception ex)
			{
				throw;
			}
			
			return Result;
		}

		[WebMethod]
		[SoapHeader("dsCredentials")]
		public int[] GetComputerList(string computerSearchPhrase)
		{
			int[] Result = null;

			try
			{
				ComputerManagement objService = new ComputerManagement();

				if (dsCredentials != null && dsCredentials.Username != null && dsCredentials.Username != String.Empty && dsCredentials.Password != null && dsCredentials.Password != String.Empty)
				{
					objService.AuthenticateUser(dsCredentials.Username, dsCredentials.Password, dsCredentials.Domain);
				}

				Result = objService.GetComputerList(computerSearchPhrase);
			}
			catch (QUAMELIOException exA)
			{
				// Had to revert to a SOAP exception due to Context not allowing access to the fault object, 
				// once the message was sent it timed out with an HTML message reporting "ASP.NET Ajax client-side
				// framework failed to load"
				SoapException exS = new SoapException(exA.Message, SoapException.ServerFaultCode, Context.Request.Url.AbsoluteUri, exA.DetailsInfo, exA);
				
				throw exS;
			}
			catch (Exception ex)
			{
				throw;
			}
			
			return Result;
		}

		[WebMethod]
		[SoapHeader("dsCredentials")]
		public string GetSchedulesByAttribute(string computerSearchPhrase, 
			int computerSearchType)
		{
			string Result = String.Empty;

			try
			{
				ComputerManagement objService = new ComputerManagement();

				if (dsCredentials != null && dsCredentials.Username != null && dsCredentials.Username != String.Empty &&
					dsCredentials.Password != null && dsCredentials.Password != String.Empty)
				{
					objService.AuthenticateUser(dsCredentials.Username, dsCredentials.Password, dsCredentials.Domain);
				}

				Result = objService.GetSchedulesByAttribute(computerSearchPhrase, computerSearchType);
			}
			catch (QUAMELIOException exA)
			{
				// Had to revert to a SOAP exception due to Context not allowing access to the fault object, 
				// once the message was sent it timed out with an HTML message reporting "ASP.NET Ajax client-side
				// framework failed to load"
				SoapException exS = new SoapException(exA.Message, SoapException.ServerFaultCode, Context.Request.Url.AbsoluteUri, exA.DetailsInfo, exA);
				
				throw exS;
			}
			catch (Exception ex)
			{
				throw;
			}
			
			return Result;
		}

		[SoapHeader("dsCredentials")]
		[WebMethod]
		public string GetComputerSchedules(int computerID)
		{
            string Result = String.Empty;

			try
			{
				ComputerManagement objService = new ComputerManagement();

				if (dsCredentials != null && dsCredentials.Username != null && dsCredentials.Username != String.Empty && dsCredentials.Password != null && dsCredentials.Password != String.Empty)
				{
					objService.AuthenticateUser(dsCredentials.Username, dsCredentials.Password, dsCredentials.Domain);
				}

				Result = objService.GetComputerSchedules(computerID);
			}
			catch (QUAMELIOException exA)
			{
				// Had to revert to a SOAP exception due to Context not allowing access to the fault object, 
				// once the message was sent it timed out with an HTML message reporting "ASP.NET Ajax client-side
				// framework failed to load"
				SoapException exS = new SoapException(exA.Message, SoapException.ServerFaultCode, Context.Request.Url.AbsoluteUri, exA.DetailsInfo, exA);
				
				throw exS;
			}
			catch (Exception ex)
			{
				throw;
			}
			
			return Result;
		}

		[SoapHeader("dsCredentials")]
		[WebMethod]
		public bool RenameComputerByAttribute(string computerSearchPhrase, 
			int computerSearchType, string computerName)
		{
			bool Result = false;

			try
			{
				ComputerManagement objService = new ComputerManagement();

				if (dsCredentials != null && dsCredentials.Username != null && dsCredentials.Username != String.Empty &&
					dsCredentials.Password != null && dsCredentials.Password != String.Empty)
				{
					objService.AuthenticateUser(dsCredentials.Username, dsCredentials.Password, dsCredentials.Domain);
				}

				Result = objService.RenameComputerByAttribute(computerSearchPhrase, computerSearchType, 
					computerName);
			}
			catch (QUAMELIOException exA)
			{
				// Had to revert to a SOAP exception due to Context not allowing access to the fault object, 
				// once the message was sent it timed out with an HTML message reporting "ASP.NET Ajax client-side
				// framework failed to load"
				SoapException exS = new SoapException(exA.Message, SoapException.ServerFaultCode, Context.Request.Url.AbsoluteUri, exA.DetailsInfo, exA);
				
				throw exS;
			}
			catch (Exception ex)
			{
				throw;
			}
			
			return Result;
		}

		[SoapHeader("dsCredentials")]
		[WebMethod]
		public bool RenameComputer(int computerID, string computerName)
		{
			bool Result = false;

			try
			{
				ComputerManagement objService = new ComputerManagement();

				if (dsCredentials != null && dsCredentials.Username != null && dsCredentials.Username != String.Empty &&
					dsCredentials.Password != null && dsCredentials.Password != String.Empty)
				{
					objService.AuthenticateUser(dsCredentials.Username, dsCredentials.Password, dsCredentials.Domain);
				}

				Result = objService.RenameComputer(computerID, computerName);
			}
			catch (QUAMELIOException exA)
			{
				// Had to revert to a SOAP exception due to Context not allowing access to the fault object, 
				// once the message was sent it timed out with an HTML message reporting "ASP.NET Ajax client-side
				// framework failed to load"
				SoapException exS = new SoapException(exA.Message, SoapException.ServerFaultCode, Context.Request.Url.AbsoluteUri, exA.DetailsInfo, exA);
				
				throw exS;
			}
			catch (Exception ex)
			{
				throw;
			}
			
			return Result;
		}

		[WebMethod]
		[SoapHeader("dsCredentials")]
		public int[] GetComputerIDsInGroup(int groupID)
		{
			int[] Result = null;

			try
			{
				ComputerManagement objService = new ComputerManagement();

				if (dsCredentials != null && dsCredentials.Username != null && dsCredentials.Username != String.Empty && dsCredentials.Password != null && dsCredentials.Password != String.Empty)
				{
					objService.AuthenticateUser(dsCredentials.Username, dsCredentials.Password, dsCredentials.Domain);
				}

				Result = objService.GetComputerIDsInGroup(groupID);
			}
			catch (QUAMELIOException exA)
			{
				// Had to revert to a SOAP exception due to Context not allowing access to the fault object, 
				// once the message was sent it timed out with an HTML message reporting "ASP.NET Ajax client-side
				// framework failed to load"
				SoapException exS = new SoapException(exA.Message, SoapException.ServerFaultCode, Context.Request.Url.AbsoluteUri, exA.DetailsInfo, exA);
				
				throw exS;
			}
			catch (Exception ex)
			{
				throw;
			}
			
			return Result;
		}		
	}

	// Credentials header
	public class DSCredentialsHeader : SoapHeader 
	{
		public string Username;
		public string Password;
		public string Domain;
	}
}
