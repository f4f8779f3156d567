/*
 * Exercises schedule creation and deletion through the web service classes against a live database
 * and engine. Each test makes fresh computers, jobs and application aliases with random suffixes,
 * acts through ScheduleManagementService, then reads the schedules XML back from the job or
 * computer service. Engine notifications are checked by taking the request log's length before the
 * action and scanning only what was appended after it, so EngineLogLength must be called before
 * the call under test.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Xml;
using Brareza.DSSDK;
using Xunit;

namespace Brareza.Tests
{
    using Brareza.QUAMELIO.DS.Web;

    // Schedules and external applications through the web service classes: the database stand-in
    // (stubs/sqlserver) and the engine stand-in (stubs/engine; its requests log is ENGINE_LOG, else the
    // default of stubs/engine/start.sh) run.
    public class ScheduleTests
    {
        /// <summary>
        /// Read once when the class is initialised, so changing ENGINE_LOG later in a run has no
        /// effect.
        /// </summary>
        static readonly string EngineLog = Environment.GetEnvironmentVariable("ENGINE_LOG") ?? "/tmp/engine-standin/requests.log";
        /// <summary>
        /// The trailing newline matters: EngineGot compares each log entry plus "\n" with this text
        /// exactly.
        /// </summary>
        const string CheckSchedules = "Request=CheckSchedules\nCheck-All=Yes\n";
        /// <summary>
        /// The listings must report this start time in the form yyyy-MM-ddTHH:mm:ss with seconds
        /// zero.
        /// </summary>
        const string Attributes = "<Schedule_Attributes><Schedule_Attribute_Table><start_time>2031-05-06 07:08</start_time>"
            + "<recurrence_value>2</recurrence_value><recurrence_type>hours</recurrence_type></Schedule_Attribute_Table></Schedule_Attributes>";

        static string Unique(string prefix)
        {
            // A GUID in "N" form is 32 hex digits, and 10 are kept, so Unique("app") gives "app"
            // followed by 10 hex digits. This keeps names from colliding across tests that share
            // the database.
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 10);
        }

        static DSCredentialsHeader Credentials()
        {
            DSCredentialsHeader header = new DSCredentialsHeader();
            header.Username = "Administrator";
            header.Password = "admin";
            return header;
        }

        static ScheduleManagementService Schedules()
        {
            ScheduleManagementService service = new ScheduleManagementService();
            service.dsCredentials = Credentials();
            return service;
        }

        static int NewComputer(string name)
        {
            // The assert fails the test at once if Add does not return a valid computer id.
            int id = new Computer().Add(-1, name, "", "", AxConfiguration.DomainMembership.NotSet, "", new NetwareSettings(), new OSLicense());
            Assert.True(Computer.IsComputerId(id));
            return id;
        }

        static int NewJob(string name)
        {
            int id = new Job().Add(name, "", -10);
            Assert.True(Job.IsJobId(id));
            return id;
        }

        static string NewApplication()
        {
            string alias = Unique("app");
            // Registration must succeed here, because registering an alias a second time returns
            // false.
            Assert.True(Schedules().RegisterExternalApp(alias, "scheduling tests", "/usr/bin/env", false));
            return alias;
        }

        // "computer_id computer_name event_id start_time" of the schedule in the schedules XML, null if absent.
        static string Listed(string xml, int scheduleId)
        {
            XmlDocument document = new XmlDocument();
            document.LoadXml(xml);
            // The XPath matches the Schedule row whose schedule_id child text equals the id.
            // SelectSingleNode gives null when no row matches, and Listed then returns null.
            XmlNode row = document.SelectSingleNode("/Schedules/Schedule[schedule_id='" + scheduleId + "']");
            // start_time is cut to its first 19 characters so that only date and time to the
            // second are compared. A missing start_time leaves the last field empty, giving a
            // trailing space.
            return row == null ? null : row["computer_id"].InnerText + " " + row["computer_name"].InnerText + " "
                + row["event_id"].InnerText + " " + (row["start_time"] == null ? "" : row["start_time"].InnerText.Substring(0, 19));
        }

        static long EngineLogLength()
        {
            // An absent log counts as length 0, so once the engine creates the file, EngineGot
            // scans it from the start.
            return File.Exists(EngineLog) ? new FileInfo(EngineLog).Length : 0;
        }

        // True when the engine stand-in records the request after the given log position (within 5 s).
        static bool EngineGot(long from, string request)
        {
            // 50 tries with a 100 ms sleep each give a wait of roughly five seconds.
            for (int i = 0; i < 50; i++)
            {
                // Sharing ReadWrite lets the log be read while the engine still holds it open for
                // appending.
                if (File.Exists(EngineLog))
                    using (FileStream stream = new FileStream(EngineLog, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        // Starting at the saved offset stops requests logged by earlier actions
                        // from matching.
                        stream.Seek(from, SeekOrigin.Begin);
                        string text = new StreamReader(stream, Encoding.Default).ReadToEnd();
                        // Requests are separated by blank lines, and a match needs the whole entry
                        // to be equal, not merely to contain the text.
                        foreach (string entry in text.Split(new string[] { "\n\n" }, StringSplitOptions.RemoveEmptyEntries))
                            if (entry + "\n" == request)
                                return true;
                    }
                Thread.Sleep(100);
            }
            return false;
        }

        [Fact]
        public void JobScheduledOnTwoComputersIsListedWithBoth()
        {
            string name1 = Unique("sched-a-"), name2 = Unique("sched-b-");
            int computer1 = NewComputer(name1), computer2 = NewComputer(name2), job = NewJob(Unique("job-"));

            // Computer ids go as one comma-separated string. The asserts below expect one id per
            // computer, in the same order.
            int[] ids = Schedules().CreateJobSchedules(computer1 + "," + computer2, job.ToString(), false, NewApplication(), Attributes);

            Assert.Equal(2, ids.Length);
            JobManagementService jobs = new JobManagementService();
            jobs.dsCredentials = Credentials();
            string xml = jobs.GetJobSchedules(job);
            Assert.Equal(computer1 + " " + name1 + " " + job + " 2031-05-06T07:08:00", Listed(xml, ids[0]));
            Assert.Equal(computer2 + " " + name2 + " " + job + " 2031-05-06T07:08:00", Listed(xml, ids[1]));
        }

        [Fact]
        public void JobScheduledByComputerNameShowsInItsSchedulesAndTheEngineIsTold()
        {
            string name = Unique("sched-c-");
            int computer = NewComputer(name), job = NewJob(Unique("job-"));
            string application = NewApplication();
            long logStart = EngineLogLength();

            // No attributes are given here, so the test expects a start time within five minutes
            // of now.
            int id = Schedules().CreateJobScheduleByName(name, job, true, application, "");

            Assert.True(Schedule.IsScheduleId(id));
            Assert.True(EngineGot(logStart, CheckSchedules));
            ComputerManagementService computers = new ComputerManagementService();
            computers.dsCredentials = Credentials();
            string listed = Listed(computers.GetComputerSchedules(computer), id);
            Assert.StartsWith(computer + " " + name + " " + job + " ", listed);
            // The listed start time is the last 19 characters of the string from Listed.
            Assert.True(Math.Abs((DateTime.Parse(listed.Substring(listed.Length - 19)) - DateTime.Now).TotalMinutes) < 5);
        }

        [Fact]
        public void DeletedScheduleIsGoneAndTheEngineIsTold()
        {
            int computer = NewComputer(Unique("sched-d-")), job = NewJob(Unique("job-"));
            ScheduleManagementService schedules = Schedules();
            int id = schedules.CreateJobSchedule(computer, job, false, NewApplication(), Attributes);
            Assert.True(Schedule.IsScheduleId(id));
            long logStart = EngineLogLength();

            Assert.True(schedules.DeleteJobSchedule(id));

            // Deletion is logged with the schedule's computer id as ID0, not the schedule id.
            Assert.True(EngineGot(logStart, "Request=DeletedSchedule\nID0=" + computer + "\n"));
            JobManagementService jobs = new JobManagementService();
            Assert.Null(Listed(jobs.GetJobSchedules(job), id));
            // A second delete of the same id returns false instead of throwing.
            Assert.False(schedules.DeleteJobSchedule(id));
        }

        [Fact]
        public void RegisteredApplicationMaySchedule()
        {
            int computer = NewComputer(Unique("sched-e-")), job = NewJob(Unique("job-"));
            string alias = Unique("app");
            ScheduleManagementService schedules = Schedules();
            // ComputerTests.Fault returns the fault text. Scheduling with an alias that is not yet
            // registered is rejected.
            Assert.Contains("The application must already be registered with DS.",
                ComputerTests.Fault(() => schedules.CreateJobSchedule(computer, job, true, alias, "")));

            Assert.True(schedules.RegisterExternalApp(alias, "registered by a test", "/usr/bin/env", false));
            Assert.False(schedules.RegisterExternalApp(alias, "registered again", "/usr/bin/env", false));

            int id = schedules.CreateJobSchedule(computer, job, true, alias, "");
            Assert.True(Schedule.IsScheduleId(id));
            // The schedule row's app_id must equal the one stored for the alias when it was
            // registered.
            Assert.Equal(Convert.ToInt32(Sql.Scalar("SELECT app_id FROM external_application WHERE alias = @p0", alias)),
                Convert.ToInt32(Sql.Scalar("SELECT app_id FROM schedule_info WHERE schedule_id = @p0", id)));
            // An alias of only whitespace counts as empty.
            Assert.Contains("Alias name can not be empty.", ComputerTests.Fault(() => schedules.RegisterExternalApp(" ", "no alias", "", false)));
        }
    }
}
