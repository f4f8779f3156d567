/*
 * Exposes group operations (look up, create, move, rename, delete) to COM callers and forwards
 * each one either to a SOAP proxy or to a local object called through Utilities.InvokeAPI.
 * Authenticate builds the proxy from TargetServer and the console credentials, and
 * CreateLocalInstance loads the local object; when both exist, every operation uses the proxy.
 * DSAuthenticate stores directory credentials twice: as a header the proxy path attaches before
 * each call, and as fields LocalAuthenticate replays before each local call. Authenticate or
 * CreateLocalInstance must run before any operation, otherwise Utilities.EX_WEB is thrown.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Brareza.QUAMELIO.DS.COM
{
    /// <summary>
    /// COM visible group management client
    /// </summary>
    [Guid("17ca94a3-4a58-4989-b5d6-d57f6636b14d")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("Brareza.QUAMELIO.DS.GroupManagement")]
    public class GroupManagement : IGroupManagement
    {
        #region Public Methods
        /// <summary>
        /// Constructor
        /// </summary>
        public GroupManagement()
        {
        }
        /// <summary>
        /// TargetServer
        /// </summary>
        public string TargetServer
        {
            // Read only by Authenticate, so changing it after the proxy is built has no effect
            // until Authenticate runs again.
            set { m_targetServer = value; }
            get { return m_targetServer; }
        }

        /// <summary>
        /// UserName
        /// </summary>
        public string UserName
        {
            // Console user name, passed to Utilities.CreateCredentials in Authenticate together
            // with Password and DomainName.
            set { m_userName = value; }
            get { return m_userName; }
        }

        /// <summary>
        /// Password
        /// </summary>
        public string Password
        {
            // Write-only: the value is kept in m_password for Authenticate and cannot be read back
            // through this property.
            set { m_password = value; }
        }

        /// <summary>
        /// DomainName
        /// </summary>
        public string DomainName
        {
            set { m_domainName = value; }
            get { return m_domainName; }
        }

        /// <summary>
        /// DSUserName
        /// </summary>
        public string DSUserName
        {
            // Directory user name; LocalAuthenticate authenticates the local object only when this
            // and DSPassword are both non-empty.
            set { m_DSuserName = value; }
            get { return m_DSuserName; }
        }

        /// <summary>
        /// DSPassword
        /// </summary>
        public string DSPassword
        {
            // Write-only like Password; its stored value is read only by LocalAuthenticate on the
            // local path.
            set { m_DSpassword = value; }
        }

        /// <summary>
        /// DSDomainName
        /// </summary>
        public string DSDomainName
        {
            // May stay empty, because LocalAuthenticate does not check it before passing it along.
            set{ m_DSdomainName = value; }
            get{ return m_DSdomainName; }
        }

        /// <summary>
        /// BaseServiceUrl
        /// </summary>
        public string BaseServiceUrl
        {
            // Fixed service path appended to the host in Authenticate; with no setter, the path
            // cannot be changed per instance.
            get { return "/Brareza.QUAMELIO.DS/GroupManagementService.asmx"; }
        }

        /// <summary>
        /// Authenticates the console service.
        /// </summary>
        public void Authenticate()
        {
            Logger.ReportVerbose("GroupManagement Authenticate called");
            // Null and empty both count as not set, and m_targetServer has no initializer, so a
            // new instance takes the throw branch until TargetServer is assigned.
            if (m_targetServer != null && m_targetServer != String.Empty)
            {
                // A new proxy is built on every call, so a timeout set earlier through SetTimeOut
                // is not carried over and must be set again; the DS header is unaffected because
                // each operation reattaches it.
                m_proxy = new GroupManagementService();
                // The URL is the http scheme, then TargetServer, then BaseServiceUrl, so a server
                // value of srv01 gives host srv01 with the service path; any port has to be
                // written inside TargetServer, e.g. srv01:8080.
                m_proxy.Url = String.Format("http://{0}{1}", m_targetServer, BaseServiceUrl);
                Logger.ReportVerbose(String.Format("GroupManagement using url {0}", m_proxy.Url));
                // Credentials come from the console fields, not the DS ones, and
                // Utilities.CreateCredentials also receives the final URL.
                m_proxy.Credentials = Utilities.CreateCredentials(m_proxy.Url, m_userName, m_password, m_domainName);
            }
            else
                throw new Exception("TargetServer not set.");
        }

        /// <summary>
        /// Authenticates the Directory Service commands.
        /// </summary>
        /// <param name="username">Specifies the username to the NS Server</param>
        /// <param name="password">Specifies the password to the NS Server</param>
        /// <param name="domainname">Specifies the domain to the NS Server</param>
        public void DSAuthenticate(string username, string password, string domainname)
        {
            // Only stores values and contacts no server, so it can run before or after
            // Authenticate or CreateLocalInstance; the values take effect on the next operation.
            Logger.ReportVerbose("GroupManagement DSAuthenticate called");
            // These properties feed the local path through LocalAuthenticate, while the header
            // built below feeds the proxy path.
            DSUserName = username;
            DSPassword = password;
            DSDomainName = domainname;
            // A fresh header object replaces any earlier one, so the latest DSAuthenticate call
            // decides the header for later proxy calls.
            m_dscredentials = new DSCredentialsHeader();
            m_dscredentials.Username = username;
            m_dscredentials.Password = password;
            m_dscredentials.Domain = domainname;
        }

        /// <summary>
        /// Authenticates locally the Directory Service commands.
        /// </summary>
        private void LocalAuthenticate()
        {
            Logger.ReportVerbose("GroupManagement LocalAuthenticate called");
            Object[] objContract = {};
            // Both user name and password must be non-null and non-empty; otherwise the local
            // object is called without this step and no error is raised here.
            if (m_DSuserName != null && m_DSuserName != string.Empty && m_DSpassword != null && m_DSpassword != string.Empty)
            {
                // Values are passed positionally as user, password, domain to the AuthenticateUser
                // member invoked through Utilities.InvokeAPI.
                objContract = new Object[] { m_DSuserName, m_DSpassword, m_DSdomainName };
                // Runs before every local operation, not once, because each public method calls
                // LocalAuthenticate again.
                Utilities.InvokeAPI("AuthenticateUser", m_GroupManagementManagement, objContract);
            }
        }

        /// <summary>
        /// Sets the timeout of the service calls.
        /// </summary>
        /// <param name="milliseconds">Specifies the milliseconds until the service call returns a timeout exception. -1 = infinite</param>
        public void SetTimeOut(int milliseconds)
        {
            Logger.ReportVerbose(String.Format("Called SetTimeOut( {0} )", milliseconds));
            // Only the proxy has a timeout; in local mode, or before Authenticate, the call throws
            // Utilities.EX_WEB.
            if (m_proxy != null)
            {
                try
                {
                    // Accepted values are -1 for infinite or any positive number of milliseconds,
                    // e.g. 30000 waits thirty seconds; 0 and other negatives throw.
                    if (milliseconds == -1)
                        m_proxy.Timeout = -1;
                    else if (milliseconds > 0)
                        m_proxy.Timeout = milliseconds;
                    else
                        throw new Exception("The timeout value must be -1 (for infinite) or a positive integer.");
                }
                catch (Exception)
                {
                    throw;
                }
            }
            else
                throw Utilities.EX_WEB;
        }

        /// <summary>
        /// Create an instance of the targeted class to be used for local calls.
        /// </summary>
        public void CreateLocalInstance()
        {
            // Assembly and type are fixed names resolved by Activator.CreateInstance; if
            // Authenticate has also run, the proxy still takes precedence in every operation.
            String assemblyLocation = "Brareza.QUAMELIO.DS";
            String typeLocation = "Brareza.QUAMELIO.DS.GroupManagement";
            try
            {
                m_GroupManagementManagement = Activator.CreateInstance(assemblyLocation, typeLocation);
            }
            catch (Exception error)
            {
                // The rethrown message includes both names and the inner message, but the original
                // exception is not attached as an inner exception.
                throw new Exception(String.Format("Failed to find assembly '{0}' or type '{1}'. " + "Exception: {2}", assemblyLocation, typeLocation, error.Message));
            }
        }

        /// <summary>
        /// Returns the ID of the group matching the input parameter.
        /// </summary>
        /// <param name="groupSearchPhrase">String. Group search phrase.</param>
        /// <returns>Group ID.</returns>
        public Int32 GetGroupID(String groupSearchPhrase)
        {
            // Every operation below follows this shape: proxy first, local object second,
            // Utilities.EX_WEB if neither exists.
            Logger.ReportVerbose(String.Format("Called GetGroupID( {0} )", groupSearchPhrase));
            Object[] objContract;
            Int32 returnVal;
            if (m_proxy != null)
            {
                Logger.ReportVerbose("Using proxy class");
                try
                {
                    // The header is attached only after DSAuthenticate has run; otherwise the
                    // proxy field keeps its prior value, which for a freshly built proxy is null.
                    if (m_dscredentials != null)
                        m_proxy.DSCredentialsHeaderValue = m_dscredentials;
                    returnVal = m_proxy.GetGroupID(groupSearchPhrase);
                }
                catch (Exception e)
                {
                    // Only e.Message is kept, so SOAP faults, network errors and timeouts all
                    // reach the COM caller as the same plain Exception type, without the original
                    // stack trace.
                    throw new Exception(String.Format(Utilities.ERROR_EXCEPTION, e.Message));
                }
            }
            else if (m_GroupManagementManagement != null)
            {
                Logger.ReportVerbose("Using local class");
                try
                {
                    // LocalAuthenticate sits inside the try, so an authentication failure is
                    // wrapped the same way as a failed lookup.
                    LocalAuthenticate();
                    objContract = new Object[] { groupSearchPhrase };
                    // Unboxing to Int32 throws if InvokeAPI returns null or another type, and that
                    // error is wrapped by the catch below.
                    returnVal = (Int32) Utilities.InvokeAPI("GetGroupID", m_GroupManagementManagement, objContract);
                }
                catch (Exception e)
                {
                    throw new Exception(String.Format(Utilities.ERROR_EXCEPTION, e.Message));
                }
            }
            else
            {
                throw Utilities.EX_WEB;
            }
            // returnVal is assigned on both non-throwing branches, and the final else always
            // throws.
            return returnVal;
        }

        /// <summary>
        /// Create a DS group
        /// </summary>
        /// <param name="name">String. Group name</param>
        /// <param name="parentID">Int. Parent group for the new group</param>
        /// <returns>Int. New group ID.</returns>
        public Int32 CreateGroup(String name, Int32 parentID)
        {
            Logger.ReportVerbose(String.Format("Called CreateGroup( {0}, {1} )", name, parentID));
            Object[] objContract;
            Int32 returnVal;
            if (m_proxy != null)
            {
                Logger.ReportVerbose("Using proxy class");
                try
                {
                    if (m_dscredentials != null)
                        m_proxy.DSCredentialsHeaderValue = m_dscredentials;
                    // The service returns the new group's ID, which is passed back unchanged.
                    returnVal = m_proxy.CreateGroup(name, parentID);
                }
                catch (Exception e)
                {
                    throw new Exception(String.Format(Utilities.ERROR_EXCEPTION, e.Message));
                }
            }
            else if (m_GroupManagementManagement != null)
            {
                Logger.ReportVerbose("Using local class");
                try
                {
                    LocalAuthenticate();
                    objContract = new Object[] { name, parentID };
                    // Arguments go as name then parentID, the same order as the proxy call.
                    returnVal = (Int32)Utilities.InvokeAPI("CreateGroup", m_GroupManagementManagement, objContract);
                }
                catch (Exception e)
                {
                    throw new Exception(String.Format(Utilities.ERROR_EXCEPTION, e.Message));
                }
            }
            else
            {
                throw Utilities.EX_WEB;
            }
            return returnVal;
        }

        /// <summary>
        /// Moves a DS group
        /// </summary>
        /// <param name="groupID">Int. Group ID</param>
        /// <param name="parentID">Int. Parent group ID</param>
        /// <returns>bool. Result.</returns>
        public bool MoveGroup(Int32 groupID, Int32 parentID)
        {
            Logger.ReportVerbose(String.Format("Called MoveGroup( {0}, {1} )", groupID, parentID));
            Object[] objContract;
            bool returnVal;
            if (m_proxy != null)
            {
                Logger.ReportVerbose("Using proxy class");
                try
                {
                    if (m_dscredentials != null)
                        m_proxy.DSCredentialsHeaderValue = m_dscredentials;
                    // The bool result comes straight from the service; false is returned to the
                    // caller, not turned into an exception.
                    returnVal = m_proxy.MoveGroup(groupID, parentID);
                }
                catch (Exception e)
                {
                    throw new Exception(String.Format(Utilities.ERROR_EXCEPTION, e.Message));
                }
            }
            else if (m_GroupManagementManagement != null)
            {
                Logger.ReportVerbose("Using local class");
                try
                {
                    LocalAuthenticate();
                    objContract = new Object[] { groupID, parentID };
                    // A null or non-bool result makes this unboxing throw, and the error is
                    // wrapped like any other local failure.
                    returnVal = (bool)Utilities.InvokeAPI("MoveGroup", m_GroupManagementManagement, objContract);
                }
                catch (Exception e)
                {
                    throw new Exception(String.Format(Utilities.ERROR_EXCEPTION, e.Message));
                }
            }
            else
            {
                throw Utilities.EX_WEB;
            }
            return returnVal;
        }

        /// <summary>
        /// Deletes a DS group
        /// </summary>
        /// <param name="groupID">Int. Group ID</param>
        /// <returns>bool. Result</returns>
        public bool DeleteGroup(Int32 groupID)
        {
            Logger.ReportVerbose(String.Format("Called DeleteGroup( {0} )", groupID));
            Object[] objContract;
            bool returnVal;
            if (m_proxy != null)
            {
                Logger.ReportVerbose("Using proxy class");
                try
                {
                    if (m_dscredentials != null)
                        m_proxy.DSCredentialsHeaderValue = m_dscredentials;
                    // As with MoveGroup, a false result from the service is returned as is.
                    returnVal = m_proxy.DeleteGroup(groupID);
                }
                catch (Exception e)
                {
                    throw new Exception(String.Format(Utilities.ERROR_EXCEPTION, e.Message));
                }
            }
            else if (m_GroupManagementManagement != null)
            {
                Logger.ReportVerbose("Using local class");
                try
                {
                    LocalAuthenticate();
                    objContract = new Object[] { groupID };
                    returnVal = (bool)Utilities.InvokeAPI("DeleteGroup", m_GroupManagementManagement, objContract);
                }
                catch (Exception e)
                {
                    throw new Exception(String.Format(Utilities.ERROR_EXCEPTION, e.Message));
                }
            }
            else
            {
                throw Utilities.EX_WEB;
            }
            return returnVal;
        }

        /// <summary>
        /// Deletes a DS group by name
        /// </summary>
        /// <param name="name">String. Group name</param>
        /// <returns>bool. Result</returns>
        public bool DeleteGroupByName(String name)
        {
            Logger.ReportVerbose(String.Format("Called DeleteGroupByName( {0} )", name));
            Object[] objContract;
            bool returnVal;
            if (m_proxy != null)
            {
                Logger.ReportVerbose("Using proxy class");
                try
                {
                    if (m_dscredentials != null)
                        m_proxy.DSCredentialsHeaderValue = m_dscredentials;
                    // The name is sent as given; matching it to a group happens on the service
                    // side, not here.
                    returnVal = m_proxy.DeleteGroupByName(name);
                }
                catch (Exception e)
                {
                    throw new Exception(String.Format(Utilities.ERROR_EXCEPTION, e.Message));
                }
            }
            else if (m_GroupManagementManagement != null)
            {
                Logger.ReportVerbose("Using local class");
                try
                {
                    LocalAuthenticate();
                    objContract = new Object[] { name };
                    returnVal = (bool)Utilities.InvokeAPI("DeleteGroupByName", m_GroupManagementManagement, objContract);
                }
                catch (Exception e)
                {
                    throw new Exception(String.Format(Utilities.ERROR_EXCEPTION, e.Message));
                }
            }
            else
            {
                throw Utilities.EX_WEB;
            }
            return returnVal;
        }

        /// <summary>
        /// Deletes multiple DS groups
        /// </summary>
        /// <param name="groupIDs">String. Group IDs</param>
        /// <returns>bool. Result.</returns>
        public bool DeleteGroups(String groupIDs)
        {
            Logger.ReportVerbose(String.Format("Called DeleteGroups( {0} )", groupIDs));
            Object[] objContract;
            bool returnVal;
            if (m_proxy != null)
            {
                Logger.ReportVerbose("Using proxy class");
                try
                {
                    if (m_dscredentials != null)
                        m_proxy.DSCredentialsHeaderValue = m_dscredentials;
                    // The groupIDs string is passed through unchanged; its format is decided by
                    // whatever receives it, not parsed here.
                    returnVal = m_proxy.DeleteGroups(groupIDs);
                }
                catch (Exception e)
                {
                    throw new Exception(String.Format(Utilities.ERROR_EXCEPTION, e.Message));
                }
            }
            else if (m_GroupManagementManagement != null)
            {
                Logger.ReportVerbose("Using local class");
                try
                {
                    LocalAuthenticate();
                    objContract = new Object[] { groupIDs };
                    returnVal = (bool)Utilities.InvokeAPI("DeleteGroups", m_GroupManagementManagement, objContract);
                }
                catch (Exception e)
                {
                    throw new Exception(String.Format(Utilities.ERROR_EXCEPTION, e.Message));
                }
            }
            else
            {
                throw Utilities.EX_WEB;
            }
            return returnVal;
        }
        /// <summary>
        /// Renames a DS group
        /// </summary>
        /// <param name="name">String. New group name</param>
        /// <param name="groupID">Int. Group ID</param>
        /// <returns>bool. Result.</returns>
        public bool RenameGroup(String name, Int32 groupID)
        {
            Logger.ReportVerbose(String.Format("Called RenameGroup( {0}, {1} )", name, groupID));
            Object[] objContract;
            bool returnVal;
            if (m_proxy != null)
            {
                Logger.ReportVerbose("Using proxy class");
                try
                {
                    if (m_dscredentials != null)
                        m_proxy.DSCredentialsHeaderValue = m_dscredentials;
                    // Argument order is name then groupID, the reverse of the ID-first order
                    // MoveGroup uses.
                    returnVal = m_proxy.RenameGroup(name, groupID);
                }
                catch (Exception e)
                {
                    throw new Exception(String.Format(Utilities.ERROR_EXCEPTION, e.Message));
                }
            }
            else if (m_GroupManagementManagement != null)
            {
                Logger.ReportVerbose("Using local class");
                try
                {
                    LocalAuthenticate();
                    objContract = new Object[] { name, groupID };
                    returnVal = (bool)Utilities.InvokeAPI("RenameGroup", m_GroupManagementManagement, objContract);
                }
                catch (Exception e)
                {
                    throw new Exception(String.Format(Utilities.ERROR_EXCEPTION, e.Message));
                }
            }
            else
            {
                throw Utilities.EX_WEB;
            }
            return returnVal;
        }
        #endregion

        #region Private Variables
        /// <summary>
        /// Local target object; set only by CreateLocalInstance and used only when m_proxy is null.
        /// </summary>
        private Object m_GroupManagementManagement;
        /// <summary>
        /// Set only by Authenticate; when non-null it takes precedence over
        /// m_GroupManagementManagement in every operation.
        /// </summary>
        private GroupManagementService m_proxy;
        /// <summary>
        /// Null until DSAuthenticate runs; attached to the proxy before each proxy call.
        /// </summary>
        private DSCredentialsHeader m_dscredentials;

        /// <summary>
        /// No initializer, so it stays null until TargetServer is set, which Authenticate checks.
        /// </summary>
        private string m_targetServer;
        /// <summary>
        /// Credential fields start empty rather than null, so the null checks mainly matter when a
        /// caller assigns null explicitly.
        /// </summary>
        private string m_userName = string.Empty;
        private string m_password = string.Empty;
        private string m_domainName = string.Empty;
        private string m_DSuserName = string.Empty;
        private string m_DSpassword = string.Empty;
        private string m_DSdomainName = string.Empty;

        #endregion
    }
}
