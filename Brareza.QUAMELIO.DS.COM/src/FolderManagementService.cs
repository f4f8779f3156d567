/*
 * Acts as a SOAP client for the folder web service, built on SoapHttpClientProtocol. Each service
 * operation has a blocking method plus a Begin/End pair, and all three pass the same operation
 * name and arguments to the base Invoke, BeginInvoke or EndInvoke. The blocking methods carry
 * SoapHeaderAttribute, so the public DSCredentialsHeaderValue field is serialized as a SOAP header
 * on those calls. The results array from the base class holds the return value at index 0, which
 * each method casts to the operation's int or bool type.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;


/// <remarks/>
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Web.Services.WebServiceBindingAttribute(Name="FolderManagementServiceSoap", Namespace="http://Brareza.QUAMELIO.DS.com")]
public partial class FolderManagementService : System.Web.Services.Protocols.SoapHttpClientProtocol {
    
    /// <summary>
    /// Must be a public member because SoapHeaderAttribute names it by string. FolderManagement
    /// assigns it before each blocking call when DS credentials exist.
    /// </summary>
    public DSCredentialsHeader DSCredentialsHeaderValue;
    
    /// <remarks/>
    public FolderManagementService() {
        // Default endpoint on the local machine; FolderManagement.Authenticate overwrites Url with
        // the TargetServer-based address.
        this.Url = "http://localhost/Brareza.QUAMELIO.DS/FolderManagementService.asmx";
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapHeaderAttribute("DSCredentialsHeaderValue")]
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Brareza.QUAMELIO.DS.com/GetFolderID", RequestNamespace="http://Brareza.QUAMELIO.DS.com", ResponseNamespace="http://Brareza.QUAMELIO.DS.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public int GetFolderID(string folderFullName) {
        // The operation name must match the service method, and the array order must match its
        // parameters, since the arguments are serialized by position in wrapped literal form.
        object[] results = this.Invoke("GetFolderID", new object[] {
                    folderFullName});
        // Index 0 holds the SOAP return value; a fault from the service surfaces as an exception
        // from Invoke before this cast.
        return ((int)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginGetFolderID(string folderFullName, System.AsyncCallback callback, object asyncState) {
        // Starts the request without blocking; the callback and asyncState are handed to the base
        // class and returned through the IAsyncResult.
        return this.BeginInvoke("GetFolderID", new object[] {
                    folderFullName}, callback, asyncState);
    }
    
    /// <remarks/>
    public int EndGetFolderID(System.IAsyncResult asyncResult) {
        // Blocks until the request started by BeginGetFolderID completes, and re-raises any
        // failure from that request.
        object[] results = this.EndInvoke(asyncResult);
        return ((int)(results[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapHeaderAttribute("DSCredentialsHeaderValue")]
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Brareza.QUAMELIO.DS.com/CreateFolder", RequestNamespace="http://Brareza.QUAMELIO.DS.com", ResponseNamespace="http://Brareza.QUAMELIO.DS.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public int CreateFolder(string name, int parentID) {
        // Name first, then parentID, matching the service's parameter order.
        object[] results = this.Invoke("CreateFolder", new object[] {
                    name,
                    parentID});
        return ((int)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginCreateFolder(string name, int parentID, System.AsyncCallback callback, object asyncState) {
        // Same arguments and order as the blocking CreateFolder, started without waiting.
        return this.BeginInvoke("CreateFolder", new object[] {
                    name,
                    parentID}, callback, asyncState);
    }
    
    /// <remarks/>
    public int EndCreateFolder(System.IAsyncResult asyncResult) {
        // Completes a BeginCreateFolder request; results[0] is the new folder's int.
        object[] results = this.EndInvoke(asyncResult);
        return ((int)(results[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapHeaderAttribute("DSCredentialsHeaderValue")]
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Brareza.QUAMELIO.DS.com/MoveFolder", RequestNamespace="http://Brareza.QUAMELIO.DS.com", ResponseNamespace="http://Brareza.QUAMELIO.DS.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public bool MoveFolder(int folderID, int parentID) {
        // Folder ID first, then the target parent, matching the service's parameter order.
        object[] results = this.Invoke("MoveFolder", new object[] {
                    folderID,
                    parentID});
        return ((bool)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginMoveFolder(int folderID, int parentID, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("MoveFolder", new object[] {
                    folderID,
                    parentID}, callback, asyncState);
    }
    
    /// <remarks/>
    public bool EndMoveFolder(System.IAsyncResult asyncResult) {
        // Completes a BeginMoveFolder request and unboxes the service's bool.
        object[] results = this.EndInvoke(asyncResult);
        return ((bool)(results[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapHeaderAttribute("DSCredentialsHeaderValue")]
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Brareza.QUAMELIO.DS.com/DeleteFolder", RequestNamespace="http://Brareza.QUAMELIO.DS.com", ResponseNamespace="http://Brareza.QUAMELIO.DS.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public bool DeleteFolder(int folderID) {
        // Sends a single int argument; the bool result is read from index 0 below.
        object[] results = this.Invoke("DeleteFolder", new object[] {
                    folderID});
        return ((bool)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginDeleteFolder(int folderID, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("DeleteFolder", new object[] {
                    folderID}, callback, asyncState);
    }
    
    /// <remarks/>
    public bool EndDeleteFolder(System.IAsyncResult asyncResult) {
        // Completes a BeginDeleteFolder request; failures from the call surface here instead of in
        // the Begin method.
        object[] results = this.EndInvoke(asyncResult);
        return ((bool)(results[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapHeaderAttribute("DSCredentialsHeaderValue")]
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Brareza.QUAMELIO.DS.com/DeleteFolderByName", RequestNamespace="http://Brareza.QUAMELIO.DS.com", ResponseNamespace="http://Brareza.QUAMELIO.DS.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public bool DeleteFolderByName(string name) {
        // The name is sent as-is; the service alone decides how it matches a folder.
        object[] results = this.Invoke("DeleteFolderByName", new object[] {
                    name});
        return ((bool)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginDeleteFolderByName(string name, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("DeleteFolderByName", new object[] {
                    name}, callback, asyncState);
    }
    
    /// <remarks/>
    public bool EndDeleteFolderByName(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((bool)(results[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapHeaderAttribute("DSCredentialsHeaderValue")]
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Brareza.QUAMELIO.DS.com/DeleteFolders", RequestNamespace="http://Brareza.QUAMELIO.DS.com", ResponseNamespace="http://Brareza.QUAMELIO.DS.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public bool DeleteFolders(string folderIDs) {
        // The ID list travels as one string argument; its format is decided entirely by the
        // service.
        object[] results = this.Invoke("DeleteFolders", new object[] {
                    folderIDs});
        return ((bool)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginDeleteFolders(string folderIDs, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("DeleteFolders", new object[] {
                    folderIDs}, callback, asyncState);
    }
    
    /// <remarks/>
    public bool EndDeleteFolders(System.IAsyncResult asyncResult) {
        // Completes a BeginDeleteFolders request and returns the bool at index 0.
        object[] results = this.EndInvoke(asyncResult);
        return ((bool)(results[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapHeaderAttribute("DSCredentialsHeaderValue")]
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://Brareza.QUAMELIO.DS.com/RenameFolder", RequestNamespace="http://Brareza.QUAMELIO.DS.com", ResponseNamespace="http://Brareza.QUAMELIO.DS.com", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public bool RenameFolder(int folderID, string name) {
        // Folder ID first, then the new name, matching the service's parameter order.
        object[] results = this.Invoke("RenameFolder", new object[] {
                    folderID,
                    name});
        return ((bool)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginRenameFolder(int folderID, string name, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("RenameFolder", new object[] {
                    folderID,
                    name}, callback, asyncState);
    }
    
    /// <remarks/>
    public bool EndRenameFolder(System.IAsyncResult asyncResult) {
        // Completes a BeginRenameFolder request; the IAsyncResult must be the one returned by that
        // Begin call.
        object[] results = this.EndInvoke(asyncResult);
        return ((bool)(results[0]));
    }
}
