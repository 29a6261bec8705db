namespace TalteLio
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.openMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportOstMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportItemsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.supportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.browseButton = new System.Windows.Forms.ToolStripButton();
            this.exportOstButton = new System.Windows.Forms.ToolStripButton();
            this.exportItemsButton = new System.Windows.Forms.ToolStripButton();
            this.buyButton = new System.Windows.Forms.ToolStripButton();
            this.aboutButton = new System.Windows.Forms.ToolStripButton();
            this.sideBar = new OutlookStyleControls.OutlookBar();
            this.treePanel = new System.Windows.Forms.Panel();
            this.folderTree = new System.Windows.Forms.TreeView();
            this.treeIcons = new System.Windows.Forms.ImageList(this.components);
            this.infoLabel = new System.Windows.Forms.Label();
            this.emailListView = new Welbelix.FastObjectListView();
            this.numberColumn = new Welbelix.OLVColumn();
            this.attachmentColumn = new Welbelix.OLVColumn();
            this.mailColumn = new Welbelix.OLVColumn();
            this.fromColumn = new Welbelix.OLVColumn();
            this.subjectColumn = new Welbelix.OLVColumn();
            this.dateColumn = new Welbelix.OLVColumn();
            this.previewPanel = new System.Windows.Forms.Panel();
            this.wbMain = new System.Windows.Forms.WebBrowser();
            this.attachmentListView = new System.Windows.Forms.ListView();
            this.fileIcons = new Mellelin.FileIconList();
            this.headerPanel = new System.Windows.Forms.Panel();
            this.fromLabel = new System.Windows.Forms.Label();
            this.fromTextBox = new System.Windows.Forms.TextBox();
            this.subjectLabel = new System.Windows.Forms.Label();
            this.subjectTextBox = new System.Windows.Forms.TextBox();
            this.dateLabel = new System.Windows.Forms.Label();
            this.dateTextBox = new System.Windows.Forms.TextBox();
            this.toLabel = new System.Windows.Forms.Label();
            this.toTextBox = new System.Windows.Forms.TextBox();
            this.ccLabel = new System.Windows.Forms.Label();
            this.ccTextBox = new System.Windows.Forms.TextBox();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.statusLabel = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.menuStrip.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.treePanel.SuspendLayout();
            this.previewPanel.SuspendLayout();
            this.headerPanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.fileMenu, this.helpMenu });
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(1100, 24);
            this.menuStrip.TabIndex = 0;
            // 
            // fileMenu
            // 
            this.fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.openMenuItem, this.exportOstMenuItem, this.exportItemsMenuItem, this.exitMenuItem });
            this.fileMenu.Name = "fileMenu";
            this.fileMenu.Text = "&File";
            // 
            // openMenuItem
            // 
            this.openMenuItem.Name = "openMenuItem";
            this.openMenuItem.Text = "&Open OST/PST...";
            this.openMenuItem.Click += new System.EventHandler(this.OnBrowseClick);
            // 
            // exportOstMenuItem
            // 
            this.exportOstMenuItem.Name = "exportOstMenuItem";
            this.exportOstMenuItem.Text = "Export &OST...";
            this.exportOstMenuItem.Click += new System.EventHandler(this.OnExportOstMenuClick);
            // 
            // exportItemsMenuItem
            // 
            this.exportItemsMenuItem.Name = "exportItemsMenuItem";
            this.exportItemsMenuItem.Text = "Export &Items...";
            this.exportItemsMenuItem.Click += new System.EventHandler(this.OnExportItemsClick);
            // 
            // exitMenuItem
            // 
            this.exitMenuItem.Name = "exitMenuItem";
            this.exitMenuItem.Text = "E&xit";
            this.exitMenuItem.Click += new System.EventHandler(this.OnCloseClick);
            // 
            // helpMenu
            // 
            this.helpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.helpMenuItem, this.supportMenuItem, this.buyMenuItem, this.aboutMenuItem });
            this.helpMenu.Name = "helpMenu";
            this.helpMenu.Text = "&Help";
            // 
            // helpMenuItem
            // 
            this.helpMenuItem.Name = "helpMenuItem";
            this.helpMenuItem.Text = "&Help";
            this.helpMenuItem.Click += new System.EventHandler(this.OnHelpClick);
            // 
            // supportMenuItem
            // 
            this.supportMenuItem.Name = "supportMenuItem";
            this.supportMenuItem.Text = "&Support";
            this.supportMenuItem.Click += new System.EventHandler(this.OnSupportClick);
            // 
            // buyMenuItem
            // 
            this.buyMenuItem.Name = "buyMenuItem";
            this.buyMenuItem.Text = "&Buy";
            this.buyMenuItem.Click += new System.EventHandler(this.OnBuyClick);
            // 
            // aboutMenuItem
            // 
            this.aboutMenuItem.Name = "aboutMenuItem";
            this.aboutMenuItem.Text = "&About";
            this.aboutMenuItem.Click += new System.EventHandler(this.OnAboutClick);
            // 
            // toolStrip
            // 
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.browseButton, this.exportOstButton, this.exportItemsButton, this.buyButton, this.aboutButton });
            this.toolStrip.Location = new System.Drawing.Point(0, 24);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(1100, 31);
            this.toolStrip.TabIndex = 1;
            // 
            // browseButton
            // 
            this.browseButton.Image = global::TalteLio.Properties.Resources.BitmapResource02();
            this.browseButton.Name = "browseButton";
            this.browseButton.Text = "Open";
            this.browseButton.Click += new System.EventHandler(this.OnTreeExportClick);
            // 
            // exportOstButton
            // 
            this.exportOstButton.Image = global::TalteLio.Properties.Resources.Export;
            this.exportOstButton.Name = "exportOstButton";
            this.exportOstButton.Text = "Export OST";
            this.exportOstButton.Click += new System.EventHandler(this.OnExportOstClick);
            // 
            // exportItemsButton
            // 
            this.exportItemsButton.Image = global::TalteLio.Properties.Resources.BitmapResource09();
            this.exportItemsButton.Name = "exportItemsButton";
            this.exportItemsButton.Text = "Export Items";
            this.exportItemsButton.Click += new System.EventHandler(this.OnExportItemsClick);
            // 
            // buyButton
            // 
            this.buyButton.Image = global::TalteLio.Properties.Resources.BitmapResource05();
            this.buyButton.Name = "buyButton";
            this.buyButton.Text = "Buy";
            this.buyButton.Click += new System.EventHandler(this.OnBuyLinkClick);
            // 
            // aboutButton
            // 
            this.aboutButton.Image = global::TalteLio.Properties.Resources.BitmapResource01();
            this.aboutButton.Name = "aboutButton";
            this.aboutButton.Text = "About";
            this.aboutButton.Click += new System.EventHandler(this.OnAboutLinkClick);
            // 
            // sideBar
            // 
            this.sideBar.Buttons.Add(new OutlookStyleControls.OutlookBarButton("All Folders", global::TalteLio.Properties.Resources.Mails));
            this.sideBar.Buttons.Add(new OutlookStyleControls.OutlookBarButton("Contacts", global::TalteLio.Properties.Resources.contact));
            this.sideBar.Buttons.Add(new OutlookStyleControls.OutlookBarButton("Calendar", global::TalteLio.Properties.Resources.calendar));
            this.sideBar.Buttons.Add(new OutlookStyleControls.OutlookBarButton("Tasks", global::TalteLio.Properties.Resources.BitmapResource14()));
            this.sideBar.Buttons.Add(new OutlookStyleControls.OutlookBarButton("Notes", global::TalteLio.Properties.Resources.notes));
            this.sideBar.Buttons.Add(new OutlookStyleControls.OutlookBarButton("Journal", global::TalteLio.Properties.Resources.journal));
            this.sideBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.sideBar.Name = "sideBar";
            this.sideBar.Size = new System.Drawing.Size(140, 601);
            this.sideBar.TabIndex = 2;
            this.sideBar.ButtonClicked += new OutlookStyleControls.OutlookBar.ButtonClickEventHandler(this.OnSideBarButtonClick);
            // 
            // treePanel
            // 
            this.treePanel.Controls.Add(this.folderTree);
            this.treePanel.Controls.Add(this.infoLabel);
            this.treePanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.treePanel.Name = "treePanel";
            this.treePanel.Size = new System.Drawing.Size(250, 601);
            this.treePanel.TabIndex = 3;
            // 
            // folderTree
            // 
            this.folderTree.CheckBoxes = true;
            this.folderTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.folderTree.HideSelection = false;
            this.folderTree.ImageList = this.treeIcons;
            this.folderTree.Name = "folderTree";
            this.folderTree.TabIndex = 1;
            this.folderTree.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.OnFolderTreeAfterCheck);
            this.folderTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.OnFolderSelected);
            // 
            // treeIcons
            // 
            this.treeIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("treeIcons.ImageStream")));
            this.treeIcons.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // infoLabel
            // 
            this.infoLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.infoLabel.Name = "infoLabel";
            this.infoLabel.Size = new System.Drawing.Size(250, 22);
            this.infoLabel.TabIndex = 0;
            this.infoLabel.Text = "All Folders";
            this.infoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // emailListView
            // 
            this.emailListView.CheckBoxes = true;
            this.emailListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.numberColumn, this.attachmentColumn, this.mailColumn, this.fromColumn, this.subjectColumn, this.dateColumn });
            this.emailListView.Dock = System.Windows.Forms.DockStyle.Top;
            this.emailListView.HideSelection = false;
            this.emailListView.MultiSelect = true;
            this.emailListView.Name = "emailListView";
            this.emailListView.Size = new System.Drawing.Size(710, 260);
            this.emailListView.TabIndex = 4;
            this.emailListView.SelectedIndexChanged += new System.EventHandler(this.OnMessageSelected);
            // 
            // numberColumn
            // 
            this.numberColumn.AspectName = "Number";
            this.numberColumn.Text = "#";
            this.numberColumn.Width = 50;
            // 
            // attachmentColumn
            // 
            this.attachmentColumn.AspectName = "HasAttachment";
            this.attachmentColumn.Text = "Attachment";
            this.attachmentColumn.Width = 70;
            // 
            // mailColumn
            // 
            this.mailColumn.AspectName = "Mail";
            this.mailColumn.Text = "Mail";
            this.mailColumn.Width = 0;
            // 
            // fromColumn
            // 
            this.fromColumn.AspectName = "From";
            this.fromColumn.Text = "From";
            this.fromColumn.Width = 180;
            // 
            // subjectColumn
            // 
            this.subjectColumn.AspectName = "Subject";
            this.subjectColumn.Text = "Subject";
            this.subjectColumn.Width = 260;
            // 
            // dateColumn
            // 
            this.dateColumn.AspectName = "Date";
            this.dateColumn.Text = "Date";
            this.dateColumn.Width = 140;
            // 
            // previewPanel
            // 
            this.previewPanel.Controls.Add(this.wbMain);
            this.previewPanel.Controls.Add(this.attachmentListView);
            this.previewPanel.Controls.Add(this.headerPanel);
            this.previewPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.previewPanel.Name = "previewPanel";
            this.previewPanel.TabIndex = 5;
            // 
            // wbMain
            // 
            this.wbMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wbMain.Name = "wbMain";
            this.wbMain.TabIndex = 2;
            // 
            // attachmentListView
            // 
            this.attachmentListView.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.attachmentListView.Name = "attachmentListView";
            this.attachmentListView.Size = new System.Drawing.Size(710, 60);
            this.attachmentListView.SmallImageList = this.fileIcons.ImageList;
            this.attachmentListView.TabIndex = 1;
            this.attachmentListView.View = System.Windows.Forms.View.List;
            // 
            // headerPanel
            // 
            this.headerPanel.Controls.Add(this.fromLabel);
            this.headerPanel.Controls.Add(this.fromTextBox);
            this.headerPanel.Controls.Add(this.subjectLabel);
            this.headerPanel.Controls.Add(this.subjectTextBox);
            this.headerPanel.Controls.Add(this.dateLabel);
            this.headerPanel.Controls.Add(this.dateTextBox);
            this.headerPanel.Controls.Add(this.toLabel);
            this.headerPanel.Controls.Add(this.toTextBox);
            this.headerPanel.Controls.Add(this.ccLabel);
            this.headerPanel.Controls.Add(this.ccTextBox);
            this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerPanel.Name = "headerPanel";
            this.headerPanel.Size = new System.Drawing.Size(710, 130);
            this.headerPanel.TabIndex = 0;
            // 
            // fromLabel
            // 
            this.fromLabel.Location = new System.Drawing.Point(6, 7);
            this.fromLabel.Name = "fromLabel";
            this.fromLabel.Size = new System.Drawing.Size(60, 20);
            this.fromLabel.Text = "From:";
            // 
            // fromTextBox
            // 
            this.fromTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.fromTextBox.Location = new System.Drawing.Point(70, 4);
            this.fromTextBox.Name = "fromTextBox";
            this.fromTextBox.ReadOnly = true;
            this.fromTextBox.Size = new System.Drawing.Size(634, 20);
            this.fromTextBox.TabIndex = 0;
            // 
            // subjectLabel
            // 
            this.subjectLabel.Location = new System.Drawing.Point(6, 32);
            this.subjectLabel.Name = "subjectLabel";
            this.subjectLabel.Size = new System.Drawing.Size(60, 20);
            this.subjectLabel.Text = "Subject:";
            // 
            // subjectTextBox
            // 
            this.subjectTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.subjectTextBox.Location = new System.Drawing.Point(70, 29);
            this.subjectTextBox.Name = "subjectTextBox";
            this.subjectTextBox.ReadOnly = true;
            this.subjectTextBox.Size = new System.Drawing.Size(634, 20);
            this.subjectTextBox.TabIndex = 1;
            // 
            // dateLabel
            // 
            this.dateLabel.Location = new System.Drawing.Point(6, 57);
            this.dateLabel.Name = "dateLabel";
            this.dateLabel.Size = new System.Drawing.Size(60, 20);
            this.dateLabel.Text = "Date:";
            // 
            // dateTextBox
            // 
            this.dateTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dateTextBox.Location = new System.Drawing.Point(70, 54);
            this.dateTextBox.Name = "dateTextBox";
            this.dateTextBox.ReadOnly = true;
            this.dateTextBox.Size = new System.Drawing.Size(634, 20);
            this.dateTextBox.TabIndex = 2;
            // 
            // toLabel
            // 
            this.toLabel.Location = new System.Drawing.Point(6, 82);
            this.toLabel.Name = "toLabel";
            this.toLabel.Size = new System.Drawing.Size(60, 20);
            this.toLabel.Text = "To:";
            // 
            // toTextBox
            // 
            this.toTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.toTextBox.Location = new System.Drawing.Point(70, 79);
            this.toTextBox.Name = "toTextBox";
            this.toTextBox.ReadOnly = true;
            this.toTextBox.Size = new System.Drawing.Size(634, 20);
            this.toTextBox.TabIndex = 3;
            // 
            // ccLabel
            // 
            this.ccLabel.Location = new System.Drawing.Point(6, 107);
            this.ccLabel.Name = "ccLabel";
            this.ccLabel.Size = new System.Drawing.Size(60, 20);
            this.ccLabel.Text = "Cc:";
            // 
            // ccTextBox
            // 
            this.ccTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ccTextBox.Location = new System.Drawing.Point(70, 104);
            this.ccTextBox.Name = "ccTextBox";
            this.ccTextBox.ReadOnly = true;
            this.ccTextBox.Size = new System.Drawing.Size(634, 20);
            this.ccTextBox.TabIndex = 4;
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.statusLabel);
            this.bottomPanel.Controls.Add(this.progressBar);
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(1100, 24);
            this.bottomPanel.TabIndex = 6;
            // 
            // statusLabel
            // 
            this.statusLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.TabIndex = 0;
            this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.statusLabel.Visible = false;
            // 
            // progressBar
            // 
            this.progressBar.Dock = System.Windows.Forms.DockStyle.Right;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(300, 24);
            this.progressBar.TabIndex = 1;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 680);
            this.Controls.Add(this.previewPanel);
            this.Controls.Add(this.emailListView);
            this.Controls.Add(this.treePanel);
            this.Controls.Add(this.sideBar);
            this.Controls.Add(this.bottomPanel);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.treePanel.ResumeLayout(false);
            this.previewPanel.ResumeLayout(false);
            this.headerPanel.ResumeLayout(false);
            this.headerPanel.PerformLayout();
            this.bottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileMenu;
        private System.Windows.Forms.ToolStripMenuItem openMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportOstMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportItemsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpMenu;
        private System.Windows.Forms.ToolStripMenuItem helpMenuItem;
        private System.Windows.Forms.ToolStripMenuItem supportMenuItem;
        private System.Windows.Forms.ToolStripMenuItem buyMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton browseButton;
        private System.Windows.Forms.ToolStripButton exportOstButton;
        private System.Windows.Forms.ToolStripButton exportItemsButton;
        private System.Windows.Forms.ToolStripButton buyButton;
        private System.Windows.Forms.ToolStripButton aboutButton;
        private OutlookStyleControls.OutlookBar sideBar;
        private System.Windows.Forms.Panel treePanel;
        private System.Windows.Forms.TreeView folderTree;
        private System.Windows.Forms.ImageList treeIcons;
        private System.Windows.Forms.Label infoLabel;
        private Welbelix.FastObjectListView emailListView;
        private Welbelix.OLVColumn numberColumn;
        private Welbelix.OLVColumn attachmentColumn;
        private Welbelix.OLVColumn mailColumn;
        private Welbelix.OLVColumn fromColumn;
        private Welbelix.OLVColumn subjectColumn;
        private Welbelix.OLVColumn dateColumn;
        private System.Windows.Forms.Panel previewPanel;
        private System.Windows.Forms.WebBrowser wbMain;
        private System.Windows.Forms.ListView attachmentListView;
        private Mellelin.FileIconList fileIcons;
        private System.Windows.Forms.Panel headerPanel;
        private System.Windows.Forms.Label fromLabel;
        private System.Windows.Forms.TextBox fromTextBox;
        private System.Windows.Forms.Label subjectLabel;
        private System.Windows.Forms.TextBox subjectTextBox;
        private System.Windows.Forms.Label dateLabel;
        private System.Windows.Forms.TextBox dateTextBox;
        private System.Windows.Forms.Label toLabel;
        private System.Windows.Forms.TextBox toTextBox;
        private System.Windows.Forms.Label ccLabel;
        private System.Windows.Forms.TextBox ccTextBox;
        private System.Windows.Forms.Panel bottomPanel;
        private System.Windows.Forms.Label statusLabel;
        private System.Windows.Forms.ProgressBar progressBar;
    }
}
