/*
 * Shows the active SolidWorks assembly as an editable tree and turns per-row choices (switch
 * configuration, replace by another file, delete, or add a file) into returnRecombineCompoList and
 * returnCompTree. On load, getComponent flattens the assembly depth-first into a list, or a list
 * passed in is reused, and createChildNode rebuilds the grid from it while instanceDic indexes
 * rows by file path. Combo-box handlers copy each edit to other occurrences of the same parent
 * file and gray or re-enable descendants, with dicModelConfig caching configuration names per
 * file. Both outputs are filled only when SettingSave returns true.
 */
using AdvancedDataGridView;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ComponentTree;
using TemplateDesign.Common;


namespace TemplateDesign.RecombineCompo
{
    public partial class FrmRecombineCompo : Form
    {
        #region パブリック変数
        /// <summary>
        /// Running SolidWorks instance, used to read the active document and to open, activate and
        /// look up documents.
        /// </summary>
        private SldWorks swApp;            // SldWorks
        /// <summary>
        /// Result tree, created empty in the constructor; SettingSave appends the root and every
        /// surviving row, and after a failed save it is swapped for a fresh empty tree. A dialog
        /// closed without a successful save leaves it as it was.
        /// </summary>
        public ComponentTree.ComponentTree returnCompTree;                  // 戻り値用ComponentTreeデータ
        /// <summary>
        /// Stays null until SettingSave runs; then holds one entry per grid row in depth-first
        /// order, whatever its process, in the same shape that frmLoad and createTreeNode read
        /// back.
        /// </summary>
        public List<RecombineCompoInfo> returnRecombineCompoList;           // 戻り値用組み換え情報
        /// <summary>
        /// Input list: entry 0 is the top assembly and each entry is followed by its descendants,
        /// with level and parentPathName linking it to its parent; createChildNode depends on that
        /// order.
        /// </summary>
        private List<RecombineCompoInfo> recombineCompoList;                // 組み換え情報
        private Cls_Sw clsSw = new Cls_Sw();                                // SolidWorks操作
        /// <summary>
        /// Set to 1 by every user edit and back to 0 by a successful SettingSave;
        /// FrmRecombineCompo_FormClosing asks for confirmation only while it is 1.
        /// </summary>
        private int editFlg = 0;                                            // 編集フラグ

        /// <summary>
        /// Filled by getTargetNode with every node whose component name matches; nothing in this
        /// class clears it, so repeated collectAllNodes calls append.
        /// </summary>
        public List<TreeGridNode> changeTargetNodeList = new List<TreeGridNode>();
        private string backUpProcess;                                       // 処理列値保持
        private int tgvCnt;
        private int loadFlg = 0;                                            // ロード完了フラグ
        /// <summary>
        /// Raised to 1 only while func_InterlockRefernceSwitching runs; CellContentClick returns
        /// early while it is set.
        /// </summary>
        private int invalidEventFlg = 0;                                    // イベント無効フラグ

        /// <summary>
        /// Combo editing control whose SelectedIndexChanged is currently hooked, kept so
        /// CellEndEdit can unhook exactly that subscription.
        /// </summary>
        private DataGridViewComboBoxEditingControl dataGridViewComboBox = null;

        /// <summary>
        /// 共通データ変数
        /// </summary>
        private Dictionary<string, List<TreeGridNode>> instanceDic = new Dictionary<string, List<TreeGridNode>>();
        /// <summary>
        /// Column positions in the order the designer adds columns to tgv_CompTree: tree, current
        /// configuration, process, after-file, file button, after configuration, then the hidden
        /// path and original-configuration columns.
        /// </summary>
        private const int T_IDX_COMPO_TREE = 0;
        private const int T_IDX_BEFORE_CONFIG = 1;
        private const int T_IDX_PROCESS = 2;
        private const int T_IDX_AFTER_FILE_PATH = 3;
        private const int T_IDX_FILE_SELECT = 4;
        private const int T_IDX_AFTER_CONFIG = 5;
        private const int T_IDX_BEFORE_FILE_PATH = 6;
        private const int T_IDX_ORIGINAL_CONFIG = 7;

        /// <summary>
        /// These three texts must match the items the designer gives col_Process; PROCESS_ADD is
        /// not among them and only appears in per-cell item lists built by createTreeNode and
        /// btn_AddRow.
        /// </summary>
        private const string PROCESS_REFERENCE_SWITCHING = "参照切替";
        private const string PROCESS_REPLACEMENT = "置換";
        private const string PROCESS_DELETE = "削除";
        private const string PROCESS_ADD = "追加";
        /// <summary>
        /// Wildcards combined into the file dialog filter in CellContentClick.
        /// </summary>
        private const string PART_EXT = "*.SLDPRT";
        private const string ASEM_EXT = "*.SLDASM";


        #endregion
        #region プライベート変数

        /// <summary>
        /// Cache of configuration names keyed by full file path. func_AddTreeData,
        /// func_GetConfigurationList and CellContentClick fill it and CellValidating appends typed
        /// names; updateInstance, func_UpdateChildNodes and CellValidating read it with the
        /// indexer, which throws KeyNotFoundException for a path never cached.
        /// </summary>
        private Dictionary<string, string[]> dicModelConfig = new Dictionary<string, string[]>();

        #endregion

        #region Formイベント

        /***************************
		 * 処理   　：コンストラクタ
		 * 引数     ：なし
		 * 戻り値   ：なし
		 ***************************/
        public FrmRecombineCompo(SldWorks _swApp, List<RecombineCompoInfo> _recombineCompoList)
        {
            swApp = _swApp;

            // The caller's list is kept by reference and must not be null, since frmLoad reads its
            // Count; when it is empty frmLoad assigns a new list to this field, so the caller's
            // own list is not filled.
            recombineCompoList = _recombineCompoList;

            // 戻り値用ComponentTreeを生成
            returnCompTree = new ComponentTree.ComponentTree();

            // InitializeComponent subscribes FrmRecombineCompo_Load, so frmLoad runs when the form
            // loads.
            InitializeComponent();
        }

        /***************************
		 * 処理   　：フォームロード
		 * 引数     ：なし
		 * 戻り値   ：なし
		 ***************************/
        private void FrmRecombineCompo_Load(object sender, EventArgs e)
        {
            // frmLoad must run only once per form: a second call would add another root row and
            // Dictionary.Add on instanceDic would throw for the same path.
            frmLoad();
        }

        /***************************
		 * 処理   ：フォームを読み込みデザイン設定を適応する
		 * 引数   ：なし
		 * 戻り値 ：なし
		 ***************************/
        public void frmLoad()
        {
            // Works on whichever document is active in SolidWorks; getComponent casts it to
            // AssemblyDoc, so it has to be an assembly.
            ModelDoc2 swTopModel = swApp.ActiveDoc;
            Configuration configuration = swTopModel.ConfigurationManager.ActiveConfiguration;
            // The root component's Name2 becomes the label of the root row and of the list's first
            // entry.
            Component2 rootComp = configuration.GetRootComponent();
            string fileName = swTopModel.GetPathName();
            string rootName = rootComp.Name2;

            // ヘッダー列結合
            tgv_CompTree.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            // Doubling the header height leaves room for two bands: dataGridView1_CellPainting
            // draws each column title in the lower half and dataGridView1_Paint draws the group
            // captions in the upper half.
            tgv_CompTree.ColumnHeadersHeight = tgv_CompTree.ColumnHeadersHeight * 2;
            tgv_CompTree.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomCenter;
            tgv_CompTree.CellPainting += new DataGridViewCellPaintingEventHandler(dataGridView1_CellPainting);
            // Paint runs after the grid has drawn itself, so the caption bands land on top of the
            // header cells.
            tgv_CompTree.Paint += new PaintEventHandler(dataGridView1_Paint);

            if (swTopModel != null)
            {
                // An empty list means the tree is read from the assembly, starting with a level-0
                // root entry in the active configuration; a non-empty list is displayed as given,
                // with its processes, target files and target configurations.
                if (recombineCompoList.Count == 0)
                {
                    recombineCompoList = new List<RecombineCompoInfo>();
                    RecombineCompoInfo rootInfo = new RecombineCompoInfo();
                    rootInfo.level = 0;
                    rootInfo.configuration = configuration.Name;
                    rootInfo.pathName = swTopModel.GetPathName();
                    rootInfo.compoName = rootName;
                    recombineCompoList.Add(rootInfo);
                    // Direct children get level 1 and the top file's path as parentPathName, which
                    // createChildNode compares with the root row's path cell.
                    getComponent(ref recombineCompoList, swTopModel, 1, swTopModel.GetPathName(), false);
                }

                TreeGridNode rootNode = new TreeGridNode();
                rootNode.CreateCells(tgv_CompTree);
                tgv_CompTree.Nodes.Add(rootNode);
                // The root row cannot be recombined: its process, file, button and
                // after-configuration cells are replaced by read-only text cells, so no combo or
                // file button appears on it.
                rootNode.Cells[(int)TreeGridNodeColumnNo.PROCESS] = new DataGridViewTextBoxCell();
                rootNode.Cells[(int)TreeGridNodeColumnNo.PROCESS].ReadOnly = true;
                rootNode.Cells[(int)TreeGridNodeColumnNo.AFTERFILEPATH] = new DataGridViewTextBoxCell();
                rootNode.Cells[(int)TreeGridNodeColumnNo.AFTERFILEPATH].ReadOnly = true;
                rootNode.Cells[(int)TreeGridNodeColumnNo.FILESELECT] = new DataGridViewTextBoxCell();
                rootNode.Cells[(int)TreeGridNodeColumnNo.FILESELECT].Value = "";
                rootNode.Cells[(int)TreeGridNodeColumnNo.FILESELECT].ReadOnly = true;
                rootNode.Cells[(int)TreeGridNodeColumnNo.AFTERCONFIGANAME] = new DataGridViewTextBoxCell();
                rootNode.Cells[(int)TreeGridNodeColumnNo.AFTERCONFIGANAME].ReadOnly = true;
                // Root cells come from entry 0 of the list, which must be the top assembly.
                rootNode.Cells[(int)TreeGridNodeColumnNo.CONPONENTWORD].Value = recombineCompoList[0].compoName;
                rootNode.Cells[(int)TreeGridNodeColumnNo.CONFIGURATION].Value = recombineCompoList[0].configuration;
                rootNode.Cells[(int)TreeGridNodeColumnNo.BEFORECONFIGURATION].Value = recombineCompoList[0].pathName;

                List<TreeGridNode> pathList = new List<TreeGridNode>();
                pathList.Add(rootNode);
                // Registers the root under its path in instanceDic; createTreeNode adds every
                // other row that has a path the same way.
                instanceDic.Add(recombineCompoList[0].pathName, pathList);

                // Index 0 is the root entry, so createChildNode starts reading at index 1.
                createChildNode(recombineCompoList, rootNode, 0);
                rootNode.Expand();
            }

            // Set only after the grid has been built.
            loadFlg = 1;
        }

