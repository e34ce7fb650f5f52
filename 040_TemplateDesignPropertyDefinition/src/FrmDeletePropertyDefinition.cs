/*
 * Loads a property definition XML file into XmlDefinitionFileInfo and lets the user mark whole
 * models and individual properties for deletion. The model grid lists model IDs, and picking a row
 * rebuilds the property grid for that model. Marks only hide rows and are recorded in delModelList
 * and delProperties, so the file is untouched until Save. Save removes the matching entries from
 * the loaded object and writes it back. changeFlg turns 1 on any mark and makes browsing or
 * closing ask for confirmation first.
 */
using System;
using System.IO;
using System.Windows.Forms;
using TemplateDesign.Common;
using TemplateDesign.PropertyDefinition.Properties;

using System.Collections.Generic;
namespace TemplateDesign.PropertyDefinition {
    public class FrmDeletePropertyDefinition : Form {
        /// <summary>
        /// Model grid column indexes: checkbox 0 and model ID 1, matching the order Column7 and
        /// Column6 are added in InitializeComponent.
        /// </summary>
        private const int D_IDX_MODEL_DEF_CHK = 0;
        private const int D_IDX_MODEL_DEF_MODEL_ID = 1;

        /// <summary>
        /// Property grid column indexes: checkbox, type and property name, matching Column1 to
        /// Column3.
        /// </summary>
        private const int D_IDX_PROPERTY_DEF_CHK = 0;
        private const int D_IDX_PROPERTY_DEF_TYPE = 1;
        private const int D_IDX_PROPERTY_DEF_PROPERTY_NAME = 2;

        /// <summary>
        /// Joins type and property name into one key, e.g. type "A" and name "B" give "A,B".
        /// Marking, redisplay and Save all build the key this same way, so they must stay in step.
        /// </summary>
        private const string D_DELIMITER = ",";  //区切り文字列

        Cls_IniInfo clsIniInfo;
        /// <summary>
        /// 1 after anything is marked. Set back to 0 after a successful save or when a new file is
        /// chosen.
        /// </summary>
        private int changeFlg;
        private String filePath;
        /// <summary>
        /// ID of the model whose properties are shown in the property grid. It is null before any
        /// selection and after browsing or reset.
        /// </summary>
        private String selModelId; //対象行変更前モデルID
        /// <summary>
        /// Each value holds "type,name" keys built with D_DELIMITER. The list objects are shared
        /// with delPropertyList, so appending through either one changes both.
        /// </summary>
        private Dictionary<String, List<String>> delProperties; //削除対象プロパティリスト(キー:モデルID)
        /// <summary>
        /// Model IDs hidden in the model grid and waiting for Save.
        /// </summary>
        private List<String> delModelList;
        /// <summary>
        /// Working reference that several handlers reassign. It points to the current model's list
        /// in delProperties or to a fresh empty list.
        /// </summary>
        private List<String> delPropertyList;
        /// <summary>
        /// Parsed file contents. Save edits this object in place before writing it out.
        /// </summary>
        private XmlDefinitionFileInfo propertyInfo = new XmlDefinitionFileInfo();

        //コンストラクタ
        public FrmDeletePropertyDefinition(Cls_IniInfo _clsIniInfo) {
            this.clsIniInfo = _clsIniInfo;
            this.delProperties = new Dictionary<String, List<String>>();
            this.delModelList = new List<String>();
            this.delPropertyList = new List<String>();
            InitializeComponent();
        }

        //ロード時イベント
        private void FrmDeletePropertyDefinition_Load(object sender, EventArgs e) {
            // プロパティ定義ファイルパス
            String propertyDefPath = Path.Combine(this.clsIniInfo._PropertyDefFilePath, "PropertyDefinitionFile.xml");
            // 定義ファイル
            this.txt_FilePath.Text = propertyDefPath;

            // The starting file is the fixed name PropertyDefinitionFile.xml inside the folder
            // from the ini settings.
            this.SetModelDefList();
        }

