/*
 * A modal folder-path picker for changing one path. The caller sets NewPath, which fills both the
 * read-only old box and the new box. The caller also sets TopPath, shows the form, and reads
 * NewPath back when DialogResult is OK. The folder button opens a browser that starts at the old
 * path. OK passes the chosen path and _topPath to Common.ClassCheck.FilePathCheck, and the form
 * closes only if that check passes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace BRIVIMEX.ES.SWAT.SimilarCopy
{
    public class FilePathReplace : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set only through TopPath; if the caller never sets it, null goes to FilePathCheck.
        /// </summary>
        private string _topPath;

        private System.ComponentModel.IContainer components;
        private Label label1;
        private TextBox txtOldFilePath;
        /// <summary>
        /// Read-only, so the folder browser is the only way the user can change it.
        /// </summary>
        private TextBox txtNewFilePath;
        private Label label2;
        private Button btnOK;
        private Button btnCancel;
        private Button btnFolder;

        public FilePathReplace()
        {
            InitializeComponent();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string path = txtNewFilePath.Text;

            //チェックロジック
            if (Common.ClassCheck.FilePathCheck(ref path, _topPath))
            {
                // FilePathCheck takes the path by ref and may change it, so the checked value is
                // written back for NewPath to return.
                txtNewFilePath.Text = path;
                DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                // On failure the form stays open so the user can pick again.
                txtNewFilePath.Focus();
            }
        }

        private void btnFolder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();

            dlg.Description = Properties.Resources.DLG_004;
            dlg.RootFolder = System.Environment.SpecialFolder.Desktop;

            // With no old path, the browser starts at the C: drive root instead.
            if (txtOldFilePath.Text == string.Empty)
            {
                dlg.SelectedPath = "C:\\";
            }
            else
            {
                dlg.SelectedPath = txtOldFilePath.Text;
            }
            dlg.ShowNewFolderButton = true;

            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                txtNewFilePath.Text = dlg.SelectedPath;
            }
        }

        public string NewPath
        {
            get{ return txtNewFilePath.Text; }
            // The setter fills both boxes, while the getter reads only the new box, so an
            // unchanged dialog returns the value it was given.
            set
            {
                txtOldFilePath.Text = value;
                txtNewFilePath.Text = value;
            }
        }

        public string TopPath
        {
            set { _topPath = value; }
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilePathReplace));
            this.label1 = new System.Windows.Forms.Label();
            this.txtOldFilePath = new System.Windows.Forms.TextBox();
            this.txtNewFilePath = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnFolder = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtOldFilePath
            // 
            resources.ApplyResources(this.txtOldFilePath, "txtOldFilePath");
            this.txtOldFilePath.Name = "txtOldFilePath";
            this.txtOldFilePath.ReadOnly = true;
            this.txtOldFilePath.TabStop = false;
            // 
            // txtNewFilePath
            // 
            resources.ApplyResources(this.txtNewFilePath, "txtNewFilePath");
            this.txtNewFilePath.Name = "txtNewFilePath";
            this.txtNewFilePath.ReadOnly = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnFolder
            // 
            resources.ApplyResources(this.btnFolder, "btnFolder");
            this.btnFolder.Name = "btnFolder";
            this.btnFolder.UseVisualStyleBackColor = true;
            this.btnFolder.Click += new System.EventHandler(this.btnFolder_Click);
            // 
            // FilePathReplace
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnFolder);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtNewFilePath);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtOldFilePath);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FilePathReplace";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
    }
}
