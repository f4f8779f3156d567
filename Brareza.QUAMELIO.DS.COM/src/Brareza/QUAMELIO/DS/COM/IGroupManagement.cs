/*
 * Declares the dual COM contract for groups, with the same connection, credential and
 * authentication members as the other management interfaces, plus lookup, creation under a parent,
 * move, rename and deletion.
 */
using System;
using System.Runtime.InteropServices;

namespace Brareza.QUAMELIO.DS.COM
{
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("0dda6703-26eb-4839-88bc-cff25a0d3ed8")]
    public interface IGroupManagement
    {
        string TargetServer { get; set; }
        string UserName { get; set; }
        string Password { set; }
        string DomainName { get; set; }
        void Authenticate();
        void DSAuthenticate(string username, string password, string domainname);
        void SetTimeOut(int milliseconds);
        void CreateLocalInstance();
        int GetGroupID(string groupSearchPhrase);
        int CreateGroup(string name, int parentID);
        bool MoveGroup(int groupID, int parentID);
        bool DeleteGroup(int groupID);
        bool DeleteGroupByName(string name);
        bool DeleteGroups(string groupIDs);
        /// <summary>
        /// The new name comes before the group ID, which is the reverse of RenameFolder's order, so
        /// argument order cannot be copied between these interfaces.
        /// </summary>
        bool RenameGroup(string name, int groupID);
    }
}
