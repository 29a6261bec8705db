using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using MimeKit;
using Xunit;
using static TalteLio.Tests.Ui;

namespace TalteLio.Tests
{
    public class ExportItemsTests
    {
        /// <summary>
        /// Each Inbox mail has two recipients and a notes.txt attachment holding "attached". The
        /// first mail is "Hello" and the rest are "Mail 1", "Mail 2" and so on. Sent Items holds
        /// one more mail, so an Inbox export must never contain "Sent one".
        /// </summary>
        static string SampleStore(int mails = 2) => Store(
            Folder("Inbox", "IPF.Note", Enumerable.Range(0, mails).Select(i => Mail(i == 0 ? "Hello" : "Mail " + i,
                new XElement("to", new XAttribute("name", "Bob"), new XAttribute("email", "bob@example.com")),
                new XElement("to", new XAttribute("name", "Dee"), new XAttribute("email", "dee@example.com")),
                new XElement("attachment", new XAttribute("name", "notes.txt"), Convert.ToBase64String(Encoding.ASCII.GetBytes("attached")))))),
            Folder("Sent Items", "IPF.Note", Mail("Sent one")));

        /// <summary>Opens Export items from the main window on the listed items, chooses the format and the items, and converts.</summary>
        static string Export(Form1 form, string formatRadio, string itemsRadio = null, string destination = null, List<string> shown = null, List<string> statuses = null)
        {
            // Each call gets a fresh folder by default, so file counts from earlier exports in the
            // same test don't add up.
            destination = destination ?? NewFolder();
            bool convertAgain = false;
            // Every message box raised while the dialog runs is answered OK and recorded in
            // answers.
            using (var answers = Answer(DialogResult.OK))
            {
                InDialog<RightExportItems>(() => Call(form, "OnExportItemsClick", null, null), dialog =>
                {
                    Set(dialog, "folderPath", destination);
                    Get<RadioButton>(dialog, formatRadio).Checked = true;
                    if (itemsRadio != null) Get<RadioButton>(dialog, itemsRadio).Checked = true;
                    // The handler is attached before LoadData so that every status text set during
                    // the conversion is caught.
                    Get<Label>(dialog, "lblStatus").TextChanged += (sender, e) => statuses?.Add(((Label)sender).Text);
                    dialog.LoadData(null, null);
                    // This is read after the conversion ends: the convert button must be enabled
                    // again, or a second export from the same dialog is impossible.
                    convertAgain = Get<Button>(dialog, "btnConvert").Enabled;
                });
                shown?.AddRange(answers);
            }
            Assert.True(convertAgain);
            // The exporter writes into a subfolder named after the source folder.
            return Path.Combine(destination, "Inbox");
        }

        static MimeMessage Parse(string path) => MimeMessage.Load(path);

        [Fact]
        public void PstOpensAgainInTheProgramWithTheItems()
        {
            using (var form = Open(SampleStore()))
            {
                Select(form, "Inbox", 2);
                string folder = Export(form, "rdOST");
                // The PST export writes source.pst directly in the destination, next to where the
                // Inbox folder would be.
                AssertStandardFolders(Path.Combine(Path.GetDirectoryName(folder), "source.pst"));
                using (var exported = Open(Path.Combine(Path.GetDirectoryName(folder), "source.pst")))
                {
                    // The copied folder's name ends in "Inbox" but differs from the new store's
                    // own Inbox, so it is found by that rule.
                    TreeNode inbox = Get<TreeView>(exported, "folderTree").Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text.EndsWith("Inbox") && n.Text != "Inbox");
                    var list = Select(exported, inbox.Text, 2);
                    // Subitem 4 is the subject column. The order is index, flag, flag, sender,
                    // subject, date, as in BrowseTests.
                    Assert.Equal(new[] { "Hello", "Mail 1" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[4].Text));
                }
            }
        }

