/*
 * Exports messages already held in tempMessageList to a folder the user browses to, in the format
 * picked with the format radio buttons. The radio handlers write a format key into fileType, and
 * the Load event and scope radio handlers fill ExportItemIndex with positions into
 * tempMessageList. btnConvert_Click starts a BackgroundWorker that runs LoadData, which branches
 * on fileType. The PST branch builds a store through CreatePST, AddFolder and initFolder in that
 * order, then adds each message to storageFolder. The other branches write one file per message,
 * or one combined file, under folderPath. Progress is marshalled to the UI with Invoke, StopExport
 * is polled between messages to stop a run, and ReleaseStore disposes the store at the end.
 */
using Aspose.Email.Outlook;
using Aspose.Email.Outlook.Pst;
using Microsoft.Win32;
using Welbelix;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using StringTable = ResourceHolder.StringTable;

namespace TalteLio
{
    public partial class RightExportItems : Form
    {
        #region Variable Declaration
        /// <summary>
        /// Matches rdOST, which the designer checks at start, and the literal that LoadData
        /// compares against to choose the PST branch.
        /// </summary>
        string fileType = "OSTToPST";
        /// <summary>
        /// Set only by btnBrowse_Click. While it is still null it concatenates as an empty string,
        /// so output paths then begin with a backslash.
        /// </summary>
        string folderPath = null;
        Mime message1;
        Thread newThread;
        ThreadStart thrDisp = null;
        /// <summary>
        /// The store LoadData writes into. CreatePST creates or opens it, AddFolder and initFolder
        /// walk it, and ReleaseStore disposes it.
        /// </summary>
        PersonalStorage PST1;
        PersonalStorage PST;
        /// <summary>
        /// The deepest folder reached by initFolder, and the target of every AddMessage call in the
        /// PST branch.
        /// </summary>
        FolderInfo storageFolder;
        string folderName = string.Empty;
        int i;
        string DocumentsPath;
        string KeepTempPSTPath;
        /// <summary>
        /// Set to 0 when Convert is clicked and to 1 by Cancel or by form closing. Each export loop
        /// tests it before the next message, so the message in progress still finishes.
        /// </summary>
        int StopExport;
        /// <summary>
        /// Counts messages whose per-message try threw. Once the loop ends, it selects which
        /// completion text is shown.
        /// </summary>
        int FailedItems;
        int sampleCounter;
        string lastFileName;
        StreamWriter mboxWriter;
        /// <summary>
        /// AddFolder and initFolder split this on Path.DirectorySeparatorChar to build the PST
        /// folder chain. The file-based branches strip it with RemoveSeparators to name one output
        /// subfolder.
        /// </summary>
        public string SelectedFolder { get; set; }// combined tv.SelectedValue select by user in tree
        public string SoftwareAs { get; set; }// Software selected by Customer weather Freeware, DemoOrPersonal ,Commercial
        public string DestinationStoreName { get; set; }// This is the PST Display tv.SelectedValue
        public string SourceOSTPath { get; set; }//this is Source Exchange OST Path path by (Source File tv.SelectedValue)
        public List<clsFolderList> FolderList { get; set; }//Saving selected tree nodes
        /// <summary>
        /// Every entry of ExportItemIndex is used as an index into this list. It must be set before
        /// the form loads, because the Load handler enumerates it.
        /// </summary>
        public List<MapiMessage> tempMessageList { get; set; }//To save Mail Items
        /// <summary>
        /// Replaced as a whole by the Load handler and by the scope radio handlers. LoadData reads
        /// it once per export, in list order.
        /// </summary>
        public List<int> ExportItemIndex { get; set; } //To save Selected messages Indexes
        /// <summary>
        /// Must be set before rdExportSelected or rdExportMarked is toggled, because their handlers
        /// read its selection or its checked objects.
        /// </summary>
        public FastObjectListView objectListView1 { get; set; }//To display mail with Tabluler View
        /// <summary>
        /// pd_title is the caption of every message box this form shows.
        /// </summary>
        public Product ProductInfo { get; set; }
        public string tempPath { get; set; }
        /// <summary>
        /// Passed to AddFolder as FolderType, which maps it to the container class given to new PST
        /// folders.
        /// </summary>
        public string folderClass { get; set; }
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor 
        /// </summary>
        public RightExportItems()
        {
            // Creates the controls and wires every handler below. rdOST and rdExportAll start
            // checked.
            InitializeComponent();
        }
        #endregion

        #region eventHandlers
        /// <summary>
        /// Key 612 is the one LoadData tests for its MIME branch. The handler does not read
        /// Checked, so it also runs when this button is being cleared, and fileType ends with
        /// whichever handler ran last.
        /// </summary>
        private void rdEML_CheckedChanged(object sender, EventArgs e)
        {
            this.fileType = StringTable.yubJ00A3L9(612);
        }

        /// <summary>
        /// Reports whether the Outlook.Application COM type can be resolved, first by its plain
        /// ProgID and then by a version-suffixed ProgID.
        /// </summary>
        private bool IsOutlookInstalled()
        {
            Type outlookType = null;
            try
            {
                outlookType = Type.GetTypeFromProgID("Outlook.Application", false);
                // The fallback runs only when the plain ProgID does not resolve.
                if (outlookType == null)
                {
                    // try to see if it was ever registered
                    RegistryKey rkRoot = null;
                    try
                    {
                        rkRoot = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Office", false);
                        if (rkRoot != null)
                        {
                            double dblHighestVersion = 0;
                            double i = 0;
                            string[] names = rkRoot.GetSubKeyNames();
                            // Takes the largest numeric subkey name. TryParse writes 0 for names
                            // that are not numbers, so those never beat a real version. Example:
                            // subkeys 14.0, 16.0 and Common give 16.
                            for (int j = 0; j < names.Length; j++)
                            {
                                double.TryParse(names[j], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out i);
                                if (i > dblHighestVersion)
                                {
                                    dblHighestVersion = i;
                                }
                            }

                            rkRoot.Close();
                            // For 16, ToString gives "16", so the name tried is
                            // Outlook.Application.16. A value such as 12.5 would become "125" once
                            // the dot is removed.
                            if (dblHighestVersion != 0)
                            {
                                outlookType = Type.GetTypeFromProgID("Outlook.Application." +
                                    dblHighestVersion.ToString().Replace(".", ""), false);
                            }
                        }
                    }
                    catch
                    {
                        // A registry failure closes the key and leaves outlookType null.
                        if (rkRoot != null) rkRoot.Close();
                    }
                }
            }
            catch
            {
            }
            // Any exception on either path leaves outlookType null, so the result is false.
            return outlookType != null;
        }

