/*
 * Checks how the main window presents a store's folder tree. The sidebar filters which folders are
 * shown. Checking a node carries down to its children, both in the main tree and in the export
 * dialog. Icons are picked from the folder name and the container class. A file that is not a
 * store leaves the tree empty after one message box. OneFolderOfEachKind supplies one folder per
 * container class, plus Projects nested under Inbox.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static TalteLio.Tests.Ui;

namespace TalteLio.Tests
{
    public class FolderTests
    {
        static string OneFolderOfEachKind() => Store(
            Folder("Inbox", "IPF.Note", Folder("Projects", "IPF.Note")), Folder("Contacts", "IPF.Contact"), Folder("Calendar", "IPF.Appointment"),
            Folder("Tasks", "IPF.Task"), Folder("Notes", "IPF.StickyNote"), Folder("Journal", "IPF.Journal"));

        [Fact]
        public void EachSidebarButtonLeavesTheTreeWithItsKindOfFolders()
        {
            using (var form = Open(OneFolderOfEachKind()))
            {
                var sidebar = Get<OutlookStyleControls.OutlookBar>(form, "sideBar");
                var expected = new[] {
                    ("All Folders", new[] { "Inbox", "Contacts", "Calendar", "Tasks", "Notes", "Journal" }), ("Contact Folder", new[] { "Contacts" }),
                    ("Calendar Folder", new[] { "Calendar" }), ("Tasks Folder", new[] { "Tasks" }), ("Notes Folder", new[] { "Notes" }), ("Journal Folder", new[] { "Journal" }) };
                for (int button = 0; button < expected.Length; button++)
                {
                    // The click lands 10 pixels into the band of the button with index button,
                    // since the bar stacks its buttons ButtonHeight apart from the top.
                    Call(sidebar, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 10, button * sidebar.ButtonHeight + 10, 0));
                    Assert.Equal(expected[button].Item1, Get<Label>(form, "infoLabel").Text);
                    // Nodes[0] is the store's root node, and the top-level folders are its
                    // children.
                    Assert.Equal(expected[button].Item2, Get<TreeView>(form, "folderTree").Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                    // Projects is nested in Inbox, and only All Folders, button 0, keeps it in the
                    // tree.
                    Assert.Equal(button == 0 ? "Projects" : null, Node(form, "Projects")?.Text);
                }
            }
        }

        [Fact]
        public void CheckingAFolderChecksTheFoldersBelowIt()
        {
            using (var form = Open(OneFolderOfEachKind()))
            {
                TreeNode root = Get<TreeView>(form, "folderTree").Nodes[0];
                root.Checked = true;
                Assert.True(Node(form, "Projects").Checked);
                // Unchecking Inbox clears its child Projects but leaves the sibling Journal
                // checked.
                Node(form, "Inbox").Checked = false;
                Assert.False(Node(form, "Projects").Checked);
                Assert.True(Node(form, "Journal").Checked);

                InDialog<ExportOSTtoPSTData>(() => Call(form, "OnExportOstClick", null, null), dialog =>
                {
                    // The dialog's tree has nodes of its own: Projects starts checked there even
                    // though it was unchecked in the main tree.
                    TreeNode inbox = Get<TreeView>(dialog, "treeView1").Nodes[0].Nodes[0];
                    Assert.True(inbox.Nodes[0].Checked);
                    inbox.Checked = false;
                    Assert.False(inbox.Nodes[0].Checked);
                });
            }
        }

        [Fact]
        public void StandardFoldersGetTheirIcons()
        {
            using (var form = new Form1())
            {
                var icons = new[] { ("Inbox", "IPF.Note", 5), ("Outbox", "IPF.Note", 4), ("Sent Items", "IPF.Note", 10), ("Deleted Items", "IPF.Note", 3),
                    ("Calendar", "IPF.Appointment", 1), ("Contacts", "IPF.Contact", 2), ("Tasks", "IPF.Task", 9), ("Notes", "IPF.StickyNote", 8),
                    ("Journal", "IPF.Journal", 6), ("Meetings", "IPF.Appointment", 1), ("Customers", "IPF.Contact", 2), ("Ideas", "IPF.StickyNote", 8),
                    ("Log", "IPF.Journal", 6), ("Chores", "IPF.Task", 9), ("Projects", "IPF.Note", 10) };
                // Standard names get their own icons, while other names fall back on the container
                // class; a non-standard mail folder such as Projects shares index 10 with Sent
                // Items.
                Assert.Equal(icons.Select(i => i.Item3), icons.Select(i => (int)Call(form, "GetFolderImageIndex", i.Item1, i.Item2)));
            }
        }

        [Fact]
        public void AFileThatIsNoStoreShowsWhyAndListsNothing()
        {
            string path = System.IO.Path.Combine(NewFolder(), "broken.pst");
            // A four-byte file is written with the .pst extension, so opening it must fail.
            System.IO.File.WriteAllBytes(path, new byte[] { 0x21, 0x42, 0x44, 0x4E });
            // Answer starts before Open, so the error box shown while loading is answered and
            // recorded.
            using (var answers = Answer(DialogResult.OK))
            using (var form = Open(path))
            {
                Assert.Single(answers);
                Assert.Empty(Get<TreeView>(form, "folderTree").Nodes);
            }
        }
    }
}
