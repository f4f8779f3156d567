/*
 * Declares the dual COM contract for job schedules, with the same connection and authentication
 * members as the other management interfaces. It schedules a job on a computer given by name or
 * ID, or on many computers at once; it also deletes schedules and registers external applications.
 */
using System.Runtime.InteropServices;

namespace Brareza.QUAMELIO.DS.COM
{
    [Guid("f460549c-d7c9-4b83-8f72-f85b9570bb42")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IScheduleManagement
    {
        string TargetServer { get; set; }
        string UserName { get; set; }
        string Password { set; }
        string DomainName { get; set; }
        void Authenticate();
        void DSAuthenticate(string username, string password, string domainname);
        void SetTimeOut(int milliseconds);
        void CreateLocalInstance();
        bool DeleteJobSchedule(int scheduleID);
        int CreateJobScheduleByName(string computerName, int jobID, bool scheduleNow, string applicationName, string scheduleAttributes);
        int CreateJobSchedule(int computerID, int jobID, bool scheduleNow, string applicationName, string scheduleAttributes);
        /// <summary>
        /// Computer and job IDs each arrive as one string rather than an array, and the object[]
        /// result reaches COM clients as a SAFEARRAY of VARIANTs.
        /// </summary>
        object[] CreateJobSchedules(string computerIDs, string jobIDs, bool scheduleNow, string applicationName, string scheduleAttributes);

        bool RegisterExternalApp(string alias, string description, string app_path, bool overwrite);
    }
}