        //モデル定義リスト設定
        private void SetModelDefList() {
            // Replaced at once by the result of Load on the next line.
            this.propertyInfo = new XmlDefinitionFileInfo();
            this.propertyInfo = XmlDefinitionFileInfo.Load(this.txt_FilePath.Text);
            // When Load reports fileExistFlg 0, a message naming the path is shown and the grid is
            // left unfilled.
            if (this.propertyInfo.fileExistFlg == 0) {
                Cls_Message.ShowOKMessage(Resources.FRM_CREATE_PROPERTY_DEF, Resources.MSG_001 + "\n<" + this.txt_FilePath.Text + ">\n" + Resources.MSG_002);
                return;
            }

            // Rows follow file order, so grid row i shows models[i].
            List<XmlDefinitionFileInfo.Model> models = this.propertyInfo.Models;

            //行数設定
            this.dgv_ModelDef.RowCount = models.Count;

            //モデル定義グリッドビュー設定
            if (models != null) {
                // Only the ID cell is filled. The checkbox stays null, which Convert.ToBoolean
                // reads as false.
                for (int i = 0; i < models.Count; i++) {
                    //モデルID
                    this.dgv_ModelDef.Rows[i].Cells[D_IDX_MODEL_DEF_MODEL_ID].Value = models[i].ModelId;
                }
            }
        }

        //表示後イベント
        private void FrmDeletePropertyDefinition_Shown(object sender, EventArgs e) {
            // Starts with no model row selected. The CurrentCellChanged handler then sees no
            // current row and fills nothing.
            this.dgv_ModelDef.CurrentCell = null;
        }

        //「参照」ボタンイベント
        private void btn_Reference_Click(object sender, EventArgs e) {
            // With unsaved marks, choosing Cancel on the prompt skips the dialog and keeps
            // everything as it is.
            bool isShowDialog = true;
            //変更有無判定
            if (this.changeFlg == 1) {
                if (Cls_Message.ShowOKCancelMessage(Resources.FRM_CREATE_PROPERTY_DEF, Resources.MSG_003) == DialogResult.Cancel) {
                    isShowDialog = false;
                }
            }

            //ダイアログ表示
            if (isShowDialog) {
                String path = Path.GetDirectoryName(this.txt_FilePath.Text);
                this.fbd.SelectedPath = path;

                //ファイル選択ダイアログ
                OpenFileDialog dialog = new OpenFileDialog();
                //複数ファイル不可
                dialog.Multiselect = false;
                dialog.FileName = Path.GetFileName(this.txt_FilePath.Text);
                dialog.InitialDirectory = Path.GetDirectoryName(this.txt_FilePath.Text);
                // The filter only lists files named exactly PropertyDefinitionFile.xml.
                dialog.Filter = "プロパティ定義ファイル|PropertyDefinitionFile.xml";
                dialog.Title = "プロパティ定義ファイル選択";
                // All marks and the selection are dropped before the reload, because keys gathered
                // from the old file must not be applied to the new one.
                if (dialog.ShowDialog() == DialogResult.OK) {
                    //定義ファイルフルパス
                    this.txt_FilePath.Text = dialog.FileName;
                    //初期化
                    this.delProperties.Clear();
                    this.delModelList.Clear();
                    this.changeFlg = 0;
                    this.selModelId = null;
                    this.dgv_ModelDef.Rows.Clear();
                    this.dgv_PropertyDef.Rows.Clear();
                    //定義ファイルデータ読み込み
                    this.SetModelDefList();
                }
            }
        }

        //「モデル定義削除」ボタンイベント
        private void btn_DeleteModelDef_Click(object sender, EventArgs e) {
            // Number of rows newly marked by this click.
            int count = 0;
            //チェックONの行をチェック
            for (int i = 0; i < this.dgv_ModelDef.RowCount; i++) {
                //モデル定義削除チェック
                bool chkFlg = Convert.ToBoolean(this.dgv_ModelDef.Rows[i].Cells[D_IDX_MODEL_DEF_CHK].Value);
                // Hidden rows are skipped, so a model that is already marked is not added to
                // delModelList a second time.
                if (this.dgv_ModelDef.Rows[i].Visible == true) {
                    if (chkFlg == true) {
                        //現在選択行のチェックがONの場合
                        if (i == this.dgv_ModelDef.CurrentRow.Index) {
                            this.dgv_PropertyDef.Rows.Clear();
                        }

                        //モデル定義を非表示
                        this.dgv_ModelDef.Rows[i].Visible = false;
                        //削除モデルIDリスト
                        this.delModelList.Add((String)this.dgv_ModelDef.Rows[i].Cells[D_IDX_MODEL_DEF_MODEL_ID].Value);

                        //削除対象行数
                        count += 1;

                        //変更有判定
                        this.changeFlg = 1;
                    }
                }
            }
            // Nothing was checked, so only MSG_009 is shown.
            if (count == 0) {
                Cls_Message.ShowOKMessage(Resources.FRM_CREATE_PROPERTY_DEF, Resources.MSG_009);
                return;
            }
        }

