using System.Windows.Forms;
using StringTable = ResourceHolder.StringTable;

namespace TalteLio
{
    public partial class RightExportItems
    {
        private System.ComponentModel.IContainer components = null;
        private RadioButton rdOST;
        private RadioButton rdEML;
        private RadioButton rdRDAA;
        private TextBox textBox2;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private LinkLabel linkLabel1;
        private Button btnBrowse;
        private Button btnConvert;
        private Button btnCancel;
        private LinkLabel linkLabel3;
        private ProgressBar progressBar1;
        private Label lblStatus;
        private FolderBrowserDialog folderBrowserDialog1;
        private LinkLabel linkLabel2;
        private LinkLabel linkLabel4;
        private RadioButton rdHTML;
        private RadioButton rdMCML;
        private RadioButton rdEMLX;
        private GroupBox groupBox3;
        private RadioButton rdExportAll;
        private RadioButton rdExportSelected;
        private RadioButton rdExportMarked;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RightExportItems));
            this.rdOST = new RadioButton();
            this.rdEML = new RadioButton();
            this.rdRDAA = new RadioButton();
            this.textBox2 = new TextBox();
            this.groupBox1 = new GroupBox();
            this.rdHTML = new RadioButton();
            this.rdMCML = new RadioButton();
            this.rdEMLX = new RadioButton();
            this.groupBox2 = new GroupBox();
            this.btnBrowse = new Button();
            this.linkLabel1 = new LinkLabel();
            this.linkLabel3 = new LinkLabel();
            this.progressBar1 = new ProgressBar();
            this.lblStatus = new Label();
            this.folderBrowserDialog1 = new FolderBrowserDialog();
            this.linkLabel2 = new LinkLabel();
            this.linkLabel4 = new LinkLabel();
            this.btnCancel = new Button();
            this.btnConvert = new Button();
            this.groupBox3 = new GroupBox();
            this.rdExportMarked = new RadioButton();
            this.rdExportAll = new RadioButton();
            this.rdExportSelected = new RadioButton();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // rdOST
            // 
            this.rdOST.AutoSize = true;
            this.rdOST.Checked = true;
            this.rdOST.Location = new System.Drawing.Point(16, 25);
            this.rdOST.Name = StringTable.yubJ00A3L9(3576);
            this.rdOST.Size = new System.Drawing.Size(86, 17);
            this.rdOST.TabIndex = 0;
            this.rdOST.TabStop = true;
            this.rdOST.Text = StringTable.yubJ00A3L9(3604);
            this.rdOST.UseVisualStyleBackColor = true;
            this.rdOST.CheckedChanged += new System.EventHandler(this.rdOST_CheckedChanged);
            // 
            // rdEML
            // 
            this.rdEML.AutoSize = true;
            this.rdEML.Location = new System.Drawing.Point(339, 25);
            this.rdEML.Name = StringTable.yubJ00A3L9(3468);
            this.rdEML.Size = new System.Drawing.Size(87, 17);
            this.rdEML.TabIndex = 2;
            this.rdEML.Text = StringTable.yubJ00A3L9(3550);
            this.rdEML.UseVisualStyleBackColor = true;
            this.rdEML.CheckedChanged += new System.EventHandler(this.rdEML_CheckedChanged);
            // 
            // rdRDAA
            // 
            this.rdRDAA.AutoSize = true;
            this.rdRDAA.Location = new System.Drawing.Point(188, 25);
            this.rdRDAA.Name = StringTable.yubJ00A3L9(3412);
            this.rdRDAA.Size = new System.Drawing.Size(89, 17);
            this.rdRDAA.TabIndex = 3;
            this.rdRDAA.Text = StringTable.yubJ00A3L9(3496);
            this.rdRDAA.UseVisualStyleBackColor = true;
            this.rdRDAA.CheckedChanged += new System.EventHandler(this.rdRDAA_CheckedChanged);
            // 
            // textBox2
            // 
            this.textBox2.Enabled = false;
            this.textBox2.Location = new System.Drawing.Point(10, 14);
            this.textBox2.Multiline = true;
            this.textBox2.Name = StringTable.yubJ00A3L9(3258);
            this.textBox2.Size = new System.Drawing.Size(373, 27);
            this.textBox2.TabIndex = 5;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.rdHTML);
            this.groupBox1.Controls.Add(this.rdMCML);
            this.groupBox1.Controls.Add(this.rdEMLX);
            this.groupBox1.Controls.Add(this.rdOST);
            this.groupBox1.Controls.Add(this.rdEML);
            this.groupBox1.Controls.Add(this.rdRDAA);
            this.groupBox1.Location = new System.Drawing.Point(3, 149);
            this.groupBox1.Name = StringTable.yubJ00A3L9(3278);
            this.groupBox1.Size = new System.Drawing.Size(470, 84);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            // 
            // rdHTML
            // 
            this.rdHTML.AutoSize = true;
            this.rdHTML.Location = new System.Drawing.Point(339, 57);
            this.rdHTML.Name = StringTable.yubJ00A3L9(3300);
            this.rdHTML.Size = new System.Drawing.Size(95, 17);
            this.rdHTML.TabIndex = 6;
            this.rdHTML.Text = StringTable.yubJ00A3L9(3440);
            this.rdHTML.UseVisualStyleBackColor = true;
            this.rdHTML.CheckedChanged += new System.EventHandler(this.rdHTML_CheckedChanged);
            // 
            // rdMCML
            // 
            this.rdMCML.AutoSize = true;
            this.rdMCML.Location = new System.Drawing.Point(188, 57);
            this.rdMCML.Name = StringTable.yubJ00A3L9(3356);
            this.rdMCML.Size = new System.Drawing.Size(96, 17);
            this.rdMCML.TabIndex = 5;
            this.rdMCML.Text = StringTable.yubJ00A3L9(3328);
            this.rdMCML.UseVisualStyleBackColor = true;
            this.rdMCML.CheckedChanged += new System.EventHandler(this.rdMCML_CheckedChanged);
            // 
            // rdEMLX
            // 
            this.rdEMLX.AutoSize = true;
            this.rdEMLX.Location = new System.Drawing.Point(16, 57);
            this.rdEMLX.Name = StringTable.yubJ00A3L9(3522);
            this.rdEMLX.Size = new System.Drawing.Size(94, 17);
            this.rdEMLX.TabIndex = 4;
            this.rdEMLX.Text = StringTable.yubJ00A3L9(3384);
            this.rdEMLX.UseVisualStyleBackColor = true;
            this.rdEMLX.CheckedChanged += new System.EventHandler(this.rdEMLX_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.btnBrowse);
            this.groupBox2.Controls.Add(this.textBox2);
            this.groupBox2.Location = new System.Drawing.Point(3, 26);
            this.groupBox2.Name = StringTable.yubJ00A3L9(3630);
            this.groupBox2.Size = new System.Drawing.Size(470, 48);
            this.groupBox2.TabIndex = 12;
            this.groupBox2.TabStop = false;
            // 
            // btnBrowse
            // 
            this.btnBrowse.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBrowse.Location = new System.Drawing.Point(389, 14);
            this.btnBrowse.Name = StringTable.yubJ00A3L9(3652);
            this.btnBrowse.Size = new System.Drawing.Size(75, 27);
            this.btnBrowse.TabIndex = 6;
            this.btnBrowse.Text = StringTable.yubJ00A3L9(3670);
            this.btnBrowse.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel1.LinkBehavior = LinkBehavior.NeverUnderline;
            this.linkLabel1.Location = new System.Drawing.Point(11, 12);
            this.linkLabel1.Name = StringTable.yubJ00A3L9(3686);
            this.linkLabel1.Size = new System.Drawing.Size(91, 13);
            this.linkLabel1.TabIndex = 13;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = StringTable.yubJ00A3L9(27004);
            // 
            // linkLabel3
            // 
            this.linkLabel3.AutoSize = true;
            this.linkLabel3.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel3.LinkBehavior = LinkBehavior.NeverUnderline;
            this.linkLabel3.Location = new System.Drawing.Point(12, 243);
            this.linkLabel3.Name = StringTable.yubJ00A3L9(3812);
            this.linkLabel3.Size = new System.Drawing.Size(40, 13);
            this.linkLabel3.TabIndex = 16;
            this.linkLabel3.TabStop = true;
            this.linkLabel3.Text = StringTable.yubJ00A3L9(3836);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(3, 390);
            this.progressBar1.Name = StringTable.yubJ00A3L9(3854);
            this.progressBar1.Size = new System.Drawing.Size(470, 18);
            this.progressBar1.TabIndex = 17;
            // 
            // lblStatus
            // 
            this.lblStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblStatus.Font = new System.Drawing.Font(StringTable.yubJ00A3L9(3882), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new System.Drawing.Point(15, 301);
            this.lblStatus.Name = StringTable.yubJ00A3L9(3894);
            this.lblStatus.Size = new System.Drawing.Size(458, 49);
            this.lblStatus.TabIndex = 18;
            // 
            // linkLabel2
            // 
            this.linkLabel2.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel2.LinkBehavior = LinkBehavior.NeverUnderline;
            this.linkLabel2.Location = new System.Drawing.Point(16, 265);
            this.linkLabel2.Name = StringTable.yubJ00A3L9(3910);
            this.linkLabel2.Size = new System.Drawing.Size(457, 23);
            this.linkLabel2.TabIndex = 19;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = StringTable.yubJ00A3L9(3934);
            // 
            // linkLabel4
            // 
            this.linkLabel4.AutoSize = true;
            this.linkLabel4.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel4.LinkBehavior = LinkBehavior.NeverUnderline;
            this.linkLabel4.Location = new System.Drawing.Point(12, 137);
            this.linkLabel4.Name = StringTable.yubJ00A3L9(4328);
            this.linkLabel4.Size = new System.Drawing.Size(82, 13);
            this.linkLabel4.TabIndex = 20;
            this.linkLabel4.TabStop = true;
            this.linkLabel4.Text = StringTable.yubJ00A3L9(4352);
            // 
            // btnCancel
            // 
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(252, 424);
            this.btnCancel.Name = StringTable.yubJ00A3L9(3778);
            this.btnCancel.Size = new System.Drawing.Size(85, 32);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = StringTable.yubJ00A3L9(3796);
            this.btnCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnConvert
            // 
            this.btnConvert.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConvert.Location = new System.Drawing.Point(138, 424);
            this.btnConvert.Name = StringTable.yubJ00A3L9(3760);
            this.btnConvert.Size = new System.Drawing.Size(106, 32);
            this.btnConvert.TabIndex = 14;
            this.btnConvert.Text = StringTable.yubJ00A3L9(236);
            this.btnConvert.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnConvert.UseVisualStyleBackColor = true;
            this.btnConvert.Click += new System.EventHandler(this.btnConvert_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.Transparent;
            this.groupBox3.Controls.Add(this.rdExportMarked);
            this.groupBox3.Controls.Add(this.rdExportAll);
            this.groupBox3.Controls.Add(this.rdExportSelected);
            this.groupBox3.Location = new System.Drawing.Point(3, 80);
            this.groupBox3.Name = StringTable.yubJ00A3L9(27044);
            this.groupBox3.Size = new System.Drawing.Size(470, 54);
            this.groupBox3.TabIndex = 21;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = StringTable.yubJ00A3L9(27066);
            // 
            // rdExportMarked
            // 
            this.rdExportMarked.AutoSize = true;
            this.rdExportMarked.Location = new System.Drawing.Point(334, 22);
            this.rdExportMarked.Name = StringTable.yubJ00A3L9(27124);
            this.rdExportMarked.Size = new System.Drawing.Size(129, 17);
            this.rdExportMarked.TabIndex = 2;
            this.rdExportMarked.TabStop = true;
            this.rdExportMarked.Text = StringTable.yubJ00A3L9(27152);
            this.rdExportMarked.UseVisualStyleBackColor = true;
            this.rdExportMarked.CheckedChanged += new System.EventHandler(this.rdExportMarked_CheckedChanged);
            // 
            // rdExportAll
            // 
            this.rdExportAll.AutoSize = true;
            this.rdExportAll.Checked = true;
            this.rdExportAll.Location = new System.Drawing.Point(25, 22);
            this.rdExportAll.Name = StringTable.yubJ00A3L9(27196);
            this.rdExportAll.Size = new System.Drawing.Size(134, 17);
            this.rdExportAll.TabIndex = 1;
            this.rdExportAll.TabStop = true;
            this.rdExportAll.Text = StringTable.yubJ00A3L9(27228);
            this.rdExportAll.UseVisualStyleBackColor = true;
            this.rdExportAll.CheckedChanged += new System.EventHandler(this.rdExportAll_CheckedChanged);
            // 
            // rdExportSelected
            // 
            this.rdExportSelected.AutoSize = true;
            this.rdExportSelected.Location = new System.Drawing.Point(170, 22);
            this.rdExportSelected.Name = StringTable.yubJ00A3L9(27278);
            this.rdExportSelected.Size = new System.Drawing.Size(146, 17);
            this.rdExportSelected.TabIndex = 0;
            this.rdExportSelected.Text = StringTable.yubJ00A3L9(27310);
            this.rdExportSelected.UseVisualStyleBackColor = true;
            this.rdExportSelected.CheckedChanged += new System.EventHandler(this.rdExportSelected_CheckedChanged);
            // 
            // RightExportItems
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.BackgroundImage = global::TalteLio.Properties.Resources.BitmapResource04();
            this.ClientSize = new System.Drawing.Size(479, 466);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.linkLabel4);
            this.Controls.Add(this.linkLabel2);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.linkLabel3);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnConvert);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.yubJ00A3L9(4388))));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringTable.yubJ00A3L9(27360);
            this.SizeGripStyle = SizeGripStyle.Show;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = StringTable.yubJ00A3L9(27396);
            this.Load += new System.EventHandler(this.RightExportItems_Load);
            this.FormClosing += new FormClosingEventHandler(this.RightExportItems_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
