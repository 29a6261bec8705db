using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TalteLio.Tests
{
    /// <summary>Drives the program's own forms: their private members, the UI loop and the message boxes they show.</summary>
    static class Ui
    {
        /// <summary>
        /// Static is included so that Get and Call also reach static members.
        /// </summary>
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static T Get<T>(object owner, string name) => (T)Field(owner, name).GetValue(owner);

        public static void Set(object owner, string name, object value) => Field(owner, name).SetValue(owner, value);

        static FieldInfo Field(object owner, string name)
        {
            // The walk climbs base types because GetField does not return private fields declared
            // in a base class. A name that no type declares ends in a NullReferenceException once
            // the walk passes object.
            for (Type type = owner.GetType(); ; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, All);
                if (field != null) return field;
            }
        }

        /// <summary>
        /// Only the owner's own type is searched. Event handlers are called with (null, null) for
        /// sender and args.
        /// </summary>
        public static object Call(object owner, string name, params object[] args) => owner.GetType().GetMethod(name, All).Invoke(owner, args);

        /// <summary>Runs the UI loop until the condition holds, so that the background workers' Invoke calls are served.</summary>
        public static void PumpUntil(Func<bool> done, int milliseconds = 20000)
        {
            var clock = Stopwatch.StartNew();
            // The condition is polled every 5 ms for up to 20 s by default. It is checked once
            // more afterwards, so a success in the last interval still passes.
            while (!done() && clock.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            Assert.True(done(), "the UI did not reach the expected state in time");
        }

        /// <summary>Answers every message box shown until the returned list is disposed of; the list holds their texts.</summary>
        public static Answers Answer(DialogResult result) => new Answers(result);

        public sealed class Answers : List<string>, IDisposable
        {
            /// <summary>
            /// A Forms timer ticks on the UI thread. It keeps firing while a modal box runs its own
            /// message loop.
            /// </summary>
            readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };

            public Answers(DialogResult result)
            {
                timer.Tick += (sender, e) =>
                {
                    // ToList copies the matches first, because answering a box closes it and
                    // changes OpenForms during the loop.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
                    {
                        Add(Get<string>(box, "msgbox_text"));
                        // Setting DialogResult on a modal form ends its loop with that result.
                        box.DialogResult = result;
                    }
                };
                timer.Start();
            }

            public void Dispose() => timer.Dispose();
        }

        /// <summary>Runs the program's call that shows a dialog of type T, and does the work in it once it is shown, then closes it.</summary>
        public static void InDialog<T>(Action open, Action<T> work) where T : Form
        {
            bool done = false;
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    // Only visible dialogs count, so a hidden instance is never picked.
                    T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                    // done stops a second run if work pumps the loop and the timer ticks again.
                    if (dialog == null || done) return;
                    done = true;
                    // The dialog is closed even when an assertion in work throws. open then
                    // returns and the test fails instead of hanging.
                    try { work(dialog); }
                    finally { dialog.Close(); }
                };
                timer.Start();
                // open blocks while the dialog is modal. Only the timer can reach the dialog
                // during that time.
                open();
            }
            Assert.True(done, "the dialog did not open");
        }

        /// <summary>Writes a stand-in store (the XML format that README.md describes) and returns its path.</summary>
        public static string Store(params XElement[] folders)
        {
            // Each store gets its own new folder, so tests never share files.
            string path = Path.Combine(NewFolder(), "source.ost");
            new XDocument(new XElement("store", new XAttribute("name", "source"), folders)).Save(path);
            return path;
        }

        /// <summary>Inbox with two mails (the first to Bob, cc Cy, with an attachment) and a subfolder, and Contacts with one contact.</summary>
        public static string SampleStore() => Store(
            Folder("Inbox", "IPF.Note",
                Mail("Hello", new XElement("to", new XAttribute("name", "Bob"), new XAttribute("email", "bob@example.com")),
                    new XElement("cc", new XAttribute("name", "Cy"), new XAttribute("email", "cy@example.com")),
                    new XElement("attachment", new XAttribute("name", "notes.txt"), Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes("attached")))),
                Mail("Second"),
                Folder("Projects", "IPF.Note", Mail("Plan"))),
            Folder("Contacts", "IPF.Contact", new XElement("message", new XAttribute("class", "IPM.Contact"), new XAttribute("subject", "Ann Lee"))));

        public static XElement Folder(string name, string containerClass, params object[] content) =>
            new XElement("folder", new XAttribute("name", name), new XAttribute("class", containerClass), content);

        /// <summary>
        /// Every mail has the same sender and date, which the preview tests expect.
        /// </summary>
        public static XElement Mail(string subject, params object[] content) =>
            new XElement("message", new XAttribute("class", "IPM.Note"), new XAttribute("subject", subject), new XAttribute("from", "Ann Lee"),
                new XAttribute("fromEmail", "ann@example.com"), new XAttribute("date", new DateTime(2024, 5, 1, 9, 30, 0)), new XElement("text", "Body of " + subject), content);

        /// <summary>A mail whose body is RTF with one bold word.</summary>
        public static XElement RichMail() =>
            new XElement("message", new XAttribute("subject", "Rich"), new XElement("rtf", @"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\f0 Plain and \b bold\b0 text.}"));

        /// <summary>The standard folders that both PST exports make first, each with its own container class.</summary>
        public static void AssertStandardFolders(string pst) =>
            Assert.Equal(new[] { "Calendar=IPF.Appointment", "Contacts=IPF.Contact", "Journal=IPF.Journal", "Inbox=IPF.Note", "Drafts=IPF.Note", "Sent Items=IPF.Note", "Outbox=IPF.Note" },
                Aspose.Email.Outlook.Pst.PersonalStorage.FromFile(pst).RootFolder.GetSubFolders().Take(7).Select(f => f.DisplayName + "=" + f.ContainerClass));

        public static string NewFolder()
        {
            // Every call makes a new folder under taltelio-tests, and none is removed here.
            string path = Path.Combine(Path.GetTempPath(), "taltelio-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>Starts the program's main window and opens the store through Open, answering its file dialog.</summary>
        public static Form1 Open(string storePath)
        {
            var form = new Form1();
            // The form is shown first so the file dialog has a visible owner.
            form.Show();
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm" && f.Visible);
                    if (dialog == null) return;
                    // The timer stops before the click, because loading the store pumps messages
                    // and would tick again.
                    timer.Stop();
                    // The visible DialogForm holds the file dialog in its owner field. Its file
                    // name box and open button are driven directly.
                    object fileDialog = Get<object>(dialog, "owner");
                    Get<ComboBox>(fileDialog, "fileNameComboBox").Text = storePath;
                    Get<Button>(fileDialog, "openSaveButton").PerformClick();
                };
                timer.Start();
                Call(form, "OnBrowseClick", null, null);
            }
            // Loading has finished once the status label hides.
            PumpUntil(() => !Get<Label>(form, "statusLabel").Visible);
            return form;
        }

        public static TreeNode Node(Form1 form, string path) =>
            Get<TreeView>(form, "folderTree").Nodes.Find(path, true).FirstOrDefault() ?? FindByText(Get<TreeView>(form, "folderTree").Nodes, path);

        static TreeNode FindByText(TreeNodeCollection nodes, string text)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Text == text) return node;
                TreeNode found = FindByText(node.Nodes, text);
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>Selects a folder in the main tree and waits until its items are listed.</summary>
        public static Welbelix.FastObjectListView Select(Form1 form, string folderName, int expectedItems)
        {
            var list = Get<Welbelix.FastObjectListView>(form, "emailListView");
            Get<TreeView>(form, "folderTree").SelectedNode = Node(form, folderName);
            // The tree is disabled while a folder loads, so both the count and its return to
            // enabled are awaited. A wrong expectedItems fails at the timeout.
            PumpUntil(() => list.Items.Count == expectedItems && Get<TreeView>(form, "folderTree").Enabled);
            return list;
        }
    }
}
