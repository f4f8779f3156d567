/*
 * Tests computer groups, mostly through the service class GroupManagementService and once through
 * GroupManagement directly. Groups are built under the root id -1, and lookups by backslash path
 * show where each group ended up after create, move, rename or delete. Refused requests show up in
 * one of three ways: a return of 0 or false, or a SOAP fault whose message is read with the fault
 * helper from ComputerTests. The per-instance tag keeps group names apart between tests, since
 * groups of one name can't sit side by side.
 */
using System;
using Brareza.DSSDK;
using Brareza.QUAMELIO.DS;
using Xunit;

namespace Brareza.Tests
{
    // inside the namespace: the 003 service classes, not the SOAP client proxies of the same names (002, global namespace)
    using Brareza.QUAMELIO.DS.Web;

    // Computer groups through the web service class, as ComputerTests; group names are unique per test.
    public class GroupTests
    {
        readonly GroupManagementService service = new GroupManagementService();
        readonly string tag = Guid.NewGuid().ToString("N").Substring(0, 10);

        [Fact]
        public void CreateGroupThroughTheApiIsFoundByItsPath()
        {
            // The same create-and-lookup through GroupManagement, without the web service class.
            GroupManagement groups = new GroupManagement();
            int parent = groups.CreateGroup("P" + tag, -1);
            int child = groups.CreateGroup("C" + tag, parent);
            Assert.True(Group.IsGroupId(parent) && !Group.IsSystemGroupId(parent));
            Assert.Equal(child, groups.GetGroupID("P" + tag + "\\C" + tag));
        }

        [Fact]
        public void GetGroupIDResolvesAPathFromAllComputers()
        {
            int a = service.CreateGroup("A" + tag, -1);
            int b = service.CreateGroup("B" + tag, a);
            Assert.Equal(b, service.GetGroupID("A" + tag + "\\B" + tag));
            // A path may also begin with "All Computers" and still reach the same group.
            Assert.Equal(b, service.GetGroupID("All Computers\\A" + tag + "\\B" + tag));
            Assert.Equal(a, service.GetGroupID("A" + tag));
            // A group is found only by its full path, so the bare name of a subgroup gives 0.
            Assert.Equal(0, service.GetGroupID("B" + tag));
            Assert.Equal(0, service.GetGroupID("A" + tag + "\\C" + tag));
        }

        [Fact]
        public void CreateGroupRefusesANameTakenBesideItAndNewComputersAsParent()
        {
            int a = service.CreateGroup("A" + tag, -1);
            // New group ids fall in 1..1000000, below the folder range that starts at 1000001 in
            // IdRangeTests.
            Assert.InRange(a, 1, 1000000);
            Assert.Equal(0, service.CreateGroup("A" + tag, -1));
            // The same name is allowed under another parent, and the new id is larger than the
            // first.
            Assert.True(service.CreateGroup("A" + tag, a) > a);
            // -7 can't be a parent; the fault names parentID.
            Assert.Contains("parentID", ComputerTests.Fault(() => service.CreateGroup("B" + tag, -7)));
        }

        [Fact]
        public void MoveGroupTakesItsSubGroupsAlong()
        {
            int a = service.CreateGroup("A" + tag, -1), b = service.CreateGroup("B" + tag, a), c = service.CreateGroup("C" + tag, b);
            int d = service.CreateGroup("D" + tag, -1);
            Assert.True(service.MoveGroup(b, d));
            Assert.Equal(c, service.GetGroupID("D" + tag + "\\B" + tag + "\\C" + tag));
            Assert.Equal(0, service.GetGroupID("A" + tag + "\\B" + tag));
            // c now lies under d (d\b\c), so moving d under c would put it below itself and
            // returns false.
            Assert.False(service.MoveGroup(d, c));
            // -1 as the target moves the group to the top level, where its bare name finds it.
            Assert.True(service.MoveGroup(b, -1));
            Assert.Equal(b, service.GetGroupID("B" + tag));
            Assert.Contains("groupID", ComputerTests.Fault(() => service.MoveGroup(-1, d)));
        }

        [Fact]
        public void RenameGroupGivesItTheNewNameUnlessASiblingHasIt()
        {
            int a = service.CreateGroup("A" + tag, -1);
            service.CreateGroup("B" + tag, -1);
            // RenameGroup takes the name first and the id second, the reverse of RenameFolder.
            Assert.True(service.RenameGroup("A2" + tag, a));
            Assert.Equal(a, service.GetGroupID("A2" + tag));
            Assert.Equal(0, service.GetGroupID("A" + tag));
            Assert.False(service.RenameGroup("B" + tag, a));
            // An id that can't be renamed gives false here, not a fault.
            Assert.False(service.RenameGroup("X" + tag, -7));
        }

        [Fact]
        public void DeleteGroupsRemovesThemWithTheirSubGroupsAndComputers()
        {
            ComputerManagementService computers = new ComputerManagementService();
            int a = service.CreateGroup("A" + tag, -1), b = service.CreateGroup("B" + tag, a);
            // The computer sits two levels down, in b, so the deletion of a must reach it through
            // b.
            int computer = computers.AddBasicVirtualComputer(b, "PC" + tag, null, null, "", 0, null);
            Assert.True(service.DeleteGroup(a));
            Assert.Equal(0, service.GetGroupID("A" + tag));
            Assert.Equal(0, computers.GetComputerID("PC" + tag, 1));

            service.CreateGroup("C" + tag, -1);
            Assert.True(service.DeleteGroupByName("C" + tag));
            Assert.Equal(0, service.GetGroupID("C" + tag));
            // A name that no longer exists gives false, not a fault.
            Assert.False(service.DeleteGroupByName("C" + tag));

            int d = service.CreateGroup("D" + tag, -1), e = service.CreateGroup("E" + tag, -1);
            Assert.True(service.DeleteGroups(d + "," + e));
            // Each missing group gives 0, so the sum is 0 only when both are gone.
            Assert.Equal(0, service.GetGroupID("D" + tag) + service.GetGroupID("E" + tag));
            Assert.Contains("groupIDs", ComputerTests.Fault(() => service.DeleteGroups("")));
        }
    }
}