        //「閉じる」ボタンイベント
        private void btn_Close_Click(object sender, EventArgs e) {
            this.Close();
        }

        //FormClosingイベント
        private void FrmDeletePropertyDefinition_FormClosing(object sender, FormClosingEventArgs e) {
            //編集中のセルを確定
            this.dgv_ModelDef.EndEdit();
            // Commits any cell still being edited before the unsaved-changes prompt. Choosing
            // Cancel keeps the form open.
            this.dgv_PropertyDef.EndEdit();

            //変更有無判定
            if (this.changeFlg == 1) {
                if (Cls_Message.ShowOKCancelMessage(Resources.FRM_DELETE_PROPERTY_DEF, Resources.MSG_007) == DialogResult.Cancel) {
                    e.Cancel = true;
                }
            }
        }

        //「プロパティ定義削除」ボタンイベント
        private void btn_DeletePropertyDef_Click(object sender, EventArgs e) {
            // Number of rows newly marked by this click.
            int count = 0;   //削除対象行数
            bool isCreate = false;

            //削除対象リスト確認
            this.delPropertyList = new List<String>();
            // With no model selected the property grid is empty, so count stays 0 and the method
            // returns before delProperties is used.
            if (this.selModelId != null) {
                if (this.delProperties.ContainsKey(this.selModelId) == true) {
                    // Reusing the existing list makes new keys add to earlier marks for the same
                    // model.
                    this.delPropertyList = this.delProperties[this.selModelId];       //現在のモデルの削除リスト取得
                } else {
                    //削除対象を新規作成
                    isCreate = true;
                }
            }

            //チェックONの行をチェック
            for (int i = 0; i < this.dgv_PropertyDef.RowCount; i++) {
                //プロパティ定義削除チェック
                bool chkFlg = Convert.ToBoolean(this.dgv_PropertyDef.Rows[i].Cells[D_IDX_PROPERTY_DEF_CHK].Value);
                // Hidden rows are skipped, so a key is not added twice.
                if (this.dgv_PropertyDef.Rows[i].Visible == true) {
                    if (chkFlg == true) {
                        //プロパティ定義種別
                        String modelKindName = (String)this.dgv_PropertyDef.Rows[i].Cells[D_IDX_PROPERTY_DEF_TYPE].Value;
                        //プロパティ名
                        String propertyName = (String)this.dgv_PropertyDef.Rows[i].Cells[D_IDX_PROPERTY_DEF_PROPERTY_NAME].Value;

                        //プロパティ定義を非表示
                        this.dgv_PropertyDef.Rows[i].Visible = false;
                        //削除プロパティ追加
                        this.delPropertyList.Add(modelKindName + D_DELIMITER + propertyName);

                        //削除対象行数
                        count += 1;

                        //変更有判定
                        this.changeFlg = 1;
                    }
                }
            }
            // Returns before registering anything, so an empty list is never added to
            // delProperties.
            if (count == 0) {
                Cls_Message.ShowOKMessage(Resources.FRM_CREATE_PROPERTY_DEF, Resources.MSG_009);
                return;
            }

            //変更リストにモデルが無かったら新規登録
            if (isCreate == true) {
                this.delProperties.Add(this.selModelId, this.delPropertyList);
            } else {
                //現在のモデルの削除リストの更新
                this.delProperties[this.selModelId] = this.delPropertyList;
            }
        }

