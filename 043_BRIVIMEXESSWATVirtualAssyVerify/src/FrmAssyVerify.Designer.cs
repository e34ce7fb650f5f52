namespace BRIVIMEX.ES.SWAT.VirtualAssyVerify {
    partial class FrmAssyVerify {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent() {
            this.lblProc = new System.Windows.Forms.Label();
            this.dgvProc = new System.Windows.Forms.DataGridView();
            this.AmProcName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblComp = new System.Windows.Forms.Label();
            this.dgvComp = new System.Windows.Forms.DataGridView();
            this.AmCompName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AmCompStep = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnPlay = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvComp)).BeginInit();
            this.SuspendLayout();
            // 
            // lblProc
            // 
            this.lblProc.Location = new System.Drawing.Point(12, 9);
            this.lblProc.Size = new System.Drawing.Size(250, 18);
            this.lblProc.Text = "工程(上から 1, 2, 3 …)";
            // 
            // dgvProc
            // 
            this.dgvProc.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvProc.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.AmProcName });
            this.dgvProc.Location = new System.Drawing.Point(12, 30);
            this.dgvProc.Name = "dgvProc";
            this.dgvProc.Size = new System.Drawing.Size(250, 260);
            this.AmProcName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.AmProcName.HeaderText = "工程名";
            this.AmProcName.Name = "AmProcName";
            // 
            // lblComp
            // 
            this.lblComp.Location = new System.Drawing.Point(274, 9);
            this.lblComp.Size = new System.Drawing.Size(300, 18);
            this.lblComp.Text = "構成部品と組み付ける工程の番号";
            // 
            // dgvComp
            // 
            this.dgvComp.AllowUserToAddRows = false;
            this.dgvComp.AllowUserToDeleteRows = false;
            this.dgvComp.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvComp.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.AmCompName, this.AmCompStep });
            this.dgvComp.Location = new System.Drawing.Point(274, 30);
            this.dgvComp.Name = "dgvComp";
            this.dgvComp.RowHeadersVisible = false;
            this.dgvComp.Size = new System.Drawing.Size(300, 260);
            this.AmCompName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.AmCompName.HeaderText = "構成部品";
            this.AmCompName.Name = "AmCompName";
            this.AmCompName.ReadOnly = true;
            this.AmCompStep.HeaderText = "工程No";
            this.AmCompStep.Name = "AmCompStep";
            this.AmCompStep.Width = 70;
            // 
            // btnPlay
            // 
            this.btnPlay.Location = new System.Drawing.Point(418, 302);
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.Size = new System.Drawing.Size(75, 26);
            this.btnPlay.Text = "再生";
            this.btnPlay.UseVisualStyleBackColor = true;
            this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(499, 302);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 26);
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmAssyVerify
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(586, 340);
            this.Controls.Add(this.lblProc);
            this.Controls.Add(this.dgvProc);
            this.Controls.Add(this.lblComp);
            this.Controls.Add(this.dgvComp);
            this.Controls.Add(this.btnPlay);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAssyVerify";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "仮想組立検証";
            this.Load += new System.EventHandler(this.FrmAssyVerify_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvComp)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblProc;
        private System.Windows.Forms.DataGridView dgvProc;
        private System.Windows.Forms.DataGridViewTextBoxColumn AmProcName;
        private System.Windows.Forms.Label lblComp;
        private System.Windows.Forms.DataGridView dgvComp;
        private System.Windows.Forms.DataGridViewTextBoxColumn AmCompName;
        private System.Windows.Forms.DataGridViewTextBoxColumn AmCompStep;
        private System.Windows.Forms.Button btnPlay;
        private System.Windows.Forms.Button btnClose;
    }
}
