/*
 * Lets the user view and stage new dimension values for the components of a shared ComponentTree,
 * then writes them back into that tree on confirm. Loading builds a TreeView from the flat,
 * level-numbered component list. Selecting a node opens the model in SolidWorks, reads its
 * equations and feature dimensions, keeps only those named in the XML size definition for the
 * model's ID property, and fills the grid. Grid edits, typed or driven by an Excel import that
 * selects nodes and edits cells in code, are staged per file and configuration in dimSettingList
 * until the confirm button copies them into changeAfterCompsInfo.
 */
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ComponentTree;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Excel;
using TemplateDesign.Common;

namespace TemplateDesign.ChangeSize
{
    public partial class Frm_changeSize : Form
    {
        /// <summary>
        /// SolidWorks application taken from the Cls_Sw instance created in the constructor; used
        /// to find open documents and read the active document's units.
        /// </summary>
        private SldWorks swApp;
        private TemplateDesign.Common.Cls_Sw clsSW;
        private Cls_IniInfo clsIniInfo;
        /// <summary>
        /// Parsed size definition file, reloaded from the path in the text box on every node
        /// selection and again on confirm, so edits to the XML are picked up without reopening the
        /// form.
        /// </summary>
        XmlDefinitionFileInfo sizeDefinition;
        /// <summary>
        /// Definition block for the currently selected model's ID. The code treats null as "no
        /// definition for this model", in which case no grid rows are added.
        /// </summary>
        XmlDefinitionFileInfo.Model sizeDefInfo;
        /// <summary>
        /// One entry per file and configuration visited in the tree, holding the edits staged so
        /// far. It lives only as long as this form, so closing without confirming drops it.
        /// </summary>
        private List<DimensionSettingData> dimSettingList = new List<DimensionSettingData>();
        /// <summary>
        /// Flat component list whose entry 0 is the root; the confirm button changes its sizeList
        /// entries in place, so the caller that passed it in sees the results.
        /// </summary>
        public ComponentTree.ComponentTree changeAfterCompsInfo;
        /// <summary>
        /// Count of leading grid rows that came from equations. Rows with an index below it are
        /// equation rows and every row at or after it is a feature dimension, and that split picks
        /// which dimSettingList entry and which ComponentTree entry a row reads from or writes to.
        /// </summary>
        private int grobalRowsCnt;
        private string selectedModelPath = "";//ComponentTreeから選択したモデルのWindowsパス
        /// <summary>
        /// Number of Excel rows rejected by the current import; a non-zero count changes the
        /// completion message and makes the workbook be saved with the bad rows highlighted.
        /// </summary>
        private int errorRow;
        /// <summary>
        /// True only while an import runs; it silences the per-model error dialogs in the node
        /// selection handler so one summary message is shown instead.
        /// </summary>
        private bool importRunning;
        /// <summary>
        /// Set to true at the start of an import and cleared whenever a node's model cannot be
        /// opened or has no model ID, so the import can warn once at the end.
        /// </summary>
        private bool getAllModel;
        /// <summary>
        /// Custom property on each model that holds the ID used to find its block in the size
        /// definition file.
        /// </summary>
        private const string D_PROPERTY_NAME_MODEL_ID = "SizeDefModelId";

        /// <summary>
        /// Takes the component list and settings from the caller; the component list is kept by
        /// reference, not copied, so later writes reach the caller.
        /// </summary>
        public Frm_changeSize(ComponentTree.ComponentTree comps, Cls_IniInfo _clsIniInfo)
        {
            InitializeComponent();
            clsSW = new TemplateDesign.Common.Cls_Sw();
            swApp = (SldWorks) clsSW._swApp;
            changeAfterCompsInfo = comps;
            clsIniInfo = _clsIniInfo;
        }

        /// <summary>
        /// Fills the default definition path, builds the component tree and puts the active
        /// document's length unit into the value column headers.
        /// </summary>
        private void Frm_changeSize_Load(object sender, EventArgs e)
        {
            // The default file sits in the folder from the ini settings under a fixed name; the
            // browse button can replace it before any node is selected.
            txt_DefFilePath.Text = Path.Combine(clsIniInfo._SizeDefFilePath, "SizeDefinitionFile.xml");
            
            //コンポーネントTreeNode作成
            TreeNode rootNd = new TreeNode(changeAfterCompsInfo[0].compName + "(" + changeAfterCompsInfo[0].configration + ")");
            trv_CompTree.Nodes.Add(rootNd);
            // Children start at list index 1 with parent level 0, so every following entry with a
            // level above 0 is placed under the root.
            func_CreateNode(rootNd, 1, 0);
            rootNd.ExpandAll();

            //寸法値タイトル変更
            string sysName = func_GetUnitSystemName();
            // The unit name is empty when the active document uses a unit the switch does not
            // list, leaving headers such as "値(現在)()".
            dgv_DimensionList.Columns[1].HeaderText = "値(現在)" + "(" + sysName + ")";
            dgv_DimensionList.Columns[2].HeaderText = "値(変更後)" + "(" + sysName + ")";
        }

        /// <summary>
        /// Runs on each node selection and also from the import. It reloads the grid for the
        /// selected model, pre-fills the new-value column from the ComponentTree and then overlays
        /// values already staged in dimSettingList, creating a staged entry on the first visit to a
        /// file and configuration.
        /// </summary>
        private void trv_CompTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            //テーブルクリア
            dgv_DimensionList.Rows.Clear();
            
            //定義ファイル未指定または未存在時終了
            if (txt_DefFilePath.Text == string.Empty)
            {
                // Every early return leaves the grid cleared, so a bad definition path shows an
                // empty table.
                Common.Cls_Message.ShowErrorMessage("Error", "定義ファイルが指定されていません。");
                return;
            }
            if (!File.Exists(txt_DefFilePath.Text))
            {
                Common.Cls_Message.ShowErrorMessage("Error", "定義ファイルが存在しません。");
                return;
            }
            
