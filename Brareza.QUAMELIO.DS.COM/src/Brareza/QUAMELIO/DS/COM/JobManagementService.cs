/*
 * Wraps remote job and schedule operations. JobManagementService is a SOAP client proxy: each of
 * its methods sends one web-service request and attaches whatever credentials header it holds.
 * ScheduleManagement routes each schedule operation either through a SOAP proxy built by
 * Authenticate or through a local object that CreateLocalInstance makes by reflection. When both
 * exist, the proxy path wins, and when neither exists Utilities.EX_WEB is thrown. DSAuthenticate
 * stores data-source credentials that each operation applies before its call, and failures on both
 * paths come back as a plain Exception whose message is formatted by Utilities.ERROR_EXCEPTION.
 */
using System;
using System.Collections;
using System.Threading;
using System.Web.Services;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

/// <summary>
/// Each synchronous method passes its arguments, in parameter order, to
/// SoapHttpClientProtocol.Invoke. Invoke sends a document/literal wrapped request and returns the
/// response values as an object array whose first element is the return value. Every synchronous
/// method here carries a SoapHeader attribute bound to DSCredentialsHeaderValue, so whatever that
/// field holds at call time travels with the request. The class sits outside any namespace.
/// </summary>
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Web.Services.WebServiceBindingAttribute(Name="JobManagementServiceSoap", Namespace="http://Brareza.QUAMELIO.DS.com")]
public class JobManagementService : System.Web.Services.Protocols.SoapHttpClientProtocol {
    
    /// <summary>
    /// The SOAP header machinery reads this field on every call, and it stays set on this instance
    /// until replaced. Its name must match the string in each SoapHeader attribute, so renaming it
    /// means updating all of them.
    /// </summary>
    public DSCredentialsHeader DSCredentialsHeaderValue;
    
    public JobManagementService() {
        // Default endpoint on the local machine; to reach another server, overwrite Url before the
        // first call.
        this.Url = "http://localhost/Brareza.QUAMELIO.DS/JobManagementService.asmx";
    }
    
