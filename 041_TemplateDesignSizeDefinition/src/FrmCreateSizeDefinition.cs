/*
 * Shows every dimension of the active SolidWorks part or assembly in a grid and saves the checked
 * ones, with their display names, under this model's id in an XML size definition file. Load
 * collects dimension names and values into three parallel lists, from equations through clsSw and
 * then from the feature tree, and opens the definition file. SetSizeDefinitionList rebuilds the
 * grid from those lists plus the file entry held in model, and Save rewrites model from the
 * checked rows. lordFlg keeps grid rebuilds from counting as edits, and changeFlg triggers the
 * discard prompt on Reference and on closing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

using TemplateDesign.Common;
using TemplateDesign.SizeDefinition.Properties;
using static TemplateDesign.Common.XmlDefinitionFileInfo;
using Size = TemplateDesign.Common.XmlDefinitionFileInfo.Size;

namespace TemplateDesign.SizeDefinition
{
    public partial class FrmCreateSizeDefinition : Form
    {
        private SldWorks swApp;
        private Cls_Sw clsSw;//SolidWorks操作
        private Cls_IniInfo clsIniInfo;
        /// <summary>
        /// 0 while SetSizeDefinitionList fills the grid and 1 otherwise; CellValueChanged marks an
        /// edit only when this is 1, so rebuilding does not look like a user change.
        /// </summary>
        private int lordFlg;
        /// <summary>
        /// Set to 1 by any user edit and back to 0 after a successful save or a reset; Reference
        /// and FormClosing ask before discarding when it is 1.
        /// </summary>
        private int changeFlg;
        private ModelDoc2 swModel;

        private string modelId;
        /// <summary>
        /// dimNameList, dimTextList and dimValueList are kept in step: index i of each describes
        /// the same dimension and becomes grid row i.
        /// </summary>
        private List<string> dimNameList;//寸法名リスト
        private List<string> dimTextList;//表示寸法名リスト
        private List<string> dimValueList;//設定値リスト
        private XmlDefinitionFileInfo sizeDef;//寸法定義ファイル情報
        /// <summary>
        /// Stays null when no definition file was loaded, in which case the grid shows raw
        /// dimension names with nothing checked.
        /// </summary>
        private Model model;//寸法定義ファイルのモデル情報

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_swApp"></param>
        /// <param name="_clsIniInfo"></param>
        public FrmCreateSizeDefinition(SldWorks _swApp, Cls_IniInfo _clsIniInfo)
        {
            //引数を取得
            this.swApp = _swApp;
            this.clsIniInfo = _clsIniInfo;

            //Swクラス作成
            this.clsSw = new Cls_Sw();

            //画面初期化
            InitializeComponent();
        }
        /// <summary>
        /// 画面のLoadイベント
        /// </summary>
        private void FrmCreateSizeDefinition_Load(object sender, EventArgs e)
        {
            //アクティブドキュメント取得
            swModel = swApp.ActiveDoc;
            if (swModel == null)
            {
                // アクティブなドキュメントが取得できない場合はエラーメッセージを表示して終了する
                Cls_Message.ShowErrorMessage(Resources.FRM_CREATE_SIZE_DEF, Resources.MSG_004);
                // The FormClosing handler calls swModel.ClearSelection2, which would fail here
                // with no model, so it is detached before closing; every early exit in Load does
                // the same.
                FormClosing -= FrmCreateSizeDefinition_FormClosing;
                Close();
                return;
            }

            // GetType returns the document type as an int, so it is compared against the enum
            // values cast to int.
            if (swModel.GetType() != (int)swDocumentTypes_e.swDocPART
                && swModel.GetType() != (int)swDocumentTypes_e.swDocASSEMBLY)
            {
                // アクティブなドキュメントが部品またはアセンブリでない場合はエラーメッセージを表示して終了する
                Cls_Message.ShowErrorMessage(Resources.FRM_CREATE_SIZE_DEF, Resources.MSG_005);
                FormClosing -= FrmCreateSizeDefinition_FormClosing;
                Close();
                return;
            }

            //コンフィグレーション名
            Configuration swConfig = swModel.GetActiveConfiguration();
            // configName is passed to GetValue2 below so values are read for the active
            // configuration.
            string modelName = swConfig.GetRootComponent3(true).Name2;
            string configName = swConfig.Name;

            //モデルファイル名テキストボックス表示
            txt_modelFileName.Text = modelName;

            //モデルID取得
            modelId = clsSw.func_GetPropertyValueByName(swModel, "", "SizeDefModelId");

            //モデルIDが取得出来なければエラー終了
            if (String.IsNullOrWhiteSpace(modelId))
            {
                // Without the SizeDefModelId custom property there is no key to store the
                // definition under, so the form cannot continue.
                Cls_Message.ShowErrorMessage(Resources.FRM_CREATE_SIZE_DEF, Resources.MSG_006);
                FormClosing -= FrmCreateSizeDefinition_FormClosing;
                Close();
                return;
            }

            //モデルIDテキストボックス表示
            txt_modelId.Text = modelId;

            //寸法定義ファイル取得
            string filePath = Path.Combine(this.clsIniInfo._SizeDefFilePath, "SizeDefinitionFile.xml");
            // txt_filePath is the path that Save writes to and that Reference starts browsing
            // from.
            txt_filePath.Text = filePath;

            //式設定
            clsSw.func_GetEquationValueIncludeSize(swModel, ref dimNameList, ref dimTextList, ref dimValueList);
            clsSw.func_GetFeature(swModel, "");

            //モデルの寸法値を取得
            Feature swFeature = swModel.FirstFeature();

            //フィーチャツリーの寸法を取得
            while (swFeature != null)
            {
                // The is-pattern also acts as a null check, so features without dimensions skip
                // the inner loop.
                if (swFeature.GetFirstDisplayDimension() is DisplayDimension swDisplayDim)
                {
                    while (swDisplayDim != null)
                    {
                        Dimension swDim = swDisplayDim.GetDimension2(0);
                        string dimName = swDim.FullName.Substring(0, swDim.FullName.LastIndexOf("@"));

                        // Names already added from equations are skipped, so an equation entry
                        // keeps its values and each name appears once; new entries get the same
                        // formatted value in both value lists.
                        if (dimNameList.FindIndex(a => a.Equals(dimName)) == -1)
                        {
                            dimValueList.Add(Cls_Utility.func_ValueToString(swDim.GetValue2(configName)));
                            dimTextList.Add(Cls_Utility.func_ValueToString(swDim.GetValue2(configName)));
                            dimNameList.Add(dimName);
                        }

                        swDisplayDim = swFeature.GetNextDisplayDimension(swDisplayDim);
                    }
                }
                // Only direct sub-features of each top-level feature are searched; sub-features of
                // sub-features are not visited.
                if (swFeature.GetFirstSubFeature() is Feature subFeature)
                {
                    while (subFeature != null)
                    {
                        if (subFeature.GetFirstDisplayDimension() is DisplayDimension swSubDisplayDim)
                        {
                            while (swSubDisplayDim != null)
                            {
                                Dimension swSubDim = swSubDisplayDim.GetDimension2(0);
                                string subDimName = swSubDim.FullName.Substring(0, swSubDim.FullName.LastIndexOf("@"));

                                if (dimNameList.FindIndex(a => a.Equals(subDimName)) == -1)
                                {
                                    dimValueList.Add(Cls_Utility.func_ValueToString(swSubDim.GetValue2(configName)));
                                    dimTextList.Add(Cls_Utility.func_ValueToString(swSubDim.GetValue2(configName)));
                                    dimNameList.Add(subDimName);
                                }

                                swSubDisplayDim = subFeature.GetNextDisplayDimension(swSubDisplayDim);
                            }
                        }
                        subFeature = subFeature.GetNextSubFeature();
                    }
                }
                swFeature = swFeature.GetNextFeature();
            }

            // An empty list means there is nothing to define, so the form closes.
            if (dimNameList.Count == 0)
            {
                // 寸法が取得できなかった場合はエラー終了する
                Cls_Message.ShowErrorMessage(Resources.FRM_CREATE_SIZE_DEF, Resources.MSG_007);
                FormClosing -= FrmCreateSizeDefinition_FormClosing;
                Close();
                return;
            }

            //寸法定義情報ファイルを取得
            string filePath2 = Path.Combine(this.clsIniInfo._SizeDefFilePath, "SizeDefinitionFile.xml");
            txt_filePath.Text = filePath2;

            if (File.Exists(filePath2))
            {
                //寸法定義ファイルからモデル情報を取得
                sizeDef = new XmlDefinitionFileInfo();
                sizeDef = XmlDefinitionFileInfo.Load(filePath2);
                // The model entry for this id is kept and used to mark rows already defined in the
                // file.
                model = sizeDef.GetDefByModelId(modelId);
            }
            else
            {
                // A missing file is only reported here; Save offers to create it later.
                string msgInfo = Resources.MSG_019 + "\n<" + filePath2 + ">\n" + Resources.MSG_020;
                Cls_Message.ShowOKMessage(Resources.FRM_CREATE_SIZE_DEF, msgInfo);
            }

            //寸法定義リスト設定
            SetSizeDefinitionList();
        }

        /// <summary>
        /// 画面のShownイベント
        /// </summary>
        private void FrmCreateSizeDefinition_Shown(object sender, EventArgs e)
        {
            // Clears the current cell after the form appears so no row starts out selected.
            dgv_SizeDefinitionList.CurrentCell = null;
        }

        /// <summary>
        /// 寸法定義リスト設定
        /// </summary>
        private void SetSizeDefinitionList()
        {
            // Suppresses change tracking until the grid is fully rebuilt.
            lordFlg = 0;
            // Clears any dimension left highlighted in SolidWorks by an earlier row selection.
            swModel.ClearSelection2(true);
            dgv_SizeDefinitionList.Rows.Clear();
            // Setting RowCount creates one empty row per model dimension, so rows 0 to Count-1
            // line up with the list indices.
            dgv_SizeDefinitionList.RowCount = dimNameList.Count;

            for (int i = 0; i < dgv_SizeDefinitionList.RowCount; i++)
            {
                string dispName = "";
                if (model != null)
                {
                    //寸法定義が存在する
                    Size sizeDef = this.sizeDef.GetSizeDefBySizeName(model.Sizes, dimNameList[i]);
                    // A matching entry in the file marks the row checked and yellow and restores
                    // the saved display name; otherwise the display name defaults to the dimension
                    // name.
                    if (sizeDef != null)
                    {
                        //寸法定義が存在する
                        dispName = sizeDef.SizeDispName;
                        dgv_SizeDefinitionList[0, i].Value = true;
                        dgv_SizeDefinitionList.Rows[i].DefaultCellStyle.BackColor = Color.Yellow;
                    }
                    else
                    {
                        dispName = dimNameList[i];
                    }
                }
                else
                {
                    //モデルデータに寸法エントリが存在しないため表示寸法名には実寸法名を設定しておく
                    dispName = dimNameList[i];
                }
                dgv_SizeDefinitionList[1, i].Value = dimNameList[i];
                dgv_SizeDefinitionList[2, i].Value = dispName;
                dgv_SizeDefinitionList[3, i].Value = dimTextList[i];
                dgv_SizeDefinitionList[4, i].Value = dimValueList[i];
            }

            //寸法定義ファイルのみに定義されている寸法名を表示
            if (model != null)
            {
                // Sizes stored in the file whose names no longer exist in the model are appended
                // as gray rows.
                foreach (Size sizeInfo in model.Sizes)
                {
                    if (dimNameList.Exists(v => v == sizeInfo.SizeName) == false)
                    {
                        int rowIdx = dgv_SizeDefinitionList.Rows.Add();
                        dgv_SizeDefinitionList.Rows[rowIdx].DefaultCellStyle.BackColor = Color.LightGray;
                        dgv_SizeDefinitionList[1, rowIdx].Value = sizeInfo.SizeName;
                        dgv_SizeDefinitionList[2, rowIdx].Value = sizeInfo.SizeDispName;
                        DataGridViewTextBoxCell textBoxCell = (DataGridViewTextBoxCell)this.dgv_SizeDefinitionList[2, rowIdx];
                        // The display name and checkbox of these rows are locked and the box stays
                        // checked, so every Save writes them back and they are not lost from the
                        // file.
                        textBoxCell.ReadOnly = true;
                        DataGridViewCheckBoxCell checkBoxCell = (DataGridViewCheckBoxCell)this.dgv_SizeDefinitionList[0, rowIdx];
                        checkBoxCell.Value = true;
                        checkBoxCell.ReadOnly = true;
                    }
                }
            }

            // Clears the current cell so CellValueChanged coloring and RowEnter selection start
            // fresh.
            dgv_SizeDefinitionList.CurrentCell = null;
            lordFlg = 1;
        }
        /// <summary>
        /// 保存ボタンクリックイベント
        /// </summary>
        private void btn_Save_Click(object sender, EventArgs e)
        {
            //寸法定義ファイルをロード
            string filePath = txt_filePath.Text;
            // With no file at the path, Cancel aborts the save; OK starts an empty definition that
            // will be written to that path.
            if (!File.Exists(filePath))
            {
                //寸法定義ファイルが存在しない場合、新規に作成する
                if (Cls_Message.ShowOKCancelMessage(Resources.FRM_CREATE_SIZE_DEF, Resources.MSG_003) == DialogResult.Cancel)
                {
                    return;
                }
                sizeDef = new XmlDefinitionFileInfo();
                sizeDef.FilePath = filePath;
            }

            //モデル情報を作成、登録
            List<Size> sizes = new List<Size>();
            // A model that had no entry in the file gets a new one, filled in below.
            if (model == null)
            {
                model = new Model();
            }

            // Display names already used in this save, used to reject duplicates.
            List<string> sizeDispNameList = new List<string>();
            for (int i = 0; i < dgv_SizeDefinitionList.RowCount; i++)
            {
                // Convert.ToBoolean turns a null cell value into false, so rows never checked are
                // skipped.
                if (Convert.ToBoolean(dgv_SizeDefinitionList.Rows[i].Cells[0].Value) == true)
                {
                    string sizeName = (string)dgv_SizeDefinitionList[1, i].Value;
                    string sizeDispName = (string)dgv_SizeDefinitionList[2, i].Value;

                    // An empty display name on any checked row aborts the whole save and writes
                    // nothing.
                    if (string.IsNullOrEmpty(sizeDispName))
                    {
                        Cls_Message.ShowErrorMessage(Resources.FRM_CREATE_SIZE_DEF, "[" + sizeName + "]" + Resources.MSG_021);
                        return;
                    }

                    // Display names must be unique among checked rows, compared exactly; if two
                    // rows both say "W", the second one raises the error.
                    if (sizeDispNameList.Contains(sizeDispName))
                    {
                        Cls_Message.ShowErrorMessage(Resources.FRM_CREATE_SIZE_DEF, Resources.MSG_022 + sizeDispName);
                        return;
                    }
                    else
                    {
                        sizeDispNameList.Add(sizeDispName);
                    }

                    sizes.Add(new Size(sizeName, sizeDispName));
                }
            }
            // The checked rows fully replace the model's previous size list.
            model.Sizes = sizes;
            model.ModelId = txt_modelId.Text;
            sizeDef.SetModelDef(model);

            //指定したパスにフォルダが存在しない場合は新規に作成
            string dirPath = Path.GetDirectoryName(filePath);
            // Creates the target folder first so saving into a new path works.
            if (!Directory.Exists(dirPath))
            {
                Directory.CreateDirectory(dirPath);
            }

            //寸法定義ファイル保存
            if (XmlDefinitionFileInfo.Save(sizeDef))
            {
                // On success the grid is rebuilt from the updated model, so newly saved rows turn
                // yellow and change tracking restarts.
                changeFlg = 0;
                SetSizeDefinitionList();
                Cls_Message.ShowOKMessage(Resources.FRM_CREATE_SIZE_DEF, Resources.MSG_001);
            }
            else
            {
                Cls_Message.ShowOKMessage(Resources.FRM_CREATE_SIZE_DEF, Resources.MSG_002);
            }
        }

        /// <summary>
        /// 選択ボタンクリックイベント
        /// </summary>
        private void btn_AllChk_Click(object sender, EventArgs e)
        {
            //チェックボックスを一括チェック
            for (int i = 0; i < dgv_SizeDefinitionList.RowCount; i++)
            {
                // Setting values in code raises CellValueChanged, so this counts as an edit and
                // sets changeFlg.
                dgv_SizeDefinitionList[0, i].Value = true;
            }
        }
        /// <summary>
        /// 解除ボタンクリックイベント
        /// </summary>
        private void btn_AllRelease_Click(object sender, EventArgs e)
        {
            //チェックボックスを一括でリリース
            for (int i = 0; i < dgv_SizeDefinitionList.RowCount; i++)
            {
                DataGridViewCheckBoxCell checkBoxCell = (DataGridViewCheckBoxCell)this.dgv_SizeDefinitionList[0, i];
                // Locked rows that exist only in the file are left checked.
                if (checkBoxCell.ReadOnly == false)
                {
                    checkBoxCell.Value = false;
                }
            }
        }

        /// <summary>
        /// 参照ボタンクリックイベント
        /// </summary>
        private void btn_Reference_Click(object sender, EventArgs e)
        {
            // 保存されていない編集がある場合は破棄して大丈夫かメッセージを出す
            if (changeFlg == 1)
            {
                // Loading another file rebuilds the grid, which drops unsaved edits.
                if (Cls_Message.ShowOKCancelMessage(Resources.FRM_CREATE_SIZE_DEF, Resources.MSG_009) == DialogResult.Cancel)
                {
                    return;
                }
            }

            // 寸法定義ファイルを参照する
            var ofdExcel = new OpenFileDialog();
            ofdExcel.Multiselect = false;
            ofdExcel.FileName = Path.GetFileName(txt_filePath.Text);
            ofdExcel.InitialDirectory = Path.GetDirectoryName(txt_filePath.Text);
            // The filter allows only files named exactly SizeDefinitionFile.xml.
            ofdExcel.Filter = "寸法定義ファイル|SizeDefinitionFile.xml";
            ofdExcel.Title = "寸法定義ファイル選択";
            //ダイアログを表示する
            if (ofdExcel.ShowDialog() == DialogResult.OK)
            {
                string filePath = ofdExcel.FileName;
                txt_filePath.Text = filePath;

                if (File.Exists(filePath))
                {
                    //寸法定義ファイルからモデル情報を取得
                    sizeDef = new XmlDefinitionFileInfo();
                    sizeDef = XmlDefinitionFileInfo.Load(filePath);
                    model = sizeDef.GetDefByModelId(modelId);
                }
                else
                {
                    string msgInfo = Resources.MSG_019 + "\n<" + filePath + ">\n" + Resources.MSG_020;
                    Cls_Message.ShowOKMessage(Resources.FRM_CREATE_SIZE_DEF, msgInfo);
                    // No file means no stored entry, so the grid falls back to raw names with
                    // nothing checked.
                    model = null;
                }

                //寸法定義リスト設定
                SetSizeDefinitionList();
            }
        }

        /// <summary>
        /// 閉じるボタンクリックイベント
        /// </summary>
        private void btn_Exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 画面を閉じる時のイベントメソッド
        /// </summary>
        private void FrmCreateSizeDefinition_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 画面閉じる際セルに変更があった場合はEndEditで書き戻す
            this.dgv_SizeDefinitionList.EndEdit();
            // 変更はあったけど保存しない場合はメッセージを表示する
            if (changeFlg == 1)
            {
                // Cancel keeps the form open; the model's selection is still cleared below either
                // way.
                if (Cls_Message.ShowOKCancelMessage(Resources.FRM_CREATE_SIZE_DEF, Resources.MSG_009) == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }

            swModel.ClearSelection2(true);
        }

        /// <summary>
        /// Asks first, then redraws the grid from the definition in memory, which discards unsaved
        /// edits without reading the file again.
        /// </summary>
        private void btn_Clear_Click(object sender, EventArgs e)
        {
            // 巻き戻して大丈夫かメッセージを出す
            if (Cls_Message.ShowOKCancelMessage(Resources.FRM_CREATE_SIZE_DEF, Resources.MSG_010) == DialogResult.OK)
            {
                changeFlg = 0;
                SetSizeDefinitionList();
            }
        }

        /// <summary>
        /// データグリッド表示の寸法名クリック時にモデルの対象寸法名を選択状態とする
        /// </summary>
        private void dgv_SizeDefinitionList_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Reacts only while the grid has focus, so row changes made in code do not change the
            // selection in SolidWorks.
            if (this.dgv_SizeDefinitionList.Focused)
            {
                swModel.ClearSelection2(true);
                string dimName = (string)this.dgv_SizeDefinitionList[1, e.RowIndex].Value;
                // Selects the dimension of the entered row by its name in the model, after the
                // previous selection was cleared.
                swModel.Extension.SelectByID2(dimName, "DIMENSION", 0, 0, 0, true, 0, null, 0);
            }
        }

        private void dgv_SizeDefinitionList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Ignores changes raised while SetSizeDefinitionList fills the grid.
            if (lordFlg == 1)
            {
                changeFlg = 1;

                // Checkbox changes count as edits but are not colored; edits in other columns turn
                // the current cell light green until the next rebuild.
                if (e.ColumnIndex != 0)
                {
                    if (this.dgv_SizeDefinitionList.CurrentCell != null)
                    {
                        this.dgv_SizeDefinitionList.CurrentCell.Style.BackColor = Color.LightGreen;
                    }
                }
            }
        }
    }
}
