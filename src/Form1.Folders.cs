/*
 * Shows the folder hierarchy of a PST file, opened with Aspose.Email, in a tree view and loads a
 * chosen folder's messages into a list view. AddFolderNodes walks the store recursively, adding
 * one tree node per subfolder and recording each node, its FolderInfo and its FullPath in
 * folderList. BuildFolderTree later rebuilds the tree from folderList, filtered by a mode string.
 * OnFolderSelected finds the folderList entry whose FullPath matches the selected node, then
 * either reuses that entry's cached lists or starts LoadMessagesWorker, which reopens the file at
 * pstFilePath, extracts the messages and caches them on the entry. Background work touches
 * controls through Invoke whenever InvokeRequired is true.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Aspose.Email.Outlook.Pst;
using System.Windows.Forms;
using Welbelix;

namespace TalteLio
{
    partial class Form1
    {
        /// <summary>
        /// Depth-first recursion. Each subfolder gets a node whose key and text are its display
        /// name, and its folderList entry is added before its children are visited, so folderList
        /// is in pre-order (parent before children). An exception on one subfolder skips that
        /// folder and its whole subtree while its siblings continue. An exception from
        /// GetSubFolders ends the call for that level with nothing added.
        /// </summary>
        private void AddFolderNodes(
              Aspose.Email.Outlook.Pst.PersonalStorage pPersonalStorage,
              Aspose.Email.Outlook.Pst.FolderInfo pFolderInfo,
              TreeNode pTreeNode
            )
        {
            // Only a starting value: each loop pass overwrites imageIndex through
            // GetFolderImageIndex, whose fallback is also 10.
            const int defaultImageIndex = 10;
            try
            {
                int imageIndex = defaultImageIndex;
                Aspose.Email.Outlook.Pst.FolderInfoCollection subFolders = pFolderInfo.GetSubFolders();
                TreeNode tempNode;

                foreach (FolderInfo folderInfo in subFolders)
                {
                    try
                    {
                        tempNode = null;
                        // When called off the UI thread, the node is created on the tree's thread.
                        // Invoke is synchronous, so tempNode is set before the lines below read
                        // it.
                        if (folderTree.InvokeRequired)
                        {
                            folderTree.Invoke(new MethodInvoker(() => {
                                imageIndex = GetFolderImageIndex(folderInfo.DisplayName,
                                    folderInfo.ContainerClass);

                                tempNode = pTreeNode.Nodes.Add(folderInfo.DisplayName,
                                    folderInfo.DisplayName, imageIndex, imageIndex);
                            }));
                        }
                        else
                        {
                            imageIndex = GetFolderImageIndex(folderInfo.DisplayName, folderInfo.ContainerClass);
                            tempNode = pTreeNode.Nodes.Add(folderInfo.DisplayName,
                                folderInfo.DisplayName, imageIndex, imageIndex);
                        }

                        // This record links the node to its FolderInfo. The FullPath captured here
                        // is what OnFolderSelected compares against and what BuildFolderTree
                        // splits into segments.
                        var folderItem = new clsFolderList();
                        folderItem.folderInfo = folderInfo;
                        folderItem.TreeNode = tempNode;
                        folderItem.FullPath = tempNode.FullPath;

                        folderList.Add(folderItem);

                        // The new node becomes the parent for the next level, so children are
                        // added under it and follow it in folderList.
                        AddFolderNodes(pPersonalStorage, folderInfo, tempNode);
                    }
                    catch
                    {
                        /* Exceptions ignored */
                    }
                }
            }
            catch
            {
                /* Exceptions ignored */
            }
        }

        /// <summary>
        /// Picks an image-list index for a folder, tested in a fixed order where the first matching
        /// branch wins. The tests are exact display-name matches against string-table entries and,
        /// in some branches, substring tests on the container class. A folder named like
        /// this.ProductName gets 0. A folder matching no name and whose container class contains
        /// none of the tested entries falls through to 10. Several branches also return 10, so they
        /// give the same result as the default. Reordering branches changes results when a name and
        /// a container class would match different branches.
        /// </summary>
        private int GetFolderImageIndex(string pFolderName, string pContainerClass)
        {
            int imageIndex = 0;
            // The root node is created with the product name as its display name, so it gets image
            // 0 before any other test.
            if (pFolderName == this.ProductName)
            {
                imageIndex = 0;
            }
            else if (pFolderName == ResourceHolder.StringTable.yubJ00A3L9(2828) || pFolderName == ResourceHolder.StringTable.yubJ00A3L9(2842))
            {
                imageIndex = 3;
            }
            else if (pFolderName == ResourceHolder.StringTable.yubJ00A3L9(2872) || pFolderName == ResourceHolder.StringTable.yubJ00A3L9(1178))
            {
                imageIndex = 10;
            }
            else if (pFolderName == ResourceHolder.StringTable.yubJ00A3L9(2884))
            {
                imageIndex = 9;
            }
            else if (pFolderName == ResourceHolder.StringTable.yubJ00A3L9(2928))
            {
                imageIndex = 7;
            }
            else if (pFolderName == ResourceHolder.StringTable.yubJ00A3L9(1148))
            {
                imageIndex = 5;
            }
            else if (pFolderName == ResourceHolder.StringTable.yubJ00A3L9(2948))
            {
                imageIndex = 10;
            }
            else if (pFolderName == ResourceHolder.StringTable.yubJ00A3L9(1202))
            {
                imageIndex = 4;
            }
            else if (pFolderName == ResourceHolder.StringTable.yubJ00A3L9(1110) || pContainerClass.Contains(ResourceHolder.StringTable.yubJ00A3L9(1472)) || pContainerClass.Contains(ResourceHolder.StringTable.yubJ00A3L9(2970)))
            {
                imageIndex = 2;
            }
            else if (pFolderName == ResourceHolder.StringTable.yubJ00A3L9(1090) || pContainerClass.Contains(ResourceHolder.StringTable.yubJ00A3L9(1264)) || pContainerClass.Contains(ResourceHolder.StringTable.yubJ00A3L9(2996)))
            {
                imageIndex = 1;
            }
            else if (pFolderName == ResourceHolder.StringTable.yubJ00A3L9(1396) || pContainerClass.Contains(ResourceHolder.StringTable.yubJ00A3L9(1422)) || pContainerClass.Contains(ResourceHolder.StringTable.yubJ00A3L9(3030)))
            {
                imageIndex = 8;
            }
            else if (pFolderName == ResourceHolder.StringTable.yubJ00A3L9(1130) || pContainerClass.Contains(ResourceHolder.StringTable.yubJ00A3L9(3062)) || pContainerClass.Contains(ResourceHolder.StringTable.yubJ00A3L9(3088)))
            {
                imageIndex = 6;
            }
            else if (pFolderName == ResourceHolder.StringTable.yubJ00A3L9(3114))
            {
                imageIndex = 10;
            }
            else if (pFolderName == ResourceHolder.StringTable.yubJ00A3L9(3124) || pFolderName == ResourceHolder.StringTable.yubJ00A3L9(3142) || pFolderName == ResourceHolder.StringTable.yubJ00A3L9(1364) || pContainerClass.Contains(ResourceHolder.StringTable.yubJ00A3L9(1376)) || pContainerClass.Contains(ResourceHolder.StringTable.yubJ00A3L9(3158)))
            {
                imageIndex = 9;
            }
            else if (pFolderName == ResourceHolder.StringTable.yubJ00A3L9(3178))
            {
                imageIndex = 10;
            }
            else if (pFolderName == ResourceHolder.StringTable.yubJ00A3L9(3198))
            {
                imageIndex = 10;
            }
            else if (pFolderName == ResourceHolder.StringTable.yubJ00A3L9(3222))
            {
                imageIndex = 10;
            }
            else
            {
                // Fallback for any name and class not matched above.
                imageIndex = 10;
            }
            return imageIndex;
        }

        /// <summary>
        /// Builds a stamp from the UTC last-write time of a file in the startup folder by
        /// concatenating year, month, day, hour, minute and second without zero padding, so a
        /// one-digit month adds one character and a two-digit month adds two. Three string-table
        /// entries are then removed from the stamp. Only when the result equals entry 22090 or
        /// 22122 is encodedLicense passed through jwg1MrVeEQ, then WJm1ZK71aO, and the resulting
        /// text handed to Aspose.Email's License. Any exception, including a missing file, is
        /// swallowed and no license is set.
        /// </summary>
        private void LoadLicense()
        {
            try
            {
                var licenseFile = new System.IO.FileInfo(System.Windows.Forms.Application.StartupPath + ResourceHolder.StringTable.yubJ00A3L9(22052));
                string stamp = licenseFile.LastWriteTimeUtc.Year.ToString() + licenseFile.LastWriteTimeUtc.Month.ToString() + licenseFile.LastWriteTimeUtc.Day.ToString() + licenseFile.LastWriteTimeUtc.Hour.ToString() + licenseFile.LastWriteTimeUtc.Minute.ToString() + licenseFile.LastWriteTimeUtc.Second.ToString();
                stamp = stamp.Replace(ResourceHolder.StringTable.yubJ00A3L9(582), "");
                stamp = stamp.Replace(ResourceHolder.StringTable.yubJ00A3L9(588), "");
                stamp = stamp.Replace(ResourceHolder.StringTable.yubJ00A3L9(7424), "");
                if (stamp == ResourceHolder.StringTable.yubJ00A3L9(22090) || stamp == ResourceHolder.StringTable.yubJ00A3L9(22122))
                {
                    var license = new Aspose.Email.License();
                    // The field itself is overwritten with the result of jwg1MrVeEQ, so a second
                    // call would start from the already transformed value.
                    encodedLicense = jwg1MrVeEQ(encodedLicense);
                    string licenseText = WJm1ZK71aO(encodedLicense);

                    // The license text is wrapped as UTF-8 bytes in a memory stream for
                    // SetLicense. The stream is closed once SetLicense returns.
                    System.IO.Stream licenseStream = new System.IO.MemoryStream(Encoding.UTF8.GetBytes(licenseText));
                    licenseStream.Seek(0, System.IO.SeekOrigin.Begin);
                    license.SetLicense(licenseStream);
                    licenseStream.Close();
                }
            }
            catch (Exception)
            {
                /* Exceptions ignored */
            }
        }

        /// <summary>
        /// Runs on the UI thread after the user picks a file. It stores the full path in
        /// pstFilePath and derives destinationStoreName from the file name by lowercasing it and
        /// removing string-table entry 22336. It clears the tree and the message list before
        /// starting OpenStoreWorker in the background, so the worker fills empty controls.
        /// </summary>
        private void OnBrowseClick(object sender, EventArgs e)
        {
            var openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            openFileDialog1.Filter = ResourceHolder.StringTable.yubJ00A3L9(22152);
            // With RestoreDirectory false, the dialog does not reset the process's current
            // directory after a file is chosen.
            openFileDialog1.RestoreDirectory = false;
            openFileDialog1.ShowHelp = true;
            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                pstFilePath = openFileDialog1.FileName;
                var fileName = openFileDialog1.SafeFileName;
                fileName = fileName.ToLower();
                fileName = fileName.Replace(ResourceHolder.StringTable.yubJ00A3L9(22336), "");
                destinationStoreName = fileName;


                // Control.Invoke also works when already on the UI thread, running the delegate
                // synchronously. These three steps therefore finish, in this order, before the
                // worker starts.
                folderTree.Invoke((MethodInvoker)ClearFolderNodes);

                folderTree.Invoke((MethodInvoker)EnableFolderTree);

                emailListView.Invoke((MethodInvoker)ClearMessageItems);

                // Exceptions from creating or starting the worker are swallowed by the inner
                // catch, so the outer catch only sees failures from setting the status label.
                try
                {
                    try
                    {
                        var worker = new System.ComponentModel.BackgroundWorker();
                        worker.DoWork += OpenStoreWorker;
                        worker.RunWorkerAsync();
                    }
                    catch
                    {
                        /* Exceptions ignored */
                    }
                    // Set right after RunWorkerAsync returns, so the label appears while
                    // OpenStoreWorker may still be running.
                    statusLabel.Text = ResourceHolder.StringTable.yubJ00A3L9(12536);

                    statusLabel.Visible = true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, ProductInfo.pd_title);
                }
            }
        }

        /// <summary>
        /// Passes a node's new checked state down to its descendants through CheckAllChildNodes.
        /// The work is bracketed by BeginTreeUpdate and EndTreeUpdate on the tree's thread. Both
        /// branches differ only in the flag, which equals e.Node.Checked.
        /// </summary>
        private void OnFolderTreeAfterCheck(object sender, TreeViewEventArgs e)
        {
            folderTree.Invoke((MethodInvoker)BeginTreeUpdate);

            if (e.Node.Checked)
            {
                CheckAllChildNodes(e.Node, true);
            }
            else
            {
                CheckAllChildNodes(e.Node, false);
            }

            folderTree.Invoke((MethodInvoker)EndTreeUpdate);

        }

        /// <summary>
        /// Rebuilds everything under the first root node from folderList. Mode entry 3114 includes
        /// every folder. Each other mode includes only folders whose lowercased container class
        /// contains a given entry: modes 622, 640 and 1318 test their own entry, mode 1244 tests
        /// entry 676, and mode 3244 tests entry 652. An unmatched mode leaves the root empty. For
        /// each included folder, the root's text is removed from its FullPath and the rest is split
        /// on backslashes. Each segment becomes a node whose key is the cumulative path, reused if
        /// it already exists.
        /// </summary>
        private void BuildFolderTree(string pMode)
        {
            // Without a root node there is nothing to rebuild under, and Nodes[0] below would
            // fail.
            if (folderTree.Nodes.Count == 0)
            {
                return;
            }

            // Only the root's children are cleared. The root stays, so its text can be stripped
            // from each FullPath and rebuilt nodes keep the same FullPath as those recorded by
            // AddFolderNodes.
            folderTree.Nodes[0].Nodes.Clear();

            char separator = '\\';
            string path = string.Empty;

            foreach (clsFolderList folderItem in folderList)
            {
                if (pMode == ResourceHolder.StringTable.yubJ00A3L9(3114))
                {
                    path = string.Empty;
                    TreeNode tmp = null;

                    string folderPath = folderItem.FullPath;
                    if (folderPath != null)
                    {
                        folderPath = folderPath.Replace(folderTree.Nodes[0].Text, "");
                        foreach (var dir in folderPath.Split(separator))
                        {
                            // Removing the root text leaves a leading backslash, so the first
                            // split segment is empty. Example: after removal "\Inbox\Work" gives
                            // segments "", "Inbox", "Work", producing keys "Inbox\" and
                            // "Inbox\Work\".
                            if (dir == "")
                                continue;

                            path += dir + separator;

                            int index = GetFolderImageIndex(dir, folderItem.folderInfo.ContainerClass);
                            // Find searches the whole tree by key. Because keys are cumulative
                            // paths, two folders with the same name under different parents stay
                            // separate nodes, while a parent shared by several folders in
                            // folderList is found and reused.
                            TreeNode[] search = folderTree.Nodes.Find(path, true);
                            if (search.Length == 0)
                            {
                                // A null tmp means this is the first non-empty segment, so its
                                // node goes directly under the root. Later segments nest under the
                                // node from the previous segment.
                                if (tmp == null)
                                {
                                    tmp = folderTree.Nodes[0].Nodes.Add(path, dir, index, index);
                                }
                                else
                                {
                                    tmp = tmp.Nodes.Add(path, dir, index, index);
                                }
                            }
                            else
                            {
                                tmp = search[0];
                            }

                            // Every node along the path is expanded, so the rebuilt tree shows
                            // each included folder without extra clicks.
                            tmp.Expand();
                        }
                    }
                }
                else if (pMode == ResourceHolder.StringTable.yubJ00A3L9(622))
                {
                    path = string.Empty;
                    TreeNode tmp = null;

                    string folderPath = folderItem.FullPath;
                    // Unlike mode 3114, this filter reads ContainerClass and lowercases it before
                    // the substring test, so the comparison is against lowercase text.
                    if (folderPath != null
                        && folderItem.folderInfo.ContainerClass.ToLower().Contains(ResourceHolder.StringTable.yubJ00A3L9(622)))
                    {
                        folderPath = folderPath.Replace(folderTree.Nodes[0].Text, "");
                        foreach (var dir in folderPath.Split(separator))
                        {
                            if (dir == "")
                                continue;

                            path += dir + separator;

                            int index = GetFolderImageIndex(dir, folderItem.folderInfo.ContainerClass);
                            TreeNode[] search = folderTree.Nodes.Find(path, true);
                            if (search.Length == 0)
                            {
                                if (tmp == null)
                                {
                                    tmp = folderTree.Nodes[0].Nodes.Add(path, dir, index, index);
                                }
                                else
                                {
                                    tmp = tmp.Nodes.Add(path, dir, index, index);
                                }
                            }
                            else
                            {
                                tmp = search[0];
                            }

                            tmp.Expand();
                        }
                    }
                }
                else if (pMode == ResourceHolder.StringTable.yubJ00A3L9(1244))
                {
                    path = string.Empty;
                    TreeNode tmp = null;

                    string folderPath = folderItem.FullPath;
                    if (folderPath != null
                        && folderItem.folderInfo.ContainerClass.ToLower().Contains(ResourceHolder.StringTable.yubJ00A3L9(676)))
                    {
                        folderPath = folderPath.Replace(folderTree.Nodes[0].Text, "");
                        foreach (var dir in folderPath.Split(separator))
                        {
                            if (dir == "")
                                continue;

                            path += dir + separator;

                            int index = GetFolderImageIndex(dir, folderItem.folderInfo.ContainerClass);
                            TreeNode[] search = folderTree.Nodes.Find(path, true);
                            if (search.Length == 0)
                            {
                                if (tmp == null)
                                {
                                    tmp = folderTree.Nodes[0].Nodes.Add(path, dir, index, index);
                                }
                                else
                                {
                                    tmp = tmp.Nodes.Add(path, dir, index, index);
                                }
                            }
                            else
                            {
                                tmp = search[0];
                            }

                            tmp.Expand();
                        }
                    }
                }
                else if (pMode == ResourceHolder.StringTable.yubJ00A3L9(3244))
                {
                    path = string.Empty;
                    TreeNode tmp = null;

                    string folderPath = folderItem.FullPath;
                    if (folderPath != null
                        && folderItem.folderInfo.ContainerClass.ToLower().Contains(ResourceHolder.StringTable.yubJ00A3L9(652)))
                    {
                        folderPath = folderPath.Replace(folderTree.Nodes[0].Text, "");
                        foreach (var dir in folderPath.Split(separator))
                        {
                            if (dir == "")
                                continue;

                            path += dir + separator;

                            int index = GetFolderImageIndex(dir, folderItem.folderInfo.ContainerClass);
                            TreeNode[] search = folderTree.Nodes.Find(path, true);
                            if (search.Length == 0)
                            {
                                if (tmp == null)
                                {
                                    tmp = folderTree.Nodes[0].Nodes.Add(path, dir, index, index);
                                }
                                else
                                {
                                    tmp = tmp.Nodes.Add(path, dir, index, index);
                                }
                            }
                            else
                            {
                                tmp = search[0];
                            }

                            tmp.Expand();
                        }
                    }
                }
                else if (pMode == ResourceHolder.StringTable.yubJ00A3L9(640))
                {
                    path = string.Empty;
                    TreeNode tmp = null;

                    string folderPath = folderItem.FullPath;
                    if (folderPath != null
                        && folderItem.folderInfo.ContainerClass.ToLower().Contains(ResourceHolder.StringTable.yubJ00A3L9(640)))
                    {
                        folderPath = folderPath.Replace(folderTree.Nodes[0].Text, "");
                        foreach (var dir in folderPath.Split(separator))
                        {
                            if (dir == "")
                                continue;

                            path += dir + separator;

                            int index = GetFolderImageIndex(dir, folderItem.folderInfo.ContainerClass);
                            TreeNode[] search = folderTree.Nodes.Find(path, true);
                            if (search.Length == 0)
                            {
                                if (tmp == null)
                                {
                                    tmp = folderTree.Nodes[0].Nodes.Add(path, dir, index, index);
                                }
                                else
                                {
                                    tmp = tmp.Nodes.Add(path, dir, index, index);
                                }
                            }
                            else
                            {
                                tmp = search[0];
                            }

                            tmp.Expand();
                        }
                    }
                }
                else if (pMode == ResourceHolder.StringTable.yubJ00A3L9(1318))
                {
                    path = string.Empty;
                    TreeNode tmp = null;

                    string folderPath = folderItem.FullPath;
                    if (folderPath != null
                        && folderItem.folderInfo.ContainerClass.ToLower().Contains(ResourceHolder.StringTable.yubJ00A3L9(1318)))
                    {
                        folderPath = folderPath.Replace(folderTree.Nodes[0].Text, "");
                        foreach (var dir in folderPath.Split(separator))
                        {
                            if (dir == "")
                                continue;

                            path += dir + separator;

                            int index = GetFolderImageIndex(dir, folderItem.folderInfo.ContainerClass);
                            TreeNode[] search = folderTree.Nodes.Find(path, true);
                            if (search.Length == 0)
                            {
                                if (tmp == null)
                                {
                                    tmp = folderTree.Nodes[0].Nodes.Add(path, dir, index, index);
                                }
                                else
                                {
                                    tmp = tmp.Nodes.Add(path, dir, index, index);
                                }
                            }
                            else
                            {
                                tmp = search[0];
                            }

                            tmp.Expand();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Body of the BackgroundWorker started by OnFolderSelected. It disables the tree, loads
        /// selectedFolder, then re-enables it. There is no try/finally, but LoadFolderMessages
        /// catches its own exceptions, so the ready state is still restored after a failed load.
        /// </summary>
        private void LoadMessagesWorker(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            if (folderTree.InvokeRequired)
            {
                folderTree.Invoke((MethodInvoker)ShowLoadingState);
            }
            else
            {
                // When already on the UI thread, the tree is disabled directly instead of through
                // ShowLoadingState.
                folderTree.Enabled = false;
            }

            LoadFolderMessages(selectedFolder);

            if (folderTree.InvokeRequired)
            {
                folderTree.Invoke((MethodInvoker)ShowReadyState);
            }
            else
            {
                folderTree.Enabled = true;
            }
        }

        /// <summary>
        /// Reopens the PST from pstFilePath for every load and assigns the storage to the
        /// pstStorage field, which is disposed when the using block ends. The folder is looked up
        /// again by the EntryId saved in the clsFolderList. Each message is extracted as a
        /// MapiMessage and a clsMessageHeader is built for it. Both are appended to the messageList
        /// and messageHeaderList fields, which OnFolderSelected has just replaced with empty lists.
        /// </summary>
        private void LoadFolderMessages(clsFolderList pFolderList)
        {
            try
            {
                using (pstStorage = Aspose.Email.Outlook.Pst.PersonalStorage.FromFile(pstFilePath))
                {
                    var _folderInfo = pstStorage.GetFolderById(pFolderList.folderInfo.EntryId);
                    if (_folderInfo != null)
                    {
                        MessageInfoCollection _messageInfoCollection = _folderInfo.GetContents();
                        if (folderTree.InvokeRequired)
                        {
                            folderTree.Invoke((MethodInvoker)delegate () {
                                // Progress values set below run from 0 to Count-1, all within this
                                // maximum of Count+1.
                                progressBar.Maximum = _messageInfoCollection.Count + 1;
                                statusLabel.Text = ResourceHolder.StringTable.yubJ00A3L9(460) + _folderInfo.RetrieveFullPath().ToString() + "'";
                            });
                        }
                        else
                        {
                            progressBar.Maximum = _messageInfoCollection.Count + 1;
                            statusLabel.Text = ResourceHolder.StringTable.yubJ00A3L9(460) + _folderInfo.RetrieveFullPath().ToString() + "'";
                        }

                        if (_messageInfoCollection.Count > 0)
                        {
                            int i = 0;
                            int counter = _messageInfoCollection.Count;

                            foreach (var messageInfo in _messageInfoCollection)
                            {
                                try
                                {
                                    var _message = pstStorage.ExtractMessage(messageInfo);

                                    var tempheader = new clsMessageHeader();

                                    // Only a message's attachment count is examined; the
                                    // attachments themselves are not read here.
                                    if (_message.Attachments.Count > 0)
                                    {
                                        tempheader.HasAttachment = true;
                                    }
                                    else
                                    {
                                        tempheader.HasAttachment = false;
                                    }

                                    // i goes up only after a message succeeds, so Number counts
                                    // successfully loaded messages without gaps left by failed
                                    // ones.
                                    tempheader.Number = i;
                                    tempheader.Date = _message.DeliveryTime.ToString();
                                    tempheader.From = _message.SenderName;
                                    // From becomes the sender name followed by the address in
                                    // angle brackets, but only when the address is neither empty
                                    // nor null; otherwise it is the name alone.
                                    if (_message.SenderEmailAddress != "" && _message.SenderEmailAddress != null)
                                    {
                                        tempheader.From = tempheader.From + " <" + _message.SenderEmailAddress + ">";
                                    }
                                    tempheader.Subject = _message.Subject;

                                    messageList.Add(_message);

                                    if (emailListView.InvokeRequired)
                                    {
                                        // Invoke blocks until the delegate has run, so the closure
                                        // reads i before the increment below changes it.
                                        emailListView.Invoke((MethodInvoker)delegate ()
                                        {
                                            progressBar.Value = i;
                                            emailListView.AddObject(tempheader);
                                        });
                                    }
                                    else
                                    {
                                        progressBar.Value = i;
                                        emailListView.AddObject(tempheader);
                                    }

                                    messageHeaderList.Add(tempheader);
                                    i++;

                                    if (folderTree.InvokeRequired)
                                    {
                                        folderTree.Invoke((MethodInvoker)delegate ()
                                        {
                                            // Uses the value after the increment, so it shows a
                                            // 1-based count. For example, the third of ten
                                            // messages shows "processing '3/10 '" followed by its
                                            // subject.
                                            statusLabel.Text = "processing \'" + i + "/" + counter + " \'" + _message.Subject?.ToString() + " \'";
                                        });
                                    }
                                    else
                                    {
                                        // On this path the label is updated only when the subject
                                        // is non-null, while the Invoke path above always updates
                                        // it.
                                        if (_message.Subject != null)
                                        {
                                            statusLabel.Text = "processing \'" + i + "/" + counter + " \'" + _message.Subject?.ToString() + " \'";
                                        }
                                    }
                                }
                                catch
                                {
                                    /* Exceptions ignored */
                                }
                            }
                        }
                    }

                    // Once these are attached, MessageHeaderList is non-null, so later selections
                    // of this folder take the cached path in OnFolderSelected instead of reopening
                    // the file.
                    pFolderList.MessageList = messageList;
                    pFolderList.MessageHeaderList = messageHeaderList;
                }
            }
            catch (Exception ex)
            {
                // A failure opening the file or reading the folder is shown to the user. The catch
                // is outside the using block, so the storage has already been disposed by then.
                MessageBox.Show(ex.Message, ProductInfo.pd_title);
            }
        }

        /// <summary>
        /// Handles a tree selection. It clears sIdSbla25l, computes relativeFolderPath by removing
        /// pstFilePath from the node's FullPath, then linearly searches folderList for the first
        /// entry with the same FullPath. If none matches, nothing else changes. If one does, the
        /// list view is cleared, the container class is remembered in folderClass, and fresh
        /// message lists are created before loading or reusing messages.
        /// </summary>
        private void OnFolderSelected(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            try
            {
                TreeNode tmpTreeNode = folderTree.SelectedNode;
                string fullPath = string.Empty;
                sIdSbla25l = string.Empty;
                fullPath = tmpTreeNode.FullPath;
                relativeFolderPath = fullPath.Replace(pstFilePath, "");
                selectedFolder = null;
                // TreeNode.FullPath joins node texts with backslashes. Nodes created by
                // AddFolderNodes and by BuildFolderTree both use the folder's display names as
                // text under the same root, so either tree layout matches the stored FullPath.
                foreach (var d in folderList)
                {
                    if (d.FullPath == tmpTreeNode.FullPath)
                    {
                        selectedFolder = d;
                        break;
                    }
                }

                if (selectedFolder != null)
                {
                    emailListView.ClearObjects();
                    folderClass = selectedFolder.folderInfo.ContainerClass;
                    // These new lists are what LoadFolderMessages appends to and then attaches to
                    // selectedFolder, so each folder keeps its own lists.
                    messageHeaderList = new List<clsMessageHeader>();
                    messageList = new List<Aspose.Email.Outlook.MapiMessage>();
                    // A null MessageHeaderList means this folder has never been loaded, so the
                    // load runs on a background worker.
                    if (selectedFolder.MessageHeaderList == null)
                    {
                        var worker = new System.ComponentModel.BackgroundWorker();
                        worker.DoWork += LoadMessagesWorker;
                        worker.RunWorkerAsync();
                    }
                    else
                    {
                        // The cached path runs on the UI thread, so controls are used directly.
                        // The tree is disabled only while the cached headers are added.
                        folderTree.Enabled = false;
                        messageList = selectedFolder.MessageList;
                        emailListView.AddObjects(selectedFolder.MessageHeaderList);
                        folderTree.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ProductInfo.pd_title);
            }
        }

        /// <summary>
        /// Creates or truncates the file at pPath and writes the whole array, returning true. Any
        /// exception, including a null array (pArray.Length throws inside the try) or an unwritable
        /// path, is written to the console using format entry 1022, and the method returns false.
        /// </summary>
        private bool WriteBytesToFile(string pPath, byte[] pArray)
        {
            FileStream fs;
            try
            {
                using (fs = new FileStream(pPath, FileMode.Create,
                    FileAccess.Write))
                {
                    fs.Write(pArray, 0, pArray.Length);
                    // Close runs before the using block's Dispose; disposing an already closed
                    // FileStream has no further effect.
                    fs.Close();
                }
                return true;
            }
            catch (Exception e)
            {
                System.Console.WriteLine(ResourceHolder.StringTable.yubJ00A3L9(1022), e.ToString());
            }

            return false;
        }

        /// <summary>
        /// Passes the text to a new MarkupConverter1 instance for each call and returns its HTML
        /// unchanged.
        /// </summary>
        private string ConvertRtfToHtml(string txt)
        {

            return new MarkupConverter.MarkupConverter1().ConvertRtfToHtml(txt);
        }
    }
}
