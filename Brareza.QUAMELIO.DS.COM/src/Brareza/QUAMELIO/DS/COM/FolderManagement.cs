/*
 * Runs folder operations (look up a folder ID, create, move, rename, delete one or many) through
 * one of two back ends: a SOAP web-service proxy or a local object called by reflection. The
 * caller picks the back end first. Authenticate builds the proxy against TargetServer, and
 * CreateLocalInstance loads the local type. Every operation tries the proxy first, falls back to
 * the local object, and throws Utilities.EX_WEB when neither exists. DS credentials given to
 * DSAuthenticate travel as a SOAP header on the proxy path, or are replayed through
 * LocalAuthenticate before each local call. Errors from either path are re-thrown as a new
 * Exception that keeps only the original message.
 */
using System;
using System.Runtime.InteropServices;

namespace Brareza.QUAMELIO.DS.COM
{
    /// <summary>
    /// The fixed Guid and ProgId register the class for COM, and ClassInterfaceType.None means COM
    /// clients reach it only through the IFolderManagement interface.
    /// </summary>
    [Guid("42d824d7-030c-44c2-8f34-081a0f04f44c")]
    [ProgId("Brareza.QUAMELIO.DS.FolderManagement")]
    [ClassInterface(ClassInterfaceType.None)]
    public class FolderManagement : IFolderManagement
    {

        /// <summary>
        /// Late-bound local back end, null until CreateLocalInstance succeeds; operations use it
        /// only while m_proxy is null.
        /// </summary>
        private object m_FolderManagementManagement = null;
        /// <summary>
        /// Web-service back end, null until Authenticate succeeds; once set it takes precedence
        /// over the local instance in every operation.
        /// </summary>
        private FolderManagementService m_proxy = null;
        /// <summary>
        /// Host part of the service URL; Authenticate refuses to run while this is null or empty.
        /// </summary>
        private string m_targetServer = null;
        /// <summary>
        /// Account passed with the service URL to Utilities.CreateCredentials to build the HTTP
        /// credentials; not used on the local path.
        /// </summary>
        private string m_userName = string.Empty;
        private string m_password = string.Empty;
        private string m_domainName = string.Empty;
        /// <summary>
        /// DS account values used only by LocalAuthenticate, which needs both user name and
        /// password to be non-empty.
        /// </summary>
        private string m_DSuserName = string.Empty;
        private string m_DSpassword = string.Empty;
        private string m_DSdomainName = string.Empty;

        /// <summary>
        /// SOAP header built by DSAuthenticate; while null, operations leave the proxy's header
        /// field unchanged.
        /// </summary>
        private DSCredentialsHeader m_dscredentials = null;


        #region ctor

        /// <summary>
        /// COM activation needs a public parameterless constructor; all setup happens later through
        /// the properties and the Authenticate or CreateLocalInstance calls.
        /// </summary>
        public FolderManagement()
        {
            
        }

        #endregion

        #region IFolderManagement Methods

        public string TargetServer
        {
            get { return m_targetServer; }
            set { m_targetServer = value; }
        }

        public string UserName
        {
            get { return m_userName; }
            set { m_userName = value; }
        }

        /// <summary>
        /// Write-only, so COM clients can set the password but never read it back.
        /// </summary>
        public string Password
        {
            set { m_password = value; }
        }

        public string DomainName
        {
            get { return m_domainName; }
            set { m_domainName = value; }
        }

        public string DSUserName
        {
            get { return m_DSuserName; }
            set { m_DSuserName = value; }
        }

        /// <summary>
        /// Write-only like Password; the value is read back only inside LocalAuthenticate.
        /// </summary>
        public string DSPassword
        {
            set { m_DSpassword = value; }
        }

        public string DSDomainName
        {
            get { return m_DSdomainName; }
            set { m_DSdomainName = value; }
        }


        public string BaseServiceUrl
        {
            get
            {
                return "/Brareza.QUAMELIO.DS/FolderManagementService.asmx";
            }
        }


        /// <summary>
        /// Creates a fresh proxy on each call and replaces any earlier one, so a timeout set
        /// through SetTimeOut is lost and must be set again afterwards.
        /// </summary>
        public void Authenticate()
        {

            Logger.ReportVerbose("FolderManagement Authenticate called");

            // TargetServer is inserted verbatim as the URL host, so a value like "srv01:8080"
            // carries a port through.
            if ( m_targetServer != null && m_targetServer != string.Empty)
            {

                m_proxy = new FolderManagementService();
                m_proxy.Url = string.Format("http://{0}{1}", m_targetServer, BaseServiceUrl);
                Logger.ReportVerbose(string.Format("FolderManagement using url {0}", m_proxy.Url));
                
                // Credentials are bound to this exact URL, so changing TargetServer requires
                // calling Authenticate again.
                m_proxy.Credentials = Utilities.CreateCredentials(m_proxy.Url, m_userName, m_password, m_domainName);
               
            }
            else
            {
                throw new Exception("TargetServer not set.");
               
            }

        }