            //ノード名から構成名(ﾃﾞﾌｫﾙﾄ→既定など)を取得
            string getConfigName = trv_CompTree.SelectedNode.Text.Substring(trv_CompTree.SelectedNode.Text.LastIndexOf("(") + 1, trv_CompTree.SelectedNode.Text.LastIndexOf(")") - trv_CompTree.SelectedNode.Text.LastIndexOf("(") - 1);
            // The node text is "name(configuration)"; the text between the last "(" and the last
            // ")" is the configuration, e.g. "Bracket(Config A)" gives "Config A" and the name
            // part "Bracket". For the default configuration names, configName stays empty and the
            // empty string is what gets passed to open the document and to read dimension values.
            string configName = string.Empty;
            if (!getConfigName.Equals("ﾃﾞﾌｫﾙﾄ") & !getConfigName.Equals("default", StringComparison.OrdinalIgnoreCase))
            {
                configName = getConfigName;
            }
            
            //内部リストからComponentTreeからSelect(Clkck)したファイルを探す
            int idx = changeAfterCompsInfo.FindIndex(a => a.compName.Equals(trv_CompTree.SelectedNode.Text.Substring(0, trv_CompTree.SelectedNode.Text.LastIndexOf("(")), StringComparison.OrdinalIgnoreCase) && a.configration.Equals(getConfigName));
            // Matches by name only, ignoring configuration, so it finds the first entry with that
            // file name; equation rows use this entry when pre-filling values from the
            // ComponentTree.
            int cantSupIdx = changeAfterCompsInfo.FindIndex(a => a.compName.Equals(trv_CompTree.SelectedNode.Text.Substring(0, trv_CompTree.SelectedNode.Text.LastIndexOf("(")), StringComparison.OrdinalIgnoreCase));
            ModelDoc2 selectedModelDoc = null;
            // idx needs both the name and the configuration to match, and it is the entry used for
            // opening, closing and staging.
            if (idx != -1)
            {
                //SW上で開いているドキュメントから取得
                selectedModelDoc = swApp.GetOpenDocumentByName(changeAfterCompsInfo[idx].pathName);
                // An already open document is used as is; otherwise the model is opened below.
                if (selectedModelDoc != null)
                {
                    selectedModelPath = changeAfterCompsInfo[idx].pathName;
                }
            }
            
            //SW上で開いていない時
            if (selectedModelDoc == null)
            {
                //SW上で開く
                selectedModelDoc = clsSW.func_OpenDoc(changeAfterCompsInfo[idx].pathName, configName, false);
                // Failing to open the model ends the selection with an empty grid and marks the
                // import as having missed a model.
                if (selectedModelDoc == null)
                {
                    if (!importRunning)
                    {
                        Common.Cls_Message.ShowErrorMessage("Error", "モデル情報が取得できませんでした。");
                    }
                    getAllModel = false;
                    return;
                }
                if (selectedModelDoc != null)
                {
                    // The path is recorded before the model ID check, so the import can see a path
                    // even when the grid ends up empty.
                    selectedModelPath = selectedModelDoc.GetPathName();
                }
            }

            //部品ID取得
            string modelIDValue = clsSW.func_GetPropertyValueByName(selectedModelDoc, "", D_PROPERTY_NAME_MODEL_ID);
            // Without the model ID property no definition block can be found, so the model is
            // treated like one that could not be read.
            if (modelIDValue == string.Empty)
            {
                if (!importRunning)
                {
                    Common.Cls_Message.ShowErrorMessage("Error", "モデルIDが設定されていません。");
                }
                getAllModel = false;
                return;
            }
                        
            //定義ファイルから寸法名取得（Model単位）
            sizeDefinition = new XmlDefinitionFileInfo();
            sizeDefinition = XmlDefinitionFileInfo.Load(txt_DefFilePath.Text);
            // All following row filtering depends on this lookup; the definition matches model
            // data by SizeName and shows SizeDispName in the grid.
            sizeDefInfo = sizeDefinition.GetDefByModelId(modelIDValue);

            //モデルの寸法値を取得
            List<string> allDimName = new List<string>();
            List<double> getAllDimValue = new List<double>();
            Feature currFeat = selectedModelDoc.FirstFeature();
            // Walks every feature's display dimensions, then those of its sub-features, also when
            // the feature has none of its own. The name check keeps only the first value for each
            // name.
            while ((object)currFeat != null)
            {
                DisplayDimension currDispDim = (DisplayDimension)currFeat.GetFirstDisplayDimension();
                if ((object)currDispDim != null)
                {
                    while ((object)currDispDim != null)
                    {
                        Dimension swDim = currDispDim.GetDimension2(0);
                        var dimName = swDim.FullName.Substring(0, swDim.FullName.LastIndexOf("@"));
                        if (allDimName.FindIndex(a => a.Equals(dimName)) == -1)
                        {
                            // Value and name are added together so that the same index refers to
                            // the same dimension in both lists.
                            getAllDimValue.Add(swDim.GetValue2(configName));
                            allDimName.Add(dimName);
                        }
                        currDispDim = (DisplayDimension)currFeat.GetNextDisplayDimension(currDispDim);
                    }
                }
                // Sub-features are read after the parent's own dimensions, and only one level
                // deep.
                Feature currSelfFeat = (Feature)currFeat.GetFirstSubFeature();
                if ((object)currSelfFeat != null)
                {
                    while ((object)currSelfFeat != null)
                    {
                        DisplayDimension currSelfDispDim = (DisplayDimension)currSelfFeat.GetFirstDisplayDimension();
                        if ((object)currSelfDispDim != null)
                        {
                            while ((object)currSelfDispDim != null)
                            {
                                Dimension swSubDim = currSelfDispDim.GetDimension2(0);
                                var subDimName = swSubDim.FullName.Substring(0, swSubDim.FullName.LastIndexOf("@"));
                                if (allDimName.FindIndex(a => a.Equals(subDimName)) == -1)
                                {
                                    getAllDimValue.Add(swSubDim.GetValue2(configName));
                                    allDimName.Add(subDimName);
                                }
                                currSelfDispDim = (DisplayDimension)currSelfFeat.GetNextDisplayDimension(currSelfDispDim);
                            }
                        }

                        currSelfFeat = (Feature)currSelfFeat.GetNextSubFeature();
                    }
                }

                currFeat = (Feature)currFeat.GetNextFeature();
            }