        //「保存」ボタンイベント
        private void btn_Save_Click(object sender, EventArgs e) {
            //削除対象行なし
            if (this.delModelList.Count == 0 && this.delProperties.Count == 0) {
                Cls_Message.ShowOKMessage(Resources.FRM_CREATE_PROPERTY_DEF, Resources.MSG_006);
                return;
            }
            #region モデル定義
            //定義ファイルのモデル定義を削除する
            for (int i = this.propertyInfo.Models.Count - 1; i >= 0; i--) {
                XmlDefinitionFileInfo.Model model = this.propertyInfo.Models[i];
                //モデルID
                String modelId = model.ModelId;

                //消す
                if (this.delModelList.Contains(modelId) == true) {
                    // The property pass below still runs for a removed model, but it only edits
                    // that detached object.
                    this.propertyInfo.Models.Remove(model);
                }

                #region プロパティ定義
                //プロパティ定義も削除する
                if (this.delProperties.ContainsKey(modelId) == true) {
                    //消す対象リスト
                    this.delPropertyList = this.delProperties[modelId];

                    //定義ファイルのプロパティ定義を削除する
                    for (int j = model.Types.Count - 1; j >= 0; j--) {
                        XmlDefinitionFileInfo.Type type = model.Types[j];
                        String typeName = type.PropertyType;
                        for (int k = type.Properties.Count - 1; k >= 0; k--) {
                            XmlDefinitionFileInfo.Property property = type.Properties[k];
                            String propertyName = property.PropertyName;
                            // Matches the key exactly as the property grid handler built it from
                            // type and name.
                            if (this.delPropertyList.Contains(typeName + D_DELIMITER + propertyName) == true) {
                                type.Properties.Remove(property);
                            }
                        }
                    }
                }
                #endregion
            }
            #endregion

            //XMLファイル更新
            if (XmlDefinitionFileInfo.Save(propertyInfo) == true) {
                this.delProperties.Clear();
                this.delModelList.Clear();

                this.changeFlg = 0;

                Cls_Message.ShowOKMessage(Resources.FRM_CREATE_PROPERTY_DEF, Resources.MSG_004);
            } else {
                Cls_Message.ShowOKMessage(Resources.FRM_CREATE_PROPERTY_DEF, Resources.MSG_005);
                return;
            }
        }

        //プロパティ定義対象行変更イベント
        private void dgv_ModelDef_CurrentCellChanged(object sender, EventArgs e) {
            //選択行がNUllでない場合
            if (this.dgv_ModelDef.CurrentRow != null) {
                // Index of the next property grid row to fill. Only properties that are not marked
                // are written.
                int rowIndex = 0;

                String modelKindName = null;    //プロパティ定義種別
                String propertyName = null;     //プロパティ名

                //削除対象リスト確認
                this.delPropertyList = new List<String>();

                //プロパティ定義クリア
                this.dgv_PropertyDef.Rows.Clear();

                //新規選択行のモデルIDを取得
                this.selModelId = (String)this.dgv_ModelDef.CurrentRow.Cells[D_IDX_MODEL_DEF_MODEL_ID].Value;
                //モデル定義
                XmlDefinitionFileInfo.Model selModel = this.propertyInfo.GetDefByModelId(this.selModelId);
                // If no model has this ID, the property grid stays empty.
                if (selModel != null) {
                    //プロパティ定義設定
                    List<XmlDefinitionFileInfo.Type> types = selModel.Types;
                    //プロパティ定義数カウント
                    int cnt = 0;
                    // Total number of properties across all types of the model.
                    for (int i = 0; i < types.Count; i++) {
                        cnt += types[i].Properties.Count;
                    }

                    //削除登録済みのプロパティ定義数
                    int delCount = 0;
                    if (this.delProperties.ContainsKey(this.selModelId) == true) {
                        this.delPropertyList = this.delProperties[this.selModelId];
                        delCount = this.delPropertyList.Count;
                    }
                    //行数設定
                    this.dgv_PropertyDef.RowCount = cnt - delCount;

                    //プロパティ定義ループ
                    for (int i = 0; i < types.Count; i++) {
                        //プロパティ定義種類
                        modelKindName = types[i].PropertyType;
                        List<XmlDefinitionFileInfo.Property> properties = types[i].Properties;
                        for (int j = 0; j < properties.Count; j++) {
                            //プロパティ名
                            propertyName = properties[j].PropertyName;

                            //削除リストに存在しない場合、表示
                            if (this.delPropertyList.IndexOf(modelKindName + D_DELIMITER + propertyName) == -1) {
                                //プロパティ定義
                                this.dgv_PropertyDef.Rows[rowIndex].Cells[D_IDX_PROPERTY_DEF_TYPE].Value = modelKindName;
                                //プロパティ名
                                this.dgv_PropertyDef.Rows[rowIndex].Cells[D_IDX_PROPERTY_DEF_PROPERTY_NAME].Value = propertyName;

                                //次行
                                rowIndex += 1;
                            }
                        }
                    }
                }
            }
            // Runs whether or not a model row is current, so no property row starts selected.
            this.dgv_PropertyDef.CurrentCell = null;
        }