        /// <summary>
        /// Starts an export only while the button still shows its initial caption (key 236). In any
        /// other state the click closes the form.
        /// </summary>
        private void btnConvert_Click(object sender, EventArgs e)
        {
            try
            {
                // Cleared so that a stop requested during an earlier run does not end this run at
                // once.
                StopExport = 0;
                if (this.fileType != "" && btnConvert.Text == StringTable.yubJ00A3L9(236))
                {
                    // When SoftwareAs differs from the key-262 value, a notice is shown first, but
                    // the export still starts. LoadData then applies the 30-item limit.
                    if (this.SoftwareAs != StringTable.yubJ00A3L9(262))
                    {
                        MessageBox.Show(StringTable.yubJ00A3L9(26806), ProductInfo.pd_title);
                    }
                    try
                    {
                        // The worker has no progress or completion handlers. LoadData disables and
                        // re-enables the button itself and marshals every UI change through
                        // Invoke.
                        BackgroundWorker worker = new BackgroundWorker();
                        worker.DoWork += new DoWorkEventHandler(LoadData);
                        worker.RunWorkerAsync();
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    // Reached when fileType is empty or the button text has changed.
                    Close();
                }
            }
            catch (Exception EX)
            {
                MessageBox.Show(EX.Message, ProductInfo.pd_title);
            }
        }

        #region thread
        /// <summary>
        /// Exports the selected messages in the chosen format.
        /// </summary>
        public void LoadData(object sender, DoWorkEventArgs doWorkEventArgs)
        {
            // Reset per run, so the completion text counts only this run's failures.
            FailedItems = 0;
            // If the source path does not exist, the method returns without any message and the
            // button stays enabled.
            if (File.Exists(SourceOSTPath))
            {
                try
                {
                    // Runs on a thread-pool thread, so InvokeRequired is true here. Disabling the
                    // button stops a second worker from being started during the run.
                    if (btnConvert.InvokeRequired)
                    {
                        btnConvert.Invoke(new MethodInvoker(delegate () { btnConvert.Enabled = false; }));
                    }
                    else
                    {
                        btnConvert.Enabled = false;
                    }

                    // With no loaded messages every branch is skipped, and a completion with zero
                    // failures is reported.
                    if (tempMessageList.Count > 0)
                    {
                        // The order is required. CreatePST sets PST, AddFolder creates the folder
                        // chain with a container class, and initFolder walks the same chain to set
                        // storageFolder, which AddMessage then uses.
                        if (this.fileType == "OSTToPST")
                        {
                            // getPSTPath returns a timestamped name when the plain name is taken,
                            // so CreatePST normally creates a new file.
                            CreatePST(getPSTPath(folderName), DestinationStoreName);
                            AddFolder(SelectedFolder, folderClass);
                            initFolder(SelectedFolder);
                            // An exception thrown outside the per-message try, such as an index
                            // past the end of tempMessageList, ends the whole loop silently.
                            try
                            {
                                // counter is the total selected. i is incremented before each
                                // attempt, so a failed message still uses its number, and the next
                                // progress update jumps past it.
                                int counter = ExportItemIndex.Count, i = 0;
                                foreach (int index in ExportItemIndex)
                                {
                                    if (StopExport == 1)
                                        break;
                                    i++;
                                    var message = tempMessageList[index];
                                    // When SoftwareAs differs from the key-262 value, the 31st
                                    // iteration breaks before doing any work, so at most 30
                                    // messages are processed. With 50 selected, the bar stops at
                                    // 30 of 50.
                                    if (SoftwareAs != StringTable.yubJ00A3L9(262))
                                    {
                                        if (i > 30)
                                            break;
                                    }

                                    try
                                    {
                                        storageFolder.AddMessage(message);

                                        // Invoke blocks the worker until the delegate has run on
                                        // the UI thread, so the delegate sees the current i and
                                        // message.
                                        if (lblStatus.InvokeRequired)
                                        {
                                            lblStatus.Invoke(new MethodInvoker(delegate ()
                                            {
                                                // The bar is given a Maximum that is never below
                                                // Value, because ProgressBar throws when Value
                                                // exceeds Maximum.
                                                this.progressBar1.Maximum = Math.Max(counter, i);
                                                this.progressBar1.Value = i;
                                                // A message with a null Subject still moves the bar
                                                // but leaves the status text as it was.
                                                if (message.Subject != null)
                                                    lblStatus.Text = "Migrated " + i + StringTable.yubJ00A3L9(548) + counter + " Items.\tCurrent Message (" + message.Subject + ")";
                                            }));
                                        }
                                        else
                                        {
                                            // Here only the label is updated, not the bar.
                                            if (message.Subject != null)
                                            {
                                                lblStatus.Text = "Migrated " + i + StringTable.yubJ00A3L9(548) + counter + " Items.\tCurrent Message (" + message.Subject + ")";
                                            }
                                        }
                                    }
                                    catch
                                    {
                                        // Any failure to add a message is counted, and the loop
                                        // carries on with the next index.
                                        FailedItems++;
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }

                        // Key 566 is set by rdRDAA. Each message is saved to its own file with an
                        // .rtf extension.
                        if (this.fileType == StringTable.yubJ00A3L9(566))
                        {
                            // One subfolder, named after SelectedFolder with both separator
                            // strings removed, holds every file of this run.
                            string outputFolder = folderPath + @"\" + RemoveSeparators(SelectedFolder);
                            // CreateDirectory does not fail if the folder already exists, so
                            // repeated runs share it.
                            Directory.CreateDirectory(outputFolder);
                            try
                            {
                                int counter = ExportItemIndex.Count; int i = 0;
                                foreach (int index in ExportItemIndex)
                                {
                                    if (StopExport == 1)
                                        break;
                                    i++;
                                    var message = tempMessageList[index];
                                    if (SoftwareAs != StringTable.yubJ00A3L9(262))
                                    {
                                        if (i > 30)
                                            break;
                                    }
                                    try
                                    {
                                        // Four substrings of the subject are each replaced with
                                        // the key-588 string before a name is requested. A null
                                        // Subject throws here, and the message is counted as
                                        // failed.
                                        String fileName = ExportOSTtoPSTData.GetFreeFileName(outputFolder, message.Subject.Replace(StringTable.yubJ00A3L9(582), StringTable.yubJ00A3L9(588)).Replace(@"\", StringTable.yubJ00A3L9(588)).Replace(StringTable.yubJ00A3L9(594), StringTable.yubJ00A3L9(588)).Replace(StringTable.yubJ00A3L9(548), StringTable.yubJ00A3L9(588)), ".rtf");
                                        message.Save(outputFolder + @"\" + fileName + ".rtf");

                                        if (lblStatus.InvokeRequired) { lblStatus.Invoke(new MethodInvoker(delegate () { this.progressBar1.Maximum = Math.Max(counter, i); this.progressBar1.Value = i; if (message.Subject != null) lblStatus.Text = "Migrated " + i + StringTable.yubJ00A3L9(548) + counter + " Items.\tCurrent Message (" + message.Subject + ")"; })); }
                                        else
                                        { if (message.Subject != null) { lblStatus.Text = "Migrated " + i + StringTable.yubJ00A3L9(548) + counter + " Items.\tCurrent Message (" + message.Subject + ")"; } }
                                    }
                                    catch
                                    {
                                        FailedItems++;
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }

                        // Builds each MIME file by hand through WriteMimeFile rather than through
                        // Save.
                        if (this.fileType == StringTable.yubJ00A3L9(612))
                        {
                            string outputFolder = folderPath + @"\" + RemoveSeparators(SelectedFolder);
                            Directory.CreateDirectory(outputFolder);
                            try
                            {
                                int counter = ExportItemIndex.Count, i = 0;
                                foreach (int index in ExportItemIndex)
                                {
                                    if (StopExport == 1)
                                        break;
                                    i++;
                                    var message = tempMessageList[index];
                                    if (SoftwareAs != StringTable.yubJ00A3L9(262))
                                    {
                                        if (i > 30)
                                            break;
                                    }
                                    try
                                    {
                                        // Messages whose lower-cased MessageClass contains any of
                                        // the five keyed strings are skipped. They still move the
                                        // progress bar and are not counted as failures.
                                        if (
                                                (
                                                !message.MessageClass.ToLower().Contains(StringTable.yubJ00A3L9(622))
                                                && !message.MessageClass.ToLower().Contains(StringTable.yubJ00A3L9(640))
                                                && !message.MessageClass.ToLower().Contains(StringTable.yubJ00A3L9(652))
                                                && !message.MessageClass.ToLower().Contains(StringTable.yubJ00A3L9(676))
                                                && !message.MessageClass.ToLower().Contains(StringTable.yubJ00A3L9(702))
                                                )
                                            )
                                        {
                                            String fileName = ExportOSTtoPSTData.GetFreeFileName(outputFolder, message.Subject.Replace(StringTable.yubJ00A3L9(582), StringTable.yubJ00A3L9(588)).Replace(@"\", StringTable.yubJ00A3L9(588)).Replace(StringTable.yubJ00A3L9(594), StringTable.yubJ00A3L9(588)).Replace(StringTable.yubJ00A3L9(548), StringTable.yubJ00A3L9(588)), ".eml");

                                            String tp = Path.GetTempPath();
                                            String body_type = "";
                                            String BodyContent = "";
                                            // HTML bodies are passed as HTML with type key 756,
                                            // and plain text as Body with key 768. Anything else
                                            // passes BodyRtf with key 798, which WriteMimeFile
                                            // converts to HTML.
                                            if (message.BodyType == Aspose.Email.Outlook.BodyContentType.Html)
                                            {
                                                tp += StringTable.yubJ00A3L9(734);
                                                body_type = StringTable.yubJ00A3L9(756);
                                                BodyContent = message.BodyHtml;
                                            }
                                            else if (message.BodyType == Aspose.Email.Outlook.BodyContentType.PlainText)
                                            {
                                                body_type = StringTable.yubJ00A3L9(768);
                                                tp += StringTable.yubJ00A3L9(778);
                                                BodyContent = message.Body;
                                            }
                                            else
                                            {
                                                body_type = StringTable.yubJ00A3L9(798);
                                                tp += StringTable.yubJ00A3L9(734);
                                                BodyContent = message.BodyRtf;
                                            }
                                            String Attachments = "";
                                            // Each attachment is written to the temp folder under
                                            // its bare file name, and its path is appended
                                            // followed by the key-808 string, which WriteMimeFile
                                            // splits on. Two attachments with the same name share
                                            // one temp file, so both parts get the data written
                                            // last.
                                            if (message.Attachments.Count > 0)
                                            {
                                                foreach (MapiAttachment attachment in message.Attachments)
                                                {
                                                    try
                                                    {
                                                        // A null FileName makes GetFileName return null and
                                                        // Path.Combine throw. The catch then skips only that
                                                        // attachment.
                                                        String DataFilePath = Path.Combine(Path.GetTempPath(), Path.GetFileName(attachment.FileName));
                                                        ByteArrayToFile(DataFilePath, attachment.BinaryData);
                                                        Attachments += DataFilePath + StringTable.yubJ00A3L9(808);
                                                    }
                                                    catch
                                                    {
                                                    }
                                                }
                                            }
                                            // The address is wrapped in the key-814 and key-820
                                            // strings. WriteMimeFile splits on 814 and strips 820
                                            // to recover the name and the address.
                                            String From = message.SenderName;
                                            if (!(message.SenderEmailAddress == "" || message.SenderEmailAddress == null))
                                            {
                                                From += StringTable.yubJ00A3L9(814) + message.SenderEmailAddress + StringTable.yubJ00A3L9(820);
                                            }
                                            String To = "";
                                            String CC = "";
                                            String BCC = "";
                                            // Recipients are sorted into To, Cc and Bcc by type.
                                            // Each entry is the display name, the key-814 string,
                                            // the address and the key-826 string. Recipients of
                                            // any other type are dropped.
                                            foreach (MapiRecipient recipient in message.Recipients)
                                            {
                                                if (recipient.RecipientType == MapiRecipientType.MAPI_TO)
                                                    To += recipient.DisplayName + StringTable.yubJ00A3L9(814) + recipient.EmailAddress + StringTable.yubJ00A3L9(826);
                                                if (recipient.RecipientType == MapiRecipientType.MAPI_CC)
                                                    CC += recipient.DisplayName + StringTable.yubJ00A3L9(814) + recipient.EmailAddress + StringTable.yubJ00A3L9(826);
                                                if (recipient.RecipientType == MapiRecipientType.MAPI_BCC)
                                                    BCC += recipient.DisplayName + StringTable.yubJ00A3L9(814) + recipient.EmailAddress + StringTable.yubJ00A3L9(826);
                                            }

                                            // DeliveryTime is formatted with the current culture,
                                            // and WriteMimeFile parses it back with DateTime.Parse
                                            // under that same culture.
                                            WriteMimeFile(outputFolder + @"\" + fileName + ".eml", message.Headers.ToString(), BodyContent, body_type, Attachments, From, To, CC, BCC, message.DeliveryTime.ToString(), message.Subject);
                                        }

                                        if (lblStatus.InvokeRequired) { lblStatus.Invoke(new MethodInvoker(delegate () { this.progressBar1.Maximum = Math.Max(counter, i); this.progressBar1.Value = i; if (message.Subject != null) lblStatus.Text = "Migrated " + i + StringTable.yubJ00A3L9(548) + counter + " Items.\tCurrent Message (" + message.Subject + ")"; })); }
                                        else
                                        { if (message.Subject != null) { lblStatus.Text = "Migrated " + i + StringTable.yubJ00A3L9(548) + counter + " Items.\tCurrent Message (" + message.Subject + ")"; } }
                                    }
                                    catch
                                    {
                                        FailedItems++;
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }

                        // Key 834 is set by rdMCML. Every exported message is appended to a single
                        // file rather than written to its own file.
                        if (this.fileType == StringTable.yubJ00A3L9(834))
                        {
                            // On top of RemoveSeparators, the key-548 string is replaced with the
                            // key-588 string in the folder name.
                            string outputFolder = folderPath + @"\" + RemoveSeparators(SelectedFolder).Replace(StringTable.yubJ00A3L9(548), StringTable.yubJ00A3L9(588));
                            DirectoryInfo directory = Directory.CreateDirectory(outputFolder);
                            string mboxName = directory.Name.Replace(StringTable.yubJ00A3L9(582), StringTable.yubJ00A3L9(588)).Replace(@"\", StringTable.yubJ00A3L9(588)).Replace(StringTable.yubJ00A3L9(594), StringTable.yubJ00A3L9(588)).Replace(StringTable.yubJ00A3L9(548), StringTable.yubJ00A3L9(588));
                            // The combined file is named after the created directory, with the
                            // same four replacements used for subjects, plus the key-846 suffix.
                            string mboxPath = outputFolder + @"\" + mboxName + StringTable.yubJ00A3L9(846);
                            // Opening the writer this way overwrites any existing file. It is
                            // closed after the loop, even when the loop is ended by the outer
                            // catch.
                            mboxWriter = new StreamWriter(mboxPath);
                            try
                            {
                                int counter = ExportItemIndex.Count; int i = 0;
                                foreach (int index in ExportItemIndex)
                                {
                                    if (StopExport == 1)
                                        break;
                                    i++;
                                    var message = tempMessageList[index];
                                    if (SoftwareAs != StringTable.yubJ00A3L9(262))
                                    {
                                        if (i > 30)
                                            break;
                                    }
                                    try
                                    {
                                        if (
                                                (
                                                !message.MessageClass.ToLower().Contains(StringTable.yubJ00A3L9(622))
                                                && !message.MessageClass.ToLower().Contains(StringTable.yubJ00A3L9(640))
                                                && !message.MessageClass.ToLower().Contains(StringTable.yubJ00A3L9(652))
                                                && !message.MessageClass.ToLower().Contains(StringTable.yubJ00A3L9(676))
                                                && !message.MessageClass.ToLower().Contains(StringTable.yubJ00A3L9(702))
                                                )
                                            )
                                        {
                                            String fileName = ExportOSTtoPSTData.GetFreeFileName(outputFolder, message.Subject.Replace(StringTable.yubJ00A3L9(582), StringTable.yubJ00A3L9(588)).Replace(@"\", StringTable.yubJ00A3L9(588)).Replace(StringTable.yubJ00A3L9(594), StringTable.yubJ00A3L9(588)).Replace(StringTable.yubJ00A3L9(548), StringTable.yubJ00A3L9(588)), ".eml");
                                            String emlPath = outputFolder + @"\" + fileName + ".eml";
                                            // Each message is first saved as a temporary EML in
                                            // the output folder, then read back as text.
                                            message.Save(emlPath, Aspose.Email.Mail.SaveOptions.DefaultEml);
                                            try
                                            {
                                                if (File.Exists(emlPath))
                                                {
                                                    // Each message is written as the key-860 text, the
                                                    // key-878 text, the EML content and the key-878 text
                                                    // again. The temporary EML is then deleted, so only
                                                    // the combined file remains.
                                                    var FileBody = StringTable.yubJ00A3L9(860);
                                                    var reader = new StreamReader(emlPath);
                                                    var Content = reader.ReadToEnd();
                                                    reader.Close();
                                                    mboxWriter.Write(FileBody);
                                                    mboxWriter.Write(StringTable.yubJ00A3L9(878));
                                                    mboxWriter.Write(Content);
                                                    mboxWriter.Write(StringTable.yubJ00A3L9(878));
                                                    File.Delete(emlPath);
                                                }
                                            }
                                            catch
                                            {
                                            }
                                        }
                                        if (lblStatus.InvokeRequired) { lblStatus.Invoke(new MethodInvoker(delegate () { this.progressBar1.Maximum = Math.Max(counter, i); this.progressBar1.Value = i; if (message.Subject != null) lblStatus.Text = "Migrated " + i + StringTable.yubJ00A3L9(548) + counter + " Items.\tCurrent Message (" + message.Subject + ")"; })); }
                                        else
                                        { if (message.Subject != null) { lblStatus.Text = "Migrated " + i + StringTable.yubJ00A3L9(548) + counter + " Items.\tCurrent Message (" + message.Subject + ")"; } }
                                    }
                                    catch
                                    {
                                        FailedItems++;
                                    }
                                }
                            }
                            catch
                            {
                            }
                            mboxWriter.Close();
                        }

                        // Key 886 is set by rdEMLX. Each kept message is saved in EMLX format with
                        // the key-898 extension.
                        if (this.fileType == StringTable.yubJ00A3L9(886))
                        {
                            string outputFolder = folderPath + @"\" + RemoveSeparators(SelectedFolder);
                            Directory.CreateDirectory(outputFolder);
                            try
                            {
                                int counter = ExportItemIndex.Count; int i = 0;
                                foreach (int index in ExportItemIndex)
                                {
                                    if (StopExport == 1)
                                        break;
                                    i++;
                                    var message = tempMessageList[index];
                                    if (SoftwareAs != StringTable.yubJ00A3L9(262))
                                    {
                                        if (i > 30)
                                            break;
                                    }
                                    try
                                    {
                                        if (
                                                (
                                                !message.MessageClass.ToLower().Contains(StringTable.yubJ00A3L9(622))
                                                && !message.MessageClass.ToLower().Contains(StringTable.yubJ00A3L9(640))
                                                && !message.MessageClass.ToLower().Contains(StringTable.yubJ00A3L9(652))
                                                && !message.MessageClass.ToLower().Contains(StringTable.yubJ00A3L9(676))
                                                && !message.MessageClass.ToLower().Contains(StringTable.yubJ00A3L9(702))
                                                )
                                            )
                                        {
                                            String fileName = ExportOSTtoPSTData.GetFreeFileName(outputFolder, message.Subject.Replace(StringTable.yubJ00A3L9(582), StringTable.yubJ00A3L9(588)).Replace(@"\", StringTable.yubJ00A3L9(588)).Replace(StringTable.yubJ00A3L9(594), StringTable.yubJ00A3L9(588)).Replace(StringTable.yubJ00A3L9(548), StringTable.yubJ00A3L9(588)), StringTable.yubJ00A3L9(898));
                                            message.Save(outputFolder + @"\" + fileName + StringTable.yubJ00A3L9(898), Aspose.Email.Mail.SaveOptions.CreateSaveOptions(Aspose.Email.Mail.MailMessageSaveType.EmlxFormat));
                                        }
                                        if (lblStatus.InvokeRequired) { lblStatus.Invoke(new MethodInvoker(delegate () { this.progressBar1.Maximum = Math.Max(counter, i); this.progressBar1.Value = i; if (message.Subject != null) lblStatus.Text = "Migrated " + i + StringTable.yubJ00A3L9(548) + counter + " Items.\tCurrent Message (" + message.Subject + ")"; })); }
                                        else
                                        { if (message.Subject != null) { lblStatus.Text = "Migrated " + i + StringTable.yubJ00A3L9(548) + counter + " Items.\tCurrent Message (" + message.Subject + ")"; } }
                                    }
                                    catch
                                    {
                                        FailedItems++;
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }

                        // Key 756 is set by rdHTML, and the same key names the HTML body type in
                        // WriteMimeFile. Each kept message is saved with DefaultHtml and the
                        // key-912 extension.
                        if (this.fileType == StringTable.yubJ00A3L9(756))
                        {
                            string outputFolder = folderPath + @"\" + RemoveSeparators(SelectedFolder);
                            Directory.CreateDirectory(outputFolder);
                            try
                            {
                                int counter = ExportItemIndex.Count; int i = 0;
                                foreach (int index in ExportItemIndex)
                                {
                                    if (StopExport == 1)
                                        break;
                                    i++;
                                    var message = tempMessageList[index];
                                    if (SoftwareAs != StringTable.yubJ00A3L9(262))
                                    {
                                        if (i > 30)
                                            break;
                                    }
                                    try
                                    {
                                        if (
                                                (
                                                !message.MessageClass.ToLower().Contains(StringTable.yubJ00A3L9(622))
                                                && !message.MessageClass.ToLower().Contains(StringTable.yubJ00A3L9(640))
                                                && !message.MessageClass.ToLower().Contains(StringTable.yubJ00A3L9(652))
                                                && !message.MessageClass.ToLower().Contains(StringTable.yubJ00A3L9(676))
                                                && !message.MessageClass.ToLower().Contains(StringTable.yubJ00A3L9(702))
                                                )
                                            )
                                        {
                                            String fileName = ExportOSTtoPSTData.GetFreeFileName(outputFolder, message.Subject.Replace(StringTable.yubJ00A3L9(582), StringTable.yubJ00A3L9(588)).Replace(@"\", StringTable.yubJ00A3L9(588)).Replace(StringTable.yubJ00A3L9(594), StringTable.yubJ00A3L9(588)).Replace(StringTable.yubJ00A3L9(548), StringTable.yubJ00A3L9(588)), StringTable.yubJ00A3L9(912));
                                            message.Save(outputFolder + @"\" + fileName + StringTable.yubJ00A3L9(912), Aspose.Email.Mail.SaveOptions.DefaultHtml);
                                        }
                                        if (lblStatus.InvokeRequired) { lblStatus.Invoke(new MethodInvoker(delegate () { this.progressBar1.Maximum = Math.Max(counter, i); this.progressBar1.Value = i; if (message.Subject != null) lblStatus.Text = "Migrated " + i + StringTable.yubJ00A3L9(548) + counter + " Items.\tCurrent Message (" + message.Subject + ")"; })); }
                                        else
                                        { if (message.Subject != null) { lblStatus.Text = "Migrated " + i + StringTable.yubJ00A3L9(548) + counter + " Items.\tCurrent Message (" + message.Subject + ")"; } }
                                    }
                                    catch
                                    {
                                        FailedItems++;
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                    }

                    // A stopped run returns without a completion message and without re-enabling
                    // the button, because Cancel and closing both close the form.
                    if (StopExport == 1)
                    {
                        ReleaseStore();
                        return;
                    }
                    // Example: 3 failures give "Migration Complete", a tab, then "3 item(s) could
                    // not be converted".
                    string migrationDone = FailedItems == 0 ? "Migration Complete\tDouble click the converted file in the result list to open" : "Migration Complete\t" + FailedItems + " item(s) could not be converted";
                    // The message box is shown inside Invoke, so the worker waits until the user
                    // dismisses it before calling ReleaseStore.
                    if (btnConvert.InvokeRequired) { btnConvert.Invoke(new MethodInvoker(delegate () { btnConvert.Enabled = true; progressBar1.Value = 0; linkLabel2.Text = ""; lblStatus.Text = migrationDone; MessageBox.Show(migrationDone, ProductInfo.pd_title); })); }
                    else { btnConvert.Enabled = true; progressBar1.Value = 0; linkLabel2.Text = ""; lblStatus.Text = migrationDone; MessageBox.Show(migrationDone, ProductInfo.pd_title); }
                    // In the file-based branches PST may be null. ReleaseStore swallows the
                    // resulting exception.
                    ReleaseStore();
                }
                catch (Exception ex)
                {
                    // Any exception that escapes a branch disposes the store, re-enables the
                    // button and shows the exception text.
                    ReleaseStore();
                    btnConvert.Invoke(new MethodInvoker(delegate () { btnConvert.Enabled = true; MessageBox.Show(ex.Message, ProductInfo.pd_title); }));
                }
            }
        }

        /// <summary>
        /// Removes every occurrence of the key-582 and key-588 strings. A null path throws, and
        /// LoadData's catch reports it.
        /// </summary>
        private string RemoveSeparators(string path)
        {
            path = path.Replace(StringTable.yubJ00A3L9(582), "");
            return path.Replace(StringTable.yubJ00A3L9(588), string.Empty);
        }

        /// <summary>
        /// FileMode.Create truncates an existing file. Any exception, including a null array, is
        /// written to the console with the key-1022 format, and the method returns false.
        /// </summary>
        public bool ByteArrayToFile(string _FileName, byte[] _ByteArray)
        {
            try
            {
                using (FileStream fileStream = new FileStream(_FileName, FileMode.Create, FileAccess.Write))
                {
                    fileStream.Write(_ByteArray, 0, _ByteArray.Length);
                    fileStream.Close();
                }
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(StringTable.yubJ00A3L9(1022), ex.ToString());
            }
            return false;
        }

        /// <summary>
        /// Builds folderPath\DestinationStoreName.pst. If that file exists, it appends DateTime.Now
        /// as text, with the backslash and three keyed substrings removed, before .pst. The
        /// parameter is not read.
        /// </summary>
        public string getPSTPath(string SelectedFolder)
        {
            string name = folderPath + @"\" + DestinationStoreName + ".pst";
            if (File.Exists(name))
            {
                var dt = DateTime.Now.ToString();
                dt = dt.Replace(StringTable.yubJ00A3L9(582), "");
                dt = dt.Replace(@"\", "");
                dt = dt.Replace(StringTable.yubJ00A3L9(548), "");
                dt = dt.Replace(StringTable.yubJ00A3L9(594), "");
                // There is only one retry. If the timestamped name also exists, it is returned
                // anyway, and CreatePST then opens that file instead of creating one.
                name = folderPath + @"\" + DestinationStoreName + dt + ".pst";
            }
            return name;
        }

        /// <summary>
        /// Uses the same literal as the field's initial value and as the PST test in LoadData.
        /// </summary>
        private void rdOST_CheckedChanged(object sender, EventArgs e)
        {
            this.fileType = "OSTToPST";
        }

        private void rdEMLX_CheckedChanged(object sender, EventArgs e)
        {
            this.fileType = StringTable.yubJ00A3L9(886);
        }

        private void rdMCML_CheckedChanged(object sender, EventArgs e)
        {
            this.fileType = StringTable.yubJ00A3L9(834);
        }

        private void rdRDAA_CheckedChanged(object sender, EventArgs e)
        {
            this.fileType = StringTable.yubJ00A3L9(566);
        }

        private void rdHTML_CheckedChanged(object sender, EventArgs e)
        {
            this.fileType = StringTable.yubJ00A3L9(756);
        }

        /// <summary>
        /// Yes sets the stop flag and closes the form. No leaves the export running.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show(StringTable.yubJ00A3L9(2780), StringTable.yubJ00A3L9(26976), MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes)
            {
                StopExport = 1;
                try
                {
                    // Any exception here is swallowed, so Close below is still reached.
                    if (newThread.ThreadState == ThreadState.Running && newThread != null)
                    {
                        newThread.Suspend();
                        thrDisp = null;
                    }
                }
                catch
                {
                }
                Close();
            }
        }

        /// <summary>
        /// Runs for every close, including the Close calls in btnConvert_Click and btnCancel_Click,
        /// so an export always sees StopExport set. The close is never cancelled.
        /// </summary>
        private void RightExportItems_FormClosing(object sender, FormClosingEventArgs e)
        {
            StopExport = 1;
            try
            {
                if (newThread.ThreadState == ThreadState.Running && newThread != null)
                {
                    newThread.Suspend();
                    thrDisp = null;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds the index list as 0 to n-1. For 4 messages it gives 0, 1, 2, 3, and for an
        /// empty list it gives none.
        /// </summary>
        private void rdExportAll_CheckedChanged(object sender, EventArgs e)
        {
            List<int> newList = new List<int>();
            int i = 0;
            foreach (var item in tempMessageList)
            {
                newList.Add(i);
                i++;
            }
            ExportItemIndex = newList;
        }

        /// <summary>
        /// These are row positions in objectListView1, used as-is as indices into tempMessageList,
        /// so the view rows must be in the same order as that list. The selection is captured when
        /// the radio changes, and later changes to it are not picked up.
        /// </summary>
        private void rdExportSelected_CheckedChanged(object sender, EventArgs e)
        {
            List<int> newList = new List<int>();
            ListView.SelectedIndexCollection arr = objectListView1.SelectedIndices;
            foreach (int index in arr)
            {
                newList.Add(index);
            }
            ExportItemIndex = newList;
        }

        /// <summary>
        /// The designer sets rdExportAll.Checked before attaching its handler, so that handler does
        /// not run at startup. This fills the same 0 to n-1 list so the default scope works.
        /// </summary>
        private void RightExportItems_Load(object sender, EventArgs e)
        {
            List<int> newList = new List<int>();
            int i = 0;
            foreach (var item in tempMessageList)
            {
                newList.Add(i);
                i++;
            }
            ExportItemIndex = newList;
        }

        /// <summary>
        /// Every checked object must be a clsMessageHeader, or the foreach cast throws. Its Number
        /// must be that message's position in tempMessageList.
        /// </summary>
        private void rdExportMarked_CheckedChanged(object sender, EventArgs e)
        {
            List<int> newList = new List<int>();
            IList arr = objectListView1.CheckedObjects;
            foreach (clsMessageHeader item in arr)
            {
                newList.Add(item.Number);
            }
            ExportItemIndex = newList;
        }

        #endregion
        #endregion
        #region User defined method
        /// <summary>
        /// Initialize folder.
        /// </summary>
        /// <param name="FolderPath"></param>
        /// <returns></returns>
        public string initFolder(string FolderPath)
        {
            // Walks the PST from the root one path segment at a time, descending into the child
            // with the same DisplayName. Missing segments are created without a container class.
            try
            {
                string[] arrFolderPath = FolderPath.Split(Path.DirectorySeparatorChar);
                FolderInfo fi = PST.RootFolder;
                foreach (string str in arrFolderPath)
                {
                    if (PST != null)
                    {
                        try
                        {
                            IEnumerable<FolderInfo> fis = fi.EnumerateFolders();
                            bool flagFolder = false;
                            // The loop does not break, so when two children share a name, the last
                            // one enumerated is used.
                            foreach (FolderInfo xfi in fis)
                                if (xfi.DisplayName == str)
                                {
                                    flagFolder = true;
                                    fi = xfi;
                                }
                            // A segment whose lookup or creation throws is skipped, and fi stays
                            // at its parent, so the following segments are placed one level
                            // higher.
                            if (!flagFolder)
                            {
                                fi = fi.AddSubFolder(str);
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                storageFolder = fi;

            }
            catch
            {

            }

            // If the walk threw before the assignment, storageFolder keeps its earlier value, null
            // on a first run. A null here throws to LoadData.
            return storageFolder.RetrieveFullPath();
        }

        /// <summary>
        /// Creates a Unicode-format store at Path if no file is there; otherwise it opens the
        /// existing file.
        /// </summary>
        public void CreatePST(string Path, string PSTStoreName)
        {
            if (!File.Exists(Path))
            {
                PST = Aspose.Email.Outlook.Pst.PersonalStorage.Create(Path, FileFormatVersion.Unicode);
            }
            else
            {
                PST = Aspose.Email.Outlook.Pst.PersonalStorage.FromFile(Path, true);
            }

            // The display name and the predefined folders are set only for a non-empty store name.
            if (PSTStoreName != "")
            {
                PST.Store.ChangeDisplayName(PSTStoreName);

                // All creations share one try, so the first call that throws skips the rest. The
                // keys for the Appointments, Contacts and Journal names are the same keys
                // AddFolder tests when it infers a class.
                try
                {
                    PST.CreatePredefinedFolder(StringTable.yubJ00A3L9(1090), StandardIpmFolder.Appointments);
                    PST.CreatePredefinedFolder(StringTable.yubJ00A3L9(1110), StandardIpmFolder.Contacts);
                    PST.CreatePredefinedFolder(StringTable.yubJ00A3L9(1130), StandardIpmFolder.Journal);
                    PST.CreatePredefinedFolder("Inbox", StandardIpmFolder.Inbox);
                    PST.CreatePredefinedFolder(StringTable.yubJ00A3L9(1162), StandardIpmFolder.Drafts);
                    PST.CreatePredefinedFolder(StringTable.yubJ00A3L9(1178), StandardIpmFolder.SentItems);
                    PST.CreatePredefinedFolder(StringTable.yubJ00A3L9(1202), StandardIpmFolder.Outbox);
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Exceptions are swallowed, including the one raised when no store was opened, so it can
        /// be called after any branch.
        /// </summary>
        public void ReleaseStore()
        {
            try
            {
                PST.Dispose();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Add Empty folder to FullPath of Selected tv.SelectedValue
        /// </summary>
        /// <param name="folderPath"></param>
        /// <param name="FolderType"></param>
        /// <returns></returns>
        public string AddFolder(string folderPath, string FolderType)
        {
            string[] arrFolderPath = folderPath.Split(Path.DirectorySeparatorChar);
            // Five pairs of keyed class names each collapse to one target class. Any other value
            // passes through unchanged. Key 640 and key 622 also appear in LoadData's
            // message-class skip list.
            if (FolderType == StringTable.yubJ00A3L9(1218) || FolderType == StringTable.yubJ00A3L9(1244))
            {
                FolderType = StringTable.yubJ00A3L9(1264);
            }
            else if (FolderType == StringTable.yubJ00A3L9(1298) || FolderType == StringTable.yubJ00A3L9(1318))
            {
                FolderType = StringTable.yubJ00A3L9(1336);
            }
            else if (FolderType == StringTable.yubJ00A3L9(1364) || FolderType == StringTable.yubJ00A3L9(640))
            {
                FolderType = StringTable.yubJ00A3L9(1376);
            }
            else if (FolderType == StringTable.yubJ00A3L9(1396) || FolderType == StringTable.yubJ00A3L9(1410))
            {
                FolderType = StringTable.yubJ00A3L9(1422);
            }
            else if (FolderType == StringTable.yubJ00A3L9(1454) || FolderType == StringTable.yubJ00A3L9(622))
            {
                FolderType = StringTable.yubJ00A3L9(1472);
            }

            FolderInfo fi = PST.RootFolder;
            foreach (string strFolderPath in arrFolderPath)
            {
                if (PST != null)
                {
                    try
                    {
                        IEnumerable<FolderInfo> fis = fi.EnumerateFolders();
                        bool flagFolder = false;
                        // As in initFolder, the last child with a matching name wins.
                        foreach (FolderInfo xfi in fis)
                            if (xfi.DisplayName == strFolderPath)
                            {
                                flagFolder = true;
                                fi = xfi;
                            }
                        if (!flagFolder)
                        {
                            // A class is inferred only while FolderType is empty. Once set, it is
                            // kept for every deeper segment. Example: with an empty class and path
                            // Inbox\Projects, an existing Inbox is entered as it is, and Projects
                            // falls to the final else branch and gets the key-1498 class.
                            if (FolderType == "")
                            {
                                if (strFolderPath == "Inbox")
                                {
                                    FolderType = StringTable.yubJ00A3L9(1498);
                                }
                                else if (strFolderPath == StringTable.yubJ00A3L9(1110))
                                {
                                    FolderType = StringTable.yubJ00A3L9(1472);
                                }
                                else if (strFolderPath == StringTable.yubJ00A3L9(1090))
                                {
                                    FolderType = StringTable.yubJ00A3L9(1264);
                                }
                                else if (strFolderPath == StringTable.yubJ00A3L9(1130))
                                {
                                    FolderType = StringTable.yubJ00A3L9(1336);
                                }
                                else if (strFolderPath == StringTable.yubJ00A3L9(1396))
                                {
                                    FolderType = StringTable.yubJ00A3L9(1422);
                                }
                                else if (strFolderPath == StringTable.yubJ00A3L9(1518))
                                {
                                    FolderType = StringTable.yubJ00A3L9(1376);
                                }
                                else
                                {
                                    FolderType = StringTable.yubJ00A3L9(1498);
                                }
                            }
                            fi = fi.AddSubFolder(strFolderPath, FolderType);
                        }
                    }
                    catch
                    {

                    }
                }
            }
            // Returns the root's full path, not the path of the folder created. LoadData ignores
            // the result.
            return PST.RootFolder.RetrieveFullPath();
        }

        /// <summary>
        /// Writes a MIME message with the given headers, body and attachments to a file.
        /// </summary>
        private string WriteMimeFile(string filePath, string headers, string body, string bodyType, string attachments, string from, string to, string cc, string bcc, string date, string subject)
        {
            string attachmentName = "";
            try
            {
                Mime mime = new Mime();
                MimeEntity mainEntity = mime.MainEntity;
                // To is always given a list, even when empty. From, Cc and Bcc get one only when
                // their text is non-empty.
                mainEntity.To = new AddressList();
                if (to != "")
                {
                    try
                    {
                        // Both keyed separators are used as regular-expression patterns, so any
                        // metacharacters in them take effect.
                        string[] addresses = Regex.Split(to, StringTable.yubJ00A3L9(150));
                        foreach (string address in addresses)
                        {
                            if (address != "")
                            {
                                string[] parts = Regex.Split(address, StringTable.yubJ00A3L9(814));
                                string name = "";
                                string email = "";
                                int count = parts.Length;
                                // A single part means the entry had no key-814 delimiter, so the
                                // whole entry becomes the address.
                                if (count == 1)
                                {
                                    mainEntity.To.Add(new MailboxAddress(address));
                                }
                                else
                                {
                                    if (count > 1)
                                    {
                                        name = parts[0];
                                        // The second part loses its key-820 closing text, which
                                        // matches how LoadData wraps each address.
                                        email = parts[1].Replace(StringTable.yubJ00A3L9(820), StringTable.yubJ00A3L9(588));
                                    }
                                    // When the name and the address are the same text, only the
                                    // one-argument form is used.
                                    if (name == email)
                                        mainEntity.To.Add(new MailboxAddress(name));
                                    else
                                        mainEntity.To.Add(new MailboxAddress(name, email));
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }

                // Each address block has its own try, so a bad list loses only its own header.
                if (from != "")
                {
                    try
                    {
                        mainEntity.From = new AddressList();
                        string[] addresses = Regex.Split(from, StringTable.yubJ00A3L9(150));
                        foreach (string address in addresses)
                        {
                            if (address != "")
                            {
                                string[] parts = Regex.Split(address, StringTable.yubJ00A3L9(814));
                                int count = parts.Length;
                                if (count == 1)
                                {
                                    mainEntity.From.Add(new MailboxAddress(address));
                                }
                                else
                                {
                                    string name = "";
                                    string email = "";
                                    if (count > 1)
                                    {
                                        name = parts[0];
                                        email = parts[1].Replace(StringTable.yubJ00A3L9(820), StringTable.yubJ00A3L9(588));
                                    }
                                    if (name == email)
                                        mainEntity.From.Add(new MailboxAddress(name));
                                    else
                                        mainEntity.From.Add(new MailboxAddress(name, email));
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }

                if (cc != "")
                {
                    try
                    {
                        mainEntity.Cc = new AddressList();
                        string[] addresses = Regex.Split(cc, StringTable.yubJ00A3L9(150));
                        foreach (string address in addresses)
                        {
                            if (address != "")
                            {
                                string[] parts = Regex.Split(address, StringTable.yubJ00A3L9(814));
                                int count = parts.Length;
                                if (count == 1)
                                {
                                    mainEntity.Cc.Add(new MailboxAddress(address));
                                }
                                else
                                {
                                    string name = "";
                                    string email = "";
                                    if (count > 1)
                                    {
                                        name = parts[0];
                                        email = parts[1].Replace(StringTable.yubJ00A3L9(820), StringTable.yubJ00A3L9(588));
                                    }
                                    if (name == email)
                                        mainEntity.Cc.Add(new MailboxAddress(name));
                                    else
                                        mainEntity.Cc.Add(new MailboxAddress(name, email));
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }

                if (bcc != "")
                {
                    try
                    {
                        mainEntity.Bcc = new AddressList();
                        string[] addresses = Regex.Split(bcc, StringTable.yubJ00A3L9(150));
                        foreach (string address in addresses)
                        {
                            if (address != "")
                            {
                                string[] parts = Regex.Split(address, StringTable.yubJ00A3L9(814));
                                int count = parts.Length;
                                if (count == 1)
                                {
                                    mainEntity.Bcc.Add(new MailboxAddress(address));
                                }
                                else
                                {
                                    string name = "";
                                    string email = "";
                                    if (count > 1)
                                    {
                                        name = parts[0];
                                        email = parts[1].Replace(StringTable.yubJ00A3L9(820), StringTable.yubJ00A3L9(588));
                                    }
                                    if (name == email)
                                        mainEntity.Bcc.Add(new MailboxAddress(name));
                                    else
                                        mainEntity.Bcc.Add(new MailboxAddress(name, email));
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }

                // A date that cannot be parsed leaves the Date header unset.
                if (date != null && date != "")
                {
                    try
                    {
                        mainEntity.Date = DateTime.Parse(date);
                    }
                    catch
                    {
                    }
                }
                if (subject != null)
                {
                    mainEntity.Subject = subject;
                }

                try
                {
                    // Attachments are added before the body, so the body is the last child entity.
                    mainEntity.ContentType = MediaType_enum.Multipart_mixed;
                    if (attachments != "")
                    {
                        // The path list ends with the separator, so the final split entry is empty
                        // and is skipped.
                        string[] attachmentPaths = Regex.Split(attachments, StringTable.yubJ00A3L9(808));
                        foreach (string attachmentPath in attachmentPaths)
                        {
                            if (attachmentPath != "")
                            {
                                attachmentName = Path.GetFileName(attachmentPath);
                                MimeEntity attachmentEntity = mainEntity.ChildEntities.Add();
                                attachmentEntity.ContentType = MediaType_enum.Application_octet_stream;
                                attachmentEntity.ContentDisposition = ContentDisposition_enum.Attachment;
                                attachmentEntity.ContentTransferEncoding = ContentTransferEncoding_enum.Base64;
                                attachmentEntity.ContentDisposition_FileName = attachmentName;
                                // The temporary attachment files are read here and are not removed
                                // by this method.
                                attachmentEntity.DataFromFile(attachmentPath);
                            }
                        }
                    }
                }
                catch
                {
                }

                try
                {
                    // A bodyType matching none of the three keys still adds a child entity, but
                    // one with no content set.
                    MimeEntity bodyEntity = mainEntity.ChildEntities.Add();
                    if (bodyType == StringTable.yubJ00A3L9(768))
                    {
                        bodyEntity.ContentType = MediaType_enum.Text_plain;
                        bodyEntity.ContentTransferEncoding = ContentTransferEncoding_enum.QuotedPrintable;
                        bodyEntity.ContentDisposition = ContentDisposition_enum.Inline;
                        bodyEntity.DataText = body;
                    }
                    else if (bodyType == StringTable.yubJ00A3L9(756) || bodyType == StringTable.yubJ00A3L9(798))
                    {
                        bodyEntity.ContentType = MediaType_enum.Text_html;
                        bodyEntity.ContentTransferEncoding = ContentTransferEncoding_enum.QuotedPrintable;
                        bodyEntity.ContentDisposition = ContentDisposition_enum.Inline;
                        // Key 798 marks an RTF body, which is converted to HTML before it is
                        // stored. HTML bodies are stored unchanged.
                        bodyEntity.DataText = bodyType == StringTable.yubJ00A3L9(798) ? new MarkupConverter.MarkupConverter1().ConvertRtfToHtml(body) : body;
                    }
                }
                catch
                {
                }
                // Write failures are swallowed, and LoadData does not count them in FailedItems.
                mime.ToFile(filePath);
            }
            catch
            {
            }
            return filePath;
        }

        /// <summary>
        /// Reads the file one character at a time as UTF-8, switching encoding if a byte-order mark
        /// is found, and drops NUL characters.
        /// </summary>
        private static string ReadFile(string orgPath)
        {
            StreamReader orgReader = null;
            string orgText = "";
            char orgChar;
            int i = 0;
            orgReader = new StreamReader(orgPath, Encoding.UTF8, true);
            // The do-while reads at least once. For an empty file Read returns -1, which casts to
            // U+FFFF, so that character is appended.
            do
            {
                orgChar = (char)orgReader.Read();
                if (Convert.ToInt32(orgChar) != 0)
                {
                    orgText = orgText + orgChar;
                }
                i++;
            }
            while (!orgReader.EndOfStream);
            orgReader.Close();
            orgReader.Dispose();
            return orgText;
        }

        /// <summary>
        /// Applies a fixed chain of literal and case-insensitive regex replacements. Each step sees
        /// the previous step's output, so their order determines the result. A null source throws.
        /// </summary>
        public static string ConvertHtmlToText(string source)
        {
            var result = source.Replace(StringTable.yubJ00A3L9(1532), StringTable.yubJ00A3L9(588));
            result = result.Replace(StringTable.yubJ00A3L9(1538), StringTable.yubJ00A3L9(588));
            result = result.Replace(StringTable.yubJ00A3L9(1544), string.Empty);
            result = Regex.Replace(result, StringTable.yubJ00A3L9(1550), StringTable.yubJ00A3L9(588));
            result = Regex.Replace(result, StringTable.yubJ00A3L9(1562), StringTable.yubJ00A3L9(1600), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, StringTable.yubJ00A3L9(1616), StringTable.yubJ00A3L9(1666), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, StringTable.yubJ00A3L9(1684), string.Empty, RegexOptions.IgnoreCase);
            result = Regex.Replace(result, StringTable.yubJ00A3L9(1726), StringTable.yubJ00A3L9(1768), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, StringTable.yubJ00A3L9(1788), StringTable.yubJ00A3L9(1842), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, StringTable.yubJ00A3L9(1864), string.Empty, RegexOptions.IgnoreCase);
            result = Regex.Replace(result, StringTable.yubJ00A3L9(1914), StringTable.yubJ00A3L9(1954), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, StringTable.yubJ00A3L9(1972), StringTable.yubJ00A3L9(2024), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, StringTable.yubJ00A3L9(2044), string.Empty, RegexOptions.IgnoreCase);
            result = Regex.Replace(result, StringTable.yubJ00A3L9(2090), StringTable.yubJ00A3L9(1544), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, StringTable.yubJ00A3L9(2124), StringTable.yubJ00A3L9(878), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, StringTable.yubJ00A3L9(2152), StringTable.yubJ00A3L9(878), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, StringTable.yubJ00A3L9(2180), StringTable.yubJ00A3L9(2216), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, StringTable.yubJ00A3L9(2228), StringTable.yubJ00A3L9(2216), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, StringTable.yubJ00A3L9(2262), StringTable.yubJ00A3L9(2294), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, StringTable.yubJ00A3L9(2302), string.Empty, RegexOptions.IgnoreCase);
            result = Regex.Replace(result, StringTable.yubJ00A3L9(2320), StringTable.yubJ00A3L9(588), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, StringTable.yubJ00A3L9(2336), StringTable.yubJ00A3L9(2352), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, StringTable.yubJ00A3L9(2362), StringTable.yubJ00A3L9(814), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, StringTable.yubJ00A3L9(2382), StringTable.yubJ00A3L9(820), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, StringTable.yubJ00A3L9(2402), StringTable.yubJ00A3L9(2420), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, StringTable.yubJ00A3L9(2432), StringTable.yubJ00A3L9(548), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, StringTable.yubJ00A3L9(814), StringTable.yubJ00A3L9(814), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, StringTable.yubJ00A3L9(820), StringTable.yubJ00A3L9(820), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, StringTable.yubJ00A3L9(2450), StringTable.yubJ00A3L9(2466), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, StringTable.yubJ00A3L9(2476), StringTable.yubJ00A3L9(2490), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, StringTable.yubJ00A3L9(2500), string.Empty, RegexOptions.IgnoreCase);
            result = Regex.Replace(result, StringTable.yubJ00A3L9(2524), StringTable.yubJ00A3L9(2294), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, StringTable.yubJ00A3L9(2548), StringTable.yubJ00A3L9(2572), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, StringTable.yubJ00A3L9(2580), StringTable.yubJ00A3L9(2604), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, StringTable.yubJ00A3L9(2612), StringTable.yubJ00A3L9(2636), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, StringTable.yubJ00A3L9(2644), StringTable.yubJ00A3L9(2294), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, StringTable.yubJ00A3L9(2668), StringTable.yubJ00A3L9(2636), RegexOptions.IgnoreCase);

            string breaks = StringTable.yubJ00A3L9(2686);
            string tabs = StringTable.yubJ00A3L9(2696);
            // Each pass replaces the current breaks and tabs strings, then lengthens them by the
            // key-1532 and key-1544 strings, so longer runs are collapsed on later passes. The
            // bound re-reads result.Length, which shrinks as replacements take effect.
            for (int i = 0; i < result.Length; i++)
            {
                result = result.Replace(breaks, StringTable.yubJ00A3L9(2294));
                result = result.Replace(tabs, StringTable.yubJ00A3L9(2710));
                breaks += StringTable.yubJ00A3L9(1532);
                tabs += StringTable.yubJ00A3L9(1544);
            }
            return result;
        }

        public string RemoveSpecialCharacters(string str)
        {
            // Replaces every match of the key-2722 pattern with the key-588 string. Compiled
            // trades a slower first use for faster later matches.
            return Regex.Replace(str, StringTable.yubJ00A3L9(2722), StringTable.yubJ00A3L9(588), RegexOptions.Compiled);
        }

        private string DecodeBase64(string b64En)
        {
            // Invalid Base64 throws FormatException. Valid input is decoded as UTF-8.
            byte[] data = Convert.FromBase64String(b64En);
            return Encoding.UTF8.GetString(data);
        }

        private static string getGenericObject(object Object)
        {
            // Anything other than null must be an object array with at least one element, or the
            // cast or the index throws.
            if (Object == null)
            {
                return "NoScheme";
            }
            return ((Object[])Object)[0].ToString();
        }

        /// <summary>
        /// Searches depth-first in node order and returns the first node whose FullPath equals
        /// path, or null if none does. For path A\B it checks A, then recurses into A's children
        /// and returns B.
        /// </summary>
        public TreeNode GetNodeFromPath(TreeNodeCollection nodes, string path)
        {
            TreeNode foundNode = null;

            foreach (TreeNode node in nodes)
            {
                if (node.FullPath == path)
                    return node;

                if (node.Nodes.Count > 0)
                    foundNode = GetNodeFromPath(node.Nodes, path);

                // A match found in a subtree stops the search at once, before any later siblings
                // are visited.
                if (foundNode != null) // found it
                    return foundNode;
            }

            return null;
        }

        #endregion
        /// <summary>
        /// Cancelling the dialog leaves folderPath unchanged. textBox2 is disabled, so this button
        /// is the only way to set the export folder.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbDialog = new FolderBrowserDialog();
            DialogResult result = fbDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                folderPath = fbDialog.SelectedPath;
                textBox2.Text = folderPath;
            }
        }
    }
}
