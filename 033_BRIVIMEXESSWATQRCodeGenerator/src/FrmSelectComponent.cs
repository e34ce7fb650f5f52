/*
 * Lists the components shown in the active SolidWorks drawing view and returns the custom
 * properties of the one the user ticks. On load the form subscribes to the drawing's
 * NewSelectionNotify event, so every selection change re-runs DrawView_Click, which calls
 * GetCompFromView to rebuild the grid together with allCompsPath and swModelList. Row i of the
 * grid and element i of swModelList describe the same model, because both are filled in the same
 * step. The property button reads the ticked row's model into retPropertyList and retCompName,
 * sets IsReturnValue and closes. The handler is detached again in FormClosing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using View = SolidWorks.Interop.sldworks.View;

namespace BRIVIMEX.ES.SWAT.QRCodeGenerator
{
    public partial class FrmSelectComponent : Form
    {
        public SldWorks swApp;
        public ModelDoc2 swModel;
        /// <summary>
        /// The active document viewed as a drawing; the selection event is attached to this object
        /// in Load and detached from it in FormClosing, so both must go through this same field.
        /// </summary>
        public DrawingDoc swDrawDocument;

        public string qrCodeData;

        /// <summary>
        /// Holds one path per listed model and is refilled by GetCompFromView; the property button
        /// only checks that it is non-empty. For the view's top assembly it holds the referenced
        /// model name rather than the file path.
        /// </summary>
        public List<string> allCompsPath;

        /// <summary>
        /// The model documents behind the grid rows, in row order; btn_GetProperty indexes it with
        /// the row number of the ticked checkbox.
        /// </summary>
        public List<Object> swModelList;

        /// <summary>
        /// Each entry is a two-element array of property name and value text; entries are appended
        /// and never cleared here.
        /// </summary>
        public List<string[]> retPropertyList;
        public string retCompName;

        /// <summary>
        /// Set to true only after properties were read and the form closed through the property
        /// button; Cancel sets it to false.
        /// </summary>
        public bool IsReturnValue;

        /// <summary>
        /// allCompsPath starts empty, so pressing the property button before any view has been
        /// listed shows MSG_008; swModelList stays null until the first listing.
        /// </summary>
        public FrmSelectComponent(SldWorks _swApp)
        {
            retPropertyList = new List<string[]>();
            retCompName = "";

            InitializeComponent();

            swApp = _swApp;
            allCompsPath = new List<string>();
        }

        /// <summary>
        /// 図面の選択変更を受け取り、一覧の列(0 列目は選択のチェックボックス)を用意します。
        /// ビューが選択済みなら、そのコンポーネント一覧を表示します。
        /// </summary>
        private void FrmSelectComponent_Load(object sender, EventArgs e)
        {
            // The form expects a drawing to be the active document; the direct cast throws for any
            // other document type.
            swModel = (ModelDoc2)swApp.ActiveDoc;
            swDrawDocument = (DrawingDoc)swModel;
            // From here on, every selection change in the drawing refreshes the component list
            // through swDrawDocument_NewSelectionNotify.
            swDrawDocument.NewSelectionNotify += swDrawDocument_NewSelectionNotify;

            dgv_Comp.AllowUserToAddRows = false;
            // The checkbox column is added first so it becomes column 0; raising ColumnCount to 3
            // then appends the two text columns for name and type.
            dgv_Comp.Columns.Add(new DataGridViewCheckBoxColumn());
            dgv_Comp.ColumnCount = 3;
            dgv_Comp.Columns[0].HeaderText = "選択";
            dgv_Comp.Columns[1].HeaderText = "名前";
            dgv_Comp.Columns[2].HeaderText = "種類";
            dgv_Comp.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            // If a view is already active the list is filled at once; otherwise it waits for the
            // first selection event.
            if (swDrawDocument.ActiveDrawingView != null)
            {
                DrawView_Click();
            }
        }

        private void FrmSelectComponent_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Detaching stops the closed form from reacting to later selections in the drawing.
            swDrawDocument.NewSelectionNotify -= swDrawDocument_NewSelectionNotify;
        }
        /// <summary>
        /// Makes the checkbox column act as a single choice. Clicking a checkbox unticks every
        /// other row: with rows 0 and 2 ticked, a click on row 2 sets row 0 to false. A click on
        /// the column header has RowIndex -1, so every ticked row is cleared.
        /// </summary>
        private void dgv_Comp_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {
                int CellRowIndex = e.RowIndex;
                for (int i = 0; i < dgv_Comp.RowCount; i++)
                {
                    // The type test passes over cells whose value is not a bool, such as null.
                    if (dgv_Comp.Rows[i].Cells[0].Value is bool && (bool)dgv_Comp.Rows[i].Cells[0].Value == true)
                    {
                        if (i != CellRowIndex)
                        {
                            dgv_Comp.Rows[i].Cells[0].Value = false;
                        }
                    }
                }
            }
        }

        private int swDrawDocument_NewSelectionNotify()
        {
            DrawView_Click();
            // Returns 1 to the SolidWorks event source once the list has been rebuilt.
            return 1;
        }

        /// <summary>
        /// Rebuilds the grid from GetCompFromView, adding each entry as an unticked row. When
        /// nothing is found, it shows MSG_028 and puts back the view name and the swModelList
        /// reference held before the call.
        /// </summary>
        private void DrawView_Click()
        {
            List<string[]> compsDescript = new List<string[]> { };
            List<object> allCompsList = new List<object>();
            // Keeps the current list reference so it can be assigned back if the new listing turns
            // out empty.
            allCompsList = swModelList;

            string iniViewName = txt_ViewSelected.Text;

            compsDescript = GetCompFromView();

            dgv_Comp.Rows.Clear();
            dgv_Comp.ColumnCount = 3;

            if (compsDescript.Count() != 0)
            {
                for (int i = 0; i < compsDescript.Count(); i++)
                {
                    dgv_Comp.Rows.Add(new object[]
                    {
                        false,
                        compsDescript[i][0],
                        compsDescript[i][1]
                    });
                }
                // Only the checkbox column stays editable, so the user can tick a row but not
                // change its name or type.
                dgv_Comp.Columns[1].ReadOnly = true;
                dgv_Comp.Columns[2].ReadOnly = true;
            }
            else
            {
                Common.Message.ShowErrorMessage("エラー", Properties.Resources.MSG_028);
                // GetCompFromView writes the new view name into the text box before it knows
                // whether any component is found, so the earlier name is written back here.
                txt_ViewSelected.Text = iniViewName;
                swModelList = allCompsList;
            }
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.IsReturnValue = false;
            this.Close();
        }

        private void btn_GetProperty_Click(object sender, EventArgs e)
        {
            #region "メイン処理"
            try
            {
                // -1 means no ticked row; only the first ticked row is used even if several are
                // ticked.
                int saveNumber = -1;

                if (allCompsPath.Count > 0)
                {
                    for(int i=0;i<dgv_Comp.Rows.Count;i++)
                    {
                        if((bool)dgv_Comp.Rows[i].Cells[0].Value)
                        {
                            saveNumber = i;
                            break;
                        }
                    }
                    if (saveNumber != -1)
                    {
                        //図面で取得したモデルとパス
                        ModelDoc2 swModel = (ModelDoc2)swModelList[saveNumber];
                        ConfigurationManager confManager = swModel.ConfigurationManager;
                        CustomPropertyManager swCusPropMgr = swModel.Extension.get_CustomPropertyManager("");

                        object fieldNames = null;
                        string[] propNames;
                        object propTypes = null;
                        object propValues = null;
                        object resolvedValues = null;
                        object linkValues = null;

                        int nVal = 0;

                        // GetAll3 fills the ref arrays and returns the number of properties, which
                        // bounds the loop below. For example, a model with three properties gives
                        // nVal 3 and three pairs appended.
                        nVal = swCusPropMgr.GetAll3(ref fieldNames, ref propTypes, ref propValues, ref resolvedValues, ref linkValues);

                        propNames = (string[])fieldNames;
                        // The raw values in propValues, not resolvedValues, are what end up in
                        // retPropertyList.
                        object[] propVals = (object[])propValues;

                        //図面のファイル名を取得
                        this.retCompName = Path.GetFileName(swModel.GetPathName());

                        //カスタムプロパティを取得
                        if (nVal > 0)
                        {
                            for (int i = 0; i < nVal; i++)
                            {
                                string[] arryProp = new string[2];
                                arryProp[0] = propNames[i];
                                arryProp[1] = func_ValueToString(propVals[i]);
                                retPropertyList.Add(arryProp);
                            }
                        }
                        else
                        {
                            // With no properties the form stays open and IsReturnValue is
                            // unchanged, though retCompName has already been set.
                            Common.Message.ShowErrorMessage("エラー", Properties.Resources.MSG_025);
                            return;
                        }

                        //カスタムプロパティがあれば、戻りフラグOnにして終了
                        this.IsReturnValue = true;
                        // Closing raises FormClosing, which detaches the selection handler.
                        this.Close();
                    }
                    else
                    {
                        Common.Message.ShowErrorMessage("エラー", Properties.Resources.MSG_009);
                        return;
                    }
                }
                else
                {
                    Common.Message.ShowErrorMessage("エラー", Properties.Resources.MSG_008);
                }
            }
            catch (Exception)
            {
                // Any failure, such as a COM error or a bad cast, shows MSG_026 and leaves the
                // form open.
                Common.Message.ShowErrorMessage("エラー", Properties.Resources.MSG_026);
                return;
            }
            #endregion
        }

        /// <summary>
        /// 選択中のビューからコンポーネント一覧を取得します。
        /// </summary>
        /// <returns></returns>
        private List<string[]> GetCompFromView()
        {
            // Returns one [display name, type label] pair per model and, as side effects, writes
            // the view name into the text box and refills allCompsPath and swModelList. With no
            // active view it shows MSG_011; with a missing root component or referenced document,
            // or a document that is neither assembly nor part, it shows MSG_010. In each of these
            // cases the result is empty. Any exception also yields an empty list.
            List<string[]> retArry = new List<string[]> { };
            try
            {
                ModelDoc2 swModel = (ModelDoc2)swApp.ActiveDoc;
                DrawingDoc swDraw = (DrawingDoc)swModel;
                // Only a missing active document reaches this check, since a non-drawing document
                // already throws in the cast and ends in the catch.
                if (swDraw == null)
                {
                    return retArry;
                }
                else
                {
                    SelectionMgr swSelectionMgr = swModel.ISelectionManager;

                    View swView = (View)swDraw.ActiveDrawingView;
                    DrawingComponent swRootComp = null;
                    object[] bomArray = null;
                    if (swView != null)
                    {
                        swRootComp = swView.RootDrawingComponent;

                        // Set before any component is found, which is why DrawView_Click restores
                        // the previous text on an empty result.
                        txt_ViewSelected.Text = swView.Name;

                        ModelDoc2 swViewDoc = swView.ReferencedDocument;
                        string compViewName = swView.GetReferencedModelName();

                        if (swRootComp != null && swViewDoc != null)
                        {
                            // Counts the root's children; it only gates the component loop in the
                            // assembly branch.
                            int nComps = swRootComp.GetChildrenCount();
                            //アセンブリ系
                            if ((swDocumentTypes_e)swViewDoc.GetType() == swDocumentTypes_e.swDocASSEMBLY)
                            {
                                // Only the root's direct children are read, with no recursion, so
                                // members of nested sub-assemblies are not listed separately.
                                bomArray = (object[])swRootComp.GetChildren();

                                if (bomArray != null)
                                {
                                    //allCompsPath
                                    if (this.allCompsPath != null)
                                    {
                                        // The lists are cleared in place rather than replaced, so
                                        // any other holder of the same reference sees the new
                                        // contents.
                                        this.allCompsPath.Clear();
                                    }
                                    else
                                    {
                                        this.allCompsPath = new List<string> { };
                                    }

                                    //swModelList
                                    if (this.swModelList != null)
                                    {
                                        this.swModelList.Clear();
                                    }
                                    else
                                    {
                                        this.swModelList = new List<Object>();
                                    }
                                    
                                    if (swViewDoc != null)
                                    {
                                        // The view's own assembly always becomes row 0 and
                                        // swModelList index 0, ahead of its components.
                                        this.swModelList.Add(swViewDoc);

                                        string[] arry = new string[2];

                                        //アセンブリ情報を取得
                                        string fullPath_asm = swViewDoc.GetPathName();

                                        string viewName = "";
                                        viewName = Path.GetFileName(fullPath_asm);

                                        arry[0] = viewName;
                                        this.allCompsPath.Add(compViewName);
                                        string swViewDocExt = Path.GetExtension(swViewDoc.GetPathName()); ;
                                        // Any other extension leaves the type label null, which
                                        // shows as an empty type cell.
                                        if (this.func_IsCompareString(swViewDocExt, ".sldasm"))
                                        {
                                            arry[1] = "アセンブリ";
                                        }
                                        retArry.Add(arry);
                                    }

                                    if (nComps > 0)
                                    {
                                        foreach (DrawingComponent swComp in bomArray)
                                        {
                                            Component2 swBomComp = null;

                                            swBomComp = (Component2)swComp.Component;

                                            if (swBomComp != null)
                                            {
                                                // A component whose file path matches a model
                                                // already listed is skipped, so an assembly with two
                                                // instances of the same part lists it once: the
                                                // second instance sets isOk to false.
                                                bool isOk = true;
                                                for (int i = 0; i < swModelList.Count(); i++)
                                                {
                                                    ModelDoc2 swModelAllComp = (ModelDoc2)swModelList[i];
                                                    string bomName = swBomComp.GetPathName();
                                                    string swModelName = swModelAllComp.GetPathName();
                                                    if (bomName == swModelName)
                                                    {
                                                        isOk = false;
                                                    }
                                                }

                                                if (isOk == true)
                                                {
                                                    ModelDoc2 swBomCompPart = (ModelDoc2)swBomComp.GetModelDoc2();
                                                    // Components without a model document are left out
                                                    // of both the grid and swModelList, which keeps the
                                                    // two aligned.
                                                    if (swBomCompPart != null)
                                                    {
                                                        this.swModelList.Add(swBomCompPart);

                                                        string[] arry = new string[2];

                                                        //Part情報を取得
                                                        string bomCompName = swBomComp.Name2;
                                                        string fileName = "";
                                                        // The display name cuts the instance suffix at the
                                                        // last hyphen: "Bracket-2" with path extension
                                                        // ".SLDPRT" becomes "Bracket.SLDPRT". A name without
                                                        // a hyphen makes Substring throw, and the catch then
                                                        // returns an empty list.
                                                        int saveIndex = bomCompName.LastIndexOf("-");
                                                        fileName = bomCompName.Substring(0, saveIndex);
                                                        arry[0] = fileName + Path.GetExtension(swBomComp.GetPathName());

                                                        this.allCompsPath.Add(swBomComp.GetPathName());
                                                        string swBomCompExt = Path.GetExtension(swBomComp.GetPathName());
                                                        // The comparison ignores case, so ".SLDPRT" and
                                                        // ".sldprt" both count as a part.
                                                        if (this.func_IsCompareString(swBomCompExt, ".sldprt"))
                                                        {
                                                            arry[1] = "部品";
                                                        }
                                                        else if (this.func_IsCompareString(swBomCompExt, ".sldasm"))
                                                        {
                                                            arry[1] = "アセンブリ";
                                                        }
                                                        retArry.Add(arry);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            //パーツ単体
                            else if ((swDocumentTypes_e)swViewDoc.GetType() == swDocumentTypes_e.swDocPART)
                            {
                                if (swRootComp != null)
                                {
                                    //allCompsPath
                                    if (this.allCompsPath != null)
                                    {
                                        this.allCompsPath.Clear();
                                    }
                                    else
                                    {
                                        this.allCompsPath = new List<string> { };
                                    }

                                    //swModelList
                                    if (this.swModelList != null)
                                    {
                                        this.swModelList.Clear();
                                    }
                                    else
                                    {
                                        this.swModelList = new List<Object>();
                                    }

                                    //モデルビュー
                                    object[] visibleComps = (object[])swView.GetVisibleComponents();
                                    // For a part view only the first visible component is listed;
                                    // a null or empty result throws and the catch returns an empty
                                    // list.
                                    Component2 swComp = (Component2)visibleComps[0];
                                    if (swComp != null)
                                    {
                                        ModelDoc2 compModel = (ModelDoc2)swComp.GetModelDoc2();
                                        this.swModelList.Add(compModel);

                                        string[] arry = new string[2];

                                        //Part情報を取得
                                        string compName = swComp.Name2;
                                        string fileName = "";
                                        int saveIndex = compName.LastIndexOf("-");
                                        fileName = compName.Substring(0, saveIndex);
                                        arry[0] = fileName + Path.GetExtension(swComp.GetPathName());

                                        this.allCompsPath.Add(swComp.GetPathName());
                                        string swCompExt = Path.GetExtension(swComp.GetPathName());
                                        if (this.func_IsCompareString(swCompExt, ".sldprt"))
                                        {
                                            arry[1] = "部品";
                                        }
                                        else if (this.func_IsCompareString(swCompExt, ".sldasm"))
                                        {
                                            arry[1] = "アセンブリ";
                                        }

                                        retArry.Add(arry);
                                    }
                                }
                            }
                            else
                            {
                                Common.Message.ShowErrorMessage("エラー", Properties.Resources.MSG_010);
                            }
                        }
                        else
                        {
                            Common.Message.ShowErrorMessage("エラー", Properties.Resources.MSG_010);
                        }
                    }
                    else
                    {
                        Common.Message.ShowErrorMessage("エラー", Properties.Resources.MSG_011);
                    }
                }
            }
            catch (Exception)
            {
                retArry = new List<string[]> { };
            }
            return retArry;
        }

        /// <summary>
        /// 文字列判定
        /// </summary>
        /// <param name="target1"></param>
        /// <param name="target2"></param>
        /// <returns></returns>
        private bool func_IsCompareString(string target1, string target2)
        {
            bool retValue = false;
            // Compares with Japanese culture rules, ignoring case and character width, so a
            // full-width ".ＳＬＤＰＲＴ" matches ".sldprt". It returns true only when Compare reports
            // equality.
            CompareInfo cmp = CompareInfo.GetCompareInfo("ja-JP");
            CompareOptions opts = CompareOptions.IgnoreCase | CompareOptions.IgnoreWidth;

            if (cmp.Compare(target1, target2, opts) == 0)
            {
                retValue = true;
            }

            return retValue;
        }

        private string func_ValueToString(object value)
        {
            // A null property value becomes an empty string; anything else is turned into text
            // with ToString.
            string ret = "";

            if (value == null)
            {
                ret = "";
            }
            else
            {
                ret = value.ToString();
            }

            return ret;
        }
    }
}