    [System.Web.Services.Protocols.SoapHeaderAttribute("DSCredentialsHeaderValue")]
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Brareza.QUAMELIO.DS.com/GetJobIDs", RequestNamespace="http://Brareza.QUAMELIO.DS.com", ResponseNamespace="http://Brareza.QUAMELIO.DS.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public System.Int32[] GetJobIDs(string jobSearchPhrase) {
        // The name string must equal this method's name, because Invoke finds the SOAP action,
        // namespaces and header binding through the attributes of the method with that name.
        object[] results = this.Invoke("GetJobIDs", new object[] {
                    jobSearchPhrase});
        // results[0] holds the deserialized return element; the cast throws InvalidCastException
        // if the response carries another type.
        return ((System.Int32[])(results[0]));
    }
    
    public System.IAsyncResult BeginGetJobIDs(string jobSearchPhrase, System.AsyncCallback callback, object asyncState) {
        // Starts the same request without blocking. BeginInvoke resolves metadata from the
        // synchronous method named here, so its header and attributes apply. The IAsyncResult
        // returned must go to EndGetJobIDs.
        return this.BeginInvoke("GetJobIDs", new object[] {
                    jobSearchPhrase}, callback, asyncState);
    }
    
    public System.Int32[] EndGetJobIDs(System.IAsyncResult asyncResult) {
        // EndInvoke waits for completion if needed and rethrows any SOAP fault or transport error
        // from the request.
        object[] results = this.EndInvoke(asyncResult);
        return ((System.Int32[])(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapHeaderAttribute("DSCredentialsHeaderValue")]
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Brareza.QUAMELIO.DS.com/GetJobInfo", RequestNamespace="http://Brareza.QUAMELIO.DS.com", ResponseNamespace="http://Brareza.QUAMELIO.DS.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public string GetJobInfo(System.Int32 jobID) {
        // Sends one integer and reads back a string; the string's layout is defined by the
        // service, not by this proxy.
        object[] results = this.Invoke("GetJobInfo", new object[] {
                    jobID});
        return ((string)(results[0]));
    }
    
    public System.IAsyncResult BeginGetJobInfo(System.Int32 jobID, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetJobInfo", new object[] {
                    jobID}, callback, asyncState);
    }
    
    public string EndGetJobInfo(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((string)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Brareza.QUAMELIO.DS.com/DeleteJob", RequestNamespace="http://Brareza.QUAMELIO.DS.com", ResponseNamespace="http://Brareza.QUAMELIO.DS.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [System.Web.Services.Protocols.SoapHeaderAttribute("DSCredentialsHeaderValue")]
    public bool DeleteJob(System.Int32 jobID) {
        // DeleteJob declares its header attribute after the method attribute; the order of
        // attributes makes no difference to the binding.
        object[] results = this.Invoke("DeleteJob", new object[] {
                    jobID});
        // The (bool) cast unboxes the first response value; a null there throws
        // NullReferenceException rather than giving false.
        return ((bool)(results[0]));
    }
    
    public System.IAsyncResult BeginDeleteJob(System.Int32 jobID, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("DeleteJob", new object[] {
                    jobID}, callback, asyncState);
    }
    
    public bool EndDeleteJob(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((bool)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapHeaderAttribute("DSCredentialsHeaderValue")]
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Brareza.QUAMELIO.DS.com/DeleteJobs", RequestNamespace="http://Brareza.QUAMELIO.DS.com", ResponseNamespace="http://Brareza.QUAMELIO.DS.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public bool DeleteJobs(string jobIDs) {
        // All IDs travel as one string; the service decides how to split it.
        object[] results = this.Invoke("DeleteJobs", new object[] {
                    jobIDs});
        return ((bool)(results[0]));
    }
    
    public System.IAsyncResult BeginDeleteJobs(string jobIDs, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("DeleteJobs", new object[] {
                    jobIDs}, callback, asyncState);
    }
    
    public bool EndDeleteJobs(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((bool)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapHeaderAttribute("DSCredentialsHeaderValue")]
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Brareza.QUAMELIO.DS.com/RenameJob", RequestNamespace="http://Brareza.QUAMELIO.DS.com", ResponseNamespace="http://Brareza.QUAMELIO.DS.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public bool RenameJob(System.Int32 jobID, string newName) {
        // The array order must follow the parameter order, jobID then newName, because Invoke maps
        // values to parameters by position.
        object[] results = this.Invoke("RenameJob", new object[] {
                    jobID,
                    newName});
        return ((bool)(results[0]));
    }
    
    public System.IAsyncResult BeginRenameJob(System.Int32 jobID, string newName, System.AsyncCallback callback, object asyncState) {
        // The asynchronous form sends the same two values in the same order as RenameJob.
        return this.BeginInvoke("RenameJob", new object[] {
                    jobID,
                    newName}, callback, asyncState);
    }
    
    public bool EndRenameJob(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((bool)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Brareza.QUAMELIO.DS.com/GetJobSchedules", RequestNamespace="http://Brareza.QUAMELIO.DS.com", ResponseNamespace="http://Brareza.QUAMELIO.DS.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [System.Web.Services.Protocols.SoapHeaderAttribute("DSCredentialsHeaderValue")]
    public string GetJobSchedules(System.Int32 jobID) {
        // Same shape as GetJobInfo: one job ID in, one string out.
        object[] results = this.Invoke("GetJobSchedules", new object[] {
                    jobID});
        return ((string)(results[0]));
    }
    
    public System.IAsyncResult BeginGetJobSchedules(System.Int32 jobID, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetJobSchedules", new object[] {
                    jobID}, callback, asyncState);
    }
    
    public string EndGetJobSchedules(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((string)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapHeaderAttribute("DSCredentialsHeaderValue")]
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Brareza.QUAMELIO.DS.com/SetJobDescription", RequestNamespace="http://Brareza.QUAMELIO.DS.com", ResponseNamespace="http://Brareza.QUAMELIO.DS.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public bool SetJobDescription(System.Int32 jobID, string description) {
        // The description string is sent as given; null and empty values are passed on to the
        // service unchanged.
        object[] results = this.Invoke("SetJobDescription", new object[] {
                    jobID,
                    description});
        return ((bool)(results[0]));
    }
    
    public System.IAsyncResult BeginSetJobDescription(System.Int32 jobID, string description, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("SetJobDescription", new object[] {
                    jobID,
                    description}, callback, asyncState);
    }
    
    public bool EndSetJobDescription(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((bool)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapHeaderAttribute("DSCredentialsHeaderValue")]
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Brareza.QUAMELIO.DS.com/GetJobIDsByTask", RequestNamespace="http://Brareza.QUAMELIO.DS.com", ResponseNamespace="http://Brareza.QUAMELIO.DS.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public System.Int32[] GetJobIDsByTask(string taskTypeFilter, string jobSearchPhrase, System.Int32 folderID) {
        // Three values go out in order: task filter, search phrase, folder ID. Swapping the two
        // strings would still compile but would send them to the wrong parameters.
        object[] results = this.Invoke("GetJobIDsByTask", new object[] {
                    taskTypeFilter,
                    jobSearchPhrase,
                    folderID});
        return ((System.Int32[])(results[0]));
    }
    
    public System.IAsyncResult BeginGetJobIDsByTask(string taskTypeFilter, string jobSearchPhrase, System.Int32 folderID, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetJobIDsByTask", new object[] {
                    taskTypeFilter,
                    jobSearchPhrase,
                    folderID}, callback, asyncState);
    }
    
    public System.Int32[] EndGetJobIDsByTask(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((System.Int32[])(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapHeaderAttribute("DSCredentialsHeaderValue")]
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Brareza.QUAMELIO.DS.com/GetJobIDsInFolder", RequestNamespace="http://Brareza.QUAMELIO.DS.com", ResponseNamespace="http://Brareza.QUAMELIO.DS.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public System.Int32[] GetJobIDsInFolder(string jobSearchPhrase, System.Int32 folderID) {
        // Same search phrase as GetJobIDs, narrowed by folderID.
        object[] results = this.Invoke("GetJobIDsInFolder", new object[] {
                    jobSearchPhrase,
                    folderID});
        return ((System.Int32[])(results[0]));
    }
    
    public System.IAsyncResult BeginGetJobIDsInFolder(string jobSearchPhrase, System.Int32 folderID, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetJobIDsInFolder", new object[] {
                    jobSearchPhrase,
                    folderID}, callback, asyncState);
    }
    
    public System.Int32[] EndGetJobIDsInFolder(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((System.Int32[])(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapHeaderAttribute("DSCredentialsHeaderValue")]
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Brareza.QUAMELIO.DS.com/MoveJob", RequestNamespace="http://Brareza.QUAMELIO.DS.com", ResponseNamespace="http://Brareza.QUAMELIO.DS.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public bool MoveJob(System.Int32 jobID, System.Int32 folderID) {
        // The two integers are sent as jobID then folderID; since both are Int32, a swapped order
        // would still compile.
        object[] results = this.Invoke("MoveJob", new object[] {
                    jobID,
                    folderID});
        return ((bool)(results[0]));
    }
    
    public System.IAsyncResult BeginMoveJob(System.Int32 jobID, System.Int32 folderID, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("MoveJob", new object[] {
                    jobID,
                    folderID}, callback, asyncState);
    }
    
    public bool EndMoveJob(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((bool)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapHeaderAttribute("DSCredentialsHeaderValue")]
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Brareza.QUAMELIO.DS.com/MoveJobs", RequestNamespace="http://Brareza.QUAMELIO.DS.com", ResponseNamespace="http://Brareza.QUAMELIO.DS.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public bool MoveJobs(string jobIDs, System.Int32 folderID) {
        // Batch form of MoveJob: one string of job IDs plus a single destination folder.
        object[] results = this.Invoke("MoveJobs", new object[] {
                    jobIDs,
                    folderID});
        return ((bool)(results[0]));
    }
    
    public System.IAsyncResult BeginMoveJobs(string jobIDs, System.Int32 folderID, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("MoveJobs", new object[] {
                    jobIDs,
                    folderID}, callback, asyncState);
    }
    
    public bool EndMoveJobs(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((bool)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapHeaderAttribute("DSCredentialsHeaderValue")]
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Brareza.QUAMELIO.DS.com/GetJob", RequestNamespace="http://Brareza.QUAMELIO.DS.com", ResponseNamespace="http://Brareza.QUAMELIO.DS.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public string GetJob(System.Int32 jobID) {
        // Returns the response string as is; no parsing happens in this proxy.
        object[] results = this.Invoke("GetJob", new object[] {
                    jobID});
        return ((string)(results[0]));
    }
    
    public System.IAsyncResult BeginGetJob(System.Int32 jobID, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetJob", new object[] {
                    jobID}, callback, asyncState);
    }
    
    public string EndGetJob(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((string)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Brareza.QUAMELIO.DS.com/CreateJob", RequestNamespace="http://Brareza.QUAMELIO.DS.com", ResponseNamespace="http://Brareza.QUAMELIO.DS.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [System.Web.Services.Protocols.SoapHeaderAttribute("DSCredentialsHeaderValue")]
    public int CreateJob(string jobData) {
        // Returns the integer the service sends back; unboxing fails if the response value is
        // missing.
        object[] results = this.Invoke("CreateJob", new object[] {
                    jobData});
        return ((int)(results[0]));
    }
    
    public System.IAsyncResult BeginCreateJob(string jobData, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("CreateJob", new object[] {
                    jobData}, callback, asyncState);
    }
    
    public int EndCreateJob(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((int)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Brareza.QUAMELIO.DS.com/UpdateJob", RequestNamespace="http://Brareza.QUAMELIO.DS.com", ResponseNamespace="http://Brareza.QUAMELIO.DS.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [System.Web.Services.Protocols.SoapHeaderAttribute("DSCredentialsHeaderValue")]
    public bool UpdateJob(string jobData) {
        // Takes the same kind of jobData string as CreateJob but returns a bool instead of an
        // integer.
        object[] results = this.Invoke("UpdateJob", new object[] {
                    jobData});
        return ((bool)(results[0]));
    }
    
    public System.IAsyncResult BeginUpdateJob(string jobData, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("UpdateJob", new object[] {
                    jobData}, callback, asyncState);
    }
    
    /// <summary>
    /// Like every End method, call it once per Begin call, with the IAsyncResult that Begin
    /// returned.
    /// </summary>
    public bool EndUpdateJob(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((bool)(results[0]));
    }
}

namespace Brareza.QUAMELIO.DS.COM {
    [ProgIdAttribute("Brareza.QUAMELIO.DS.ScheduleManagement")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [GuidAttribute("f6091c83-ebcb-4026-a3f2-77e22f179b79")]
    public class ScheduleManagement : IScheduleManagement  {
        /// <summary>
        /// Set by CreateLocalInstance. When non-null and no proxy exists, operations take the local
        /// path.
        /// </summary>
        object m_ScheduleManagementManagement = null;
        /// <summary>
        /// Set only by Authenticate. When non-null, it selects the SOAP path in every operation,
        /// and SetTimeOut requires it.
        /// </summary>
        ScheduleManagementService m_proxy = null;
        string m_targetServer = null;
        /// <summary>
        /// The login fields (user, password, domain) are used only when Authenticate builds the
        /// proxy credentials.
        /// </summary>
        string m_userName = String.Empty;
        string m_password = String.Empty;
        string m_domainName = String.Empty;
        /// <summary>
        /// The data-source fields (user, password, domain) are read by LocalAuthenticate on the
        /// local path. Both the properties and DSAuthenticate set them.
        /// </summary>
        string m_DSuserName = String.Empty;
        string m_DSpassword = String.Empty;
        string m_DSdomainName = String.Empty;
        /// <summary>
        /// Header sent on the SOAP path. Only DSAuthenticate assigns it, so setting DSUserName,
        /// DSPassword or DSDomainName directly changes the local path's login but not what the
        /// proxy sends.
        /// </summary>
        DSCredentialsHeader m_dscredentials = null;
    
        public ScheduleManagement() {
        }
    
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
        /// Write-only: the value can be stored for Authenticate but never read back through the
        /// object.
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
        /// Write-only like Password; LocalAuthenticate reads the backing field directly.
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
			// Appended right after the server name when Authenticate builds the proxy Url. It
			// starts with a slash, so TargetServer should not end with one.
			get { return @"/Brareza.QUAMELIO.DS/ScheduleManagementService.asmx"; }
		}

		/// <summary>
		/// <para> Makes SOAP calls to web services directly, as opposed to native methods. Call <see cref="SetTimeOut"/> afterwards to set up the timeout window.   </para>
		/// <para> Call this method if you are using web services to make calls to the product API.   </para>
		/// <para> In additional you must set following properties preeior to calling Authenticate.   </para>
		/// <para> TargetServer </para>
		/// <para> UserName </para>
		/// <para> Password </para>
		/// <para> DomainName </para>
		/// </summary>
		public void Authenticate()
		{
			Logger.ReportVerbose("ScheduleManagement Authenticate called");
			// Null and empty are both rejected, but a whitespace-only server passes and ends up in
			// the Url.
			if( (m_targetServer != null) && (m_targetServer != String.Empty))	
			{
				// create a proxy class and use that for communications with the BrareZa.QUAMELIO.DS web service
                m_proxy = new ScheduleManagementService();
                // TargetServer goes between the scheme and the path, so it should be a bare host
                // name, optionally with a port. A value that already includes a scheme produces a
                // doubled one.
                m_proxy.Url = String.Format("http://{0}{1}", m_targetServer, BaseServiceUrl);
				Logger.ReportVerbose( String.Format("ScheduleManagement using url {0}", m_proxy.Url) );
                // Credentials are built once, from the login fields as they are now. Later changes
                // to UserName, Password or DomainName take effect only when Authenticate runs
                // again. Each run also replaces the proxy, so a timeout set earlier falls back to
                // the new proxy's default.
                m_proxy.Credentials = Utilities.CreateCredentials(m_proxy.Url, m_userName, m_password, m_domainName);
			}
			else
			{
				// Thrown before any assignment, so a proxy from an earlier successful call stays
				// in use.
				throw new Exception("TargetServer not set.");
			}
		}

        /// <summary>
        /// Sets the data source credentials used by the following schedule management calls.
        /// </summary>
        /// <param name="username">the data source user name.</param>
        /// <param name="password">the data source password.</param>
        /// <param name="domainname">the data source domain name. Use empty string when you don't want to enter it</param>
        public void DSAuthenticate(string username, string password, string domainname)
        {
	        Logger.ReportVerbose("ScheduleManagement DSAuthenticate called");
	        // The properties feed LocalAuthenticate on the local path, and the header below is
	        // what the SOAP path sends. Filling both lets either path use the same credentials.
	        DSUserName = username;
	        DSPassword = password;
	        DSDomainName = domainname;

            // A new header object on each call. Operations copy this reference onto the proxy
            // before every SOAP request, so a later DSAuthenticate takes effect on the next call.
            // Null or empty arguments are stored as given.
            m_dscredentials = new DSCredentialsHeader();
            m_dscredentials.Username = username;
            m_dscredentials.Password = password;
            m_dscredentials.Domain = domainname;
        }

        /// <summary>
        ///  This method authenticates to the database using the credetials supplied with <see cref="DSAuthenticate"/>
        /// </summary>
        private void LocalAuthenticate()
        {
            Logger.ReportVerbose("ScheduleManagement LocalAuthenticate called");
            object[] arguments = new object[] { };
            // Both user name and password must be non-empty; the domain may be empty. Otherwise
            // AuthenticateUser is skipped and the local operation runs without it.
            if ((this.m_DSuserName != null) && (this.m_DSuserName != String.Empty) &&
                (this.m_DSpassword != null) && (this.m_DSpassword != String.Empty))
            {
                arguments = new object[] { this.m_DSuserName, this.m_DSpassword, this.m_DSdomainName };
                // Called at the start of every local operation, so AuthenticateUser runs once per
                // operation call. Its return value is not used.
                Utilities.InvokeAPI("AuthenticateUser", this.m_ScheduleManagementManagement, arguments);
            }
        }

		/// <summary>
		///  <para>
		///  This method sets up timeout for SOAP calls.
		///  </para>
		/// </summary>
		///	<param name="milliseconds">is the timeout value in milliseconds. Value must be -1 for infinite timeout</param>
		public void SetTimeOut(int milliseconds)
		{
			Logger.ReportVerbose( String.Format("Called SetTimeOut( {0} )", milliseconds) );
			// Needs the proxy from Authenticate. A local instance alone is not enough and leads to
			// Utilities.EX_WEB below.
			if(m_proxy != null)
			{
				try
				{
                    // Accepts -1, or any positive count of milliseconds, such as 30000 for thirty
                    // seconds. Zero and any other negative value throw.
                    if (milliseconds == -1)
                    {
                        m_proxy.Timeout = -1; //-1 = infinite						
                    }
                    else if (milliseconds > 0)
                    {
                        m_proxy.Timeout = milliseconds;
                    }
                    else
                    {
                        throw new Exception("The timeout value must be -1 (for infinite) or a positive integer.");
                    }
				}
                catch (Exception )
				{
					// Rethrown unchanged, so the caller sees the original exception and its stack.
					throw;
				}
			}
			else
			{
				throw Utilities.EX_WEB;
			}
		}

        /// <summary>
        ///  <para>
        ///  This method is required if none of other methods worked.
        ///  It creates local instance of com class using reflection.
        ///  </para>
        /// </summary>
        public void CreateLocalInstance()
        {
            // Simple assembly name and full type name for reflection; the assembly must be
            // loadable by that name from the process's probing paths or the global assembly cache.
            string asmStr = @"Brareza.QUAMELIO.DS";
            string typeStr = @"Brareza.QUAMELIO.DS.ScheduleManagement";

            try
            {
                // This overload of Activator.CreateInstance returns an ObjectHandle wrapping the
                // new object, and that handle is what the field stores and later passes to
                // Utilities.InvokeAPI. On failure the field keeps its previous value.
                this.m_ScheduleManagementManagement = Activator.CreateInstance(asmStr, typeStr);
            }
            catch (Exception e)
            {
                // Only the original message is carried into the new exception; its type and stack
                // are not.
                throw new Exception( String.Format("Failed to find assembly '{0}' or type '{1}'. Exception: {2}", asmStr, typeStr, e.Message) );
            }
        }

		/// <summary>
		/// <para>This method deletes a job schedule from the database.</para>
		/// </summary>
		/// <param name="scheduleID">the Brareza schedule ID you wish to remove.</param> 
		public bool DeleteJobSchedule(int scheduleID)
		{
			Logger.ReportVerbose( String.Format("Called DeleteJobSchedule( {0} )", scheduleID) );
            object[] arguments;
			// Each branch below either assigns bRet or throws, so this false default never reaches
			// the caller.
			bool bRet = false;
			if( m_proxy != null )
			{
				// use the proxy class and make SOAP calls instead
				Logger.ReportVerbose("Using proxy class");
				// SOAP call
				try
				{
					if(m_dscredentials != null)
					{
						// Copying the header just before the request makes the proxy send the
						// credentials from the latest DSAuthenticate. If DSAuthenticate was never
						// called, the proxy's header field is left untouched.
						m_proxy.DSCredentialsHeaderValue = m_dscredentials;
					}
					bRet = m_proxy.DeleteJobSchedule(scheduleID);
				}
				catch( Exception e )
				{
					// Any failure, including a SOAP fault, becomes a plain Exception whose message
					// runs through Utilities.ERROR_EXCEPTION, so callers cannot tell error kinds
					// apart by type.
					throw new Exception( String.Format(Utilities.ERROR_EXCEPTION, e.Message) );
				}
			}
			else if( m_ScheduleManagementManagement != null )
			{
				// use the native method
				Logger.ReportVerbose("Using local class");
                try
                {
                    //authenticate locally
                    this.LocalAuthenticate();
                    // Arguments follow this method's parameter order, paired with the method name
                    // handed to Utilities.InvokeAPI.
                    arguments= new object[] { scheduleID };
                    // The (bool) cast unboxes the result. A null return throws
                    // NullReferenceException and another type throws InvalidCastException, and the
                    // catch below wraps both.
                    bRet = (bool)Utilities.InvokeAPI("DeleteJobSchedule", this.m_ScheduleManagementManagement, arguments);
                }
				catch( Exception e )
				{
					throw new Exception( String.Format(Utilities.ERROR_EXCEPTION, e.Message) );
				}
			}
			else
			{
				// Reached when neither Authenticate nor CreateLocalInstance has set up a path.
				throw Utilities.EX_WEB;
			}
			return bRet;
		}

        /// <summary>
		/// <para>This method will create a Job schedule for the computer name given for the specified job.</para>
		/// </summary>
		/// <param name="computerName">the name of the computer to schedule the Job on.</param>
        /// <param name="jobID">the job id of the task</param>
        /// <param name="scheduleNow">boolean value</param>
        /// <param name="applicationName">the Brareza name of the application setup in the Application Metering list in the console.</param>
		/// <param name="scheduleAttributes">the schedule attributes string.</param>
		public int CreateJobScheduleByName(string computerName, int jobID, bool scheduleNow, string applicationName, string scheduleAttributes)
		{
			Logger.ReportVerbose( String.Format("Called CreateJobScheduleByName( {0}, {1}, {2}, {3}, {4} )", computerName, jobID, scheduleNow, applicationName, scheduleAttributes) );
            object[] arguments;
			// Every branch assigns or throws, so -1 is never what the caller gets back.
			int retSched = -1;
			if( m_proxy != null )
			{
				// use the proxy class and make SOAP calls instead
				Logger.ReportVerbose("Using proxy class");
				// SOAP call
				try
				{
					if(m_dscredentials != null)
					{
						// Same header refresh as in DeleteJobSchedule: the most recent
						// DSAuthenticate values go with this request.
						m_proxy.DSCredentialsHeaderValue = m_dscredentials;
					}
					// Schedules by computer name, where CreateJobSchedule takes a numeric ID; the
					// other four arguments are the same.
					retSched = m_proxy.CreateJobScheduleByName(computerName, jobID, scheduleNow, applicationName, scheduleAttributes);
				}
				catch( Exception e )
				{
					throw new Exception( String.Format(Utilities.ERROR_EXCEPTION, e.Message) );
				}
			}
			else if( m_ScheduleManagementManagement != null )
			{
				// use the native method
				Logger.ReportVerbose("Using local class");
                try
                {
                    //authenticate locally
                    this.LocalAuthenticate();
                    // Five values in parameter order; scheduleNow and jobID are boxed into the
                    // object array.
                    arguments = new object[] { computerName, jobID, scheduleNow, applicationName, scheduleAttributes };
                    // An integer result is unboxed; a non-int return fails the cast and is wrapped
                    // by the catch below.
                    retSched = (int)Utilities.InvokeAPI("CreateJobScheduleByName", this.m_ScheduleManagementManagement, arguments);
                }
				catch( Exception e )
				{
					throw new Exception( String.Format(Utilities.ERROR_EXCEPTION, e.Message) );
				}
			}
			else
			{
				throw Utilities.EX_WEB;
			}
			return retSched;
		}

        /// <summary>
		/// <para>This method will create a Job schedule for the computer id for the specified job.</para>
		/// </summary>
		/// <param name="computerID">the recource id of the computer.</param>
        /// <param name="jobID">the job id of the task</param>
        /// <param name="scheduleNow">boolean value</param>
        /// <param name="applicationName">the Brareza name of the application setup in the Application Metering list in the console.</param>
		/// <param name="scheduleAttributes">the schedule attributes string.</param>
		public int CreateJobSchedule(int computerID, int jobID, bool scheduleNow, string applicationName, string scheduleAttributes)
		{
			Logger.ReportVerbose( String.Format("Called CreateJobSchedule( {0}, {1}, {2}, {3}, {4} )", computerID, jobID, scheduleNow, applicationName, scheduleAttributes) );
            object[] arguments;
			// As in CreateJobScheduleByName, the -1 default is overwritten or bypassed by a throw
			// on every path.
			int retSched = -1;
			if( m_proxy != null )
			{
				// use the proxy class and make SOAP calls instead
				Logger.ReportVerbose("Using proxy class");
				// SOAP call
				try
				{
					if(m_dscredentials != null)
					{
						m_proxy.DSCredentialsHeaderValue = m_dscredentials;
					}
					// Differs from CreateJobScheduleByName only in identifying the computer by its
					// integer ID.
					retSched = m_proxy.CreateJobSchedule(computerID, jobID, scheduleNow, applicationName, scheduleAttributes);
				}
				catch( Exception e )
				{
					throw new Exception( String.Format(Utilities.ERROR_EXCEPTION, e.Message) );
				}
			}
			else if( m_ScheduleManagementManagement != null )
			{
				// use the native method
				Logger.ReportVerbose("Using local class");
                try
                {
                    //authenticate locally
                    this.LocalAuthenticate();
                    arguments = new object[] { computerID, jobID, scheduleNow, applicationName, scheduleAttributes };
                    // The local method is looked up by the name CreateJobSchedule, separate from
                    // the ByName variant.
                    retSched = (int)Utilities.InvokeAPI("CreateJobSchedule", this.m_ScheduleManagementManagement, arguments);
                }
				catch( Exception e )
				{
					throw new Exception( String.Format(Utilities.ERROR_EXCEPTION, e.Message) );
				}
			}
			else
			{
				throw Utilities.EX_WEB;
			}
			return retSched;
		}

    	/// <summary>
		/// <para> This method will verify and create schedules if the computers exists (pass in a resource id) </para>
		/// </summary>
		/// <param name="computerIDs">a comma delimited string of computers to schedule the job for.</param>
        /// <param name="jobIDs">a comma delimited string of jobs to schedule.</param>
        /// <param name="scheduleNow">boolean value</param>
		/// <param name="applicationName">the name of the Application Metering job</param> 	
		/// <param name="scheduleAttributes">the schedule attributes string.</param>
		public object[] CreateJobSchedules(string computerIDs, string jobIDs, bool scheduleNow, string applicationName, string scheduleAttributes)
		{
			Logger.ReportVerbose( String.Format("Called CreateJobSchedules( {0}, {1}, {2}, {3}, {4} )", computerIDs, jobIDs, scheduleNow, applicationName, scheduleAttributes) );
			// No default is needed: every path either assigns results or throws before the return.
			object[] results;

			if( m_proxy != null )
			{
				// use the proxy class and make SOAP calls instead
				Logger.ReportVerbose("Using proxy class");
				// SOAP call
				try
				{
					if(m_dscredentials != null)
					{
						m_proxy.DSCredentialsHeaderValue = m_dscredentials;
					}
                    // The type of rawResult comes from the proxy method's return type, and
                    // ArrayList copies its elements so that both paths end as object[].
                    var rawResult = m_proxy.CreateJobSchedules(computerIDs, jobIDs, scheduleNow, applicationName, scheduleAttributes);
                    var retarray = new ArrayList(rawResult);
                    // ToArray(typeof(object)) builds an object[] of boxed values. For example, IDs
                    // 12 and 15 become object[] { 12, 15 }, each int boxed, which COM clients
                    // receive as a variant array.
                    results = (object[])retarray.ToArray(typeof(object));
				}
				catch( Exception e )
				{
					throw new Exception( String.Format(Utilities.ERROR_EXCEPTION, e.Message) );
				}
			}
			else if( m_ScheduleManagementManagement != null )
			{
				// use the native method
				Logger.ReportVerbose("Using local class");
                try
                {
                    //authenticate locally
                    this.LocalAuthenticate();

                    // The arguments match the proxy call's order: computers, jobs, scheduleNow,
                    // application name, attributes.
                    object[] arguments = new object[] { computerIDs, jobIDs, scheduleNow, applicationName, scheduleAttributes };
                    // The local object must return int[]. Any other type fails this cast, and a
                    // null result makes the ArrayList constructor throw ArgumentNullException; the
                    // catch wraps both.
                    var rawResult = (int[])Utilities.InvokeAPI("CreateJobSchedules", this.m_ScheduleManagementManagement, arguments);
                    var returnValue = new ArrayList(rawResult);
                    // Same conversion as the SOAP path, so callers get object[] whichever path
                    // ran.
                    results = (object[])returnValue.ToArray(typeof(object));
                }
				catch( Exception e )
				{
					throw new Exception( String.Format(Utilities.ERROR_EXCEPTION, e.Message) );
				}
			}
			else
			{
				throw Utilities.EX_WEB;
			}
			return results;
		}

        /// <summary>
        /// <para>This method will register/Update an Application Metering rule.</para>
        /// </summary>
        /// <param name="alias">the name of the application/rule.</param>
        /// <param name="description">the Description of the Application rule</param>
        /// <param name="app_path">the file and path to the application/executible</param>
        /// <param name="overwrite">true or false - to overright the current action.</param>
        public bool RegisterExternalApp(string alias, string description, string app_path, bool overwrite)
        {
            Logger.ReportVerbose(String.Format("Called RegisterExternalApp( {0}, {1}, {2}, {3} )", alias, description, app_path, overwrite));
            object[] arguments;
            // Each branch either assigns bRet or throws, so this false default never reaches the
            // caller.
            bool bRet = false;
            if (m_proxy != null)
            {
                // use the proxy class and make SOAP calls instead
                Logger.ReportVerbose("Using proxy class");
                // SOAP call
                try
                {
                    if (m_dscredentials != null)
                    {
                        // The header is refreshed here as in the schedule operations, so this call
                        // uses the latest DSAuthenticate values.
                        m_proxy.DSCredentialsHeaderValue = m_dscredentials;
                    }
                    // The four values go out in order: alias, description, path, overwrite flag.
                    bRet = m_proxy.RegisterExternalApp(alias, description, app_path, overwrite);
                }
                catch (Exception e)
                {
                    throw new Exception(String.Format(Utilities.ERROR_EXCEPTION, e.Message));
                }
            }
            else if (m_ScheduleManagementManagement != null)
            {
                // use the native method
                Logger.ReportVerbose("Using local class");
                try
                {
                    //authenticate locally
                    this.LocalAuthenticate();
                    // The overwrite flag is boxed along with the three strings, in parameter
                    // order.
                    arguments = new object[] { alias, description, app_path, overwrite };
                    // The result is unboxed to bool, with the same failure cases as in
                    // DeleteJobSchedule; the catch wraps them.
                    bRet = (bool)Utilities.InvokeAPI("RegisterExternalApp", this.m_ScheduleManagementManagement, arguments);
                }
                catch (Exception e)
                {
                    throw new Exception(String.Format(Utilities.ERROR_EXCEPTION, e.Message));
                }
            }
            else
            {
                // No proxy and no local instance means there is no path for this call.
                throw Utilities.EX_WEB;
            }
            return bRet;
        }
    }
}// end namespace