        /// <summary>
        /// コンポーネント情報からツリーノードを作成する
        /// </summary>
        /// <param name="compoInfo">コンポーネント情報</param>
        /// <param name="parent">親ノード</param>
        /// <returns></returns>
        private TreeGridNode createTreeNode(RecombineCompoInfo compoInfo, TreeGridNode parent)
        {
            // Builds one grid row from a list entry and attaches it under parent, or at top level
            // when parent is null, before its cells are filled.
            TreeGridNode node = new TreeGridNode();
            node.CreateCells(tgv_CompTree);

            if (parent == null)
            {
                tgv_CompTree.Nodes.Add(node);
            }
            else
            {
                parent.Nodes.Add(node);
            }

            // The BEFORECONFIGURATION cell holds the file path and ORIGINALCONFIGURATION the
            // configuration first read from the assembly, which resetCompoConfigName copies back
            // into the current-configuration cell.
            node.Cells[(int)TreeGridNodeColumnNo.CONPONENTWORD].Value = compoInfo.compoName;
            node.Cells[(int)TreeGridNodeColumnNo.CONFIGURATION].Value = compoInfo.configuration;
            node.Cells[(int)TreeGridNodeColumnNo.BEFORECONFIGURATION].Value = compoInfo.pathName;
            node.Cells[(int)TreeGridNodeColumnNo.ORIGINALCONFIGURATION].Value = compoInfo.beforeConfiguration;
            node.Cells[(int)TreeGridNodeColumnNo.AFTERFILEPATH].Value = compoInfo.afterPathName;
            // The Component2 is kept in the hidden col_Component cell so SetCompInfo can copy it
            // into the output list; suppressed entries carry none.
            node.Cells[col_Component.Index].Value = compoInfo.swComp;

            // 処理
            DataGridViewComboBoxCell cell_proc = (DataGridViewComboBoxCell)node.Cells[(int)TreeGridNodeColumnNo.PROCESS];
            // An added row may only keep the add process, so its combo list is cut down to that
            // single item; other rows keep the designer's items and show the saved process, which
            // has to be one of those items for the combo cell to display it.
            if (compoInfo.process != null && compoInfo.process.Equals(PROCESS_ADD))
            {
                cell_proc.Items.Clear();
                cell_proc.Items.Add(PROCESS_ADD);
                cell_proc.Value = PROCESS_ADD;
            }
            else
            {
                cell_proc.Value = compoInfo.process;
            }

            // 参照後コンフィギュレーション
            DataGridViewComboBoxCell cell_conf = (DataGridViewComboBoxCell)node.Cells[(int)TreeGridNodeColumnNo.AFTERCONFIGANAME];
            // The after-configuration combo is editable only for reference switching, replacement
            // and add; a null or any other process, including the empty item, leaves it read-only.
            if (compoInfo.process != null)
            {
                cell_conf.ReadOnly = false;

                if (compoInfo.process.Equals(PROCESS_REFERENCE_SWITCHING) || compoInfo.process.Equals(PROCESS_REPLACEMENT) ||
                    compoInfo.process.Equals(PROCESS_ADD))
                {
                    string confPath;
                    // Reference switching picks another configuration of the same file, so its
                    // list comes from pathName; replacement and add pick from the new file in
                    // afterPathName.
                    if (compoInfo.process.Equals(PROCESS_REFERENCE_SWITCHING))
                    {
                        confPath = compoInfo.pathName;
                    }
                    else
                    {
                        confPath = compoInfo.afterPathName;
                    }

                    // func_GetConfigurationList appends afterConfiguration when the file lacks it,
                    // so the value set next is among the combo's items.
                    string[] confNames = func_GetConfigurationList(confPath, compoInfo.afterConfiguration);
                    cell_conf.Items.AddRange(confNames);
                    cell_conf.Value = compoInfo.afterConfiguration;
                }
                else
                {
                    cell_conf.ReadOnly = true;
                }
            }
            else
            {
                cell_conf.ReadOnly = true;
            }

            // 抑制されているコンポーネントはグレーアウトする
            if (compoInfo.grayedoutFlg == 1)
            {
                // Suppressed components come from getComponent with grayedoutFlg 1; the gray
                // background plus read-only process and configuration cells lock the row, and
                // SetCompInfo later reads the gray color back as grayedoutFlg.
                node.DefaultCellStyle.BackColor = Color.Gray;
                node.Cells[(int)TreeGridNodeColumnNo.PROCESS].ReadOnly = true;
                node.Cells[(int)TreeGridNodeColumnNo.AFTERCONFIGANAME].ReadOnly = true;
            }

            // インスタンスを登録する
            if (!string.IsNullOrEmpty(compoInfo.pathName))
            {
                // instanceDic maps a file path to every row showing that file, so updateInstance
                // can find other occurrences of the same parent assembly. Entries without a path
                // are not registered.
                List<TreeGridNode> pathList;
                if (instanceDic.ContainsKey(compoInfo.pathName))
                {
                    pathList = instanceDic[compoInfo.pathName];
                    pathList.Add(node);
                    instanceDic[compoInfo.pathName] = pathList;
                }
                else
                {
                    pathList = new List<TreeGridNode>();
                    pathList.Add(node);
                    instanceDic.Add(compoInfo.pathName, pathList);
                }
            }

            return node;
        }

        /// <summary>
        /// コンポーネントリストから子ノードを作成する
        /// </summary>
        /// <param name="compoList">コンポーネントリスト</param>
        /// <param name="parentNode">親ノード</param>
        /// <param name="idx">親ノードのリスト位置</param>
        /// <returns>最後に処理したリスト位置</returns>
        private int createChildNode(List<RecombineCompoInfo> compoList, TreeGridNode parentNode, int idx)
        {
            // Reads the depth-first list from idx + 1, creating a row for each entry whose
            // parentPathName equals the parent row's path and recursing when the following entry
            // is deeper; returns the index of the last entry consumed. Example [root L0, A L1, A1
            // L2, B L1]: from root, A is created; A1 is deeper, so recursion on A creates A1,
            // stops at B (other parent) and returns 2; the loop moves to 3, creates B, runs off
            // the end and returns 3.
            int listIdx;
            int lastIdx = 0;

            for (listIdx = idx + 1; listIdx < compoList.Count; listIdx++)
            {
                // 親が異なる場合は終了
                if (!compoList[listIdx].parentPathName.Equals((string)parentNode.Cells[(int)TreeGridNodeColumnNo.BEFORECONFIGURATION].Value))
                {
                    // An entry with a different parent ends this level; lastIdx points to the last
                    // entry that belonged to it.
                    lastIdx = listIdx - 1;
                    break;
                }

                TreeGridNode childNode = createTreeNode(compoList[listIdx], parentNode);

                // 次のコンポーネントが下位階層の場合は子ノードを作成する
                if (listIdx < compoList.Count - 1 && compoList[listIdx + 1].level > compoList[listIdx].level)
                {
                    // listIdx jumps to the last entry of the child's subtree; the loop increment
                    // then moves to the next candidate sibling.
                    listIdx = createChildNode(compoList, childNode, listIdx);
                }
            }

            // Running off the end of the list without a break also reports the final entry as
            // consumed.
            if (listIdx == compoList.Count)
            {
                lastIdx = listIdx - 1;
            }

            return lastIdx;
        }

        /// <summary>
        /// コンポーネントツリー構築設定用（呼出元）
        /// </summary>
        /// <param name="_ListAssmInfo">コンポーネントリスト</param>
        /// <param name="swModel">コンポーネントドキュメント</param>
        /// <param name="Level">コンポーネント階層</param>
        /// <param name="ParentPathName">親コンポーネントパス</param>
        /// <param name="ins">インスタンス有・無</param>
        /// <returns></returns>
        private bool getComponent(ref List<RecombineCompoInfo> _ListAssmInfo, ModelDoc2 swModel, int Level, string ParentPathName, bool ins)
        {
            // Walks the features of swModel and appends one entry per component feature in feature
            // order, recursing into a sub-assembly right after its own entry. This depth-first
            // order with levels and parent paths is what createChildNode and
            // func_SetBeforeConfiguration consume. Suppressed components are listed grayed out,
            // without a Component2 and without their children. Returns true in every path.
            int StatusFlag = 0;
            int Status2 = 0;

            // swModel must be an assembly because of this cast; GetComponentCount(true) counts
            // only top-level components, and an assembly with none yields no entries.
            if (((AssemblyDoc)swModel).GetComponentCount(true) > 0)
            {
                Feature swFeat = swModel.FirstFeature();

                while (swFeat != null)
                {
                    // Only features whose type name is Reference or ReferencePattern are treated
                    // as components; all other features are skipped.
                    if (swFeat.GetTypeName() == "Reference" || swFeat.GetTypeName() == "ReferencePattern")
                    {
                        string PathName = "";

                        // フィーチャーからコンポーネントを取得する
                        Component2 specificComponent = swFeat.GetSpecificFeature2();

                        string dispName = "";

                        RecombineCompoInfo recombineInfo = new RecombineCompoInfo();
                        if (!specificComponent.IsSuppressed())
                        {
                            PathName = specificComponent.GetPathName();

                            // ”-”(ハイフン)文字列をコンフィギュレーションに置換
                            dispName = func_PathToDispName(specificComponent.Name2);

                            int result = 1;
                            // The referenced configuration is stored as both configuration and
                            // beforeConfiguration; the latter fills the original-configuration
                            // cell and is what func_SetBeforeConfiguration writes back.
                            var refConfigName = specificComponent.ReferencedConfiguration;

                            // 非表示になっている部品の表示状態を「表示」にする
                            if (result != 0)
                            {
                                if ((specificComponent.IsSuppressed() && Level != 1))
                                {
                                    Status2 = specificComponent.GetSuppression();
                                    specificComponent.SetSuppression2((int)swComponentSuppressionState_e.swComponentResolved);
                                    StatusFlag = 1;
                                }

                                // 選択したドキュメントを取得する
                                ModelDoc2 swComponentDoc = specificComponent.GetModelDoc();

                                recombineInfo.level = Level;
                                recombineInfo.compoName = dispName;
                                recombineInfo.configuration = refConfigName;
                                recombineInfo.beforeConfiguration = refConfigName;
                                recombineInfo.pathName = PathName;
                                recombineInfo.parentPathName = ParentPathName;
                                recombineInfo.swComp = specificComponent;

                                if (StatusFlag == 1)
                                {
                                    specificComponent.SetSuppression(Status2);
                                    Status2 = 0;
                                    StatusFlag = 0;
                                }

                                // Appended before recursing, so a parent always precedes its
                                // descendants.
                                _ListAssmInfo.Add(recombineInfo);

                                if (specificComponent.IGetChildrenCount() > 0)
                                {
                                    // The sub-assembly's model is switched to the configuration
                                    // this instance references before its features are walked, so
                                    // the nested entries are read in that configuration.
                                    swComponentDoc.ShowConfiguration2(refConfigName);
                                    // Children get Level + 1 and this component's path as
                                    // parentPathName.
                                    getComponent(ref _ListAssmInfo, swComponentDoc, Level + 1, PathName, ins);
                                }

                                swComponentDoc = null;
                                specificComponent = null;
                            }
                        }
                        else
                        {
                            // Suppressed branch: the entry is recorded with grayedoutFlg 1 and no
                            // Component2, and its children are not read.
                            PathName = specificComponent.GetPathName();

                            // ”-”(ハイフン)文字列をコンフィギュレーションに置換
                            dispName = func_PathToDispName(specificComponent.Name2);

                            var refConfigName = specificComponent.ReferencedConfiguration;

                            recombineInfo.level = Level;
                            recombineInfo.compoName = dispName;
                            recombineInfo.configuration = refConfigName;
                            recombineInfo.beforeConfiguration = refConfigName;
                            recombineInfo.pathName = PathName;
                            recombineInfo.parentPathName = ParentPathName;
                            recombineInfo.grayedoutFlg = 1;
                            _ListAssmInfo.Add(recombineInfo);
                        }
                    }

                    swFeat = (Feature)swFeat.GetNextFeature();
                }
            }

            return true;
        }
        #endregion

        #region パスファイル名の分割

        /// <summary>
        /// パスをファイル名とファイルパスに分割
        /// </summary>
        /// <param name="PathName"></param>
        /// <param name="FileName"></param>
        /// <param name="FolderPath"></param>
        private void GetFileName(string PathName, out string FileName, out string FolderPath)
        {

            // Scans backwards for the last backslash. For C:\a\b.SLDPRT it stops at index 4,
            // giving FileName b.SLDPRT and FolderPath C:\a. With no backslash n ends at -1, so
            // FileName is the whole string and FolderPath is empty; an empty PathName gives two
            // empty strings.
            int Length = PathName.Length - 1;
            int n;

            for (n = Length; n >= 0; n--)
            {
                if (PathName.Substring(n, 1) == "\\")
                {
                    break;
                }
            }

            FileName = PathName.Substring(n + 1);
            FolderPath = n >= 0 ? PathName.Substring(0, n) : "";

        }
        /// <summary>
        /// インデントを作成
        /// </summary>
        /// <param name="Count"></param>
        /// <returns></returns>
        private string SetSpace(int Count)
        {
            // Two spaces per count, e.g. 3 gives six spaces; zero or a negative count gives an
            // empty string.
            string Space = "";

            for (int n = 0; n < Count; n++)
            {
                Space = Space + "  ";
            }

            return Space;

        }

        /// <summary>
        /// コンポーネントのツリービューを構築
        /// </summary>
        /// <param name="swTopComp"></param>
        private void func_SetTreeAllComponent(Component2 swTopComp)
        {
            // Fills the grid straight from live Component2 objects rather than from a list: the
            // top component becomes the only top-level row and its descendants follow, sorted by
            // name at each level.
            TreeGridNode node = func_AddTreeData(swTopComp, null, 0);
            func_AddTreeItemChildComponet(swTopComp, node, 0);
            node.Expand();
        }

        /// <summary>
        /// DataViewGridにコンポーネント情報を追加
        /// </summary>
        /// <param name="comp"></param>
        /// <param name="parent"></param>
        /// <returns></returns>
        private TreeGridNode func_AddTreeData(Component2 comp, TreeGridNode parent, int level)
        {
            TreeGridNode node = null;
            ModelDoc2 swModelDoc = comp.GetModelDoc2();
            string fileName = swModelDoc.GetPathName();
            string referenceConfigName = null;

            // The top row gets only its raw Name2 and path; child rows also get the referenced
            // configuration in both the current and original-configuration cells, and their file's
            // configuration names are cached in dicModelConfig once per path.
            if (parent == null)
            {
                node = new TreeGridNode();
                node.CreateCells(tgv_CompTree);
                tgv_CompTree.Nodes.Add(node);
                node.Cells[(int)TreeGridNodeColumnNo.CONPONENTWORD].Value = comp.Name2;
                node.Cells[(int)TreeGridNodeColumnNo.BEFORECONFIGURATION].Value = fileName;
            }
            else
            {
                // ”-”(ハイフン)文字列をコンフィギュレーションに置換
                string dispName = func_PathToDispName(comp.Name2);

                node = new TreeGridNode();
                node.CreateCells(tgv_CompTree);
                parent.Nodes.Add(node);

                referenceConfigName = comp.ReferencedConfiguration;
                node.Cells[(int)TreeGridNodeColumnNo.CONPONENTWORD].Value = dispName;
                node.Cells[(int)TreeGridNodeColumnNo.CONFIGURATION].Value = referenceConfigName;
                node.Cells[(int)TreeGridNodeColumnNo.BEFORECONFIGURATION].Value = fileName;
                node.Cells[(int)TreeGridNodeColumnNo.ORIGINALCONFIGURATION].Value = referenceConfigName;

                if (!dicModelConfig.ContainsKey(fileName))
                {
                    string[] confNames = swModelDoc.GetConfigurationNames();
                    dicModelConfig.Add(fileName, confNames);
                }
            }
            return node;
        }

