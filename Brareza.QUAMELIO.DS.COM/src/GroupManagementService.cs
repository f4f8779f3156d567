/*
 * Client-side SOAP proxy for the group management web service, built on SoapHttpClientProtocol.
 * Each of its seven operations has a synchronous method plus a Begin/End pair, and every request
 * is a document/literal message whose parameters are wrapped in an element named after the
 * operation. The public DSCredentialsHeaderValue field is declared as the SOAP header of each
 * synchronous call, so it must be set before calling. GroupManagement sets that field and also
 * replaces the default Url before use.
 */
using System.Diagnostics;
using System.Web.Services;
using System.ComponentModel;
using System.Web.Services.Protocols;
using System;
using System.Xml.Serialization;
using Brareza.QUAMELIO.DS.COM;


/// <remarks/>
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Web.Services.WebServiceBindingAttribute(Name="GroupManagementServiceSoap", Namespace="http://Brareza.QUAMELIO.DS.com")]
public class GroupManagementService : System.Web.Services.Protocols.SoapHttpClientProtocol {
    
    /// <remarks/>
    public DSCredentialsHeader DSCredentialsHeaderValue;
    
    /// <remarks/>
    public GroupManagementService() {
        // Default endpoint on the local machine; GroupManagement.Authenticate overwrites Url right
        // after construction, so this value matters only when the class is used directly.
        this.Url = "http://localhost/Brareza.QUAMELIO.DS/GroupManagementService.asmx";
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapHeaderAttribute("DSCredentialsHeaderValue")]
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Brareza.QUAMELIO.DS.com/GetGroupID", RequestNamespace="http://Brareza.QUAMELIO.DS.com", ResponseNamespace="http://Brareza.QUAMELIO.DS.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public int GetGroupID(string groupSearchPhrase) {
        // Invoke serializes the argument array in the order given, which must match the service's
        // parameter order, and uses the SOAP action named in the attribute above.
        object[] results = this.Invoke("GetGroupID", new object[] {
                    groupSearchPhrase});
        // The response arrives as an object array whose first element is the operation result;
        // unboxing to int throws if it holds anything else.
        return ((int)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginGetGroupID(string groupSearchPhrase, System.AsyncCallback callback, object asyncState) {
        // Starts the same request without blocking; the result is collected by passing the
        // returned IAsyncResult to EndGetGroupID.
        return this.BeginInvoke("GetGroupID", new object[] {
                    groupSearchPhrase}, callback, asyncState);
    }
    
    /// <remarks/>
    public int EndGetGroupID(System.IAsyncResult asyncResult) {
        // EndInvoke blocks until the response arrives and rethrows any error from the call.
        object[] results = this.EndInvoke(asyncResult);
        return ((int)(results[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapHeaderAttribute("DSCredentialsHeaderValue")]
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Brareza.QUAMELIO.DS.com/CreateGroup", RequestNamespace="http://Brareza.QUAMELIO.DS.com", ResponseNamespace="http://Brareza.QUAMELIO.DS.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public int CreateGroup(string name, int parentID) {
        // name and parentID are sent in this order as child elements of the CreateGroup wrapper.
        object[] results = this.Invoke("CreateGroup", new object[] {
                    name,
                    parentID});
        // The single result is the new group's ID.
        return ((int)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginCreateGroup(string name, int parentID, System.AsyncCallback callback, object asyncState) {
        // Pairs with EndCreateGroup; callback runs when the response is ready, and asyncState is
        // handed back through the IAsyncResult.
        return this.BeginInvoke("CreateGroup", new object[] {
                    name,
                    parentID}, callback, asyncState);
    }
    
    /// <remarks/>
    public int EndCreateGroup(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        // Same unboxing as the synchronous CreateGroup, applied once the asynchronous call
        // completes.
        return ((int)(results[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapHeaderAttribute("DSCredentialsHeaderValue")]
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Brareza.QUAMELIO.DS.com/MoveGroup", RequestNamespace="http://Brareza.QUAMELIO.DS.com", ResponseNamespace="http://Brareza.QUAMELIO.DS.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public bool MoveGroup(int groupID, int parentID) {
        // groupID is sent before parentID.
        object[] results = this.Invoke("MoveGroup", new object[] {
                    groupID,
                    parentID});
        // Boolean outcome from the service; false is returned, not raised as an error.
        return ((bool)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginMoveGroup(int groupID, int parentID, System.AsyncCallback callback, object asyncState) {
        // Pairs with EndMoveGroup, which returns the same bool as the synchronous call.
        return this.BeginInvoke("MoveGroup", new object[] {
                    groupID,
                    parentID}, callback, asyncState);
    }
    
    /// <remarks/>
    public bool EndMoveGroup(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((bool)(results[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapHeaderAttribute("DSCredentialsHeaderValue")]
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Brareza.QUAMELIO.DS.com/DeleteGroup", RequestNamespace="http://Brareza.QUAMELIO.DS.com", ResponseNamespace="http://Brareza.QUAMELIO.DS.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public bool DeleteGroup(int groupID) {
        // Only the numeric ID is sent; the by-name variant is a separate operation.
        object[] results = this.Invoke("DeleteGroup", new object[] {
                    groupID});
        return ((bool)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginDeleteGroup(int groupID, System.AsyncCallback callback, object asyncState) {
        // Pairs with EndDeleteGroup.
        return this.BeginInvoke("DeleteGroup", new object[] {
                    groupID}, callback, asyncState);
    }
    
    /// <remarks/>
    public bool EndDeleteGroup(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((bool)(results[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapHeaderAttribute("DSCredentialsHeaderValue")]
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Brareza.QUAMELIO.DS.com/DeleteGroupByName", RequestNamespace="http://Brareza.QUAMELIO.DS.com", ResponseNamespace="http://Brareza.QUAMELIO.DS.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public bool DeleteGroupByName(string name) {
        // The group name is sent as a single string element.
        object[] results = this.Invoke("DeleteGroupByName", new object[] {
                    name});
        return ((bool)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginDeleteGroupByName(string name, System.AsyncCallback callback, object asyncState) {
        // Pairs with EndDeleteGroupByName.
        return this.BeginInvoke("DeleteGroupByName", new object[] {
                    name}, callback, asyncState);
    }
    
    /// <remarks/>
    public bool EndDeleteGroupByName(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((bool)(results[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapHeaderAttribute("DSCredentialsHeaderValue")]
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Brareza.QUAMELIO.DS.com/DeleteGroups", RequestNamespace="http://Brareza.QUAMELIO.DS.com", ResponseNamespace="http://Brareza.QUAMELIO.DS.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public bool DeleteGroups(string groupIDs) {
        // groupIDs goes out as one string element, with no splitting or validation in this proxy.
        object[] results = this.Invoke("DeleteGroups", new object[] {
                    groupIDs});
        return ((bool)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginDeleteGroups(string groupIDs, System.AsyncCallback callback, object asyncState) {
        // Pairs with EndDeleteGroups, which unboxes the same single bool.
        return this.BeginInvoke("DeleteGroups", new object[] {
                    groupIDs}, callback, asyncState);
    }
    
    /// <remarks/>
    public bool EndDeleteGroups(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((bool)(results[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapHeaderAttribute("DSCredentialsHeaderValue")]
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Brareza.QUAMELIO.DS.com/RenameGroup", RequestNamespace="http://Brareza.QUAMELIO.DS.com", ResponseNamespace="http://Brareza.QUAMELIO.DS.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public bool RenameGroup(string name, int groupID) {
        // name precedes groupID, reversed relative to MoveGroup's ID-first order.
        object[] results = this.Invoke("RenameGroup", new object[] {
                    name,
                    groupID});
        return ((bool)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginRenameGroup(string name, int groupID, System.AsyncCallback callback, object asyncState) {
        // Same argument order as the synchronous RenameGroup: name, then groupID.
        return this.BeginInvoke("RenameGroup", new object[] {
                    name,
                    groupID}, callback, asyncState);
    }
    
    /// <remarks/>
    public bool EndRenameGroup(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        // Completes a BeginRenameGroup call by unboxing its single bool result.
        return ((bool)(results[0]));
    }
}
