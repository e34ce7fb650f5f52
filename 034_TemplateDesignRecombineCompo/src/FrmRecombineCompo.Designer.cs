namespace TemplateDesign.RecombineCompo
{
    partial class FrmRecombineCompo
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRecombineCompo));
            this.btn_Close = new System.Windows.Forms.Button();
            this.btn_Set = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.Column3 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.btn_DeleteRow = new System.Windows.Forms.Button();
            this.btn_AddRow = new System.Windows.Forms.Button();
            this.tgv_CompTree = new AdvancedDataGridView.TreeGridView();
            this.Column1 = new AdvancedDataGridView.TreeGridColumn();
            this.col_BeforeConf = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Process = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.col_AfterConf = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.col_filePath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_OrgConf = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Component = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.tgv_CompTree)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_Close
            // 
            this.btn_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Close.Location = new System.Drawing.Point(591, 335);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(75, 30);
            this.btn_Close.TabIndex = 2;
            this.btn_Close.Text = "閉じる";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Set.Location = new System.Drawing.Point(510, 335);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(75, 30);
            this.btn_Set.TabIndex = 3;
            this.btn_Set.Text = "設定完了";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "【部品構成】";
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Column3";
            this.Column3.Name = "Column3";
            // 
            // btn_DeleteRow
            // 
            this.btn_DeleteRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_DeleteRow.Location = new System.Drawing.Point(104, 335);
            this.btn_DeleteRow.Name = "btn_DeleteRow";
            this.btn_DeleteRow.Size = new System.Drawing.Size(75, 30);
            this.btn_DeleteRow.TabIndex = 5;
            this.btn_DeleteRow.Text = "行削除";
            this.btn_DeleteRow.UseVisualStyleBackColor = true;
            this.btn_DeleteRow.Click += new System.EventHandler(this.btn_DeleteRow_Click);
            // 
            // btn_AddRow
            // 
            this.btn_AddRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_AddRow.Location = new System.Drawing.Point(23, 335);
            this.btn_AddRow.Name = "btn_AddRow";
            this.btn_AddRow.Size = new System.Drawing.Size(75, 30);
            this.btn_AddRow.TabIndex = 6;
            this.btn_AddRow.Text = "行追加";
            this.btn_AddRow.UseVisualStyleBackColor = true;
            this.btn_AddRow.Click += new System.EventHandler(this.btn_AddRow_Click);
            // 
            // tgv_CompTree
            // 
            this.tgv_CompTree.AllowUserToAddRows = false;
            this.tgv_CompTree.AllowUserToDeleteRows = false;
            this.tgv_CompTree.AllowUserToResizeRows = false;
            this.tgv_CompTree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.tgv_CompTree.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.tgv_CompTree.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tgv_CompTree.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.col_BeforeConf,
            this.col_Process,
            this.Column6,
            this.Column8,
            this.col_AfterConf,
            this.col_filePath,
            this.col_OrgConf,
            this.col_Component});
            this.tgv_CompTree.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.tgv_CompTree.ImageList = null;
            this.tgv_CompTree.Location = new System.Drawing.Point(23, 34);
            this.tgv_CompTree.Name = "tgv_CompTree";
            this.tgv_CompTree.RowHeadersVisible = false;
            this.tgv_CompTree.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.tgv_CompTree.Size = new System.Drawing.Size(643, 290);
            this.tgv_CompTree.TabIndex = 0;
            this.tgv_CompTree.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.tgv_CompTree_CellContentClick);
            this.tgv_CompTree.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.tgv_CompTree_CellEndEdit);
            this.tgv_CompTree.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.tgv_CompTree_CellEnter);
            this.tgv_CompTree.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
            this.tgv_CompTree.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.tgv_CompTree_CellValidating);
            this.tgv_CompTree.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.tgv_CompTree_EditingControlShowing);
            // 
            // Column1
            // 
            this.Column1.DefaultNodeImage = null;
            this.Column1.HeaderText = "構成部品";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column1.Width = 200;
            // 
            // col_BeforeConf
            // 
            this.col_BeforeConf.HeaderText = "コンフィギュレーション";
            this.col_BeforeConf.Name = "col_BeforeConf";
            this.col_BeforeConf.ReadOnly = true;
            this.col_BeforeConf.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col_BeforeConf.Width = 110;
            // 
            // col_Process
            // 
            this.col_Process.HeaderText = "処理";
            this.col_Process.Items.AddRange(new object[] {
            "",
            "参照切替",
            "置換",
            "削除"});
            this.col_Process.Name = "col_Process";
            this.col_Process.Width = 80;
            // 
            // Column6
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column6.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column6.HeaderText = "ファイル";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column6.Width = 110;
            // 
            // Column8
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.NullValue = "...";
            this.Column8.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column8.HeaderText = "";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column8.Text = "...";
            this.Column8.Width = 20;
            // 
            // col_AfterConf
            // 
            this.col_AfterConf.HeaderText = "コンフィギュレーション";
            this.col_AfterConf.Name = "col_AfterConf";
            this.col_AfterConf.Width = 110;
            // 
            // col_filePath
            // 
            this.col_filePath.HeaderText = "ファイルパス";
            this.col_filePath.Name = "col_filePath";
            this.col_filePath.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col_filePath.Visible = false;
            // 
            // col_OrgConf
            // 
            this.col_OrgConf.HeaderText = "元のコンフィギュレーション";
            this.col_OrgConf.Name = "col_OrgConf";
            this.col_OrgConf.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col_OrgConf.Visible = false;
            // 
            // col_Component
            // 
            this.col_Component.HeaderText = "構成情報";
            this.col_Component.Name = "col_Component";
            this.col_Component.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col_Component.Visible = false;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Column2";
            this.Column2.Name = "Column2";
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // FrmRecombineCompo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(690, 377);
            this.Controls.Add(this.btn_AddRow);
            this.Controls.Add(this.btn_DeleteRow);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_Set);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.tgv_CompTree);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmRecombineCompo";
            this.Text = "構成部品組み換え";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmRecombineCompo_FormClosing);
            this.Load += new System.EventHandler(this.FrmRecombineCompo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tgv_CompTree)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private AdvancedDataGridView.TreeGridView tgv_CompTree;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.Button btn_Set;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewComboBoxColumn Column3;
        private System.Windows.Forms.Button btn_DeleteRow;
        private System.Windows.Forms.Button btn_AddRow;
        private AdvancedDataGridView.TreeGridColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_BeforeConf;
        private System.Windows.Forms.DataGridViewComboBoxColumn col_Process;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewButtonColumn Column8;
        private System.Windows.Forms.DataGridViewComboBoxColumn col_AfterConf;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_filePath;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_OrgConf;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Component;
    }
}