        /// <summary>
        /// 構成部品名をコンフィギュレーション付きで表示する
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private string func_PathToDispName(string path)
        {
            // Keeps the text after the last '/', then rewrites a trailing -suffix as <suffix>.
            // Example: Sub-1/Part-2 gives Part-2 and then Part<2>; A-B-3 gives A-B<3>. A name
            // without a hyphen, or whose last hyphen is its first character, is returned
            // unchanged.
            var split = path.Split('/');
            var result = split[split.Length - 1];

            // ”-”(ハイフン)文字列を検索する
            var lastIndexOf = result.LastIndexOf('-');
            if (lastIndexOf > 0)
            {
                var lastString = result.Substring(lastIndexOf + 1);
                result = result.Substring(0, lastIndexOf);
                result = result + "<" + lastString + ">";
            }

            return result;
        }

        /// <summary>
        /// コンポーネントのツリービューに子自動追加
        /// </summary>
        /// <param name="swComp"></param>
        /// <param name="parentNode"></param>
        /// <param name="level"></param>
        /// <returns></returns>
        private void func_AddTreeItemChildComponet(Component2 swComp, TreeGridNode parentNode, int level)
        {
            // Children are copied out of GetChildren and sorted by Name2 with string.CompareTo, so
            // rows appear in name order rather than feature order; each child's row is created
            // before its own children are added beneath it.
            int childCnt = swComp.IGetChildrenCount();
            if (childCnt > 0)
            {
                List<object> objChilds = new List<object>();
                objChilds.AddRange((object[])swComp.GetChildren());
                objChilds.Sort((a, b) => ((Component2)a).Name2.CompareTo(((Component2)b).Name2));
                level++;

                for (int n = 0; n < childCnt; n++)
                {
                    var node = func_AddTreeData((Component2)objChilds[n], parentNode, level);
                    func_AddTreeItemChildComponet((Component2)objChilds[n], node, level);
                }
            }
            return;
        }