        /// <summary>
        /// Makes no network call. It only records the DS account in two forms: in the fields for
        /// the local path and in a header object for the proxy path. Because the header is attached
        /// at each operation, it can be called before or after Authenticate.
        /// </summary>
        public void DSAuthenticate(string username, string password, string domainname)
        {

            Logger.ReportVerbose("FolderManagement DSAuthenticate called");

            // Goes through the setters so the fields read by LocalAuthenticate hold the same
            // values as the header.
            DSUserName = username;
            DSPassword = password;
            DSDomainName = domainname;


            m_dscredentials = new DSCredentialsHeader();
            m_dscredentials.Username = username;
            m_dscredentials.Password = password;
            m_dscredentials.Domain = domainname;


        }

        /// <summary>
        /// Replays the stored DS account to the local object's AuthenticateUser before each local
        /// operation. When the user name or password is null or empty it silently does nothing, and
        /// the operation then runs without DS authentication. The domain may be empty.
        /// </summary>
        private void LocalAuthenticate()
        {

            Logger.ReportVerbose("FolderManagement LocalAuthenticate called");
            object[] methodParameters = new object[0];

            if (m_DSuserName != null && m_DSuserName != string.Empty && m_DSpassword != null && m_DSpassword != string.Empty )
            {
                methodParameters = new object[3] { m_DSuserName, m_DSpassword, m_DSdomainName };
                // Failures here propagate to the calling operation, whose catch wraps them like
                // any other error.
                Utilities.InvokeAPI("AuthenticateUser", m_FolderManagementManagement, methodParameters);

            }

        }

        /// <summary>
        /// Accepts -1 for no timeout or a positive number of milliseconds; 0 and other negatives
        /// throw. It needs the proxy, so it throws Utilities.EX_WEB when only the local instance
        /// exists.
        /// </summary>
        public void SetTimeOut(int milliseconds)
        {

            Logger.ReportVerbose(string.Format("Called SetTimeOut( {0} )", milliseconds));

            if (m_proxy != null)
            {
                try
                {
                    // -1 is passed straight to the proxy, which treats it as an infinite wait.
                    if (milliseconds == -1)
                    {
                            m_proxy.Timeout = -1;
                    }
                    else if (milliseconds > 0)
                    {
                            m_proxy.Timeout = milliseconds;
                    }
                    else
                    {
                        throw new System.Exception("The timeout value must be -1 (for infinite) or a positive integer.");
                        
                    }

                }
                catch (Exception)
                {
                    throw ;
                }
            }
            else
            {
                throw Utilities.EX_WEB;
            }
        }


        /// <summary>
        /// Loads the assembly by display name and creates the named type, storing the result for
        /// reflection calls through Utilities.InvokeAPI. It does not clear m_proxy, so if
        /// Authenticate has also run, the proxy still wins.
        /// </summary>
        public void CreateLocalInstance()
        {
            //
            // Load local assemblies
            //
            string fmAssembly = "Brareza.QUAMELIO.DS";
            string fmType = "Brareza.QUAMELIO.DS.FolderManagement";
            try
            {
                m_FolderManagementManagement = Activator.CreateInstance(fmAssembly, fmType);
            }
            catch (Exception ex)
            {
                // The message keeps both names and the inner message, but the original exception
                // object is not attached.
                throw new Exception(string.Format("Failed to find assembly '{0}' or type '{1}'. Exception: {2}", fmAssembly, fmType, ex.Message));
            }

        }


        /// <summary>
        /// Shows the pattern shared by every operation below: log, choose the proxy or the local
        /// object, call, and wrap any failure. The proxy returns the service's int directly; the
        /// local result comes back as object and is unboxed.
        /// </summary>
        public int GetFolderID(string folderFullName)
        {

            Logger.ReportVerbose(string.Format("Called GetFolderID( {0} )", folderFullName));

            int returnValue;

            if (m_proxy != null)
            {
                Logger.ReportVerbose("Using proxy class");
                try
                {
                    // Re-assigned before each call so the header reflects the latest
                    // DSAuthenticate, even when DSAuthenticate ran after Authenticate.
                    if (m_dscredentials != null)
                        m_proxy.DSCredentialsHeaderValue = m_dscredentials;

                    returnValue = m_proxy.GetFolderID(folderFullName);

                    
                }
                catch (Exception ex)
                {
                    // Callers see only the message formatted through Utilities.ERROR_EXCEPTION;
                    // the original exception is not passed on as an inner exception.
                    throw new Exception(string.Format(Utilities.ERROR_EXCEPTION, ex.Message));
                }
      
            }
            else if (m_FolderManagementManagement != null)
            {
                Logger.ReportVerbose("Using local class");
                try
                {
                    // Inside the try, so a failed AuthenticateUser call is wrapped the same way as
                    // a failed operation.
                    LocalAuthenticate();
                    object[] methodParameters = new object[1] { folderFullName };
                    // The reflection call must return a boxed int; any other type raises
                    // InvalidCastException, which the catch below wraps.
                    returnValue = (int)Utilities.InvokeAPI("GetFolderID", m_FolderManagementManagement, methodParameters);
                }
                catch (Exception ex)
                {
                    throw new Exception(string.Format(Utilities.ERROR_EXCEPTION, ex.Message));
                }
            }
            else
            {
                // Reached when neither Authenticate nor CreateLocalInstance has succeeded.
                throw Utilities.EX_WEB;
            }
            return returnValue;
        }

