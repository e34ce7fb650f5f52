namespace TemplateDesign.ChangeStatus
{
    partial class Frm_changeStatus
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true、破棄しない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_changeStatus));
            this.btn_Enter = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.tgv_CompTree = new AdvancedDataGridView.TreeGridView();
            this.fileName = new AdvancedDataGridView.TreeGridColumn();
            this.suprression = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Display = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.tgv_CompTree)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_Enter
            // 
            this.btn_Enter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Enter.Location = new System.Drawing.Point(280, 374);
            this.btn_Enter.Name = "btn_Enter";
            this.btn_Enter.Size = new System.Drawing.Size(75, 30);
            this.btn_Enter.TabIndex = 1;
            this.btn_Enter.Text = "設定完了";
            this.btn_Enter.UseVisualStyleBackColor = true;
            this.btn_Enter.Click += new System.EventHandler(this.btn_Enter_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Cancel.Location = new System.Drawing.Point(361, 374);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 30);
            this.btn_Cancel.TabIndex = 2;
            this.btn_Cancel.Text = "閉じる";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "【変更ステータス】";
            // 
            // tgv_CompTree
            // 
            this.tgv_CompTree.AllowUserToAddRows = false;
            this.tgv_CompTree.AllowUserToDeleteRows = false;
            this.tgv_CompTree.AllowUserToResizeRows = false;
            this.tgv_CompTree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.tgv_CompTree.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.tgv_CompTree.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.fileName,
            this.suprression,
            this.Display});
            this.tgv_CompTree.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.tgv_CompTree.ImageList = null;
            this.tgv_CompTree.Location = new System.Drawing.Point(21, 35);
            this.tgv_CompTree.Name = "tgv_CompTree";
            this.tgv_CompTree.RowHeadersVisible = false;
            this.tgv_CompTree.Size = new System.Drawing.Size(415, 329);
            this.tgv_CompTree.TabIndex = 4;
            this.tgv_CompTree.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.tgv_CompTree_CellContentClick);
            // 
            // fileName
            // 
            this.fileName.DefaultNodeImage = null;
            this.fileName.HeaderText = "モデル名";
            this.fileName.Name = "fileName";
            this.fileName.ReadOnly = true;
            this.fileName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.fileName.Width = 250;
            // 
            // suprression
            // 
            this.suprression.FalseValue = "0";
            this.suprression.HeaderText = "抑制";
            this.suprression.Name = "suprression";
            this.suprression.TrueValue = "1";
            this.suprression.Width = 80;
            // 
            // Display
            // 
            this.Display.FalseValue = "0";
            this.Display.HeaderText = "表示";
            this.Display.Name = "Display";
            this.Display.TrueValue = "1";
            this.Display.Width = 80;
            // 
            // Frm_changeStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(466, 412);
            this.Controls.Add(this.tgv_CompTree);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_Enter);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_changeStatus";
            this.Text = "ステータス変更";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm_changeStatus_FormClosing);
            this.Load += new System.EventHandler(this.Frm_changeStatus_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tgv_CompTree)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btn_Enter;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Label label1;
        private AdvancedDataGridView.TreeGridView tgv_CompTree;
        private AdvancedDataGridView.TreeGridColumn fileName;
        private System.Windows.Forms.DataGridViewCheckBoxColumn suprression;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Display;
    }
}