        /// <summary>
        /// インスタンスに対して変更を反映する
        /// </summary>
        /// <param name="currentNode"></param>
        /// <param name="flg"></param>
        private void updateInstance(TreeGridNode currentNode, bool flg)
        {
            // Copies the edit made on currentNode to the same-named row under every other
            // occurrence of its parent file: instanceDic returns all rows with the parent's path,
            // and the parent itself is skipped. Values are read with EditedFormattedValue, so a
            // choice still open in the combo is copied too. flg goes to
            // func_ChangeChildCompoStatus: true re-enables the copied row's descendants, false
            // grays them.
            List<TreeGridNode> instanceParents = instanceDic[(string)currentNode.Parent.Cells[(int)TreeGridNodeColumnNo.BEFORECONFIGURATION].Value];

            foreach (TreeGridNode node in instanceParents)
            {
                if (!node.Equals(currentNode.Parent))
                {
                    foreach (TreeGridNode childNode in node.Nodes)
                    {
                        // Rows are matched by display label, e.g. Part<2>, so only the same
                        // instance under another occurrence of the parent changes.
                        string cStr = (string)childNode.Cells[(int)TreeGridNodeColumnNo.CONPONENTWORD].Value;
                        string pStr = (string)currentNode.Cells[(int)TreeGridNodeColumnNo.CONPONENTWORD].Value;

                        // 部品名が一致したら実行する
                        if (cStr.Equals(pStr))
                        {
                            childNode.Cells[(int)TreeGridNodeColumnNo.PROCESS].Value = currentNode.Cells[(int)TreeGridNodeColumnNo.PROCESS].EditedFormattedValue;

                            // 「処理」が空白の場合の処理
                            if (currentNode.Cells[(int)TreeGridNodeColumnNo.PROCESS].EditedFormattedValue.Equals(""))
                            {
                                // An empty process clears the copy's target file and
                                // configuration, locks them, and hands the descendants to
                                // func_ChangeChildCompoStatus before moving on.
                                childNode.Cells[(int)TreeGridNodeColumnNo.AFTERFILEPATH].Value = "";
                                childNode.Cells[(int)TreeGridNodeColumnNo.FILESELECT].ReadOnly = true;
                                childNode.Cells[(int)TreeGridNodeColumnNo.AFTERCONFIGANAME].Value = "";
                                childNode.Cells[(int)TreeGridNodeColumnNo.AFTERCONFIGANAME].ReadOnly = true;
                                func_ChangeChildCompoStatus(childNode, flg);
                                continue;
                            }

                            // Otherwise the target file is copied and the copy's file button
                            // unlocked.
                            childNode.Cells[(int)TreeGridNodeColumnNo.AFTERFILEPATH].Value = currentNode.Cells[(int)TreeGridNodeColumnNo.AFTERFILEPATH].EditedFormattedValue;
                            childNode.Cells[(int)TreeGridNodeColumnNo.FILESELECT].ReadOnly = false;
                            string afterFilePathStr = (string)currentNode.Cells[(int)TreeGridNodeColumnNo.AFTERFILEPATH].EditedFormattedValue;

                            // ファイルパスがない場合はスルー
                            if (string.IsNullOrEmpty(afterFilePathStr))
                            {
                                // Without a target file there is nothing to choose a configuration
                                // from, so the copy's configuration is cleared and locked.
                                childNode.Cells[(int)TreeGridNodeColumnNo.AFTERCONFIGANAME].Value = "";
                                childNode.Cells[(int)TreeGridNodeColumnNo.AFTERCONFIGANAME].ReadOnly = true;
                                func_ChangeChildCompoStatus(childNode, flg);
                                continue;
                            }

                            DataGridViewComboBoxCell cell_conf = (DataGridViewComboBoxCell)childNode.Cells[(int)TreeGridNodeColumnNo.AFTERCONFIGANAME];
                            // The target file must already be in dicModelConfig; CellContentClick
                            // caches it before calling here, and a missing path throws
                            // KeyNotFoundException.
                            string[] confNames = dicModelConfig[afterFilePathStr];
                            cell_conf.Items.Clear();
                            cell_conf.Items.AddRange(confNames);

                            // Items are replaced before the value is copied, so the value lands on
                            // a cell that lists it.
                            childNode.Cells[(int)TreeGridNodeColumnNo.AFTERCONFIGANAME].Value = currentNode.Cells[(int)TreeGridNodeColumnNo.AFTERCONFIGANAME].EditedFormattedValue;

                            // 参照切替の場合
                            Stack<TreeGridNode> connotExpan = func_ExpandAllParentNode(childNode);
                            // Only ancestors that func_ExpandAllParentNode actually expanded are
                            // collapsed again, so the rows the user had open stay open around the
                            // unlock.
                            childNode.Cells[(int)TreeGridNodeColumnNo.AFTERCONFIGANAME].ReadOnly = false;
                            foreach (var parentNode in connotExpan)
                            {
                                parentNode.Collapse();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 子ノードのコンフィギュレーションを元のコンフィギュレーションに戻す
        /// </summary>
        /// <param name="currentNode"></param>
        private void resetCompoConfigName(TreeGridNode currentNode)
        {
            // Restores every descendant's current configuration from its original-configuration
            // cell, depth first; currentNode's own cells are left alone. Used when a row stops
            // being a reference switch.
            foreach (TreeGridNode childNode in currentNode.Nodes)
            {
                childNode.Cells[(int)TreeGridNodeColumnNo.CONFIGURATION].Value = childNode.Cells[(int)TreeGridNodeColumnNo.ORIGINALCONFIGURATION].Value;
                resetCompoConfigName(childNode);
            }
        }

        /// <summary>
        /// 「処理」を変更した際子ノードのreadonlyを変更する
        /// </summary>
        /// <param name="targetNode"></param>
        /// <param name="enabledFlg"></param>
        private void func_ChangeChildCompoStatus(TreeGridNode targetNode, bool enabledFlg)
        {
            // Applies an enabled or grayed state to targetNode's children, recursing only below
            // children whose own process is empty, null or reference switching. A child marked for
            // replacement, deletion or add is changed itself but its subtree keeps its own state,
            // e.g. re-enabling under a replaced assembly leaves the rows beneath a deleted child
            // as they were.
            if (targetNode.Nodes != null)
            {
                foreach (TreeGridNode childNode in targetNode.Nodes)
                {
                    // 各処理ごとの実行コントロール
                    if (enabledFlg)
                    {
                        // Enabling whitens the row and unlocks its process; the
                        // after-configuration cell is unlocked only when the child already has a
                        // process other than deletion.
                        childNode.DefaultCellStyle.BackColor = Color.White;
                        
                        var connotExpan = func_ExpandAllParentNode(childNode);

                        // 処理列のReadonlyの解除
                        childNode.Cells[(int)TreeGridNodeColumnNo.PROCESS].ReadOnly = false;
                        foreach (var parentNode in connotExpan)
                        {
                            parentNode.Collapse();
                        }

                        // 処理がないかまたは、削除の場合以外は
                        if (!Cls_Utility.func_ValueToString(childNode.Cells[(int)TreeGridNodeColumnNo.PROCESS].Value).Equals(PROCESS_DELETE) &&
                            !Cls_Utility.func_ValueToString(childNode.Cells[(int)TreeGridNodeColumnNo.PROCESS].Value).Equals(String.Empty))
                        {
                            var connotExpana = func_ExpandAllParentNode(childNode);
                            childNode.Cells[(int)TreeGridNodeColumnNo.AFTERCONFIGANAME].ReadOnly = false;
                            foreach (var parentNode in connotExpana)
                            {
                                parentNode.Collapse();
                            }
                        }
                    }
                    else
                    {
                        // Disabling paints the row gray, which SetCompInfo later records as
                        // grayedoutFlg, and locks both editable cells.
                        childNode.DefaultCellStyle.BackColor = Color.Gray;
                        childNode.Cells[(int)TreeGridNodeColumnNo.PROCESS].ReadOnly = true;
                        childNode.Cells[(int)TreeGridNodeColumnNo.AFTERCONFIGANAME].ReadOnly = true;
                    }

                    // 部品参照切替で参照した後のnodeが参照切替か、空白の場合スルーする
                    if (PROCESS_REFERENCE_SWITCHING.Equals(childNode.Cells[(int)TreeGridNodeColumnNo.PROCESS].Value) ||
                        "".Equals(childNode.Cells[(int)TreeGridNodeColumnNo.PROCESS].Value) ||
                        childNode.Cells[(int)TreeGridNodeColumnNo.PROCESS].Value == null)
                    {
                        func_ChangeChildCompoStatus(childNode, enabledFlg);
                    }
                }
            }
        }

        /// <summary>
        /// 下位ノードの中に指定したファイルパスと同じノードがないかを検証し、なければfalseを返す。
        /// </summary>
        /// <param name="tgnCol"></param>
        /// <param name="searchFilePath"></param>
        /// <param name="searchConfig"></param>
        /// <returns></returns>
        private bool func_SearchInstance(TreeGridNodeCollection tgnCol, string searchFilePath, string searchConfig)
        {
            // Depth-first search over tgnCol and all descendants for a row whose path cell equals
            // searchFilePath, stopping at the first hit; only the path is compared.
            bool hitFlg = false;

            foreach (TreeGridNode node in tgnCol)
            {
                string pathStr = (string)node.Cells[(int)TreeGridNodeColumnNo.BEFORECONFIGURATION].Value;
                if (searchFilePath.Equals(pathStr))
                {
                    hitFlg = true;
                    break;
                }

                if (node.Nodes.Count > 0)
                {
                    if (func_SearchInstance(node.Nodes, searchFilePath, searchConfig))
                    {
                        hitFlg = true;
                        break;
                    }
                }
            }

            return hitFlg;
        }

        /// <summary>
        /// 同一ファイルの同一コンフィギュレーションのノードに対して処理を行います
        /// </summary>
        /// <param name="tgnCol"></param>
        /// <param name="pNode"></param>
        /// <param name="cNode"></param>
        /// <param name="confNames"></param>
        private void func_InterlockRefernceSwitching(TreeGridNodeCollection tgnCol, TreeGridNode pNode, TreeGridNode cNode, string[] confNames)
        {
            // Visits every row of the tree, since the recursion at the end runs for each node,
            // looking for other rows with pNode's path. pConfig is pNode's effective configuration
            // from getNodeConfigName, so a parent that is itself being reference-switched is
            // compared by its chosen configuration.
            string pPath = (string)pNode.Cells[(int)TreeGridNodeColumnNo.BEFORECONFIGURATION].Value;
            string pConfig = getNodeConfigName(pNode);
            string cPath;
            string cConfig;

            foreach (TreeGridNode node in tgnCol)
            {
                cPath = (string)node.Cells[(int)TreeGridNodeColumnNo.BEFORECONFIGURATION].Value;
                cConfig = getNodeConfigName(node);
                TreeGridNodeCollection nodes = node.Nodes;

                // Only other occurrences of the parent file are touched; pNode itself is skipped.
                if (pPath.Equals(cPath) && !node.Equals(pNode))
                {
                    // 親ノードの対象ファイル及び対象コンフィギュレーションにマッチするファイルに対しての処理
                    string comboText = (string)cNode.Cells[(int)TreeGridNodeColumnNo.PROCESS].Value;
                    // comboText reads the committed Value, which during the combo edit still holds
                    // cNode's previous process. Occurrences in the same configuration receive the
                    // new process and a fresh after-configuration combo; occurrences in another
                    // configuration only have a previous deletion or replacement of the same-named
                    // child undone.
                    if (!String.IsNullOrEmpty(pConfig) && pConfig.Equals(cConfig))
                    {
                        if (nodes.Count > 0)
                        {
                            foreach (TreeGridNode compNode in nodes)
                            {
                                string compName = (string)cNode.Cells[(int)TreeGridNodeColumnNo.CONPONENTWORD].Value;

                                cPath = (string)compNode.Cells[(int)TreeGridNodeColumnNo.CONPONENTWORD].Value;
                                cConfig = (string)compNode.Cells[(int)TreeGridNodeColumnNo.CONFIGURATION].Value;
                                string aftformat = (string)cNode.Cells[(int)TreeGridNodeColumnNo.CONFIGURATION].Value;

                                // 対象の子コンポーネントを検索
                                if (cPath.Equals(compName))
                                {
                                    // Matching is by component label only; the copied process is
                                    // cNode's edited value, i.e. the choice being made.
                                    compNode.Cells[(int)TreeGridNodeColumnNo.PROCESS].Value = cNode.Cells[(int)TreeGridNodeColumnNo.PROCESS].EditedFormattedValue;

                                    // A new combo cell replaces the old one, so earlier items do
                                    // not remain; confNames comes from the caller, which has
                                    // already removed the current configuration.
                                    DataGridViewComboBoxCell cell_conf = new DataGridViewComboBoxCell();
                                    cell_conf.Items.AddRange(confNames);
                                    compNode.Cells[(int)TreeGridNodeColumnNo.AFTERCONFIGANAME] = cell_conf;

                                    // 参照切替の場合
                                    Stack<TreeGridNode> connotExpan = func_ExpandAllParentNode(compNode);
                                    compNode.Cells[(int)TreeGridNodeColumnNo.AFTERCONFIGANAME].ReadOnly = false;
                                    foreach (var parentNode in connotExpan)
                                    {
                                        parentNode.Collapse();
                                    }
                                }
                            }
                        }

                    }
                    else if (PROCESS_DELETE.Equals(comboText) || PROCESS_REPLACEMENT.Equals(comboText))
                    {
                        if (nodes.Count > 0)
                        {
                            foreach (TreeGridNode compNode in nodes)
                            {
                                string compName = (string)cNode.Cells[(int)TreeGridNodeColumnNo.CONPONENTWORD].Value;

                                cPath = (string)compNode.Cells[(int)TreeGridNodeColumnNo.CONPONENTWORD].Value;
                                cConfig = (string)compNode.Cells[(int)TreeGridNodeColumnNo.CONFIGURATION].Value;

                                // 対象の子コンポーネントを検索
                                if (cPath.Equals(compName))
                                {
                                    // Resets the same-named child to no process, clears and locks
                                    // its target fields and re-enables its descendants.
                                    compNode.Cells[(int)TreeGridNodeColumnNo.PROCESS].Value = "";
                                    compNode.Cells[(int)TreeGridNodeColumnNo.AFTERFILEPATH].Value = "";
                                    compNode.Cells[(int)TreeGridNodeColumnNo.FILESELECT].ReadOnly = true;
                                    compNode.Cells[(int)TreeGridNodeColumnNo.AFTERCONFIGANAME].Value = "";
                                    compNode.Cells[(int)TreeGridNodeColumnNo.AFTERCONFIGANAME].ReadOnly = true;
                                    func_ChangeChildCompoStatus(compNode, true);
                                }

                            }
                        }

                    }
                }
                func_InterlockRefernceSwitching(nodes, pNode, cNode, confNames);
            }
        }

        /// <summary>
        /// 同一ファイルの同一コンフィギュレーションにマッチするノードに対してProcess連動処理を行います
        /// </summary>
        /// <param name="tgnCol"></param>
        /// <param name="currentNode"></param>
        /// <param name="colIdx"></param>
        private void func_InterlockProcess(TreeGridNodeCollection tgnCol, TreeGridNode currentNode, int colIdx)
        {
            // Copies column colIdx of currentNode to the first same-named child under every other
            // row that has the parent's path, searching the whole collection recursively. Rows
            // whose configuration cell is null are skipped.
            string pBeforePath = (string)currentNode.Parent.Cells[(int)TreeGridNodeColumnNo.BEFORECONFIGURATION].Value;
            string pConfig = (string)currentNode.Parent.Cells[(int)TreeGridNodeColumnNo.CONFIGURATION].Value;
            string cearchPath;
            string nodeName;
            string searchName;

            foreach (TreeGridNode node in tgnCol)
            {
                TreeGridNodeCollection nodes = node.Nodes;
                cearchPath = (string)node.Cells[(int)TreeGridNodeColumnNo.BEFORECONFIGURATION].Value;

                // 変更があったノードとファイルパスが一致し、対象のインスタンスではないノードに対して処理を行う
                if ((string)node.Cells[(int)TreeGridNodeColumnNo.CONFIGURATION].Value != null && cearchPath.Equals(pBeforePath) && 
                    !node.Equals(currentNode.Parent))
                {
                    nodeName = (string)currentNode.Cells[(int)TreeGridNodeColumnNo.CONPONENTWORD].Value;

                    // 子ノードの中から、名前が同じノードを検索
                    foreach (TreeGridNode compNode in nodes)
                    {
                        searchName = (string)compNode.Cells[(int)TreeGridNodeColumnNo.CONPONENTWORD].Value;

                        if (nodeName.Equals(searchName))
                        {
                            compNode.Cells[colIdx].Value = currentNode.Cells[colIdx].EditedFormattedValue;
                            break;
                        }
                    }
                }
                if (nodes.Count > 0)
                {
                    func_InterlockProcess(nodes, currentNode, colIdx);
                }
            }
        }

        /// <summary>
        /// 同一ファイルの同一コンフィギュレーションにマッチするノードに対してコンフィギュレーション連動処理を行います
        /// </summary>
        /// <param name="tgnCol"></param>
        /// <param name="pNode"></param>
        /// <param name="cNode"></param>
        private void func_InterlockConfig(TreeGridNodeCollection tgnCol, TreeGridNode pNode, TreeGridNode cNode)
        {
            // Copies cNode's edited after-configuration to the matching child under every other
            // occurrence of pNode's file that has the same non-empty effective configuration. A
            // child matches only when both its label and its current configuration equal cNode's,
            // so a child already showing another configuration is left alone. Every row is visited
            // because the recursion runs for each node.
            string pPath = (string)pNode.Cells[(int)TreeGridNodeColumnNo.BEFORECONFIGURATION].Value;
            string pConfig = getNodeConfigName(pNode);
            string cPath;
            string cConfig;
            string cName;

            foreach (TreeGridNode node in tgnCol)
            {
                cPath = (string)node.Cells[(int)TreeGridNodeColumnNo.BEFORECONFIGURATION].Value;
                cConfig = getNodeConfigName(node);
                TreeGridNodeCollection nodes = node.Nodes;

                if (pPath.Equals(cPath) && !String.IsNullOrEmpty(pConfig) && pConfig.Equals(cConfig) && !node.Equals(pNode) &&
                    nodes.Count > 0)
                {
                    foreach (TreeGridNode compNode in nodes)
                    {
                        cName = (string)compNode.Cells[(int)TreeGridNodeColumnNo.CONPONENTWORD].Value;
                        cConfig = (string)compNode.Cells[(int)TreeGridNodeColumnNo.CONFIGURATION].Value;

                        string afname = (string)cNode.Cells[(int)TreeGridNodeColumnNo.CONPONENTWORD].Value;
                        string afconf = (string)cNode.Cells[(int)TreeGridNodeColumnNo.CONFIGURATION].Value;

                        if (cName.Equals(afname) && cConfig.Equals(afconf))
                        {
                            compNode.Cells[(int)TreeGridNodeColumnNo.AFTERCONFIGANAME].Value = cNode.Cells[(int)TreeGridNodeColumnNo.AFTERCONFIGANAME].EditedFormattedValue;
                        }
                    }
                }

                func_InterlockConfig(nodes, pNode, cNode);
            }
        }

        /// <summary>
        /// 参照するコンフィギュレーション名を取得（参照切替とその他で取得先が違う）
        /// </summary>
        /// <param name="treeNode"></param>
        /// <returns></returns>
        private string getNodeConfigName(TreeGridNode treeNode)
        {
            // Effective configuration of a row: the chosen after-configuration when its process is
            // reference switching, otherwise its current configuration. Example: a row in A being
            // switched to B returns B; the same row with no process returns A. The switched value
            // may still be null before a configuration is picked.
            var process = (string)treeNode.Cells[(int)TreeGridNodeColumnNo.PROCESS].Value;
            string confName;
            if (process != null && process.Equals(PROCESS_REFERENCE_SWITCHING))
            {
                confName = (string)treeNode.Cells[(int)TreeGridNodeColumnNo.AFTERCONFIGANAME].Value;
            }
            else
            {
                confName = (string)treeNode.Cells[(int)TreeGridNodeColumnNo.CONFIGURATION].Value;
            }

            return confName;


        }

        /// <summary>
        /// 対象ノード配下にある別インスタンス配下から検索した「参照切替」処理を検索し、対象ノード配下のノードで構成を更新する
        /// </summary>
        /// <param name="tgnCol"></param>
        /// <param name="searchNode"></param>
        private bool func_UpdataCompReferenceSwitching(TreeGridNodeCollection tgnCol, TreeGridNode searchNode)
        {
            // Looks for another row (different RowIndex) showing the same file as searchNode and
            // already in the configuration just chosen for it; when found, that row's children are
            // copied onto searchNode's children position by position. searchConfig is read with
            // EditedFormattedValue because the combo edit is still open.
            bool matchFilePathFrg = false;

            string searchPath = (string)searchNode.Cells[(int)TreeGridNodeColumnNo.BEFORECONFIGURATION].Value;
            string searchConfig = (string)searchNode.Cells[(int)TreeGridNodeColumnNo.AFTERCONFIGANAME].EditedFormattedValue;
            string currentPath;
            string currentConfig;
            foreach (TreeGridNode node in tgnCol)
            {
                if (node.RowIndex != searchNode.RowIndex)
                {
                    TreeGridNodeCollection nodes = node.Nodes;
                    currentPath = (string)node.Cells[(int)TreeGridNodeColumnNo.BEFORECONFIGURATION].Value;

                    currentConfig = (string)node.Cells[(int)TreeGridNodeColumnNo.CONFIGURATION].Value;

                    // 子ノードコンフィギュレーションが指定したものを参照切替であれば対象とする
                    if (currentConfig != null && currentPath.Equals(searchPath) && currentConfig.Equals(searchConfig))
                    {
                        // A match without children copies nothing but still counts as found.
                        if (nodes.Count > 0)
                        {
                            func_UpdateChildNodes(nodes, searchNode.Nodes);
                        }
                        // A match at this level sets the flag and ends the loop; otherwise the
                        // flag takes the result of the search in each node's children.
                        matchFilePathFrg = true;
                        break;
                    }
                    else
                    {
                        if (nodes.Count > 0)
                        {
                            matchFilePathFrg = func_UpdataCompReferenceSwitching(nodes, searchNode);
                        }
                    }
                }
            }

            return matchFilePathFrg;
        }

        /// <summary>
        /// childNodesを読み込んで本データのsearchChildNodesを更新する。参照後コンフィギュレーションが「置換か参照」であればリストを更新する
        /// </summary>
        /// <param name="childNodes"></param>
        /// <param name="searchChildNodes"></param>
        private void func_UpdateChildNodes(TreeGridNodeCollection childNodes, TreeGridNodeCollection searchChildNodes)
        {
            // Copies state from childNodes to searchChildNodes by position, so both must list the
            // same children in the same order and childNodes must have at least as many entries.
            // For each pair the current configuration, process, target file and
            // after-configuration are copied, recursing while the source child has children.
            for (int childCnt = 0; childCnt < searchChildNodes.Count; childCnt++)
            {
                // 参照後コンフィギュレーション
                searchChildNodes[childCnt].Cells[(int)TreeGridNodeColumnNo.CONFIGURATION].Value = childNodes[childCnt].Cells[(int)TreeGridNodeColumnNo.CONFIGURATION].Value;

                // 処理
                searchChildNodes[childCnt].Cells[(int)TreeGridNodeColumnNo.PROCESS].Value = childNodes[childCnt].Cells[(int)TreeGridNodeColumnNo.PROCESS].Value;

                // ファイルパス
                searchChildNodes[childCnt].Cells[(int)TreeGridNodeColumnNo.AFTERFILEPATH].Value = childNodes[childCnt].Cells[(int)TreeGridNodeColumnNo.AFTERFILEPATH].Value;

                // 参照後コンフィギュレーション
                DataGridViewComboBoxCell cell_conf = new DataGridViewComboBoxCell();

                // 置換
                if (PROCESS_REPLACEMENT.Equals((string)childNodes[childCnt].Cells[(int)TreeGridNodeColumnNo.PROCESS].Value))
                {
                    // A replaced child gets a new combo filled from the cached names of its target
                    // file, a reference-switched child from those of its own file; both paths must
                    // already be in dicModelConfig. Any other process keeps the existing
                    // after-configuration cell.
                    string[] confNames = dicModelConfig[(string)childNodes[childCnt].Cells[(int)TreeGridNodeColumnNo.AFTERFILEPATH].Value];
                    cell_conf.Items.AddRange(confNames);
                    searchChildNodes[childCnt].Cells[(int)TreeGridNodeColumnNo.AFTERCONFIGANAME] = cell_conf;
                }
                // 参照切替
                else if (PROCESS_REFERENCE_SWITCHING.Equals((string)childNodes[childCnt].Cells[(int)TreeGridNodeColumnNo.PROCESS].Value))
                {
                    string[] confNames = dicModelConfig[(string)childNodes[childCnt].Cells[(int)TreeGridNodeColumnNo.BEFORECONFIGURATION].Value];
                    cell_conf.Items.AddRange(confNames);
                    searchChildNodes[childCnt].Cells[(int)TreeGridNodeColumnNo.AFTERCONFIGANAME] = cell_conf;
                }
                
                // The value is set after the new cell and its items are in place.
                searchChildNodes[childCnt].Cells[(int)TreeGridNodeColumnNo.AFTERCONFIGANAME].Value = childNodes[childCnt].Cells[(int)TreeGridNodeColumnNo.AFTERCONFIGANAME].Value;

                if (childNodes[childCnt].Nodes.Count > 0)
                {
                    func_UpdateChildNodes(childNodes[childCnt].Nodes, searchChildNodes[childCnt].Nodes);
                }
            }
        }

        /// <summary>
        /// Cancel時は何もせず、OK、Setボタン押下で設定内容を戻り値にセットする
        /// </summary>
        /// <returns></returns>
        public bool SettingSave(bool isShowMsg)
        {
            // Builds both outputs from the grid: a root entry from row 0, then SetCompInfo for all
            // rows below. The root is appended to returnCompTree as it stands; a failed save
            // replaces both outputs with empty ones, so a retry starts from empty.
            ComponentTree.ComponentTree.CompInfo rootNode = new ComponentTree.ComponentTree.CompInfo();
            TreeGridNode rootGridNode = tgv_CompTree.Nodes[0];
            rootNode.level = 0;
            rootNode.compName = (string)rootGridNode.Cells[(int)TreeGridNodeColumnNo.CONPONENTWORD].Value;
            rootNode.configration = (string)rootGridNode.Cells[(int)TreeGridNodeColumnNo.CONFIGURATION].Value;
            rootNode.pathName = (string)rootGridNode.Cells[(int)TreeGridNodeColumnNo.BEFORECONFIGURATION].Value;
            returnCompTree.Add(rootNode);

            returnRecombineCompoList = new List<RecombineCompoInfo>();
            RecombineCompoInfo rootRecombineCompo = new RecombineCompoInfo();
            rootRecombineCompo.level = 0;
            rootRecombineCompo.compoName = (string)rootGridNode.Cells[(int)TreeGridNodeColumnNo.CONPONENTWORD].Value;
            rootRecombineCompo.configuration = (string)rootGridNode.Cells[(int)TreeGridNodeColumnNo.CONFIGURATION].Value;
            rootRecombineCompo.pathName = (string)rootGridNode.Cells[(int)TreeGridNodeColumnNo.BEFORECONFIGURATION].Value;
            // SetCompInfo appends all other rows after this root entry.
            returnRecombineCompoList.Add(rootRecombineCompo);

            // 構成設定を大元のコンポーネントリストにセット
            bool retFlg = SetCompInfo(rootGridNode, ref returnCompTree, ref returnRecombineCompoList, 0, true);
            // SetCompInfo stops at the first row failing its check and has already shown the
            // error; only after every row passed are replaced or added assemblies expanded by
            // SetReplaceCompInfo.
            if (retFlg)
            {
                // 構成全体からの置換処理が行われたコンポーネントをコンフィギュレーションツリーに取り込む
                returnCompTree = SetReplaceCompInfo(returnCompTree);

                // isShowMsg only controls the completion message; the outputs are the same either
                // way.
                if(isShowMsg)
                {
                    Cls_Message.ShowOKMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_014);
                }

                // Clearing editFlg lets the form close without the unsaved-changes prompt.
                editFlg = 0;
                return retFlg;
            }
            else
            {
                returnCompTree = new ComponentTree.ComponentTree();
                returnRecombineCompoList = new List<RecombineCompoInfo>();
                return retFlg;
            }
        }


        /// <summary>
        /// 置換・追加されたリンクアセンブリの構成部品をコンポーネントツリーに取り込む
        /// </summary>
        /// <param name="inputCompTree"></param>
        /// <returns></returns>
        private ComponentTree.ComponentTree SetReplaceCompInfo(ComponentTree.ComponentTree inputCompTree)
        {
            // Copies inputCompTree in order into a new tree and, right after each entry flagged
            // addCompFlg 1, inserts that assembly's components. If an entry with the same compName
            // and configuration and flag 0 exists, its descendants are cloned from the input and
            // re-leveled by diffLvl; otherwise the file is opened and read by SetSubCompInfo. The
            // inner loop scans the same tree object as the outer one.
            ComponentTree.ComponentTree retCompTree = new ComponentTree.ComponentTree();
            ComponentTree.ComponentTree retCompTree2ndLoop = inputCompTree;

            // 置換のためリンクアセンブリが含まれているか確認
            bool pathFlg = false;
            int SkipCtrlLvl = 0;
            int diffLvl = 0;
            foreach (ComponentTree.ComponentTree.CompInfo mainCompInfo in inputCompTree)
            {
                retCompTree.Add(mainCompInfo);
                if (mainCompInfo.addCompFlg == 1)
                {
                    foreach (ComponentTree.ComponentTree.CompInfo subCompInfo in retCompTree2ndLoop)
                    {
                        if (pathFlg)
                        {
                            // Copying stops at the first entry not deeper than the match. Example:
                            // match SubA at level 1 with level-2 children and a level-1 main
                            // entry: diffLvl 0, the children are cloned at level 2 after the main
                            // entry, and the loop stops at the next level-1 entry. A level-2 match
                            // for a level-1 main entry gives diffLvl 1, so its level-3 children
                            // become level 2.
                            if (SkipCtrlLvl >= subCompInfo.level)
                            {
                                break;
                            }
                            else
                            {
                                ComponentTree.ComponentTree.CompInfo subCompInfoLower = subCompInfo.Clone();
                                subCompInfoLower.level = subCompInfo.level - diffLvl;

                                retCompTree.Add(subCompInfoLower);
                            }
                        }

                        if (subCompInfo.compName.Equals(mainCompInfo.compName) && subCompInfo.configration.Equals(mainCompInfo.configration) &&
                            subCompInfo.addCompFlg == 0)
                        {
                            // The match's level is both the stop point and the basis for
                            // re-leveling the copied descendants.
                            pathFlg = true;
                            SkipCtrlLvl = subCompInfo.level;
                            diffLvl = subCompInfo.level - mainCompInfo.level;
                        }
                    }

                    if (!pathFlg)
                    {
                        // No occurrence in the tree: the file is read through SetSubCompInfo with
                        // the main entry's level as base, then closed through clsSw.
                        ModelDoc2 swAddModeldoc = func_GetOpenDocumentByName(mainCompInfo.pathName, mainCompInfo.configration);
                        SetSubCompInfo(swAddModeldoc, ref retCompTree, mainCompInfo.level);


                        clsSw.func_CloseDoc(mainCompInfo.pathName, false);
                    }
                    // Reset before the next flagged entry; diffLvl is reassigned whenever a new
                    // match sets pathFlg.
                    pathFlg = false;
                    SkipCtrlLvl = 0;
                }
            }

            return retCompTree;
        }

        /// <summary>
        /// TreeGridNodeからコンポーネント情報を抽出し、戻り値用のリストとコンポーネントツリーに設定する
        /// </summary>
        /// <param name="parentNode"></param>
        /// <param name="compTree"></param>
        /// <param name="recombineCompoList"></param>
        /// <param name="level"></param>
        /// <param name="setCompoTreeFlg"></param>
        /// <returns></returns>
        private bool SetCompInfo(TreeGridNode parentNode, ref ComponentTree.ComponentTree compTree, ref List<RecombineCompoInfo> recombineCompoList, int level, bool setCompoTreeFlg)
        {
            // Walks the children of parentNode depth first. Every row, whatever its process, is
            // appended to returnRecombineCompoList with level equal to its depth; compTree
            // receives an entry only while setCompoTreeFlg is true. Deleted rows and their
            // subtrees add nothing to compTree, and descendants of a replaced row reach only the
            // recombine list. Returns false at the first row failing a check, after its message;
            // callers pass that false straight up.
            foreach (TreeGridNode childNode in parentNode.Nodes)
            {
                RecombineCompoInfo recombineInfo = new RecombineCompoInfo();
                string process = (string)childNode.Cells[(int)TreeGridNodeColumnNo.PROCESS].Value;
                string compName = (string)childNode.Cells[(int)TreeGridNodeColumnNo.CONPONENTWORD].Value;
                string pathName = (string)childNode.Cells[(int)TreeGridNodeColumnNo.BEFORECONFIGURATION].Value;
                string configName = (string)childNode.Cells[(int)TreeGridNodeColumnNo.CONFIGURATION].Value;
                string afterConfigName = (string)childNode.Cells[(int)TreeGridNodeColumnNo.AFTERCONFIGANAME].Value;
                string afterPathName = (string)childNode.Cells[(int)TreeGridNodeColumnNo.AFTERFILEPATH].Value;
                string parentPathName = (string)parentNode.Cells[(int)TreeGridNodeColumnNo.BEFORECONFIGURATION].Value;
                string beforeConfigName = (string)childNode.Cells[(int)TreeGridNodeColumnNo.ORIGINALCONFIGURATION].Value;
                // The component stored by createTreeNode is carried over; added rows and
                // suppressed entries have none.
                Component2 swComp = (Component2)childNode.Cells[col_Component.Index].Value;

                recombineInfo.level = level + 1;
                recombineInfo.compoName = compName;
                recombineInfo.configuration = configName;
                recombineInfo.process = process;
                recombineInfo.pathName = pathName;
                recombineInfo.afterPathName = afterPathName;
                recombineInfo.afterConfiguration = afterConfigName;
                recombineInfo.parentPathName = parentPathName;
                recombineInfo.beforeConfiguration = beforeConfigName;
                recombineInfo.swComp = swComp;

                // The gray background set by createTreeNode and func_ChangeChildCompoStatus is the
                // only record of a locked row, read back here as grayedoutFlg.
                if (childNode.DefaultCellStyle.BackColor == Color.Gray)
                {
                    recombineInfo.grayedoutFlg = 1;
                }

                // Appends to the field returnRecombineCompoList, so entries appear in the
                // depth-first order createChildNode expects when such a list is shown again.
                returnRecombineCompoList.Add(recombineInfo);

                if (setCompoTreeFlg)
                {
                    // 削除の場合は子要素をコンポーネントツリーに含めない
                    if (PROCESS_DELETE.Equals(process))
                    {
                        // Deletion: descendants are still visited with the flag off, so they reach
                        // the recombine list but not compTree.
                        if (!SetCompInfo(childNode, ref compTree, ref returnRecombineCompoList, level + 1, false))
                        {
                            return false;
                        }
                        continue;
                    }

                    ComponentTree.ComponentTree.CompInfo newCompInfo = new ComponentTree.ComponentTree.CompInfo();
                    // compTree names come from the file name without extension, e.g.
                    // C:\x\Bracket.SLDPRT becomes Bracket, not from the label such as Bracket<1>.
                    newCompInfo.level = level + 1;

                    if (string.IsNullOrEmpty(process))
                    {
                        // 処理なし
                        newCompInfo.compName = Path.GetFileNameWithoutExtension(pathName);
                        newCompInfo.configration = configName;
                        newCompInfo.pathName = pathName;
                        compTree.Add(newCompInfo);

                        // With no process the row keeps its file and configuration, and its
                        // children are processed normally.
                        if (!SetCompInfo(childNode, ref compTree, ref returnRecombineCompoList, level + 1, true))
                        {
                            return false;
                        }
                    }
                    else if (PROCESS_REFERENCE_SWITCHING.Equals(process))
                    {
                        // 参照切替
                        if (string.IsNullOrEmpty(afterConfigName))
                        {
                            // A missing target configuration aborts the whole save.
                            Cls_Message.ShowErrorMessage(Properties.Resources.DLL_NAME, compName + Properties.Resources.MSG_009);
                            return false;
                        }

                        if (configName.Equals(afterConfigName))
                        {
                            // Switching to the configuration already in use is rejected as well.
                            Cls_Message.ShowErrorMessage(Properties.Resources.DLL_NAME, compName + Properties.Resources.MSG_010);
                            return false;
                        }

                        newCompInfo.compName = Path.GetFileNameWithoutExtension(pathName);
                        // The same file is kept with the chosen configuration, and its children
                        // stay in compTree.
                        newCompInfo.configration = afterConfigName;
                        newCompInfo.pathName = pathName;
                        compTree.Add(newCompInfo);

                        if (!SetCompInfo(childNode, ref compTree, ref returnRecombineCompoList, level + 1, true))
                        {
                            return false;
                        }
                    }
                    else if (PROCESS_REPLACEMENT.Equals(process))
                    {
                        // 置換
                        if (string.IsNullOrEmpty(afterPathName) || string.IsNullOrEmpty(afterConfigName))
                        {
                            // Replacement needs both a target file and a configuration.
                            Cls_Message.ShowErrorMessage(Properties.Resources.DLL_NAME, compName + Properties.Resources.MSG_011);
                            return false;
                        }

                        // The entry names the new file; the old children go only to the recombine
                        // list.
                        newCompInfo.compName = Path.GetFileNameWithoutExtension(afterPathName);
                        newCompInfo.configration = afterConfigName;
                        newCompInfo.pathName = afterPathName;
                        compTree.Add(newCompInfo);

                        if (!SetCompInfo(childNode, ref compTree, ref returnRecombineCompoList, level + 1, false))
                        {
                            return false;
                        }

                        // アセンブリの場合は構成部品を取り込む対象とする
                        if (func_GetOpenDocumentByName(afterPathName, afterConfigName).GetType() == (int)swDocumentTypes_e.swDocASSEMBLY)
                        {
                            // An assembly target is flagged so SetReplaceCompInfo later inserts
                            // its components after this entry.
                            newCompInfo.addCompFlg = 1;
                        }

                        // The document opened or looked up for the type check is closed through
                        // clsSw once its type has been read.
                        clsSw.func_CloseDoc(afterPathName, false);
                    }
                    else if (PROCESS_ADD.Equals(process))
                    {
                        // 追加
                        if (string.IsNullOrEmpty(afterPathName) || string.IsNullOrEmpty(afterConfigName))
                        {
                            // An added row needs both a target file and a configuration.
                            Cls_Message.ShowErrorMessage(Properties.Resources.DLL_NAME, compName + Properties.Resources.MSG_012);
                            return false;
                        }

                        // No recursion follows for an added row; an assembly target is flagged and
                        // the document closed as for replacement.
                        newCompInfo.compName = Path.GetFileNameWithoutExtension(afterPathName);
                        newCompInfo.configration = afterConfigName;
                        newCompInfo.pathName = afterPathName;
                        compTree.Add(newCompInfo);

                        // アセンブリの場合は構成部品を取り込む対象とする
                        if (func_GetOpenDocumentByName(afterPathName, afterConfigName).GetType() == (int)swDocumentTypes_e.swDocASSEMBLY)
                        {
                            newCompInfo.addCompFlg = 1;
                        }

                        clsSw.func_CloseDoc(afterPathName, false);
                    }
                }
                else if (!SetCompInfo(childNode, ref compTree, ref returnRecombineCompoList, level + 1, false))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// リンクアセンブリからコンポーネント情報を抽出
        /// </summary>
        /// <param name="swModel"></param>
        /// <param name="compTree"></param>
        /// <param name="level"></param>
        /// <returns></returns>
        private bool SetSubCompInfo(ModelDoc2 swModel, ref ComponentTree.ComponentTree compTree, int level)
        {
            // Same feature walk as getComponent, but it appends to compTree with levels counted
            // from level, includes suppressed components, and recurses through GetModelDoc2
            // without switching configurations. swModel must be an assembly because of the cast;
            // returns true in every path.
            if (((AssemblyDoc)swModel).GetComponentCount(true) > 0)
            {
                Feature swFeat = swModel.FirstFeature();

                while (swFeat != null)
                {
                    if (swFeat.GetTypeName() == "Reference" || swFeat.GetTypeName() == "ReferencePattern")
                    {
                        ComponentTree.ComponentTree.CompInfo newCompInfo = new ComponentTree.ComponentTree.CompInfo();
                        // フィーチャーからコンポーネントを取得する
                        Component2 specificComponent = swFeat.GetSpecificFeature2();

                        // パス名を取得
                        string PathName = specificComponent.GetPathName();

                        // SubAsm情報を取得しリストに格納
                        newCompInfo.compName = Path.GetFileNameWithoutExtension(PathName);
                        // Names come from the file name without extension, as in SetCompInfo.
                        newCompInfo.pathName = PathName;
                        newCompInfo.configration = specificComponent.ReferencedConfiguration;
                        newCompInfo.level = level + 1;
                        compTree.Add(newCompInfo);

                        // 更にコンポーネントが存在するか確認する
                        if (specificComponent.IGetChildrenCount() > 0)
                        {
                            SetSubCompInfo(specificComponent.GetModelDoc2(), ref compTree, level + 1);
                        }

                    }

                    swFeat = (Feature)swFeat.GetNextFeature();
                }
            }

            return true;
        }

        /// <summary>
        /// アセンブリへコンポーネントを追加する処理
        /// </summary>
        /// <param name="swTopModel"></param>
        /// <param name="pathName"></param>
        /// <param name="configName"></param>
        /// <returns></returns>
        private bool addComponet(ModelDoc2 swTopModel, string pathName, string configName)
        {
            // Inserts the file at pathName into swTopModel, floats each inserted component, makes
            // sure configName exists in its model and switches the component to it. Returns false
            // when AddComponents returns nothing or any call throws; otherwise retVal holds the
            // result of the last clsSw call made.
            bool retVal = true;
            double[] location = { 0.000, 0.000, 0.000, 1, 0, 0, 0, 1, 0, 0, 0, 1, 0, 0, 0, 0 };
            List<double> locationList = new List<double>();
            // These assignments overwrite the initializer: positions 0, 4 and 8 become 1 and every
            // other position 0. The 16 values go to AddComponents alongside the single path in
            // pathList.
            location[0] = 1;
            location[1] = 0;
            location[2] = 0;
            location[3] = 0;
            location[4] = 1;
            location[5] = 0;
            location[6] = 0;
            location[7] = 0;
            location[8] = 1;
            location[9] = 0;
            location[10] = 0;
            location[11] = 0;
            location[12] = 0;
            location[13] = 0;
            location[14] = 0;
            location[15] = 0;
            locationList.AddRange(location);
            string[] pathList = new string[1];
            pathList[0] = pathName;

            try
            {
                int errorst = 0;
                // The top document is activated without rebuilding before components are added to
                // it.
                swApp.ActivateDoc3(swTopModel.GetPathName(), false, (int)swRebuildOnActivation_e.swDontRebuildActiveDoc, ref errorst);

                AssemblyDoc assyDoc = (AssemblyDoc)swTopModel;

                // モデルにコンポーネントを挿入する
                object[] obj = assyDoc.AddComponents(pathList, locationList.ToArray());

                // A null or empty result is turned into an exception so the catch below reports
                // false.
                if (!(obj == null || obj.Length == 0))
                {
                    Component2[] swComponents = Cls_Utility.func_ObjectToArray<Component2>(obj);

                    for (var cntCompInfo = 0; cntCompInfo < swComponents.Length; cntCompInfo++)
                    {
                        // コンポーネントを選択
                        var swComponent = swComponents[cntCompInfo];

                        // すべての要素の選択を解除
                        swTopModel.ClearSelection2(true);

                        // コンポーネントを選択する
                        swComponent.Select4(false, null, false);

                        // Clearing the selection first means UnfixComponent applies only to the
                        // component just selected.
                        assyDoc.UnfixComponent();

                        ModelDoc2 newModfl = swComponent.GetModelDoc2();
                        string[] confArry = newModfl.GetConfigurationNames();
                        // A configuration missing from the inserted model is created first, from
                        // the component's current referenced configuration with the link-to-parent
                        // option, so the switch below has a target.
                        if (Array.IndexOf(confArry, configName) < 0)
                        {
                            //======================================================
                            // モデルに対して指定したコンフィギュレーションが存在しない場合新規追加する
                            //======================================================
                            retVal = clsSw.func_AddConfiguration(newModfl, swComponent.ReferencedConfiguration, configName, (UInt32)swConfigurationOptions2_e.swConfigOption_LinkToParent);
                        }

                        //======================================================
                        // コンフィギュレーションを変更する
                        //======================================================
                        retVal = clsSw.func_ChangeComponentConfiguration(swComponent, configName);
                    }
                }
                else
                {
                    throw new Exception();
                }
                assyDoc.ResolveAllLightweight();
            }
            catch (Exception ex)
            {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// パスを指定しドキュメントを取得する
        /// </summary>
        /// <param name="pathName"></param>
        /// <param name="configName"></param>
        /// <returns></returns>
        private ModelDoc2 func_GetOpenDocumentByName(string pathName, string configName)
        {
            //ドキュメントを取得する
            ModelDoc2 model = swApp.GetOpenDocumentByName(pathName);
            // A document not already open is opened through clsSw with configName. When that also
            // fails an error box is shown and null is returned, so callers must check the result.
            if (model == null)
            {
                model = clsSw.func_OpenDoc(pathName, configName, false);
                if (model == null)
                {
                    Cls_Message.ShowErrorMessage("Error", "モデル情報が取得できませんでした。");
                    return model;
                }
            }

            return model;
        }



        /// <summary>
        /// コンフィギュレーションの選択リストを取得
        /// </summary>
        /// <param name="pathName"></param>
        /// <param name="configuration"></param>
        private string[] func_GetConfigurationList(string pathName, string configuration)
        {
            // Returns the configuration names of pathName, from dicModelConfig or by opening the
            // document, with configuration appended when the file lacks it, and stores the result
            // back in the cache. Example: a file with A and B asked for C returns and caches A, B,
            // C, so later combos also offer C; asked for A or null it returns A, B unchanged.
            string[] confArry;

            if (dicModelConfig.ContainsKey(pathName))
            {
                confArry = dicModelConfig[pathName];
            }
            else
            {
                // ドキュメントをロードしていなくても取得出来るようにパスを指定する。
                ModelDoc2 model = func_GetOpenDocumentByName(pathName, "");
                confArry = model.GetConfigurationNames();
            }

            List<string> confList = new List<string>();

            confList.AddRange(confArry);

            // Appending keeps a saved or typed name that the file does not have selectable, so it
            // can stay the combo's value.
            if (configuration != null && !confList.Contains(configuration))
            {
                Array.Resize(ref confArry, confArry.Length + 1);
                confArry[confArry.Length - 1] = configuration;
            }

            if (dicModelConfig.ContainsKey(pathName))
            {
                dicModelConfig[pathName] = confArry;
            }
            else
            {
                dicModelConfig.Add(pathName, confArry);
            }

            return confArry;
        }

        /// <summary>
        /// 置換元のコンフィギュレーションを元のコンフィギュレーションに変更する
        /// </summary>
        /// <param name="childNodes"></param>
        private void func_SetBeforeConfiguration(TreeGridNodeCollection childNodes, List<RecombineCompoInfo> compoList, int idx)
        {
            // Pairs the rows under childNodes with entries of a depth-first list whose level-1
            // entries are the direct children, writing each entry's beforeConfiguration into the
            // row's current-configuration cell. Rows and entries must follow the same order. After
            // a row and its subtree, idx skips every deeper entry, because the recursive call does
            // not report how far it advanced.
            for (int childCnt = 0; childCnt < childNodes.Count; childCnt++)
            {
                var childNode = childNodes[childCnt];

                childNode.Cells[(int)TreeGridNodeColumnNo.CONFIGURATION].Value = compoList[idx].beforeConfiguration;
                int childLevel = compoList[idx].level;

                idx++;

                if (childNode.Nodes.Count > 0)
                {
                    TreeGridNodeCollection nodes = childNode.Nodes;

                    func_SetBeforeConfiguration(nodes, compoList, idx);
                }

                // Example: entries [A L1, A1 L2, A2 L2, B L1] with rows A(A1, A2), B: A takes
                // entry 0, the recursion fills A1 and A2 from entries 1 and 2, this loop moves idx
                // from 1 to 3, and B takes entry 3.
                while (idx < compoList.Count && compoList[idx].level > childLevel)
                {
                    idx++;
                }
            }
        }

        #endregion
        #region グリッドセルイベント

        private void dataGridView1_Paint(object sender, PaintEventArgs e)
        {
            // Row index -1 addresses header cells. The rectangles of columns 0 to 2 are joined
            // into one band over the upper half of their headers and captioned 現在; columns 3 to 5
            // get a second band captioned 変更. Each band is shifted one pixel right and down and
            // ends one pixel above the header's middle, leaving the lower half to
            // dataGridView1_CellPainting.
            Rectangle r1 = tgv_CompTree.GetCellDisplayRectangle(0, -1, true);
            Rectangle r2 = tgv_CompTree.GetCellDisplayRectangle(1, -1, true);
            Rectangle r3 = tgv_CompTree.GetCellDisplayRectangle(2, -1, true);
            r1.X += 1;
            r1.Y += 1;
            r1.Width = r1.Width + r2.Width + r3.Width;
            r1.Height = r1.Height / 2 - 2;
            Brush br = new SolidBrush(Color.White);
            e.Graphics.FillRectangle(br, r1);
            StringFormat f = new StringFormat();
            f.Alignment = StringAlignment.Center;
            f.LineAlignment = StringAlignment.Center;
            e.Graphics.DrawString("現在", tgv_CompTree.ColumnHeadersDefaultCellStyle.Font, new SolidBrush(tgv_CompTree.ColumnHeadersDefaultCellStyle.ForeColor), r1, f);


            Rectangle r4 = tgv_CompTree.GetCellDisplayRectangle(3, -1, true);
            Rectangle r5 = tgv_CompTree.GetCellDisplayRectangle(4, -1, true);
            Rectangle r6 = tgv_CompTree.GetCellDisplayRectangle(5, -1, true);
            r4.X += 1;
            r4.Y += 1;
            r4.Width = r4.Width + r5.Width + r6.Width;
            r4.Height = r4.Height / 2 - 2;
            // The header color is painted and then covered with white, so this band ends up white
            // like the first.
            e.Graphics.FillRectangle(new SolidBrush(tgv_CompTree.ColumnHeadersDefaultCellStyle.BackColor), r4);
            e.Graphics.FillRectangle(br, r4);
            e.Graphics.DrawString("変更", tgv_CompTree.ColumnHeadersDefaultCellStyle.Font, new SolidBrush(tgv_CompTree.ColumnHeadersDefaultCellStyle.ForeColor), r4, f);
        }

        /// <summary>
        /// ヘッダーセルの内容を下半分に描画する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // For header cells only, the background fills the whole cell but the title is drawn
            // into the lower half, and Handled suppresses the grid's own drawing. Example: a
            // 40-pixel header gets its text in the bottom 20 pixels, the top 20 being left for the
            // band from dataGridView1_Paint.
            if (e.RowIndex == -1 && e.ColumnIndex > -1)
            {
                e.PaintBackground(e.CellBounds, false);
                Rectangle r = e.CellBounds;
                r.Y = r.Y + e.CellBounds.Height / 2;
                r.Height = e.CellBounds.Height / 2;
                e.PaintContent(r);
                e.Handled = true;
            }
        }

        /***************************
		 * 処理   ：CellContentClickイベント
		 * 引数   ：なし
		 * 戻り値 ：なし
		 ***************************/
        private void tgv_CompTree_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

            int rIdx = e.RowIndex;
            int cIdx = e.ColumnIndex;
            string filePath;

            // The process comes from CurrentNode while the writes below go to Rows[rIdx].
            string processStr = (string)tgv_CompTree.CurrentNode.Cells[(int)TreeGridNodeColumnNo.PROCESS].Value;

            // ===========================
            // 選択ボタンのクリック
            // ===========================
            if ((int)TreeGridNodeColumnNo.FILESELECT == cIdx)
            {

                // Clicks are ignored while invalidEventFlg is set or while the row has no process.
                if (invalidEventFlg == 1 || processStr == null)
                {
                    return;
                }

                // The file button acts only for replacement and add; reference switching keeps its
                // own file.
                if (processStr.Equals(PROCESS_REPLACEMENT) || processStr.Equals(PROCESS_ADD))
                {
                    // ファイルダイアログオブジェクトを作成
                    OpenFileDialog ofd = new OpenFileDialog();

                    // フィルタ条件を設定（ファイルの種類）
                    ofd.Filter = "Assembly or Part|" + ASEM_EXT + ";" + PART_EXT;

                    // ダイアログを表示する
                    var dialogResult = ofd.ShowDialog();
                    if (dialogResult == DialogResult.OK)
                    {
                        filePath = ofd.FileName;

                        // The chosen path is written before the document is opened, so it stays in
                        // the row even when opening fails and the method returns.
                        tgv_CompTree.Rows[rIdx].Cells[(int)TreeGridNodeColumnNo.AFTERFILEPATH].Value = filePath;

                        // ===============================
                        // ファイルパスの切替
                        // ===============================

                        // パスからモデルドキュメントを取得する
                        ModelDoc2 newModeldoc = func_GetOpenDocumentByName(filePath, "");
                        if (newModeldoc == null)
                        {
                            return;
                        }

                        // Caching the names here also lets updateInstance look up this path when
                        // it copies the choice to other occurrences.
                        if (!dicModelConfig.ContainsKey(filePath))
                        {
                            string[] confNames = newModeldoc.GetConfigurationNames();
                            dicModelConfig.Add(filePath, confNames);
                        }

                        // ===============================
                        // コンフィギュレーションリスト取得処理
                        // ===============================
                        tgv_CompTree.Rows[rIdx].Cells[(int)TreeGridNodeColumnNo.AFTERCONFIGANAME].ReadOnly = false;
                        DataGridViewComboBoxCell cell_conf2 = (DataGridViewComboBoxCell)tgv_CompTree.Rows[rIdx].Cells[(int)TreeGridNodeColumnNo.AFTERCONFIGANAME];

                        // Items are reloaded before a value is set, since a combo cell's value has
                        // to be one of its items.
                        string[] confArry = dicModelConfig[filePath];
                        cell_conf2.Items.Clear();
                        cell_conf2.Items.AddRange(confArry);

                        // 現在のコンフィギュレーションを取得する
                        Configuration curConfigNm2 = newModeldoc.ConfigurationManager.ActiveConfiguration;

                        // The model's active configuration becomes the default choice; it is one
                        // of the names just loaded.
                        tgv_CompTree.Rows[rIdx].Cells[(int)TreeGridNodeColumnNo.AFTERCONFIGANAME].Value = curConfigNm2.Name;
                        // ドキュメントを非表示に戻す
                        clsSw.func_CloseDoc(filePath, false);

                        // Propagates file and configuration to the other occurrences of the
                        // parent, graying their descendants.
                        updateInstance(tgv_CompTree.CurrentNode, false);
                        editFlg = 1;
                    }
                }
            }
        }

        /***************************
          * 処理   ：EditingControlShowingイベント
          * 引数   ：なし
          * 戻り値 ：なし
          ***************************/
        private void tgv_CompTree_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Hooks SelectedIndexChanged on the combo editor of the process and
            // after-configuration columns so a pick takes effect at once rather than when the cell
            // is left. The grid reuses its editing control, so CellEndEdit removes this
            // subscription; without that each edit would add another.
            if (e.Control is DataGridViewComboBoxEditingControl)
            {
                DataGridView dgv = (DataGridView)sender;
                if (dgv.CurrentCell.OwningColumn.Name == "col_Process")
                {
                    this.dataGridViewComboBox = (DataGridViewComboBoxEditingControl)e.Control;
                    this.dataGridViewComboBox.SelectedIndexChanged += new EventHandler(this.dataGridViewComboBox_SelectedIndexChanged);
                    // Keeps the process the cell held before this edit.
                    backUpProcess = (string)dgv.CurrentCell.Value;
                }
                else if (dgv.CurrentCell.OwningColumn.Name == "col_AfterConf")
                {
                    this.dataGridViewComboBox = (DataGridViewComboBoxEditingControl)e.Control;
                    this.dataGridViewComboBox.SelectedIndexChanged += new EventHandler(this.dataGridViewComboBox_SelectedIndexChanged);
                }
            }
        }

        /***************************
          * 処理   ：CellEndEditイベント
          * 引数   ：なし
          * 戻り値 ：なし
          ***************************/
        private void tgv_CompTree_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Unhooks the handler added in EditingControlShowing and forgets the control, so the
            // next edit subscribes exactly once.
            if (this.dataGridViewComboBox != null)
            {
                if (this.dataGridViewComboBox != null)
                {
                    this.dataGridViewComboBox.SelectedIndexChanged -= dataGridViewComboBox_SelectedIndexChanged;
                    dataGridViewComboBox = null;
                }
            }
        }

        /***************************
          * 処理   ：CellEnterイベント
          * 引数   ：なし
          * 戻り値 ：なし
          ***************************/
        private void tgv_CompTree_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Entering either combo column sends F4, which opens the drop-down list of the editor
            // that EditOnEnter has just created, so one click both enters the cell and opens the
            // list.
            DataGridView dgv = (DataGridView)sender;
            if (dgv.Columns[e.ColumnIndex].Name == "col_Process" && dgv.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn ||
                dgv.Columns[e.ColumnIndex].Name == "col_AfterConf" && dgv.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn)
            {
                SendKeys.Send("{F4}");
            }
        }

        private void dataGridViewComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Handles each pick in the process or after-configuration combo while the edit is
            // still open: the cell's Value still holds the previously committed text and
            // EditedFormattedValue the new one, which the branches below rely on when they test
            // Value for the old process.
            DataGridViewComboBoxEditingControl comboBox = (DataGridViewComboBoxEditingControl)sender;
            string comboText = (string)comboBox.SelectedItem;
            int rowIndex = this.tgv_CompTree.CurrentCell.RowIndex;
            TreeGridNode cNode = tgv_CompTree.CurrentNode;

            // A cleared selection with no item is ignored.
            if (comboText == null)
            {
                return;
            }

            // PROCESSが変更された場合の処理
            if (this.tgv_CompTree.CurrentCell.ColumnIndex == (int)TreeGridNodeColumnNo.PROCESS)
            {

                // Reference switching keeps the file, so the target path is cleared and a new
                // after-configuration combo lists the file's other configurations; the current one
                // is removed, e.g. A, B, C with current A offers B and C.
                if (comboText.Equals(PROCESS_REFERENCE_SWITCHING))
                {
                    cNode.Cells[(int)TreeGridNodeColumnNo.AFTERFILEPATH].Value = null;

                    DataGridViewComboBoxCell cell_conf = new DataGridViewComboBoxCell();
                    string filePath = (string)tgv_CompTree.CurrentNode.Cells[(int)TreeGridNodeColumnNo.BEFORECONFIGURATION].Value;
                    string[] confs = func_GetConfigurationList(filePath, null);
                    List<string> confList = new List<string>();
                    confList.AddRange(confs);
                    string beforeConf = (string)cNode.Cells[(int)TreeGridNodeColumnNo.CONFIGURATION].Value;
                    confList.Remove(beforeConf);
                    string[] confName = confList.ToArray();
                    cell_conf.Items.AddRange(confName);
                    cNode.Cells[(int)TreeGridNodeColumnNo.AFTERCONFIGANAME].ReadOnly = false;
                    cNode.Cells[(int)TreeGridNodeColumnNo.AFTERCONFIGANAME] = cell_conf;

                    // 参照切替で選択したらキーボード操作不能になるのでイベント制御を行う
                    invalidEventFlg = 1;
                    // The interlock runs before EndEdit, so it sees the previous process in Value
                    // and the new one in EditedFormattedValue; invalidEventFlg is raised only for
                    // its duration.
                    func_InterlockRefernceSwitching(tgv_CompTree.Nodes, cNode.Parent, cNode, confName);
                    invalidEventFlg = 0;

                    tgv_CompTree.EndEdit();

                    // After the commit, the switched row's descendants are re-enabled.
                    func_ChangeChildCompoStatus(cNode, true);
                }
                else if (comboText.Equals(PROCESS_REPLACEMENT))
                {
                    // Replacement: the target configuration is cleared and locked until a file is
                    // chosen with the file button.
                    cNode.Cells[(int)TreeGridNodeColumnNo.AFTERCONFIGANAME].Value = null;
                    cNode.Cells[(int)TreeGridNodeColumnNo.AFTERCONFIGANAME].ReadOnly = true;
                    // Value still holds the previous process here; coming from reference
                    // switching, the descendants' configurations are reset to their originals.
                    if (PROCESS_REFERENCE_SWITCHING.Equals((string)cNode.Cells[(int)TreeGridNodeColumnNo.PROCESS].Value))
                    {
                        resetCompoConfigName(cNode);
                        cNode.Cells[(int)TreeGridNodeColumnNo.AFTERCONFIGANAME].Value = null;
                        cNode.Cells[(int)TreeGridNodeColumnNo.AFTERCONFIGANAME].ReadOnly = true;
                    }

                    // The replaced row's descendants are grayed, here and under every other
                    // occurrence of the parent.
                    func_ChangeChildCompoStatus(cNode, false);
                    updateInstance(cNode, false);
                }
                else if (comboText.Equals(PROCESS_DELETE))
                {
                    // Deletion clears both the target file and configuration and locks the
                    // configuration; the rest mirrors replacement.
                    cNode.Cells[(int)TreeGridNodeColumnNo.AFTERFILEPATH].Value = null;
                    cNode.Cells[(int)TreeGridNodeColumnNo.AFTERCONFIGANAME].Value = null;
                    cNode.Cells[(int)TreeGridNodeColumnNo.AFTERCONFIGANAME].ReadOnly = true;

                    if (PROCESS_REFERENCE_SWITCHING.Equals((string)cNode.Cells[(int)TreeGridNodeColumnNo.PROCESS].Value))
                    {
                        resetCompoConfigName(cNode);
                        cNode.Cells[(int)TreeGridNodeColumnNo.AFTERCONFIGANAME].Value = null;
                        cNode.Cells[(int)TreeGridNodeColumnNo.AFTERCONFIGANAME].ReadOnly = true;
                    }

                    func_ChangeChildCompoStatus(cNode, false);
                    updateInstance(cNode, false);
                }
                else if (!String.IsNullOrEmpty(Cls_Utility.func_ValueToString(cNode.Cells[(int)TreeGridNodeColumnNo.PROCESS].Value)) && comboText.Equals(""))
                {
                    // Choosing the empty item is handled only when a process was set before.
                    string afterFilePath = (string)cNode.Cells[(int)TreeGridNodeColumnNo.AFTERFILEPATH].Value;
                    if (afterFilePath != null)
                    {
                        string afterConfig = (string)cNode.Cells[(int)TreeGridNodeColumnNo.AFTERCONFIGANAME].Value;
                        if (afterConfig != null)
                        {
                            func_SearchInstance(tgv_CompTree.Nodes, afterFilePath, afterConfig);
                        }
                    }

                    
                    // From reference switching only the descendants' configurations are restored;
                    // from replacement or deletion the target fields are cleared and locked and
                    // the descendants re-enabled.
                    if (PROCESS_REFERENCE_SWITCHING.Equals((string)cNode.Cells[(int)TreeGridNodeColumnNo.PROCESS].Value))
                    {
                        resetCompoConfigName(cNode);
                        cNode.Cells[(int)TreeGridNodeColumnNo.AFTERCONFIGANAME].Value = null;
                        cNode.Cells[(int)TreeGridNodeColumnNo.AFTERCONFIGANAME].ReadOnly = true;
                    }
                    else if (PROCESS_REPLACEMENT.Equals((string)cNode.Cells[(int)TreeGridNodeColumnNo.PROCESS].Value) ||
                             PROCESS_DELETE.Equals((string)cNode.Cells[(int)TreeGridNodeColumnNo.PROCESS].Value))
                    {
                        cNode.Cells[(int)TreeGridNodeColumnNo.AFTERFILEPATH].Value = "";
                        cNode.Cells[(int)TreeGridNodeColumnNo.FILESELECT].ReadOnly = true;
                        cNode.Cells[(int)TreeGridNodeColumnNo.AFTERCONFIGANAME].Value = "";
                        cNode.Cells[(int)TreeGridNodeColumnNo.AFTERCONFIGANAME].ReadOnly = true;

                        func_ChangeChildCompoStatus(cNode, true);
                    }

                    // updateInstance with true mirrors the reset under the other occurrences and
                    // re-enables their descendants.
                    updateInstance(cNode, true);
                }
            }
            // コンフィギュレーションが変更された場合の処理
            else if (this.tgv_CompTree.CurrentCell.ColumnIndex == (int)TreeGridNodeColumnNo.AFTERCONFIGANAME)
            {

                // コンフィグの連動を実施する
                func_InterlockConfig(tgv_CompTree.Nodes, cNode.Parent, cNode);

                // After func_InterlockConfig has copied the configuration to matching rows, a
                // reference-switched assembly also refreshes its children's configurations.
                if (PROCESS_REFERENCE_SWITCHING.Equals((string)cNode.Cells[(int)TreeGridNodeColumnNo.PROCESS].Value))
                {
                    if (cNode.Nodes.Count > 0)
                    {
                        // 読み込み元が「参照切替」の場合は関連インスタンスの構成を変更してから表示を行う
                        if (!func_UpdataCompReferenceSwitching(tgv_CompTree.Nodes, cNode))
                        {
                            // No other occurrence is already in the chosen configuration, so the
                            // file is opened in it, rebuilt and read afresh, and
                            // func_SetBeforeConfiguration writes the referenced configurations
                            // into the child rows in order.
                            string pathNm = (string)cNode.Cells[(int)TreeGridNodeColumnNo.BEFORECONFIGURATION].Value;
                            string confNm = (string)cNode.Cells[(int)TreeGridNodeColumnNo.AFTERCONFIGANAME].EditedFormattedValue;
                            ModelDoc2 swModel = SwUtil.OpenDocument(pathNm, false, confNm);
                            clsSw.func_ChangeConfiguration(swModel, confNm);
                            swModel.ForceRebuild3(true);
                            List<RecombineCompoInfo> compoList = new List<RecombineCompoInfo>();
                            getComponent(ref compoList, swModel, 1, (string)cNode.Cells[(int)TreeGridNodeColumnNo.CONPONENTWORD].Value, false);
                            func_SetBeforeConfiguration(cNode.Nodes, compoList, 0);
                        }
                    }
                }
                else
                {
                    // Other processes copy the choice to the other occurrences through
                    // updateInstance.
                    updateInstance(tgv_CompTree.CurrentNode, false);
                }
            }

            // Commits the edit, then queues a Left-arrow key that moves the current cell one
            // column left.
            tgv_CompTree.EndEdit();
            SendKeys.Send("{LEFT}");
            // Any pick counts as an unsaved change.
            editFlg = 1;
        }

        /***************************
          * 処理   ：入力値検証イベント
          * 引数   ：なし
          * 戻り値 ：なし
          ***************************/
        private void tgv_CompTree_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Only the after-configuration column is checked; an empty or blank entry is accepted
            // as is.
            DataGridView dgv = (DataGridView)sender;
            if (dgv.Columns[e.ColumnIndex].Name == "col_AfterConf" && dgv.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn)
            {
                string inputStr = (string)tgv_CompTree.CurrentCell.EditedFormattedValue;

                // 入力があるかどうかを判定し、処理を続けるか決める
                if (string.IsNullOrEmpty(inputStr))
                {
                    return;
                }

                // 空や使用禁止文字列が入ってないかを判定する
                if (inputStr != null)
                {
                    if (inputStr.Trim() == "")
                    {
                        return;
                    }
                    else if (inputStr.Contains("@") || inputStr.Contains("/"))
                    {
                        // A name containing @ or / is reported and validation returns without
                        // adding it to the items or the cache.
                        Cls_Message.ShowErrorMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_005);

                        // 禁止文字列に当たる部分を削除
                        inputStr.Replace("@", "").Replace("/", "");
                        return;
                    }
                }

                DataGridViewComboBoxCell cb = (DataGridViewComboBoxCell)(dgv[e.ColumnIndex, e.RowIndex]);
                // A name not yet among the combo's items is added so the cell can hold it, then
                // the edit is committed.
                if (!cb.Items.Contains(e.FormattedValue))
                {
                    cb.Items.Add(e.FormattedValue);
                    dgv.EndEdit();
                }

                dgv[e.ColumnIndex, e.RowIndex].Value = e.FormattedValue;

                // 入力したコンフィギュレーションを選択リストに追加する
                var processStr = (string)dgv[(int)TreeGridNodeColumnNo.PROCESS, e.RowIndex].Value;
                // The new name is also appended to dicModelConfig for the file the list belongs
                // to: the row's own file for reference switching, the target file otherwise. That
                // path must already be cached. Example: cached A, B plus typed C stores A, B, C.
                string fileName = "";
                if (processStr != null)
                {
                    if (processStr.Equals(PROCESS_REFERENCE_SWITCHING))
                    {
                        fileName = (string)dgv[(int)TreeGridNodeColumnNo.BEFORECONFIGURATION, e.RowIndex].Value;
                    }
                    else
                    {
                        fileName = (string)dgv[(int)TreeGridNodeColumnNo.AFTERFILEPATH, e.RowIndex].Value;
                    }

                    if (!String.IsNullOrEmpty(fileName))
                    {
                        string[] confNames = dicModelConfig[fileName];
                        List<string> confList = new List<string>();
                        confList.AddRange(confNames);
                        if (!confList.Contains((string)e.FormattedValue))
                        {
                            Array.Resize(ref confNames, confNames.Length + 1);
                            confNames[confNames.Length - 1] = (string)e.FormattedValue;
                            dicModelConfig[fileName] = confNames;
                        }
                    }
                }
            }
        }

        #endregion

        #region 各種ボタンイベント

        /***************************
          * 処理   ：行追加ボタン
          * 引数   ：なし
          * 戻り値 ：なし
          ***************************/
        private void btn_AddRow_Click(object sender, EventArgs e)
        {
            // New rows always go directly under the root, get a process combo offering only the
            // add process, are not registered in instanceDic and have no file until one is picked
            // with the file button.
            TreeGridNode parentCompnent = tgv_CompTree.Nodes[0];
            TreeGridNode newComponent = new TreeGridNode();
            newComponent.CreateCells(tgv_CompTree);
            parentCompnent.Nodes.Add(newComponent);

            DataGridViewComboBoxCell cell_proc = new DataGridViewComboBoxCell();
            cell_proc.Items.Add(PROCESS_ADD);
            newComponent.Cells[(int)TreeGridNodeColumnNo.PROCESS] = cell_proc;
            newComponent.Cells[(int)TreeGridNodeColumnNo.PROCESS].Value = PROCESS_ADD;

            editFlg = 1;
        }

        /***************************
          * 処理   ：行削除ボタン
          * 引数   ：なし
          * 戻り値 ：なし
          ***************************/
        private void btn_DeleteRow_Click(object sender, EventArgs e)
        {
            // Only rows with the add process can be removed, after confirmation, and they are
            // removed from the root's children, where btn_AddRow puts them; other rows show an
            // error instead.
            if (tgv_CompTree.CurrentNode != null)
            {
                var rowStr = (string)tgv_CompTree.CurrentNode.Cells[(int)TreeGridNodeColumnNo.PROCESS].Value;

                if (PROCESS_ADD.Equals(rowStr))
                {
                    if (Cls_Message.ShowOKCancelMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_008) == DialogResult.OK)
                    {
                        tgv_CompTree.Nodes[0].Nodes.Remove(tgv_CompTree.CurrentNode);
                    }
                }
                else
                {
                    Cls_Message.ShowErrorMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_007);
                }
            }
        }