        /// <summary>
        /// Same dispatch as GetFolderID. The new folder's int returned by the back end is passed
        /// through unchanged.
        /// </summary>
        public int CreateFolder(string name, int parentID)
        {

            Logger.ReportVerbose(string.Format("Called CreateFolder( {0}, {1} )", name, parentID));


            int returnValue;

            if (m_proxy != null)
            {
                Logger.ReportVerbose("Using proxy class");
                try
                {
                    if (m_dscredentials != null)
                        m_proxy.DSCredentialsHeaderValue = m_dscredentials;

                    returnValue = m_proxy.CreateFolder(name, parentID);

                    
                }
                catch (Exception ex)
                {
                    throw new Exception(string.Format(Utilities.ERROR_EXCEPTION, ex.Message));
                }

            }
            else if (m_FolderManagementManagement != null)
            {
                Logger.ReportVerbose("Using local class");
                try
                {
                    LocalAuthenticate();
                    // Argument order must match the local method's signature, since InvokeAPI
                    // passes the array by position.
                    object[] methodParameters = new object[2] { name, parentID };
                    returnValue = (int)Utilities.InvokeAPI("CreateFolder", m_FolderManagementManagement, methodParameters);
                }
                catch (Exception ex)
                {
                    throw new Exception(string.Format(Utilities.ERROR_EXCEPTION, ex.Message));
                }
            }
            else
            {
                throw Utilities.EX_WEB;
            }
            return returnValue;
        }

        /// <summary>
        /// Same dispatch as GetFolderID, returning the back end's bool unchanged.
        /// </summary>
        public bool MoveFolder(int folderID, int parentID)
        {


            Logger.ReportVerbose(string.Format("Called MoveFolder( {0}, {1} )", folderID, parentID));

            bool returnValue;

            if (m_proxy != null)
            {
                Logger.ReportVerbose("Using proxy class");
                try
                {
                    if (m_dscredentials != null)
                        m_proxy.DSCredentialsHeaderValue = m_dscredentials;

                    returnValue = m_proxy.MoveFolder(folderID, parentID);

                    
                }
                catch (Exception ex)
                {
                    throw new Exception(string.Format(Utilities.ERROR_EXCEPTION, ex.Message));
                }

            }
            else if (m_FolderManagementManagement != null)
            {
                Logger.ReportVerbose("Using local class");
                try
                {
                    LocalAuthenticate();
                    object[] methodParameters = new object[2] { folderID, parentID };
                    // A non-bool result from the local call raises InvalidCastException, which the
                    // catch wraps.
                    returnValue = (bool)Utilities.InvokeAPI("MoveFolder", m_FolderManagementManagement, methodParameters);
                }
                catch (Exception ex)
                {
                    throw new Exception(string.Format(Utilities.ERROR_EXCEPTION, ex.Message));
                }
            }
            else
            {
                throw Utilities.EX_WEB;
            }
            return returnValue;
           
        }

        /// <summary>
        /// Same dispatch as GetFolderID; the bool comes straight from whichever back end handled
        /// the call.
        /// </summary>
        public bool DeleteFolder(int folderID)
        {


            Logger.ReportVerbose(string.Format("Called DeleteFolder( {0} )", folderID));

            bool returnValue;

            if (m_proxy != null)
            {
                Logger.ReportVerbose("Using proxy class");
                try
                {
                    if (m_dscredentials != null)
                        m_proxy.DSCredentialsHeaderValue = m_dscredentials;

                    returnValue = m_proxy.DeleteFolder(folderID);

                   
                }
                catch (Exception ex)
                {
                    throw new Exception(string.Format(Utilities.ERROR_EXCEPTION, ex.Message));
                }

            }
            else if (m_FolderManagementManagement != null)
            {
                Logger.ReportVerbose("Using local class");
                try
                {
                    LocalAuthenticate();
                    object[] methodParameters = new object[1] { folderID };
                    returnValue = (bool)Utilities.InvokeAPI("DeleteFolder", m_FolderManagementManagement, methodParameters);
                }
                catch (Exception ex)
                {
                    throw new Exception(string.Format(Utilities.ERROR_EXCEPTION, ex.Message));
                }
            }
            else
            {
                throw Utilities.EX_WEB;
            }
            return returnValue;
        }

