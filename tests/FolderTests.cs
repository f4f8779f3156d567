/*
 * Tests the folder web methods of FolderManagementService by calling the service class in this
 * process rather than over SOAP. Each test builds its own tree under a top folder from Top, which
 * carries a per-instance tag so that names never clash between tests. The test then checks the
 * result through GetFolderID paths or error messages, and deletes the top folder at the end. The
 * constructor puts the administrator credentials on the service before any call. Fault gives the
 * web method a request context for one call, which lets a test read the message of the
 * SoapException it throws.
 */
using System;
using System.IO;
using System.Web;
using System.Web.Services.Protocols;
using Brareza.DSSDK;
using Xunit;

namespace Brareza.Tests
{
    // The web service classes, not the SOAP client ones of the same names that 002 declares outside any namespace.
    using FolderManagementService = Brareza.QUAMELIO.DS.Web.FolderManagementService;
    using DSCredentialsHeader = Brareza.QUAMELIO.DS.Web.DSCredentialsHeader;

    // Job folders through FolderManagementService, against the database stand-in.
    public class FolderTests
    {
        private readonly FolderManagementService m_service = new FolderManagementService();
        /// <summary>
        /// Ten hex characters of a new GUID; xUnit builds a new instance for each test, so every
        /// test gets its own suffix for top-level names.
        /// </summary>
        private readonly string m_tag = Guid.NewGuid().ToString("N").Substring(0, 10);

        public FolderTests()
        {
            // The header lives on this service instance, so every call a test makes through
            // m_service carries it.
            m_service.dsCredentials = new DSCredentialsHeader { Username = "Administrator", Password = "admin" };
        }

        // The message of the SOAP fault a web method throws; the method reads the request's address, so a
        // request context is set for the call.
        internal static string Fault(Action call)
        {
            // A loopback address is enough for the request the method reads; the finally clears
            // the context so later code does not run with it.
            HttpContext.Current = new HttpContext(new HttpRequest("", "http://127.0.0.1/Brareza.QUAMELIO.DS/Service.asmx", ""), new HttpResponse(TextWriter.Null));
            try { return Assert.Throws<SoapException>(call).Message; }
            finally { HttpContext.Current = null; }
        }

        /// <summary>
        /// Creates a tagged folder under -10 and checks that the id is a folder id but not a system
        /// one before a test builds on it, e.g. "Path" becomes "Path" plus the ten-character tag.
        /// </summary>
        private int Top(string name)
        {
            int id = m_service.CreateFolder(name + m_tag, -10);
            Assert.True(Folder.IsFolderId(id) && !Folder.IsSystemFolderId(id));
            return id;
        }

        [Fact]
        public void FolderPathResolvesToItsId()
        {
            int top = Top("Path");
            int child = m_service.CreateFolder("Child", top);

            Assert.Equal(child, m_service.GetFolderID("Path" + m_tag + "\\Child"));
            // The lookup is case-sensitive, so "child" does not match "Child", and the tests
            // expect -10 when nothing matches.
            Assert.Equal(-10, m_service.GetFolderID("Path" + m_tag + "\\child"));
            // A trailing backslash leaves an empty last segment, which also gives -10.
            Assert.Equal(-10, m_service.GetFolderID("Path" + m_tag + "\\Child\\"));
            m_service.DeleteFolder(top);
        }

        [Fact]
        public void FolderIsCreatedUnderItsParentOnly()
        {
            int top = Top("Create");
            int child = m_service.CreateFolder("Child", top);
            Assert.NotEqual(0, child);
            // A second folder with the same name under the same parent gives 0 rather than a new
            // id or a fault.
            Assert.Equal(0, m_service.CreateFolder("Child", top));
            // A parent id that names no folder faults instead, with a message that mentions
            // parentID.
            Assert.Contains("parentID", Fault(() => m_service.CreateFolder("Orphan", 1999999)));
            m_service.DeleteFolder(top);
        }

        [Fact]
        public void FolderMovesElsewhereButNotBelowItself()
        {
            int from = Top("From"), to = Top("To");
            int moving = m_service.CreateFolder("Moving", from);
            int below = m_service.CreateFolder("Below", moving);

            Assert.True(m_service.MoveFolder(moving, to));
            Assert.Equal(below, m_service.GetFolderID("To" + m_tag + "\\Moving\\Below"));
            Assert.Equal(-10, m_service.GetFolderID("From" + m_tag + "\\Moving"));
            // Moving is refused with false when the target is the moved folder's own subfolder;
            // `below` now sits under `moving`.
            Assert.False(m_service.MoveFolder(moving, below));
            // 1000001 lies in the folder range (see IdRangeTests) but is refused here with an
            // "Invalid parameter" fault.
            Assert.Contains("Invalid parameter", Fault(() => m_service.MoveFolder(1000001, to)));
            // DeleteFolders takes the ids as one comma-separated string.
            m_service.DeleteFolders(from + "," + to);
        }

        [Fact]
        public void FolderIsRenamedAndABlankNameBecomesNewFolder()
        {
            int top = Top("Rename");
            int child = m_service.CreateFolder("Old", top);

            Assert.True(m_service.RenameFolder(child, "New"));
            Assert.Equal(child, m_service.GetFolderID("Rename" + m_tag + "\\New"));
            // A name of only spaces is still accepted, and the folder is then found as "New
            // Folder".
            Assert.True(m_service.RenameFolder(child, "   "));
            Assert.Equal(child, m_service.GetFolderID("Rename" + m_tag + "\\New Folder"));
            m_service.DeleteFolder(top);
        }

        [Fact]
        public void FoldersAreDeletedWithWhatTheyHold()
        {
            int one = Top("One"), two = Top("Two"), three = Top("Three");
            int nested = m_service.CreateFolder("Nested", one);
            // A job placed in the nested folder shows that deleting the top folder removes its
            // contents two levels down.
            int job = new Job().Add("In nested " + m_tag, "", nested);

            Assert.True(m_service.DeleteFolder(one));
            Assert.Equal(-10, m_service.GetFolderID("One" + m_tag));
            Assert.False(new Folder().Load(nested));
            // The job's data set comes back with no rows once its folder is gone.
            Assert.Equal(0, new Job().Load(job).Tables[0].Rows.Count);

            Assert.True(m_service.DeleteFolderByName("Two" + m_tag));
            Assert.Equal(-10, m_service.GetFolderID("Two" + m_tag));
            // Deleting by a name that no longer exists faults, whereas GroupManagementService
            // returns false in that case.
            Assert.Contains("Cannot find the folder", Fault(() => m_service.DeleteFolderByName("Two" + m_tag)));

            Assert.True(m_service.DeleteFolders(three.ToString()));
            Assert.Equal(-10, m_service.GetFolderID("Three" + m_tag));
            // The list holds an id already deleted and 1000002; the resulting fault mentions a
            // system folder.
            Assert.Contains("system folder", Fault(() => m_service.DeleteFolders(three + ",1000002")));
        }
    }
}
