/*
 * Wraps the schedule-management SOAP web service on the client side, built the same way as
 * ComputerManagementService. Every method puts its arguments in an object array, calls the
 * inherited Invoke with its own name, and unboxes element 0 of the reply. It uses the same
 * DSCredentialsHeader type, so one header object can be assigned to both proxies.
 * DSCredentialsHeaderValue, and Url for a server that is not local, must be set before the first
 * call. Schedules can be created for a computer given by ID, by name, or in a batch given as
 * strings.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;


/// <remarks/>
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Web.Services.WebServiceBindingAttribute(Name="ScheduleManagementServiceSoap", Namespace="http://Brareza.QUAMELIO.DS.com")]
public class ScheduleManagementService : System.Web.Services.Protocols.SoapHttpClientProtocol {
    
    /// <remarks/>
    public DSCredentialsHeader DSCredentialsHeaderValue;
    
    /// <remarks/>
    public ScheduleManagementService() {
        // This is only a default; reassign the inherited Url after construction to reach another
        // server.
        this.Url = "http://localhost/Brareza.QUAMELIO.DS/ScheduleManagementService.asmx";
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapHeaderAttribute("DSCredentialsHeaderValue")]
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Brareza.QUAMELIO.DS.com/DeleteJobSchedule", RequestNamespace="http://Brareza.QUAMELIO.DS.com", ResponseNamespace="http://Brareza.QUAMELIO.DS.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public bool DeleteJobSchedule(int scheduleID) {
        // As elsewhere, the name string must match this method's name, because Invoke reads the
        // SOAP attributes from the method of that name.
        object[] results = this.Invoke("DeleteJobSchedule", new object[] {
                    scheduleID});
        return ((bool)(results[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapHeaderAttribute("DSCredentialsHeaderValue")]
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Brareza.QUAMELIO.DS.com/CreateJobScheduleByName", RequestNamespace="http://Brareza.QUAMELIO.DS.com", ResponseNamespace="http://Brareza.QUAMELIO.DS.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public int CreateJobScheduleByName(string computerName, int jobID, bool scheduleNow, string applicationName, string scheduleAttributes) {
        // Name-based counterpart of CreateJobSchedule. scheduleNow, applicationName and
        // scheduleAttributes are forwarded unparsed, so their format is whatever the service
        // accepts.
        object[] results = this.Invoke("CreateJobScheduleByName", new object[] {
                    computerName,
                    jobID,
                    scheduleNow,
                    applicationName,
                    scheduleAttributes});
        return ((int)(results[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapHeaderAttribute("DSCredentialsHeaderValue")]
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Brareza.QUAMELIO.DS.com/CreateJobSchedule", RequestNamespace="http://Brareza.QUAMELIO.DS.com", ResponseNamespace="http://Brareza.QUAMELIO.DS.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public int CreateJobSchedule(int computerID, int jobID, bool scheduleNow, string applicationName, string scheduleAttributes) {
        object[] results = this.Invoke("CreateJobSchedule", new object[] {
                    computerID,
                    jobID,
                    scheduleNow,
                    applicationName,
                    scheduleAttributes});
        return ((int)(results[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapHeaderAttribute("DSCredentialsHeaderValue")]
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Brareza.QUAMELIO.DS.com/CreateJobSchedules", RequestNamespace="http://Brareza.QUAMELIO.DS.com", ResponseNamespace="http://Brareza.QUAMELIO.DS.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public int[] CreateJobSchedules(string computerIDs, string jobIDs, bool scheduleNow, string applicationName, string scheduleAttributes) {
        // Batch form: computerIDs and jobIDs travel as strings rather than arrays, so the caller
        // must join the values in whatever layout the service parses. The reply is an int array
        // instead of a single int.
        object[] results = this.Invoke("CreateJobSchedules", new object[] {
                    computerIDs,
                    jobIDs,
                    scheduleNow,
                    applicationName,
                    scheduleAttributes});
        return ((int[])(results[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapHeaderAttribute("DSCredentialsHeaderValue")]
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Brareza.QUAMELIO.DS.com/RegisterExternalApp", RequestNamespace="http://Brareza.QUAMELIO.DS.com", ResponseNamespace="http://Brareza.QUAMELIO.DS.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public bool RegisterExternalApp(string alias, string description, string app_path, bool overwrite) {
        // In the wrapped style each parameter name becomes an element name in the request.
        // Renaming app_path or any other parameter therefore changes the message the service
        // receives.
        object[] results = this.Invoke("RegisterExternalApp", new object[] {
                    alias,
                    description,
                    app_path,
                    overwrite});
        // The bool reply is returned unchanged. A server fault comes back as an exception from
        // Invoke, not as false.
        return ((bool)(results[0]));
    }
}
