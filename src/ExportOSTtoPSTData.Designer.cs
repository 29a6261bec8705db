using System.Windows.Forms;

namespace TalteLio
{
    partial class ExportOSTtoPSTData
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportOSTtoPSTData));
            this.T1txt = new System.Windows.Forms.TextBox();
            this.convoptBox = new System.Windows.Forms.GroupBox();
            this.setPriorityLow = new System.Windows.Forms.RadioButton();
            this.setPriorityMedium = new System.Windows.Forms.RadioButton();
            this.setPriorityHigh = new System.Windows.Forms.RadioButton();
            this.setImportanceLow = new System.Windows.Forms.RadioButton();
            this.setImportanceMedium = new System.Windows.Forms.RadioButton();
            this.setImportanceHigh = new System.Windows.Forms.RadioButton();
            this.ptstpath = new System.Windows.Forms.GroupBox();
            this.BTPath = new System.Windows.Forms.Button();
            this.LblPTPath = new System.Windows.Forms.LinkLabel();
            this.BTConvert = new System.Windows.Forms.Button();
            this.BTCancel = new System.Windows.Forms.Button();
            this.LBLProgressLabel = new System.Windows.Forms.LinkLabel();
            this.PBFolderCVT = new System.Windows.Forms.ProgressBar();
            this.LBLManageTxt = new System.Windows.Forms.Label();
            this.FBD = new System.Windows.Forms.FolderBrowserDialog();
            this.LBLProgressTxt = new System.Windows.Forms.LinkLabel();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.statusBar1 = new System.Windows.Forms.StatusStrip();
            this.techinfobox = new System.Windows.Forms.Panel();
            this.CloseSoftwarelink = new System.Windows.Forms.LinkLabel();
            this.convoptBox.SuspendLayout();
            this.ptstpath.SuspendLayout();
            this.SuspendLayout();
            // 
            // T1txt
            // 
            this.T1txt.Enabled = false;
            this.T1txt.Location = new System.Drawing.Point(11, 14);
            this.T1txt.Multiline = true;
            this.T1txt.Name = "T1txt";
            this.T1txt.Size = new System.Drawing.Size(304, 24);
            this.T1txt.TabIndex = 5;
            // 
            // convoptBox
            // 
            this.convoptBox.BackColor = System.Drawing.Color.Transparent;
            this.convoptBox.Controls.Add(this.setPriorityLow);
            this.convoptBox.Controls.Add(this.setPriorityMedium);
            this.convoptBox.Controls.Add(this.setPriorityHigh);
            this.convoptBox.Controls.Add(this.setImportanceLow);
            this.convoptBox.Controls.Add(this.setImportanceMedium);
            this.convoptBox.Controls.Add(this.setImportanceHigh);
            this.convoptBox.Location = new System.Drawing.Point(211, 93);
            this.convoptBox.Name = "convoptBox";
            this.convoptBox.Size = new System.Drawing.Size(407, 80);
            this.convoptBox.TabIndex = 7;
            this.convoptBox.TabStop = false;
            this.convoptBox.Enter += new System.EventHandler(this.convoptBox_Enter);
            // 
            // setPriorityLow
            // 
            this.setPriorityLow.AutoSize = true;
            this.setPriorityLow.Location = new System.Drawing.Point(285, 49);
            this.setPriorityLow.Name = "setPriorityLow";
            this.setPriorityLow.Size = new System.Drawing.Size(96, 17);
            this.setPriorityLow.TabIndex = 6;
            this.setPriorityLow.TabStop = true;
            this.setPriorityLow.Text = "Low Priority";
            this.setPriorityLow.UseVisualStyleBackColor = true;
            this.setPriorityLow.CheckedChanged += new System.EventHandler(this.BTMhtmml_Click);
            // 
            // setPriorityMedium
            // 
            this.setPriorityMedium.AutoSize = true;
            this.setPriorityMedium.Location = new System.Drawing.Point(285, 22);
            this.setPriorityMedium.Name = "setPriorityMedium";
            this.setPriorityMedium.Size = new System.Drawing.Size(94, 17);
            this.setPriorityMedium.TabIndex = 5;
            this.setPriorityMedium.TabStop = true;
            this.setPriorityMedium.Text = "Normal Priority";
            this.setPriorityMedium.UseVisualStyleBackColor = true;
            this.setPriorityMedium.CheckedChanged += new System.EventHandler(this.BTVbrief_Click);
            // 
            // setPriorityHigh
            // 
            this.setPriorityHigh.AutoSize = true;
            this.setPriorityHigh.Location = new System.Drawing.Point(151, 50);
            this.setPriorityHigh.Name = "setPriorityHigh";
            this.setPriorityHigh.Size = new System.Drawing.Size(95, 17);
            this.setPriorityHigh.TabIndex = 4;
            this.setPriorityHigh.TabStop = true;
            this.setPriorityHigh.Text = "High Priority";
            this.setPriorityHigh.UseVisualStyleBackColor = true;
            this.setPriorityHigh.CheckedChanged += new System.EventHandler(this.BTHtml_Click);
            // 
            // setImportanceLow
            // 
            this.setImportanceLow.AutoSize = true;
            this.setImportanceLow.Location = new System.Drawing.Point(11, 50);
            this.setImportanceLow.Name = "setImportanceLow";
            this.setImportanceLow.Size = new System.Drawing.Size(89, 17);
            this.setImportanceLow.TabIndex = 3;
            this.setImportanceLow.TabStop = true;
            this.setImportanceLow.Text = "Low Impt.";
            this.setImportanceLow.UseVisualStyleBackColor = true;
            this.setImportanceLow.CheckedChanged += new System.EventHandler(this.msggroup_MouseClick);
            // 
            // setImportanceMedium
            // 
            this.setImportanceMedium.AutoSize = true;
            this.setImportanceMedium.Location = new System.Drawing.Point(151, 20);
            this.setImportanceMedium.Name = "setImportanceMedium";
            this.setImportanceMedium.Size = new System.Drawing.Size(87, 17);
            this.setImportanceMedium.TabIndex = 2;
            this.setImportanceMedium.TabStop = true;
            this.setImportanceMedium.Text = "Norm Impt.";
            this.setImportanceMedium.UseVisualStyleBackColor = true;
            this.setImportanceMedium.CheckedChanged += new System.EventHandler(this.emlgroup_MouseClick);
            // 
            // setImportanceHigh
            // 
            this.setImportanceHigh.AutoSize = true;
            this.setImportanceHigh.Checked = true;
            this.setImportanceHigh.Location = new System.Drawing.Point(14, 19);
            this.setImportanceHigh.Name = "setImportanceHigh";
            this.setImportanceHigh.Size = new System.Drawing.Size(86, 17);
            this.setImportanceHigh.TabIndex = 1;
            this.setImportanceHigh.TabStop = true;
            this.setImportanceHigh.Text = "High Impt.";
            this.setImportanceHigh.UseVisualStyleBackColor = true;
            this.setImportanceHigh.CheckedChanged += new System.EventHandler(this.pstgroup_MouseClick);
            // 
            // ptstpath
            // 
            this.ptstpath.BackColor = System.Drawing.Color.Transparent;
            this.ptstpath.Controls.Add(this.BTPath);
            this.ptstpath.Controls.Add(this.T1txt);
            this.ptstpath.Location = new System.Drawing.Point(211, 28);
            this.ptstpath.Name = "ptstpath";
            this.ptstpath.Size = new System.Drawing.Size(406, 47);
            this.ptstpath.TabIndex = 12;
            this.ptstpath.TabStop = false;
            // 
            // BTPath
            // 
            this.BTPath.Location = new System.Drawing.Point(321, 13);
            this.BTPath.Name = "BTPath";
            this.BTPath.Size = new System.Drawing.Size(75, 27);
            this.BTPath.TabIndex = 6;
            this.BTPath.Text = "Browse";
            this.BTPath.UseVisualStyleBackColor = true;
            this.BTPath.Click += new System.EventHandler(this.BTclick);
            // 
            // LblPTPath
            // 
            this.LblPTPath.AutoSize = true;
            this.LblPTPath.BackColor = System.Drawing.Color.Transparent;
            this.LblPTPath.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.LblPTPath.Location = new System.Drawing.Point(209, 13);
            this.LblPTPath.Name = "LblPTPath";
            this.LblPTPath.Size = new System.Drawing.Size(119, 13);
            this.LblPTPath.TabIndex = 13;
            this.LblPTPath.TabStop = true;
            this.LblPTPath.Text = "Put Software Into Path:";
            // 
            // BTConvert
            // 
            this.BTConvert.Location = new System.Drawing.Point(298, 316);
            this.BTConvert.Name = "BTConvert";
            this.BTConvert.Size = new System.Drawing.Size(120, 32);
            this.BTConvert.TabIndex = 14;
            this.BTConvert.Text = MapitoMSGResource.ResourceManager.GetString("sBtnStartConvert");
            this.BTConvert.UseVisualStyleBackColor = true;
            this.BTConvert.Click += new System.EventHandler(this.BTConvert_Click);
            // 
            // BTCancel
            // 
            this.BTCancel.Location = new System.Drawing.Point(424, 316);
            this.BTCancel.Name = "BTCancel";
            this.BTCancel.Size = new System.Drawing.Size(85, 32);
            this.BTCancel.TabIndex = 15;
            this.BTCancel.Text = "Cancel";
            this.BTCancel.UseVisualStyleBackColor = true;
            this.BTCancel.Click += new System.EventHandler(this.BTCancel_Click);
            // 
            // LBLProgressLabel
            // 
            this.LBLProgressLabel.AutoSize = true;
            this.LBLProgressLabel.BackColor = System.Drawing.Color.Transparent;
            this.LBLProgressLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.LBLProgressLabel.Location = new System.Drawing.Point(208, 179);
            this.LBLProgressLabel.Name = "LBLProgressLabel";
            this.LBLProgressLabel.Size = new System.Drawing.Size(40, 13);
            this.LBLProgressLabel.TabIndex = 16;
            this.LBLProgressLabel.TabStop = true;
            this.LBLProgressLabel.Text = "Log File";
            // 
            // PBFolderCVT
            // 
            this.PBFolderCVT.Location = new System.Drawing.Point(211, 287);
            this.PBFolderCVT.Name = "PBFolderCVT";
            this.PBFolderCVT.Size = new System.Drawing.Size(409, 18);
            this.PBFolderCVT.TabIndex = 17;
            // 
            // LBLManageTxt
            // 
            this.LBLManageTxt.BackColor = System.Drawing.Color.Transparent;
            this.LBLManageTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBLManageTxt.Location = new System.Drawing.Point(211, 232);
            this.LBLManageTxt.Name = "LBLManageTxt";
            this.LBLManageTxt.Size = new System.Drawing.Size(406, 49);
            this.LBLManageTxt.TabIndex = 18;
            // 
            // LBLProgressTxt
            // 
            this.LBLProgressTxt.BackColor = System.Drawing.Color.Transparent;
            this.LBLProgressTxt.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.LBLProgressTxt.Location = new System.Drawing.Point(214, 200);
            this.LBLProgressTxt.Name = "LBLProgressTxt";
            this.LBLProgressTxt.Size = new System.Drawing.Size(398, 23);
            this.LBLProgressTxt.TabIndex = 19;
            this.LBLProgressTxt.TabStop = true;
            this.LBLProgressTxt.Text = "Conversion";
            // 
            // treeView1
            // 
            this.treeView1.CheckBoxes = true;
            this.treeView1.FullRowSelect = true;
            this.treeView1.HideSelection = false;
            this.treeView1.ImageIndex = 0;
            this.treeView1.ImageList = this.imgList;
            this.treeView1.Location = new System.Drawing.Point(3, 3);
            this.treeView1.Name = "treeView1";
            this.treeView1.SelectedImageIndex = 0;
            this.treeView1.Size = new System.Drawing.Size(198, 352);
            this.treeView1.TabIndex = 20;
            this.treeView1.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterCheck);
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList.Images.SetKeyName(0, "PST (1).ico");
            this.imgList.Images.SetKeyName(1, "General (1).ico");
            this.imgList.Images.SetKeyName(2, "Reminders.ico");
            this.imgList.Images.SetKeyName(3, "General.ico");
            this.imgList.Images.SetKeyName(4, "red-flag-icon.ico");
            this.imgList.Images.SetKeyName(5, "contact icon.ico");
            this.imgList.Images.SetKeyName(6, "Journal Icon.ico");
            this.imgList.Images.SetKeyName(7, "journal.ico");
            this.imgList.Images.SetKeyName(8, "Task_Note.ico");
            this.imgList.Images.SetKeyName(9, "tasks.ico");
            this.imgList.Images.SetKeyName(10, "folderopen.ico");
            // 
            // statusBar1
            // 
            this.statusBar1.Location = new System.Drawing.Point(0, 357);
            this.statusBar1.Name = "statusBar1";
            this.statusBar1.Size = new System.Drawing.Size(624, 22);
            this.statusBar1.TabIndex = 21;
            this.statusBar1.Text = "statusBar1";
            // 
            // techinfobox
            // 
            this.techinfobox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.techinfobox.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.techinfobox.Location = new System.Drawing.Point(204, 0);
            this.techinfobox.Name = "techinfobox";
            this.techinfobox.Size = new System.Drawing.Size(1, 357);
            this.techinfobox.TabIndex = 22;
            // 
            // CloseSoftwarelink
            // 
            this.CloseSoftwarelink.AutoSize = true;
            this.CloseSoftwarelink.BackColor = System.Drawing.Color.Transparent;
            this.CloseSoftwarelink.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.CloseSoftwarelink.Location = new System.Drawing.Point(211, 80);
            this.CloseSoftwarelink.Name = "CloseSoftwarelink";
            this.CloseSoftwarelink.Size = new System.Drawing.Size(82, 13);
            this.CloseSoftwarelink.TabIndex = 23;
            this.CloseSoftwarelink.TabStop = true;
            this.CloseSoftwarelink.Text = "Close Software";
            // 
            // ExportOSTtoPSTData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.BackgroundImage = (System.Drawing.Image)global::TalteLio.Properties.Resources.BitmapResource04();
            this.ClientSize = new System.Drawing.Size(624, 379);
            this.Controls.Add(this.CloseSoftwarelink);
            this.Controls.Add(this.techinfobox);
            this.Controls.Add(this.statusBar1);
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.LBLProgressTxt);
            this.Controls.Add(this.LBLManageTxt);
            this.Controls.Add(this.PBFolderCVT);
            this.Controls.Add(this.LBLProgressLabel);
            this.Controls.Add(this.BTCancel);
            this.Controls.Add(this.BTConvert);
            this.Controls.Add(this.LblPTPath);
            this.Controls.Add(this.ptstpath);
            this.Controls.Add(this.convoptBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportOSTtoPSTData";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "OST to PST Backup Software Setup";
            this.Load += new System.EventHandler(this.ExportOSTtoPSTData_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ExportOSTtoPSTData_FormClosing);
            this.convoptBox.ResumeLayout(false);
            this.convoptBox.PerformLayout();
            this.ptstpath.ResumeLayout(false);
            this.ptstpath.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private TextBox T1txt;
        private GroupBox convoptBox;
        private GroupBox ptstpath;
        private LinkLabel LblPTPath;
        private Button BTPath;
        private Button BTConvert;
        private Button BTCancel;
        private LinkLabel LBLProgressLabel;
        private ProgressBar PBFolderCVT;
        private Label LBLManageTxt;
        private FolderBrowserDialog FBD;
        private LinkLabel LBLProgressTxt;
        private TreeView treeView1;
        private StatusStrip statusBar1;
        private Panel techinfobox;
        private ImageList imgList;
        private RadioButton setPriorityLow;
        private RadioButton setPriorityMedium;
        private RadioButton setPriorityHigh;
        private RadioButton setImportanceLow;
        private RadioButton setImportanceMedium;
        private RadioButton setImportanceHigh;
        private LinkLabel CloseSoftwarelink;
    }
}
