/*
 * Checks role-based security, which once switched on is seen by every new Group instance. The flag
 * can be switched on by any instance, but only an instance that has authenticated can switch it
 * off again. IdRangeTests checks that group, folder and job ids come from separate ranges.
 */
using Brareza.DSSDK;
using Brareza.DSSDK.Security;
using Xunit;

namespace Brareza.Tests
{
    // Runs against the database stand-in (stubs/sqlserver), whose seed has the administrator 'Administrator' / 'admin'.
    public class SecurityTests
    {
        [Fact]
        public void SecurityOffLetsCallsThroughAndOnOnlyTheRightPasswordPasses()
        {
            // Never authenticated, so it can enable security but not disable it.
            Group anonymous = new Group();
            Assert.False(anonymous.IsSecurityEnabled());
            Assert.True(anonymous.EnableSecurity());
            try
            {
                Assert.True(anonymous.IsSecurityEnabled());
                Assert.Throws<RbsSecurityException>(() => anonymous.DisableSecurity());

                Group wrong = new Group();
                // A wrong password gives false rather than an exception, and the instance stays
                // unable to disable.
                Assert.False(wrong.Authenticate("Administrator", "not-the-password"));
                Assert.Throws<RbsSecurityException>(() => wrong.DisableSecurity());

                Group admin = new Group();
                Assert.True(admin.Authenticate("Administrator", "admin"));
                Assert.True(admin.DisableSecurity());
                Assert.False(admin.IsSecurityEnabled());
            }
            finally
            {
                // Turns security off again even when an assertion fails, since other tests expect
                // it off.
                Group admin = new Group();
                if (admin.IsSecurityEnabled() && admin.Authenticate("Administrator", "admin"))
                    admin.DisableSecurity();
            }
        }
    }

    public class IdRangeTests
    {
        /// <summary>
        /// Groups at 1 and -1, folders at 1000001 and -10, jobs at 2000001; 3000001 is in none of
        /// the three.
        /// </summary>
        [Theory]
        [InlineData(1, true, false, false)]
        [InlineData(-1, true, false, false)]
        [InlineData(1000001, false, true, false)]
        [InlineData(-10, false, true, false)]
        [InlineData(2000001, false, false, true)]
        [InlineData(3000001, false, false, false)]
        public void GroupFolderAndJobIdsAreToldApart(int id, bool group, bool folder, bool job)
        {
            Assert.Equal(group, Group.IsGroupId(id));
            Assert.Equal(folder, Folder.IsFolderId(id));
            Assert.Equal(job, Job.IsJobId(id));
        }
    }
}
