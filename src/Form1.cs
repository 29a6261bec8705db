/*
 * Handles the main window's menu, link and side-bar actions, and holds the small helper classes
 * used while filling the folder tree and message list. Link handlers open URLs from ProductInfo
 * with Process.Start. Export handlers copy the form's paths, controls, lists and product data into
 * a modal export form before showing it, and side-bar buttons rebuild the folder tree for the
 * chosen button. UpdateTitle sets PdName, softwareTitle and the window caption depending on
 * software_activation. The nested helper classes share references to Form1, tree nodes and
 * counters, so their methods can update folderTree, progressBar, statusLabel and emailListView.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using Aspose.Email.Outlook.Pst;
using Aspose.Email.Outlook;
using OutlookStyleControls;
using ResourceHolder;

namespace TalteLio
{
	public partial class Form1 : Form
	{
		static Form1()
		{
			// PdName gets a value from the string table before any instance exists; UpdateTitle
			// later replaces it with ProductInfo.pd_title.
			PdName = StringTable.yubJ00A3L9(26750);
		}

		private void OnAboutClick(object sender, EventArgs e)
		{
			Process.Start(this.ProductInfo.pd_about_url);
		}

		private void OnExportOstClick(object sender, EventArgs e)
		{
			// Nothing is exported while the tree has no nodes. The export form receives the form's
			// own tree control, and it is disposed once ShowDialog returns.
			if (this.folderTree.Nodes.Count == 0)
			{
				return;
			}
			ExportOSTtoPSTData exportForm = new ExportOSTtoPSTData();
			exportForm.Owner = this;
			exportForm.tempPath = this.tempPath;
			exportForm.treeView = this.folderTree;
			exportForm.SoftwareAs = this.softwareTitle;
			exportForm.SourceOSTPath = this.pstFilePath;
			exportForm.FolderList = this.folderList;
			exportForm.ProductInfo = this.ProductInfo;
			exportForm.DestinationStoreName = this.destinationStoreName;
			exportForm.StartPosition = FormStartPosition.CenterParent;
			// The closed handler is created once and cached in a static field, so every export
			// form is given the same delegate instance.
			if (Form1.exportClosedHandler == null)
			{
				Form1.exportClosedHandler = new FormClosedEventHandler(Form1.OnOstExportClosed);
			}
			exportForm.FormClosed += Form1.exportClosedHandler;
			exportForm.ShowDialog();
			exportForm.Dispose();
		}

		private void OnBuyClick(object sender, EventArgs e)
		{
			Process.Start(this.ProductInfo.pd_buyurl);
		}

		private void OnSupportClick(object sender, EventArgs e)
		{
			Process.Start(this.ProductInfo.pd_support_url);
		}

		private void OnTreeExportClick(object sender, EventArgs e)
		{
			// OnBrowseClick is called with a null sender and null arguments.
			this.OnBrowseClick(null, null);
		}

		private void OnExportOstMenuClick(object sender, EventArgs e)
		{
			this.OnExportOstClick(null, null);
		}

		private void OnCloseClick(object sender, EventArgs e)
		{
			this.Close();
		}

		private void OnAboutLinkClick(object sender, EventArgs e)
		{
			Process.Start(this.ProductInfo.pd_about_url);
		}

		private void OnBuyLinkClick(object sender, EventArgs e)
		{
			Process.Start(this.ProductInfo.pd_buyurl);
		}

		private void OnHelpClick(object sender, EventArgs e)
		{
			Process.Start(this.ProductInfo.pd_helpurl);
		}

		private void OnExportItemsClick(object sender, EventArgs e)
		{
			// Requires at least one row in emailListView. RightExportItems gets the live list
			// view, messageList and relativeFolderPath, so it works on the rows currently shown.
			if (this.emailListView.Items.Count == 0)
			{
				return;
			}
			RightExportItems exportForm = new RightExportItems();
			exportForm.Owner = this;
			exportForm.tempPath = this.tempPath;
			exportForm.folderClass = this.folderClass;
			exportForm.SoftwareAs = this.softwareTitle;
			exportForm.SourceOSTPath = this.pstFilePath;
			exportForm.objectListView1 = this.emailListView;
			exportForm.tempMessageList = this.messageList;
			exportForm.ProductInfo = this.ProductInfo;
			exportForm.SelectedFolder = this.relativeFolderPath;
			exportForm.DestinationStoreName = this.destinationStoreName;
			exportForm.StartPosition = FormStartPosition.CenterScreen;
			if (Form1.rightExportClosedHandler == null)
			{
				Form1.rightExportClosedHandler = new FormClosedEventHandler(Form1.OnRightExportClosed);
			}
			exportForm.FormClosed += Form1.rightExportClosedHandler;
			exportForm.ShowDialog();
			exportForm.Dispose();
		}

		private void OnSideBarButtonClick(object sender, OutlookStyleControls.OutlookBar.ButtonClickEventArgs e)
		{
			// The clicked button's index picks the value passed to BuildFolderTree and the text
			// shown in infoLabel. Any index outside 0 to 5 falls back to the same pair as button
			// 0.
			int buttonIndex = this.sideBar.Buttons.IndexOf(e.SelectedButton);
			switch (buttonIndex)
			{
			case 0:
				this.BuildFolderTree(StringTable.yubJ00A3L9(3114));
				this.infoLabel.Text = StringTable.yubJ00A3L9(12646);
				return;
			case 1:
				this.BuildFolderTree(StringTable.yubJ00A3L9(622));
				this.infoLabel.Text = StringTable.yubJ00A3L9(26468);
				return;
			case 2:
				this.BuildFolderTree(StringTable.yubJ00A3L9(1244));
				this.infoLabel.Text = StringTable.yubJ00A3L9(26500);
				return;
			case 3:
				this.BuildFolderTree(StringTable.yubJ00A3L9(640));
				this.infoLabel.Text = StringTable.yubJ00A3L9(26534);
				return;
			case 4:
				this.BuildFolderTree(StringTable.yubJ00A3L9(3244));
				this.infoLabel.Text = StringTable.yubJ00A3L9(26562);
				return;
			case 5:
				this.BuildFolderTree(StringTable.yubJ00A3L9(1318));
				this.infoLabel.Text = StringTable.yubJ00A3L9(26590);
				return;
			default:
				this.BuildFolderTree(StringTable.yubJ00A3L9(3114));
				this.infoLabel.Text = StringTable.yubJ00A3L9(12646);
				return;
			}
		}

		private void OnFormClosing(object sender, FormClosingEventArgs e)
		{
			// Whenever this handler runs, including for the close started by OnCloseClick,
			// answering No sets e.Cancel and the window stays open.
			DialogResult dialogResult = MessageBox.Show(StringTable.yubJ00A3L9(26622), StringTable.yubJ00A3L9(26688), MessageBoxButtons.YesNo);
			if (dialogResult == DialogResult.No)
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// The activated and non-activated paths differ only in the softwareTitle and caption
		/// separator strings taken from the string table. An exception in either path is shown in a
		/// message box titled with pd_title.
		/// </summary>
		private void UpdateTitle()
		{
			if (this.software_activation())
			{
				try
				{
					Form1.PdName = this.ProductInfo.pd_title;
					this.softwareTitle = StringTable.yubJ00A3L9(262);
					this.Text = Form1.PdName + StringTable.yubJ00A3L9(19526) + this.ProductInfo.pd_version;
					return;
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, this.ProductInfo.pd_title);
					return;
				}
			}
			try
			{
				this.softwareTitle = StringTable.yubJ00A3L9(13978);
				Form1.PdName = this.ProductInfo.pd_title;
				this.Text = Form1.PdName + StringTable.yubJ00A3L9(26714) + this.ProductInfo.pd_version;
			}
			catch (Exception ex2)
			{
				MessageBox.Show(ex2.Message, this.ProductInfo.pd_title);
			}
		}

		private void AssignTreeImages()
		{
			this.folderTree.ImageList = this.treeIcons;
		}

		private static void OnExportFormClosed(object sender, FormClosedEventArgs e)
		{
		}

		private void ResetProgressAndExpand()
		{
			// Resets the progress bar, expands every folder node and hides the status label.
			this.progressBar.Value = 0;
			this.folderTree.ExpandAll();
			this.statusLabel.Visible = false;
		}

		private void ClearFolderNodes()
		{
			this.folderTree.Nodes.Clear();
		}

		private void EnableFolderTree()
		{
			this.folderTree.Enabled = true;
		}

		private void ClearMessageItems()
		{
			this.emailListView.ClearObjects();
		}

		private void BeginTreeUpdate()
		{
			// Must be paired with EndTreeUpdate; without the matching call the tree stops
			// repainting.
			this.folderTree.BeginUpdate();
		}

		private void EndTreeUpdate()
		{
			this.folderTree.EndUpdate();
		}

		private void ShowLoadingState()
		{
			// Disables the tree and shows the status label. ShowReadyState undoes both and also
			// resets the progress bar.
			this.folderTree.Enabled = false;
			this.statusLabel.Visible = true;
		}

		private void ShowReadyState()
		{
			this.folderTree.Enabled = true;
			this.statusLabel.Visible = false;
			this.progressBar.Value = 0;
		}

		private static void OnOstExportClosed(object sender, FormClosedEventArgs e)
		{
		}

		private static void OnRightExportClosed(object sender, FormClosedEventArgs e)
		{
		}

		/// <summary>
		/// Shares one tree node and the owning form between callbacks, so a node created in one
		/// call can be the parent in the next.
		/// </summary>
		private sealed class FolderNodeScope
		{
			public TreeNode Node;

			public Form1 Owner;
		}

		private sealed class FolderNodeAdder
		{
			public void AddFolderNode()
			{
				// Adds a root node whose key and text are both pstFilePath, and stores it in
				// nodeScope.Node so sub-folder nodes can attach to it.
				this.nodeScope.Node = this.nodeScope.Owner.folderTree.Nodes.Add(this.nodeScope.Owner.pstFilePath, this.nodeScope.Owner.pstFilePath, this.imageIndex, this.imageIndex);
			}

			public Form1.FolderNodeScope nodeScope;

			public int imageIndex;
		}

		private sealed class FolderContext
		{
			public FolderInfo folderInfo;
		}

		private sealed class SubFolderNodeAdder
		{
			public void AddSubFolderNode()
			{
				// Picks the icon from the folder's display name and container class, writes it
				// into the shared iconScope, then adds a child under parentScope.Node keyed and
				// labelled by the display name.
				this.iconScope.imageIndex = this.parentScope.Owner.GetFolderImageIndex(this.folderContext.folderInfo.DisplayName, this.folderContext.folderInfo.ContainerClass);
				this.tempNode = this.parentScope.Node.Nodes.Add(this.folderContext.folderInfo.DisplayName, this.folderContext.folderInfo.DisplayName, this.iconScope.imageIndex, this.iconScope.imageIndex);
			}

			public Form1.FolderContext folderContext;

			public Form1.FolderNodeAdder iconScope;

			public Form1.FolderNodeScope parentScope;

			public TreeNode tempNode;
		}

		private sealed class FolderNodeContext
		{
			public Form1 Owner;

			public TreeNode Node;
		}

		private sealed class IconScope
		{
			public int imageIndex;
		}

		private sealed class FolderInfoHolder
		{
			public FolderInfo folderInfo;
		}

		private sealed class FolderItemClosure
		{
			public void CreateFolderNode()
			{
				// Works like SubFolderNodeAdder but through its own holder classes; the new child
				// node is kept in tempNode.
				this.iconScope.imageIndex = this.messageScope.Owner.GetFolderImageIndex(this.folderInfoHolder.folderInfo.DisplayName, this.folderInfoHolder.folderInfo.ContainerClass);
				this.tempNode = this.messageScope.Node.Nodes.Add(this.folderInfoHolder.folderInfo.DisplayName, this.folderInfoHolder.folderInfo.DisplayName, this.iconScope.imageIndex, this.iconScope.imageIndex);
			}

			public Form1.FolderInfoHolder folderInfoHolder;

			public Form1.IconScope iconScope;

			public Form1.FolderNodeContext messageScope;

			public TreeNode tempNode;
		}

		private sealed class FolderInfoScope
		{
			public FolderInfo folderInfo;
		}

		private sealed class MessageLoadClosure
		{
			public void SetProgressRange()
			{
				// Maximum is one above the message count, so 40 messages give 41. The status text
				// joins string-table pieces around the folder's full path.
				this.Owner.progressBar.Maximum = this.messageInfoCollection.Count + 1;
				this.Owner.statusLabel.Text = StringTable.yubJ00A3L9(460) + this.folderInfoScope.folderInfo.RetrieveFullPath().ToString() + StringTable.yubJ00A3L9(506);
			}

			public Form1.FolderInfoScope folderInfoScope;

			public MessageInfoCollection messageInfoCollection;

			public Form1 Owner;
		}

		private sealed class CounterScope
		{
			/// <summary>
			/// Both values are printed in the status text, and index also drives progressBar.Value.
			/// </summary>
			public int index;

			public int counter;
		}

		private sealed class MessageItemClosure
		{
			public void AddHeaderItem()
			{
				// index must not exceed the Maximum set by SetProgressRange, or setting
				// ProgressBar.Value throws.
				this.progressScope.Owner.progressBar.Value = this.counterScope.index;
				this.progressScope.Owner.emailListView.AddObject(this.tempheader);
			}

			public void ShowMessageProgress()
			{
				this.progressScope.Owner.progressBar.Value = this.counterScope.index;
				// The status text changes only for messages with a subject; otherwise the old text
				// stays while the bar still moves.
				if (this.message.Subject != null)
				{
					this.progressScope.Owner.statusLabel.Text = string.Concat(new object[]
					{
						StringTable.yubJ00A3L9(22348),
						this.counterScope.index,
						StringTable.yubJ00A3L9(548),
						this.counterScope.counter,
						StringTable.yubJ00A3L9(554),
						this.message.Subject,
						StringTable.yubJ00A3L9(506)
					});
				}
			}

			public Form1.CounterScope counterScope;

			public Form1.MessageLoadClosure progressScope;

			public Form1.FolderInfoScope folderInfoScope;

			public MapiMessage message;

			public clsMessageHeader tempheader;
		}
	}
}
