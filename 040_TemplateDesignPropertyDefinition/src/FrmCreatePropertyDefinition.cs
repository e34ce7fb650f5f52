/*
 * Lets the user choose which custom properties of the active SolidWorks document are recorded,
 * under the document's model ID, in an XML property definition file. Load reads the active
 * document, its PropertyDefModelId property and the definition file, then fills the configuration
 * combo. Setting the combo's selection triggers reading that configuration's properties, or the
 * document-level ones, into three parallel lists. SetPropertyDefList then merges those lists with
 * the file's entries into the grid. Save writes the checked names back and rebuilds the grid.
 * lordFlg and changeFlg work together so that only user edits, not programmatic fills, count as
 * unsaved changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Linq;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using TemplateDesign.Common;
using TemplateDesign.PropertyDefinition.Properties;

namespace TemplateDesign.PropertyDefinition
{
    public partial class FrmCreatePropertyDefinition : Form
    {
        /// <summary>
        /// サイズ指示シート定義プロパティ名
        /// </summary>
        public const string D_SIZE_MODEL_ID = "SizeDefModelId";
        /// <summary>
        /// プロパティ定義プロパティ名
        /// </summary>
        public const string D_PROPERTY_MODEL_ID = "PropertyDefModelId";
        /// <summary>
        /// プロパティ定義タイプユーザ定義
        /// </summary>
        public const string D_PROPERTY_DEFINITION_USER = "ユーザ定義";
        /// <summary>
        /// プロパティ定義タイプコンフィギュレーション特有
        /// </summary>
        public const string D_PROPERTY_DEFINITION_CONFIGURATION = "コンフィギュレーション特有";

        /// <summary>
        /// iniファイル情報
        /// </summary>
        private Cls_IniInfo clsIniInfo;
        /// <summary>
        /// Solidworksアプリケーション
        /// </summary>
        private SldWorks swApp;
        /// <summary>
        /// SolidWorks操作
        /// </summary>
        private Cls_Sw clsSw;
        /// <summary>
        /// リストロードフラグ[SetPropertyDefList]　0：ロード中　1：ロード終了
        /// </summary>
        private int lordFlg;
        /// <summary>
        /// 変更フラグ
        /// </summary>
        private int changeFlg;
        /// <summary>
        /// SW作業モデル
        /// </summary>
        private ModelDoc2 swModel;
        /// <summary>
        /// モデル名
        /// </summary>
        private string modelName;
        /// <summary>
        /// モデルＩＤ
        /// </summary>
        private string modelId;
        /// <summary>
        /// モデルファイルパス
        /// </summary>
        private string modelPath;
        /// <summary>
        /// プロパティ定義タイプ
        /// </summary>
        private string type;
        /// <summary>
        /// コンフィグレーションコンボボックス　一つ前の値
        /// </summary>
        private int cmbval = -1;
        /// <summary>
        /// ドロキュメントプロパティ名
        /// </summary>
        private List<String> prpNameList;
        /// <summary>
        /// ドロキュメントプロパティタイプ
        /// </summary>
        private List<Int32> prpTypeList;
        /// <summary>
        /// ドロキュメントプロパティ値
        /// </summary>
        private List<String> prpValList;
        /// <summary>
        /// プロパティ定義プロパティ名リスト
        /// </summary>
        private List<String> propertyList;
        /// <summary>
        /// プロパティ定義情報
        /// </summary>
        private XmlDefinitionFileInfo propertyDef;
        /// <summary>
        /// プロパティ定義情報型
        /// </summary>
        private XmlDefinitionFileInfo.Model model;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Creates an empty XmlDefinitionFileInfo before any file is read, so propertyDef is not
        /// null when no definition file exists. InitializeComponent runs last, so the controls
        /// exist before the Load event.
        /// </summary>
        public FrmCreatePropertyDefinition(SldWorks _swApp, Cls_IniInfo _clsIniInfo)
        {
            swApp = _swApp;
            clsIniInfo = _clsIniInfo;
            clsSw = new Cls_Sw();
            propertyDef = new XmlDefinitionFileInfo();
            InitializeComponent();
        }

        #region フォームドロード

        /// <summary>
        /// フォームロード時の走る処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmCreatePropertyDefinition_Load(object sender, EventArgs e)
        {
            // SOLIDワーク／ドロー図面チェック
            swModel = (ModelDoc2)swApp.ActiveDoc;
            // With no active document the form closes immediately. Detaching FormClosing first
            // lets Close skip the unsaved-change prompt and the grid EndEdit call.
            if (swModel == null)
            {
                // Solidworksが見つかりません。
                Cls_Message.ShowErrorMessage(Resources.FRM_CREATE_PROPERTY_DEF, Resources.MSG_010);
                this.FormClosing -= FrmCreatePropertyDefinition_FormClosing;
                this.Close();

                return;
            }
            modelName = Path.GetFileName(swModel.GetPathName());
            // The second argument is an empty string, the same value used later as the
            // configuration name for document-level (user-defined) properties.
            modelId = clsSw.func_GetPropertyValueByName(swModel, "", D_PROPERTY_MODEL_ID);
            modelPath = swModel.GetPathName();

            // モデルＩＤ取得できない場合
            if (string.IsNullOrWhiteSpace(modelId)) 
            {
                // ドキュメントプロパティ【{0}】を取得できません。\nⅯＤＩＲＡモデルではない可能性があります。\nプロパティ定義作成・編集画面を終了します。
                Cls_Message.ShowErrorMessage(Resources.FRM_CREATE_PROPERTY_DEF, Resources.MSG_011);
                this.FormClosing -= FrmCreatePropertyDefinition_FormClosing;
                this.Close();

                return;
            }

            // 取得したモデ情報をを画面に表示する
            txt_ModelFileName.Text = modelName;
            txt_ModelId.Text = modelId;
            // The file name is fixed; only the folder comes from the ini settings. The reference
            // dialog's filter accepts only this same name.
            String propertyDefFilePath = Path.Combine(clsIniInfo._PropertyDefFilePath, "PropertyDefinitionFile.xml");
            txt_FilePath.Text = propertyDefFilePath;
            if (File.Exists(propertyDefFilePath))
            {
                //定義テーブル情報取得
                propertyDef = new XmlDefinitionFileInfo();
                // model stays null when the file has no entry for this model ID.
                propertyDef = XmlDefinitionFileInfo.Load(propertyDefFilePath);
                model = propertyDef.GetDefByModelId(modelId);

            }
            else
            {
                // プロパティ定義ファイルが見つかりません。\nファイルパスを確認してください。\n<{0}>\nプロパティ定義作成・編集から設定可能です。
                String content = Resources.MSG_012 + "\n<" + propertyDefFilePath + ">\n" + Resources.MSG_013;
                // The file is missing, so propertyDef keeps the empty instance from the
                // constructor and model stays null. Save later offers to create the file.
                Cls_Message.ShowOKMessage(Resources.FRM_CREATE_PROPERTY_DEF, content);
            }

            // モデルのタイプがドローファイルの場合
            if (swModel.GetType() == (int)swDocumentTypes_e.swDocDRAWING)
            {
                // Drawings get only the user-defined entry. Setting SelectedItem moves the index
                // from -1 to 0, which raises SelectedIndexChanged and loads the grid.
                cmb_Config.Items.Add(D_PROPERTY_DEFINITION_USER);
                cmb_Config.SelectedItem = D_PROPERTY_DEFINITION_USER;

                return;
            }

            // 有効コンフィグレーション名を取得
            String activeConfigurationName = swApp.GetActiveConfigurationName(modelPath);
            String[] configNames = swModel.GetConfigurationNames();
            cmb_Config.Items.AddRange(configNames);
            cmb_Config.Items.Add(D_PROPERTY_DEFINITION_USER);
            cmb_Config.SelectedItem = activeConfigurationName;
        }
        #endregion


        #region フォーム表示後
        /// <summary>
        /// フォームの表示直後（Loadイベント直後）に走る処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmCreatePropertyDefinition_Shown(object sender, EventArgs e)
        {
            // 最初フォーカスを当てない
            dgv_PropertyDefList.CurrentCell = null;
        }
        #endregion


        #region コンフィグレーションコンボボックス選択変更時

        /// <summary>
        /// コンフィグレーション選択時の動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmb_Config_SelectedIndexChanged(object sender, EventArgs e)
        {
            //変更なしの場合、以下の処理終了
            if (cmbval == cmb_Config.SelectedIndex)
            {
                // cmbval holds the index captured on Click or KeyDown before the change. It starts
                // at -1, so the first programmatic selection from Load always passes this check.
                return;
            }

            // 変更あり場合
            if (changeFlg == 1)
            {
                // 保存せずに移行してもよろしいでしょうか？
                if (Cls_Message.ShowOKCancelMessage(Resources.FRM_CREATE_PROPERTY_DEF, Resources.MSG_014) == DialogResult.Cancel)
                {
                    // Restoring the old index re-enters this handler. There SelectedIndex equals
                    // cmbval, so the handler returns early and the grid is untouched. Example: the
                    // user is on index 1 with edits and picks 2, then cancels. The index is set
                    // back to 1, the nested call returns, and cmbval becomes -1.
                    cmb_Config.SelectedIndex = cmbval;
                    cmbval = -1;
                    return;
                }
            }


            // ドロー図面を読み込む場合
            if (((string)cmb_Config.SelectedItem).Equals(D_PROPERTY_DEFINITION_USER))
            {
                // ユーザー設定
                type = D_PROPERTY_DEFINITION_USER;
            }
            else
            {
                // コンフィグレーション
                type = D_PROPERTY_DEFINITION_CONFIGURATION;
            }
            
            // 選択行のプロパティタイプから定義ファイルに登録されたプロパティ取得
            if (model != null) 
            {
                propertyList = propertyDef.GetPropertyDefByPropertyType(model, type);
            }

            // ワークモデルに登録しているドキュメントプロパティを取得
            String configuration;
            // The user-defined type reads document-level properties through the empty
            // configuration name. Any other entry reads the properties specific to the
            // configuration of that name.
            if (type.Equals(D_PROPERTY_DEFINITION_USER))
            {
                configuration = "";
            }
            else{
                configuration = (string)cmb_Config.SelectedItem;
            }
            Object propNames = null;
            Object propTypes = null;
            Object propValues = null;
            // GetAll fills the three ref arrays and returns the property count. With zero
            // properties the lists become null, and SetPropertyDefList treats null as an empty
            // grid.
            if (swModel.Extension.CustomPropertyManager[configuration].GetAll(ref propNames, ref propTypes, ref propValues) > 0)
            {
                prpNameList = ((string[])propNames).ToList();
                prpTypeList = ((Int32[])propTypes).ToList();
                prpValList = ((string[])propValues).ToList();
            }
            else
            {
                prpNameList = null;
                prpTypeList = null;
                prpValList = null;
            }

            //指示シートＩＤ・属性定義ＩＤ以外を設定
            if (prpNameList != null)
            {
                // Walks backwards so that RemoveAt does not shift indexes not yet visited. The
                // three lists are removed from together to stay aligned. Example: [A,
                // PropertyDefModelId, B] keeps B at i=2, removes i=1, keeps A, giving [A, B].
                for (int i = prpNameList.Count - 1; i >= 0; i--)
                {
                    if (prpNameList[i].Equals(D_SIZE_MODEL_ID) || prpNameList[i].Equals(D_PROPERTY_MODEL_ID))
                    {
                        prpNameList.RemoveAt(i);
                        prpTypeList.RemoveAt(i);
                        prpValList.RemoveAt(i);
                    }
                }
            }

            // Rebuilds the grid from the lists just read and the current model and type.
            SetPropertyDefList();
        }

        /// <summary>
        /// SetPropertyDefList
        /// </summary>
        private void SetPropertyDefList()
        {
            // lordFlg 0 makes CellValueChanged ignore the values written below. changeFlg is
            // cleared because the grid is about to match the stored state.
            lordFlg = 0;
            changeFlg = 0;

            dgv_PropertyDefList.Rows.Clear();
            // When only the two ID properties existed, the list is empty but not null. The buttons
            // are then disabled, yet the definition-only rows below can still be added.
            if (prpNameList == null || prpNameList.Count == 0)
            {
                dgv_PropertyDefList.RowCount = 0;
                btn_AllChk.Enabled = false;
                btn_AllRelease.Enabled = false;
                btn_Reset.Enabled = false;
                btn_Save.Enabled = false;
            }
            else
            {
                // Setting RowCount creates blank rows, one per document property, filled below in
                // the document's order.
                dgv_PropertyDefList.RowCount = prpNameList.Count;
                btn_AllChk.Enabled = true;
                btn_AllRelease.Enabled = true;
                btn_Reset.Enabled = true;
                btn_Save.Enabled = true;
            }

            //定義情報取得
            propertyList = propertyDef.GetPropertyDefByPropertyType(model, type);
            if (prpNameList != null)
            {
                // 画面出力
                for (int i = 0;i < dgv_PropertyDefList.RowCount; i++)
                {
                    String name = prpNameList[i];
                    // Names already registered for this model and type start checked and yellow,
                    // matching the yellow legend label on the form.
                    if (propertyList != null && propertyList.Contains(name))
                    {
                        dgv_PropertyDefList.Rows[i].Cells[0].Value = true;
                        dgv_PropertyDefList.Rows[i].DefaultCellStyle.BackColor = Color.Yellow;
                    }
                    dgv_PropertyDefList.Rows[i].Cells[1].Value = prpNameList[i];
                    dgv_PropertyDefList.Rows[i].Cells[2].Value = GetPrpTypeName(prpTypeList[i]);
                    dgv_PropertyDefList.Rows[i].Cells[3].Value = prpValList[i];
                }

                // 定義ファイルにあって図面にプロパティがない場合
                if (model != null)
                {
                    // Entries of the current type that exist in the file but not in the document
                    // are appended as gray, checked, read-only rows. The all-clear button skips
                    // them and Save counts them as checked, so they stay in the file.
                    XmlDefinitionFileInfo.Type _type = model.Types.Find(vv => vv.PropertyType == type);

                    if (_type != null)
                    {

                        foreach (XmlDefinitionFileInfo.Property propertyInfo in _type.Properties)
                        {
                            bool hasColId = prpNameList.Exists(v => v == propertyInfo.PropertyName);
                            if (!hasColId)
                            {
                                // Rows.Add returns the index of the appended row, used to address
                                // its cells.
                                int newRow = dgv_PropertyDefList.Rows.Add();

                                // 初期色変更
                                dgv_PropertyDefList.Rows[newRow].DefaultCellStyle.BackColor = Color.LightGray;

                                dgv_PropertyDefList[1, newRow].Value = propertyInfo.PropertyName;

                                DataGridViewCheckBoxCell check = (DataGridViewCheckBoxCell)dgv_PropertyDefList[0, newRow];
                                check.Value = true;
                                check.ReadOnly = true;
                            }
                        }
                    }
                }
            }

            // Set only after every cell value is written, so from now on a cell change marks the
            // form as changed.
            lordFlg = 1;

            // 最初フォーカスを当てない
            dgv_PropertyDefList.CurrentCell = null;
        }

        /// <summary>
        /// プロパティタイプ表示用値取得
        /// </summary>
        /// <param name="prpValue"></param>
        /// <returns></returns>
        private string GetPrpTypeName(int prpValue)
        {
            String propName = null;
            // Converts the SolidWorks custom property type code into the text shown in the type
            // column. Any code not listed here shows as an empty string.
            switch (prpValue)
            {
                case (int)swCustomInfoType_e.swCustomInfoDate:
                    propName = "日付";
                    break;
                case (int)swCustomInfoType_e.swCustomInfoNumber:
                    propName = "数字";
                    break;
                case (int)swCustomInfoType_e.swCustomInfoText:
                    propName = "テキスト";
                    break;
                case (int)swCustomInfoType_e.swCustomInfoYesOrNo:
                    propName = "はい/いいえ";
                    break;
                default:
                    propName = "";
                    break;
            }

            return propName;
        }
        #endregion


        #region 参照をクリック時

        /// <summary>
        /// 参照ボタン押下時の動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Reference_Click(object sender, EventArgs e)
        {
            // 変更あり場合
            if (changeFlg == 1)
            {
                // 保存せずに移行してもよろしいでしょうか？
                if (Cls_Message.ShowOKCancelMessage(Resources.FRM_CREATE_PROPERTY_DEF, Resources.MSG_014) == DialogResult.Cancel)
                {
                    return;
                }
            }

            // Opens in the folder of the current path with that file preselected. The filter shows
            // only files with the fixed definition file name.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Multiselect = false;
            ofd.FileName = Path.GetFileName(txt_FilePath.Text);
            ofd.InitialDirectory = Path.GetDirectoryName(txt_FilePath.Text);
            ofd.Filter = "プロパティ定義ファイル|PropertyDefinitionFile.xml";
            ofd.Title = "プロパティ定義ファイル選択";

            if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                String propertyDefFilePath = ofd.FileName;
                txt_FilePath.Text = propertyDefFilePath;
                // When the chosen file is missing, model is cleared but propertyDef keeps its
                // previous contents. Save then builds a new instance because the file does not
                // exist.
                if (File.Exists(propertyDefFilePath))
                {
                    //定義テーブル情報取得
                    propertyDef = new XmlDefinitionFileInfo();
                    propertyDef = XmlDefinitionFileInfo.Load(propertyDefFilePath);
                    model = propertyDef.GetDefByModelId(this.modelId);

                }
                else
                {
                    String content = Resources.MSG_012 + "\n<" + propertyDefFilePath + ">\n" + Resources.MSG_013;
                    Cls_Message.ShowOKMessage(Resources.FRM_CREATE_PROPERTY_DEF, content);

                    model = null;
                }

                // データ再取得
                SetPropertyDefList();

            }
        }
        #endregion


        #region 全選択をクリック時

        /// <summary>
        /// 全選択ボタンクリック時の動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_AllChk_Click(object sender, EventArgs e)
        {
            // 全項目Trueで設定する
            for (int i = 0; i < dgv_PropertyDefList.RowCount; i++)
            {
                // Read-only rows are set as well. Because lordFlg is 1, each change marks the form
                // as changed.
                dgv_PropertyDefList[0, i].Value = true;
            }
        }
        #endregion


        #region 全解除をクリック時

        /// <summary>
        /// 全解除ボタンクリック時の動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_AllRelease_Click(object sender, EventArgs e)
        {
            // 全項目Falseで設定する
            for (int i = 0; i < dgv_PropertyDefList.RowCount; i++)
            {
                DataGridViewCheckBoxCell  check = (DataGridViewCheckBoxCell)dgv_PropertyDefList[0, i];
                // Read-only rows are the definition-only entries, so they stay checked and are
                // kept on save.
                if (!check.ReadOnly)
                {
                    check.Value = false;
                }
            }
        }

        #endregion


        #region 初期状態に戻すをクリック時

        /// <summary>
        /// 初期状態に戻すボタンの動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Reset_Click(object sender, EventArgs e)
        {
            // 初期状態に戻してもよろしいでしょうか？
            if (Cls_Message.ShowOKCancelMessage(Resources.FRM_CREATE_PROPERTY_DEF, Resources.MSG_015) == DialogResult.OK)
            {
                // Discards unsaved checks by rebuilding from the stored lists and model. Neither
                // the document nor the file is re-read.
                SetPropertyDefList();
            }
        }
        #endregion



        #region 保存をクリック時

        /// <summary>
        /// 保存ボタン押下時の動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Save_Click(object sender, EventArgs e)
        {
            String definitionFilePath = txt_FilePath.Text;

            // 初期状態か確認
            if (!File.Exists(definitionFilePath))
            {
                // ファイルが存在しない場合は、新規作成する
                if (Cls_Message.ShowOKCancelMessage(Resources.FRM_CREATE_PROPERTY_DEF, Resources.MSG_016) == DialogResult.Cancel)
                {
                    return;
                }
                propertyDef = new XmlDefinitionFileInfo();
                propertyDef.FilePath = definitionFilePath;
            }

            /*定義ファイルに保存*/
            List<XmlDefinitionFileInfo.Property> properties = new List<XmlDefinitionFileInfo.Property>();

            for (int i = 0; i < dgv_PropertyDefList.RowCount; i++)
            {
                // Convert.ToBoolean returns false for a null cell value, so rows whose check cell
                // was never set count as unchecked.
                if (Convert.ToBoolean(dgv_PropertyDefList.Rows[i].Cells[0].Value))
                {
                    // オーダー、タグリストを保存しない
                    String prpNam = (string)dgv_PropertyDefList.Rows[i].Cells[1].Value;
                    properties.Add(new XmlDefinitionFileInfo.Property(prpNam));
                }
            }
            // Passes only the checked names, together with the model ID and the property type of
            // the current combo selection.
            propertyDef.SetPropertyDef(properties, modelId, type);


            // The folder is created first so that saving to a new location does not fail on a
            // missing directory. CreateDirectory also creates any missing parent folders.
            String folderPath = Path.GetDirectoryName(definitionFilePath);
            //ディレクトリが存在しない場合
            if (!Directory.Exists(folderPath))
            {
                //ディレクトリを作成する
                Directory.CreateDirectory(folderPath);
            }

            // 保存
            if (XmlDefinitionFileInfo.Save(propertyDef))
            {
                // model is re-read from the updated definition, so the rebuilt grid shows the
                // saved names in yellow. SetPropertyDefList also clears changeFlg again.
                changeFlg = 0;
                model = propertyDef.GetDefByModelId(this.modelId);

                SetPropertyDefList();

                // プロパティ定義情報を保存しました。
                Cls_Message.ShowOKMessage(Resources.FRM_CREATE_PROPERTY_DEF, Resources.MSG_017);
            }
            else
            {
                // On failure changeFlg keeps its value, so leaving the form still prompts.
                Cls_Message.ShowOKMessage(Resources.FRM_CREATE_PROPERTY_DEF, Resources.MSG_018);
            }
        }
        #endregion


        #region 閉じるをクリック時

        /// <summary>
        /// 閉じるボタンクリック時の動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Close_Click(object sender, EventArgs e)
        {
            // 画面終了
            Close();
        }

        /// <summary>
        /// フォーム閉じるイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmCreatePropertyDefinition_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 編集終了
            dgv_PropertyDefList.EndEdit();

            // 変更あり場合
            if (changeFlg == 1)
            {
                // 保存せずに終了してよろしいでしょうか？
                if (Cls_Message.ShowOKCancelMessage(Resources.FRM_CREATE_PROPERTY_DEF, Resources.MSG_014) == DialogResult.Cancel)
                {
                    // EndEdit above commits a checkbox being edited, so its CellValueChanged sets
                    // changeFlg before this check. Cancelling keeps the form open.
                    e.Cancel = true;
                }
            }
        }
        #endregion

        #region リストボックスエディット開始
        /// <summary>
        /// リストボックスエディット開始
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_PropertyDefList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Values written by SetPropertyDefList arrive while lordFlg is 0 and are ignored.
            if (lordFlg == 1)
            {
                changeFlg = 1;
            }
        }
        #endregion

        #region コンフィグレーションコンボボックスイベント設定
        private void cmb_Config_Click(object sender, EventArgs e)
        {
            // Records the index before the user changes the selection, for the comparison in
            // SelectedIndexChanged.
            cmbval = cmb_Config.SelectedIndex;
        }

        private void cmb_Config_KeyDown(object sender, KeyEventArgs e)
        {
            // Keyboard selection is recorded the same way as mouse selection.
            cmbval = cmb_Config.SelectedIndex;
        }
        #endregion

        #region Windows フォーム デザイナによって生成されたコード

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private Label lal_ModelFileName;
        private DataGridView dgv_PropertyDefList;
        private Button btn_Save;
        private Button btn_AllChk;
        private Button btn_AllRelease;
        private Button btn_Close;
        private TextBox txt_ModelFileName;
        private TextBox txt_ModelId;
        private Label lbl_ModelId;
        private TextBox txt_FilePath;
        private Label lbl_FilePath;
        private Button btn_Reference;
        private Button btn_Reset;
        private ComboBox cmb_Config;
        private Label lbl_Config;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private Label label4;
        private Label label5;
        private FolderBrowserDialog fbd;

        #region InitializeComponent

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCreatePropertyDefinition));
            this.lal_ModelFileName = new System.Windows.Forms.Label();
            this.dgv_PropertyDefList = new System.Windows.Forms.DataGridView();
            this.col_Chk = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col_PropertyName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_Save = new System.Windows.Forms.Button();
            this.btn_AllChk = new System.Windows.Forms.Button();
            this.btn_AllRelease = new System.Windows.Forms.Button();
            this.btn_Close = new System.Windows.Forms.Button();
            this.txt_ModelFileName = new System.Windows.Forms.TextBox();
            this.txt_ModelId = new System.Windows.Forms.TextBox();
            this.lbl_ModelId = new System.Windows.Forms.Label();
            this.txt_FilePath = new System.Windows.Forms.TextBox();
            this.lbl_FilePath = new System.Windows.Forms.Label();
            this.btn_Reference = new System.Windows.Forms.Button();
            this.btn_Reset = new System.Windows.Forms.Button();
            this.cmb_Config = new System.Windows.Forms.ComboBox();
            this.lbl_Config = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fbd = new System.Windows.Forms.FolderBrowserDialog();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_PropertyDefList)).BeginInit();
            this.SuspendLayout();
            // 
            // lal_ModelFileName
            // 
            this.lal_ModelFileName.AutoSize = true;
            this.lal_ModelFileName.Location = new System.Drawing.Point(20, 17);
            this.lal_ModelFileName.Name = "lal_ModelFileName";
            this.lal_ModelFileName.Size = new System.Drawing.Size(80, 12);
            this.lal_ModelFileName.TabIndex = 1;
            this.lal_ModelFileName.Text = "モデルファイル名";
            // 
            // dgv_PropertyDefList
            // 
            this.dgv_PropertyDefList.AllowUserToAddRows = false;
            this.dgv_PropertyDefList.AllowUserToDeleteRows = false;
            this.dgv_PropertyDefList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv_PropertyDefList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_PropertyDefList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_PropertyDefList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_PropertyDefList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_Chk,
            this.col_PropertyName,
            this.col_Type,
            this.col_Value});
            this.dgv_PropertyDefList.Location = new System.Drawing.Point(22, 133);
            this.dgv_PropertyDefList.MultiSelect = false;
            this.dgv_PropertyDefList.Name = "dgv_PropertyDefList";
            this.dgv_PropertyDefList.RowHeadersVisible = false;
            this.dgv_PropertyDefList.RowTemplate.Height = 21;
            this.dgv_PropertyDefList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_PropertyDefList.Size = new System.Drawing.Size(630, 246);
            this.dgv_PropertyDefList.TabIndex = 3;
            this.dgv_PropertyDefList.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_PropertyDefList_CellValueChanged);
            // 
            // col_Chk
            // 
            this.col_Chk.HeaderText = "出力";
            this.col_Chk.Name = "col_Chk";
            this.col_Chk.Width = 60;
            // 
            // col_PropertyName
            // 
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            this.col_PropertyName.DefaultCellStyle = dataGridViewCellStyle2;
            this.col_PropertyName.HeaderText = "プロパティ名";
            this.col_PropertyName.Name = "col_PropertyName";
            this.col_PropertyName.ReadOnly = true;
            this.col_PropertyName.Width = 200;
            // 
            // col_Type
            // 
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            this.col_Type.DefaultCellStyle = dataGridViewCellStyle3;
            this.col_Type.HeaderText = "タイプ";
            this.col_Type.Name = "col_Type";
            this.col_Type.ReadOnly = true;
            // 
            // col_Value
            // 
            this.col_Value.HeaderText = "値";
            this.col_Value.Name = "col_Value";
            this.col_Value.ReadOnly = true;
            this.col_Value.Width = 200;
            // 
            // btn_Save
            // 
            this.btn_Save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Save.Location = new System.Drawing.Point(496, 395);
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
            this.btn_AllChk.Location = new System.Drawing.Point(22, 395);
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
            this.btn_AllRelease.Location = new System.Drawing.Point(79, 395);
            this.btn_AllRelease.Name = "btn_AllRelease";
            this.btn_AllRelease.Size = new System.Drawing.Size(51, 30);
            this.btn_AllRelease.TabIndex = 6;
            this.btn_AllRelease.Text = "全解除";
            this.btn_AllRelease.UseVisualStyleBackColor = true;
            this.btn_AllRelease.Click += new System.EventHandler(this.btn_AllRelease_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Close.Location = new System.Drawing.Point(577, 395);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(75, 30);
            this.btn_Close.TabIndex = 10;
            this.btn_Close.Text = "閉じる";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // txt_ModelFileName
            // 
            this.txt_ModelFileName.BackColor = System.Drawing.SystemColors.Window;
            this.txt_ModelFileName.Location = new System.Drawing.Point(106, 14);
            this.txt_ModelFileName.Name = "txt_ModelFileName";
            this.txt_ModelFileName.ReadOnly = true;
            this.txt_ModelFileName.Size = new System.Drawing.Size(184, 19);
            this.txt_ModelFileName.TabIndex = 11;
            // 
            // txt_ModelId
            // 
            this.txt_ModelId.BackColor = System.Drawing.SystemColors.Window;
            this.txt_ModelId.Location = new System.Drawing.Point(106, 39);
            this.txt_ModelId.Name = "txt_ModelId";
            this.txt_ModelId.ReadOnly = true;
            this.txt_ModelId.Size = new System.Drawing.Size(184, 19);
            this.txt_ModelId.TabIndex = 12;
            // 
            // lbl_ModelId
            // 
            this.lbl_ModelId.AutoSize = true;
            this.lbl_ModelId.Location = new System.Drawing.Point(20, 43);
            this.lbl_ModelId.Name = "lbl_ModelId";
            this.lbl_ModelId.Size = new System.Drawing.Size(45, 12);
            this.lbl_ModelId.TabIndex = 13;
            this.lbl_ModelId.Text = "モデルID";
            // 
            // txt_FilePath
            // 
            this.txt_FilePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_FilePath.BackColor = System.Drawing.SystemColors.Window;
            this.txt_FilePath.Location = new System.Drawing.Point(106, 65);
            this.txt_FilePath.Name = "txt_FilePath";
            this.txt_FilePath.ReadOnly = true;
            this.txt_FilePath.Size = new System.Drawing.Size(486, 19);
            this.txt_FilePath.TabIndex = 14;
            // 
            // lbl_FilePath
            // 
            this.lbl_FilePath.AutoSize = true;
            this.lbl_FilePath.Location = new System.Drawing.Point(20, 68);
            this.lbl_FilePath.Name = "lbl_FilePath";
            this.lbl_FilePath.Size = new System.Drawing.Size(63, 12);
            this.lbl_FilePath.TabIndex = 15;
            this.lbl_FilePath.Text = "定義ファイル";
            // 
            // btn_Reference
            // 
            this.btn_Reference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Reference.Location = new System.Drawing.Point(598, 63);
            this.btn_Reference.Name = "btn_Reference";
            this.btn_Reference.Size = new System.Drawing.Size(54, 23);
            this.btn_Reference.TabIndex = 16;
            this.btn_Reference.Text = "参照";
            this.btn_Reference.UseVisualStyleBackColor = true;
            this.btn_Reference.Click += new System.EventHandler(this.btn_Reference_Click);
            // 
            // btn_Reset
            // 
            this.btn_Reset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Reset.Location = new System.Drawing.Point(136, 395);
            this.btn_Reset.Name = "btn_Reset";
            this.btn_Reset.Size = new System.Drawing.Size(113, 30);
            this.btn_Reset.TabIndex = 18;
            this.btn_Reset.Text = "初期状態に戻す";
            this.btn_Reset.UseVisualStyleBackColor = true;
            this.btn_Reset.Click += new System.EventHandler(this.btn_Reset_Click);
            // 
            // cmb_Config
            // 
            this.cmb_Config.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Config.FormattingEnabled = true;
            this.cmb_Config.Location = new System.Drawing.Point(128, 100);
            this.cmb_Config.Name = "cmb_Config";
            this.cmb_Config.Size = new System.Drawing.Size(243, 20);
            this.cmb_Config.TabIndex = 20;
            this.cmb_Config.SelectedIndexChanged += new System.EventHandler(this.cmb_Config_SelectedIndexChanged);
            this.cmb_Config.Click += new System.EventHandler(this.cmb_Config_Click);
            this.cmb_Config.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_Config_KeyDown);
            // 
            // lbl_Config
            // 
            this.lbl_Config.AutoSize = true;
            this.lbl_Config.Location = new System.Drawing.Point(20, 105);
            this.lbl_Config.Name = "lbl_Config";
            this.lbl_Config.Size = new System.Drawing.Size(99, 12);
            this.lbl_Config.TabIndex = 21;
            this.lbl_Config.Text = "コンフィギュレーション";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(458, 106);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(52, 12);
            this.label4.TabIndex = 23;
            this.label4.Text = "設定済み";
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Yellow;
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label5.Location = new System.Drawing.Point(421, 105);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(31, 14);
            this.label5.TabIndex = 22;
            this.label5.Text = "　　　";
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewTextBoxColumn1.HeaderText = "プロパティ名";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 200;
            // 
            // dataGridViewTextBoxColumn2
            // 
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewTextBoxColumn2.HeaderText = "タイプ";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "値（評価値）";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Width = 200;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.LightGray;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Location = new System.Drawing.Point(522, 104);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 14);
            this.label1.TabIndex = 22;
            this.label1.Text = "　　　";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(559, 105);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(93, 12);
            this.label2.TabIndex = 23;
            this.label2.Text = "ファイルにのみ定義";
            // 
            // FrmCreatePropertyDefinition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(678, 442);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lbl_Config);
            this.Controls.Add(this.cmb_Config);
            this.Controls.Add(this.btn_Reset);
            this.Controls.Add(this.btn_Reference);
            this.Controls.Add(this.lbl_FilePath);
            this.Controls.Add(this.txt_FilePath);
            this.Controls.Add(this.lbl_ModelId);
            this.Controls.Add(this.txt_ModelId);
            this.Controls.Add(this.txt_ModelFileName);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.btn_AllRelease);
            this.Controls.Add(this.btn_AllChk);
            this.Controls.Add(this.btn_Save);
            this.Controls.Add(this.dgv_PropertyDefList);
            this.Controls.Add(this.lal_ModelFileName);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCreatePropertyDefinition";
            this.Text = "プロパティ定義作成・編集";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmCreatePropertyDefinition_FormClosing);
            this.Load += new System.EventHandler(this.FrmCreatePropertyDefinition_Load);
            this.Shown += new System.EventHandler(this.FrmCreatePropertyDefinition_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_PropertyDefList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        
        #endregion
        /// <summary>
        /// AddRange fixes the column order as check, name, type, value. The code addresses cells by
        /// the indexes 0 to 3 in that order.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn col_Chk;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_PropertyName;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Value;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
    }
}
