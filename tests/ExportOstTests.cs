/*
 * Tests the Export OST dialog from start to finish. Each test opens a store in the main window and
 * runs ExportOSTtoPSTData through Export with one option radio checked. It then inspects the files
 * written under a fresh destination folder. Export asserts that the expected completion text is
 * the only message box shown, so every export test also checks the summary line. Files turns the
 * output into sorted relative paths so whole trees compare at once, and MimeKit reads back the
 * mail formats. The last two tests drive the dialog by hand to cover a blocked destination and a
 * missing one.
 */
using System;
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
    public class ExportOstTests
    {
        /// <summary>Opens Export OST from the main window with every folder checked, picks the option and converts.</summary>
        static string Export(string optionRadio, string store = null, string done = "Conversion completed successfully.")
        {
            // Each export gets its own empty folder, so Files sees only what this run wrote.
            string destination = NewFolder();
            using (var form = Open(store ?? SampleStore()))
            using (var answers = Answer(DialogResult.OK))
            {
                // LoadData is called directly instead of clicking BTConvert, with PSTPath set
                // through reflection first; InDialog closes the dialog afterwards while the Answer
                // timer keeps replying OK to message boxes.
                InDialog<ExportOSTtoPSTData>(() => Call(form, "OnExportOstClick", null, null), dialog =>
                {
                    Set(dialog, "PSTPath", destination);
                    Get<RadioButton>(dialog, optionRadio).Checked = true;
                    dialog.LoadData(null, null);
                });
                // Comparing the whole list, rather than checking that it contains the text, also
                // fails if any extra box such as an error appeared.
                Assert.Equal(new[] { done }, answers);
            }
            return destination;
        }

        /// <summary>
        /// Strips the folder prefix and its separator, then sorts ordinally so the order does not
        /// depend on culture: "Same (2).msg" comes before "Same.msg" because a space sorts before a
        /// dot.
        /// </summary>
        static string[] Files(string folder) =>
            Directory.GetFiles(folder, "*", SearchOption.AllDirectories).Select(f => f.Substring(folder.Length + 1)).OrderBy(f => f, StringComparer.Ordinal).ToArray();

        static string Sub(params string[] parts) => string.Join(Path.DirectorySeparatorChar.ToString(), parts);

        [Fact]
        public void PstOptionCopiesTheCheckedFoldersToANewStore()
        {
            // With setImportanceHigh checked, the output is a store named after the source,
            // source.pst; its leading standard folders are checked before the copied ones are
            // opened.
            string destination = Export("setImportanceHigh");
            AssertStandardFolders(Path.Combine(destination, "source.pst"));
            using (var exported = Open(Path.Combine(destination, "source.pst")))
            {
                // SubItems[4] is the subject column, and Select also waits until the expected
                // counts, 2, 1 and 1, are listed.
                Assert.Equal(new[] { "Hello", "Second" }, Select(exported, "Inbox", 2).Items.Cast<ListViewItem>().Select(i => i.SubItems[4].Text));
                Select(exported, "Projects", 1);
                Select(exported, "Contacts", 1);
            }
        }

        [Fact]
        public void MsgOptionWritesAnOutlookMessageAnItem()
        {
            string destination = Export("setImportanceLow");
            // Every item, the contact included, becomes a file named after its subject, and
            // subfolders become directories, so Projects sits inside Inbox.
            Assert.Equal(new[] { Sub("Contacts", "Ann Lee.msg"), Sub("Inbox", "Hello.msg"), Sub("Inbox", "Projects", "Plan.msg"), Sub("Inbox", "Second.msg") }, Files(destination));
            // The first four bytes are compared with a fixed signature to show the file is a
            // binary message rather than text.
            Assert.Equal(new byte[] { 0xD0, 0xCF, 0x11, 0xE0 }, File.ReadAllBytes(Path.Combine(destination, "Inbox", "Hello.msg")).Take(4));
        }

        [Theory]
        [InlineData("setImportanceMedium", ".eml")]
        [InlineData("setPriorityMedium", ".vbrief")]
        public void EmlAndVbriefOptionsWriteAMimeMessageAMail(string radio, string extension)
        {
            string destination = Export(radio);
            // Unlike the msg export, the contact in Contacts gets no file here, so only the three
            // mails appear.
            Assert.Equal(new[] { Sub("Inbox", "Hello" + extension), Sub("Inbox", "Projects", "Plan" + extension), Sub("Inbox", "Second" + extension) },
                Files(destination));
            MimeMessage mail = MimeMessage.Load(Path.Combine(destination, "Inbox", "Hello" + extension));
            // From, To and Cc must each hold exactly one mailbox, since Single throws otherwise.
            Assert.Equal(new[] { "Ann Lee ann@example.com", "Bob bob@example.com", "Cy cy@example.com" },
                new[] { mail.From, mail.To, mail.Cc }.Select(list => list.Mailboxes.Single()).Select(m => m.Name + " " + m.Address));
            Assert.Equal("Hello", mail.Subject);
            Assert.Equal("Body of Hello", mail.TextBody.TrimEnd());
            Assert.Equal("notes.txt", ((MimePart)mail.Attachments.Single()).FileName);
        }

        [Theory]
        [InlineData("setImportanceLow", ".msg")]
        [InlineData("setImportanceMedium", ".eml")]
        [InlineData("setPriorityMedium", ".vbrief")]
        [InlineData("setPriorityHigh", ".html")]
        public void MailsWithTheSameSubjectEachGetAFile(string radio, string extension)
        {
            string destination = Export(radio, Store(Folder("Inbox", "IPF.Note", Mail("Same"), Mail("Same"))));
            // The second mail with the same subject gets a " (2)" suffix instead of overwriting
            // the first, in every per-item format.
            Assert.Equal(new[] { Sub("Inbox", "Same (2)" + extension), Sub("Inbox", "Same" + extension) }, Files(destination));
        }

        [Theory]
        [InlineData("setImportanceMedium", ".eml")]
        [InlineData("setPriorityMedium", ".vbrief")]
        public void AnAttachmentNamedWithAPathIsReadFromTheTempFolder(string radio, string extension)
        {
            // A unique name keeps the check on the temp folder's parent independent of earlier
            // runs.
            string name = "taltelio-" + Guid.NewGuid().ToString("N") + ".txt";
            // The attachment name starts with "../", which would point outside a folder if it were
            // joined to a path unchanged.
            string destination = Export(radio, Store(Folder("Inbox", "IPF.Note", Mail("Hello", new XElement("attachment", new XAttribute("name", "../" + name), "YQ==")))));
            Assert.False(File.Exists(Path.Combine(Path.GetTempPath(), "..", name)));
            // The exported attachment keeps only the bare name, with the leading directory part
            // dropped.
            Assert.Equal(name, ((MimePart)MimeMessage.Load(Path.Combine(destination, "Inbox", "Hello" + extension)).Attachments.Single()).FileName);
        }

        [Fact]
        public void AnRtfBodyIsWrittenToTheEmlAsHtml()
        {
            string destination = Export("setImportanceMedium", Store(Folder("Inbox", "IPF.Note", RichMail())));
            // The bold word from the RTF must reach the HtmlBody as an HTML bold tag, either
            // strong or b.
            Assert.Matches("<(strong|b)>bold</(strong|b)>", MimeMessage.Load(Path.Combine(destination, "Inbox", "Rich.eml")).HtmlBody);
        }

        [Fact]
        public void AMessageThatCannotBeReadIsReportedNotConverted()
        {
            // The attachment text is not valid Base64, so the Damaged mail fails while Hello is
            // still exported, and the final message counts that one item.
            Export("setImportanceHigh", Store(Folder("Inbox", "IPF.Note", Mail("Hello"), Mail("Damaged", new XElement("attachment", new XAttribute("name", "a.txt"), "not Base64")))),
                "Conversion completed, but 1 item(s) could not be converted.");
        }

        [Fact]
        public void MhtmlOptionWritesOneFileAFolderWithItsMails()
        {
            string destination = Export("setPriorityLow");
            // The Projects subfolder goes to a sibling folder named "Inbox Projects" rather than a
            // nested one; the filter ignores any non-mbox files.
            Assert.Equal(new[] { Sub("Inbox Projects", "Projects.mbox"), Sub("Inbox", "Inbox.mbox") }, Files(destination).Where(f => f.EndsWith(".mbox")));
            // Parsing in mbox format splits the file back into messages: Hello, then Second, then
            // nothing more.
            var parser = new MimeParser(File.OpenRead(Path.Combine(destination, "Inbox", "Inbox.mbox")), MimeFormat.Mbox);
            Assert.Equal("Hello", parser.ParseMessage().Subject);
            Assert.Equal("Second", parser.ParseMessage().Subject);
            Assert.True(parser.IsEndOfStream);
        }

        [Fact]
        public void HtmlOptionWritesAPageAMail()
        {
            string destination = Export("setPriorityHigh");
            Assert.Equal(new[] { Sub("Inbox", "Hello.html"), Sub("Inbox", "Projects", "Plan.html"), Sub("Inbox", "Second.html") }, Files(destination));
            // The plain body is written inside a pre element.
            Assert.Contains("<pre>Body of Hello</pre>", File.ReadAllText(Path.Combine(destination, "Inbox", "Hello.html")));
        }

        [Fact]
        public void AFailedConversionIsShownAndTheDialogCanConvertAgain()
        {
            // A file rather than a folder is given as the destination, so creating output beneath
            // it fails.
            string blocked = Path.Combine(NewFolder(), "file");
            File.WriteAllText(blocked, "");
            bool convertAgain = false;
            using (var form = Open(SampleStore()))
            using (var answers = Answer(DialogResult.OK))
            {
                InDialog<ExportOSTtoPSTData>(() => Call(form, "OnExportOstClick", null, null), dialog =>
                {
                    Set(dialog, "PSTPath", blocked);
                    Get<RadioButton>(dialog, "setImportanceLow").Checked = true;
                    dialog.LoadData(null, null);
                    // Read inside the dialog, before InDialog closes it: after a failure the
                    // convert button and the folder tree must both be usable again.
                    convertAgain = Get<Button>(dialog, "BTConvert").Enabled && Get<TreeView>(dialog, "treeView1").Enabled;
                });
                // Exactly one message box appears, and it is not the success text.
                Assert.NotEqual("Conversion completed successfully.", answers.Single());
            }
            Assert.True(convertAgain);
        }

        [Fact]
        public void ConvertingWithoutADestinationAsksForOneAndWritesNothing()
        {
            // Snapshot of the temp folder's files, so the test can show the click wrote nothing
            // there.
            string before = string.Join(",", Directory.GetFiles(Path.GetTempPath()));
            using (var form = Open(SampleStore()))
            using (var answers = Answer(DialogResult.OK))
            {
                // PSTPath is never set here, so the click must stop at the prompt.
                InDialog<ExportOSTtoPSTData>(() => Call(form, "OnExportOstClick", null, null), dialog => Get<Button>(dialog, "BTConvert").PerformClick());
                Assert.Equal(new[] { "Please choose a destination folder first." }, answers);
            }
            Assert.Equal(before, string.Join(",", Directory.GetFiles(Path.GetTempPath())));
        }
    }
}
