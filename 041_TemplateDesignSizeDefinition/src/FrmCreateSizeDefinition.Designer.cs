namespace TemplateDesign.SizeDefinition
{
    partial class FrmCreateSizeDefinition
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCreateSizeDefinition));
            this.lbl_modelFileName = new System.Windows.Forms.Label();
            this.dgv_SizeDefinitionList = new System.Windows.Forms.DataGridView();
            this.col_Output = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col_SizeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_DispSizeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_SetValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_EvaluationValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_Save = new System.Windows.Forms.Button();
            this.btn_AllChk = new System.Windows.Forms.Button();
            this.btn_AllRelease = new System.Windows.Forms.Button();
            this.btn_close = new System.Windows.Forms.Button();
            this.txt_modelFileName = new System.Windows.Forms.TextBox();
            this.txt_modelId = new System.Windows.Forms.TextBox();
            this.lbl_modelId = new System.Windows.Forms.Label();
            this.txt_filePath = new System.Windows.Forms.TextBox();
            this.lbl_filePath = new System.Windows.Forms.Label();
            this.btn_Reference = new System.Windows.Forms.Button();
            this.btn_Clear = new System.Windows.Forms.Button();
            this.lbl_PredefinedColor = new System.Windows.Forms.Label();
            this.lbl_Predefined = new System.Windows.Forms.Label();
            this.fbd = new System.Windows.Forms.FolderBrowserDialog();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_SizeDefinitionList)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_modelFileName
            // 
            this.lbl_modelFileName.AutoSize = true;
            this.lbl_modelFileName.Location = new System.Drawing.Point(21, 19);
            this.lbl_modelFileName.Name = "lbl_modelFileName";
            this.lbl_modelFileName.Size = new System.Drawing.Size(80, 12);
            this.lbl_modelFileName.TabIndex = 1;
            this.lbl_modelFileName.Text = "モデルファイル名";
            // 
            // dgv_SizeDefinitionList
            // 
            this.dgv_SizeDefinitionList.AllowUserToAddRows = false;
            this.dgv_SizeDefinitionList.AllowUserToResizeRows = false;
            this.dgv_SizeDefinitionList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv_SizeDefinitionList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_SizeDefinitionList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_SizeDefinitionList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_SizeDefinitionList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_Output,
            this.col_SizeName,
            this.col_DispSizeName,
            this.col_SetValue,
            this.col_EvaluationValue});
            this.dgv_SizeDefinitionList.Location = new System.Drawing.Point(23, 128);
            this.dgv_SizeDefinitionList.MultiSelect = false;
            this.dgv_SizeDefinitionList.Name = "dgv_SizeDefinitionList";
            this.dgv_SizeDefinitionList.RowHeadersVisible = false;
            this.dgv_SizeDefinitionList.RowTemplate.Height = 21;
            this.dgv_SizeDefinitionList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_SizeDefinitionList.Size = new System.Drawing.Size(668, 246);
            this.dgv_SizeDefinitionList.TabIndex = 3;
            this.dgv_SizeDefinitionList.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_SizeDefinitionList_CellValueChanged);
            this.dgv_SizeDefinitionList.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_SizeDefinitionList_RowEnter);
            // 
            // col_Output
            // 
            this.col_Output.HeaderText = "出力";
            this.col_Output.Name = "col_Output";
            this.col_Output.Width = 60;
            // 
            // col_SizeName
            // 
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            this.col_SizeName.DefaultCellStyle = dataGridViewCellStyle2;
            this.col_SizeName.HeaderText = "寸法名";
            this.col_SizeName.Name = "col_SizeName";
            this.col_SizeName.ReadOnly = true;
            this.col_SizeName.Width = 150;
            // 
            // col_DispSizeName
            // 
            this.col_DispSizeName.HeaderText = "表示寸法名";
            this.col_DispSizeName.Name = "col_DispSizeName";
            this.col_DispSizeName.Width = 150;
            // 
            // col_SetValue
            // 
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            this.col_SetValue.DefaultCellStyle = dataGridViewCellStyle3;
            this.col_SetValue.HeaderText = "設定値";
            this.col_SetValue.Name = "col_SetValue";
            this.col_SetValue.ReadOnly = true;
            this.col_SetValue.Width = 150;
            // 
            // col_EvaluationValue
            // 
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            this.col_EvaluationValue.DefaultCellStyle = dataGridViewCellStyle4;
            this.col_EvaluationValue.HeaderText = "評価値";
            this.col_EvaluationValue.Name = "col_EvaluationValue";
            this.col_EvaluationValue.ReadOnly = true;
            this.col_EvaluationValue.Width = 150;
            // 
            // btn_Save
            // 
            this.btn_Save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Save.Location = new System.Drawing.Point(535, 389);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(75, 30);
            this.btn_Save.TabIndex = 4;
            this.btn_Save.Text = "保存";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // btn_AllChk
            // 
            this.btn_AllChk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_AllChk.Location = new System.Drawing.Point(23, 389);
            this.btn_AllChk.Name = "btn_AllChk";
            this.btn_AllChk.Size = new System.Drawing.Size(51, 30);
            this.btn_AllChk.TabIndex = 5;
            this.btn_AllChk.Text = "全選択";
            this.btn_AllChk.UseVisualStyleBackColor = true;
            this.btn_AllChk.Click += new System.EventHandler(this.btn_AllChk_Click);
            // 
            // btn_AllRelease
            // 
            this.btn_AllRelease.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_AllRelease.Location = new System.Drawing.Point(80, 389);
            this.btn_AllRelease.Name = "btn_AllRelease";
            this.btn_AllRelease.Size = new System.Drawing.Size(51, 30);
            this.btn_AllRelease.TabIndex = 6;
            this.btn_AllRelease.Text = "全解除";
            this.btn_AllRelease.UseVisualStyleBackColor = true;
            this.btn_AllRelease.Click += new System.EventHandler(this.btn_AllRelease_Click);
            // 
            // btn_close
            // 
            this.btn_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_close.Location = new System.Drawing.Point(616, 389);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(75, 30);
            this.btn_close.TabIndex = 10;
            this.btn_close.Text = "閉じる";
            this.btn_close.UseVisualStyleBackColor = true;
            this.btn_close.Click += new System.EventHandler(this.btn_Exit_Click);
            // 
            // txt_modelFileName
            // 
            this.txt_modelFileName.BackColor = System.Drawing.SystemColors.Window;
            this.txt_modelFileName.Location = new System.Drawing.Point(107, 16);
            this.txt_modelFileName.Name = "txt_modelFileName";
            this.txt_modelFileName.ReadOnly = true;
            this.txt_modelFileName.Size = new System.Drawing.Size(250, 19);
            this.txt_modelFileName.TabIndex = 11;
            // 
            // txt_modelId
            // 
            this.txt_modelId.BackColor = System.Drawing.SystemColors.Window;
            this.txt_modelId.Location = new System.Drawing.Point(107, 42);
            this.txt_modelId.Name = "txt_modelId";
            this.txt_modelId.ReadOnly = true;
            this.txt_modelId.Size = new System.Drawing.Size(250, 19);
            this.txt_modelId.TabIndex = 12;
            // 
            // lbl_modelId
            // 
            this.lbl_modelId.AutoSize = true;
            this.lbl_modelId.Location = new System.Drawing.Point(21, 45);
            this.lbl_modelId.Name = "lbl_modelId";
            this.lbl_modelId.Size = new System.Drawing.Size(45, 12);
            this.lbl_modelId.TabIndex = 13;
            this.lbl_modelId.Text = "モデルID";
            // 
            // txt_filePath
            // 
            this.txt_filePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_filePath.BackColor = System.Drawing.SystemColors.Window;
            this.txt_filePath.Location = new System.Drawing.Point(107, 67);
            this.txt_filePath.Name = "txt_filePath";
            this.txt_filePath.ReadOnly = true;
            this.txt_filePath.Size = new System.Drawing.Size(522, 19);
            this.txt_filePath.TabIndex = 14;
            // 
            // lbl_filePath
            // 
            this.lbl_filePath.AutoSize = true;
            this.lbl_filePath.Location = new System.Drawing.Point(21, 70);
            this.lbl_filePath.Name = "lbl_filePath";
            this.lbl_filePath.Size = new System.Drawing.Size(63, 12);
            this.lbl_filePath.TabIndex = 15;
            this.lbl_filePath.Text = "定義ファイル";
            // 
            // btn_Reference
            // 
            this.btn_Reference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Reference.Location = new System.Drawing.Point(635, 65);
            this.btn_Reference.Name = "btn_Reference";
            this.btn_Reference.Size = new System.Drawing.Size(56, 23);
            this.btn_Reference.TabIndex = 16;
            this.btn_Reference.Text = "参照";
            this.btn_Reference.UseVisualStyleBackColor = true;
            this.btn_Reference.Click += new System.EventHandler(this.btn_Reference_Click);
            // 
            // btn_Clear
            // 
            this.btn_Clear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Clear.Location = new System.Drawing.Point(137, 389);
            this.btn_Clear.Name = "btn_Clear";
            this.btn_Clear.Size = new System.Drawing.Size(113, 30);
            this.btn_Clear.TabIndex = 18;
            this.btn_Clear.Text = "初期状態に戻す";
            this.btn_Clear.UseVisualStyleBackColor = true;
            this.btn_Clear.Click += new System.EventHandler(this.btn_Clear_Click);
            // 
            // lbl_PredefinedColor
            // 
            this.lbl_PredefinedColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_PredefinedColor.AutoSize = true;
            this.lbl_PredefinedColor.BackColor = System.Drawing.Color.Yellow;
            this.lbl_PredefinedColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_PredefinedColor.Location = new System.Drawing.Point(469, 102);
            this.lbl_PredefinedColor.Name = "lbl_PredefinedColor";
            this.lbl_PredefinedColor.Size = new System.Drawing.Size(31, 14);
            this.lbl_PredefinedColor.TabIndex = 17;
            this.lbl_PredefinedColor.Text = "\u3000\u3000\u3000";
            // 
            // lbl_Predefined
            // 
            this.lbl_Predefined.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_Predefined.AutoSize = true;
            this.lbl_Predefined.Location = new System.Drawing.Point(503, 103);
            this.lbl_Predefined.Name = "lbl_Predefined";
            this.lbl_Predefined.Size = new System.Drawing.Size(52, 12);
            this.lbl_Predefined.TabIndex = 19;
            this.lbl_Predefined.Text = "定義済み";
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewTextBoxColumn1.HeaderText = "寸法名";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 150;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "表示寸法名";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Width = 150;
            // 
            // dataGridViewTextBoxColumn3
            // 
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewTextBoxColumn3.HeaderText = "設定値";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Width = 150;
            // 
            // dataGridViewTextBoxColumn4
            // 
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewTextBoxColumn4.HeaderText = "評価値";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Width = 150;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(598, 103);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 12);
            this.label1.TabIndex = 21;
            this.label1.Text = "ファイルにのみ定義";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.SystemColors.ControlLight;
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Location = new System.Drawing.Point(561, 102);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 14);
            this.label2.TabIndex = 20;
            this.label2.Text = "\u3000\u3000\u3000";
            // 
            // FrmCreateSizeDefinition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(717, 434);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbl_Predefined);
            this.Controls.Add(this.lbl_PredefinedColor);
            this.Controls.Add(this.btn_Clear);
            this.Controls.Add(this.btn_Reference);
            this.Controls.Add(this.lbl_filePath);
            this.Controls.Add(this.txt_filePath);
            this.Controls.Add(this.lbl_modelId);
            this.Controls.Add(this.txt_modelId);
            this.Controls.Add(this.txt_modelFileName);
            this.Controls.Add(this.btn_close);
            this.Controls.Add(this.btn_AllRelease);
            this.Controls.Add(this.btn_AllChk);
            this.Controls.Add(this.btn_Save);
            this.Controls.Add(this.dgv_SizeDefinitionList);
            this.Controls.Add(this.lbl_modelFileName);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCreateSizeDefinition";
            this.Text = "寸法定義作成・編集";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmCreateSizeDefinition_FormClosing);
            this.Load += new System.EventHandler(this.FrmCreateSizeDefinition_Load);
            this.Shown += new System.EventHandler(this.FrmCreateSizeDefinition_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_SizeDefinitionList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lbl_modelFileName;
        private System.Windows.Forms.DataGridView dgv_SizeDefinitionList;
        private System.Windows.Forms.Button btn_Save;
        private System.Windows.Forms.Button btn_AllChk;
        private System.Windows.Forms.Button btn_AllRelease;
        private System.Windows.Forms.Button btn_close;
        private System.Windows.Forms.TextBox txt_modelFileName;
        private System.Windows.Forms.TextBox txt_modelId;
        private System.Windows.Forms.Label lbl_modelId;
        private System.Windows.Forms.TextBox txt_filePath;
        private System.Windows.Forms.Label lbl_filePath;
        private System.Windows.Forms.Button btn_Reference;
        private System.Windows.Forms.Button btn_Clear;
        private System.Windows.Forms.Label lbl_PredefinedColor;
        private System.Windows.Forms.Label lbl_Predefined;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.FolderBrowserDialog fbd;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col_Output;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_SizeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_DispSizeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_SetValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_EvaluationValue;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
    }
}
