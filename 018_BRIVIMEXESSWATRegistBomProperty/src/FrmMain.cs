/*
 * Shows a drawing's bill of materials transposed in a grid, with one row per kept BOM column and
 * one column per listed model, and writes checked rows back to the models as custom properties.
 * Load builds a label row and calls MakeGrid. MakeGrid finds the view tied to the named table and
 * hands it to MakeGridExcel for a view-owned table, or to MakeGridSolidWorks for a BOM feature.
 * Both fill dicElementNames, run ValidComponents to load dicComp from the view's model, fill the
 * grid, and call ConnectComponent, which matches model columns to components by file name and
 * marks cells that already hold the model's value. The apply button runs SaveProperty, which for a
 * BOM feature first calls PropertyLink, then writes each unmarked cell of a checked row to its
 * model and saves it. The fields viewTarget, posElementName, swBomTable, rGetTableInfoList and
 * dicComp carry state between these steps, so the grid must be built before any save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRIVIMEX.ES.SWAT.Common;
using SolidWorks.Interop.sldworks;
using System.IO;
using SolidWorks.Interop.swconst;
using System.Text.RegularExpressions;
using Message = BRIVIMEX.ES.SWAT.Common.Message;
using View = SolidWorks.Interop.sldworks.View;

namespace BRIVIMEX.ES.SWAT.RegistBomProperty
{
    public partial class FrmMain : Form
    {
        #region "メンバ"

        //SolidWorksアプリケーション
        private SldWorks swApp;
        //BOM表フィーチャー名称（作図図面の名前）
        private string bomTableName;
        /// <summary>
        /// Drawing view whose model the table lists; MakeGrid sets it and CollectComponents reads
        /// its model and root component, so it must be set before components are collected.
        /// </summary>
        private View viewTarget;

        /// <summary>
        /// While a table's header is scanned, the index of the column titled CSTR_COLUMN_ELEMENT,
        /// or -1 until found; after the grid is filled it is raised by one and used as the grid row
        /// that holds each model column's element name.
        /// </summary>
        private int posElementName;

        /// <summary>
        /// Header text that marks the column of element names; titles are compared with it after
        /// trimming, and for BOM features after tags are stripped.
        /// </summary>
        private string CSTR_COLUMN_ELEMENT = BRIVIMEX.ES.SWAT.RegistBomProperty.Properties.Resources.CSTR_COLUMN_ELEMENT;

        //列の種類：カスタムプロパティ
        private const int CINT_COLUMN_TYPE_CUSTOM_PROPERTY = 0;

        //処理終了時のイベント
        public event CommandFinishedEventHandler CommandFinished;

        //Structure clsComponentInfo
        // 配置されている部品の情報を保持する
        private class clsComponentInfo
        {
            /// <summary>
            /// Grid column that shows this model, or -1 when none does; ConnectComponent sets it,
            /// and SaveProperty collects values only for components whose column matches.
            /// </summary>
            public int GridColumn;
            public string FilePath;
            public bool FileExists;
            /// <summary>
            /// File name with extension, written into row 0 of the model's column and compared with
            /// that cell by PropertyLink.
            /// </summary>
            public string FileNameEx;
            /// <summary>
            /// Name without extension, matched against element names by ValidComponents and
            /// ConnectComponent.
            /// </summary>
            public string FileName;
            public ModelDoc2 MDoc;
            /// <summary>
            /// Document-level custom properties, read by ConnectComponent for comparison and
            /// written by SaveProperty.
            /// </summary>
            public CustomPropertyManager CPropMan;
            /// <summary>
            /// Active configuration name, or empty when there is none; ValidComponents warns when
            /// one file name appears with two different values.
            /// </summary>
            public string ConfigurationName;
            /// <summary>
            /// Property name to value pending for this model, filled by SaveProperty from checked
            /// rows; Add is used, so each name may appear only once per model.
            /// </summary>
            public Dictionary<string, string> applyConfigs;

            //リンク用
            public CustomPropertyManager ConfigMan;
            /// <summary>
            /// Together with ConfigMan, this is the active configuration and its property manager;
            /// both stay null when the model has no active configuration, and PropertyLink writes
            /// linked values through ConfigMan.
            /// </summary>
            public Configuration swConf;

            /// <summary>
            /// Reads the name parts from the path and the property managers from the model at once,
            /// so _mDoc must not be null, and the file name must contain a dot or Substring is
            /// given -1 and throws.
            /// </summary>
            public clsComponentInfo(string _filePath, ModelDoc2 _mDoc)
            {
                // Stays -1 until ConnectComponent finds a grid column for this model.
                GridColumn = -1;
                FilePath = _filePath;

                // ファイル情報を取得する為にFileInfoオブジェクトを作成します
                System.IO.FileInfo fif = new System.IO.FileInfo(FilePath);
                FileExists = fif.Exists;
                FileNameEx = fif.Name;
                // Cut at the last dot only: bracket.sldprt gives bracket, and a.b.sldprt gives
                // a.b.
                FileName = FileNameEx.Substring(0, FileNameEx.LastIndexOf('.'));
                MDoc = _mDoc;

                // An empty configuration name gives the document's own custom properties rather
                // than those of a configuration.
                CPropMan = (CustomPropertyManager)MDoc.Extension.get_CustomPropertyManager("");
                Configuration swActiveConfigName = (Configuration)MDoc.GetActiveConfiguration();
                ConfigurationName = "";
                // Without an active configuration, ConfigurationName stays empty and swConf and
                // ConfigMan stay null.
                if(swActiveConfigName != null)
                {
                    ConfigurationName = swActiveConfigName.Name;
                    swConf = (Configuration)MDoc.GetActiveConfiguration();
                    ConfigMan = swConf.CustomPropertyManager;
                }
                swActiveConfigName = null;

                applyConfigs = new Dictionary<string, string>();
            }
        }
        //全てのモデルの情報
        private List<clsComponentInfo> dicComp;
        //要素名
        private List<string> dicElementNames = new List<string>();
        //作図図面上のBOM表
        private BomTableAnnotation swBomTable = null;

        /// <summary>
        /// Per-column data kept by MakeGridSolidWorks for ConnectComponent: the title, the type
        /// returned by GetColumnType, and, for custom property columns, the linked property name,
        /// which stays null for other types.
        /// </summary>
        public struct GetTableInfo
        {
            public String columnTitle;
            public int columnDataType;
            public String columnLinkName;
        }
        /// <summary>
        /// One entry per kept BOM column in table order, rebuilt for each table annotation; it is
        /// filled only by MakeGridSolidWorks, so for view-owned tables ConnectComponent changes no
        /// link cells.
        /// </summary>
        private List<GetTableInfo> rGetTableInfoList = new List<GetTableInfo>();

        #endregion

        #region "オーバーライド"

        /// <summary>
        /// クリーンアップ
        /// </summary>
        /// <remarks></remarks>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only when called from Dispose rather than from a
            // finalizer; the base Form then disposes its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #endregion

        #region "初期化処理"

        /// <summary>
        /// フォームのコンストラクタ
        /// </summary>
        /// <param name="_swApp"></param>
        /// <param name="_bomTableName"></param>
        /// <remarks></remarks>
        public FrmMain(SldWorks _swApp, string _bomTableName)
        {
            // Only stores the application and the table name; nothing is read from SolidWorks
            // until Load.
            swApp = _swApp;
            bomTableName = _bomTableName;

            InitializeComponent();
        }

        #endregion

        #region "フォームイベント"

        /// <summary>
        /// フォーム読み込み後
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            // Stays false unless MakeGrid returns true, so an exception while building also leads
            // to closing the form.
            bool flag = false;

            // Layout stays suspended while rows and columns are built, and it is resumed in
            // finally even when building fails.
            dgvMain.SuspendLayout();
            try
            {
                //初期化
                dgvMain.Rows.Clear();

                //１行目編集禁止
                DataGridViewRow rowF = new DataGridViewRow();
                // Row 0 is a label row: read-only and grey, holding captions rather than BOM data.
                rowF.ReadOnly = true;
                rowF.DefaultCellStyle.ForeColor = Color.Gray;
                dgvMain.Rows.Add(rowF);

                // Columns 0 and 1 are check box columns, so their row-0 cells are replaced with
                // text cells to show captions; ChangeAllCheckbox then passes over them by cell
                // type.
                dgvMain[0, 0] = new DataGridViewTextBoxCell();
                dgvMain[0, 0].Value = BRIVIMEX.ES.SWAT.RegistBomProperty.Properties.Resources.dgvMain_col1;
                dgvMain[0, 0].Style.ForeColor = Color.Gray;

                dgvMain[1, 0] = new DataGridViewTextBoxCell();
                dgvMain[1, 0].Style.ForeColor = Color.Gray;
                dgvMain[1, 0].Value = BRIVIMEX.ES.SWAT.RegistBomProperty.Properties.Resources.dgvMain_col3;

                // Columns 2 and 3 are text columns already, so only the values and colours of
                // their row-0 cells are set.
                dgvMain[2, 0].Value = BRIVIMEX.ES.SWAT.RegistBomProperty.Properties.Resources.dgvMain_col4;
                dgvMain[2, 0].Style.ForeColor = Color.Gray;

                dgvMain[3, 0].Value = BRIVIMEX.ES.SWAT.RegistBomProperty.Properties.Resources.dgvMain_col2;
                // The whole title column is grey, not just its first cell.
                dgvMain.Columns[3].DefaultCellStyle.ForeColor = Color.Gray;

                //列幅変更「禁止」
                dgvMain.Columns[0].Resizable = DataGridViewTriState.False;
                // Columns stay fixed and unsortable because grid rows map to BOM columns by
                // position, and ConnectComponent and SaveProperty rely on that order.
                dgvMain.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvMain.Columns[1].Resizable = DataGridViewTriState.False;
                dgvMain.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;

                dgvMain.Columns[2].Resizable = DataGridViewTriState.False;
                dgvMain.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvMain.Columns[3].Resizable = DataGridViewTriState.False;
                dgvMain.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;

                // MakeGrid fills the rest of the grid; false means the grid could not be built.
                flag = MakeGrid();
            }
            catch
            {
                // Any exception while building is reported with a general message, and flag stays
                // false.
                Message.ShowErrorMessage(RegistBomProperty.DLL_NAME, Properties.Resources.MSG_004);
            }
            finally
            {
                // Resumed even when MakeGrid throws.
                dgvMain.ResumeLayout();
            }

            // On failure the caller is told the command ended, and the form closes without being
            // set topmost.
            if (flag == false)
            {
                OnCommandFinished(e);

                Close();
                return;
            }

            //最前面に表示
            this.TopMost = true;
        }

        /// <summary>
        /// フォーム閉じた後
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing for any reason, including the close button and a successful apply, raises
            // CommandFinished.
            OnCommandFinished(e);
        }

        #endregion

        #region "イベントハンドラ"

        /// <summary>
        /// フォームのイベントを発行する
        /// </summary>
        /// <param name="e"></param>
        /// <remarks></remarks>
        protected void OnCommandFinished(EventArgs e)
        {
            // Raised only when a handler is subscribed.
            if (CommandFinished != null)
            {
                CommandFinished(this, e);
            }
        }

        /// <summary>
        /// 全てのチェックボタンをクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void btnSelAll_Click(object sender, EventArgs e)
        {
            ChangeAllCheckbox(true);
        }

        /// <summary>
        /// チェック解除ボタンをクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void btnUnselAll_Click(object sender, EventArgs e)
        {
            ChangeAllCheckbox(false);
        }

        /// <summary>
        /// 一括反映ボタンをクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void btnApply_Click(object sender, EventArgs e)
        {
            // SaveProperty returns false when the user must correct something, such as nothing
            // checked or a rejected link, so the form stays open; true closes it even when some
            // models failed, since those are listed in its own message.
            try
            {
                bool ret;
                
                ret = SaveProperty();

                if (ret == true)
                {
                    Close();
                }
            }
            catch
            {
                // An exception leaves the form open after a general error message.
                Message.ShowErrorMessage(RegistBomProperty.DLL_NAME, Properties.Resources.MSG_005);
            }
        }

        /// <summary>
        /// 閉じるボタンをクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region "ユーザ定義メソッド"
        
        /// <summary>
        /// 全行の選択状態を変更する
        /// </summary>
        /// <param name="status"></param>
        /// <remarks></remarks>
        private void ChangeAllCheckbox(bool status)
        {
            // Includes row 0, whose check cell is a text cell set in Load; the type test keeps it
            // from being given a bool.
            for (int row = 0; row < dgvMain.RowCount; row++)
            {
                if (dgvMain[colCheck.Index, row].GetType() == typeof(DataGridViewCheckBoxCell))
                {
                    dgvMain[colCheck.Index, row].Value = status;
                }
            }
        }
        
        /// <summary>
        /// ＢＯＭをグリッド表示する
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        private bool MakeGrid()
        {
            bool ret = false;

            // The active document is taken as a drawing and the named feature is looked up in it;
            // when GetSpecificFeature2 yields no BomFeature, the view that owns the feature is
            // searched for instead.
            DrawingDoc swDrawDoc = (DrawingDoc)swApp.ActiveDoc;
            Feature swFeat = (Feature)swDrawDoc.FeatureByName(bomTableName);
            BomFeature swBomObj = (BomFeature)swFeat.GetSpecificFeature2();
            View swView;
            bool addFlag = false;
            bool addFlag2 = false;

            //作図図面で実行
            if (swBomObj == null)
            {
                // GetViews returns one array per sheet, each holding that sheet's views; the first
                // view whose name equals the feature's owner is taken.
                object[] swSheeets = (object[])swDrawDoc.GetViews();
                foreach (object swSheet in swSheeets)
                {
                    object[] swViews = (object[])swSheet;
                    foreach (object swSheetView in swViews)
                    {
                        swView = (View)swSheetView;

                        if (swView.Name.Equals(swFeat.GetOwnerFeature().Name) == true)
                        {
                            //存在する場合
                            viewTarget = swView;
                            // That view's own table is read by MakeGridExcel; when no view
                            // matches, ret stays false and no message is shown.
                            ret = MakeGridExcel((BomTable)viewTarget.GetBomTable());
                            addFlag = true;
                        }

                        // The flag is tested in both loops so the search ends at the first match.
                        if (addFlag == true)
                        {
                            break;
                        }
                    }
                    if (addFlag == true)
                    {
                        break;
                    }
                }
            }
            else
            {
                //Check if there is a linked table
                object[] swSheeets = (object[])swDrawDoc.GetViews();
                // The first non-sheet view that is linked to a BOM for the same model decides the
                // result: linked to this table makes it the target, and linked to another table
                // stops with an error.
                foreach (object swSheet in swSheeets)
                {
                    object[] swViews = (object[])swSheet;
                    foreach (object swSheetView in swViews)
                    {
                        swView = (View)swSheetView;
                        // Sheet-type entries returned by GetViews are skipped.
                        if (swView.Type != (int)swDrawingViewTypes_e.swDrawingSheet)
                        {
                            // A view without a root component is matched by its referenced model
                            // name; a view with one is matched by the root component's path, and
                            // only if its linked BOM name is non-empty.
                            if (swView.RootDrawingComponent.Component == null)
                            {
                                if (swView.GetKeepLinkedToBOM() && swView.GetReferencedModelName().Equals(swBomObj.GetReferencedModelName()))
                                {
                                    if (swView.GetKeepLinkedToBOMName().Equals(bomTableName))
                                    {
                                        viewTarget = swView;
                                        addFlag = true;
                                    }
                                    else
                                    {
                                        addFlag2 = true;
                                    }
                                }
                            }
                            else
                            {
                                if (swView.GetKeepLinkedToBOM() && swView.RootDrawingComponent.Component.GetPathName().Equals(swBomObj.GetReferencedModelName()) && !swView.GetKeepLinkedToBOMName().Equals(""))
                                {
                                    if (swView.GetKeepLinkedToBOMName().Equals(bomTableName))
                                    {
                                        viewTarget = swView;
                                        addFlag = true;
                                    }
                                    else
                                    {
                                        addFlag2 = true;
                                    }
                                }
                            }
                            // Checked after every non-sheet view, so a link to another table ends
                            // the search at once, even when the target view comes later.
                            if (addFlag2 == true)
                            {
                                Message.ShowErrorMessage(RegistBomProperty.DLL_NAME, Properties.Resources.MSG_006);
                                return false;
                            }
                        }
                        
                        if (addFlag == true)
                        {
                            break;
                        }
                    }
                    if (addFlag == true)
                    {
                        break;
                    }
                }

                //存在する場合
                if (viewTarget != null)
                {
                    // The grid is built from the BOM feature itself, while viewTarget serves only
                    // for collecting components.
                    ret = MakeGridSolidWorks(swBomObj);
                }
                else
                {
                    Message.ShowErrorMessage(RegistBomProperty.DLL_NAME, Properties.Resources.MSG_007);
                }
                
            }
            return ret;
        }

        /// <summary>
        /// BOM表がテーブルの場合
        /// </summary>
        /// <param name="objBomTable"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        private bool MakeGridExcel(BomTable objBomTable)
        {
            int columnCnt, rowCnt, i, j, k, dataCnt, colLen;
            bool elementColFlag = false;
            bool ErrorMsgFlag = false;
            string str;
            List<int> deleteColumn = new List<int>();
            List<string> deleteElementName = new List<string>();
            DataGridViewTextBoxColumn objColumn;
            Dictionary<string, int> titleList = new Dictionary<string, int>();
            List<string> titleErrorlList = new List<string>();

            // A missing table and a failed Attach3 give the same message; Detach in finally runs
            // only once Attach3 has succeeded.
            if (objBomTable == null)
            {
                Message.ShowErrorMessage(RegistBomProperty.DLL_NAME, Properties.Resources.MSG_007);
                return false;
            }

            if (objBomTable.Attach3() == false)
            {
                Message.ShowErrorMessage(RegistBomProperty.DLL_NAME, Properties.Resources.MSG_007);
                return false;
            }

            try
            {
                // The counts read here are only starting values: columnCnt is cut at the $$END
                // marker and rowCnt is recounted below.
                columnCnt = objBomTable.GetColumnCount();
                rowCnt = objBomTable.GetRowCount();
                // Up to 100 header cells are searched for $$END; if it is in column 5, columnCnt
                // becomes 6 so the marker column is still scanned, and the header loop below drops
                // it and sets columnCnt to 5.
                for (i = 0; i < 100; i++) 
                { 
                     str = objBomTable.GetEntryText(0, i).Trim();
                     if(str.Equals("$$END") == true) 
                     { 
                        columnCnt = i + 1; 
                        break; 
                     } 
                } 
 
                // rowCnt becomes the longest run of non-empty cells from row 0 downward in any
                // column, since a blank cell ends a column's run; runs of 4, 7 and 3 give rowCnt
                // 7.
                rowCnt = 0; 
                for (i = 0; i < columnCnt; i++) 
                { 
                    for (j = 0; objBomTable.GetEntryText(j,i).Trim() != "" ; j++) 
                    { 
                        if (rowCnt < (j + 1)) 
                        { 
                            rowCnt = j + 1; 
                        } 
                    } 
                } 
                // Reported as empty only when both counts are zero.
                if (columnCnt.Equals(0) && rowCnt.Equals(0))
                {
                    Message.ShowErrorMessage(RegistBomProperty.DLL_NAME, Properties.Resources.MSG_008);
                    return false;
                }

                // j stays 0 so that the header row is read below.
                j = 0;

                posElementName = -1;
                elementColFlag = false;
                // Each title is counted in titleList, the element column is found, and columns
                // with blank titles or the $$END marker are dropped; after the marker, columnCnt
                // no longer includes it.
                for (i = 0; i < columnCnt; i++)
                {
                    str = objBomTable.GetEntryText(j, i).Trim();

                    //列数内の項目名の重複チェック
                    if (titleList.ContainsKey(str))
                    {
                        titleList[str]++;
                    }
                    else
                    {
                        titleList.Add(str, 1);
                    }
                    
                    if (str.Equals(CSTR_COLUMN_ELEMENT))
                    {
                        posElementName = i;
                        elementColFlag = true;
                    }
                    else
                    {
                        colLen = str.Length;
                        if (colLen.Equals(0))
                        {
                            deleteColumn.Add(i);
                        }
                        else if (str.Equals("$$END"))
                        {
                            deleteColumn.Add(i);
                            columnCnt = i;
                            break;
                        }
                    }
                }

                if (elementColFlag == false)
                {
                    Message.ShowErrorMessage(RegistBomProperty.DLL_NAME, Properties.Resources.MSG_009);
                    return false;
                }

                // Every column whose title occurs more than once is dropped and the title is
                // listed in MSG_011; blank titles are counted too, so two blank header cells add
                // an empty entry to that list, and a repeated element title ends the build with
                // MSG_010.
                colLen = titleList.Count;
                if (colLen.Equals(0) == false)
                {
                    foreach(KeyValuePair<string, int> pair in titleList)
                    {
                        if (pair.Value > 1)
                        {
                            //重複している列数を削除リストに追記
                            for (i = 0; i < columnCnt; i++)
                            {
                                if (objBomTable.GetEntryText(j, i).Trim().Equals(pair.Key))
                                {
                                    deleteColumn.Add(i);
                                }
                            }

                            titleErrorlList.Add(pair.Key);

                            if (pair.Key.Equals(CSTR_COLUMN_ELEMENT))
                            {
                                Message.ShowErrorMessage(RegistBomProperty.DLL_NAME, Properties.Resources.MSG_010);
                                return false;
                            }
                        }
                    }

                    colLen = titleErrorlList.Count;
                    if (colLen.Equals(0) == false)
                    {
                        //エラー内容を表示
                        Message.ShowErrorMessage(RegistBomProperty.DLL_NAME, Properties.Resources.MSG_011 + "\r\n" + string.Join("\r\n", titleErrorlList.ToArray()));
                    }
                }

                // Element names come from data rows 1 to rowCnt - 1 and blanks are ignored; a name
                // seen again is recorded once in deleteElementName, while dicElementNames is a
                // field that is never cleared.
                for (j = 1; j < rowCnt; j++)
                {
                    str = objBomTable.GetEntryText(j, posElementName).Trim();

                    colLen = str.Length;
                    if (colLen.Equals(0) == false)
                    {
                        if (dicElementNames.Contains(str))
                        {
                            if (deleteElementName.Contains(str) == false)
                            {
                                deleteElementName.Add(str);
                            }
                        }
                        else
                        {
                            dicElementNames.Add(str);
                        }
                    }
                }

                // Repeated names are reported and then removed from dicElementNames entirely, so
                // none of their rows gets a model column.
                colLen = deleteElementName.Count;
                if (colLen.Equals(0) == false)
                {
                    Message.ShowErrorMessage(RegistBomProperty.DLL_NAME, Properties.Resources.MSG_012 + "\r\n" + string.Join("\r\n", deleteElementName.ToArray()));

                    foreach (string st in deleteElementName)
                    {
                        if (dicElementNames.Contains(st))
                        {
                            dicElementNames.Remove(st);
                        }
                    }
                }

                //全てのコンポーネントを収集
                if (ValidComponents() == false)
                {
                    // ValidComponents has already shown its own message.
                    return false;
                }

                // One grid row per kept column is added below the label row, so the kth kept
                // column lands in grid row k.
                for (i = 0; i < columnCnt; i++)
                {
                    if (deleteColumn.Contains(i) == false)
                    {
                        dgvMain.Rows.Add();
                    }
                }

                // dataCnt counts accepted table rows from -1; the header row is accepted first,
                // since its element cell holds the element title, and becomes 0, which writes the
                // titles into column 3 (colTitle); each later accepted row n goes to grid column n
                // + 3.
                dataCnt = -1;

                // One read-only model column per distinct element name, named ADD_0, ADD_1 and so
                // on after the four fixed columns.
                for (i = 0; i < dicElementNames.Count; i++)
                {
                    objColumn = new DataGridViewTextBoxColumn();
                    objColumn.ReadOnly = true;
                    objColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                    //列幅の調整
                    objColumn.Width = 100;
                    objColumn.Name = "ADD_" + i.ToString();
                    objColumn.HeaderText = string.Empty;
                    dgvMain.Columns.Add(objColumn);
                }

                // Link cells are greyed for grid rows 1 to columnCnt because this kind of table
                // carries no link data; DisableLinkBox ignores rows past the end of the grid.
                for (i = 0; i < columnCnt; i++)
                {
                    DisableLinkBox(i);
                }

                dgvMain[1, 0].Style.BackColor = Color.LightGray;
                dgvMain[2, 0].Style.BackColor = Color.LightGray;
                // With kept columns A (element), B and C and data rows x and y, the header writes
                // A, B and C into column 3 at rows 1 to 3, row x fills column 4, and row y fills
                // column 5.
                for (i = 0; i < rowCnt; i++)
                {
                    str = objBomTable.GetEntryText(i, posElementName).Trim();

                    // Rows with an empty or duplicated element name get no grid column and are
                    // passed over without advancing dataCnt.
                    if (str.Length > 0 && deleteElementName.Contains(str) == false)
                    {
                        dataCnt = dataCnt + 1;
                        k = 0;
                        for (j = 0; j < columnCnt; j++)
                        {
                            if (deleteColumn.Contains(j) == false)
                            {
                                k = k + 1;
                                
                                //シートサイズ等で数値のみを入力した場合、変換によって形式が変わってしまうので、文字列で統一する
                                str = objBomTable.GetEntryText(i, j).Trim();
                                // The value is kept as text as read, so a number such as a sheet
                                // size keeps its exact form.
                                dgvMain[dataCnt + 3, k].Value = str;

                                colLen = str.Length;
                                // SKIP marks cells that SaveProperty will not write: empty values,
                                // and values that fail the file name text check, which are also
                                // shown red.
                                if (colLen.Equals(0))
                                {
                                    dgvMain[dataCnt + 3, k].Tag = "SKIP";
                                }
                                else if (Common.InputCheck.InputCheckText(Common.InputCheck.CheckTextType.cttFileName, str) == false)
                                {
                                    dgvMain[dataCnt + 3, k].Style.BackColor = Color.Red;
                                    dgvMain[dataCnt + 3, k].Tag = "SKIP";
                                    ErrorMsgFlag = true;
                                }
                            }
                        }
                    }
                }

                // ConnectComponent reads this as a grid row: grid row 0 is the label row, so BOM
                // column c sits in grid row c + 1 when no column before it was dropped.
                posElementName = posElementName + 1;

                if (ErrorMsgFlag == true)
                {
                    Common.Message.ShowErrorMessage(RegistBomProperty.DLL_NAME, Properties.Resources.MSG_013);
                }

                // ConnectComponent needs the model columns filled and posElementName set as a grid
                // row.
                if (ConnectComponent() == false)
                {
                    return false;
                }

            }
            finally
            {
                objBomTable.Detach();
            }

            return true;
        }
        
        /// <summary>
        /// BOM表がSolidWorksの場合
        /// </summary>
        /// <param name="objBomFeature"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        private bool MakeGridSolidWorks(BomFeature objBomFeature)
        {
            int rowSize, columnSize, i, j, k, dataCnt, colLen;
            bool elementColFlag = false;
            bool ErrorMsgFlag = false;
            string str;
            List<int> deleteColumn = new List<int>();
            List<string> deleteElementName = new List<string>();
            DataGridViewTextBoxColumn objColumn;
            Dictionary<string, int> titleList = new Dictionary<string, int>();
            List<string> titleErrorlList = new List<string>();

            // A BOM feature with no table annotations gives false without a message.
            int bomTableCount = objBomFeature.GetTableAnnotationCount();
            if (bomTableCount.Equals(0))
            {
                return false;
            }

            object[] bomTables = (object[])objBomFeature.GetTableAnnotations();
            // Every step below runs once per annotation, and a false result from any part stops
            // the whole build.
            foreach (TableAnnotation bomTable in bomTables)
            {
                // A split BOM has one table annotation per part, each with the header row, so the
                // titles and their columns are checked again for each part.
                titleList.Clear();
                deleteColumn.Clear();
                titleErrorlList.Clear();

                // rowSize includes header row 0.
                rowSize = bomTable.RowCount;
                columnSize = bomTable.ColumnCount;
                if (columnSize.Equals(0) && rowSize.Equals(0))
                {
                    Message.ShowErrorMessage(RegistBomProperty.DLL_NAME, Properties.Resources.MSG_008);
                    return false;
                }

                // i stays 0 so that row 0, the header, is read.
                i = 0;

                posElementName = -1;
                elementColFlag = false;
                // The header scan follows MakeGridExcel but has no $$END marker; the non-greedy
                // pattern removes each tag separately, so Part<br>No becomes PartNo before the
                // title is counted.
                for (j = 0; j < columnSize; j++)
                {
                    //Regular Expressionを利用して「<br>」「<FONT COLOR=BLUE>…</FONT>」のタグを削除し、前後の余分な空白を削除する
                    str = Regex.Replace(bomTable.get_Text(i, j), "<.*?>", string.Empty).Trim();

                    //列数内の項目名の重複チェック
                    if (titleList.ContainsKey(str))
                    {
                        titleList[str]++;
                    }
                    else
                    {
                        titleList.Add(str, 1);
                    }

                    if (str.Equals(CSTR_COLUMN_ELEMENT))
                    {
                        posElementName = j;
                        elementColFlag = true;
                    }
                    else
                    {
                        colLen = str.Length;
                        if (colLen.Equals(0))
                        {
                            deleteColumn.Add(j);
                        }
                    }
                }

                //BOM表の情報を「swBomTable」に格納する
                swBomTable = ((BomTableAnnotation)bomTable);

                //列情報を取得する
                rGetTableInfoList.Clear();
                // rGetTableInfoList is rebuilt for each part, so after the loop it and swBomTable
                // describe the last part, which ConnectComponent and PropertyLink read.
                i = 0;
                for (j = 0; j < columnSize; j++)
                {
                    //Regular Expressionを利用して「<br>」「<FONT COLOR=BLUE>…</FONT>」のタグを削除
                    str = Regex.Replace(bomTable.get_Text(i, j), "<.*?>", string.Empty).Trim();

                    // Columns whose title is empty or repeated get no entry, as they get no grid
                    // row, so ConnectComponent reads entry l as grid row l + 1.
                    GetTableInfo rgetTableInfo = new GetTableInfo();

                    //BOM表の場合、項目名が空白の時もある。
                    if (bomTable.GetColumnTitle(j) != "" && titleList[str].Equals(1))
                    {
                        // The raw title from GetColumnTitle is stored, while the test above uses
                        // the tag-stripped header text to look up the count.
                        rgetTableInfo.columnTitle = bomTable.GetColumnTitle(j);
                        rgetTableInfo.columnDataType = bomTable.GetColumnType(j);
                        // Only custom property columns store a linked property name; for other
                        // types columnLinkName keeps its null default.
                        if (rgetTableInfo.columnDataType == CINT_COLUMN_TYPE_CUSTOM_PROPERTY)
                        {
                            rgetTableInfo.columnLinkName = swBomTable.GetColumnCustomProperty(j);
                        }

                        //行方向に項目（項目名、データ型など）を格納している。
                        rGetTableInfoList.Add(rgetTableInfo);
                    }
                }

                // Tested only after the column data is gathered; a missing element column ends the
                // build with MSG_009.
                if (elementColFlag == false)
                {
                    Message.ShowErrorMessage(RegistBomProperty.DLL_NAME, Properties.Resources.MSG_009);
                    return false;
                }

                // Repeated titles are dropped and reported as in MakeGridExcel, comparing
                // tag-stripped text; a repeated element title ends with MSG_010.
                colLen = titleList.Count;
                if (colLen.Equals(0) == false)
                {
                    foreach (KeyValuePair<string, int> pair in titleList)
                    {
                        if (pair.Value > 1)
                        {
                            //重複している列数を削除リストに追記
                            for (j = 0; j < columnSize; j++)
                            {
                                if (Regex.Replace(bomTable.get_Text(i, j), "<.*?>", string.Empty).Trim().Equals(pair.Key))
                                {
                                    deleteColumn.Add(j);
                                }
                            }
                            
                            titleErrorlList.Add(pair.Key);

                            if (pair.Key.Equals(CSTR_COLUMN_ELEMENT))
                            {
                                Message.ShowErrorMessage(RegistBomProperty.DLL_NAME, Properties.Resources.MSG_010);
                                return false;
                            }
                        }
                    }
                 

                    colLen = titleErrorlList.Count;
                    if (colLen.Equals(0) == false)
                    {
                        //エラー内容を表示
                        Message.ShowErrorMessage(RegistBomProperty.DLL_NAME, Properties.Resources.MSG_011 + "\r\n" + string.Join("\r\n", titleErrorlList.ToArray()));
                    }
                }

                // Element names are read from rows 1 and up and added to dicElementNames, which
                // keeps the names of earlier parts, so a name already found in an earlier part
                // counts as a repeat in a later one.
                for (j = 1; j < rowSize; j++)
                {
                    //Regular Expressionを利用して「<br>」「<FONT COLOR=BLUE>…</FONT>」のタグを削除
                    str = Regex.Replace(bomTable.get_Text(j, posElementName), "<.*?>", string.Empty).Trim();

                    colLen = str.Length;
                    if (colLen.Equals(0) == false)
                    {
                        if(dicElementNames.Contains(str))
                        {
                            if (deleteElementName.Contains(str) == false)
                            {
                                deleteElementName.Add(str);
                            }
                        }
                        else
                        {
                            dicElementNames.Add(str);
                        }
                    }
                }

                // The list is reported, and then its names are removed from dicElementNames.
                colLen = deleteElementName.Count;
                if (colLen.Equals(0) == false)
                {
                    Message.ShowErrorMessage(RegistBomProperty.DLL_NAME, Properties.Resources.MSG_012 + "\r\n" + string.Join("\r\n", deleteElementName.ToArray()));

                    foreach (string st in deleteElementName)
                    {
                        if (dicElementNames.Contains(st))
                        {
                            dicElementNames.Remove(st);
                        }
                    }
                }

                //全てのコンポーネントを収集
                if (ValidComponents() == false)
                {
                    // ValidComponents runs again for every part and builds dicComp anew each time.
                    return false;
                }

                // Grid rows are the BOM columns, which every part of a split BOM shares, so they are
                // added for the first part only.
                for (j = 0; j < columnSize && bomTable == bomTables[0]; j++)
                {
                    if (deleteColumn.Contains(j) == false)
                    {
                        dgvMain.Rows.Add();
                    }
                }

                // The models of a later part go into the columns after those of the parts before
                // it, and its header row is skipped.
                int modelCnt = dgvMain.ColumnCount - 4;
                // First part: there are no model columns yet, so dataCnt starts at -1 and the
                // header row fills column 3. A later part after three models in columns 4 to 6
                // gives modelCnt 3 and dataCnt 3, skips its header, and sends its first accepted
                // row to column 7.
                dataCnt = modelCnt == 0 ? -1 : modelCnt;

                // Columns are added only for names that are new since the earlier parts,
                // continuing the ADD_ numbering.
                for (i = modelCnt; i < dicElementNames.Count; i++)
                {
                    objColumn = new DataGridViewTextBoxColumn();
                    objColumn.ReadOnly = true;
                    objColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                    //列幅の調整
                    objColumn.Width = 100;
                    objColumn.Name = "ADD_" + i.ToString();
                    objColumn.HeaderText = string.Empty;
                    dgvMain.Columns.Add(objColumn);
                }

                for (i = modelCnt == 0 ? 0 : 1; i < rowSize; i++)
                {
                    //Regular Expressionを利用して「<br>」「<FONT COLOR=BLUE>…</FONT>」のタグを削除
                    str = Regex.Replace(bomTable.get_Text(i, posElementName), "<.*?>", string.Empty).Trim();
                    
                    if (str.Length > 0 && deleteElementName.Contains(str) == false)
                    {
                        dataCnt = dataCnt + 1;
                        k = 0;
                        for (j = 0; j < columnSize; j++)
                        {
                            if (deleteColumn.Contains(j) == false)
                            {
                                k = k + 1;

                                //Regular Expressionを利用して「<br>」「<FONT COLOR=BLUE>…</FONT>」のタグを削除
                                str = Regex.Replace(bomTable.get_Text(i, j), "<.*?>", string.Empty).Trim();

                                // k counts kept columns, which relies on each part dropping the
                                // same columns as the first, since grid rows were made from the
                                // first part only.
                                dgvMain[dataCnt + 3, k].Value = str;

                                colLen = str.Length;
                                if (colLen.Equals(0))
                                {
                                    dgvMain[dataCnt + 3, k].Tag = "SKIP";
                                }
                                else if (Common.InputCheck.InputCheckText(Common.InputCheck.CheckTextType.cttFileName, str) == false)
                                {
                                    dgvMain[dataCnt + 3, k].Style.BackColor = Color.Red;
                                    dgvMain[dataCnt + 3, k].Tag = "SKIP";
                                    ErrorMsgFlag = true;
                                }
                            }
                        }
                    }
                }

                // As in MakeGridExcel, posElementName becomes a grid row index for
                // ConnectComponent.
                posElementName = posElementName + 1;

                if (ErrorMsgFlag == true)
                {
                    Common.Message.ShowErrorMessage(RegistBomProperty.DLL_NAME, Properties.Resources.MSG_013);
                }

                // Runs after every part over all model columns so far, so columns from earlier
                // parts are marked again.
                if (ConnectComponent() == false)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 全てのコンポーネントの読み込み状態／リンク情報を取得する
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        private bool ConnectComponent()
        {
            // Each model column from 4 onward is matched to components whose file name equals that
            // column's element name; the file name with extension goes into row 0, and the grid
            // values are compared with the model's document-level properties.
            int columnSize = dgvMain.ColumnCount;
            int rowSize = dgvMain.RowCount;

            for (int i = 4; i < columnSize; i++)
            {
                for (int j = 0; j < dicComp.Count; j++)
                {
                    clsComponentInfo dicCompClass = dicComp[j];
                    // Names are compared after trimming and ignoring case; several components can
                    // match one column when an assembly holds the same file more than once.
                    if ((dgvMain[i, posElementName].Value != null) &&
                        dicCompClass.FileName.ToUpper().Equals(dgvMain[i, posElementName].Value.ToString().Trim().ToUpper()))
                    {
                        dicComp[j].GridColumn = i;

                        dgvMain[i, 0].Value = dicCompClass.FileNameEx;

                        if (dicCompClass.CPropMan != null)
                        {
                            // Comparison runs only for a model with at least one property, and
                            // each row's title in colTitle is taken as the property name.
                            if (!dicCompClass.CPropMan.Count.Equals(0))
                            {
                                Dictionary<string, string> dicCPropMan = GetCustomProperty(dicCompClass.CPropMan);
                                for (int k = 1; k < rowSize; k++)
                                {
                                    string cprop = dgvMain[colTitle.Index, k].Value.ToString().Trim();
                                    if (dicCPropMan.ContainsKey(cprop))
                                    {
                                        // The comparison is case-sensitive. With title Material
                                        // and grid value steel, a model value of steel turns the
                                        // cell blue and sets SKIP, while iron turns it red with
                                        // iron as tooltip; rows the model lacks stay unmarked and
                                        // will be added on save.
                                        if (dgvMain[i, k].Value.ToString().Equals(dicCPropMan[cprop]))
                                        {
                                            dgvMain[i, k].Style.ForeColor = Color.Blue;
                                            dgvMain[i, k].Tag = "SKIP";
                                        }
                                        else
                                        {
                                            dgvMain[i, k].Style.ForeColor = Color.Red;
                                            dgvMain[i, k].ToolTipText = dicCPropMan[cprop];
                                        }
                                    }
                                }
                                // The search for this column stops at the first matching component
                                // that has properties; matching components met before it also keep
                                // this GridColumn.
                                break;
                            }
                        }
                    }
                }
            }
            // 作図図面でカスタムプロパティにリンクしているかどうか。
            for (int l = 0; l < rGetTableInfoList.Count; l++)
            {
                // Already linked custom property columns show their link as checked and read-only;
                // other column types get greyed boxes; unlinked custom property columns with a
                // title may be linked only if every model column has a value in that row.
                if ((rGetTableInfoList[l].columnDataType == CINT_COLUMN_TYPE_CUSTOM_PROPERTY) && rGetTableInfoList[l].columnLinkName != null)
                {
                    dgvMain[1, (l + 1)].Style.BackColor = System.Drawing.Color.LightGray;
                    dgvMain[1, (l + 1)].Value = true;
                    dgvMain[1, (l + 1)].ReadOnly = true;
                    dgvMain[2, (l + 1)].Value = rGetTableInfoList[l].columnLinkName;
                    dgvMain[2, (l + 1)].ReadOnly = true;
                    dgvMain[2, (l + 1)].Style.BackColor = System.Drawing.Color.LightGray;

                }
                else if (rGetTableInfoList[l].columnDataType != CINT_COLUMN_TYPE_CUSTOM_PROPERTY)
                {
                    DisableLinkBox(l);
                }
                else if (rGetTableInfoList[l].columnTitle != "")
                {
                    bool LinkOK = true;
                    for (int m = 4; m < columnSize; m++)
                    {
                        // A single empty model cell is enough to disable linking for the row.
                        if (dgvMain[m, (l + 1)].Value.ToString() == "")
                        {
                            LinkOK = false;
                            break;
                        }
                    }
                    if (LinkOK == true)
                    {
                        // Enabled link boxes start unchecked with an empty name for the user to
                        // fill in.
                        dgvMain[1, (l + 1)].Value = false;
                        dgvMain[1, (l + 1)].ReadOnly = false;
                        dgvMain[1, (l + 1)].Style.BackColor = System.Drawing.SystemColors.Window;
                        dgvMain[2, (l + 1)].Value = "";
                        dgvMain[2, (l + 1)].ReadOnly = false;
                        dgvMain[2, (l + 1)].Style.BackColor = System.Drawing.SystemColors.Window;
                    }
                    else
                    {
                        DisableLinkBox(l);
                    }
                }
            }
        
            return true;
        }

        /// <summary>
        /// Greys out, unchecks and locks the link cells of grid row i + 1, the row of kept BOM
        /// column i, and does nothing when that row does not exist; it returns true in every case.
        /// </summary>
        private bool DisableLinkBox(int i)
        {
            if (i + 1 < dgvMain.RowCount)
            {
                dgvMain[1, (i + 1)].Style.BackColor = System.Drawing.Color.LightGray;
                dgvMain[1, (i + 1)].Value = false;
                dgvMain[1, (i + 1)].ReadOnly = true;
                dgvMain[2, (i + 1)].Value = "";
                dgvMain[2, (i + 1)].ReadOnly = true;
                dgvMain[2, (i + 1)].Style.BackColor = System.Drawing.Color.LightGray;
            }
            return true;
        }

        /// <summary>
        /// Builds a name-to-value map from one GetAll call, whose count tells how many entries of
        /// the returned arrays to read, and returns an empty map when the count is zero; keys are
        /// case-sensitive, and Add throws on a repeated name.
        /// </summary>
        private Dictionary<string, string> GetCustomProperty(CustomPropertyManager objCPman)
        {
            Dictionary<string, string> list = new Dictionary<string, string>();
            object propNames = null;
            object propTypes = null;
            object propValues = null;
            int propCount = objCPman.GetAll(ref propNames, ref propTypes, ref propValues);
            if (propCount > 0)
            {
                string[] propNames2 = (string[])propNames;
                string[] propValues2 = (string[])propValues;
                for (int i = 0; i < propCount; i++)
                {
                    list.Add(propNames2[i], propValues2[i]);
                }
            }
            return list;
        }

        /// <summary>
        /// Rebuilds dicComp, then checks only components whose file name is an element name,
        /// compared case-sensitively here. The same name with two paths stops the build with
        /// MSG_015; the same name in two configurations shows MSG_016 once for each later instance
        /// that differs from the first one seen, and the check goes on.
        /// </summary>
        private bool ValidComponents()
        {
            Dictionary<string, string> list1 = new Dictionary<string, string>();
            Dictionary<string, string> list2 = new Dictionary<string, string>();

            //表示中の全てのコンポーネント情報を収集する
            if (CollectComponents() == false)
            {
                Message.ShowErrorMessage(RegistBomProperty.DLL_NAME, Properties.Resources.MSG_014);
                return false;
            }

            foreach (clsComponentInfo vaComp in dicComp)
            {
                if (dicElementNames.Contains(vaComp.FileName))
                {
                    //同じファイル名でファイルパスが違う場合はNG
                    if (list1.ContainsKey(vaComp.FileName))
                    {
                        if (!list1[vaComp.FileName].Equals(vaComp.FilePath))
                        {
                            Message.ShowErrorMessage(RegistBomProperty.DLL_NAME, Properties.Resources.MSG_015);
                            return false;
                        }
                    }
                    else
                    {
                        list1.Add(vaComp.FileName, vaComp.FilePath);
                    }

                    //同じファイル名でコンフィグが違う場合は警告
                    if (list2.ContainsKey(vaComp.FileName))
                    {
                        if (!list2[vaComp.FileName].Equals(vaComp.ConfigurationName))
                        {
                            Message.ShowErrorMessage(RegistBomProperty.DLL_NAME, Properties.Resources.MSG_016);
                        }
                    }
                    else
                    {
                        list2.Add(vaComp.FileName, vaComp.ConfigurationName);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Always starts a new dicComp. Without a root component, the view's referenced model is
        /// the only entry; otherwise the root component comes first, followed by the components of
        /// the referenced assembly from GetComponents.
        /// </summary>
        private bool CollectComponents()
        {
            dicComp = new List<clsComponentInfo>();

            if (viewTarget.RootDrawingComponent.Component == null)
            {
                dicComp.Add(new clsComponentInfo(viewTarget.GetReferencedModelName(), viewTarget.ReferencedDocument));
            }
            else
            {
                // The root component's path names this entry, while its model is the view's
                // referenced document.
                dicComp.Add(new clsComponentInfo(viewTarget.RootDrawingComponent.Component.GetPathName(), viewTarget.ReferencedDocument));
                if (!GetComponents(viewTarget.ReferencedDocument))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// アセンブリの全ての構成部品を収集する
        /// </summary>
        /// <param name="swModel">ビューが参照するアセンブリ</param>
        /// <returns>false:構成部品の情報を取得できない</returns>
        /// <remarks></remarks>
        private bool GetComponents(ModelDoc2 swModel)
        {
            try
            {
                // 下位のアセンブリの構成部品も含めて全て
                object[] swComps = (object[])((AssemblyDoc)swModel).GetComponents(false);
                if (swComps != null)
                {
                    foreach (Component2 swComp in swComps)
                    {
                        // clsComponentInfo reads the model document at once, so a component
                        // without one throws here; the catch turns that into false and leaves
                        // dicComp partly filled.
                        dicComp.Add(new clsComponentInfo(swComp.GetPathName(), (ModelDoc2)swComp.GetModelDoc2()));
                    }
                }
            }
            catch
            {
                // 読み込まれていない構成部品など
                return false;
            }

            return true;
        }

        /// <summary>
        /// プロパティ反映処理
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        private bool SaveProperty()
        {
            int columnSize = dgvMain.ColumnCount;
            int rowSize = dgvMain.RowCount;
            int i, j;
            int chkCount = 0;
            string Key;
            string Value;
            List<string> errorModels = new List<string>();
            List<string> propList = new List<string>();
            // Saving also writes referenced documents; ret and temptype only receive the error and
            // warning codes from Save3.
            int swOpt = (int)swSaveAsOptions_e.swSaveAsOptions_SaveReferenced;
            int ret = 1;
            int temptype = 2;
            object[] temp;
            // Result codes shared with PropertyLink: 1 means links were made, 2 means nothing to
            // link, which is also kept for view-owned tables where PropertyLink is not called, and
            // 3 means an error was already shown.
            int PropLinkResult = 2;

            //Check if we have linked properties
            if ((BomFeature)((Feature)((DrawingDoc)swApp.ActiveDoc).FeatureByName(bomTableName)).GetSpecificFeature2() != null)
            {        
                // The feature is looked up again in the active document; only BOM features go
                // through PropertyLink, before any value is written.
                PropLinkResult = PropertyLink();
                // A rejected link stops the save before any property is written and keeps the form
                // open.
                if (PropLinkResult == 3)
                {
                    return false;
                }
            }

            //チェックのついている件数を調べる
            chkCount = 0;
            // Only rows 1 and up count, and only check box cells holding true.
            for (i = 1; i < rowSize; i++)
            {
                if(dgvMain[colCheck.Index, i].GetType().Equals(typeof(DataGridViewCheckBoxCell)) &&
                    dgvMain[colCheck.Index, i].Value != null && (bool)dgvMain[colCheck.Index, i].Value)
                {
                    chkCount++;
                }
            }

            // Nothing checked is an error only if no link was made either, so a save that only
            // adds links goes on and still reports success.
            if ((chkCount.Equals(0)) && (PropLinkResult == 2))
            {
                Message.ShowErrorMessage(RegistBomProperty.DLL_NAME, Properties.Resources.MSG_017);
                return false;
            }

            //チェックされている部品の設定値を格納
            for (i = 1; i < rowSize; i++)
            {
                if(dgvMain[colCheck.Index, i].GetType().Equals(typeof(DataGridViewCheckBoxCell)) && 
                    dgvMain[colCheck.Index, i].Value != null && (bool)dgvMain[colCheck.Index, i].Value)
                {
                    // The row's title from colTitle is used as the property name.
                    Key = dgvMain[colTitle.Index, i].Value.ToString();

                    // GridColumn is -1 or at least 4, so only model columns find a component; the
                    // first component in dicComp with that column takes the value, and any later
                    // component with the same column gets none.
                    for (j = 2; j < columnSize; j++)
                    {
                        for (int k = 0; k < dicComp.Count; k++)
                        {
                            if (dicComp[k].GridColumn.Equals(j))
                            {
                                Value = dgvMain[j, i].Value.ToString();
                                dgvMain.Columns[0].Tag = null;
                                // Any tag, whether SKIP from the grid build or from
                                // ConnectComponent, means the value is empty, invalid or
                                // unchanged, so it is not written.
                                if (dgvMain[j, i].Tag != null)
                                {
                                    break;
                                }
                                dicComp[k].applyConfigs.Add(Key, Value);
                                break;
                            }
                        }
                    }
                }
            }


            // Each model is handled in its own try, so a failure only adds its file name to the
            // list and the loop goes on with the next model.
            foreach (clsComponentInfo vaModel in dicComp)
            {
                propList.Clear();
                bool saveFlag = false;
                try
                {
                    //既存のプロパティを一旦コレクションに格納する。
                    if (!vaModel.CPropMan.Count.Equals(0))
                    {
                        // The existing names decide below between Set, delete-and-add, and Add2.
                        temp = (object[])vaModel.CPropMan.GetNames();
                        propList.AddRange((string[])temp);
                    }

                    foreach (var v in vaModel.applyConfigs)
                    {
                        if (propList.Contains(v.Key))
                        {
                            // An existing text property is overwritten in place; one of another
                            // type is replaced by a text property with the new value.
                            if (vaModel.CPropMan.GetType2(v.Key).Equals((int)swCustomInfoType_e.swCustomInfoText))
                            {
                                vaModel.CPropMan.Set(v.Key, v.Value);
                            }
                            else
                            {
                                //■スート状態によって操作できない作図図面があるため仕方なく部品表の項目を削除して再登録する。
                                vaModel.CPropMan.Delete(v.Key);
                                vaModel.CPropMan.Add2(v.Key, (int)swCustomInfoType_e.swCustomInfoText, v.Value);
                            }
                        }
                        else
                        {
                            vaModel.CPropMan.Add2(v.Key, (int)swCustomInfoType_e.swCustomInfoText, v.Value);
                        }
                        saveFlag = true;
                    }

                    // Only models that received at least one value are saved.
                    if (saveFlag == true)
                    {
                        vaModel.MDoc.Save3(swOpt, ref ret, ref temptype);
                    }

                }
                catch
                {
                    // Any exception for this model, from reading names, writing or saving, puts
                    // its file name on the list.
                    errorModels.Add(vaModel.FileNameEx);
                }
            }

            if (errorModels.Count.Equals(0))
            {
                Message.ShowOKMessage(RegistBomProperty.DLL_NAME, Properties.Resources.MSG_018);
            }
            else
            {
                // Lists the file name with extension of each model that failed.
                Message.ShowWarningMessage(RegistBomProperty.DLL_NAME, Properties.Resources.MSG_019 + "\r\n" + string.Join("\r\n", errorModels.ToArray()));
            }

            // Returns true even when some models failed, so the form closes after the warning.
            return true;
        }

        /// <summary>
        /// Checks the link requests in the grid and, if all pass, writes each linked value into the
        /// active configuration of every shown model, empties the linked BOM column and links it to
        /// the property, then saves the drawing. It returns 1 when links were made, 2 when none
        /// were requested, and 3 after showing an error.
        /// </summary>
        private int PropertyLink()
        {
            List<LinkValue> LinkedData = new List<LinkValue>();
            List<LinkValue> LinkedRoData = new List<LinkValue>();
            List<String> EnteredDataColumnNames = new List<String>();
            int swOpt = (int)swSaveAsOptions_e.swSaveAsOptions_SaveReferenced;
            int ret = 1;
            int temptype = 2;

            for (int j = 1; j < dgvMain.RowCount; j++)
            {
                LinkValue sLinkValue = new LinkValue();

                // A checked, editable link box is a new request and needs a name; a checked
                // read-only one is an existing link and is recorded only for the check below. Link
                // cell values must be non-null for these bool casts.
                if ((bool)dgvMain[1, j].Value && !dgvMain[1, j].ReadOnly)
                {
                    if (dgvMain[2, j].Value.ToString() != "")
                    {
                        sLinkValue.LinkName = (String)dgvMain[2, j].Value;
                        sLinkValue.LinkTitle = (String)dgvMain[3, j].Value;
                        sLinkValue.rowNum = j;
                        LinkedData.Add(sLinkValue);
                    }
                    else
                    {
                        Message.ShowErrorMessage(RegistBomProperty.DLL_NAME, Properties.Resources.MSG_020);
                        return 3;
                    }
                }
                else if ((bool)dgvMain[1, j].Value && dgvMain[1, j].ReadOnly)
                {
                    sLinkValue.LinkName = (String)dgvMain[2, j].Value;
                    sLinkValue.LinkTitle = (String)dgvMain[3, j].Value;
                    sLinkValue.rowNum = j;
                    LinkedRoData.Add(sLinkValue);
                }
            }

            //Check if we have duplicates in LinkedRoData
            for (int j = 1; j < dgvMain.RowCount; j++)
            {
               // A checked row whose title matches an existing link name, ignoring case, is
               // refused with MSG_024.
               if(dgvMain[0, j].Value != null && (bool)dgvMain[0, j].Value) 
               { 
                    for (int k = 0; k < LinkedRoData.Count; k++)
                    {
                        if (String.Compare(LinkedRoData[k].LinkName, (String)dgvMain[3, j].Value, true) == 0)
                        {
                            Message.ShowErrorMessage(RegistBomProperty.DLL_NAME, Properties.Resources.MSG_024 + "\r\n" + LinkedRoData[k].LinkName);
                            return 3;
                        }
                    }
               }
            }

            //Check if we need to link a property
            if (LinkedData.Count == 0)
            {
                // With no new link, SaveProperty goes on to the normal write.
                return 2;
            }

            //Check for Duplicates
            List<LinkValue> CleanLinkedData = new List<LinkValue>();
            // CleanLinkedData refers to the same list, so every pair of new link names is
            // compared; Mat and MAT on two rows give MSG_021.
            CleanLinkedData = LinkedData;
            for (int j = 0; j < LinkedData.Count; j++)
            {
                for (int k = 0; k < CleanLinkedData.Count; k++)
                {
                    if(j != k && String.Compare(LinkedData[j].LinkName, CleanLinkedData[k].LinkName, true) == 0)
                    {
                        Message.ShowErrorMessage(RegistBomProperty.DLL_NAME, Properties.Resources.MSG_021 + "\r\n" + CleanLinkedData[k].LinkName);
                        return 3;
                    }
                }
            }



            //Check if the linked columns is one that has been entered
            for (int j = 1; j < dgvMain.RowCount; j++)
            {
                // Rows whose check cell holds any value, true or false, add their title; a new
                // link name equal to one of these, ignoring case, is refused with MSG_022.
                if (dgvMain[0, j].Value != null && dgvMain[3, j].Value.ToString() != "")
                {
                    EnteredDataColumnNames.Add(dgvMain[3, j].Value.ToString());
                }
            }
            for (int j = 0; j < LinkedData.Count; j++)
            {
                for (int k = 0; k < EnteredDataColumnNames.Count; k++)
                {
                    if (String.Compare(LinkedData[j].LinkName, EnteredDataColumnNames[k], true) == 0)
                    {
                        Message.ShowErrorMessage(RegistBomProperty.DLL_NAME, Properties.Resources.MSG_022 + "\r\n" + LinkedData[j].LinkName);
                        return 3;
                    }
                }
            }

            //Check if the linked column name already exists
            string[] rowTitles = (string[])(swBomTable.GetAllCustomProperties());
            int rowTitlesCnt = 0;
            // These are the properties the table already links to; a new link name equal to one of
            // them, ignoring case, is refused with MSG_023.
            rowTitlesCnt = swBomTable.GetAllCustomPropertiesCount();
            for (int j = 0; j < LinkedData.Count; j++)
            {
                for (int k = 0; k < rowTitlesCnt; k++)
                {
                    if (String.Compare(LinkedData[j].LinkName, rowTitles[k], true) == 0)
                    {
                        Message.ShowErrorMessage(RegistBomProperty.DLL_NAME, Properties.Resources.MSG_023 + "\r\n" + LinkedData[j].LinkName);
                        return 3;
                    }
                }
            }

            // Create the link
            TableAnnotation LinkTable = (TableAnnotation)swBomTable;
            // For each new link, the BOM column whose raw row-0 text equals the row title,
            // ignoring case, is found. Then each component whose FileNameEx matches a model
            // column's row-0 name gets that column's value added to its active configuration's
            // properties, and its model is saved.
            for (int j = 0; j < LinkedData.Count; j++)
            {
                for (int k = 0; k < LinkTable.ColumnCount; k++)
                {
                    if (String.Compare(LinkedData[j].LinkTitle, LinkTable.get_Text(0, k), true) == 0)
                    {
                        foreach (var vaComp in dicComp)
                        {
                            for (int l = 4; l < dgvMain.ColumnCount; l++)
                            {
                                if (String.Compare(vaComp.FileNameEx, (string)dgvMain[l, 0].Value, true) == 0)
                                {
                                    vaComp.ConfigMan.Add2(LinkedData[j].LinkName, (int)swCustomInfoType_e.swCustomInfoText, (String)dgvMain[l, LinkedData[j].rowNum].Value);
                                    vaComp.MDoc.Save3(swOpt, ref ret, ref temptype);
                                    // Only the first matching model column is used for each
                                    // component.
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            //Write out the part of the BOM that was linked
            for (int j = 0; j < LinkedData.Count; j++)
            {
                for (int k = 0; k < LinkTable.ColumnCount; k++)
                {
                    if (String.Compare(LinkedData[j].LinkTitle, LinkTable.get_Text(0, k), true) == 0)
                    {
                        // Data cells below the header are emptied before the column is linked.
                        for (int l = 1; l < LinkTable.RowCount; l++)
                        {
                            LinkTable.set_Text(l, k, "");
                        }
                        // rowNum is reused to hold the BOM column index for the linking step
                        // below; the entry is read, changed and stored back.
                        LinkValue t = LinkedData[j];
                        t.rowNum = k;
                        LinkedData[j] = t;
                    }
                }
            }
            for (int j = 0; j < LinkedData.Count; j++)
            {
                // Links each emptied column to its property name.
                swBomTable.SetColumnCustomProperty(LinkedData[j].rowNum, LinkedData[j].LinkName);
            }
            //Save
            ((ModelDoc2)swApp.ActiveDoc).Save3(swOpt, ref ret, ref temptype);
            // The active drawing is saved once, after all links are set.
            return 1;
        }

        private void dgvMain_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }
    #endregion
    }
}