        //「初期状態に戻す」ボタンイベント
        private void btn_Reset_Click(object sender, EventArgs e) {
            // OK shows every model row again, unchecks them all, and discards all model and
            // property marks.
            if (Cls_Message.ShowOKCancelMessage(Resources.FRM_CREATE_PROPERTY_DEF, Resources.MSG_008) == DialogResult.OK) {

                //すべて再表示
                for (int i = 0; i < this.dgv_ModelDef.RowCount; i++) {
                    this.dgv_ModelDef.Rows[i].Visible = true;
                    //チェックボックスを全件OFFにする
                    this.dgv_ModelDef.Rows[i].Cells[D_IDX_MODEL_DEF_CHK].Value = false;
                }
                // Fires CurrentCellChanged with no current row, so the property grid is not
                // refilled before it is cleared below.
                this.dgv_ModelDef.CurrentCell = null;

                //初期化
                this.delProperties.Clear();
                this.delModelList.Clear();

                this.dgv_PropertyDef.Rows.Clear();
                this.selModelId = null;
            }
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// Standard designer disposal of the components container, followed by the base form.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. The order of Columns.AddRange for each grid fixes the D_IDX_
        /// column constants.
        /// </summary>
        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDeletePropertyDefinition));
            this.dgv_PropertyDef = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_DeletePropertyDef = new System.Windows.Forms.Button();
            this.btn_DeleteModelDef = new System.Windows.Forms.Button();
            this.btn_Close = new System.Windows.Forms.Button();
            this.txt_FilePath = new System.Windows.Forms.TextBox();
            this.lbl_FilePath = new System.Windows.Forms.Label();
            this.btn_Reference = new System.Windows.Forms.Button();
            this.btn_Reset = new System.Windows.Forms.Button();
            this.lbl_ModelDef = new System.Windows.Forms.Label();
            this.dgv_ModelDef = new System.Windows.Forms.DataGridView();
            this.Column7 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_Save = new System.Windows.Forms.Button();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fbd = new System.Windows.Forms.FolderBrowserDialog();
            this.grb_Model = new System.Windows.Forms.GroupBox();
            this.grb_Property = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_PropertyDef)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_ModelDef)).BeginInit();
            this.grb_Model.SuspendLayout();
            this.grb_Property.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgv_PropertyDef
            // 
            this.dgv_PropertyDef.AllowUserToAddRows = false;
            this.dgv_PropertyDef.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv_PropertyDef.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_PropertyDef.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_PropertyDef.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_PropertyDef.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3});
            this.dgv_PropertyDef.Location = new System.Drawing.Point(5, 17);
            this.dgv_PropertyDef.MultiSelect = false;
            this.dgv_PropertyDef.Name = "dgv_PropertyDef";
            this.dgv_PropertyDef.RowHeadersVisible = false;
            this.dgv_PropertyDef.RowTemplate.Height = 21;
            this.dgv_PropertyDef.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_PropertyDef.Size = new System.Drawing.Size(455, 238);
            this.dgv_PropertyDef.TabIndex = 31;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "削除";
            this.Column1.Name = "Column1";
            this.Column1.Width = 80;
            // 
            // Column2
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            this.Column2.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column2.HeaderText = "ユーザ定義 or コンフィギュレーション特有";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 340;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "プロパティ名";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 300;
            // 
            // btn_DeletePropertyDef
            // 
            this.btn_DeletePropertyDef.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_DeletePropertyDef.Location = new System.Drawing.Point(337, 260);
            this.btn_DeletePropertyDef.Name = "btn_DeletePropertyDef";
            this.btn_DeletePropertyDef.Size = new System.Drawing.Size(123, 30);
            this.btn_DeletePropertyDef.TabIndex = 33;
            this.btn_DeletePropertyDef.Text = "プロパティ定義削除";
            this.btn_DeletePropertyDef.UseVisualStyleBackColor = true;
            this.btn_DeletePropertyDef.Click += new System.EventHandler(this.btn_DeletePropertyDef_Click);
            // 
            // btn_DeleteModelDef
            // 
            this.btn_DeleteModelDef.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_DeleteModelDef.Location = new System.Drawing.Point(346, 127);
            this.btn_DeleteModelDef.Name = "btn_DeleteModelDef";
            this.btn_DeleteModelDef.Size = new System.Drawing.Size(114, 30);
            this.btn_DeleteModelDef.TabIndex = 22;
            this.btn_DeleteModelDef.Text = "モデル定義削除";
            this.btn_DeleteModelDef.UseVisualStyleBackColor = true;
            this.btn_DeleteModelDef.Click += new System.EventHandler(this.btn_DeleteModelDef_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Close.Location = new System.Drawing.Point(416, 530);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(75, 30);
            this.btn_Close.TabIndex = 42;
            this.btn_Close.Text = "閉じる";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // txt_FilePath
            // 
            this.txt_FilePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_FilePath.BackColor = System.Drawing.SystemColors.Window;
            this.txt_FilePath.Location = new System.Drawing.Point(89, 15);
            this.txt_FilePath.Name = "txt_FilePath";
            this.txt_FilePath.ReadOnly = true;
            this.txt_FilePath.Size = new System.Drawing.Size(343, 19);
            this.txt_FilePath.TabIndex = 14;
            this.txt_FilePath.TabStop = false;
            // 
            // lbl_FilePath
            // 
            this.lbl_FilePath.AutoSize = true;
            this.lbl_FilePath.Location = new System.Drawing.Point(20, 18);
            this.lbl_FilePath.Name = "lbl_FilePath";
            this.lbl_FilePath.Size = new System.Drawing.Size(63, 12);
            this.lbl_FilePath.TabIndex = 15;
            this.lbl_FilePath.Text = "定義ファイル";
            // 
            // btn_Reference
            // 
            this.btn_Reference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Reference.Location = new System.Drawing.Point(437, 11);
            this.btn_Reference.Name = "btn_Reference";
            this.btn_Reference.Size = new System.Drawing.Size(49, 23);
            this.btn_Reference.TabIndex = 10;
            this.btn_Reference.Text = "参照";
            this.btn_Reference.UseVisualStyleBackColor = true;
            this.btn_Reference.Click += new System.EventHandler(this.btn_Reference_Click);
            // 
            // btn_Reset
            // 
            this.btn_Reset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Reset.Location = new System.Drawing.Point(5, 260);
            this.btn_Reset.Name = "btn_Reset";
            this.btn_Reset.Size = new System.Drawing.Size(113, 30);
            this.btn_Reset.TabIndex = 32;
            this.btn_Reset.Text = "初期状態に戻す";
            this.btn_Reset.UseVisualStyleBackColor = true;
            this.btn_Reset.Click += new System.EventHandler(this.btn_Reset_Click);
            // 
            // lbl_ModelDef
            // 
            this.lbl_ModelDef.AutoSize = true;
            this.lbl_ModelDef.Location = new System.Drawing.Point(20, 47);
            this.lbl_ModelDef.Name = "lbl_ModelDef";
            this.lbl_ModelDef.Size = new System.Drawing.Size(70, 12);
            this.lbl_ModelDef.TabIndex = 21;
            this.lbl_ModelDef.Text = "【モデル定義】";
            // 
            // dgv_ModelDef
            // 
            this.dgv_ModelDef.AllowUserToAddRows = false;
            this.dgv_ModelDef.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv_ModelDef.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_ModelDef.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgv_ModelDef.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_ModelDef.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column7,
            this.Column6});
            this.dgv_ModelDef.Location = new System.Drawing.Point(5, 17);
            this.dgv_ModelDef.MultiSelect = false;
            this.dgv_ModelDef.Name = "dgv_ModelDef";
            this.dgv_ModelDef.RowHeadersVisible = false;
            this.dgv_ModelDef.RowHeadersWidth = 60;
            this.dgv_ModelDef.RowTemplate.Height = 21;
            this.dgv_ModelDef.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_ModelDef.Size = new System.Drawing.Size(459, 105);
            this.dgv_ModelDef.TabIndex = 21;
            this.dgv_ModelDef.CurrentCellChanged += new System.EventHandler(this.dgv_ModelDef_CurrentCellChanged);
            // 
            // Column7
            // 
            this.Column7.HeaderText = "削除";
            this.Column7.Name = "Column7";
            this.Column7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Column7.Width = 80;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "モデルID";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.Width = 400;
            // 
            // btn_Save
            // 
            this.btn_Save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Save.Location = new System.Drawing.Point(332, 530);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(75, 30);
            this.btn_Save.TabIndex = 41;
            this.btn_Save.Text = "保存";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewTextBoxColumn1.HeaderText = "ユーザ定義 or コンフィギュレーション特有";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 250;
            // 
            // dataGridViewTextBoxColumn2
            // 
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewTextBoxColumn2.HeaderText = "プロパティ名";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 200;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "モデルID";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Width = 200;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "プロパティ定義モデルID";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.Width = 200;
            // 
            // grb_Model
            // 
            this.grb_Model.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grb_Model.Controls.Add(this.dgv_ModelDef);
            this.grb_Model.Controls.Add(this.btn_DeleteModelDef);
            this.grb_Model.Location = new System.Drawing.Point(22, 47);
            this.grb_Model.Margin = new System.Windows.Forms.Padding(2);
            this.grb_Model.Name = "grb_Model";
            this.grb_Model.Padding = new System.Windows.Forms.Padding(2);
            this.grb_Model.Size = new System.Drawing.Size(469, 161);
            this.grb_Model.TabIndex = 20;
            this.grb_Model.TabStop = false;
            this.grb_Model.Text = "【モデル定義】";
            // 
            // grb_Property
            // 
            this.grb_Property.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grb_Property.Controls.Add(this.dgv_PropertyDef);
            this.grb_Property.Controls.Add(this.btn_Reset);
            this.grb_Property.Controls.Add(this.btn_DeletePropertyDef);
            this.grb_Property.Location = new System.Drawing.Point(22, 221);
            this.grb_Property.Margin = new System.Windows.Forms.Padding(2);
            this.grb_Property.Name = "grb_Property";
            this.grb_Property.Padding = new System.Windows.Forms.Padding(2);
            this.grb_Property.Size = new System.Drawing.Size(469, 295);
            this.grb_Property.TabIndex = 30;
            this.grb_Property.TabStop = false;
            this.grb_Property.Text = "【プロパティ定義】";
            // 
            // FrmDeletePropertyDefinition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(509, 570);
            this.Controls.Add(this.grb_Property);
            this.Controls.Add(this.grb_Model);
            this.Controls.Add(this.btn_Save);
            this.Controls.Add(this.lbl_ModelDef);
            this.Controls.Add(this.btn_Reference);
            this.Controls.Add(this.lbl_FilePath);
            this.Controls.Add(this.txt_FilePath);
            this.Controls.Add(this.btn_Close);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDeletePropertyDefinition";
            this.Text = "プロパティ定義削除";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmDeletePropertyDefinition_FormClosing);
            this.Load += new System.EventHandler(this.FrmDeletePropertyDefinition_Load);
            this.Shown += new System.EventHandler(this.FrmDeletePropertyDefinition_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_PropertyDef)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_ModelDef)).EndInit();
            this.grb_Model.ResumeLayout(false);
            this.grb_Property.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private DataGridView dgv_PropertyDef;
        private Button btn_DeletePropertyDef;
        private Button btn_DeleteModelDef;
        private Button btn_Close;
        private TextBox txt_FilePath;
        private Label lbl_FilePath;
        private Button btn_Reference;
        private Button btn_Reset;
        private Label lbl_ModelDef;
        private DataGridView dgv_ModelDef;
        private Button btn_Save;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        /// <summary>
        /// Only its SelectedPath is set, in the browse handler. The actual file choice is made
        /// through an OpenFileDialog.
        /// </summary>
        private FolderBrowserDialog fbd;
        private GroupBox grb_Model;
        private GroupBox grb_Property;
        /// <summary>
        /// Column7 and Column6 are model grid columns 0 and 1.
        /// </summary>
        private DataGridViewCheckBoxColumn Column7;
        private DataGridViewTextBoxColumn Column6;
        /// <summary>
        /// Column1, Column2 and Column3 are property grid columns 0 to 2.
        /// </summary>
        private DataGridViewCheckBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
    }
}
