/*
 * Exports the folders a user checks in a tree, read from a storage file through Aspose.Email,
 * either into a newly created PST or into message files written below a chosen output folder. The
 * caller fills the public properties, then Load builds the tree from FolderList, the radio buttons
 * set ConvOpt and Browse sets PSTPath. Convert starts LoadData on a BackgroundWorker. LoadData
 * walks FolderList, keeps only entries whose tree node is checked, writes each item as ConvOpt
 * selects, and pushes progress to the controls through Invoke. Cancel and form closing set
 * StopProcessQeury, which the worker's loops poll so they can stop early.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Aspose.Email.Outlook;
using Aspose.Email.Outlook.Pst;
using Microsoft.Win32;
using Welbelix;

namespace TalteLio
{
    public partial class ExportOSTtoPSTData : Form
    {
        /// <summary>
        /// Holds the resource value of the chosen output kind. LoadData compares it with the
        /// PstOption, MsgOption, EmlOption, MhtmlOption, Vbrief and html resource strings in that
        /// order, and a value matching none of them makes LoadData write nothing before it reports
        /// its result. The constructor, Load and the radio-button handlers set it.
        /// </summary>
        private string ConvOpt = "";
        /// <summary>
        /// Output folder chosen in BTclick. It stays empty until the user browses, and
        /// BTConvert_Click refuses to start while it is empty. The PST file and every per-message
        /// folder tree are built below it.
        /// </summary>
        private string PSTPath = "";
        private Thread LoadDataThread;
        private ThreadStart LoadDataThreadStart;
        /// <summary>
        /// Source store opened by LoadData's using block. Every output branch reads folders and
        /// extracts messages through it, and it is disposed when that block ends.
        /// </summary>
        private PersonalStorage ps;
        /// <summary>
        /// Destination store for the PST option. CreatePST opens or creates it, AddFolder and
        /// initFolder navigate from its root folder, and ReleaseStore disposes it.
        /// </summary>
        private PersonalStorage OutputPST;
        /// <summary>
        /// Target folder for the messages being copied. initFolder sets it to the last folder on a
        /// path, and the PST branch of LoadData adds each extracted message to it, so initFolder
        /// must run for a folder before that folder's items are copied.
        /// </summary>
        private FolderInfo OutPutFolderinfo;
        private string SelectedFolderPath = "";
        /// <summary>
        /// Stop flag shared by the UI thread and the worker. At 0 LoadData runs; at 1 each folder
        /// loop skips the remaining folders and each item loop breaks. BTConvert_Click resets it to
        /// 0, and BTCancel_Click and FormClosing set it to 1.
        /// </summary>
        private int StopProcessQeury = 0;
        /// <summary>
        /// Count of items in the current run whose extraction or writing threw. LoadData resets it
        /// at the start and reports it in the closing message. Failures outside the per-item try,
        /// such as reading a folder's contents, are not counted.
        /// </summary>
        private int FailedMessages = 0;
        /// <summary>
        /// Subject of the last message added in the PST branch. The Invoke delegate reads it while
        /// the worker waits, so the label shows the subject of the message just added.
        /// </summary>
        string OutSubject;
        /// <summary>
        /// Writer for the single combined file that the MHTML branch builds for each folder. It is
        /// opened before that folder's items are read and closed after them.
        /// </summary>
        private StreamWriter objStreamWriter;
        /// <summary>
        /// Drag state for the mouse handlers: MouseDown sets it together with the grab point in
        /// client coordinates, and MouseUp clears it.
        /// </summary>
        private bool mseDown = false;
        private Point lastLocation = new Point(0, 0);
        /// <summary>
        /// Holds every folder node that LoadFolderTree creates, so ConfirmFolderSelect can look a
        /// folder up by its tree path. The root node is not in it, so a folder counts as selected
        /// only through its own node's check box.
        /// </summary>
        List<TreeNode> SelectedFolderTreeNodes = new List<TreeNode>();

        public TreeView treeView { get; set; }

        /// <summary>
        /// Mode text compared with the fullVersion resource string. Any other value shows the
        /// sLimitedVersion notice before a run and caps the number of items taken from each folder
        /// in every branch of LoadData.
        /// </summary>
        public string SoftwareAs { get; set; }
        /// <summary>
        /// Name of the output store. getPSTPath uses it as the base of the PST file name, and
        /// CreatePST gives it to the store as its display name. When it is empty, CreatePST neither
        /// renames the store nor creates the predefined folders.
        /// </summary>
        public string DestinationStoreName { get; set; }
        /// <summary>
        /// Source file opened by LoadData; if no file exists at this path, LoadData returns at once
        /// without any message. It is also the key and the text of the tree's root node, and
        /// LoadFolderTree strips this text from each folder path.
        /// </summary>
        public string SourceOSTPath { get; set; }
        /// <summary>
        /// Folders to show and export, processed in list order. Each entry needs FullPath, and
        /// folderInfo with EntryId and ContainerClass. An entry with a null FullPath gets no tree
        /// node, so ConfirmFolderSelect never matches it and it is never exported.
        /// </summary>
        public List<clsFolderList> FolderList { get; set; }
        /// <summary>
        /// Supplies pd_title, the caption of every message box on this form, so it must be set
        /// before the user can click Convert or Cancel.
        /// </summary>
        public Product ProductInfo { get; set; }

        public string tempPath { get; set; }

        /// <summary>
        /// Builds the controls, then selects the PST option. This matches the radio button that the
        /// designer checks by default, setImportanceHigh, whose handler sets the same value.
        /// </summary>
        public ExportOSTtoPSTData()
        {
            InitializeComponent();
            ConvOpt = MapitoMSGResource.ResourceManager.GetString("PstOption");
            SelectedFolderPath = "";
            lastLocation = new Point(0, 0);
            SelectedFolderTreeNodes = new List<TreeNode>();
        }

        /// <summary>
        /// Starts a drag by remembering the press point relative to the form, so MouseMove can keep
        /// that point under the cursor.
        /// </summary>
        private void form_MouseDown(object sender, MouseEventArgs e)
        {
            this.mseDown = true;
            this.lastLocation = new Point(e.X, e.Y);
        }

        private void form_MouseUp(object sender, MouseEventArgs e)
        {
            this.mseDown = false;
        }

        /// <summary>
        /// Moves the form while the button is held. Example: pressed at (10, 5) on the form, with
        /// the cursor now at screen (300, 200), the form's top-left corner goes to (290, 195).
        /// </summary>
        private void form_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.mseDown)
            {
                //Get the difference between the two points
                Point currentLocation = this.PointToScreen(e.Location);
                this.Location = new Point(currentLocation.X - this.lastLocation.X, currentLocation.Y - this.lastLocation.Y);
            }
        }
        #region STRUCTURE
        /// <summary>
        /// Reports whether a COM ProgID taken from the resources can be resolved. It first tries
        /// the Outlook resource ProgID. If that fails, it reads the numeric subkey names under a
        /// current-user registry key and tries a second ProgID built from the highest one. Any
        /// exception leaves the result at false unless a type was already found.
        /// </summary>
        private bool IsOutlookInstalled()
        {
            Type type = null;

            try
            {
                // With throwOnError set to false, an unregistered ProgID returns null instead of
                // throwing, which is what sends the code to the registry fallback.
                type = Type.GetTypeFromProgID(MapitoMSGResource.ResourceManager.GetString("Outlook"), false);

                if (type == null)
                {
                    RegistryKey regUninstaller = null;
                    try
                    {
                        // The key is opened read-only. The CurrentUser resource string names the
                        // path below HKEY_CURRENT_USER whose subkey names are parsed as numbers.
                        regUninstaller = Registry.CurrentUser.OpenSubKey(MapitoMSGResource.ResourceManager.GetString("CurrentUser"), false);
                        if (regUninstaller != null)
                        {
                            double version = 0;
                            double version1 = 0;
                            String[] regSubKeys = regUninstaller.GetSubKeyNames();
                            foreach (string subKey in regSubKeys)
                            {
                                // TryParse writes 0 on failure, so names that are not numbers
                                // never beat the running maximum. Example: the subkeys 14.0, 16.0
                                // and Common give 14, 16 and 0, which leaves version at 16. The
                                // invariant culture keeps the dot as the decimal separator on
                                // every machine.
                                double.TryParse(subKey, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out version1);
                                if (version1 > version)
                                {
                                    version = version1;
                                }
                            }

                            regUninstaller.Close();

                            // Zero means no numeric subkey was found, and then no second lookup is
                            // tried.
                            if (version != 0)
                            {
                                // version.ToString() uses the current culture and drops a zero
                                // fraction, so 16.0 becomes 16. The Replace call runs on that
                                // text, and the result is appended to the Applications resource
                                // string to form the second ProgID.
                                type = Type.GetTypeFromProgID(MapitoMSGResource.ResourceManager.GetString("Applications") + version.ToString().Replace(MapitoMSGResource.ResourceManager.GetString("Backslash"), MapitoMSGResource.ResourceManager.GetString("CloseParen")), false);
                            }
                        }
                    }
                    catch
                    {
                        // Releases the key if an exception hit after it was opened. The result
                        // then depends only on the first lookup.
                        if (regUninstaller != null)
                            regUninstaller.Close();
                    }
                }
            }
            catch
            {
            }

            return (type != null);
        }

        /// <summary>
        /// Starts an export once an output folder is set. The worker runs LoadData on a thread-pool
        /// thread, so this handler returns at once and the form stays responsive. LoadData itself
        /// disables the button and the tree while it runs.
        /// </summary>
        private void BTConvert_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears a stop request left over from an earlier cancel, so the new run is not
                // skipped at its first check.
                StopProcessQeury = 0;

                // LoadData builds every output path from PSTPath, so a null or empty value stops
                // here with a prompt.
                if (PSTPath == "" || PSTPath == null)
                {
                    MessageBox.Show(MapitoMSGResource.ResourceManager.GetString("sPstPath"), ProductInfo.pd_title);
                    return;
                }

                // The designer sets this text from the same sBtnStartConvert resource, so the
                // start branch runs unless the text is changed elsewhere. Otherwise the click
                // closes the form.
                if (BTConvert.Text == MapitoMSGResource.ResourceManager.GetString("sBtnStartConvert"))
                {
                    // Outside full mode the notice is shown but the export still starts. The item
                    // cap is applied to each folder inside LoadData.
                    if (SoftwareAs != MapitoMSGResource.ResourceManager.GetString("fullVersion"))
                    {
                        MessageBox.Show(MapitoMSGResource.ResourceManager.GetString("sLimitedVersion"), ProductInfo.pd_title);
                    }
                    try
                    {
                        // A new worker is created for each click and is not kept in a field. It
                        // has no completion or progress handlers, so LoadData makes every UI
                        // update itself through Invoke.
                        BackgroundWorker wk = new BackgroundWorker();
                        wk.DoWork += LoadData;
                        wk.RunWorkerAsync();
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    this.Close();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ProductInfo.pd_title);
            }
        }

        /// <summary>
        /// Tells whether the folder at this tree path is checked. It scans SelectedFolderTreeNodes
        /// for the first node whose FullPath equals the path exactly and returns that node's
        /// Checked state. A path with no matching node returns false, so that folder is skipped.
        /// FullPath joins the node texts from the root with the tree's PathSeparator, so FolderList
        /// paths must be in that same form to match.
        /// </summary>
        private bool ConfirmFolderSelect(String path)
        {
            bool tmpret = false;
            foreach (TreeNode treeNode in SelectedFolderTreeNodes)
            {
                if (treeNode.FullPath == path)
                {
                    if (treeNode.Checked)
                    {
                        tmpret = true;
                        break;
                    }
                    else
                    {
                        tmpret = false;
                        break;
                    }
                }
            }
            return tmpret;
        }

        /// <summary>
        /// Sets every descendant of treeNode to nodeChecked, depth first. A leaf returns false and
        /// a parent returns true only if a child did, so the result is false in every case; callers
        /// ignore it. Changing Checked from code raises AfterCheck too, so treeView_AfterCheck also
        /// runs for the children that change.
        /// </summary>
        private bool CheckAllChildNodes(TreeNode treeNode, bool nodeChecked)
        {
            if (treeNode.Nodes.Count == 0)
            {
                return false;
            }
            foreach (TreeNode node in treeNode.Nodes)
            {
                node.Checked = nodeChecked;
                if (CheckAllChildNodes(node, nodeChecked))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Passes a check or uncheck on to the node's whole subtree, with BeginUpdate and EndUpdate
        /// around the changes so the tree repaints once. Invoke runs these calls on the tree's
        /// thread, and on the UI thread it runs them directly. The handler also fires while
        /// LoadFolderTree checks newly added nodes, which have no children yet at that moment.
        /// </summary>
        private void treeView_AfterCheck(object sender, TreeViewEventArgs e)
        {
            treeView1.Invoke(new MethodInvoker(delegate { treeView1.BeginUpdate(); }));

            if (e.Node.Checked)
            {
                CheckAllChildNodes(e.Node, true);
            }
            else
            {
                CheckAllChildNodes(e.Node, false);
            }

            treeView1.Invoke(new MethodInvoker(delegate { treeView1.EndUpdate(); }));
        }
        #endregion STRUCTURE



        #region FUNCTIONS



        /// <summary>
        /// Worker body. It opens the source store and picks one output branch by ConvOpt. For each
        /// FolderList entry whose tree node is checked, it reopens the folder by EntryId and writes
        /// the folder's items. Every branch has the same frame: folder setup, progress maximum, an
        /// item loop with stop and cap checks, and a per-item try that counts failures. At the end
        /// it reports success or the failure count, re-enables the controls and releases the output
        /// PST.
        /// </summary>
        public void LoadData(Object sender, DoWorkEventArgs doWorkEventArgs)
        {
            // The per-run counters are reset here, in the worker, so each run starts from zero.
            OutSubject = "";
            FailedMessages = 0;
            // A missing source file ends the run without a message. The controls were never
            // disabled, so nothing needs to be re-enabled.
            if (File.Exists(SourceOSTPath))
            {
                try
                {
                    // On the worker thread this check is true and the controls are changed through
                    // Invoke; the else arm covers a direct call from the UI thread.
                    if (BTConvert.InvokeRequired)
                    {
                        BTConvert.Invoke(new MethodInvoker(delegate
                        {
                            BTConvert.Enabled = false;
                            treeView1.Enabled = false;
                        }));
                    }
                    else
                    {
                        BTConvert.Enabled = false;
                        treeView1.Enabled = false;
                    }

                    // The source store stays open for the whole run. The using block disposes it
                    // when the block ends, including when an exception leaves it for the outer
                    // catch.
                    using (ps = PersonalStorage.FromFile(SourceOSTPath))
                    {
                        if (ConvOpt == MapitoMSGResource.ResourceManager.GetString("PstOption"))
                        {
                            // Creates or opens the destination PST once per run, and every
                            // selected folder below is written into this one store.
                            CreatePST(getPSTPath(SelectedFolderPath), DestinationStoreName);

                            // FolderList order decides processing order. If a child entry comes
                            // before its parent, AddFolder creates the missing parent with the
                            // child's mapped class, and the parent's own entry later finds it
                            // already present.
                            foreach (clsFolderList fl in FolderList)
                            {
                                // StopProcessQeury is read before each folder, so a cancel skips
                                // every remaining folder. Folders that are unchecked, or that have
                                // no tree node, are skipped as well.
                                if (StopProcessQeury == 0 && ConfirmFolderSelect(fl.FullPath))
                                {
                                    // The folder is reopened in the source store by its entry id,
                                    // so the EntryId values in FolderList have to belong to the
                                    // file at SourceOSTPath.
                                    var fldinfo = ps.GetFolderById(fl.folderInfo.EntryId);
                                    // AddFolder must come first, because it creates the missing
                                    // folders along the path with a container class mapped from
                                    // the source folder's class. initFolder then walks the same
                                    // names, mostly finding them, and sets OutPutFolderinfo to the
                                    // last one. Called alone, initFolder would create those
                                    // folders without a class.
                                    AddFolder(fldinfo.RetrieveFullPath().ToString(), fldinfo.ContainerClass);
                                    initFolder(fldinfo.RetrieveFullPath().ToString());
                                    try
                                    {
                                        // Any exception from here to the end of this folder, such
                                        // as one from reading the contents, is swallowed by the
                                        // empty catch below. The next folder is then tried, and
                                        // FailedMessages is not changed.
                                        var itemCollections = fldinfo.GetContents();

                                        if (LBLProgressTxt.InvokeRequired)
                                        {
                                            LBLProgressTxt.Invoke(new MethodInvoker(delegate
                                            {
                                                // Maximum is one more than the item count, so Value,
                                                // which never exceeds the count, stays in range.
                                                // Example: 40 items give a Maximum of 41 and the bar
                                                // ends at 40, while an empty folder gives a Maximum
                                                // of 1.
                                                PBFolderCVT.Maximum = itemCollections.Count + 1;
                                                LBLProgressTxt.Text = MapitoMSGResource.ResourceManager.GetString("conv") + fldinfo.RetrieveFullPath() + MapitoMSGResource.ResourceManager.GetString("endquote");
                                            }));
                                        }
                                        else
                                        {
                                            PBFolderCVT.Maximum = itemCollections.Count + 1;
                                            LBLProgressTxt.Text = MapitoMSGResource.ResourceManager.GetString("conv") + fldinfo.RetrieveFullPath() + MapitoMSGResource.ResourceManager.GetString("endquote");
                                        }
                                        if (itemCollections.Count > 0)
                                        {
                                            // counter is the folder total shown in the label. i
                                            // counts the items processed in this folder and
                                            // restarts at 0 for the next folder.
                                            int counter = itemCollections.Count;
                                            int i = 0;
                                            foreach (var item in itemCollections)
                                            {
                                                // Checked before each item, so a cancel stops in the
                                                // middle of a folder; the folder loop's own check
                                                // then skips the rest.
                                                if (StopProcessQeury == 1)
                                                {
                                                    break;
                                                }
                                                // Outside full mode the loop stops once i passes 30,
                                                // so at most 31 items are counted per folder. In
                                                // this branch and the MSG branch, i rises only after
                                                // a successful add or save, so failed items do not
                                                // use up the allowance.
                                                if (SoftwareAs != MapitoMSGResource.ResourceManager.GetString("fullVersion"))
                                                {
                                                    if (i > 30)
                                                    {
                                                        break;
                                                    }
                                                }
                                                try
                                                {
                                                    // ExtractMessage loads the full message for one
                                                    // entry of the folder contents, and AddMessage
                                                    // writes it into the folder that initFolder chose.
                                                    MapiMessage msg = ps.ExtractMessage(item);
                                                    OutPutFolderinfo.AddMessage(msg);
                                                    i++;
                                                    // Stored in the field before the Invoke below. A
                                                    // null subject leaves the label showing the previous
                                                    // message, while the bar still advances.
                                                    OutSubject = msg.Subject;
                                                    if (LBLManageTxt.InvokeRequired)
                                                    {
                                                        // Invoke blocks the worker until the UI thread has
                                                        // run the delegate, so each item waits for its own
                                                        // progress update.
                                                        LBLManageTxt.Invoke(new MethodInvoker(delegate
                                                        {
                                                            PBFolderCVT.Value = i;
                                                            if (OutSubject != null)
                                                            {
                                                                LBLManageTxt.Text = MapitoMSGResource.ResourceManager.GetString("procem") + i + MapitoMSGResource.ResourceManager.GetString("space") + counter + MapitoMSGResource.ResourceManager.GetString("of") + OutSubject + MapitoMSGResource.ResourceManager.GetString("endquote");
                                                            }
                                                        }));
                                                    }
                                                    else
                                                    {
                                                        if (OutSubject != null)
                                                        {
                                                            LBLManageTxt.Text = MapitoMSGResource.ResourceManager.GetString("procem") + i + MapitoMSGResource.ResourceManager.GetString("space") + counter + MapitoMSGResource.ResourceManager.GetString("of") + OutSubject + MapitoMSGResource.ResourceManager.GetString("endquote");
                                                        }
                                                    }
                                                }
                                                catch
                                                {
                                                    // A failure in extracting, adding or updating is
                                                    // counted, and the loop moves on to the next item.
                                                    FailedMessages++;
                                                }
                                            }
                                        }
                                    }
                                    catch
                                    {

                                    }
                                }
                            }
                        }
                        else if (ConvOpt == MapitoMSGResource.ResourceManager.GetString("MsgOption"))
                        {
                            foreach (clsFolderList fl in FolderList)
                            {
                                if (StopProcessQeury == 0 && ConfirmFolderSelect(fl.FullPath))
                                {
                                    var fldinfo = ps.GetFolderById(fl.folderInfo.EntryId);
                                    // The output folder mirrors the source path below PSTPath,
                                    // with the DoubleQuote and quote resource strings removed by
                                    // CleanFolderPath. This line and the CreateDirectory call sit
                                    // outside the folder's try, so a failure here reaches the
                                    // outer catch and ends the whole run.
                                    var tmpPath = PSTPath + MapitoMSGResource.ResourceManager.GetString("DoubleSlash") + CleanFolderPath(fldinfo.RetrieveFullPath().ToString());
                                    // CreateDirectory also creates any missing parent folders and
                                    // does nothing when the folder already exists, so an export
                                    // can run again into the same PSTPath.
                                    Directory.CreateDirectory(tmpPath);
                                    try
                                    {
                                        var itemCollections = fldinfo.GetContents();

                                        if (LBLProgressTxt.InvokeRequired)
                                        {
                                            LBLProgressTxt.Invoke(new MethodInvoker(delegate
                                            {
                                                PBFolderCVT.Maximum = itemCollections.Count + 1;
                                                LBLProgressTxt.Text = MapitoMSGResource.ResourceManager.GetString("conv") + fldinfo.RetrieveFullPath() + MapitoMSGResource.ResourceManager.GetString("endquote");
                                            }));
                                        }
                                        else
                                        {
                                            PBFolderCVT.Maximum = itemCollections.Count + 1;
                                            LBLProgressTxt.Text = MapitoMSGResource.ResourceManager.GetString("conv") + fldinfo.RetrieveFullPath() + MapitoMSGResource.ResourceManager.GetString("endquote");
                                        }
                                        if (itemCollections.Count > 0)
                                        {
                                            int counter = itemCollections.Count;
                                            int i = 0;
                                            foreach (var item in itemCollections)
                                            {
                                                if (StopProcessQeury == 1)
                                                {
                                                    break;
                                                }
                                                if (SoftwareAs != MapitoMSGResource.ResourceManager.GetString("fullVersion"))
                                                {
                                                    if (i > 30)
                                                    {
                                                        break;
                                                    }
                                                }
                                                try
                                                {
                                                    MapiMessage msg = ps.ExtractMessage(item);
                                                    // The subject goes through four resource-keyed
                                                    // replacements. GetFreeFileName then turns
                                                    // characters not allowed in file names into spaces
                                                    // and adds a number when the name is taken. A
                                                    // message with a null Subject throws here and is
                                                    // counted as failed.
                                                    var namefilename = GetFreeFileName(tmpPath, msg.Subject.Replace(MapitoMSGResource.ResourceManager.GetString("DoubleQuote"), MapitoMSGResource.ResourceManager.GetString("quote")).Replace(MapitoMSGResource.ResourceManager.GetString("DoubleSlash"), MapitoMSGResource.ResourceManager.GetString("quote")).Replace(MapitoMSGResource.ResourceManager.GetString("apsrtophy"), MapitoMSGResource.ResourceManager.GetString("quote")).Replace(MapitoMSGResource.ResourceManager.GetString("space"), MapitoMSGResource.ResourceManager.GetString("quote")), MapitoMSGResource.ResourceManager.GetString("msg"));
                                                    // The same msg resource serves as the extension here
                                                    // and in GetFreeFileName, so the collision check and
                                                    // the saved name agree.
                                                    msg.Save(tmpPath + MapitoMSGResource.ResourceManager.GetString("DoubleSlash") + namefilename + MapitoMSGResource.ResourceManager.GetString("msg"));
                                                    i++;
                                                    if (LBLManageTxt.InvokeRequired)
                                                    {
                                                        LBLManageTxt.Invoke(new MethodInvoker(delegate
                                                        {
                                                            PBFolderCVT.Value = i;
                                                            LBLManageTxt.Text = MapitoMSGResource.ResourceManager.GetString("procem") + i + MapitoMSGResource.ResourceManager.GetString("space") + counter + MapitoMSGResource.ResourceManager.GetString("of") + msg.Subject.ToString() + MapitoMSGResource.ResourceManager.GetString("endquote");
                                                        }));
                                                    }
                                                    else
                                                    {
                                                        LBLManageTxt.Text = MapitoMSGResource.ResourceManager.GetString("procem") + i + MapitoMSGResource.ResourceManager.GetString("space") + counter + MapitoMSGResource.ResourceManager.GetString("of") + msg.Subject.ToString() + MapitoMSGResource.ResourceManager.GetString("endquote");
                                                    }
                                                }
                                                catch
                                                {
                                                    FailedMessages++;
                                                }
                                            }
                                        }
                                    }
                                    catch
                                    {

                                    }
                                }
                            }
                        }
                        else if (ConvOpt == MapitoMSGResource.ResourceManager.GetString("EmlOption"))
                        {
                            foreach (clsFolderList fl in FolderList)
                            {
                                if (StopProcessQeury == 0 && ConfirmFolderSelect(fl.FullPath))
                                {
                                    var fldinfo = ps.GetFolderById(fl.folderInfo.EntryId);
                                    var tmpPath = PSTPath + MapitoMSGResource.ResourceManager.GetString("DoubleSlash") + CleanFolderPath(fldinfo.RetrieveFullPath().ToString());
                                    Directory.CreateDirectory(tmpPath);
                                    try
                                    {
                                        var itemCollections = fldinfo.GetContents();

                                        if (LBLProgressTxt.InvokeRequired)
                                        {
                                            LBLProgressTxt.Invoke(new MethodInvoker(delegate
                                            {
                                                PBFolderCVT.Maximum = itemCollections.Count + 1;
                                                LBLProgressTxt.Text = MapitoMSGResource.ResourceManager.GetString("conv") + fldinfo.RetrieveFullPath() + MapitoMSGResource.ResourceManager.GetString("endquote");
                                            }));
                                        }
                                        else
                                        {
                                            PBFolderCVT.Maximum = itemCollections.Count + 1;
                                            LBLProgressTxt.Text = MapitoMSGResource.ResourceManager.GetString("conv") + fldinfo.RetrieveFullPath() + MapitoMSGResource.ResourceManager.GetString("endquote");
                                        }
                                        if (itemCollections.Count > 0)
                                        {
                                            int counter = itemCollections.Count;
                                            int i = 0;
                                            foreach (var item in itemCollections)
                                            {
                                                if (StopProcessQeury == 1)
                                                {
                                                    break;
                                                }
                                                if (SoftwareAs != MapitoMSGResource.ResourceManager.GetString("fullVersion"))
                                                {
                                                    if (i > 30)
                                                    {
                                                        break;
                                                    }
                                                }
                                                try
                                                {
                                                    MapiMessage msg = ps.ExtractMessage(item);
                                                    i++;
                                                    // Only messages whose lower-cased MessageClass
                                                    // contains none of the five resource strings are
                                                    // written. The other messages still count in i and
                                                    // appear in the progress label. Because the class is
                                                    // lower-cased before Contains, only lower-case
                                                    // resource values can match.
                                                    if (!msg.MessageClass.ToLower().Contains(MapitoMSGResource.ResourceManager.GetString("IPM")) && !msg.MessageClass.ToLower().Contains(MapitoMSGResource.ResourceManager.GetString("Appointment")) && !msg.MessageClass.ToLower().Contains(MapitoMSGResource.ResourceManager.GetString("Meeting")) && !msg.MessageClass.ToLower().Contains(MapitoMSGResource.ResourceManager.GetString("Contact")) && !msg.MessageClass.ToLower().Contains(MapitoMSGResource.ResourceManager.GetString("Task")))
                                                    {
                                                        var namefilename = GetFreeFileName(tmpPath, msg.Subject.Replace(MapitoMSGResource.ResourceManager.GetString("DoubleQuote"), MapitoMSGResource.ResourceManager.GetString("quote")).Replace(MapitoMSGResource.ResourceManager.GetString("DoubleSlash"), MapitoMSGResource.ResourceManager.GetString("quote")).Replace(MapitoMSGResource.ResourceManager.GetString("apsrtophy"), MapitoMSGResource.ResourceManager.GetString("quote")).Replace(MapitoMSGResource.ResourceManager.GetString("space"), MapitoMSGResource.ResourceManager.GetString("quote")), MapitoMSGResource.ResourceManager.GetString("eml"));
                                                        // First writes the message with the default EML
                                                        // options. rewriteEmail later writes a new MIME file
                                                        // to the same path, replacing this content. While
                                                        // the file exists, GetFreeFileName sees it when the
                                                        // next message has the same subject.
                                                        msg.Save(tmpPath + MapitoMSGResource.ResourceManager.GetString("DoubleSlash") + namefilename + MapitoMSGResource.ResourceManager.GetString("eml"), Aspose.Email.Mail.SaveOptions.DefaultEml);
                                                        var temppath = Path.GetTempPath();
                                                        var type = "";
                                                        var body = "";
                                                        // The body text and a type tag are chosen from
                                                        // BodyType: Html takes BodyHtml with the html tag,
                                                        // PlainText takes Body with the txt tag, and any
                                                        // other type takes BodyRtf with the rtf tag, which
                                                        // rewriteEmail converts to HTML.
                                                        if (msg.BodyType == BodyContentType.Html)
                                                        {
                                                            temppath = temppath + MapitoMSGResource.ResourceManager.GetString("slant");
                                                            type = MapitoMSGResource.ResourceManager.GetString("html");
                                                            body = msg.BodyHtml;
                                                        }
                                                        else if (msg.BodyType == BodyContentType.PlainText)
                                                        {
                                                            type = MapitoMSGResource.ResourceManager.GetString("txt");
                                                            temppath = temppath + MapitoMSGResource.ResourceManager.GetString("mhtmlslant");
                                                            body = msg.Body;
                                                        }
                                                        else
                                                        {
                                                            type = MapitoMSGResource.ResourceManager.GetString("rtf");
                                                            temppath = temppath + MapitoMSGResource.ResourceManager.GetString("slant");
                                                            body = msg.BodyRtf;
                                                        }

                                                        var attachs = "";
                                                        if (msg.Attachments.Count > 0)
                                                        {
                                                            // Each attachment is written to the system temp
                                                            // folder under its own file name, and its path is
                                                            // added to attachs followed by the Semicolon
                                                            // resource string. rewriteEmail splits on that same
                                                            // string to read the paths back. A failure on one
                                                            // attachment skips only that attachment.
                                                            foreach (MapiAttachment att in msg.Attachments)
                                                            {
                                                                try
                                                                {
                                                                    var atttachpath = Path.Combine(Path.GetTempPath(), Path.GetFileName(att.FileName));
                                                                    ByteArrayToFile(atttachpath, att.BinaryData);
                                                                    attachs = attachs + atttachpath + MapitoMSGResource.ResourceManager.GetString("Semicolon");
                                                                }
                                                                catch
                                                                {

                                                                }
                                                            }
                                                        }

                                                        // from is the sender name, followed by openp, the
                                                        // address and closep when an address exists.
                                                        // rewriteEmail splits entries on openp to separate
                                                        // the name from the address.
                                                        var from = msg.SenderName;
                                                        if (msg.SenderEmailAddress != "" && msg.SenderEmailAddress != null)
                                                        {
                                                            from = from + MapitoMSGResource.ResourceManager.GetString("openp") + msg.SenderEmailAddress + MapitoMSGResource.ResourceManager.GetString("closep");
                                                        }

                                                        var to = "";
                                                        var cc = "";
                                                        var bcc = "";
                                                        // Each recipient is appended to the list for its
                                                        // type as name, openp, address and RecipientEnd; a
                                                        // recipient of any other type is left out.
                                                        // rewriteEmail splits these lists on the Backslash
                                                        // resource pattern, so the strings used here and
                                                        // that pattern must agree.
                                                        foreach (MapiRecipient rec in msg.Recipients)
                                                        {
                                                            if (rec.RecipientType == MapiRecipientType.MAPI_TO)
                                                            {
                                                                to = to + rec.DisplayName + MapitoMSGResource.ResourceManager.GetString("openp") + rec.EmailAddress + MapitoMSGResource.ResourceManager.GetString("RecipientEnd");
                                                            }
                                                            if (rec.RecipientType == MapiRecipientType.MAPI_CC)
                                                            {
                                                                cc = cc + rec.DisplayName + MapitoMSGResource.ResourceManager.GetString("openp") + rec.EmailAddress + MapitoMSGResource.ResourceManager.GetString("RecipientEnd");
                                                            }
                                                            if (rec.RecipientType == MapiRecipientType.MAPI_BCC)
                                                            {
                                                                bcc = bcc + rec.DisplayName + MapitoMSGResource.ResourceManager.GetString("openp") + rec.EmailAddress + MapitoMSGResource.ResourceManager.GetString("RecipientEnd");
                                                            }
                                                        }

                                                        // DeliveryTime is passed as text in the current
                                                        // culture, and rewriteEmail parses it back with
                                                        // DateTime.Parse in that same culture.
                                                        rewriteEmail(tmpPath + MapitoMSGResource.ResourceManager.GetString("DoubleSlash") + namefilename + MapitoMSGResource.ResourceManager.GetString("eml"), msg.Headers.ToString(), body, type, attachs, from, to, cc, bcc, msg.DeliveryTime.ToString(), msg.Subject);
                                                    }

                                                    if (LBLManageTxt.InvokeRequired)
                                                    {
                                                        LBLManageTxt.Invoke(new MethodInvoker(delegate
                                                        {
                                                            PBFolderCVT.Value = i;
                                                            LBLManageTxt.Text = MapitoMSGResource.ResourceManager.GetString("procem") + i + MapitoMSGResource.ResourceManager.GetString("space") + counter + MapitoMSGResource.ResourceManager.GetString("of") + msg.Subject.ToString() + MapitoMSGResource.ResourceManager.GetString("endquote");
                                                        }));
                                                    }
                                                    else
                                                    {
                                                        LBLManageTxt.Text = MapitoMSGResource.ResourceManager.GetString("procem") + i + MapitoMSGResource.ResourceManager.GetString("space") + counter + MapitoMSGResource.ResourceManager.GetString("of") + msg.Subject.ToString() + MapitoMSGResource.ResourceManager.GetString("endquote");
                                                    }
                                                }
                                                catch
                                                {
                                                    FailedMessages++;
                                                }
                                            }
                                        }
                                    }
                                    catch
                                    {

                                    }
                                }
                            }
                        }
                        else if (ConvOpt == MapitoMSGResource.ResourceManager.GetString("MhtmlOption"))
                        {
                            foreach (clsFolderList fl in FolderList)
                            {
                                if (StopProcessQeury == 0 && ConfirmFolderSelect(fl.FullPath))
                                {
                                    var fldinfo = ps.GetFolderById(fl.folderInfo.EntryId);
                                    // Unlike the other file branches, this one also replaces the
                                    // space resource string in the folder path with the quote
                                    // resource string.
                                    var tmpPath = PSTPath + MapitoMSGResource.ResourceManager.GetString("DoubleSlash") + CleanFolderPath(fldinfo.RetrieveFullPath().ToString()).Replace(MapitoMSGResource.ResourceManager.GetString("space"), MapitoMSGResource.ResourceManager.GetString("quote"));
                                    Directory.CreateDirectory(tmpPath);
                                    // A folder whose lower-cased ContainerClass contains any of
                                    // the five resource strings gets its directory, created above,
                                    // but no file. A null ContainerClass throws here, outside the
                                    // inner try, and ends the run through the outer catch.
                                    if (!fldinfo.ContainerClass.ToLower().Contains(MapitoMSGResource.ResourceManager.GetString("IPM")) && !fldinfo.ContainerClass.ToLower().Contains(MapitoMSGResource.ResourceManager.GetString("Appointment")) && !fldinfo.ContainerClass.ToLower().Contains(MapitoMSGResource.ResourceManager.GetString("Meeting")) && !fldinfo.ContainerClass.ToLower().Contains(MapitoMSGResource.ResourceManager.GetString("Contact")) && !fldinfo.ContainerClass.ToLower().Contains(MapitoMSGResource.ResourceManager.GetString("Task")))
                                    {
                                        // The combined file is named after the folder's
                                        // DisplayName, cleaned with the same four replacements as
                                        // subjects but without GetFreeFileName. An existing file
                                        // with that name is therefore overwritten by the
                                        // StreamWriter.
                                        var namefilefolder = fldinfo.DisplayName.Replace(MapitoMSGResource.ResourceManager.GetString("DoubleQuote"), MapitoMSGResource.ResourceManager.GetString("quote")).Replace(MapitoMSGResource.ResourceManager.GetString("DoubleSlash"), MapitoMSGResource.ResourceManager.GetString("quote")).Replace(MapitoMSGResource.ResourceManager.GetString("apsrtophy"), MapitoMSGResource.ResourceManager.GetString("quote")).Replace(MapitoMSGResource.ResourceManager.GetString("space"), MapitoMSGResource.ResourceManager.GetString("quote"));
                                        var ff = tmpPath + MapitoMSGResource.ResourceManager.GetString("DoubleSlash") + namefilefolder + MapitoMSGResource.ResourceManager.GetString("mhtml");
                                        // StreamWriter(path) creates the file or truncates an
                                        // existing one. The writer is closed after this folder's
                                        // item loop.
                                        objStreamWriter = new StreamWriter(ff);


                                        try
                                        {
                                            var itemCollections = fldinfo.GetContents();

                                            if (LBLProgressTxt.InvokeRequired)
                                            {
                                                LBLProgressTxt.Invoke(new MethodInvoker(delegate
                                                {
                                                    PBFolderCVT.Maximum = itemCollections.Count + 1;
                                                    LBLProgressTxt.Text = MapitoMSGResource.ResourceManager.GetString("conv") + fldinfo.RetrieveFullPath() + MapitoMSGResource.ResourceManager.GetString("endquote");
                                                }));
                                            }
                                            else
                                            {
                                                PBFolderCVT.Maximum = itemCollections.Count + 1;
                                                LBLProgressTxt.Text = MapitoMSGResource.ResourceManager.GetString("conv") + fldinfo.RetrieveFullPath() + MapitoMSGResource.ResourceManager.GetString("endquote");
                                            }
                                            if (itemCollections.Count > 0)
                                            {
                                                int counter = itemCollections.Count;
                                                int i = 0;
                                                foreach (var item in itemCollections)
                                                {
                                                    if (StopProcessQeury == 1)
                                                    {
                                                        break;
                                                    }
                                                    if (SoftwareAs != MapitoMSGResource.ResourceManager.GetString("fullVersion"))
                                                    {
                                                        if (i > 30)
                                                        {
                                                            break;
                                                        }
                                                    }
                                                    try
                                                    {
                                                        MapiMessage msg = ps.ExtractMessage(item);
                                                        i++;
                                                        if (!msg.MessageClass.ToLower().Contains(MapitoMSGResource.ResourceManager.GetString("IPM")) && !msg.MessageClass.ToLower().Contains(MapitoMSGResource.ResourceManager.GetString("Appointment")) && !msg.MessageClass.ToLower().Contains(MapitoMSGResource.ResourceManager.GetString("Meeting")) && !msg.MessageClass.ToLower().Contains(MapitoMSGResource.ResourceManager.GetString("Contact")) && !msg.MessageClass.ToLower().Contains(MapitoMSGResource.ResourceManager.GetString("Task")))
                                                        {
                                                            // Each message becomes a temporary EML file in the
                                                            // folder. GetFreeFileName names it so it does not
                                                            // collide with any file already in that folder.
                                                            var namefilename = GetFreeFileName(tmpPath, msg.Subject.Replace(MapitoMSGResource.ResourceManager.GetString("DoubleQuote"), MapitoMSGResource.ResourceManager.GetString("quote")).Replace(MapitoMSGResource.ResourceManager.GetString("DoubleSlash"), MapitoMSGResource.ResourceManager.GetString("quote")).Replace(MapitoMSGResource.ResourceManager.GetString("apsrtophy"), MapitoMSGResource.ResourceManager.GetString("quote")).Replace(MapitoMSGResource.ResourceManager.GetString("space"), MapitoMSGResource.ResourceManager.GetString("quote")), MapitoMSGResource.ResourceManager.GetString("eml"));
                                                            var pathfile = tmpPath + MapitoMSGResource.ResourceManager.GetString("DoubleSlash") + namefilename + MapitoMSGResource.ResourceManager.GetString("eml");
                                                            msg.Save(pathfile, Aspose.Email.Mail.SaveOptions.DefaultEml);
                                                            try
                                                            {
                                                                if (File.Exists(pathfile))
                                                                {

                                                                    var mType = MapitoMSGResource.ResourceManager.GetString("Replace_Option");

                                                                    // The whole EML text is read back and written into
                                                                    // the combined file after the Replace_Option text
                                                                    // and a NewLine, followed by another NewLine, and
                                                                    // then the temporary file is deleted. If reading or
                                                                    // writing fails, the catch leaves the temporary EML
                                                                    // file in place and the message is not counted as
                                                                    // failed.
                                                                    StreamReader srd = new StreamReader(pathfile);
                                                                    String alltext = srd.ReadToEnd();
                                                                    srd.Close();

                                                                    objStreamWriter.Write(mType);
                                                                    objStreamWriter.Write(MapitoMSGResource.ResourceManager.GetString("NewLine"));
                                                                    objStreamWriter.Write(alltext);
                                                                    objStreamWriter.Write(MapitoMSGResource.ResourceManager.GetString("NewLine"));
                                                                    File.Delete(pathfile);
                                                                }
                                                            }
                                                            catch
                                                            {
                                                            }
                                                        }

                                                        if (LBLManageTxt.InvokeRequired)
                                                        {
                                                            LBLManageTxt.Invoke(new MethodInvoker(delegate
                                                            {
                                                                PBFolderCVT.Value = i;
                                                                LBLManageTxt.Text = MapitoMSGResource.ResourceManager.GetString("procem") + i + MapitoMSGResource.ResourceManager.GetString("space") + counter + MapitoMSGResource.ResourceManager.GetString("of") + msg.Subject.ToString() + MapitoMSGResource.ResourceManager.GetString("endquote");
                                                            }));
                                                        }
                                                        else
                                                        {
                                                            LBLManageTxt.Text = MapitoMSGResource.ResourceManager.GetString("procem") + i + MapitoMSGResource.ResourceManager.GetString("space") + counter + MapitoMSGResource.ResourceManager.GetString("of") + msg.Subject.ToString() + MapitoMSGResource.ResourceManager.GetString("endquote");
                                                        }

                                                    }
                                                    catch
                                                    {
                                                        FailedMessages++;
                                                    }
                                                }
                                            }
                                        }
                                        catch
                                        {

                                        }
                                        // Closing flushes everything written for this folder. An
                                        // exception that escapes the item loop is swallowed by the
                                        // empty catch above, so this line still runs.
                                        objStreamWriter.Close();
                                    }

                                }
                            }
                        }
                        else if (ConvOpt == MapitoMSGResource.ResourceManager.GetString("Vbrief"))
                        {
                            foreach (clsFolderList fl in FolderList)
                            {
                                if (StopProcessQeury == 0 && ConfirmFolderSelect(fl.FullPath))
                                {
                                    var fldinfo = ps.GetFolderById(fl.folderInfo.EntryId);
                                    // Same folder layout as the MSG and EML branches: the source
                                    // path below PSTPath, cleaned by CleanFolderPath.
                                    var tmpPath = PSTPath + MapitoMSGResource.ResourceManager.GetString("DoubleSlash") + CleanFolderPath(fldinfo.RetrieveFullPath().ToString());
                                    Directory.CreateDirectory(tmpPath);
                                    try
                                    {
                                        var itemCollections = fldinfo.GetContents();

                                        if (LBLProgressTxt.InvokeRequired)
                                        {
                                            LBLProgressTxt.Invoke(new MethodInvoker(delegate
                                            {
                                                PBFolderCVT.Maximum = itemCollections.Count + 1;
                                                LBLProgressTxt.Text = MapitoMSGResource.ResourceManager.GetString("conv") + fldinfo.RetrieveFullPath() + MapitoMSGResource.ResourceManager.GetString("endquote");
                                            }));
                                        }
                                        else
                                        {
                                            PBFolderCVT.Maximum = itemCollections.Count + 1;
                                            LBLProgressTxt.Text = MapitoMSGResource.ResourceManager.GetString("conv") + fldinfo.RetrieveFullPath() + MapitoMSGResource.ResourceManager.GetString("endquote");
                                        }
                                        if (itemCollections.Count > 0)
                                        {
                                            int counter = itemCollections.Count;
                                            int i = 0;
                                            foreach (var item in itemCollections)
                                            {
                                                if (StopProcessQeury == 1)
                                                {
                                                    break;
                                                }
                                                if (SoftwareAs != MapitoMSGResource.ResourceManager.GetString("fullVersion"))
                                                {
                                                    if (i > 30)
                                                    {
                                                        break;
                                                    }
                                                }
                                                try
                                                {
                                                    MapiMessage msg = ps.ExtractMessage(item);
                                                    i++;
                                                    if (!msg.MessageClass.ToLower().Contains(MapitoMSGResource.ResourceManager.GetString("IPM")) && !msg.MessageClass.ToLower().Contains(MapitoMSGResource.ResourceManager.GetString("Appointment")) && !msg.MessageClass.ToLower().Contains(MapitoMSGResource.ResourceManager.GetString("Meeting")) && !msg.MessageClass.ToLower().Contains(MapitoMSGResource.ResourceManager.GetString("Contact")) && !msg.MessageClass.ToLower().Contains(MapitoMSGResource.ResourceManager.GetString("Task")))
                                                    {
                                                        // Named like the EML branch but with the vbriefExt
                                                        // resource extension. No file is saved first, so the
                                                        // only file is the one rewriteEmail writes, and the
                                                        // collision check happens before that file exists.
                                                        var namefilename = GetFreeFileName(tmpPath, msg.Subject.Replace(MapitoMSGResource.ResourceManager.GetString("DoubleQuote"), MapitoMSGResource.ResourceManager.GetString("quote")).Replace(MapitoMSGResource.ResourceManager.GetString("DoubleSlash"), MapitoMSGResource.ResourceManager.GetString("quote")).Replace(MapitoMSGResource.ResourceManager.GetString("apsrtophy"), MapitoMSGResource.ResourceManager.GetString("quote")).Replace(MapitoMSGResource.ResourceManager.GetString("space"), MapitoMSGResource.ResourceManager.GetString("quote")), MapitoMSGResource.ResourceManager.GetString("vbriefExt"));
                                                        var temppath = Path.GetTempPath();
                                                        var type = "";
                                                        var body = "";
                                                        if (msg.BodyType == BodyContentType.Html)
                                                        {
                                                            temppath = temppath + MapitoMSGResource.ResourceManager.GetString("slant");
                                                            type = MapitoMSGResource.ResourceManager.GetString("html");
                                                            body = msg.BodyHtml;
                                                        }
                                                        else if (msg.BodyType == BodyContentType.PlainText)
                                                        {
                                                            type = MapitoMSGResource.ResourceManager.GetString("txt");
                                                            temppath = temppath + MapitoMSGResource.ResourceManager.GetString("mhtmlslant");
                                                            body = msg.Body;
                                                        }
                                                        else
                                                        {
                                                            type = MapitoMSGResource.ResourceManager.GetString("rtf");
                                                            temppath = temppath + MapitoMSGResource.ResourceManager.GetString("slant");
                                                            body = msg.BodyRtf;
                                                        }

                                                        var attachs = "";
                                                        if (msg.Attachments.Count > 0)
                                                        {
                                                            foreach (MapiAttachment att in msg.Attachments)
                                                            {
                                                                try
                                                                {
                                                                    var atttachpath = Path.Combine(Path.GetTempPath(), Path.GetFileName(att.FileName));
                                                                    ByteArrayToFile(atttachpath, att.BinaryData);
                                                                    attachs = attachs + atttachpath + MapitoMSGResource.ResourceManager.GetString("Semicolon");
                                                                }
                                                                catch
                                                                {

                                                                }
                                                            }
                                                        }

                                                        var from = msg.SenderName;
                                                        if (msg.SenderEmailAddress != "" && msg.SenderEmailAddress != null)
                                                        {
                                                            from = from + MapitoMSGResource.ResourceManager.GetString("openp") + msg.SenderEmailAddress + MapitoMSGResource.ResourceManager.GetString("closep");
                                                        }

                                                        var to = "";
                                                        var cc = "";
                                                        var bcc = "";
                                                        foreach (MapiRecipient rec in msg.Recipients)
                                                        {
                                                            if (rec.RecipientType == MapiRecipientType.MAPI_TO)
                                                            {
                                                                to = to + rec.DisplayName + MapitoMSGResource.ResourceManager.GetString("openp") + rec.EmailAddress + MapitoMSGResource.ResourceManager.GetString("RecipientEnd");
                                                            }
                                                            if (rec.RecipientType == MapiRecipientType.MAPI_CC)
                                                            {
                                                                cc = cc + rec.DisplayName + MapitoMSGResource.ResourceManager.GetString("openp") + rec.EmailAddress + MapitoMSGResource.ResourceManager.GetString("RecipientEnd");
                                                            }
                                                            if (rec.RecipientType == MapiRecipientType.MAPI_BCC)
                                                            {
                                                                bcc = bcc + rec.DisplayName + MapitoMSGResource.ResourceManager.GetString("openp") + rec.EmailAddress + MapitoMSGResource.ResourceManager.GetString("RecipientEnd");
                                                            }
                                                        }

                                                        // Builds the whole file from the parts gathered
                                                        // above. If rewriteEmail fails, its own catch
                                                        // swallows the error, so the message is neither
                                                        // written nor counted as failed.
                                                        rewriteEmail(tmpPath + MapitoMSGResource.ResourceManager.GetString("DoubleSlash") + namefilename + MapitoMSGResource.ResourceManager.GetString("vbriefExt"), msg.Headers.ToString(), body, type, attachs, from, to, cc, bcc, msg.DeliveryTime.ToString(), msg.Subject);
                                                    }

                                                    if (LBLManageTxt.InvokeRequired)
                                                    {
                                                        LBLManageTxt.Invoke(new MethodInvoker(delegate
                                                        {
                                                            PBFolderCVT.Value = i;
                                                            LBLManageTxt.Text = MapitoMSGResource.ResourceManager.GetString("procem") + i + MapitoMSGResource.ResourceManager.GetString("space") + counter + MapitoMSGResource.ResourceManager.GetString("of") + msg.Subject.ToString() + MapitoMSGResource.ResourceManager.GetString("endquote");
                                                        }));
                                                    }
                                                    else
                                                    {
                                                        LBLManageTxt.Text = MapitoMSGResource.ResourceManager.GetString("procem") + i + MapitoMSGResource.ResourceManager.GetString("space") + counter + MapitoMSGResource.ResourceManager.GetString("of") + msg.Subject.ToString() + MapitoMSGResource.ResourceManager.GetString("endquote");
                                                    }
                                                }
                                                catch
                                                {
                                                    FailedMessages++;
                                                }
                                            }
                                        }
                                    }
                                    catch
                                    {

                                    }
                                }
                            }
                        }
                        else if (ConvOpt == MapitoMSGResource.ResourceManager.GetString("html"))
                        {
                            foreach (clsFolderList fl in FolderList)
                            {
                                if (StopProcessQeury == 0 && ConfirmFolderSelect(fl.FullPath))
                                {
                                    var fldinfo = ps.GetFolderById(fl.folderInfo.EntryId);
                                    var tmpPath = PSTPath + MapitoMSGResource.ResourceManager.GetString("DoubleSlash") + CleanFolderPath(fldinfo.RetrieveFullPath().ToString());
                                    Directory.CreateDirectory(tmpPath);
                                    try
                                    {
                                        var itemCollections = fldinfo.GetContents();

                                        if (LBLProgressTxt.InvokeRequired)
                                        {
                                            LBLProgressTxt.Invoke(new MethodInvoker(delegate
                                            {
                                                PBFolderCVT.Maximum = itemCollections.Count + 1;
                                                LBLProgressTxt.Text = MapitoMSGResource.ResourceManager.GetString("conv") + fldinfo.RetrieveFullPath() + MapitoMSGResource.ResourceManager.GetString("endquote");
                                            }));
                                        }
                                        else
                                        {
                                            PBFolderCVT.Maximum = itemCollections.Count + 1;
                                            LBLProgressTxt.Text = MapitoMSGResource.ResourceManager.GetString("conv") + fldinfo.RetrieveFullPath() + MapitoMSGResource.ResourceManager.GetString("endquote");
                                        }
                                        if (itemCollections.Count > 0)
                                        {
                                            int counter = itemCollections.Count;
                                            int i = 0;
                                            foreach (var item in itemCollections)
                                            {
                                                if (StopProcessQeury == 1)
                                                {
                                                    break;
                                                }
                                                if (SoftwareAs != MapitoMSGResource.ResourceManager.GetString("fullVersion"))
                                                {
                                                    if (i > 30)
                                                    {
                                                        break;
                                                    }
                                                }
                                                try
                                                {
                                                    MapiMessage msg = ps.ExtractMessage(item);
                                                    i++;
                                                    if (!msg.MessageClass.ToLower().Contains(MapitoMSGResource.ResourceManager.GetString("IPM")) && !msg.MessageClass.ToLower().Contains(MapitoMSGResource.ResourceManager.GetString("Appointment")) && !msg.MessageClass.ToLower().Contains(MapitoMSGResource.ResourceManager.GetString("Meeting")) && !msg.MessageClass.ToLower().Contains(MapitoMSGResource.ResourceManager.GetString("Contact")) && !msg.MessageClass.ToLower().Contains(MapitoMSGResource.ResourceManager.GetString("Task")))
                                                    {
                                                        // The dotical resource string is the extension both
                                                        // for the collision check and for the saved file, so
                                                        // duplicate subjects get numbered names.
                                                        var namefilename = GetFreeFileName(tmpPath, msg.Subject.Replace(MapitoMSGResource.ResourceManager.GetString("DoubleQuote"), MapitoMSGResource.ResourceManager.GetString("quote")).Replace(MapitoMSGResource.ResourceManager.GetString("DoubleSlash"), MapitoMSGResource.ResourceManager.GetString("quote")).Replace(MapitoMSGResource.ResourceManager.GetString("apsrtophy"), MapitoMSGResource.ResourceManager.GetString("quote")).Replace(MapitoMSGResource.ResourceManager.GetString("space"), MapitoMSGResource.ResourceManager.GetString("quote")), MapitoMSGResource.ResourceManager.GetString("dotical"));
                                                        // Saves the message with the library's default HTML
                                                        // options. Messages of the filtered classes are
                                                        // counted in i but produce no file.
                                                        msg.Save(tmpPath + MapitoMSGResource.ResourceManager.GetString("DoubleSlash") + namefilename + MapitoMSGResource.ResourceManager.GetString("dotical"), Aspose.Email.Mail.SaveOptions.DefaultHtml);
                                                    }
                                                    if (LBLManageTxt.InvokeRequired)
                                                    {
                                                        LBLManageTxt.Invoke(new MethodInvoker(delegate
                                                        {
                                                            PBFolderCVT.Value = i;
                                                            LBLManageTxt.Text = MapitoMSGResource.ResourceManager.GetString("procem") + i + MapitoMSGResource.ResourceManager.GetString("space") + counter + MapitoMSGResource.ResourceManager.GetString("of") + msg.Subject.ToString() + MapitoMSGResource.ResourceManager.GetString("endquote");
                                                        }));
                                                    }
                                                    else
                                                    {
                                                        LBLManageTxt.Text = MapitoMSGResource.ResourceManager.GetString("procem") + i + MapitoMSGResource.ResourceManager.GetString("space") + counter + MapitoMSGResource.ResourceManager.GetString("of") + msg.Subject.ToString() + MapitoMSGResource.ResourceManager.GetString("endquote");
                                                    }

                                                }
                                                catch
                                                {
                                                    FailedMessages++;
                                                }
                                            }
                                        }
                                    }
                                    catch
                                    {

                                    }
                                }
                            }
                        }
                    }

                    // A cancelled run releases the output store and stops here, without
                    // re-enabling the controls or showing the result. Both ways of setting the
                    // flag also close the form.
                    if (StopProcessQeury == 1)
                    {
                        ReleaseStore();
                        return;
                    }
                    // ConvFailed is a format string whose placeholder receives the failure count;
                    // for example, 3 failed items give that text with 3 filled in.
                    var convDone = FailedMessages == 0 ? MapitoMSGResource.ResourceManager.GetString("ConvSucc") : string.Format(MapitoMSGResource.ResourceManager.GetString("ConvFailed"), FailedMessages);
                    if (BTConvert.InvokeRequired)
                    {
                        BTConvert.Invoke(new MethodInvoker(delegate {
                            BTConvert.Enabled = true;
                            treeView1.Enabled = true;
                            PBFolderCVT.Value = 0;
                            LBLProgressTxt.Text = "";
                            LBLManageTxt.Text = convDone;
                            // The message box is shown inside Invoke, so the worker stays blocked
                            // until the user dismisses it and only then releases the output store.
                            MessageBox.Show(convDone, ProductInfo.pd_title);
                        }));
                    }
                    else
                    {
                        BTConvert.Enabled = true;
                        treeView1.Enabled = true;
                        PBFolderCVT.Value = 0;
                        LBLProgressTxt.Text = "";
                        LBLManageTxt.Text = convDone;
                        MessageBox.Show(convDone, ProductInfo.pd_title);
                    }
                    // For options other than PST, no output store was opened in this run, and
                    // ReleaseStore's own catch absorbs any exception from the call.
                    ReleaseStore();
                }
                catch (Exception ex)
                {
                    // Any exception that escapes the branches lands here. The output store is
                    // released first, then the controls are re-enabled and the error is shown on
                    // the UI thread; the progress labels keep their last text.
                    ReleaseStore();
                    BTConvert.Invoke(new MethodInvoker(delegate
                    {
                        BTConvert.Enabled = true;
                        treeView1.Enabled = true;
                        MessageBox.Show(ex.Message, ProductInfo.pd_title);
                    }));
                }
            }
        }
        /// <summary>
        /// Removes every DoubleQuote resource string and then every quote resource string from a
        /// folder path before the path is used as a directory below PSTPath. A null path throws.
        /// </summary>
        private string CleanFolderPath(string e)
        {
            e = e.Replace(MapitoMSGResource.ResourceManager.GetString("DoubleQuote"), "");
            return e.Replace(MapitoMSGResource.ResourceManager.GetString("quote"), string.Empty);
        }

        /// <summary>
        /// The file name for a message in a folder: characters that no file name may hold become spaces, and a name
        /// that a file in the folder already has gets " (2)", " (3)" and so on, so that no message overwrites another.
        /// </summary>
        internal static string GetFreeFileName(string folder, string name, string extension)
        {
            // GetInvalidFileNameChars includes the directory separators, so a subject cannot add
            // path levels below the target folder.
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                name = name.Replace(c, ' ');
            }
            var freeName = name;
            // The base name stays fixed and only the number changes, so names run Report, Report
            // (2), Report (3) without stacking suffixes. The existence check joins folder and name
            // with the same DoubleSlash resource string that LoadData uses when saving.
            for (int n = 2; File.Exists(folder + MapitoMSGResource.ResourceManager.GetString("DoubleSlash") + freeName + extension); n++)
            {
                freeName = name + " (" + n + ")";
            }
            return freeName;
        }

        /// <summary>
        /// Writes the bytes to the file, replacing any existing file, and returns true. On any
        /// exception, including a null array, it writes the error to the console with the
        /// ExceptionCaught format and returns false.
        /// </summary>
        public bool ByteArrayToFile(string _FileName, byte[] _ByteArray)
        {
            try
            {
                // Open file for writing
                using (System.IO.FileStream _FileStream =
                   new System.IO.FileStream(_FileName, System.IO.FileMode.Create,
                                            System.IO.FileAccess.Write))
                {
                    // Writes a block of bytes to this stream using data from
                    // a byte array.
                    _FileStream.Write(_ByteArray, 0, _ByteArray.Length);

                    // close file stream
                    _FileStream.Close();
                }

                return true;
            }
            catch (Exception _Exception)
            {
                // Error
                Console.WriteLine(MapitoMSGResource.ResourceManager.GetString("ExceptionCaught"), _Exception.ToString());
            }

            // error occured, return false
            return false;
        }

        /// <summary>
        /// Walks the output PST from its root along the folder names in FolderPath, split on the
        /// platform directory separator. At each step it descends into a subfolder with the same
        /// DisplayName or creates one. It stores the final folder in OutPutFolderinfo for LoadData
        /// and returns that folder's full path. An error on one name is swallowed, so the walk goes
        /// on from the last folder reached.
        /// </summary>
        public String initFolder(String FolderPath)
        {
            try
            {
                var folderpaths = FolderPath.Split(Path.DirectorySeparatorChar);
                var rootfolder = OutputPST.RootFolder;
                foreach (var path in folderpaths)
                {
                    if (OutputPST != null)
                    {
                        try
                        {
                            var subfolders = rootfolder.EnumerateFolders();
                            bool flag = false;
                            // There is no break, so when several subfolders share a display name,
                            // the last one listed is taken.
                            foreach (var subfolder in subfolders)
                            {
                                if (subfolder.DisplayName == path)
                                {
                                    flag = true;
                                    rootfolder = subfolder;
                                }
                            }
                            if (!flag)
                            {
                                // Created without a container class. LoadData calls AddFolder
                                // first, so along those paths this walk usually finds the folders
                                // instead of creating them.
                                rootfolder = rootfolder.AddSubFolder(path);
                            }
                        }
                        catch
                        {

                        }
                    }
                }
                OutPutFolderinfo = rootfolder;
            }
            catch
            {

            }
            return OutPutFolderinfo.RetrieveFullPath();
        }

        /// <summary>
        /// Opens the destination store. A missing file is created in Unicode format, and an
        /// existing file is opened with the second argument set to true. getPSTPath avoids names
        /// that already exist, so LoadData usually takes the create branch.
        /// </summary>
        public void CreatePST(String Path, String PSTStoreName)
        {
            if (!File.Exists(Path))
            {
                OutputPST = PersonalStorage.Create(Path, FileFormatVersion.Unicode);
            }
            else
            {
                OutputPST = PersonalStorage.FromFile(Path, true);
            }

            // Only a non-empty store name renames the store and adds the predefined folders.
            if (PSTStoreName != "")
            {

                OutputPST.Store.ChangeDisplayName(PSTStoreName);

                // All seven predefined folders share one try, so the first failure silently skips
                // the ones after it.
                try
                {
                    OutputPST.CreatePredefinedFolder(MapitoMSGResource.ResourceManager.GetString("JournalFolder"), StandardIpmFolder.Appointments);
                    OutputPST.CreatePredefinedFolder(MapitoMSGResource.ResourceManager.GetString("InboxFolder"), StandardIpmFolder.Contacts);
                    OutputPST.CreatePredefinedFolder(MapitoMSGResource.ResourceManager.GetString("OutboxFolder"), StandardIpmFolder.Journal);
                    OutputPST.CreatePredefinedFolder(MapitoMSGResource.ResourceManager.GetString("AppointmentsFolder"), StandardIpmFolder.Inbox);
                    OutputPST.CreatePredefinedFolder(MapitoMSGResource.ResourceManager.GetString("TasksFolder"), StandardIpmFolder.Drafts);
                    OutputPST.CreatePredefinedFolder(MapitoMSGResource.ResourceManager.GetString("NotesFolder"), StandardIpmFolder.SentItems);
                    OutputPST.CreatePredefinedFolder(MapitoMSGResource.ResourceManager.GetString("DeletedItemsFolder"), StandardIpmFolder.Outbox);
                }
                catch
                {
                }


            }

        }

        /// <summary>
        /// Disposes OutputPST, which closes the destination file. Exceptions are swallowed,
        /// including the one raised when OutputPST is null.
        /// </summary>
        public void ReleaseStore()
        {
            try
            {
                OutputPST.Dispose();
            }
            catch { }
        }

        /// <summary>
        /// Creates the output PST folders along folderPath and gives newly created ones a container
        /// class. The source class is first mapped through five pairs of resource strings to a
        /// target class, and a class matching no pair is kept as it is. The walk then matches
        /// initFolder: descend into the subfolder with the same DisplayName, or create it with
        /// FolderType. It returns the full path of the store's root, not of the folder it created.
        /// </summary>
        public String AddFolder(String folderPath, String FolderType)
        {
            var folderpaths = folderPath.Split(Path.DirectorySeparatorChar);

            // Example: a source class equal to the normal or the Document resource string becomes
            // the Generic resource string. The tests stop at the first pair that matches.
            if (FolderType == MapitoMSGResource.ResourceManager.GetString("normal") || FolderType == MapitoMSGResource.ResourceManager.GetString("Document"))
            {
                FolderType = MapitoMSGResource.ResourceManager.GetString("Generic");
            }
            else if (FolderType == MapitoMSGResource.ResourceManager.GetString("AppointmentType") || FolderType == MapitoMSGResource.ResourceManager.GetString("oFolders"))
            {
                FolderType = MapitoMSGResource.ResourceManager.GetString("Calendar1");
            }
            else if (FolderType == MapitoMSGResource.ResourceManager.GetString("ContactType") || FolderType == MapitoMSGResource.ResourceManager.GetString("Appointment"))
            {
                FolderType = MapitoMSGResource.ResourceManager.GetString("Contacts1");

            }
            else if (FolderType == MapitoMSGResource.ResourceManager.GetString("Journal") || FolderType == MapitoMSGResource.ResourceManager.GetString("Addresses"))
            {
                FolderType = MapitoMSGResource.ResourceManager.GetString("Journals");
            }
            else if (FolderType == MapitoMSGResource.ResourceManager.GetString("NoteType") || FolderType == MapitoMSGResource.ResourceManager.GetString("IPM"))
            {
                FolderType = MapitoMSGResource.ResourceManager.GetString("Notes");
            }
            var rootfolder = OutputPST.RootFolder;
            foreach (var path in folderpaths)
            {
                if (OutputPST != null)
                {
                    try
                    {
                        var subfolders = rootfolder.EnumerateFolders();
                        bool flag = false;
                        foreach (var subfolder in subfolders)
                        {
                            if (subfolder.DisplayName == path)
                            {
                                flag = true;
                                rootfolder = subfolder;
                            }
                        }
                        if (!flag)
                        {
                            // An empty class gets one chosen by folder name. FolderType is
                            // overwritten in place, so the class chosen for the first missing
                            // folder is reused for every deeper missing folder on this path.
                            if (FolderType == "")
                            {
                                if (path == MapitoMSGResource.ResourceManager.GetString("AppointmentsFolder"))
                                {
                                    FolderType = MapitoMSGResource.ResourceManager.GetString("IPF.Note");
                                }
                                else if (path == MapitoMSGResource.ResourceManager.GetString("InboxFolder"))
                                {
                                    FolderType = MapitoMSGResource.ResourceManager.GetString("Notes");
                                }
                                else if (path == MapitoMSGResource.ResourceManager.GetString("JournalFolder"))
                                {
                                    FolderType = MapitoMSGResource.ResourceManager.GetString("Generic");
                                }
                                else if (path == MapitoMSGResource.ResourceManager.GetString("OutboxFolder"))
                                {
                                    FolderType = MapitoMSGResource.ResourceManager.GetString("Calendar1");
                                }
                                else if (path == MapitoMSGResource.ResourceManager.GetString("Journal"))
                                {
                                    FolderType = MapitoMSGResource.ResourceManager.GetString("Journals");
                                }
                                else if (path == MapitoMSGResource.ResourceManager.GetString("TrashQuestion"))
                                {
                                    FolderType = MapitoMSGResource.ResourceManager.GetString("Contacts1");
                                }
                                else
                                {
                                    FolderType = MapitoMSGResource.ResourceManager.GetString("IPF.Note");
                                }
                            }
                            // A newly created folder has no subfolders, so once one level is
                            // created, every later name on the path is created as well.
                            rootfolder = rootfolder.AddSubFolder(path, FolderType);

                        }
                    }
                    catch
                    {

                    }
                }
            }


            // LoadData ignores this root path and relies on initFolder to locate the folder.
            return OutputPST.RootFolder.RetrieveFullPath();
        }
        /// <summary>
        /// Writes a new MIME message to efilename from separate parts: address lists in the form
        /// LoadData builds, the body with its type tag, a Semicolon-separated list of attachment
        /// file paths, the sent date as text, and the subject. Each section has its own try, so a
        /// bad address list or attachment leaves the rest intact. A failure anywhere else,
        /// including the final write, is swallowed, and efilename is returned either way.
        /// </summary>
        private String rewriteEmail(string efilename, string headers, String body, string BodyType, string attachments, string from, string To, string Cc, string bcc, string senttDate, string subject)
        {
            string filePath = "";
            try
            {
                var message = new Mime();
                // We get a reference to the entities in the Mail
                // Properties like To, From, Cc and Bcc are associated the MainEntity
                MimeEntity me = message.MainEntity;

                // To gets an empty list even when there are no recipients, while From, Cc and Bcc
                // are set only when their text is not empty.
                me.To = new AddressList();
                To.Trim();
                if (To != "")
                {
                    try
                    {
                        //We Split the To,So that we will get the list of email
                        String[] Tomail = Regex.Split(To, MapitoMSGResource.ResourceManager.GetString("Backslash"));
                        //Assigning list of email to the To property of message.
                        foreach (string email in Tomail)
                        {
                            if (email != "")
                            {
                                //To remove DisplayName from the email we are spliting it
                                //Because in To it contains Displayname and Email
                                //But in MailAddress we have to assign only Email
                                //So we split it to get only Email
                                String[] emId = Regex.Split(email, MapitoMSGResource.ResourceManager.GetString("openp"));
                                // Example for an entry with a name: splitting on openp gives two
                                // pieces, the name first and then the address with the closep
                                // resource string still attached, and that string is replaced by
                                // the quote resource string below. An entry with no openp gives
                                // one piece, which is used whole.
                                int countToMail = 0;
                                // Represents string of DisplayName
                                String stDisplayName = "";
                                // Represents string of EmailId
                                String stringEmail = "";
                                countToMail = emId.Length;

                                // If there is no DisplayName in the email then we have to Assign only email to the MailAddress
                                if (countToMail == 1)
                                {
                                    me.To.Add(new MailboxAddress(email));
                                }
                                else
                                {
                                    if (countToMail > 1)
                                    {
                                        // 0 -> Stands for DisplayName
                                        // 1 -> Stands for Email
                                        stDisplayName = emId[0];
                                        // Pieces after the second are dropped, so a name or
                                        // address that itself contains openp is cut short.
                                        stringEmail = emId[1];
                                        stringEmail = stringEmail.Replace(MapitoMSGResource.ResourceManager.GetString("closep"), MapitoMSGResource.ResourceManager.GetString("quote"));
                                    }
                                    // If DisplayName and Email are same, then we have to assign only DisplayName to the Mail Address
                                    if (stDisplayName == stringEmail)
                                    {
                                        // When name and address are the same text, only the
                                        // single-argument form is used, so no separate display
                                        // name is given.
                                        me.To.Add(new MailboxAddress(stDisplayName));
                                    }
                                    else
                                    { // If DisplayName and Email are different , then we have to assign both DisplayName and Email to the Mail Address
                                        me.To.Add(new MailboxAddress(stDisplayName, stringEmail));
                                    }
                                }
                            }
                        }
                    }
                    catch { }
                }

                // The sender text is split by the same rules as the recipients, although the from
                // string that LoadData builds holds a single entry.
                if (from != "")
                {
                    try
                    {
                        //Represents the list for sender
                        me.From = new AddressList();
                        from.Trim();
                        //Splitting the sender to get the list of senders
                        String[] sender = Regex.Split(from, MapitoMSGResource.ResourceManager.GetString("Backslash"));
                        //Assisgning list of senders to the From property of the message.
                        foreach (string sendMail in sender)
                        {
                            if (sendMail != "")
                            {
                                //To remove DisplayName from the sender we are spliting it
                                //Because in sender it contains Displayname and Email
                                //But in MailAddress we have to assign only Email
                                //So we split it to get only Email
                                String[] senderId = Regex.Split(sendMail, MapitoMSGResource.ResourceManager.GetString("openp"));
                                int countSenderMail = senderId.Length;
                                //If there is no DisplayName in the sender then we have to Assign only Sender Email to the MailAddress
                                if (countSenderMail == 1)
                                {
                                    me.From.Add(new MailboxAddress(sendMail));
                                }
                                else
                                {
                                    // Represents string of DisplayName of sender
                                    String stringDisplayNameSender = "";
                                    // Represents string of EmailId of Sender
                                    String stringSenderEmail = "";
                                    if (countSenderMail > 1)
                                    {
                                        // 0 -> Stands for DisplayName
                                        // 1 -> Stands for Email
                                        stringDisplayNameSender = senderId[0];
                                        stringSenderEmail = senderId[1];
                                        stringSenderEmail = stringSenderEmail.Replace(MapitoMSGResource.ResourceManager.GetString("closep"), MapitoMSGResource.ResourceManager.GetString("quote"));
                                    }
                                    //If DisplayName of sender and Email of sender are same, Then we have to assign only DisplayName of sender to the MailAddress
                                    if (stringDisplayNameSender == stringSenderEmail)
                                    {
                                        me.From.Add(new MailboxAddress(stringDisplayNameSender));
                                    }
                                    else
                                    {
                                        //If DisplayName of sender and Email of sender are different, Then we have to assign both DisplayName and Email of sender to the MailAddress
                                        me.From.Add(new MailboxAddress(stringDisplayNameSender, stringSenderEmail));
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                    }

                }
                // Cc and Bcc follow the same entry and name/address rules as To, each in its own
                // try, so a failure in one list leaves the others.
                if (Cc != "")
                {
                    try
                    {
                        //Represents the list of CCmail
                        me.Cc = new AddressList();
                        Cc.Trim();
                        //SPlitting the CC to get list of CC
                        String[] CCMailId = Regex.Split(Cc, MapitoMSGResource.ResourceManager.GetString("Backslash"));
                        //Assisgning list of CC to the CC property of the message.
                        foreach (string ccMail in CCMailId)
                        {
                            if (ccMail != "")
                            {
                                //To remove DisplayName from the CC we are spliting it
                                //Because in CC it contains Displayname and Email
                                //But in MailAddress we have to assign only Email
                                //So we split it to get only Email
                                String[] CCmailid = Regex.Split(ccMail, MapitoMSGResource.ResourceManager.GetString("openp"));
                                int countCCMail = CCmailid.Length;
                                if (countCCMail == 1)
                                {
                                    me.Cc.Add(new MailboxAddress(ccMail));
                                }
                                else
                                {
                                    // Represents string of DisplayName of CC
                                    string displayNameCC = "";
                                    // Represents string of EmailId of CC
                                    string ccEmail = "";
                                    if (countCCMail > 1)
                                    {
                                        // 0 -> Stands for DisplayName
                                        // 1 -> Stands for Email
                                        displayNameCC = CCmailid[0];
                                        ccEmail = CCmailid[1];
                                        ccEmail = ccEmail.Replace(MapitoMSGResource.ResourceManager.GetString("closep"), MapitoMSGResource.ResourceManager.GetString("quote"));
                                    }
                                    //If DisplayName of CC and Email of CC are same, Then we have to assign only DisplayName of CC to the MailAddress
                                    if (displayNameCC == ccEmail)
                                    {
                                        me.Cc.Add(new MailboxAddress(displayNameCC));
                                    }
                                    else
                                    {
                                        //If DisplayName of CC and Email of CC are different, Then we have to assign both DisplayName and Email of CC to the MailAddress
                                        me.Cc.Add(new MailboxAddress(displayNameCC, ccEmail));
                                    }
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
                        //Represents the list of BCCmail
                        me.Bcc = new AddressList();
                        bcc.Trim();
                        //Splitting the BCC to get the list of BCC
                        String[] BCCMailId = Regex.Split(bcc, MapitoMSGResource.ResourceManager.GetString("Backslash"));
                        //Assigning the list of BCC to the BCC property of the message.
                        foreach (string bccMail in BCCMailId)
                        {
                            if (bccMail != "")
                            {
                                //To remove DisplayName from the BCC we are spliting it
                                //Because in BCC it contains Displayname and Email
                                //But in MailAddress we have to assign only Email
                                //So we split it to get only Email
                                String[] BCCmailid = Regex.Split(bccMail, MapitoMSGResource.ResourceManager.GetString("openp"));
                                int countBCCMail = BCCmailid.Length;
                                if (countBCCMail == 1)
                                {
                                    me.Bcc.Add(new MailboxAddress(bccMail));
                                }
                                else
                                {
                                    // Represents string of DisplayName of BCC
                                    String stringBccDisplayName = "";
                                    //Represents string of Email of BCC
                                    String stringBccEmail = "";
                                    if (countBCCMail > 1)
                                    {
                                        // 0 -> Stands for DisplayName
                                        // 1 -> Stands for Email
                                        stringBccDisplayName = BCCmailid[0];
                                        stringBccEmail = BCCmailid[1];
                                        stringBccEmail = stringBccEmail.Replace(MapitoMSGResource.ResourceManager.GetString("closep"), MapitoMSGResource.ResourceManager.GetString("quote"));
                                    }
                                    //If DisplayName of BCC and Email of BCC are same, Then we have to assign only DisplayName of BCC to the MailAddress
                                    if (stringBccDisplayName == stringBccEmail)
                                    {
                                        me.Bcc.Add(new MailboxAddress(stringBccDisplayName));
                                    }
                                    else
                                    {
                                        //If DisplayName of BCC and Email of BCC are Different, Then we have to assign both DisplayName and Email of BCC to the MailAddress
                                        me.Bcc.Add(new MailboxAddress(stringBccDisplayName, stringBccEmail));
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }



                // The date text comes from DeliveryTime.ToString() in the current culture and is
                // parsed in that same culture. Text that does not parse leaves the date unset
                // instead of failing the message.
                if (senttDate != null && senttDate != "")
                {
                    try
                    {
                        me.Date = DateTime.Parse(senttDate);
                    }
                    catch { }
                }

                // We assign a subject to the Email
                if (subject != null)
                {
                    // A null subject leaves the subject unset. When LoadData calls this method,
                    // the subject cannot be null, because the file name was already built from it.
                    me.Subject = subject;
                }

                try
                {
                    // This is the main ContentType of the email
                    // Multipart/mixed is recommended if there are like inline
                    // and attachment entities 
                    me.ContentType = MediaType_enum.Multipart_mixed;
                    // Each non-empty path in the list becomes a base64 attachment part named by
                    // the file name alone, with its data read from the temp file that LoadData
                    // wrote. Empty pieces of the split are skipped.
                    if (attachments != "")
                    {
                        String[] contAttach = Regex.Split(attachments, MapitoMSGResource.ResourceManager.GetString("Semicolon"));
                        foreach (var attch in contAttach)
                        {
                            if (attch != "")
                            {
                                //Path.GetFileName returns the file name and its extension.
                                filePath = Path.GetFileName(attch);
                                // We have to create a new child entity 
                                MimeEntity me1 = me.ChildEntities.Add();
                                me1.ContentType = MediaType_enum.Application_octet_stream;
                                me1.ContentDisposition = ContentDisposition_enum.Attachment;
                                me1.ContentTransferEncoding = ContentTransferEncoding_enum.Base64;
                                me1.ContentDisposition_FileName = filePath;
                                //Assigns the file to the content of the child entity  
                                me1.DataFromFile(attch);
                            }
                        }
                    }
                }
                catch
                {
                }

                try
                {
                    // The body part is added after the attachment parts, so it follows them in the
                    // written file. The txt tag produces text/plain; html and rtf both produce
                    // text/html, with rtf converted first; any other tag adds a part with no
                    // content set.
                    MimeEntity me1 = me.ChildEntities.Add();

                    if (BodyType == MapitoMSGResource.ResourceManager.GetString("txt"))
                    {
                        me1.ContentType = MediaType_enum.Text_plain;
                        me1.ContentTransferEncoding = ContentTransferEncoding_enum.QuotedPrintable;
                        me1.ContentDisposition = ContentDisposition_enum.Inline;
                        me1.DataText = body;
                    }
                    else if (BodyType == MapitoMSGResource.ResourceManager.GetString("html") || BodyType == MapitoMSGResource.ResourceManager.GetString("rtf"))
                    {
                        me1.ContentType = MediaType_enum.Text_html;
                        me1.ContentTransferEncoding = ContentTransferEncoding_enum.QuotedPrintable;
                        me1.ContentDisposition = ContentDisposition_enum.Inline;
                        me1.DataText = BodyType == MapitoMSGResource.ResourceManager.GetString("rtf") ? new MarkupConverter.MarkupConverter1().ConvertRtfToHtml(body) : body;
                    }
                }
                catch
                {
                }

                // Writes the whole message to efilename, replacing the file that the EML branch
                // saved earlier at that path.
                message.ToFile(efilename);
            }
            catch
            {
            }
            return efilename;
        }

        /// <summary>
        /// Reads a file as UTF-8, or in the encoding its byte order mark names, one character at a
        /// time, and drops NUL characters. The loop reads before it tests for the end, so an empty
        /// file yields one character, U+FFFF, from casting Read's result of -1.
        /// </summary>
        private static string ReadFileText(string fileName)
        {
            StreamReader reader;
            string text = "";
            char ch;
            int count = 0;
            reader = new StreamReader(fileName, Encoding.UTF8, true);
            do
            {
                ch = (char)reader.Read();
                if (Convert.ToInt32(ch) != 0)
                {
                    text = text + ch;
                }
                count++;
            } while (!reader.EndOfStream);
            reader.Close();
            reader.Dispose();
            return text;
        }

        /// <summary>
        /// Applies a fixed sequence of replacements whose patterns and replacement texts all come
        /// from the resources: three plain string replacements, then regex replacements, every one
        /// after the first ignoring case. Order matters, because each step works on the output of
        /// the one before.
        /// </summary>
        public static string ConvertHtmlToText(string source)
        {
            string result = source.Replace(MapitoMSGResource.ResourceManager.GetString("Markup1"), MapitoMSGResource.ResourceManager.GetString("quote"));
            result = result.Replace(MapitoMSGResource.ResourceManager.GetString("Markup2"), MapitoMSGResource.ResourceManager.GetString("quote"));
            result = result.Replace(MapitoMSGResource.ResourceManager.GetString("Markup3"), string.Empty);
            result = Regex.Replace(result, MapitoMSGResource.ResourceManager.GetString("Markup4"), MapitoMSGResource.ResourceManager.GetString("quote"));
            result = Regex.Replace(result, MapitoMSGResource.ResourceManager.GetString("Markup5"), MapitoMSGResource.ResourceManager.GetString("Markup6"), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, MapitoMSGResource.ResourceManager.GetString("Markup7"), MapitoMSGResource.ResourceManager.GetString("Markup8"), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, MapitoMSGResource.ResourceManager.GetString("Markup9"), string.Empty, RegexOptions.IgnoreCase);
            result = Regex.Replace(result, MapitoMSGResource.ResourceManager.GetString("Markup10"), MapitoMSGResource.ResourceManager.GetString("Markup11"), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, MapitoMSGResource.ResourceManager.GetString("Markup12"), MapitoMSGResource.ResourceManager.GetString("Markup13"), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, MapitoMSGResource.ResourceManager.GetString("Markup14"), string.Empty, RegexOptions.IgnoreCase);
            result = Regex.Replace(result, MapitoMSGResource.ResourceManager.GetString("Markup15"), MapitoMSGResource.ResourceManager.GetString("Markup16"), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, MapitoMSGResource.ResourceManager.GetString("Markup17"), MapitoMSGResource.ResourceManager.GetString("Markup18"), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, MapitoMSGResource.ResourceManager.GetString("Markup19"), string.Empty, RegexOptions.IgnoreCase);
            result = Regex.Replace(result, MapitoMSGResource.ResourceManager.GetString("Markup20"), MapitoMSGResource.ResourceManager.GetString("Markup3"), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, MapitoMSGResource.ResourceManager.GetString("Markup21"), MapitoMSGResource.ResourceManager.GetString("NewLine"), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, MapitoMSGResource.ResourceManager.GetString("Markup22"), MapitoMSGResource.ResourceManager.GetString("NewLine"), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, MapitoMSGResource.ResourceManager.GetString("Markup23"), MapitoMSGResource.ResourceManager.GetString("Markup24"), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, MapitoMSGResource.ResourceManager.GetString("Markup25"), MapitoMSGResource.ResourceManager.GetString("Markup24"), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, MapitoMSGResource.ResourceManager.GetString("Markup26"), MapitoMSGResource.ResourceManager.GetString("Markup27"), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, MapitoMSGResource.ResourceManager.GetString("Markup28"), string.Empty, RegexOptions.IgnoreCase);
            result = Regex.Replace(result, MapitoMSGResource.ResourceManager.GetString("Markup29"), MapitoMSGResource.ResourceManager.GetString("quote"), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, MapitoMSGResource.ResourceManager.GetString("Markup30"), MapitoMSGResource.ResourceManager.GetString("Markup31"), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, MapitoMSGResource.ResourceManager.GetString("Markup32"), MapitoMSGResource.ResourceManager.GetString("openp"), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, MapitoMSGResource.ResourceManager.GetString("Markup33"), MapitoMSGResource.ResourceManager.GetString("closep"), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, MapitoMSGResource.ResourceManager.GetString("Markup34"), MapitoMSGResource.ResourceManager.GetString("Markup35"), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, MapitoMSGResource.ResourceManager.GetString("Markup36"), MapitoMSGResource.ResourceManager.GetString("space"), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, MapitoMSGResource.ResourceManager.GetString("openp"), MapitoMSGResource.ResourceManager.GetString("openp"), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, MapitoMSGResource.ResourceManager.GetString("closep"), MapitoMSGResource.ResourceManager.GetString("closep"), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, MapitoMSGResource.ResourceManager.GetString("Markup37"), MapitoMSGResource.ResourceManager.GetString("Markup38"), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, MapitoMSGResource.ResourceManager.GetString("Markup39"), MapitoMSGResource.ResourceManager.GetString("Markup40"), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, MapitoMSGResource.ResourceManager.GetString("Markup41"), string.Empty, RegexOptions.IgnoreCase);
            result = Regex.Replace(result, MapitoMSGResource.ResourceManager.GetString("Markup42"), MapitoMSGResource.ResourceManager.GetString("Markup27"), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, MapitoMSGResource.ResourceManager.GetString("Markup43"), MapitoMSGResource.ResourceManager.GetString("Markup44"), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, MapitoMSGResource.ResourceManager.GetString("Markup45"), MapitoMSGResource.ResourceManager.GetString("Markup46"), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, MapitoMSGResource.ResourceManager.GetString("Markup47"), MapitoMSGResource.ResourceManager.GetString("Markup48"), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, MapitoMSGResource.ResourceManager.GetString("Markup49"), MapitoMSGResource.ResourceManager.GetString("Markup27"), RegexOptions.IgnoreCase);
            result = Regex.Replace(result, MapitoMSGResource.ResourceManager.GetString("Markup50"), MapitoMSGResource.ResourceManager.GetString("Markup48"), RegexOptions.IgnoreCase);
            string lt = MapitoMSGResource.ResourceManager.GetString("LT");
            string gt = MapitoMSGResource.ResourceManager.GetString("GT");
            // The loop bound is the current length, which changes as the replacements apply. On
            // each pass the current lt and gt tokens are replaced, and then the Markup1 and
            // Markup3 resource strings are appended to them, so each later pass looks for longer
            // tokens.
            for (int i = 0; i < result.Length; i++)
            {
                result = result.Replace(lt, MapitoMSGResource.ResourceManager.GetString("Markup27"));
                result = result.Replace(gt, MapitoMSGResource.ResourceManager.GetString("Markup51"));
                lt += MapitoMSGResource.ResourceManager.GetString("Markup1");
                gt += MapitoMSGResource.ResourceManager.GetString("Markup3");
            }
            return result;
        }
        /// <summary>
        /// Replaces every match of the Option_Special_Charecters resource pattern with the quote
        /// resource string. Compiled makes the first call slower and later calls faster.
        /// </summary>
        public String RemoveSpecialCharacters(String str)
        {
            return Regex.Replace(str, MapitoMSGResource.ResourceManager.GetString("Option_Special_Charecters"), MapitoMSGResource.ResourceManager.GetString("quote"), RegexOptions.Compiled);
        }

        /// <summary>
        /// Decodes base64 text and reads the bytes as UTF-8. Text that is not valid base64 throws
        /// FormatException to the caller.
        /// </summary>
        private String ConvertFromBase64(String src)
        {
            byte[] encbuff = System.Convert.FromBase64String(src);
            return System.Text.Encoding.UTF8.GetString(encbuff);
        }



        /// <summary>
        /// Expects an object array and returns its first element as text. null returns the Empty
        /// resource string, a value that is not an array throws InvalidCastException, an empty
        /// array throws IndexOutOfRangeException, and a null first element throws
        /// NullReferenceException.
        /// </summary>
        private static String SizeSuffix(object Value)
        {
            if (Value == null)
                return MapitoMSGResource.ResourceManager.GetString("Empty");
            var Args = (object[])Value;
            var value = Args[0];
            return value.ToString();
        }

        /// <summary>
        /// Depth-first search over nodes and their descendants for the first node whose FullPath
        /// equals path, compared ordinally and case-sensitively. A parent is tested before its
        /// children, and earlier siblings before later ones. It returns null when nothing matches.
        /// </summary>
        public TreeNode GetNodeFromPath(TreeNodeCollection nodes, string path)
        {
            TreeNode target = null;
            foreach (TreeNode node in nodes)
            {
                if (node.FullPath.Equals(path))
                    return node;
                if (node.Nodes.Count > 0)
                    target = GetNodeFromPath(node.Nodes, path);
                if (target != null)
                    return target;
            }
            return null;
        }

        /// <summary>
        /// Lets the user pick the output folder. Each click uses a new local dialog, separate from
        /// the designer's FBD field, and cancelling leaves PSTPath and the text box unchanged.
        /// </summary>
        private void BTclick(object sender, EventArgs e)
        {
            var FBD = new FolderBrowserDialog();
            DialogResult result = FBD.ShowDialog();

            if (result == DialogResult.OK)
            {
                PSTPath = FBD.SelectedPath;
                // T1txt is disabled in the designer, so this dialog is the only way to set the
                // path.
                T1txt.Text = PSTPath;
            }
        }

        /// <summary>
        /// Builds the output PST file name from PSTPath, DestinationStoreName and the pstfile
        /// resource extension. If that file already exists, the current local date and time, in the
        /// current culture's format and with four resource strings removed, is inserted before the
        /// extension.
        /// </summary>
        public String getPSTPath(String SelectedFolder)
        {
            String filename = PSTPath + MapitoMSGResource.ResourceManager.GetString("DoubleSlash") + DestinationStoreName + MapitoMSGResource.ResourceManager.GetString("pstfile");

            if (File.Exists(filename))
            {
                var dt = DateTime.Now;
                string currentDateTime = dt.ToString();
                currentDateTime = currentDateTime.Replace(MapitoMSGResource.ResourceManager.GetString("DoubleQuote"), "");
                currentDateTime = currentDateTime.Replace(MapitoMSGResource.ResourceManager.GetString("DoubleSlash"), "");
                currentDateTime = currentDateTime.Replace(MapitoMSGResource.ResourceManager.GetString("space"), "");
                currentDateTime = currentDateTime.Replace(MapitoMSGResource.ResourceManager.GetString("apsrtophy"), "");
                filename = PSTPath + MapitoMSGResource.ResourceManager.GetString("DoubleSlash") + DestinationStoreName + currentDateTime + MapitoMSGResource.ResourceManager.GetString("pstfile");
            }
            return filename;

        }

        /// <summary>
        /// Asks for confirmation. On No nothing changes and the export continues. On Yes it closes
        /// the form after setting the stop flag, and LoadData sees the flag at its next folder or
        /// item check.
        /// </summary>
        private void BTCancel_Click(object sender, EventArgs e)
        {
            DialogResult res = MessageBox.Show(MapitoMSGResource.ResourceManager.GetString("sCancelExportion"), ProductInfo.pd_title, MessageBoxButtons.YesNo);

            if (res == DialogResult.Yes)
            {
                // Set before closing, so LoadData releases the output PST and returns without its
                // closing message.
                StopProcessQeury = 1;

                try
                {
                    if (LoadDataThread.ThreadState == ThreadState.Running && LoadDataThread != null)
                    {
                        LoadDataThread.Suspend();
                        LoadDataThreadStart = null;
                    }
                }
                catch
                {
                }
                this.Close();
            }
        }

        /// <summary>
        /// Any close, whether from Cancel, the window frame or code, sets the stop flag, so a
        /// running export stops at its next check. The close itself is never cancelled here.
        /// </summary>
        private void ExportOSTtoPSTData_FormClosing(object sender, FormClosingEventArgs e)
        {
            StopProcessQeury = 1;
            try
            {
                if (LoadDataThread.ThreadState == ThreadState.Running && LoadDataThread != null)
                {
                    LoadDataThread.Suspend();
                    LoadDataThreadStart = null;
                }
            }
            catch { }
        }

        /// <summary>
        /// Chooses an imgList index for a folder node, and the first matching test wins. Exact name
        /// matches against resource strings and this.ProductName come first, then tests that also
        /// look for substrings in containerClass. Index 10, the folderopen.ico entry in the
        /// designer's list, is the fallback, and several named cases return it too.
        /// </summary>
        int GetFolderImageIndex(String folderName, String containerClass)
        {
            int ret = 0;

            if (folderName == this.ProductName)
            {
                ret = 0;
            }
            else if (folderName == MapitoMSGResource.ResourceManager.GetString("FolderName1") || folderName == MapitoMSGResource.ResourceManager.GetString("FolderName2"))
            {
                ret = 3;
            }
            else if (folderName == MapitoMSGResource.ResourceManager.GetString("FolderName3") || folderName == MapitoMSGResource.ResourceManager.GetString("NotesFolder"))
            {
                ret = 10;
            }
            else if (folderName == MapitoMSGResource.ResourceManager.GetString("FolderName4"))
            {
                ret = 9;
            }
            else if (folderName == MapitoMSGResource.ResourceManager.GetString("FolderName5"))
            {
                ret = 7;
            }
            else if (folderName == MapitoMSGResource.ResourceManager.GetString("AppointmentsFolder"))
            {
                ret = 5;
            }
            else if (folderName == MapitoMSGResource.ResourceManager.GetString("FolderName6"))
            {
                ret = 10;
            }
            else if (folderName == MapitoMSGResource.ResourceManager.GetString("DeletedItemsFolder"))
            {
                ret = 4;
            }
            else if (folderName == MapitoMSGResource.ResourceManager.GetString("InboxFolder") || containerClass.Contains(MapitoMSGResource.ResourceManager.GetString("Notes")) || containerClass.Contains(MapitoMSGResource.ResourceManager.GetString("NotesClass")))
            {
                ret = 2;
            }
            else if (folderName == MapitoMSGResource.ResourceManager.GetString("JournalFolder") || containerClass.Contains(MapitoMSGResource.ResourceManager.GetString("Generic")) || containerClass.Contains(MapitoMSGResource.ResourceManager.GetString("IPM.Document")))
            {
                ret = 1;
            }
            else if (folderName == MapitoMSGResource.ResourceManager.GetString("Journal") || containerClass.Contains(MapitoMSGResource.ResourceManager.GetString("Journals")) || containerClass.Contains(MapitoMSGResource.ResourceManager.GetString("Journal.Entry")))
            {
                ret = 8;
            }
            else if (folderName == MapitoMSGResource.ResourceManager.GetString("OutboxFolder") || containerClass.Contains(MapitoMSGResource.ResourceManager.GetString("IPM.Note")) || containerClass.Contains(MapitoMSGResource.ResourceManager.GetString("IPM.Post")))
            {
                ret = 6;
            }
            else if (folderName == MapitoMSGResource.ResourceManager.GetString("pst"))
            {
                ret = 10;
            }
            else if (folderName == MapitoMSGResource.ResourceManager.GetString("FolderName7") || folderName == MapitoMSGResource.ResourceManager.GetString("FolderName8") || folderName == MapitoMSGResource.ResourceManager.GetString("ContactType") || containerClass.Contains(MapitoMSGResource.ResourceManager.GetString("Contacts1")) || containerClass.Contains(MapitoMSGResource.ResourceManager.GetString("IPM.Task")))
            {
                ret = 9;
            }
            else if (folderName == MapitoMSGResource.ResourceManager.GetString("IPM.Configuration.NewMailNotification"))
            {
                ret = 10;
            }
            else if (folderName == MapitoMSGResource.ResourceManager.GetString("IPM.Configuration.Rules"))
            {
                ret = 10;
            }
            else if (folderName == MapitoMSGResource.ResourceManager.GetString("IPM.Configuration.WorkHours"))
            {
                ret = 10;
            }
            else
            {
                ret = 10;
            }

            return ret;
        }

        /// <summary>
        /// Fills the tree from FolderList under one root node keyed and labelled with
        /// SourceOSTPath. idv picks a filter: with the pst resource value, every folder that has a
        /// path is added and checked. The other values add only folders whose lower-cased container
        /// class contains a given resource string, and only oFolders checks them. Each path is cut
        /// into names, and a node is found or created for each level, keyed by the path so far.
        /// </summary>
        private void LoadFolderTree(String idv)
        {
            int icon = 10;
            // The node's key and text are both SourceOSTPath. Later code reads
            // treeView1.Nodes[0].Text to strip this prefix, so this root must stay the first
            // top-level node.
            this.treeView1.Nodes.Add(SourceOSTPath, SourceOSTPath, icon, icon);

            char spdir = '\\';
            foreach (var objf in this.FolderList)
            {
                // idv is compared with resource values, so the filter names are those strings. An
                // idv matching none of them leaves only the root node.
                if (idv == MapitoMSGResource.ResourceManager.GetString("pst"))
                {
                    String nxtPath = "";
                    TreeNode parentNode = null;
                    var sFullPath = objf.FullPath;
                    if (sFullPath != null)
                    {
                        // Every occurrence of the root text is removed, then the rest is split on
                        // backslash. Example: with root text R and FullPath R\Inbox\Sub, the
                        // pieces are an empty string, Inbox and Sub; the empty piece is skipped,
                        // and the keys become Inbox\ and then Inbox\Sub\.
                        sFullPath = sFullPath.Replace(treeView1.Nodes[0].Text, "");
                        foreach (var item in sFullPath.Split(spdir))
                        {
                            if (item != "")
                            {

                                nxtPath = nxtPath + item + spdir;


                                // The icon uses this level's name but the container class of the
                                // folder being added, so a parent created for a child is tested
                                // with the child's class.
                                icon = GetFolderImageIndex(item, objf.folderInfo.ContainerClass);
                                // Find searches the whole tree by key. Because keys are full
                                // cumulative paths, equal names under different parents stay
                                // separate nodes, while a repeated path reuses the existing node.
                                var temp = treeView1.Nodes.Find(nxtPath, true);
                                if (temp.Length == 0)
                                {
                                    if (parentNode == null)
                                    {
                                        // A first-level folder goes under the root node, and
                                        // deeper ones go under the node found or created for the
                                        // previous name.
                                        parentNode = treeView1.Nodes[0].Nodes.Add(nxtPath, item, icon, icon);
                                        // Each new node is recorded for ConfirmFolderSelect before
                                        // it is checked. Checking raises AfterCheck, which at this
                                        // point has no children to pass the state on to.
                                        SelectedFolderTreeNodes.Add(parentNode);
                                        parentNode.Checked = true;
                                    }
                                    else
                                    {
                                        parentNode = parentNode.Nodes.Add(nxtPath, item, icon, icon);
                                        SelectedFolderTreeNodes.Add(parentNode);
                                        parentNode.Checked = true;
                                    }

                                }
                                else
                                {
                                    parentNode = temp[0];
                                }
                                // Every level is expanded, so the path to each folder is visible;
                                // Load then expands the whole tree as well.
                                parentNode.Expand();
                            }
                        }
                    }
                }
                else if (idv == MapitoMSGResource.ResourceManager.GetString("IPM"))
                {
                    String nxtPath = "";
                    TreeNode parentNode = null;
                    var sFullPath = objf.FullPath;
                    // This filter and the Document, MeetingView and Appointment filters differ
                    // only in the container-class test and leave new nodes unchecked, so their
                    // folders are not exported until the user checks them.
                    if (sFullPath != null && objf.folderInfo.ContainerClass.ToLower().Contains(MapitoMSGResource.ResourceManager.GetString("IPM")))
                    {
                        sFullPath = sFullPath.Replace(treeView1.Nodes[0].Text, "");
                        foreach (var item in sFullPath.Split(spdir))
                        {
                            if (item != "")
                            {

                                nxtPath = nxtPath + item + spdir;


                                icon = GetFolderImageIndex(item, objf.folderInfo.ContainerClass);
                                var temp = treeView1.Nodes.Find(nxtPath, true);
                                if (temp.Length == 0)
                                {
                                    if (parentNode == null)
                                    {
                                        parentNode = treeView1.Nodes[0].Nodes.Add(nxtPath, item, icon, icon);
                                        SelectedFolderTreeNodes.Add(parentNode);
                                    }
                                    else
                                    {
                                        parentNode = parentNode.Nodes.Add(nxtPath, item, icon, icon);
                                        SelectedFolderTreeNodes.Add(parentNode);
                                    }

                                }
                                else
                                {
                                    parentNode = temp[0];
                                }
                                parentNode.Expand();
                            }
                        }
                    }
                }
                else if (idv == MapitoMSGResource.ResourceManager.GetString("Document"))
                {
                    String nxtPath = "";
                    TreeNode parentNode = null;
                    var sFullPath = objf.FullPath;
                    if (sFullPath != null && objf.folderInfo.ContainerClass.ToLower().Contains(MapitoMSGResource.ResourceManager.GetString("Contact")))
                    {
                        sFullPath = sFullPath.Replace(treeView1.Nodes[0].Text, "");
                        foreach (var item in sFullPath.Split(spdir))
                        {
                            if (item != "")
                            {

                                nxtPath = nxtPath + item + spdir;


                                icon = GetFolderImageIndex(item, objf.folderInfo.ContainerClass);
                                var temp = treeView1.Nodes.Find(nxtPath, true);
                                if (temp.Length == 0)
                                {
                                    if (parentNode == null)
                                    {
                                        parentNode = treeView1.Nodes[0].Nodes.Add(nxtPath, item, icon, icon);
                                        SelectedFolderTreeNodes.Add(parentNode);
                                    }
                                    else
                                    {
                                        parentNode = parentNode.Nodes.Add(nxtPath, item, icon, icon);
                                        SelectedFolderTreeNodes.Add(parentNode);
                                    }

                                }
                                else
                                {
                                    parentNode = temp[0];
                                }
                                parentNode.Expand();
                            }
                        }
                    }
                }
                else if (idv == MapitoMSGResource.ResourceManager.GetString("MeetingView"))
                {
                    String nxtPath = "";
                    TreeNode parentNode = null;
                    var sFullPath = objf.FullPath;
                    if (sFullPath != null && objf.folderInfo.ContainerClass.ToLower().Contains(MapitoMSGResource.ResourceManager.GetString("Meeting")))
                    {
                        sFullPath = sFullPath.Replace(treeView1.Nodes[0].Text, "");
                        foreach (var item in sFullPath.Split(spdir))
                        {
                            if (item != "")
                            {

                                nxtPath = nxtPath + item + spdir;


                                icon = GetFolderImageIndex(item, objf.folderInfo.ContainerClass);
                                var temp = treeView1.Nodes.Find(nxtPath, true);
                                if (temp.Length == 0)
                                {
                                    if (parentNode == null)
                                    {
                                        parentNode = treeView1.Nodes[0].Nodes.Add(nxtPath, item, icon, icon);
                                        SelectedFolderTreeNodes.Add(parentNode);
                                    }
                                    else
                                    {
                                        parentNode = parentNode.Nodes.Add(nxtPath, item, icon, icon);
                                        SelectedFolderTreeNodes.Add(parentNode);
                                    }

                                }
                                else
                                {
                                    parentNode = temp[0];
                                }
                                parentNode.Expand();
                            }
                        }
                    }
                }
                else if (idv == MapitoMSGResource.ResourceManager.GetString("Appointment"))
                {
                    String nxtPath = "";
                    TreeNode parentNode = null;
                    var sFullPath = objf.FullPath;
                    if (sFullPath != null && objf.folderInfo.ContainerClass.ToLower().Contains(MapitoMSGResource.ResourceManager.GetString("Appointment")))
                    {
                        sFullPath = sFullPath.Replace(treeView1.Nodes[0].Text, "");
                        foreach (var item in sFullPath.Split(spdir))
                        {
                            if (item != "")
                            {

                                nxtPath = nxtPath + item + spdir;


                                icon = GetFolderImageIndex(item, objf.folderInfo.ContainerClass);
                                var temp = treeView1.Nodes.Find(nxtPath, true);
                                if (temp.Length == 0)
                                {
                                    if (parentNode == null)
                                    {
                                        parentNode = treeView1.Nodes[0].Nodes.Add(nxtPath, item, icon, icon);
                                        SelectedFolderTreeNodes.Add(parentNode);
                                    }
                                    else
                                    {
                                        parentNode = parentNode.Nodes.Add(nxtPath, item, icon, icon);
                                        SelectedFolderTreeNodes.Add(parentNode);
                                    }

                                }
                                else
                                {
                                    parentNode = temp[0];
                                }
                                parentNode.Expand();
                            }
                        }
                    }
                }
                else if (idv == MapitoMSGResource.ResourceManager.GetString("oFolders"))
                {
                    String nxtPath = "";
                    TreeNode parentNode = null;
                    var sFullPath = objf.FullPath;
                    // Like the pst filter, this filter checks its new nodes, so the matching
                    // folders start out selected.
                    if (sFullPath != null && objf.folderInfo.ContainerClass.ToLower().Contains(MapitoMSGResource.ResourceManager.GetString("oFolders")))
                    {
                        sFullPath = sFullPath.Replace(treeView1.Nodes[0].Text, "");
                        foreach (var item in sFullPath.Split(spdir))
                        {
                            if (item != "")
                            {

                                nxtPath = nxtPath + item + spdir;


                                icon = GetFolderImageIndex(item, objf.folderInfo.ContainerClass);
                                var temp = treeView1.Nodes.Find(nxtPath, true);
                                if (temp.Length == 0)
                                {
                                    if (parentNode == null)
                                    {
                                        parentNode = treeView1.Nodes[0].Nodes.Add(nxtPath, item, icon, icon);
                                        parentNode.Checked = true;
                                        SelectedFolderTreeNodes.Add(parentNode);
                                    }
                                    else
                                    {
                                        parentNode = parentNode.Nodes.Add(nxtPath, item, icon, icon);
                                        parentNode.Checked = true;
                                        SelectedFolderTreeNodes.Add(parentNode);
                                    }

                                }
                                else
                                {
                                    parentNode = temp[0];
                                }
                                parentNode.Expand();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Closes the form, which raises FormClosing and so also sets the stop flag.
        /// </summary>
        private void AboutSoftwareBTN_click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Resets the option to PST and builds the tree with the pst filter, which adds and checks
        /// every folder, so by default the whole store is selected. Load runs after the handle is
        /// created, so the AfterCheck handler raised while nodes are checked can call Invoke on the
        /// tree.
        /// </summary>
        private void ExportOSTtoPSTData_Load(object sender, EventArgs e)
        {
            ConvOpt = MapitoMSGResource.ResourceManager.GetString("PstOption");
            LoadFolderTree(MapitoMSGResource.ResourceManager.GetString("pst"));
            treeView1.ExpandAll();
        }

        /// <summary>
        /// Wired in the designer to CheckedChanged of setImportanceHigh, the button checked by
        /// default. CheckedChanged fires when a button is cleared as well as when it is checked, so
        /// a change in the group runs the handler of the button losing the check and of the one
        /// gaining it.
        /// </summary>
        private void pstgroup_MouseClick(object sender, EventArgs e)
        {
            ConvOpt = MapitoMSGResource.ResourceManager.GetString("PstOption");
        }

        /// <summary>
        /// Wired to CheckedChanged of setImportanceMedium; it selects the EmlOption branch of
        /// LoadData.
        /// </summary>
        private void emlgroup_MouseClick(object sender, EventArgs e)
        {
            ConvOpt = MapitoMSGResource.ResourceManager.GetString("EmlOption");
        }

        /// <summary>
        /// Wired to CheckedChanged of setPriorityMedium; it selects the Vbrief branch, which builds
        /// each file with rewriteEmail alone.
        /// </summary>
        private void BTVbrief_Click(object sender, EventArgs e)
        {
            ConvOpt = MapitoMSGResource.ResourceManager.GetString("Vbrief");
        }

        /// <summary>
        /// Wired to CheckedChanged of setImportanceLow; it selects the MsgOption branch, which
        /// saves one file per message.
        /// </summary>
        private void msggroup_MouseClick(object sender, EventArgs e)
        {
            ConvOpt = MapitoMSGResource.ResourceManager.GetString("MsgOption");
        }

        /// <summary>
        /// Wired to CheckedChanged of setPriorityHigh; it selects the html branch, which saves with
        /// the default HTML options.
        /// </summary>
        private void BTHtml_Click(object sender, EventArgs e)
        {
            ConvOpt = MapitoMSGResource.ResourceManager.GetString("html");
        }

        /// <summary>
        /// Wired to CheckedChanged of setPriorityLow; it selects the MhtmlOption branch, which
        /// writes one combined file per folder.
        /// </summary>
        private void BTMhtmml_Click(object sender, EventArgs e)
        {
            ConvOpt = MapitoMSGResource.ResourceManager.GetString("MhtmlOption");
        }

        private void convoptBox_Enter(object sender, EventArgs e)
        {

        }

        #endregion
    }
}
