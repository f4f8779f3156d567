/*
 * Wraps the computer-management SOAP web service on the client side. Each public method packs its
 * arguments into an object array and passes it to the inherited Invoke, which sends one
 * document/literal wrapped request to Url with DSCredentialsHeaderValue attached as a SOAP header.
 * The method then unboxes element 0 of the reply. Most operations come in pairs: one names a
 * computer by numeric ID, the other by search phrase plus search type. GetComputerID or
 * GetComputerList turn search text into values for the ID-based calls. Callers assign
 * DSCredentialsHeaderValue, and Url when the service is not on the local host, before the first
 * call, and both are read again on every call.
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
[System.Web.Services.WebServiceBindingAttribute(Name="ComputerManagementServiceSoap", Namespace="http://Brareza.QUAMELIO.DS.com")]
public class ComputerManagementService : System.Web.Services.Protocols.SoapHttpClientProtocol {
    
    /// <remarks/>
    public DSCredentialsHeader DSCredentialsHeaderValue;
    
    /// <remarks/>
    public ComputerManagementService() {
        // This is only a default. Url is an inherited settable property, so code talking to
        // another server overwrites it after construction and before any call. Changing it later
        // redirects the calls that follow without rebuilding the proxy.
        this.Url = "http://localhost/Brareza.QUAMELIO.DS/ComputerManagementService.asmx";
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapHeaderAttribute("DSCredentialsHeaderValue")]
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Brareza.QUAMELIO.DS.com/GetComputerID", RequestNamespace="http://Brareza.QUAMELIO.DS.com", ResponseNamespace="http://Brareza.QUAMELIO.DS.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public int GetComputerID(string computerSearchPhrase, int computerSearchType) {
        // The name string must equal this method's own name, because Invoke finds the SOAP action,
        // namespaces and header binding from the attributes on the method of that name. The array
        // must hold the arguments in signature order, since the wrapped request writes them as
        // child elements in that order.
        object[] results = this.Invoke("GetComputerID", new object[] {
                    computerSearchPhrase,
                    computerSearchType});
        // Index 0 holds the response's return value. The unboxing cast throws InvalidCastException
        // if the reply carries some other type. A fault reported by the server arrives as a
        // SoapException from Invoke and never reaches this line.
        return ((int)(results[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapHeaderAttribute("DSCredentialsHeaderValue")]
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Brareza.QUAMELIO.DS.com/AddVirtualComputer", RequestNamespace="http://Brareza.QUAMELIO.DS.com", ResponseNamespace="http://Brareza.QUAMELIO.DS.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public int AddVirtualComputer(int groupID, string computerName, string assetTag, string serialNumber, string macAddress, int domainMembership, string domain, string preferredServer, string preferredTree, string ndsContext, string userName, bool loginToTree, bool runScripts, string osUser, string osOrganization, string osKey) {
        // All sixteen values go out in one request, from groupID through osKey. Matching is by
        // position, so adding, removing or reordering a parameter means editing the signature and
        // this array together; otherwise values are sent for the wrong parameters.
        object[] results = this.Invoke("AddVirtualComputer", new object[] {
                    groupID,
                    computerName,
                    assetTag,
                    serialNumber,
                    macAddress,
                    domainMembership,
                    domain,
                    preferredServer,
                    preferredTree,
                    ndsContext,
                    userName,
                    loginToTree,
                    runScripts,
                    osUser,
                    osOrganization,
                    osKey});
        // The int is passed back unchanged. The proxy applies no range or sign check, so
        // interpreting the value is left entirely to the caller.
        return ((int)(results[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapHeaderAttribute("DSCredentialsHeaderValue")]
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Brareza.QUAMELIO.DS.com/AddBasicVirtualComputer", RequestNamespace="http://Brareza.QUAMELIO.DS.com", ResponseNamespace="http://Brareza.QUAMELIO.DS.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public int AddBasicVirtualComputer(int groupID, string computerName, string assetTag, string serialNumber, string macAddress, int domainMembership, string domain) {
        // Sends only the first seven of AddVirtualComputer's parameters, in the same order. None
        // of the preferredServer, preferredTree, ndsContext, login, script or os* values are
        // included in this request.
        object[] results = this.Invoke("AddBasicVirtualComputer", new object[] {
                    groupID,
                    computerName,
                    assetTag,
                    serialNumber,
                    macAddress,
                    domainMembership,
                    domain});
        return ((int)(results[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapHeaderAttribute("DSCredentialsHeaderValue")]
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Brareza.QUAMELIO.DS.com/GetComputerInfoByAttribute", RequestNamespace="http://Brareza.QUAMELIO.DS.com", ResponseNamespace="http://Brareza.QUAMELIO.DS.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public string GetComputerInfoByAttribute(string computerSearchPhrase, int computerSearchType, int filterType) {
        // Takes the same search pair as GetComputerID, plus filterType. All three are forwarded
        // unchecked, so an unknown search type or filter value can only be rejected by the
        // service.
        object[] results = this.Invoke("GetComputerInfoByAttribute", new object[] {
                    computerSearchPhrase,
                    computerSearchType,
                    filterType});
        // The reply is handed back as the raw string the service produced, and any parsing of it
        // is left to the caller.
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapHeaderAttribute("DSCredentialsHeaderValue")]
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Brareza.QUAMELIO.DS.com/GetComputerInfo", RequestNamespace="http://Brareza.QUAMELIO.DS.com", ResponseNamespace="http://Brareza.QUAMELIO.DS.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public string GetComputerInfo(int computerID, int filterType) {
        // ID-based form of GetComputerInfoByAttribute, taking the same filterType. An ID already
        // obtained from GetComputerID fits here without sending the search phrase again.
        object[] results = this.Invoke("GetComputerInfo", new object[] {
                    computerID,
                    filterType});
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapHeaderAttribute("DSCredentialsHeaderValue")]
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Brareza.QUAMELIO.DS.com/MoveComputerByGroupName", RequestNamespace="http://Brareza.QUAMELIO.DS.com", ResponseNamespace="http://Brareza.QUAMELIO.DS.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public bool MoveComputerByGroupName(string computerSearchPhrase, int computerSearchType, string groupSearchPhrase) {
        // Both the computer and the destination group are given as search text here, whereas
        // MoveComputerByAttribute takes the group as a numeric groupID.
        object[] results = this.Invoke("MoveComputerByGroupName", new object[] {
                    computerSearchPhrase,
                    computerSearchType,
                    groupSearchPhrase});
        // The bool is the service's own result flag. A false reply and an exception thrown by
        // Invoke are separate outcomes, so callers need to handle both.
        return ((bool)(results[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapHeaderAttribute("DSCredentialsHeaderValue")]
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Brareza.QUAMELIO.DS.com/MoveComputerByAttribute", RequestNamespace="http://Brareza.QUAMELIO.DS.com", ResponseNamespace="http://Brareza.QUAMELIO.DS.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public bool MoveComputerByAttribute(string computerSearchPhrase, int computerSearchType, int groupID) {
        // Uses mixed addressing: the computer is found by phrase and search type, while the target
        // group is a numeric groupID, as in MoveComputer and AddVirtualComputer.
        object[] results = this.Invoke("MoveComputerByAttribute", new object[] {
                    computerSearchPhrase,
                    computerSearchType,
                    groupID});
        return ((bool)(results[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapHeaderAttribute("DSCredentialsHeaderValue")]
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Brareza.QUAMELIO.DS.com/MoveComputer", RequestNamespace="http://Brareza.QUAMELIO.DS.com", ResponseNamespace="http://Brareza.QUAMELIO.DS.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public bool MoveComputer(int computerID, int groupID) {
        // Both arguments are numeric, so no search phrase is sent for either the computer or the
        // group.
        object[] results = this.Invoke("MoveComputer", new object[] {
                    computerID,
                    groupID});
        return ((bool)(results[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapHeaderAttribute("DSCredentialsHeaderValue")]
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Brareza.QUAMELIO.DS.com/DeleteComputerByAttribute", RequestNamespace="http://Brareza.QUAMELIO.DS.com", ResponseNamespace="http://Brareza.QUAMELIO.DS.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public bool DeleteComputerByAttribute(string computerSearchPhrase, int computerSearchType) {
        // Deletes by search phrase. When the exact computer is already known, resolving it first
        // with GetComputerID and then calling DeleteComputer sends a fixed ID instead of a phrase
        // the service must match.
        object[] results = this.Invoke("DeleteComputerByAttribute", new object[] {
                    computerSearchPhrase,
                    computerSearchType});
        return ((bool)(results[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapHeaderAttribute("DSCredentialsHeaderValue")]
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Brareza.QUAMELIO.DS.com/DeleteComputer", RequestNamespace="http://Brareza.QUAMELIO.DS.com", ResponseNamespace="http://Brareza.QUAMELIO.DS.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public bool DeleteComputer(int computerID) {
        // A single argument still goes in an object array, because Invoke always takes the
        // parameter list in that form.
        object[] results = this.Invoke("DeleteComputer", new object[] {
                    computerID});
        return ((bool)(results[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapHeaderAttribute("DSCredentialsHeaderValue")]
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Brareza.QUAMELIO.DS.com/GetComputerList", RequestNamespace="http://Brareza.QUAMELIO.DS.com", ResponseNamespace="http://Brareza.QUAMELIO.DS.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public int[] GetComputerList(string computerSearchPhrase) {
        // Unlike the other search-based calls, this one sends only a phrase and no search type.
        object[] results = this.Invoke("GetComputerList", new object[] {
                    computerSearchPhrase});
        // The deserialized int array is returned as the same reference, with no copy or filtering
        // in the proxy.
        return ((int[])(results[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapHeaderAttribute("DSCredentialsHeaderValue")]
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Brareza.QUAMELIO.DS.com/GetSchedulesByAttribute", RequestNamespace="http://Brareza.QUAMELIO.DS.com", ResponseNamespace="http://Brareza.QUAMELIO.DS.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public string GetSchedulesByAttribute(string computerSearchPhrase, int computerSearchType) {
        // Search-based form of GetComputerSchedules. The two calls differ only in how the computer
        // is named, and both return the service's string unparsed.
        object[] results = this.Invoke("GetSchedulesByAttribute", new object[] {
                    computerSearchPhrase,
                    computerSearchType});
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapHeaderAttribute("DSCredentialsHeaderValue")]
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Brareza.QUAMELIO.DS.com/GetComputerSchedules", RequestNamespace="http://Brareza.QUAMELIO.DS.com", ResponseNamespace="http://Brareza.QUAMELIO.DS.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public string GetComputerSchedules(int computerID) {
        object[] results = this.Invoke("GetComputerSchedules", new object[] {
                    computerID});
        return ((string)(results[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapHeaderAttribute("DSCredentialsHeaderValue")]
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Brareza.QUAMELIO.DS.com/RenameComputerByAttribute", RequestNamespace="http://Brareza.QUAMELIO.DS.com", ResponseNamespace="http://Brareza.QUAMELIO.DS.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public bool RenameComputerByAttribute(string computerSearchPhrase, int computerSearchType, string computerName) {
        // The search pair selects the computer, and computerName is sent as its own element after
        // them. RenameComputer sends the same computerName together with a numeric ID instead.
        object[] results = this.Invoke("RenameComputerByAttribute", new object[] {
                    computerSearchPhrase,
                    computerSearchType,
                    computerName});
        return ((bool)(results[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapHeaderAttribute("DSCredentialsHeaderValue")]
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Brareza.QUAMELIO.DS.com/RenameComputer", RequestNamespace="http://Brareza.QUAMELIO.DS.com", ResponseNamespace="http://Brareza.QUAMELIO.DS.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public bool RenameComputer(int computerID, string computerName) {
        object[] results = this.Invoke("RenameComputer", new object[] {
                    computerID,
                    computerName});
        return ((bool)(results[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapHeaderAttribute("DSCredentialsHeaderValue")]
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Brareza.QUAMELIO.DS.com/GetComputerIDsInGroup", RequestNamespace="http://Brareza.QUAMELIO.DS.com", ResponseNamespace="http://Brareza.QUAMELIO.DS.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public int[] GetComputerIDsInGroup(int groupID) {
        // Takes the group only as a numeric groupID; this proxy has no search-text form of this
        // call.
        object[] results = this.Invoke("GetComputerIDsInGroup", new object[] {
                    groupID});
        // As with GetComputerList, the int array from the reply is returned as is.
        return ((int[])(results[0]));
    }
}