        /***************************
          * 処理   ：設定完了ボタン
          * 引数   ：なし
          * 戻り値 ：なし
          ***************************/
        private void btn_Set_Click(object sender, EventArgs e)
        {
            // On success the closing check is unhooked before Close, so no unsaved-changes prompt
            // appears; on failure the form stays open with the grid unchanged.
            if (SettingSave(true))
            {
                this.FormClosing -= FrmRecombineCompo_FormClosing;
                this.Close();
            }
        }

        /***************************
          * 処理   ：Closeボタン
          * 引数   ：なし
          * 戻り値 ：なし
          ***************************/
        private void btn_Close_Click(object sender, EventArgs e)
        {
            // Goes through FrmRecombineCompo_FormClosing, which asks for confirmation while edits
            // are unsaved; the outputs keep whatever the last successful SettingSave left.
            this.Close();
        }

        private void FrmRecombineCompo_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelを選択したら終了しない
            DialogResult result;
            // Only unsaved edits trigger the OK/Cancel prompt; Cancel keeps the form open.
            if (editFlg == 1)
            {
                result = Cls_Message.ShowOKCancelMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_015);

                if (result == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
        }

        #endregion
        #region クラス内メソッド

        /// <summary>
        /// Adds topNode and every descendant whose component label equals cNode's to
        /// changeTargetNodeList, comparing through Cls_Utility.func_ValueToString.
        /// </summary>
        private void collectAllNodes(TreeGridNode topNode, TreeGridNode cNode)
        {
            getTargetNode(topNode, cNode);

            if (topNode.Nodes.Count > 0)
            {
                getTargetChildNodes(topNode, cNode);
            }
        }

