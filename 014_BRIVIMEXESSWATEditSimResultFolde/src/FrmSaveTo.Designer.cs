namespace BRIVIMEX.ES.SWAT.EditSimResultFolder
{
    partial class FrmSaveTo
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.lblOldFolder = new System.Windows.Forms.Label();
            this.txtOldFolder = new System.Windows.Forms.TextBox();
            this.lblNewFolder = new System.Windows.Forms.Label();
            this.txtNewFolder = new System.Windows.Forms.TextBox();
            this.btnRefTo = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.fbdTarget = new System.Windows.Forms.FolderBrowserDialog();
            this.SuspendLayout();
            // 
            // lblOldFolder
            // 
            this.lblOldFolder.Location = new System.Drawing.Point(12, 15);
            this.lblOldFolder.Name = "lblOldFolder";
            this.lblOldFolder.Size = new System.Drawing.Size(60, 16);
            this.lblOldFolder.Text = "変更前";
            // 
            // txtOldFolder
            // 
            this.txtOldFolder.Location = new System.Drawing.Point(78, 12);
            this.txtOldFolder.Name = "txtOldFolder";
            this.txtOldFolder.ReadOnly = true;
            this.txtOldFolder.Size = new System.Drawing.Size(380, 19);
            this.txtOldFolder.TabStop = false;
            // 
            // lblNewFolder
            // 
            this.lblNewFolder.Location = new System.Drawing.Point(12, 43);
            this.lblNewFolder.Name = "lblNewFolder";
            this.lblNewFolder.Size = new System.Drawing.Size(60, 16);
            this.lblNewFolder.Text = "変更後";
            // 
            // txtNewFolder
            // 
            this.txtNewFolder.BackColor = System.Drawing.SystemColors.Window;
            this.txtNewFolder.Location = new System.Drawing.Point(78, 40);
            this.txtNewFolder.Name = "txtNewFolder";
            this.txtNewFolder.ReadOnly = true;
            this.txtNewFolder.Size = new System.Drawing.Size(344, 19);
            this.txtNewFolder.TabStop = false;
            // 
            // btnRefTo
            // 
            this.btnRefTo.Location = new System.Drawing.Point(428, 38);
            this.btnRefTo.Name = "btnRefTo";
            this.btnRefTo.Size = new System.Drawing.Size(30, 23);
            this.btnRefTo.Text = "...";
            this.btnRefTo.UseVisualStyleBackColor = true;
            this.btnRefTo.Click += new System.EventHandler(this.btnRefTo_Click);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(292, 74);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 26);
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(378, 74);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 26);
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FrmSaveTo
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(470, 112);
            this.Controls.Add(this.lblOldFolder);
            this.Controls.Add(this.txtOldFolder);
            this.Controls.Add(this.lblNewFolder);
            this.Controls.Add(this.txtNewFolder);
            this.Controls.Add(this.btnRefTo);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSaveTo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "結果の保存先の変更";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FrmSaveTo_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblOldFolder;
        public System.Windows.Forms.TextBox txtOldFolder;
        private System.Windows.Forms.Label lblNewFolder;
        public System.Windows.Forms.TextBox txtNewFolder;
        private System.Windows.Forms.Button btnRefTo;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.FolderBrowserDialog fbdTarget;
    }
}
