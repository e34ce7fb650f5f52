namespace TemplateDesign.ChangeSize
{
    partial class Frm_changeSize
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_changeSize));
            this.btn_Enter = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.dgv_DimensionList = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.trv_CompTree = new System.Windows.Forms.TreeView();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btn_Ref = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_DefFilePath = new System.Windows.Forms.TextBox();
            this.button_Import = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_DimensionList)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_Enter
            // 
            this.btn_Enter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Enter.Location = new System.Drawing.Point(502, 353);
            this.btn_Enter.Name = "btn_Enter";
            this.btn_Enter.Size = new System.Drawing.Size(75, 30);
            this.btn_Enter.TabIndex = 8;
            this.btn_Enter.Text = "設定完了";
            this.btn_Enter.UseVisualStyleBackColor = true;
            this.btn_Enter.Click += new System.EventHandler(this.btn_Enter_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Cancel.Location = new System.Drawing.Point(583, 353);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 30);
            this.btn_Cancel.TabIndex = 9;
            this.btn_Cancel.Text = "閉じる";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // dgv_DimensionList
            // 
            this.dgv_DimensionList.AllowUserToAddRows = false;
            this.dgv_DimensionList.AllowUserToDeleteRows = false;
            this.dgv_DimensionList.AllowUserToResizeRows = false;
            this.dgv_DimensionList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv_DimensionList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_DimensionList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3});
            this.dgv_DimensionList.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgv_DimensionList.Location = new System.Drawing.Point(259, 93);
            this.dgv_DimensionList.Name = "dgv_DimensionList";
            this.dgv_DimensionList.RowHeadersVisible = false;
            this.dgv_DimensionList.RowTemplate.Height = 21;
            this.dgv_DimensionList.Size = new System.Drawing.Size(399, 243);
            this.dgv_DimensionList.TabIndex = 7;
            this.dgv_DimensionList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_DimensionList_CellEndEdit);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "表示名";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 150;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "値(現在) ";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 120;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "値(変更後) ";
            this.Column3.Name = "Column3";
            this.Column3.Width = 120;
            // 
            // trv_CompTree
            // 
            this.trv_CompTree.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.trv_CompTree.Location = new System.Drawing.Point(22, 93);
            this.trv_CompTree.Name = "trv_CompTree";
            this.trv_CompTree.Size = new System.Drawing.Size(220, 243);
            this.trv_CompTree.TabIndex = 4;
            this.trv_CompTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.trv_CompTree_AfterSelect);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 74);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "【モデル構成】";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(257, 74);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "【寸法値】";
            // 
            // btn_Ref
            // 
            this.btn_Ref.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Ref.Location = new System.Drawing.Point(603, 33);
            this.btn_Ref.Name = "btn_Ref";
            this.btn_Ref.Size = new System.Drawing.Size(55, 23);
            this.btn_Ref.TabIndex = 2;
            this.btn_Ref.Text = "参照";
            this.btn_Ref.UseVisualStyleBackColor = true;
            this.btn_Ref.Click += new System.EventHandler(this.btn_Ref_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "【定義ファイル】";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(538, 74);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(120, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "※変更は数値のみ可能";
            // 
            // txt_DefFilePath
            // 
            this.txt_DefFilePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_DefFilePath.BackColor = System.Drawing.SystemColors.Window;
            this.txt_DefFilePath.Location = new System.Drawing.Point(21, 35);
            this.txt_DefFilePath.Name = "txt_DefFilePath";
            this.txt_DefFilePath.ReadOnly = true;
            this.txt_DefFilePath.Size = new System.Drawing.Size(578, 19);
            this.txt_DefFilePath.TabIndex = 10;
            // 
            // button_Import
            // 
            this.button_Import.Location = new System.Drawing.Point(20, 357);
            this.button_Import.Name = "button_Import";
            this.button_Import.Size = new System.Drawing.Size(75, 23);
            this.button_Import.TabIndex = 12;
            this.button_Import.Text = "インポート";
            this.button_Import.UseVisualStyleBackColor = true;
            this.button_Import.Click += new System.EventHandler(this.button_Import_Click);
            // 
            // Frm_changeSize
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(674, 397);
            this.Controls.Add(this.button_Import);
            this.Controls.Add(this.txt_DefFilePath);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btn_Ref);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.trv_CompTree);
            this.Controls.Add(this.dgv_DimensionList);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_Enter);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(50, 100);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(585, 340);
            this.Name = "Frm_changeSize";
            this.Text = "形状変更";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm_changeSize_FormClosing);
            this.Load += new System.EventHandler(this.Frm_changeSize_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_DimensionList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button btn_Enter;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.DataGridView dgv_DimensionList;
        private System.Windows.Forms.TreeView trv_CompTree;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btn_Ref;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txt_DefFilePath;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.Button button_Import;


    }
}
