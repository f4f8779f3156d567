/*
 * Runs one create, query and delete sequence against the COM management classes twice, first in
 * remote mode and then in local mode, and prints each call's result. Main reads the server and the
 * DS credentials from the arguments into static fields before either run. Run builds five clients
 * through Open, which sets each one up for the chosen mode. It then creates a group, a virtual
 * computer in that group and a folder, schedules the first listed job on the computer when any job
 * exists, and deletes what it made. An exception ends only that mode's run, so a failed remote run
 * still lets the local run go ahead.
 */
using System;
using Brareza.QUAMELIO.DS.COM;

// Drives the COM classes through their interfaces, as a script would: once remote, through the web
// services on TargetServer, and once local, through the Brareza.QUAMELIO.DS assembly beside this one.
// Usage: ComExample.exe [server:port] [dsUser] [dsPassword]
class ComExample
{
    /// <summary>
    /// Set once by Main and read by Open and Run in both modes.
    /// </summary>
    static string server, user, pass;

    static void Main(string[] args)
    {
        server = args.Length > 0 ? args[0] : "127.0.0.1:8080";
        user = args.Length > 1 ? args[1] : "";
        pass = args.Length > 2 ? args[2] : "";
        Run(true);
        Run(false);
    }

    // The set-up members are alike on every class but on no shared interface, so they are called
    // late-bound here, as a script calls them.
    static T Open<T>(object obj, bool remote)
    {
        // Late binding resolves these members at run time, so a class that lacks one fails at that
        // call and not at compile time.
        dynamic m = obj;
        // TargetServer must be set before Authenticate, because Authenticate throws when the
        // target is empty; the DS domain passed is always empty.
        if (remote)
        {
            m.TargetServer = server;
            m.Authenticate();
            m.DSAuthenticate(user, pass, "");
        }
        else
            m.CreateLocalInstance();
        // The cast throws InvalidCastException if the class does not implement T.
        return (T)obj;
    }

    static string Join(object[] ids)
    {
        // Formats the IDs for printing, so {5, 7} prints as "[5, 7]" and an empty array prints as
        // "[]".
        return "[" + string.Join(", ", Array.ConvertAll(ids, Convert.ToString)) + "]";
    }

    static void Run(bool remote)
    {
        string mode = remote ? "remote" : "local";
        Console.WriteLine("== {0} mode{1}", mode, remote ? " (" + server + ")" : "");
        try
        {
            IGroupManagement groups = Open<IGroupManagement>(new GroupManagement(), remote);
            IComputerManagement computers = Open<IComputerManagement>(new ComputerManagement(), remote);
            IFolderManagement folders = Open<IFolderManagement>(new FolderManagement(), remote);
            IJobManagement jobs = Open<IJobManagement>(new JobManagement(), remote);
            IScheduleManagement schedules = Open<IScheduleManagement>(new ScheduleManagement(), remote);

            string name = "ComExample " + mode;
            int groupID = groups.CreateGroup(name, -1); // -1: All Computers
            Console.WriteLine("CreateGroup -> {0}; GetGroupID -> {1}", groupID, groups.GetGroupID(name));

            // Each mode uses its own MAC address and computer name (COMEX-REMOTE or COMEX-LOCAL).
            string mac = remote ? "00:50:56:0C:0E:01" : "00:50:56:0C:0E:02";
            int computerID = computers.AddBasicVirtualComputer(groupID, "COMEX-" + mode.ToUpper(), "", "", mac, 0, "");
            Console.WriteLine("AddBasicVirtualComputer -> {0}; GetComputerIDsInGroup -> {1}",
                computerID, Join(computers.GetComputerIDsInGroup(groupID)));
            Console.WriteLine("GetComputerInfo (general) -> {0}", computers.GetComputerInfo(computerID, 2));

            int folderID = folders.CreateFolder(name, -10); // -10: All Jobs
            Console.WriteLine("CreateFolder -> {0}; GetFolderID -> {1}", folderID, folders.GetFolderID(name));

            // The empty search phrase is passed unchanged, and a schedule is made only if at least
            // one job ID comes back.
            object[] jobIDs = jobs.GetJobIDs("");
            Console.WriteLine("GetJobIDs -> {0}; GetJobIDsInFolder -> {1}", Join(jobIDs), Join(jobs.GetJobIDsInFolder("", folderID)));
            Console.WriteLine("RegisterExternalApp -> {0}", schedules.RegisterExternalApp("ComExample", "ComExample", "ComExample.exe", false));
            if (jobIDs.Length > 0)
            {
                // The unboxing cast needs the first element to be a boxed Int32.
                int scheduleID = schedules.CreateJobSchedule(computerID, (int)jobIDs[0], true, "ComExample", "");
                Console.WriteLine("CreateJobSchedule (job {0}) -> {1}", jobIDs[0], scheduleID);
                Console.WriteLine("GetComputerSchedules -> {0}", computers.GetComputerSchedules(computerID));
                Console.WriteLine("DeleteJobSchedule -> {0}", schedules.DeleteJobSchedule(scheduleID));
            }

            // Arguments are evaluated left to right, so the computer is deleted before the folder,
            // and both before the group that held the computer.
            Console.WriteLine("DeleteComputer -> {0}; DeleteFolder -> {1}; DeleteGroup -> {2}",
                computers.DeleteComputer(computerID), folders.DeleteFolder(folderID), groups.DeleteGroup(groupID));
        }
        catch (Exception e)
        {
            Console.WriteLine("{0} mode failed: {1}", mode, e.Message);
        }
    }
}
