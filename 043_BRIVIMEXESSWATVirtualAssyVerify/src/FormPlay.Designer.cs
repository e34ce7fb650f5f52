namespace BRIVIMEX.ES.SWAT.VirtualAssyVerify {
    partial class FormPlay : System.Windows.Forms.Form {
        private System.Drawing.Color D_BACK_EXEC = System.Drawing.Color.Olive;
        private System.Drawing.Color D_BACK_NOLMAL = System.Drawing.Color.White;

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// Windows フォーム デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BRIVIMEX.ES.SWAT.VirtualAssyVerify.FormPlay));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvPlayPloc = new System.Windows.Forms.DataGridView();
            this.NUDTime = new System.Windows.Forms.NumericUpDown();
            this.btnplayend = new System.Windows.Forms.Button();
            this.btnplay = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.AmNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AmProcedure = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AmChkBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPlayPloc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDTime)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvPlayPloc
            // 
            resources.ApplyResources(this.dgvPlayPloc, "dgvPlayPloc");
            this.dgvPlayPloc.AllowUserToAddRows = false;
            this.dgvPlayPloc.AllowUserToDeleteRows = false;
            this.dgvPlayPloc.AllowUserToOrderColumns = true;
            this.dgvPlayPloc.AllowUserToResizeColumns = false;
            this.dgvPlayPloc.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvPlayPloc.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvPlayPloc.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPlayPloc.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.AmNo,
            this.AmProcedure,
            this.AmChkBox});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvPlayPloc.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvPlayPloc.MultiSelect = false;
            this.dgvPlayPloc.Name = "dgvPlayPloc";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvPlayPloc.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvPlayPloc.RowHeadersVisible = false;
            this.dgvPlayPloc.RowTemplate.Height = 21;
            this.dgvPlayPloc.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // NUDTime
            // 
            resources.ApplyResources(this.NUDTime, "NUDTime");
            this.NUDTime.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.NUDTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NUDTime.Name = "NUDTime";
            this.NUDTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // btnplayend
            // 
            resources.ApplyResources(this.btnplayend, "btnplayend");
            this.btnplayend.Name = "btnplayend";
            this.btnplayend.UseVisualStyleBackColor = true;
            this.btnplayend.Click += new System.EventHandler(this.btnplayend_Click);
            // 
            // btnplay
            // 
            resources.ApplyResources(this.btnplay, "btnplay");
            this.btnplay.Name = "btnplay";
            this.btnplay.UseVisualStyleBackColor = true;
            this.btnplay.Click += new System.EventHandler(this.btnplay_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // AmNo
            // 
            this.AmNo.FillWeight = 77.19299F;
            resources.ApplyResources(this.AmNo, "AmNo");
            this.AmNo.Name = "AmNo";
            this.AmNo.ReadOnly = true;
            this.AmNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // AmProcedure
            // 
            this.AmProcedure.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.AmProcedure.FillWeight = 158.5642F;
            resources.ApplyResources(this.AmProcedure, "AmProcedure");
            this.AmProcedure.Name = "AmProcedure";
            this.AmProcedure.ReadOnly = true;
            // 
            // AmChkBox
            // 
            this.AmChkBox.FillWeight = 64.24279F;
            resources.ApplyResources(this.AmChkBox, "AmChkBox");
            this.AmChkBox.Name = "AmChkBox";
            // 
            // FormPlay
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.NUDTime);
            this.Controls.Add(this.btnplayend);
            this.Controls.Add(this.btnplay);
            this.Controls.Add(this.dgvPlayPloc);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPlay";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormPlay_Closed);
            this.Load += new System.EventHandler(this.FormPlay_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPlayPloc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUDTime)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvPlayPloc;
        private System.Windows.Forms.DataGridViewTextBoxColumn AmNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn AmProcedure;
        private System.Windows.Forms.DataGridViewCheckBoxColumn AmChkBox;
        private System.Windows.Forms.NumericUpDown NUDTime;
        private System.Windows.Forms.Button btnplayend;
        private System.Windows.Forms.Button btnplay;
        private System.Windows.Forms.Label label1;
    }
}
