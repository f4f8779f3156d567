/*
 * Declares the dual COM contract for folders, with the same connection, credential and
 * authentication members as the other management interfaces; a folder is found by full name,
 * created under a parent ID, and moved, renamed or deleted.
 */
using System.Runtime.InteropServices;

namespace Brareza.QUAMELIO.DS.COM
{
    [Guid("e2a57dc8-25ef-40c7-a91e-71e92cfc1b26")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IFolderManagement
    {
        string TargetServer { get; set; }
        string UserName { get; set; }
        string Password { set; }
        string DomainName { get; set; }
        void Authenticate();
        void DSAuthenticate(string username, string password, string domainname);
        void SetTimeOut(int milliseconds);
        void CreateLocalInstance();
        int GetFolderID(string folderFullName);
        int CreateFolder(string name, int parentID);
        bool MoveFolder(int folderID, int parentID);
        bool DeleteFolder(int folderID);
        bool DeleteFolderByName(string name);
        /// <summary>
        /// The IDs arrive as one string rather than an array.
        /// </summary>
        bool DeleteFolders(string folderIDs);
        bool RenameFolder(int folderID, string name);
    }
}
