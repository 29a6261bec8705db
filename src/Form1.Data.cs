using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Management;
using System.Text;
using System.Windows.Forms;
using Aspose.Email.Outlook;
using Aspose.Email.Outlook.Pst;
using Activation;
using Microsoft.Win32;

namespace TalteLio
{
    public partial class Form1
    {
        private static string PdName;
        private static FormClosedEventHandler exportClosedHandler;
        private static FormClosedEventHandler rightExportClosedHandler;

        private string pstFilePath;
        private string destinationStoreName;
        private string softwareTitle;
        private List<clsFolderList> folderList = new List<clsFolderList>();
        private List<MapiMessage> messageList = new List<MapiMessage>();
        private List<clsMessageHeader> messageHeaderList = new List<clsMessageHeader>();
        private clsFolderList selectedFolder;
        private string relativeFolderPath;
        private string folderClass;
        private PersonalStorage pstStorage;
        private string sIdSbla25l;
        private string dataFolder;
        private string tempPath;
        private string encodedLicense = "";
        private Product ProductInfo;

        public Form1()
        {
            InitializeComponent();
            tempPath = Path.GetTempPath();
            // CreateDirectory returns the existing directory when it is already there, so every
            // start reuses the same folder under the temp path.
            dataFolder = Directory.CreateDirectory(Path.Combine(tempPath, "TalteLio")).FullName;
            string readme = Path.Combine(Application.StartupPath, "README.md");
            // All four links point at the same README next to the executable.
            ProductInfo = new Product { pd_title = "TalteLio", pd_version = Application.ProductVersion, pd_about_url = readme, pd_buyurl = readme, pd_support_url = readme, pd_helpurl = readme };
            UpdateTitle();
            AssignTreeImages();
            LoadLicense();
        }

        /// <summary>
        /// Opens the store at pstFilePath and fills the folder tree with its folders.
        /// </summary>
        private void OpenStoreWorker(object sender, DoWorkEventArgs e)
        {
            // A fresh list for each open, so folders from a previously opened store never mix with
            // the new one. AddFolderNodes fills it.
            folderList = new List<clsFolderList>();
            try
            {
                using (pstStorage = PersonalStorage.FromFile(pstFilePath))
                {
                    // The root node is created on the tree's thread, and it must exist before the
                    // walk below. Its node, read back from nodeScope, becomes the parent of every
                    // top-level folder.
                    var rootAdder = new FolderNodeAdder { nodeScope = new FolderNodeScope { Owner = this }, imageIndex = 0 };
                    folderTree.Invoke((MethodInvoker)rootAdder.AddFolderNode);
                    // Disposing pstStorage at the end of this block means the FolderInfo objects
                    // kept in folderList are not used for reading later. LoadFolderMessages
                    // reopens the file and finds the folder again by EntryId.
                    AddFolderNodes(pstStorage, pstStorage.RootFolder, rootAdder.nodeScope.Node);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ProductInfo.pd_title);
            }
            // This runs whether or not opening failed, so the progress bar and the tree are always
            // reset after an attempt.
            folderTree.Invoke((MethodInvoker)ResetProgressAndExpand);
        }

        /// <summary>
        /// Checks or unchecks every folder below the given one.
        /// </summary>
        private void CheckAllChildNodes(TreeNode treeNode, bool nodeChecked)
        {
            // Setting Checked raises the tree's AfterCheck event for that child. The handler then
            // calls this method again for the child's own subtree.
            foreach (TreeNode node in treeNode.Nodes)
            {
                node.Checked = nodeChecked;
                CheckAllChildNodes(node, nodeChecked);
            }
        }

        /// <summary>
        /// First decoding step of the licence: the text is stored reversed.
        /// </summary>
        private string jwg1MrVeEQ(string text)
        {
            return new string(text.Reverse().ToArray());
        }

        /// <summary>
        /// Second decoding step of the licence: Base64 to UTF-8 text.
        /// </summary>
        private string WJm1ZK71aO(string text)
        {
            // Throws FormatException when the text is not Base64. LoadLicense, the caller,
            // swallows it.
            return Encoding.UTF8.GetString(Convert.FromBase64String(text));
        }

        /// <summary>
        /// The activation check: true only when this machine holds an activation code and that code is the
        /// one that the maker's activation service issued for this machine's processor id. Without one the
        /// program runs as the trial.
        /// </summary>
        private bool software_activation()
        {
            try
            {
                string machineId = "";
                // The ProcessorId values of every processor are joined in order. A processor with
                // no value adds nothing, so a machine that reports none gives an empty id.
                using (var searcher = new ManagementObjectSearcher("SELECT ProcessorId FROM Win32_Processor"))
                {
                    foreach (ManagementBaseObject processor in searcher.Get())
                    {
                        machineId += processor["ProcessorId"];
                    }
                }
                // If the key is missing, key is null, code becomes null and the check fails
                // without an exception.
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\" + ProductName))
                {
                    string code = key?.GetValue("ActivationCode") as string;
                    // An empty id or a missing code returns false before the activation service is
                    // called.
                    return machineId != "" && !string.IsNullOrEmpty(code)
                        && ActivationService.IsActivation(ProductName, machineId, code);
                }
            }
            catch
            {
                // Any WMI, registry or service error counts as not activated.
                return false;
            }
        }
    }
}