        /// <summary>
        /// Same dispatch as GetFolderID; the name is forwarded unchanged, so matching rules are
        /// decided by the back end.
        /// </summary>
        public bool DeleteFolderByName(string name)
        {



            Logger.ReportVerbose(string.Format("Called DeleteFolderByName( {0} )", name));

            bool returnValue;

            if (m_proxy != null)
            {
                Logger.ReportVerbose("Using proxy class");
                try
                {
                    if (m_dscredentials != null)
                        m_proxy.DSCredentialsHeaderValue = m_dscredentials;

                    returnValue = m_proxy.DeleteFolderByName(name);

                   
                }
                catch (Exception ex)
                {
                    throw new Exception(string.Format(Utilities.ERROR_EXCEPTION, ex.Message));
                }

            }
            else if (m_FolderManagementManagement != null)
            {
                Logger.ReportVerbose("Using local class");
                try
                {
                    LocalAuthenticate();
                    object[] methodParameters = new object[1] { name };
                    returnValue = (bool)Utilities.InvokeAPI("DeleteFolderByName", m_FolderManagementManagement, methodParameters);
                }
                catch (Exception ex)
                {
                    throw new Exception(string.Format(Utilities.ERROR_EXCEPTION, ex.Message));
                }
            }
            else
            {
                throw Utilities.EX_WEB;
            }


            return returnValue;

        }

        /// <summary>
        /// The IDs arrive as one string and are forwarded unchanged to either back end, which alone
        /// decides how the string is split.
        /// </summary>
        public bool DeleteFolders(string folderIDs)
        {




            Logger.ReportVerbose(string.Format("Called DeleteFolders( {0} )", folderIDs));

            bool returnValue;

            if (m_proxy != null)
            {
                Logger.ReportVerbose("Using proxy class");
                try
                {
                    if (m_dscredentials != null)
                        m_proxy.DSCredentialsHeaderValue = m_dscredentials;

                    returnValue = m_proxy.DeleteFolders(folderIDs);

                   
                }
                catch (Exception ex)
                {
                    throw new Exception(string.Format(Utilities.ERROR_EXCEPTION, ex.Message));
                }

            }
            else if (m_FolderManagementManagement != null)
            {
                Logger.ReportVerbose("Using local class");
                try
                {
                    LocalAuthenticate();
                    object[] methodParameters = new object[1] { folderIDs };
                    returnValue = (bool)Utilities.InvokeAPI("DeleteFolders", m_FolderManagementManagement, methodParameters);
                }
                catch (Exception ex)
                {
                    throw new Exception(string.Format(Utilities.ERROR_EXCEPTION, ex.Message));
                }
            }
            else
            {
                throw Utilities.EX_WEB;
            }

            return returnValue;

        }

        /// <summary>
        /// Same dispatch as GetFolderID, with the folder ID first and the new name second on both
        /// paths.
        /// </summary>
        public bool RenameFolder(int folderID, string name)
        {



            Logger.ReportVerbose(string.Format("Called RenameFolder( {0}, {1} )", folderID, name));


            bool returnValue;

            if (m_proxy != null)
            {
                Logger.ReportVerbose("Using proxy class");
                try
                {
                    if (m_dscredentials != null)
                        m_proxy.DSCredentialsHeaderValue = m_dscredentials;

                    returnValue = m_proxy.RenameFolder(folderID, name);

                    
                }
                catch (Exception ex)
                {
                    throw new Exception(string.Format(Utilities.ERROR_EXCEPTION, ex.Message));
                }

            }
            else if (m_FolderManagementManagement != null)
            {
                Logger.ReportVerbose("Using local class");
                try
                {
                    LocalAuthenticate();
                    // Order folderID, name must match the local method's parameters for the
                    // positional reflection call.
                    object[] methodParameters = new object[2] { folderID, name };
                    returnValue = (bool)Utilities.InvokeAPI("RenameFolder", m_FolderManagementManagement, methodParameters);
                }
                catch (Exception ex)
                {
                    throw new Exception(string.Format(Utilities.ERROR_EXCEPTION, ex.Message));
                }
            }
            else
            {
                throw Utilities.EX_WEB;
            }
            return returnValue;



        }


        #endregion



    }
}