        [Theory]
        [InlineData("rdRDAA", ".rtf")]
        [InlineData("rdEML", ".eml")]
        [InlineData("rdEMLX", ".emlx")]
        [InlineData("rdHTML", ".html")]
        public void EachFileFormatWritesOneFileAnItem(string radio, string extension)
        {
            using (var form = Open(SampleStore()))
            {
                Select(form, "Inbox", 2);
                string folder = Export(form, radio);
                // Names are sorted so the check doesn't depend on the order the files system lists
                // them.
                Assert.Equal(new[] { "Hello" + extension, "Mail 1" + extension }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n));
                byte[] file = File.ReadAllBytes(Path.Combine(folder, "Hello" + extension));
                switch (extension)
                {
                    case ".rtf":
                        // This file is checked only by its first four bytes, the same ones the
                        // .msg export in ExportOstTests starts with.
                        Assert.Equal(new byte[] { 0xD0, 0xCF, 0x11, 0xE0 }, file.Take(4));
                        break;
                    case ".eml":
                        MimeMessage eml = Parse(Path.Combine(folder, "Hello.eml"));
                        Assert.Equal(new[] { "bob@example.com", "dee@example.com" }, eml.To.Mailboxes.Select(m => m.Address));
                        Assert.Equal("Ann Lee", eml.From.Mailboxes.Single().Name);
                        Assert.Equal("Hello", eml.Subject);
                        // TrimEnd drops the line break that may follow the body text.
                        Assert.Equal("Body of Hello", eml.TextBody.TrimEnd());
                        var attachment = (MimePart)eml.Attachments.Single();
                        Assert.Equal("notes.txt", attachment.FileName);
                        // DecodeTo undoes the transfer encoding, so this compares the attachment's
                        // original bytes.
                        using (var content = new MemoryStream()) { attachment.Content.DecodeTo(content); Assert.Equal("attached", Encoding.ASCII.GetString(content.ToArray())); }
                        break;
                    case ".emlx":
                        string text = Encoding.UTF8.GetString(file);
                        // An emlx file is a decimal byte count on its own line, then that many
                        // bytes of message, then a plist. For example, "512\n" is followed by 512
                        // bytes of MIME. The char index of '\n' serves as a byte offset because
                        // that first line is ASCII digits.
                        int count = int.Parse(text.Substring(0, text.IndexOf('\n')));
                        MimeMessage emlx = MimeMessage.Load(new MemoryStream(file, text.IndexOf('\n') + 1, count));
                        Assert.Equal("Hello", emlx.Subject);
                        Assert.Contains("<plist version=\"1.0\">", text.Substring(text.IndexOf('\n') + 1 + count));
                        break;
                    case ".html":
                        string page = Encoding.UTF8.GetString(file);
                        Assert.Contains("<title>Hello</title>", page);
                        // Recipients are joined with "; " and their angle brackets are
                        // HTML-escaped.
                        Assert.Contains("Bob &lt;bob@example.com&gt;; Dee &lt;dee@example.com&gt;", page);
                        Assert.Contains("<pre>Body of Hello</pre>", page);
                        break;
                }
            }
        }

        [Theory]
        [InlineData("rdRDAA", ".rtf")]
        [InlineData("rdEML", ".eml")]
        [InlineData("rdEMLX", ".emlx")]
        [InlineData("rdHTML", ".html")]
        public void ItemsWithTheSameSubjectEachGetAFile(string radio, string extension)
        {
            using (var form = Open(Store(Folder("Inbox", "IPF.Note", Mail("Same"), Mail("Same")))))
            {
                Select(form, "Inbox", 2);
                // Ordinal order puts "Same (2)" before "Same.eml" because a space (0x20) sorts
                // below '.' (0x2E). The second mail gets the " (2)" suffix rather than overwriting
                // the first.
                Assert.Equal(new[] { "Same (2)" + extension, "Same" + extension }, Directory.GetFiles(Export(form, radio)).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal));
            }
        }

        [Fact]
        public void AnRtfBodyIsWrittenToTheEmlAsHtml()
        {
            using (var form = Open(Store(Folder("Inbox", "IPF.Note", RichMail()))))
            {
                Select(form, "Inbox", 1);
                // Either tag is accepted, so the check doesn't depend on which bold markup the
                // RTF-to-HTML step emits.
                Assert.Matches("<(strong|b)>bold</(strong|b)>", Parse(Path.Combine(Export(form, "rdEML"), "Rich.eml")).HtmlBody);
            }
        }

        [Fact]
        public void AFailedExportOrItemIsShownAndTheDialogCanConvertAgain()
        {
            // A 300-character subject gives a file name too long to write, so only that item fails
            // while "Hello" still converts.
            using (var form = Open(Store(Folder("Inbox", "IPF.Note", Mail("Hello"), Mail(new string('x', 300))))))
            {
                Select(form, "Inbox", 2);
                var shown = new List<string>();
                string folder = Export(form, "rdRDAA", shown: shown);
                Assert.Equal(new[] { "Hello.rtf" }, Directory.GetFiles(folder).Select(Path.GetFileName));
                // A plain file used as the destination makes the whole second export fail, not
                // just one item.
                string blocked = Path.Combine(NewFolder(), "file");
                File.WriteAllText(blocked, "");
                Export(form, "rdRDAA", destination: blocked, shown: shown);
                // The first run shows one box naming the one failed item. The second shows one box
                // that isn't a completion, and no other box appears.
                Assert.Equal("Migration Complete\t1 item(s) could not be converted", shown[0]);
                Assert.DoesNotContain("Migration Complete", shown[1]);
                Assert.Equal(2, shown.Count);
            }
        }

        [Fact]
        public void MboxHoldsEveryItem()
        {
            using (var form = Open(SampleStore()))
            {
                Select(form, "Inbox", 2);
                string folder = Export(form, "rdMCML");
                // All items of a folder go into one mbox file named after the folder. The loop
                // parses messages until the stream ends.
                var parser = new MimeParser(File.OpenRead(Path.Combine(folder, "Inbox.mbox")), MimeFormat.Mbox);
                var subjects = new System.Collections.Generic.List<string>();
                while (!parser.IsEndOfStream) subjects.Add(parser.ParseMessage().Subject);
                Assert.Equal(new[] { "Hello", "Mail 1" }, subjects);
            }
        }

        [Fact]
        public void AllSelectedOrCheckedItemsAreExported()
        {
            using (var form = Open(SampleStore(3)))
            {
                var list = Select(form, "Inbox", 3);
                // Only the second item is selected here, so the "Selected" option must export
                // "Mail 1" alone.
                list.Items[1].Selected = true;
                var statuses = new List<string>();
                Assert.Equal(new[] { "Mail 1.eml" }, Directory.GetFiles(Export(form, "rdEML", "rdExportSelected", statuses: statuses)).Select(Path.GetFileName));
                // The status counts only the selected items, as 1/1 rather than 1/3.
                Assert.StartsWith("Migrated 1/1 Items.", statuses.First());
                // Item 1 stays selected, and the "Marked" option must still take only the checked
                // item.
                list.Items[2].Checked = true;
                Assert.Equal(new[] { "Mail 2.eml" }, Directory.GetFiles(Export(form, "rdEML", "rdExportMarked")).Select(Path.GetFileName));
                Assert.Equal(3, Directory.GetFiles(Export(form, "rdEML", "rdExportAll")).Length);
            }
        }

        [Fact]
        public void AFolderSelectedAgainExportsItsItems()
        {
            using (var form = Open(SampleStore()))
            {
                Select(form, "Inbox", 2);
                Select(form, "Sent Items", 1);
                // Choosing Inbox again after Sent Items must export Inbox's two mails, not the one
                // mail from Sent Items.
                Select(form, "Inbox", 2);
                Assert.Equal(2, Directory.GetFiles(Export(form, "rdEML")).Length);
            }
        }

        [Fact]
        public void AddFolderGivesEachKindItsContainerClass()
        {
            using (var dialog = new RightExportItems())
            {
                // The store must exist before AddFolder, which adds to it.
                dialog.CreatePST(Path.Combine(NewFolder(), "classes.pst"), "");
                foreach (var folder in new[] { ("A", "Appointment"), ("B", "calendar"), ("C", "Activity"), ("D", "journal"), ("E", "Task"), ("F", "task"),
                    ("G", "Notes"), ("H", "Note"), ("I", "Contact"), ("J", "contact"), ("K", "IPF.Note"),
                    ("Inbox", ""), ("Contacts", ""), ("Calendar", ""), ("Journal", ""), ("Notes", ""), ("Tasks", ""), ("Other", "") })
                {
                    // The second argument is matched by keyword without regard to case. For
                    // example, "calendar" and "Appointment" both give IPF.Appointment, and "Note"
                    // and "Notes" both give IPF.StickyNote. An explicit "IPF.Note" is kept. With
                    // an empty argument the display name decides, and an unknown name such as
                    // "Other" falls back to IPF.Note.
                    dialog.AddFolder(folder.Item1, folder.Item2);
                }
                var classes = Get<Aspose.Email.Outlook.Pst.PersonalStorage>(dialog, "PST").RootFolder.GetSubFolders().Select(f => f.DisplayName + "=" + f.ContainerClass);
                Assert.Equal(new[] { "A=IPF.Appointment", "B=IPF.Appointment", "C=IPF.Journal", "D=IPF.Journal", "E=IPF.Task", "F=IPF.Task",
                    "G=IPF.StickyNote", "H=IPF.StickyNote", "I=IPF.Contact", "J=IPF.Contact", "K=IPF.Note",
                    "Inbox=IPF.Note", "Contacts=IPF.Contact", "Calendar=IPF.Appointment", "Journal=IPF.Journal", "Notes=IPF.StickyNote", "Tasks=IPF.Task", "Other=IPF.Note" }, classes);
            }
        }
    }
}