        /// <summary>
        /// Depth-first walk below selfNode; each child is checked before its own children.
        /// </summary>
        private void getTargetChildNodes(TreeGridNode selfNode, TreeGridNode cNode)
        {
            foreach (TreeGridNode childNode in selfNode.Nodes)
            {
                getTargetNode(childNode, cNode);

                if (childNode.Nodes.Count > 0)
                {
                    getTargetChildNodes(childNode, cNode);
                }
            }
        }

        /// <summary>
        /// Matching is by label only, so rows of different files that share a label are collected
        /// too.
        /// </summary>
        private void getTargetNode(TreeGridNode targetNode, TreeGridNode cNode)
        {
            string tName = Cls_Utility.func_ValueToString(targetNode.Cells[(int)TreeGridNodeColumnNo.CONPONENTWORD].Value);
            string cName = Cls_Utility.func_ValueToString(cNode.Cells[(int)TreeGridNodeColumnNo.CONPONENTWORD].Value);
            if (tName.Equals(cName))
            {
                changeTargetNodeList.Add(targetNode);
            }
        }

        /// <summary>
        /// Expands every ancestor of node from the top down and returns those for which Expand()
        /// returned true, so callers can collapse exactly them. A node with no parent gets an empty
        /// stack.
        /// </summary>
        private Stack<TreeGridNode> func_ExpandAllParentNode(TreeGridNode node)
        {
            Stack<TreeGridNode> connotExpand = new Stack<TreeGridNode>();
            Stack<TreeGridNode> expanded = new Stack<TreeGridNode>();

            if (node.Parent == null)
            {
                return expanded;
            }
            else
            {
                for (var parentNode = node.Parent; parentNode != null; parentNode = parentNode.Parent)
                {
                    // Pushing from the nearest parent upward makes the stack enumerate the
                    // top-most ancestor first, so each ancestor is expanded after its own parent.
                    // Example: for a node under P under R, R is expanded, then P.
                    connotExpand.Push(parentNode);
                }
            }

            foreach (var parentNode in connotExpand)
            {
                // The returned stack enumerates the deepest expanded ancestor first, so in the
                // example callers collapse P before R.
                if (parentNode.Expand()) { expanded.Push(parentNode); }
            }

            return expanded;
        }
        #endregion

    }
}
