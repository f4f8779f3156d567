/*
 * Declares the dual COM contract for jobs, with the same connection and authentication members as
 * the other management interfaces. Jobs are listed by search phrase, task filter or folder, then
 * read, created, updated, moved, renamed, described or deleted by numeric job ID.
 */
using System;
using System.Runtime.InteropServices;

namespace Brareza.QUAMELIO.DS.COM
{
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("0e409b00-d29a-44e0-b853-26124fd4df74")]
    public interface IJobManagement
    {
        string TargetServer { get; set; }
        string UserName { get; set; }
        string Password { set; }
        string DomainName { get; set; }
        void Authenticate();
        void DSAuthenticate(string username, string password, string domainname);
        void SetTimeOut(int milliseconds);
        void CreateLocalInstance();
        /// <summary>
        /// Returning object[] means COM clients receive a SAFEARRAY of VARIANTs that script clients
        /// can enumerate.
        /// </summary>
        object[] GetJobIDs(string jobSearchPhrase);
        string GetJobInfo(int jobID);
        bool DeleteJob(int jobID);
        bool DeleteJobs(string jobIDs);
        bool RenameJob(int jobID, string newName);
        string GetJobSchedules(int jobID);
		bool SetJobDescription(int jobID, string description);

        object[] GetJobIDsByTask(string taskTypeFilter, string jobSearchPhrase, int folderID);
        object[] GetJobIDsInFolder(string jobSearchPhrase, int folderID);
        bool MoveJob(int jobID, int folderID);
        bool MoveJobs(string jobIDs, int folderID);
        string GetJob(int jobID);
        /// <summary>
        /// CreateJob returns an int, while UpdateJob returns only a bool for success or failure.
        /// </summary>
        int CreateJob(string jobData);
        bool UpdateJob(string jobData);



    }
}
