/*
 * Checks what selecting an item in the main window's list writes for the preview. Mail headers go
 * into text boxes, attachments into the temp folder and the body into bodytemp files. Contact,
 * appointment and task details go into VcardData.txt in the form's dataFolder. Item builds a
 * message of any class with named fields, SelectItem selects a row and waits until the list
 * reports it, and DetailsFile reads the details back.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;
using static TalteLio.Tests.Ui;

namespace TalteLio.Tests
{
    public class PreviewTests
    {
        /// <summary>
        /// Each field becomes a field element with its name as an attribute and its value as text;
        /// the body is "Notes on" followed by the subject.
        /// </summary>
        static XElement Item(string messageClass, string subject, params (string name, string value)[] fields) =>
            new XElement("message", new XAttribute("class", messageClass), new XAttribute("subject", subject), new XElement("text", "Notes on " + subject),
                fields.Select(f => new XElement("field", new XAttribute("name", f.name), f.value)));

        static void SelectItem(Form1 form, int index)
        {
            var list = Get<Welbelix.FastObjectListView>(form, "emailListView");
            list.Items[index].Selected = true;
            // Selection is handled through the UI loop, so the test pumps until the list registers
            // it.
            PumpUntil(() => list.SelectedItem != null);
        }

        static string DetailsFile(Form1 form) => File.ReadAllText(Path.Combine(Get<string>(form, "dataFolder"), "VcardData.txt"));

        [Fact]
        public void SelectingAMailShowsItsHeadersAttachmentsAndBody()
        {
            using (var form = Open(SampleStore()))
            {
                Select(form, "Inbox", 2);
                SelectItem(form, 0);
                Assert.Equal("Ann Lee <ann@example.com>", Get<TextBox>(form, "fromTextBox").Text);
                Assert.Equal("Hello", Get<TextBox>(form, "subjectTextBox").Text);
                Assert.Equal(new DateTime(2024, 5, 1, 9, 30, 0).ToString(), Get<TextBox>(form, "dateTextBox").Text);
                // To and Cc show each recipient as name and address, each followed by ##.
                Assert.Equal("Bob##bob@example.com##", Get<TextBox>(form, "toTextBox").Text);
                Assert.Equal("Cy##cy@example.com##", Get<TextBox>(form, "ccTextBox").Text);
                Assert.Equal("notes.txt", Get<ListView>(form, "attachmentListView").Items.Cast<ListViewItem>().Single().Text);
                // The plain body goes to bodytemp.txt in the temp folder.
                Assert.Equal("Body of Hello", File.ReadAllText(Path.GetTempPath() + "//bodytemp.txt"));
            }
        }

        [Fact]
        public void AnAttachmentNamedWithAPathIsWrittenInsideTheTempFolder()
        {
            string name = "taltelio-" + Guid.NewGuid().ToString("N") + ".txt";
            using (var form = Open(Store(Folder("Inbox", "IPF.Note", Mail("Hello", new XElement("attachment", new XAttribute("name", "../" + name), "YQ=="))))))
            {
                Select(form, "Inbox", 1);
                SelectItem(form, 0);
                // The attachment lands in the temp folder under its bare name, not in the temp
                // folder's parent.
                Assert.True(File.Exists(Path.Combine(Path.GetTempPath(), name)));
                Assert.False(File.Exists(Path.Combine(Path.GetTempPath(), "..", name)));
            }
        }

        [Fact]
        public void AnRtfBodyReachesThePreviewAsHtml()
        {
            string store = Store(Folder("Inbox", "IPF.Note", RichMail()));
            using (var form = Open(store))
            {
                Select(form, "Inbox", 1);
                SelectItem(form, 0);
                string html = File.ReadAllText(Path.GetTempPath() + "//bodytemp.html");
                // For an RTF body the preview file is bodytemp.html, with the bold word as strong
                // or b.
                Assert.Matches("<(strong|b)>bold</(strong|b)>", html);
            }
        }

        [Fact]
        public void SelectingAContactAnAppointmentOrATaskWritesItsDetails()
        {
            string store = Store(Folder("Contacts", "IPF.Contact",
                    Item("IPM.Contact", "Ann Lee", ("NameInfo.DisplayName", "Ann Lee"), ("ProfessionalInfo.CompanyName", "ACME"),
                        ("PhysicalAddresses.HomeAddress.City", "Oslo"), ("ElectronicAddresses.Email1.EmailAddress", "ann@example.com"), ("Telephones.MobileTelephoneNumber", "555"))),
                Folder("Calendar", "IPF.Appointment",
                    Item("IPM.Appointment", "Review", ("StartDate", "2024-06-01T10:00:00"), ("EndDate", "2024-06-01T11:00:00"), ("Location", "Room 4"))),
                Folder("Tasks", "IPF.Task",
                    Item("IPM.Task", "Report", ("StartDate", "2024-06-02T00:00:00"), ("DueDate", "2024-06-09T00:00:00"))));
            using (var form = Open(store))
            {
                Select(form, "Contacts", 1);
                SelectItem(form, 0);
                string contact = DetailsFile(form);
                // Each contact field is written as KEY: value, followed by the BRROR0 separator.
                foreach (string line in new[] { "FMINAME: Ann Lee", "FORGNAME: ACME", "FHOMECITY: Oslo", "EMAIL_ADDRESS1: ann@example.com", "PHONE_CELL: 555" })
                    Assert.Contains(line + " BRROR0 ", contact);

                Select(form, "Calendar", 1);
                SelectItem(form, 0);
                // An appointment writes start and end, then its location under CAL_COMPLETION and
                // its subject under CAL_NOTE, in exactly this order; dates use the current
                // culture's default format.
                Assert.Equal("CAL_START_DATE: " + new DateTime(2024, 6, 1, 10, 0, 0) + " BRROR0 CAL_END_DATE: " + new DateTime(2024, 6, 1, 11, 0, 0)
                    + " BRROR0 CAL_COMPLETION: Room 4 BRROR0 CAL_NOTE: Review BRROR0 ", DetailsFile(form));

                Select(form, "Tasks", 1);
                SelectItem(form, 0);
                // A task has no location, so its text lacks CAL_COMPLETION, and DueDate fills
                // CAL_END_DATE.
                Assert.Equal("CAL_START_DATE: " + new DateTime(2024, 6, 2) + " BRROR0 CAL_END_DATE: " + new DateTime(2024, 6, 9) + " BRROR0 CAL_NOTE: Report BRROR0 ", DetailsFile(form));
                // index.htm in the same folder names VcardData.txt.
                Assert.Contains("VcardData.txt", File.ReadAllText(Path.Combine(Get<string>(form, "dataFolder"), "index.htm")));
            }
        }
    }
}
