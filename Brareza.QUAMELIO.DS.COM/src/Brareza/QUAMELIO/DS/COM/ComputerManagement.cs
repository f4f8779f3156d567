/*
 * Exposes computer operations to COM clients and routes each call either to a web-service proxy or
 * to a locally loaded type. The mode is chosen by which field is set. If Authenticate has built
 * m_proxy, the call goes remote, with the DS credentials header attached when DSAuthenticate has
 * run. Otherwise, if CreateLocalInstance has filled m_ComputerManagementManagement,
 * LocalAuthenticate runs and Utilities.InvokeAPI gets the method name and an argument array. With
 * neither field set, Utilities.EX_WEB is thrown. Callers must therefore set TargetServer and call
 * Authenticate, optionally followed by DSAuthenticate, or call CreateLocalInstance, before any
 * operation. Failures on either path are rethrown as a new Exception built from
 * Utilities.ERROR_EXCEPTION and the original message.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace Brareza.QUAMELIO.DS.COM
{
    /// <summary>
    /// COM visible computer management client
    /// </summary>
    [Guid("617a7f69-238c-4939-b9f4-4d827ee71446")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("Brareza.QUAMELIO.DS.ComputerManagement")]
    public class ComputerManagement : IComputerManagement
    {
        #region Public Methods
        /// <summary>
        /// Constructor
        /// </summary>
        public ComputerManagement()
        {
        }
        /// <summary>
        /// TargetServer
        /// </summary>
        public string TargetServer
        {
            // Host or host:port text that Authenticate puts into the service URL; changing it
            // later has no effect until Authenticate is called again.
            set { m_targetServer = value; }
            get { return m_targetServer; }
        }

        /// <summary>
        /// UserName
        /// </summary>
        public string UserName
        {
            // UserName, Password and DomainName feed Utilities.CreateCredentials only inside
            // Authenticate, so they must be set before that call.
            set { m_userName = value; }
            get { return m_userName; }
        }

        /// <summary>
        /// Password
        /// </summary>
        public string Password
        {
            // Write-only: the password can be set but not read back.
            set { m_password = value; }
        }

        /// <summary>
        /// DomainName
        /// </summary>
        public string DomainName
        {
            // Starts empty; read only when Authenticate builds the proxy credentials.
            set { m_domainName = value; }
            get { return m_domainName; }
        }

        /// <summary>
        /// DSUserName
        /// </summary>
        public string DSUserName
        {
            // Also set by DSAuthenticate, and read by LocalAuthenticate on every local call.
            set { m_DSuserName = value; }
            get { return m_DSuserName; }
        }

        /// <summary>
        /// DSPassword
        /// </summary>
        public string DSPassword
        {
            // Write-only, like Password; LocalAuthenticate reads the backing field directly.
            set { m_DSpassword = value; }
        }

        /// <summary>
        /// DSDomainName
        /// </summary>
        public string DSDomainName
        {
            // May stay empty: LocalAuthenticate checks only the DS user and password before
            // sending this value.
            set{ m_DSdomainName = value; }
            get{ return m_DSdomainName; }
        }

        /// <summary>
        /// BaseServiceUrl
        /// </summary>
        public string BaseServiceUrl
        {
            get { return "/Brareza.QUAMELIO.DS/ComputerManagementService.asmx"; }
        }

        /// <summary>
        /// Authenticates the console service.
        /// </summary>
        public void Authenticate()
        {
            Logger.ReportVerbose("ComputerManagement Authenticate called");
            // No request is made here; this only builds a proxy. A null or empty target throws,
            // and each successful call replaces the previous proxy.
            if (m_targetServer != null && m_targetServer != String.Empty)
            {
                // Once m_proxy is set, every later operation takes the remote path, even if
                // CreateLocalInstance is also called.
                m_proxy = new ComputerManagementService();
                // The scheme is always http.
                m_proxy.Url = String.Format("http://{0}{1}", m_targetServer, BaseServiceUrl);
                Logger.ReportVerbose(String.Format("ComputerManagement using url {0}", m_proxy.Url));
                // Credentials are built from the fields as they are now, so later changes to
                // UserName, Password or DomainName need another Authenticate call.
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
            Logger.ReportVerbose("ComputerManagement DSAuthenticate called");
            // The DS values go into the fields for the local path and into a header for the remote
            // path, so this works before or after Authenticate or CreateLocalInstance; no request
            // is sent here.
            DSUserName = username;
            DSPassword = password;
            DSDomainName = domainname;
            // Each call builds a fresh header that replaces the earlier one; operations attach it
            // to the proxy at call time.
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
            Logger.ReportVerbose("ComputerManagement LocalAuthenticate called");
            Object[] objContract = {};
            // Both the DS user and the password must be non-empty, while the domain may be empty;
            // otherwise AuthenticateUser is not invoked and the local operation goes ahead without
            // it.
            if (m_DSuserName != null && m_DSuserName != string.Empty && m_DSpassword != null && m_DSpassword != string.Empty)
            {
                objContract = new Object[] { m_DSuserName, m_DSpassword, m_DSdomainName };
                // The result of AuthenticateUser is ignored, and any exception it throws reaches
                // the calling operation's catch, where it is wrapped like a failure of the
                // operation itself.
                Utilities.InvokeAPI("AuthenticateUser", m_ComputerManagementManagement, objContract);
            }
        }

        /// <summary>
        /// Sets the timeout of the service calls.
        /// </summary>
        /// <param name="milliseconds">Specifies the milliseconds until the service call returns a timeout exception. -1 = infinite</param>
        public void SetTimeOut(int milliseconds)
        {
            // Only the remote path has a timeout: without a proxy this throws Utilities.EX_WEB,
            // even when a local instance exists.
            Logger.ReportVerbose(String.Format("Called SetTimeOut( {0} )", milliseconds));
            if (m_proxy != null)
            {
                try
                {
                    // -1 means infinite and any positive value is milliseconds (30000 is 30
                    // seconds); 0 and other negatives throw.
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
            // An assembly display name, resolved through normal assembly loading rather than a
            // file path.
            String assemblyLocation = "Brareza.QUAMELIO.DS";
            String typeLocation = "Brareza.QUAMELIO.DS.ComputerManagement";
            try
            {
                // This two-string overload returns an ObjectHandle wrapping the new instance, and
                // that handle is what is stored and later given to Utilities.InvokeAPI as the
                // target.
                m_ComputerManagementManagement = Activator.CreateInstance(assemblyLocation, typeLocation);
            }
            catch (Exception error)
            {
                // Any load failure becomes a plain Exception naming both the assembly and the
                // type; only the original message is carried over.
                throw new Exception(String.Format("Failed to find assembly '{0}' or type '{1}'. " + "Exception: {2}", assemblyLocation, typeLocation, error.Message));
            }
        }

        /// <summary>
        /// Returns the ID of the computer matching the search phrase.
        /// </summary>
        /// <returns>Computer ID.</returns>
        public Int32 GetComputerID(String computerSearchPhrase, Int32 computerSearchType)
        {
            // Arguments are logged before the mode is checked, so even a call that ends in EX_WEB
            // leaves a log line; every operation below starts this way.
            Logger.ReportVerbose(String.Format("Called GetComputerID( {0}, {1} )", computerSearchPhrase, computerSearchType));
            Object[] objContract;
            Int32 returnVal;
            // The proxy is checked first, so when both paths are set up the remote one wins.
            if (m_proxy != null)
            {
                Logger.ReportVerbose("Using proxy class");
                try
                {
                    // The header is attached before every call, so a DSAuthenticate made after
                    // Authenticate still takes effect; if DSAuthenticate never ran, the proxy's
                    // header is left untouched.
                    if (m_dscredentials != null)
                        m_proxy.DSCredentialsHeaderValue = m_dscredentials;
                    returnVal = m_proxy.GetComputerID(computerSearchPhrase, computerSearchType);
                }
                catch (Exception e)
                {
                    // Only the message survives the wrapping, so callers cannot tell SOAP, network
                    // and server errors apart by exception type.
                    throw new Exception(String.Format(Utilities.ERROR_EXCEPTION, e.Message));
                }
            }
            else if (m_ComputerManagementManagement != null)
            {
                Logger.ReportVerbose("Using local class");
                try
                {
                    // AuthenticateUser is invoked again before each local operation whenever DS
                    // credentials are set.
                    LocalAuthenticate();
                    // The array holds the arguments in the same order as this method's parameters;
                    // it and the method name are all InvokeAPI receives.
                    objContract = new Object[] { computerSearchPhrase, computerSearchType };
                    // The unboxing cast needs a boxed Int32; any other result makes the cast
                    // throw, and that exception is wrapped by the catch below.
                    returnVal = (Int32)Utilities.InvokeAPI("GetComputerID", m_ComputerManagementManagement, objContract);
                }
                catch (Exception e)
                {
                    throw new Exception(String.Format(Utilities.ERROR_EXCEPTION, e.Message));
                }
            }
            else
            {
                // Reached when neither Authenticate with a target server nor CreateLocalInstance
                // has succeeded.
                throw Utilities.EX_WEB;
            }
            return returnVal;
        }

        /// <summary>
        /// Adds a virtual computer to a group.
        /// </summary>
        /// <returns>New computer ID.</returns>
        public Int32 AddVirtualComputer(Int32 groupID, String computerName, String assetTag, String serialNumber, String macAddress, Int32 domainMembership, String domain, String preferredServer, String preferredTree, String ndsContext, String userName, bool loginToTree, bool runScripts, String osUser, String osOrganization, String osKey)
        {
            // Placeholders {0} to {15} follow the sixteen parameters in order, so the log shows
            // every argument, including the two flags.
            Logger.ReportVerbose(String.Format("Called AddVirtualComputer( {0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9}, {10}, {11}, {12}, {13}, {14}, {15} )", groupID, computerName, assetTag, serialNumber, macAddress, domainMembership, domain, preferredServer, preferredTree, ndsContext, userName, loginToTree, runScripts, osUser, osOrganization, osKey));
            Object[] objContract;
            Int32 returnVal;
            if (m_proxy != null)
            {
                Logger.ReportVerbose("Using proxy class");
                try
                {
                    if (m_dscredentials != null)
                        m_proxy.DSCredentialsHeaderValue = m_dscredentials;
                    // All sixteen values are passed straight through in their declared order, with
                    // no checks on this side.
                    returnVal = m_proxy.AddVirtualComputer(groupID, computerName, assetTag, serialNumber, macAddress, domainMembership, domain, preferredServer, preferredTree, ndsContext, userName, loginToTree, runScripts, osUser, osOrganization, osKey);
                }
                catch (Exception e)
                {
                    throw new Exception(String.Format(Utilities.ERROR_EXCEPTION, e.Message));
                }
            }
            else if (m_ComputerManagementManagement != null)
            {
                Logger.ReportVerbose("Using local class");
                try
                {
                    LocalAuthenticate();
                    // The ints and bools are boxed into the array in parameter order; reordering
                    // the array changes which value the local method receives.
                    objContract = new Object[] { groupID, computerName, assetTag, serialNumber, macAddress, domainMembership, domain, preferredServer, preferredTree, ndsContext, userName, loginToTree, runScripts, osUser, osOrganization, osKey };
                    returnVal = (Int32)Utilities.InvokeAPI("AddVirtualComputer", m_ComputerManagementManagement, objContract);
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
        /// Adds a virtual computer to a group with the basic settings only.
        /// </summary>
        /// <returns>New computer ID.</returns>
        public Int32 AddBasicVirtualComputer(Int32 groupID, String computerName, String assetTag, String serialNumber, String macAddress, Int32 domainMembership, String domain)
        {
            // Takes the seven-value subset of AddVirtualComputer; the example passes empty asset
            // tag, serial and domain, and 0 for domain membership.
            Logger.ReportVerbose(String.Format("Called AddBasicVirtualComputer( {0}, {1}, {2}, {3}, {4}, {5}, {6} )", groupID, computerName, assetTag, serialNumber, macAddress, domainMembership, domain));
            Object[] objContract;
            Int32 returnVal;
            if (m_proxy != null)
            {
                Logger.ReportVerbose("Using proxy class");
                try
                {
                    if (m_dscredentials != null)
                        m_proxy.DSCredentialsHeaderValue = m_dscredentials;
                    // The result is the new computer's ID as the service reports it, returned
                    // without checks.
                    returnVal = m_proxy.AddBasicVirtualComputer(groupID, computerName, assetTag, serialNumber, macAddress, domainMembership, domain);
                }
                catch (Exception e)
                {
                    throw new Exception(String.Format(Utilities.ERROR_EXCEPTION, e.Message));
                }
            }
            else if (m_ComputerManagementManagement != null)
            {
                Logger.ReportVerbose("Using local class");
                try
                {
                    LocalAuthenticate();
                    objContract = new Object[] { groupID, computerName, assetTag, serialNumber, macAddress, domainMembership, domain };
                    // Same name, same argument order and same Int32 result cast as on the remote
                    // path.
                    returnVal = (Int32)Utilities.InvokeAPI("AddBasicVirtualComputer", m_ComputerManagementManagement, objContract);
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
        /// Returns the information of the computer matching the search phrase.
        /// </summary>
        /// <returns>String. Computer information XML.</returns>
        public String GetComputerInfoByAttribute(String computerSearchPhrase, Int32 computerSearchType, Int32 filterType)
        {
            // The computer is found by search phrase and type, and filterType picks which
            // information comes back, as an XML string.
            Logger.ReportVerbose(String.Format("Called GetComputerInfoByAttribute( {0}, {1}, {2} )", computerSearchPhrase, computerSearchType, filterType));
            Object[] objContract;
            String returnVal;
            if (m_proxy != null)
            {
                Logger.ReportVerbose("Using proxy class");
                try
                {
                    if (m_dscredentials != null)
                        m_proxy.DSCredentialsHeaderValue = m_dscredentials;
                    // The XML string is returned exactly as the service sends it.
                    returnVal = m_proxy.GetComputerInfoByAttribute(computerSearchPhrase, computerSearchType, filterType);
                }
                catch (Exception e)
                {
                    throw new Exception(String.Format(Utilities.ERROR_EXCEPTION, e.Message));
                }
            }
            else if (m_ComputerManagementManagement != null)
            {
                Logger.ReportVerbose("Using local class");
                try
                {
                    LocalAuthenticate();
                    objContract = new Object[] { computerSearchPhrase, computerSearchType, filterType };
                    // A string cast, unlike the Int32 and bool casts, lets a null result through
                    // unchanged; a non-string result throws and is wrapped.
                    returnVal = (String)Utilities.InvokeAPI("GetComputerInfoByAttribute", m_ComputerManagementManagement, objContract);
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
        /// Returns the information of a computer.
        /// </summary>
        /// <returns>String. Computer information XML.</returns>
        public String GetComputerInfo(Int32 computerID, Int32 filterType)
        {
            // Looks the computer up by ID rather than by search phrase; filterType is passed on
            // unchanged, and the example uses 2.
            Logger.ReportVerbose(String.Format("Called GetComputerInfo( {0}, {1} )", computerID, filterType));
            Object[] objContract;
            String returnVal;
            if (m_proxy != null)
            {
                Logger.ReportVerbose("Using proxy class");
                try
                {
                    if (m_dscredentials != null)
                        m_proxy.DSCredentialsHeaderValue = m_dscredentials;
                    // Passes the ID and filter to the service as they are.
                    returnVal = m_proxy.GetComputerInfo(computerID, filterType);
                }
                catch (Exception e)
                {
                    throw new Exception(String.Format(Utilities.ERROR_EXCEPTION, e.Message));
                }
            }
            else if (m_ComputerManagementManagement != null)
            {
                Logger.ReportVerbose("Using local class");
                try
                {
                    LocalAuthenticate();
                    objContract = new Object[] { computerID, filterType };
                    // The XML comes back as object and is cast to String, so null passes through.
                    returnVal = (String)Utilities.InvokeAPI("GetComputerInfo", m_ComputerManagementManagement, objContract);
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
        /// Moves the computer matching the search phrase to the group matching the group search phrase.
        /// </summary>
        /// <returns>bool. Result.</returns>
        public bool MoveComputerByGroupName(String computerSearchPhrase, Int32 computerSearchType, String groupSearchPhrase)
        {
            // The target group is named by a search phrase here, not by an ID.
            Logger.ReportVerbose(String.Format("Called MoveComputerByGroupName( {0}, {1}, {2} )", computerSearchPhrase, computerSearchType, groupSearchPhrase));
            Object[] objContract;
            bool returnVal;
            if (m_proxy != null)
            {
                Logger.ReportVerbose("Using proxy class");
                try
                {
                    if (m_dscredentials != null)
                        m_proxy.DSCredentialsHeaderValue = m_dscredentials;
                    // The bool from the service is returned as is; no false result is turned into
                    // an exception.
                    returnVal = m_proxy.MoveComputerByGroupName(computerSearchPhrase, computerSearchType, groupSearchPhrase);
                }
                catch (Exception e)
                {
                    throw new Exception(String.Format(Utilities.ERROR_EXCEPTION, e.Message));
                }
            }
            else if (m_ComputerManagementManagement != null)
            {
                Logger.ReportVerbose("Using local class");
                try
                {
                    LocalAuthenticate();
                    objContract = new Object[] { computerSearchPhrase, computerSearchType, groupSearchPhrase };
                    // The bool cast needs a boxed Boolean; a null or non-bool result throws inside
                    // the try and is wrapped.
                    returnVal = (bool)Utilities.InvokeAPI("MoveComputerByGroupName", m_ComputerManagementManagement, objContract);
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
        /// Moves the computer matching the search phrase to a group.
        /// </summary>
        /// <returns>bool. Result.</returns>
        public bool MoveComputerByAttribute(String computerSearchPhrase, Int32 computerSearchType, Int32 groupID)
        {
            // The computer is found by search phrase and type, and the group is given by ID.
            Logger.ReportVerbose(String.Format("Called MoveComputerByAttribute( {0}, {1}, {2} )", computerSearchPhrase, computerSearchType, groupID));
            Object[] objContract;
            bool returnVal;
            if (m_proxy != null)
            {
                Logger.ReportVerbose("Using proxy class");
                try
                {
                    if (m_dscredentials != null)
                        m_proxy.DSCredentialsHeaderValue = m_dscredentials;
                    // Mixes a search phrase for the computer with a group ID.
                    returnVal = m_proxy.MoveComputerByAttribute(computerSearchPhrase, computerSearchType, groupID);
                }
                catch (Exception e)
                {
                    throw new Exception(String.Format(Utilities.ERROR_EXCEPTION, e.Message));
                }
            }
            else if (m_ComputerManagementManagement != null)
            {
                Logger.ReportVerbose("Using local class");
                try
                {
                    LocalAuthenticate();
                    objContract = new Object[] { computerSearchPhrase, computerSearchType, groupID };
                    // Search phrase, search type and group ID are boxed into the array in that
                    // order.
                    returnVal = (bool)Utilities.InvokeAPI("MoveComputerByAttribute", m_ComputerManagementManagement, objContract);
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
        /// Moves a computer to a group.
        /// </summary>
        /// <returns>bool. Result.</returns>
        public bool MoveComputer(Int32 computerID, Int32 groupID)
        {
            // Both the computer and the group are given by ID.
            Logger.ReportVerbose(String.Format("Called MoveComputer( {0}, {1} )", computerID, groupID));
            Object[] objContract;
            bool returnVal;
            if (m_proxy != null)
            {
                Logger.ReportVerbose("Using proxy class");
                try
                {
                    if (m_dscredentials != null)
                        m_proxy.DSCredentialsHeaderValue = m_dscredentials;
                    // Returns the service's success flag unchanged.
                    returnVal = m_proxy.MoveComputer(computerID, groupID);
                }
                catch (Exception e)
                {
                    throw new Exception(String.Format(Utilities.ERROR_EXCEPTION, e.Message));
                }
            }
            else if (m_ComputerManagementManagement != null)
            {
                Logger.ReportVerbose("Using local class");
                try
                {
                    LocalAuthenticate();
                    objContract = new Object[] { computerID, groupID };
                    // The array holds the computer ID first, then the group ID.
                    returnVal = (bool)Utilities.InvokeAPI("MoveComputer", m_ComputerManagementManagement, objContract);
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
        /// Deletes the computer matching the search phrase.
        /// </summary>
        /// <returns>bool. Result.</returns>
        public bool DeleteComputerByAttribute(String computerSearchPhrase, Int32 computerSearchType)
        {
            // Deletes whichever computer the search phrase and type select, without first
            // resolving it to an ID on this side.
            Logger.ReportVerbose(String.Format("Called DeleteComputerByAttribute( {0}, {1} )", computerSearchPhrase, computerSearchType));
            Object[] objContract;
            bool returnVal;
            if (m_proxy != null)
            {
                Logger.ReportVerbose("Using proxy class");
                try
                {
                    if (m_dscredentials != null)
                        m_proxy.DSCredentialsHeaderValue = m_dscredentials;
                    // The service decides which computer matches; this side passes the phrase and
                    // type through.
                    returnVal = m_proxy.DeleteComputerByAttribute(computerSearchPhrase, computerSearchType);
                }
                catch (Exception e)
                {
                    throw new Exception(String.Format(Utilities.ERROR_EXCEPTION, e.Message));
                }
            }
            else if (m_ComputerManagementManagement != null)
            {
                Logger.ReportVerbose("Using local class");
                try
                {
                    LocalAuthenticate();
                    objContract = new Object[] { computerSearchPhrase, computerSearchType };
                    // The phrase and search type are the only arguments handed to the local
                    // method.
                    returnVal = (bool)Utilities.InvokeAPI("DeleteComputerByAttribute", m_ComputerManagementManagement, objContract);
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
        /// Deletes a computer.
        /// </summary>
        /// <returns>bool. Result.</returns>
        public bool DeleteComputer(Int32 computerID)
        {
            // Deletes by ID; the example uses this during cleanup before deleting the group.
            Logger.ReportVerbose(String.Format("Called DeleteComputer( {0} )", computerID));
            Object[] objContract;
            bool returnVal;
            if (m_proxy != null)
            {
                Logger.ReportVerbose("Using proxy class");
                try
                {
                    if (m_dscredentials != null)
                        m_proxy.DSCredentialsHeaderValue = m_dscredentials;
                    // The ID is passed through unchecked, so zero or negative values reach the
                    // service as they are.
                    returnVal = m_proxy.DeleteComputer(computerID);
                }
                catch (Exception e)
                {
                    throw new Exception(String.Format(Utilities.ERROR_EXCEPTION, e.Message));
                }
            }
            else if (m_ComputerManagementManagement != null)
            {
                Logger.ReportVerbose("Using local class");
                try
                {
                    LocalAuthenticate();
                    objContract = new Object[] { computerID };
                    // The single ID is boxed into a one-element array.
                    returnVal = (bool)Utilities.InvokeAPI("DeleteComputer", m_ComputerManagementManagement, objContract);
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
        /// Returns the IDs of the computers matching the search phrase.
        /// </summary>
        /// <returns>Computer IDs.</returns>
        public Object[] GetComputerList(String computerSearchPhrase)
        {
            // Returns IDs as Object[] so that each element reaches a COM client as a separately
            // boxed value; an empty result gives an empty array.
            Logger.ReportVerbose(String.Format("Called GetComputerList( {0} )", computerSearchPhrase));
            Object[] objContract;
            Object[] returnVal;
            if (m_proxy != null)
            {
                Logger.ReportVerbose("Using proxy class");
                try
                {
                    if (m_dscredentials != null)
                        m_proxy.DSCredentialsHeaderValue = m_dscredentials;
                    // The ArrayList round trip turns the proxy's array into Object[], so {3, 9}
                    // becomes two boxed Int32s; a null result makes the ArrayList constructor
                    // throw, and that exception is wrapped.
                    ArrayList arrayList = new ArrayList(m_proxy.GetComputerList(computerSearchPhrase));
                    returnVal = (Object[])arrayList.ToArray(typeof(Object));
                }
                catch (Exception e)
                {
                    throw new Exception(String.Format(Utilities.ERROR_EXCEPTION, e.Message));
                }
            }
            else if (m_ComputerManagementManagement != null)
            {
                Logger.ReportVerbose("Using local class");
                try
                {
                    LocalAuthenticate();
                    objContract = new Object[] { computerSearchPhrase };
                    // The local result must be an Int32[]; any other array type fails the cast,
                    // which is wrapped, before the same Object[] conversion.
                    ArrayList arrayList = new ArrayList((Int32[])Utilities.InvokeAPI("GetComputerList", m_ComputerManagementManagement, objContract));
                    returnVal = (Object[])arrayList.ToArray(typeof(Object));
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
        /// Returns the schedules of the computer matching the search phrase.
        /// </summary>
        /// <returns>String. Schedules XML.</returns>
        public String GetSchedulesByAttribute(String computerSearchPhrase, Int32 computerSearchType)
        {
            // Returns the schedules of the computer selected by search phrase and type, as an XML
            // string.
            Logger.ReportVerbose(String.Format("Called GetSchedulesByAttribute( {0}, {1} )", computerSearchPhrase, computerSearchType));
            Object[] objContract;
            String returnVal;
            if (m_proxy != null)
            {
                Logger.ReportVerbose("Using proxy class");
                try
                {
                    if (m_dscredentials != null)
                        m_proxy.DSCredentialsHeaderValue = m_dscredentials;
                    // The XML is returned unparsed.
                    returnVal = m_proxy.GetSchedulesByAttribute(computerSearchPhrase, computerSearchType);
                }
                catch (Exception e)
                {
                    throw new Exception(String.Format(Utilities.ERROR_EXCEPTION, e.Message));
                }
            }
            else if (m_ComputerManagementManagement != null)
            {
                Logger.ReportVerbose("Using local class");
                try
                {
                    LocalAuthenticate();
                    objContract = new Object[] { computerSearchPhrase, computerSearchType };
                    // The string cast lets a null result through.
                    returnVal = (String)Utilities.InvokeAPI("GetSchedulesByAttribute", m_ComputerManagementManagement, objContract);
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
        /// Returns the schedules of a computer.
        /// </summary>
        /// <returns>String. Schedules XML.</returns>
        public String GetComputerSchedules(Int32 computerID)
        {
            // The schedules are looked up by computer ID; the example prints them after creating a
            // job schedule.
            Logger.ReportVerbose(String.Format("Called GetComputerSchedules( {0} )", computerID));
            Object[] objContract;
            String returnVal;
            if (m_proxy != null)
            {
                Logger.ReportVerbose("Using proxy class");
                try
                {
                    if (m_dscredentials != null)
                        m_proxy.DSCredentialsHeaderValue = m_dscredentials;
                    // The service's XML string is passed back to the caller unchanged.
                    returnVal = m_proxy.GetComputerSchedules(computerID);
                }
                catch (Exception e)
                {
                    throw new Exception(String.Format(Utilities.ERROR_EXCEPTION, e.Message));
                }
            }
            else if (m_ComputerManagementManagement != null)
            {
                Logger.ReportVerbose("Using local class");
                try
                {
                    LocalAuthenticate();
                    objContract = new Object[] { computerID };
                    // Only the computer ID goes into the argument array.
                    returnVal = (String)Utilities.InvokeAPI("GetComputerSchedules", m_ComputerManagementManagement, objContract);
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
        /// Renames the computer matching the search phrase.
        /// </summary>
        /// <returns>bool. Result.</returns>
        public bool RenameComputerByAttribute(String computerSearchPhrase, Int32 computerSearchType, String computerName)
        {
            // The computer is selected by search phrase and type; computerName is the new name.
            Logger.ReportVerbose(String.Format("Called RenameComputerByAttribute( {0}, {1}, {2} )", computerSearchPhrase, computerSearchType, computerName));
            Object[] objContract;
            bool returnVal;
            if (m_proxy != null)
            {
                Logger.ReportVerbose("Using proxy class");
                try
                {
                    if (m_dscredentials != null)
                        m_proxy.DSCredentialsHeaderValue = m_dscredentials;
                    // The new name is passed to the service without any check here.
                    returnVal = m_proxy.RenameComputerByAttribute(computerSearchPhrase, computerSearchType, computerName);
                }
                catch (Exception e)
                {
                    throw new Exception(String.Format(Utilities.ERROR_EXCEPTION, e.Message));
                }
            }
            else if (m_ComputerManagementManagement != null)
            {
                Logger.ReportVerbose("Using local class");
                try
                {
                    LocalAuthenticate();
                    objContract = new Object[] { computerSearchPhrase, computerSearchType, computerName };
                    // The order is search phrase, search type, then new name.
                    returnVal = (bool)Utilities.InvokeAPI("RenameComputerByAttribute", m_ComputerManagementManagement, objContract);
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
        /// Renames a computer.
        /// </summary>
        /// <returns>bool. Result.</returns>
        public bool RenameComputer(Int32 computerID, String computerName)
        {
            // Renames by ID; the returned bool is the service's or the local method's own result.
            Logger.ReportVerbose(String.Format("Called RenameComputer( {0}, {1} )", computerID, computerName));
            Object[] objContract;
            bool returnVal;
            if (m_proxy != null)
            {
                Logger.ReportVerbose("Using proxy class");
                try
                {
                    if (m_dscredentials != null)
                        m_proxy.DSCredentialsHeaderValue = m_dscredentials;
                    // The ID and the new name are passed through unchanged.
                    returnVal = m_proxy.RenameComputer(computerID, computerName);
                }
                catch (Exception e)
                {
                    throw new Exception(String.Format(Utilities.ERROR_EXCEPTION, e.Message));
                }
            }
            else if (m_ComputerManagementManagement != null)
            {
                Logger.ReportVerbose("Using local class");
                try
                {
                    LocalAuthenticate();
                    objContract = new Object[] { computerID, computerName };
                    // The array holds the ID first and the new name second.
                    returnVal = (bool)Utilities.InvokeAPI("RenameComputer", m_ComputerManagementManagement, objContract);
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
        /// Returns the IDs of the computers in a group.
        /// </summary>
        /// <returns>Computer IDs.</returns>
        public Object[] GetComputerIDsInGroup(Int32 groupID)
        {
            // Returns the IDs of the computers in a group as boxed Object[] elements, which the
            // example prints through Join.
            Logger.ReportVerbose(String.Format("Called GetComputerIDsInGroup( {0} )", groupID));
            Object[] objContract;
            Object[] returnVal;
            if (m_proxy != null)
            {
                Logger.ReportVerbose("Using proxy class");
                try
                {
                    if (m_dscredentials != null)
                        m_proxy.DSCredentialsHeaderValue = m_dscredentials;
                    // Converted the same way as GetComputerList: each Int32 is boxed into its own
                    // object element.
                    ArrayList arrayList = new ArrayList(m_proxy.GetComputerIDsInGroup(groupID));
                    returnVal = (Object[])arrayList.ToArray(typeof(Object));
                }
                catch (Exception e)
                {
                    throw new Exception(String.Format(Utilities.ERROR_EXCEPTION, e.Message));
                }
            }
            else if (m_ComputerManagementManagement != null)
            {
                Logger.ReportVerbose("Using local class");
                try
                {
                    LocalAuthenticate();
                    objContract = new Object[] { groupID };
                    // The local result must be an Int32[] before it is converted to Object[].
                    ArrayList arrayList = new ArrayList((Int32[])Utilities.InvokeAPI("GetComputerIDsInGroup", m_ComputerManagementManagement, objContract));
                    returnVal = (Object[])arrayList.ToArray(typeof(Object));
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
        /// The local target from CreateLocalInstance; null until then, and used only while m_proxy
        /// is null.
        /// </summary>
        private Object m_ComputerManagementManagement;
        /// <summary>
        /// Null until Authenticate succeeds; whether it is set chooses the remote path for every
        /// operation.
        /// </summary>
        private ComputerManagementService m_proxy;
        /// <summary>
        /// Null until DSAuthenticate; when set, it is attached to the proxy before each remote
        /// call.
        /// </summary>
        private DSCredentialsHeader m_dscredentials;

        /// <summary>
        /// Starts null, so calling Authenticate before setting TargetServer throws.
        /// </summary>
        private string m_targetServer;
        /// <summary>
        /// The credential fields start empty rather than null; LocalAuthenticate still checks for
        /// both null and empty.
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