            //イクエーション表示値取得
            List<string> eqName = new List<string>();
            List<string> eqFullName = new List<string>();
            List<string> eqDispValue = new List<string>();
            // Fills three parallel lists by ref: equation name, full name and display value, where
            // the display value is kept as a string.
            clsSW.func_GetEquationValue(selectedModelDoc, ref eqName, ref eqFullName, ref eqDispValue);


            // Reset before adding rows so the equation and dimension split is recomputed for this
            // model.
            grobalRowsCnt = 0;

            //イクエーションを表示
            for (int i = 0; i < eqName.Count; i++)
            {
                // Equation rows are added first and counted, which is why a row index below
                // grobalRowsCnt identifies an equation row throughout the form.
                if ((object)sizeDefInfo != null)
                {
                    //グリッドにセット
                    int sizeIdx = sizeDefInfo.Sizes.FindIndex(a => a.SizeName.Equals(eqName[i]));
                    if (sizeIdx != -1)
                    {
                        grobalRowsCnt++;
                        // Only the display name and current value are set; the new-value column is
                        // filled later.
                        dgv_DimensionList.Rows.Add(sizeDefInfo.Sizes[sizeIdx].SizeDispName, eqDispValue[i]);
                    }
                }
            }
            //寸法値を表示
            //定義ファイルの寸法名に一致するモデルの寸法値を表示
            if ((object)sizeDefInfo != null)
            {
                // Dimension rows follow the equation rows and are not counted; a name missing from
                // the definition is skipped.
                for (int i=0; i < allDimName.Count; i++)
                {
                    //グリッドにセット
                    int sizeIdx = sizeDefInfo.Sizes.FindIndex(a => a.SizeName.Equals(allDimName[i]));
                    if (sizeIdx != -1)
                    {
                        dgv_DimensionList.Rows.Add(
                        sizeDefInfo.Sizes[sizeIdx].SizeDispName,
                        getAllDimValue[i]
                        );
                    }
                }
            }
            
            //ActiveDocだった場合は閉じない
            if (idx != 0)
            {
                clsSW.func_CloseDoc(changeAfterCompsInfo[idx].pathName, false);
            }
            
            //全行辿る
            for (int i = 0; i < dgv_DimensionList.Rows.Count; i++)
            {
                // First pass on the new-value column: each row's display name is mapped to its
                // SizeName, whose value is then looked up in the ComponentTree's sizeList.
                if ((object)sizeDefInfo != null)
                {
                    //定義ファイルで探す
                    int chIdx = sizeDefInfo.Sizes.FindIndex(a => a.SizeDispName.Equals(Cls_Utility.func_ValueToString(dgv_DimensionList[0, i].Value)));
                    if (chIdx != -1)
                    {
                        //部品ならComponentTree行ってセット
                        if (i < grobalRowsCnt)
                        {
                            // Equation rows read from the first entry with the same file name,
                            // whatever its configuration.
                            int sizeIdx = changeAfterCompsInfo[cantSupIdx].sizeList.FindIndex(a => a.sizeName.Equals(sizeDefInfo.Sizes[chIdx].SizeName));
                            if (sizeIdx != -1)
                            {
                                dgv_DimensionList[2, i].Value = changeAfterCompsInfo[cantSupIdx].sizeList[sizeIdx].dimVal.ToString();
                            }
                        }
                        else
                        {
                            //モデルならComponentTree行ってセット
                            int sizeIdx = changeAfterCompsInfo[idx].sizeList.FindIndex(a => a.sizeName.Equals(sizeDefInfo.Sizes[chIdx].SizeName));
                            if (sizeIdx != -1)
                            {
                                dgv_DimensionList[2, i].Value = changeAfterCompsInfo[idx].sizeList[sizeIdx].dimVal.ToString();
                            }
                        }
                    }
                }
            }


            //元リストに設定済みの寸法値設定
            int eqDimChg = dimSettingList.FindIndex(a => a.modelFullPath.Equals(changeAfterCompsInfo[idx].pathName, StringComparison.OrdinalIgnoreCase) && a.configName.Equals(changeAfterCompsInfo[idx].configration));
            int dimChg = dimSettingList.FindIndex(a => a.modelFullPath.Equals(changeAfterCompsInfo[idx].pathName, StringComparison.OrdinalIgnoreCase));

            //保存されてない
            if (eqDimChg == -1 && dimChg == -1)
            {
                DimensionSettingData info = new DimensionSettingData();
                info.modelFullPath = changeAfterCompsInfo[idx].pathName;
                info.configName = getConfigName;
                info.model_ID = modelIDValue;
                dimSettingList.Add(info);
                return;
            }

            //寸法値はある
            if (eqDimChg == -1 && dimChg != -1)
            {
                DimensionSettingData info = new DimensionSettingData();
                info.modelFullPath = changeAfterCompsInfo[idx].pathName;
                info.configName = getConfigName;
                info.model_ID = modelIDValue;
                dimSettingList.Add(info);
                for (int i = 0; i < dgv_DimensionList.Rows.Count; i++)
                {
                    //部品ならComponentTree行ってセット
                    if (i < grobalRowsCnt)
                    {
                        int sizeIdx = dimSettingList[dimChg].changeDispDimNameList.FindIndex(a => a.Equals(Cls_Utility.func_ValueToString(dgv_DimensionList[0, i].Value)));
                        if (sizeIdx != -1)
                        {
                            dgv_DimensionList[2, i].Value = dimSettingList[dimChg].changeDimValueList[sizeIdx].ToString();
                        }
                    }
                }
                // Dimension rows keep their ComponentTree values because the new entry has no
                // staged dimension values yet.
                return;
            }

