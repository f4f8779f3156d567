using System;
using System.ComponentModel;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace Brareza.QUAMELIO.DS.Web
{
	[WebService(Namespace="http://Brareza.QUAMELIO.DS.com")]
	public class FolderManagementService : System.Web.Services.WebService
	{
		// Declaration of input headers and connection credentials

		public DSCredentialsHeader dsCredentials;
		
		public FolderManagementService()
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
		public int GetFolderID(string folderFullName)
		{
			int Result = 0;

			try
			{
				FolderManagement objService = new FolderManagement();

				if (dsCredentials != null && dsCredentials.Username != null && dsCredentials.Username != String.Empty &&
					dsCredentials.Password != null && dsCredentials.Password != String.Empty)
				{
					objService.AuthenticateUser(dsCredentials.Username, dsCredentials.Password, dsCredentials.Domain);
				}

				Result = objService.GetFolderID(folderFullName);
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
		public int CreateFolder(string name, int parentID)
		{
			int Result = 0;

			try
			{
				FolderManagement objService = new FolderManagement();

				if (dsCredentials != null && dsCredentials.Username != null && dsCredentials.Username != String.Empty && dsCredentials.Password != null && dsCredentials.Password != String.Empty)
				{
					objService.AuthenticateUser(dsCredentials.Username, dsCredentials.Password, dsCredentials.Domain);
				}

				Result = objService.CreateFolder(name, parentID);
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
		public bool MoveFolder(int folderID, int parentID)
		{
			bool Result = false;

			try
			{
				FolderManagement objService = new FolderManagement();

				if (dsCredentials != null && dsCredentials.Username != null && dsCredentials.Username != String.Empty && dsCredentials.Password != null && dsCredentials.Password != String.Empty)
				{
					objService.AuthenticateUser(dsCredentials.Username, dsCredentials.Password, dsCredentials.Domain);
				}

				Result = objService.MoveFolder(folderID, parentID);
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
		public bool DeleteFolder(int folderID)
		{
			bool Result = false;

			try
			{
				FolderManagement objService = new FolderManagement();

				if (dsCredentials != null && dsCredentials.Username != null && dsCredentials.Username != String.Empty && dsCredentials.Password != null && dsCredentials.Password != String.Empty)
				{
					objService.AuthenticateUser(dsCredentials.Username, dsCredentials.Password, dsCredentials.Domain);
				}

				Result = objService.DeleteFolder(folderID);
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
		public bool DeleteFolderByName(string name)
		{
			bool Result = false;

			try
			{
				FolderManagement objService = new FolderManagement();

				if (dsCredentials != null && dsCredentials.Username != null && dsCredentials.Username != String.Empty &&
					dsCredentials.Password != null && dsCredentials.Password != String.Empty)
				{
					objService.AuthenticateUser(dsCredentials.Username, dsCredentials.Password, dsCredentials.Domain);
				}

				Result = objService.DeleteFolderByName(name);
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
		public bool DeleteFolders(string folderIDs)
		{
			bool Result = false;

			try
			{
				FolderManagement objService = new FolderManagement();

				if (dsCredentials != null && dsCredentials.Username != null && dsCredentials.Username != String.Empty &&
					dsCredentials.Password != null && dsCredentials.Password != String.Empty)
				{
					objService.AuthenticateUser(dsCredentials.Username, dsCredentials.Password, dsCredentials.Domain);
				}

				Result = objService.DeleteFolders(folderIDs);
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
		public bool RenameFolder(int folderID, string name)
		{
			bool Result = false;

			try
			{
				FolderManagement objService = new FolderManagement();

				if (dsCredentials != null && dsCredentials.Username != null && dsCredentials.Username != String.Empty && dsCredentials.Password != null && dsCredentials.Password != String.Empty)
				{
					objService.AuthenticateUser(dsCredentials.Username, dsCredentials.Password, dsCredentials.Domain);
				}

				Result = objService.RenameFolder(folderID, name);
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
}
