using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;
using static TalteLio.Tests.Ui;

namespace TalteLio.Tests
{
    public class BrowseTests
    {
        [Fact]
        public void OpeningAStoreFillsTheFolderTree()
        {
            string store = SampleStore();
            using (var form = Open(store))
            {
                // The tree has exactly one root node, and its text is the store's path as opened.
                TreeNode root = Get<TreeView>(form, "folderTree").Nodes.Cast<TreeNode>().Single();
                Assert.Equal(store, root.Text);
                Assert.Equal(new[] { "Inbox", "Contacts" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal("Projects", root.Nodes[0].Nodes[0].Text);
                // Every node shows the same icon whether or not it is selected, so clicking a
                // folder doesn't swap its image.
                Assert.All(root.Nodes.Cast<TreeNode>().Append(root.Nodes[0].Nodes[0]), n => Assert.Equal(n.ImageIndex, n.SelectedImageIndex));
                // The count matches the three folders below the root: Inbox, Projects and
                // Contacts.
                Assert.Equal(3, Get<List<clsFolderList>>(form, "folderList").Count);
            }
        }

        [Fact]
        public void SelectingAFolderListsItsItems()
        {
            using (var form = Open(SampleStore()))
            {
                var list = Select(form, "Inbox", 2);
                ListViewItem first = list.Items[0];
                // The row's columns in order are index, two flags, sender, subject and date. The
                // date uses DateTime.ToString() under the current culture, so the expectation
                // follows the machine's format.
                Assert.Equal(new[] { "0", "True", "False", "Ann Lee <ann@example.com>", "Hello", new DateTime(2024, 5, 1, 9, 30, 0).ToString() },
                    first.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
                // The list must refill for a second folder after it has shown the Inbox.
                Select(form, "Projects", 1);
            }
        }
    }
}