            // Both entries exist: equation rows take values from the file's first entry and
            // dimension rows from this configuration's entry, overriding the ComponentTree values
            // set above.
            for (int i = 0; i < dgv_DimensionList.Rows.Count; i++)
            {
                if (i < grobalRowsCnt)
                {
                    //部品ならComponentTree行ってセット
                    var result = dimSettingList[dimChg].changeDispDimNameList.FindIndex(a => a.Equals(Cls_Utility.func_ValueToString(dgv_DimensionList[0, i].Value)));
                    if (result != -1)
                    {
                        dgv_DimensionList[2, i].Value = dimSettingList[dimChg].changeDimValueList[result].ToString();
                    }
                }
                else
                {
                    var result = dimSettingList[eqDimChg].changeDispDimNameList.FindIndex(a => a.Equals(Cls_Utility.func_ValueToString(dgv_DimensionList[0, i].Value)));
                    if (result != -1)
                    {
                        dgv_DimensionList[2, i].Value = dimSettingList[eqDimChg].changeDimValueList[result].ToString();
                    }
                }

            }


        }
        /// <summary>
        /// Picks a different definition file; the filter only accepts files named exactly
        /// SizeDefinitionFile.xml. The new path takes effect on the next node selection or confirm.
        /// </summary>
        private void btn_Ref_Click(object sender, EventArgs e)
        {
            //ダイアログを開く

            OpenFileDialog ofd = new OpenFileDialog();

            //ファイルの種類を設定
            ofd.Multiselect = false;
            //はじめに表示するファイル名を指定
            ofd.FileName = Path.GetFileName(txt_DefFilePath.Text);
            //はじめに表示するフォルダを指定（指定しない場合、カレントフォルダ）
            ofd.InitialDirectory = Path.GetDirectoryName(txt_DefFilePath.Text);
            //[ファイルの種類]ボックスに表示する選択肢を指定
            ofd.Filter = "寸法定義ファイル|SizeDefinitionFile.xml";
            //タイトルを設定
            ofd.Title = "寸法定義ファイル選択";

            //ダイアログを表示する
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                //OKボタンがクリックされたとき、選択されたファイル名を表示する
                txt_DefFilePath.Text = ofd.FileName;
            }
        }

        /// <summary>
        /// Copies every staged edit into the ComponentTree. For each staged entry it finds the
        /// component with the same path and configuration, maps each display name to its SizeName
        /// through that model's definition, and either overwrites the matching sizeList value or
        /// appends a new SizeInfo.
        /// </summary>
        private void btn_Enter_Click(object sender, EventArgs e)
        {
            // Any exception inside the loop stops it, shows an error and keeps the form open;
            // entries updated before the failure stay changed.
            bool retrunStatus = true;
            try
            {
                //定義ファイル読み込み
                sizeDefinition = new XmlDefinitionFileInfo();
                sizeDefinition = XmlDefinitionFileInfo.Load(txt_DefFilePath.Text);
                //全インスタンス作成数分ループ
                for (int i = 0; i < dimSettingList.Count; i++)
                {
                    if (dimSettingList[i].changeDispDimNameList.Count >= 0)
                    {
                        //変更リストに入っているコンフィギュレーション名と部品ファイルでComponentTreeから探す
                        int idx = changeAfterCompsInfo.FindIndex(a => a.pathName.Equals(dimSettingList[i].modelFullPath, StringComparison.OrdinalIgnoreCase) && a.configration.Equals(dimSettingList[i].configName));

                        if (idx != -1)
                        {
                            for (int z = 0; z < dimSettingList[i].changeDispDimNameList.Count; z++)
                            {
                                //寸法定義で探す
                                sizeDefInfo = sizeDefinition.GetDefByModelId(dimSettingList[i].model_ID);
                                if ((object)sizeDefInfo != null)
                                {
                                    var match_idx = sizeDefInfo.Sizes.FindIndex(a => a.SizeDispName == dimSettingList[i].changeDispDimNameList[z]);
                                    if (match_idx != -1)
                                    {
                                        var index = changeAfterCompsInfo[idx].sizeList.FindIndex(a => a.sizeName.Equals(sizeDefInfo.Sizes[match_idx].SizeName));
                                        if (index != -1)
                                        {
                                            //見つかったらComponentTreeに値変更代入
                                            changeAfterCompsInfo[idx].sizeList[index].dimVal = dimSettingList[i].changeDimValueList[z];
                                        }
                                        else
                                        {
                                            //見つからないなら追加情報としてComponentTreeにセット
                                            ComponentTree.ComponentTree.SizeInfo info = new ComponentTree.ComponentTree.SizeInfo();
                                            info.sizeName = sizeDefInfo.Sizes[match_idx].SizeName;
                                            info.dimVal = dimSettingList[i].changeDimValueList[z];
                                            changeAfterCompsInfo[idx].sizeList.Add(info);

                                        }
                                    }
                                }

                            }
                        }
                    }
                }
            }
            catch
            {
                retrunStatus = false;
                Common.Cls_Message.ShowErrorMessage("形状変更", "寸法変更情報の設定に失敗しました。");
            }
            if (retrunStatus)
            {
                Common.Cls_Message.ShowOKMessage("形状変更", "寸法変更情報の設定を完了しました。");
                // The unsaved-changes prompt is unhooked so the Close below does not ask the user
                // after a successful save.
                FormClosing -= new FormClosingEventHandler(Frm_changeSize_FormClosing);
                Close();
            }
        }

        /// <summary>
        /// Closing here goes through the FormClosing confirmation prompt.
        /// </summary>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Asks before closing; answering No cancels the close, and answering Yes closes without
        /// copying the staged edits into the ComponentTree.
        /// </summary>
        private void Frm_changeSize_FormClosing(object sender, FormClosingEventArgs e)
        {
            //グリッドの編集完了
            dgv_DimensionList.EndEdit();
            
            //未保存のまま閉じてよいか確認
            if (TemplateDesign.Common.Cls_Message.ShowYesNoMessage("確認", "設定が保存されていません。" + Environment.NewLine + "入力値がリセットされますがよろしいですか？") == DialogResult.No)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Stages or clears one new value whenever editing of a grid cell ends, including the edits
        /// the import makes in code.
        /// </summary>
        private void dgv_DimensionList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            //寸法値列以外は処理しない
            if (dgv_DimensionList.CurrentCell.ColumnIndex != 2) return;
            
            //Cellの値を文字列化
            string inputValue = Cls_Utility.func_ValueToString(dgv_DimensionList.CurrentCell.Value);
            
            //寸法値入っていたら
            if (!string.IsNullOrEmpty(inputValue))
            {
                //小数点のみのチェック
                if (!Regex.IsMatch(inputValue, @"^[0-9]+$|^[0-9]+\.[0-9]+$"))
                {
                    Common.Cls_Message.ShowErrorMessage("Error", "数値以外は入力できません。");
                    dgv_DimensionList.CurrentCell.Value = string.Empty;
                    return;
                }
                
                //構成名
                string getConfigName = trv_CompTree.SelectedNode.Text.Substring(trv_CompTree.SelectedNode.Text.LastIndexOf("(") + 1, trv_CompTree.SelectedNode.Text.LastIndexOf(")") - trv_CompTree.SelectedNode.Text.LastIndexOf("(") - 1);
                
                //ComponentTreeから探す
                int idx = changeAfterCompsInfo.FindIndex(a => a.compName.Equals(trv_CompTree.SelectedNode.Text.Substring(0, trv_CompTree.SelectedNode.Text.LastIndexOf("(")), StringComparison.OrdinalIgnoreCase) && a.configration.Equals(getConfigName));
                
                // Nothing is staged when no component matches, or when there is no staged entry
                // for the file; the selection handler creates that entry on a successful visit.
                if (idx != -1)
                {
                    // Equation rows are stored in the file's first entry (path match only), the
                    // entry the selection handler reads equation values from.
                    if (dgv_DimensionList.CurrentCell.RowIndex < grobalRowsCnt)
                    {
                        //変更済みリストにComponentTreeインデックス指すものがあるかどうか探す
                        int dimChg = dimSettingList.FindIndex(a => a.modelFullPath.Equals(changeAfterCompsInfo[idx].pathName, StringComparison.OrdinalIgnoreCase));
                        if (dimChg != -1)
                        {
                            //表示名探す
                            int dispIdx = dimSettingList[dimChg].changeDispDimNameList.FindIndex(a => a.Equals(Cls_Utility.func_ValueToString(dgv_DimensionList[0, dgv_DimensionList.CurrentCell.RowIndex].Value)));
                            if (dispIdx != -1)
                            {
                                // An existing display name gets its value replaced; otherwise name
                                // and value are appended together so both lists keep the same
                                // index.
                                dimSettingList[dimChg].changeDimValueList[dispIdx] = Cls_Utility.func_ValueToDouble(inputValue);
                            }
                            else
                            {
                                dimSettingList[dimChg].changeDispDimNameList.Add(Cls_Utility.func_ValueToString(dgv_DimensionList[0, dgv_DimensionList.CurrentCell.RowIndex].Value));
                                dimSettingList[dimChg].changeDimValueList.Add(Cls_Utility.func_ValueToDouble(inputValue));
                            }
                        }
                    }
                    else
                    {
                        //変更済みリストにComponentTreeインデックス指すものとコンフィギュレーションがあるかどうか探す
                        int eqDimChg = dimSettingList.FindIndex(a => a.modelFullPath.Equals(changeAfterCompsInfo[idx].pathName, StringComparison.OrdinalIgnoreCase) && a.configName.Equals(getConfigName));
                        if (eqDimChg != -1)
                        {
                            //表示名探す
                            int dispIdx = dimSettingList[eqDimChg].changeDispDimNameList.FindIndex(a => a.Equals(Cls_Utility.func_ValueToString(dgv_DimensionList[0, dgv_DimensionList.CurrentCell.RowIndex].Value)));
                            if (dispIdx != -1)
                            {
                                dimSettingList[eqDimChg].changeDimValueList[dispIdx] = Cls_Utility.func_ValueToDouble(inputValue);
                            }
                            else
                            {
                                dimSettingList[eqDimChg].changeDispDimNameList.Add(Cls_Utility.func_ValueToString(dgv_DimensionList[0, dgv_DimensionList.CurrentCell.RowIndex].Value));
                                dimSettingList[eqDimChg].changeDimValueList.Add(Cls_Utility.func_ValueToDouble(inputValue));
                            }
                        }
                    }
                }
            }
            //空文字送出されたら探して消す
            else
            {
                //構成名
                string getConfigName = trv_CompTree.SelectedNode.Text.Substring(trv_CompTree.SelectedNode.Text.LastIndexOf("(") + 1, trv_CompTree.SelectedNode.Text.LastIndexOf(")") - trv_CompTree.SelectedNode.Text.LastIndexOf("(") - 1);
                
                //ComponentTreeから探す
                int idx = changeAfterCompsInfo.FindIndex(a => a.compName.Equals(trv_CompTree.SelectedNode.Text.Substring(0, trv_CompTree.SelectedNode.Text.LastIndexOf("(")), StringComparison.OrdinalIgnoreCase) && a.configration.Equals(getConfigName));

                if (idx != -1)
                {
                    if (dgv_DimensionList.CurrentCell.RowIndex < grobalRowsCnt)
                    {
                        //変更済みリストにComponentTreeインデックス指すものがあるかどうか探す
                        int dimChg = dimSettingList.FindIndex(a => a.modelFullPath.Equals(changeAfterCompsInfo[idx].pathName, StringComparison.OrdinalIgnoreCase));
                        if (dimChg != -1)
                        {
                            //表示名探す
                            int dispIdx = dimSettingList[dimChg].changeDispDimNameList.FindIndex(a => a.Equals(Cls_Utility.func_ValueToString(dgv_DimensionList[0, dgv_DimensionList.CurrentCell.RowIndex].Value)));
                            if (dispIdx != -1)
                            {
                                // Both lists lose the same index so they stay in step.
                                dimSettingList[dimChg].changeDispDimNameList.RemoveAt(dispIdx);
                                dimSettingList[dimChg].changeDimValueList.RemoveAt(dispIdx);
                            }
                        }
                    }
                    else
                    {
                        //変更済みリストにComponentTreeインデックス指すものとコンフィギュレーションがあるかどうか探す
                        int eqDimChg = dimSettingList.FindIndex(a => a.modelFullPath.Equals(changeAfterCompsInfo[idx].pathName, StringComparison.OrdinalIgnoreCase) && a.configName.Equals(getConfigName));
                        if (eqDimChg != -1)
                        {
                            //表示名探す
                            int dispIdx = dimSettingList[eqDimChg].changeDispDimNameList.FindIndex(a => a.Equals(Cls_Utility.func_ValueToString(dgv_DimensionList[0, dgv_DimensionList.CurrentCell.RowIndex].Value)));
                            if (dispIdx != -1)
                            {
                                dimSettingList[eqDimChg].changeDispDimNameList.RemoveAt(dispIdx);
                                dimSettingList[eqDimChg].changeDimValueList.RemoveAt(dispIdx);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Imports new values from an Excel sheet: after checking the definition file and asking
        /// for a workbook, it applies every valid row to the matching tree nodes and reports
        /// rejected rows and models that could not be read.
        /// </summary>
        private void button_Import_Click(object sender, EventArgs e)
        {
            //初期化
            errorRow = 0;
            // Error dialogs from node selection are silenced until one of the paths below clears
            // this flag.
            importRunning = true;
            getAllModel = true;
            // The dialog starts in an Export folder under the user's Documents folder.
            string initDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "テンプレート設計支援機能", "Export");
            string getFullPath = "";

            //定義ファイル未指定または未存在時終了
            if (txt_DefFilePath.Text == string.Empty)
            {
                Common.Cls_Message.ShowErrorMessage("Error", "定義ファイルが指定されていません。");
                //インポート中止メッセージ
                importRunning = false;
                Common.Cls_Message.ShowErrorMessage("インポート中止", "インポートを中止しました");
                return;
            }
            if (!File.Exists(txt_DefFilePath.Text))
            {
                Common.Cls_Message.ShowErrorMessage("Error", "定義ファイルが存在しません。");
                //インポート中止メッセージ
                importRunning = false;
                Common.Cls_Message.ShowErrorMessage("インポート中止", "インポートを中止しました");
                return;
            }
            
            //ダイアログを開く
            OpenFileDialog ofd = new OpenFileDialog();
            
            //ファイルの種類を設定
            ofd.Multiselect = false;
            //はじめに表示するフォルダを指定（指定しない場合、カレントフォルダ）
            ofd.InitialDirectory = initDir;
            //[ファイルの種類]ボックスに表示する選択肢を指定
            ofd.Filter = "Excelファイル(*.xlsx;*.xls)|*.xlsx;*.xls|すべてのファイル(*.*)|*.*";
            //タイトルを設定
            ofd.Title = "インポート";
            
            //ダイアログを表示する
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                //OKボタンがクリックされたとき、選択されたファイル名を表示する
                getFullPath = ofd.FileName;
            }
            else
            {
                importRunning = false;
                return;
            }
            
            //拡張子チェック
            if (!(Path.GetExtension(getFullPath) == (".xls")) && !(Path.GetExtension(getFullPath) == (".xlsx")))
            {
                Common.Cls_Message.ShowErrorMessage("Error", "対象外のファイルが選択されました");
                importRunning = false;
                Common.Cls_Message.ShowErrorMessage("インポート中止", "インポートを中止しました");
                return;
            }

            //インポート処理へ
            if (ImportChangeSize(trv_CompTree, getFullPath))
            {
                // Rows rejected by validation were highlighted and saved in the workbook, so the
                // message points the user back to it.
                if (errorRow > 0)
                {
                    Common.Cls_Message.ShowOKMessage("インポート完了", "インポートされていない寸法値が存在します。Excelファイルを確認してください。");
                    importRunning = false;
                }
                else
                {
                    Common.Cls_Message.ShowOKMessage("インポート完了", "インポートが完了しました");
                    importRunning = false;
                }
            }
            else
            {
                Common.Cls_Message.ShowErrorMessage("インポート中止", "インポートを中止しました");
                importRunning = false;
            }

            // Shown after the result message in every case where an import actually ran, because a
            // model that could not be read does not fail the import.
            if (!getAllModel)
            {
                Common.Cls_Message.ShowErrorMessage("エラー", "一部の構成部品の寸法値が取得できませんでした。構成部品の参照とモデルIDが正しく設定されているかどうか確認してください。");
            }
        }
        #region private method
        //単位系取得
        private string func_GetUnitSystemName()
        {
            // Maps the active document's linear unit setting to a label; a value not listed leaves
            // the empty string.
            string unitName = string.Empty;
            //現在の単位系取得
            switch (((ModelDoc2)swApp.ActiveDoc).GetUserPreferenceIntegerValue((int)swUserPreferenceIntegerValue_e.swUnitsLinear))
            {
                case (int)swLengthUnit_e.swMM:
                    unitName = "mm";
                    break;
                case (int)swLengthUnit_e.swCM:
                    unitName = "cm";
                    break;
                case (int)swLengthUnit_e.swMETER:
                    unitName = "m";
                    break;
                case (int)swLengthUnit_e.swINCHES:
                    unitName = "ｲﾝﾁ";
                    break;
                case (int)swLengthUnit_e.swFEET:
                    unitName = "ﾌｨｰﾄ";
                    break;
                case (int)swLengthUnit_e.swFEETINCHES:
                    unitName = "ﾌｨｰﾄ&ｲﾝﾁ";
                    break;
                case (int)swLengthUnit_e.swANGSTROM:
                    unitName = "ｵﾝｸﾞｽﾄﾛｰﾑ";
                    break;
                case (int)swLengthUnit_e.swNANOMETER:
                    unitName = "ﾅﾉﾒｰﾄﾙ";
                    break;
                case (int)swLengthUnit_e.swMICRON:
                    unitName = "ﾐｸﾛﾝ";
                    break;
                case (int)swLengthUnit_e.swMIL:
                    unitName = "ﾐﾙ";
                    break;
                case (int)swLengthUnit_e.swUIN:
                    unitName = "ﾏｲｸﾛｲﾝﾁ";
                    break;
                default:
                    break;
            }
            return unitName;
        }

        //コンポーネントTreeNode作成
        private int func_CreateNode(TreeNode parentNode, int idx, int level)
        {
            // Builds child nodes from the flat list, which is in depth-first order with a level
            // per entry, and returns the index of the last entry it used so the caller can
            // continue after it. For levels [0,1,2,2,1]: entry 1 has a deeper next entry, so it
            // recurses; entries 2 and 3 become its children, the call returns 3, and entry 4 is
            // then added as the root's second child.
            bool ngStatus = false;
            int oneLevelUp = level;
            int getRtnCpmInfoCnt = 0;
            TreeNode node = null;
            for (int i = idx; i < changeAfterCompsInfo.Count; i++)
            {
                // An entry at or above the parent's depth belongs to an ancestor, so this call
                // stops and reports the entry before it as the last one consumed.
                if (oneLevelUp >= changeAfterCompsInfo[i].level)
                {
                    getRtnCpmInfoCnt = i - 1;
                    ngStatus = true;
                    break;
                }
                
                // The last entry, or one followed by a sibling at the same level, becomes a leaf
                // and the loop goes on.
                if (i == changeAfterCompsInfo.Count - 1 || changeAfterCompsInfo[i].level == changeAfterCompsInfo[i + 1].level)
                {
                    node = new TreeNode(changeAfterCompsInfo[i].compName + "(" + changeAfterCompsInfo[i].configration + ")");
                    parentNode.Nodes.Add(node);
                }
                else if (changeAfterCompsInfo[i].level < changeAfterCompsInfo[i + 1].level)
                {
                    node = new TreeNode(changeAfterCompsInfo[i].compName + "(" + changeAfterCompsInfo[i].configration + ")");
                    parentNode.Nodes.Add(node);
                    // A deeper next entry means this node has children; the loop resumes after the
                    // index the recursion returns.
                    getRtnCpmInfoCnt = func_CreateNode(node, i + 1, changeAfterCompsInfo[i].level);
                    i = getRtnCpmInfoCnt;
                }
                else
                {
                    // A shallower next entry closes this level: the node is added as a leaf and
                    // its own index is returned so the caller checks the next entry.
                    node = new TreeNode(changeAfterCompsInfo[i].compName + "(" + changeAfterCompsInfo[i].configration + ")");
                    parentNode.Nodes.Add(node);
                    getRtnCpmInfoCnt = i;
                    ngStatus = true;
                    break;
                }
            }
            // The loop ran to the end of the list without a break, so every remaining entry was
            // used.
            if (!ngStatus)
            {
                getRtnCpmInfoCnt = changeAfterCompsInfo.Count - 1;
            }
            return getRtnCpmInfoCnt;
        }

        //以下インポート処理
        private bool ImportChangeSize(TreeView cmpTree, string filePath)
        {
            //初期化
            Microsoft.Office.Interop.Excel.Application objExcel = null;
            Microsoft.Office.Interop.Excel.Workbook objBook = null;
            Microsoft.Office.Interop.Excel.Worksheet objSheet = null;

            try
            {
                //インスタンス作成
                objExcel = (Microsoft.Office.Interop.Excel.Application)System.Activator.CreateInstance(System.Runtime.InteropServices.Marshal.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));
                //非表示指定
                objExcel.Visible = false;
                //ExcelFile開く
                objBook = objExcel.Workbooks.Open(filePath);
                //読み込み専用で開かれた場合は中止
                if (objBook.ReadOnly)
                {
                    Common.Cls_Message.ShowErrorMessage("エラー", "読み込み専用で開かれています");
                    //後片付け
                    Common.ExcelUtility.ReleaseComObject(objSheet);
                    objBook.Close(false);
                    Common.ExcelUtility.ReleaseComObject(objBook);
                    objExcel.Quit();
                    Common.ExcelUtility.ReleaseComObject(objExcel);
                    return false;
                }
                //ActiveSheet取得
                objSheet = (Microsoft.Office.Interop.Excel.Worksheet)objBook.ActiveSheet;
                //ヘッダー格納変数
                List<string> headerList = new List<string>();

                //Excelファイルのヘッダー取得
                for (int i = 0; i < 5; i++)
                {
                    headerList.Add(Common.ExcelUtility.GetCellDataString(objSheet, 1, i + 1));
                }
                //ヘッダーチェック
                if (headerList[0] != "部品名" || headerList[1] != "コンフィギュレーション" || headerList[2] != "種類" || headerList[3] != "表示名" || headerList[4] != "寸法値")
                {

                    Common.Cls_Message.ShowErrorMessage("エラー", "ヘッダーが正しく設定されていません");
                    //後片付け
                    Common.ExcelUtility.ReleaseComObject(objSheet);
                    objBook.Close(false);
                    Common.ExcelUtility.ReleaseComObject(objBook);
                    objExcel.Quit();
                    Common.ExcelUtility.ReleaseComObject(objExcel);
                    return false;
                }

                //データ格納変数
                List<List<string>> importList = new List<List<string>>();
                
                //2行目から読み込む
                int row = 2;
                while (true)
                {
                    //ひとつの部品の寸法情報格納リスト
                    List<string> rowList = new List<string>();
                    // The loop has no other limit, so the data block must end with a blank column
                    // A.
                    if (Common.ExcelUtility.GetCellDataString(objSheet, row, 1) != "")
                    {
                        //1行5列分
                        for (int i = 0; i < 5; i++)
                        {
                            rowList.Add(Common.ExcelUtility.GetCellDataString(objSheet, row, 1 + i));
                        }
                        if (JudgeRowList(rowList))
                        {
                            importList.Add(rowList);
                        }
                        else
                        {
                            // Rejected rows are marked yellow in all five columns and skipped
                            // rather than ending the import.
                            errorRow++;
                            for (int i = 0; i < 5; i++)
                            {
                                Common.ExcelUtility.SetBackYellow(objSheet, row, 1 + i);
                            }
                        }
                    }
                    else
                    {
                        break;
                    }
                    row++;
                }

                //Excelから読み出した情報の数までループ
                for (int i = 0; i < importList.Count(); i++)
                {
                    //ComponentTreeのノード分だけ
                    for (int n = 0; n < cmpTree.Nodes.Count; n++)
                    {
                        ImportAllChildrenNodes(cmpTree.Nodes[n], importList[i]);
                    }
                }
                //エラーがあれば保存
                if (errorRow > 0)
                {
                    // Saved only when there are highlights to keep; otherwise the workbook is
                    // closed without changes being written.
                    objBook.Save();
                }
                //後片付け
                Common.ExcelUtility.ReleaseComObject(objSheet);
                objBook.Close();
                Common.ExcelUtility.ReleaseComObject(objBook);
                objExcel.Quit();
                Common.ExcelUtility.ReleaseComObject(objExcel);
                return true;
            }
            catch (System.Exception)
            {
                //後片付け
                Common.ExcelUtility.ReleaseComObject(objSheet);
                if (objBook != null)
                {
                    objBook.Close();
                }
                Common.ExcelUtility.ReleaseComObject(objBook);
                if (objExcel != null)
                {
                    objExcel.Quit();
                }
                Common.ExcelUtility.ReleaseComObject(objExcel);
                return false;
            }
        }
        //Excelから読み出した一行に空欄がないか判断して、OKならTrue 不備ならfalse
        private bool JudgeRowList(List<string> rowList)
        {
            // A row is valid only when all five cells are filled and the fifth converts to a
            // number; the code treats double.MinValue from the conversion as failure.
            for (int i = 0; i < rowList.Count; i++)
            {
                if (rowList[i] == string.Empty)
                {
                    return false;
                }
            }
            //数値変換できない場合
            if (Common.Cls_Utility.func_ValueToDouble(rowList[4]) == double.MinValue)
            {
                return false;
            }
            return true;
        }
        //ComponentTree全ノードを渡されたデータをもとに判断しインポートする
        private void ImportAllChildrenNodes(TreeNode cNode, List<string> data)
        {
            // Depth-first walk that applies the row to this node when it matches and then to each
            // child, whether or not the parent matched.
            if (JudgeNode(cNode, data))
            {
                ImportCurrentNode(cNode, data);
            }

            if (cNode.Nodes.Count == 0)
            {
                return;
            }
            else
            {
                foreach (TreeNode cItem in cNode.Nodes)
                {
                    ImportAllChildrenNodes(cItem, data);
                }
            }
        }

        /// <summary>
        /// Applies one Excel row to one node by doing what a user would: select the node so the
        /// grid loads, then type the value into the matching row.
        /// </summary>
        private void ImportCurrentNode(TreeNode cNode, List<string> data)
        {
            // Assigning the node that is already selected would not raise AfterSelect, so the
            // handler is called directly to reload the grid.
            if (trv_CompTree.SelectedNode == cNode)
            {
                trv_CompTree_AfterSelect(trv_CompTree, new TreeViewEventArgs(cNode));
            }
            else
            {
                trv_CompTree.SelectedNode = cNode;
            }
            //拡張子判断
            if (selectedModelPath != string.Empty)
            {
                // The type column holds the extension without a dot, e.g. "SLDPRT" is compared
                // against ".SLDPRT".
                string getExtension = "." + data[2];
                if (Common.Cls_Utility.func_IsCompareString(Path.GetExtension(selectedModelPath), getExtension))
                {
                    for (int i = 0; i < dgv_DimensionList.Rows.Count; i++)
                    {
                        if (Common.Cls_Utility.func_ValueToString(dgv_DimensionList.Rows[i].Cells[0].Value) == data[3])
                        {
                            // CellEndEdit reads the current cell, so it has to point at this row's
                            // new-value cell before editing.
                            dgv_DimensionList.CurrentCell = dgv_DimensionList.Rows[i].Cells[2];
                            //変更後の値セルを編集モードにする
                            dgv_DimensionList.BeginEdit(false);
                            dgv_DimensionList.CurrentCell.Value = data[4];
                            // Ending the edit raises CellEndEdit, which validates the value and
                            // stages it exactly like manual input, including its error dialog for
                            // non-numeric text.
                            dgv_DimensionList.EndEdit();
                        }
                    }
                }
            }
            // Cleared so the next node starts without a path left over from this one.
            selectedModelPath = "";
            trv_CompTree.Focus();
        }

        /// <summary>
        /// Splits the node text at the first "(" and strips every parenthesis from the rest, e.g.
        /// "Bracket(Config A)" gives "Bracket" and "Config A", and compares them with the Excel
        /// part name and configuration columns.
        /// </summary>
        private bool JudgeNode(TreeNode node, List<string> list)
        {
            int indx = node.Text.IndexOf("(");
            string getName = node.Text.Substring(0, indx);
            string setName = node.Text.Substring(indx);
            setName = setName.Replace("(", "");
            setName = setName.Replace(")", "");
            if (list[0] == getName && list[1] == setName)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Staged edits for one model file and configuration. The two lists are parallel, so index
        /// n of the display names goes with index n of the values, and model_ID is used on confirm
        /// to find the model's size definition.
        /// </summary>
        public class DimensionSettingData
        {
            public string modelFullPath { get; set; }
            public string configName { get; set; }
            public string model_ID { get; set; }
            public List<string> changeDispDimNameList = new List<string>();
            public List<double> changeDimValueList = new List<double>();
        }
    }
}
