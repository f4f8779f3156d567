/*
 * Declares the dual COM contract through which clients manage computer records: connection and
 * credential properties, authentication and timeout calls, then lookup, creation, move, delete,
 * rename and schedule queries. Per the Utilities.EX_WEB message, a caller sets TargetServer and
 * calls Authenticate(), or calls CreateLocalInstance(), before using the other methods. Many
 * operations come in pairs: one takes a numeric computer ID, the other a search phrase plus a
 * search type in its place.
 */
using System;
using System.Runtime.InteropServices;

namespace Brareza.QUAMELIO.DS.COM
{
    /// <summary>
    /// Because the interface is dual, clients can bind through IDispatch or the vtable, so member
    /// order fixes slot positions; inserting or reordering members breaks compiled clients, and the
    /// Guid must stay unchanged.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("80099267-bcd4-4d06-a9a2-35d0a97e0398")]
    public interface IComputerManagement
    {
        string TargetServer { get; set; }
        string UserName { get; set; }
        /// <summary>
        /// The property has no getter, so a client can supply the password but can never read it
        /// back.
        /// </summary>
        string Password { set; }
        string DomainName { get; set; }
        void Authenticate();
        void DSAuthenticate(string username, string password, string domainname);
        void SetTimeOut(int milliseconds);
        void CreateLocalInstance();
        int GetComputerID(string computerSearchPhrase, int computerSearchType);
        int AddVirtualComputer(int groupID, string computerName, string assetTag, string serialNumber, string macAddress, int domainMembership, string domain, string preferredServer, string preferredTree, string ndsContext, string userName, bool loginToTree, bool runScripts, string osUser, string osOrganization, string osKey);
        int AddBasicVirtualComputer(int groupID, string computerName, string assetTag, string serialNumber, string macAddress, int domainMembership, string domain);
        string GetComputerInfoByAttribute(string computerSearchPhrase, int computerSearchType, int filterType);
        string GetComputerInfo(int computerID, int filterType);
        bool MoveComputerByGroupName(string computerSearchPhrase, int computerSearchType, string groupSearchPhrase);
        bool MoveComputerByAttribute(string computerSearchPhrase, int computerSearchType, int groupID);
		bool MoveComputer(int computerID, int groupID);
		bool DeleteComputerByAttribute(string computerSearchPhrase, int computerSearchType);
        bool DeleteComputer(int computerID);
        /// <summary>
        /// Returning object[] means COM clients receive a SAFEARRAY of VARIANTs.
        /// </summary>
        object[] GetComputerList(string computerSearchPhrase);
		string GetSchedulesByAttribute(string computerSearchPhrase, int computerSearchType);
		string GetComputerSchedules(int computerID);
		bool RenameComputerByAttribute(string computerSearchPhrase, int computerSearchType, string computerName);
		bool RenameComputer(int computerID, string computerName);
        object[] GetComputerIDsInGroup(int groupID);
    }
}
