/*
 * A dialog that reads the active SolidWorks assembly's feature tree into a DataTable and reorders
 * its components by name, separately inside each folder and outside all folders. btnRun_Click
 * drives the run: getComponentTable rebuilds componentTable, folders and topFolder from scratch,
 * then sortComponentName turns selected rows into an ordered name list and sortTreeComponent
 * applies that list to the tree through ReorderComponents. nameToComponent maps names back to
 * Component2 objects using the same table, so getComponentTable must run before any reordering.
 * When the option checkbox is set, assemblies and parts are sorted separately and joined in the
 * order chosen by the radio buttons.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using SldWorks = SolidWorks.Interop.sldworks;
using BRIVIMEX.ES.SWAT.EditAssemblyTree.Properties;

namespace BRIVIMEX.ES.SWAT.EditAssemblyTree
{
    /// <summary>
    /// 部品表を編集するフォーム
    /// </summary>
    public partial class frmEditAssemblyTree : BRIVIMEX.ES.SWAT.Common.BaseForm
    {
        #region :: メンバ変数 ::

        /// <summary>
        /// Public static value from the resources, passed as the title of the completion message.
        /// </summary>
        public static string APP_NAME = Resources.APP_NAME;

        // SolidWorksオブジェクト
        SldWorks.SldWorks swApp;
        /// <summary>
        /// Both document fields are reassigned on every Run click from swApp.ActiveDoc and refer to
        /// the same document object.
        /// </summary>
        SldWorks.ModelDoc2 swModelDoc;
        SldWorks.AssemblyDoc swAssemblyDoc;

        // コンポーネント情報テーブル
        DataTable componentTable = new DataTable();
        // SolidWorks上のフォルダ一覧
        List<string> folders = new List<string>();
        // アセンブリツリー最上部のフォルダ
        SldWorks.Feature topFolder;
        #endregion

        #region :: 定数の定義 ::

        // 部品の拡張子
        private const string TYPE_PART = ".SLDPRT";
        /// <summary>
        /// Compared with the extension taken from the component's path, which includes the leading
        /// dot.
        /// </summary>
        private const string TYPE_ASSY = ".SLDASM";
        // フィーチャに含まれるコンポーネントの種類
        private const string TYPE_REFERENCE = "Reference";
        /// <summary>
        /// Feature type names compared against GetTypeName in getComponentTable.
        /// </summary>
        private const string TYPE_FTRFOLDER = "FtrFolder";
        // コンポーネントテーブルのカラム名
        private const string COULMUN_NAME = "Name";
        private const string COULMUN_TYPE = "Type";
        /// <summary>
        /// Left unset (DBNull) for components outside any folder, which is what the "Folder IS
        /// NULL" filters select.
        /// </summary>
        private const string COULMUN_FOLDER = "Folder";
        /// <summary>
        /// Holds the Component2 object itself, typed so nameToComponent can cast it back.
        /// </summary>
        private const string COULMUN_COMPONENT = "Component";

        #endregion

        #region :: コンストラクタ / デストラクタ ::

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_swApp"></param>
        public frmEditAssemblyTree(SldWorks.SldWorks _swApp)
        {
            // Only the application reference is kept here; no document is read until Run is
            // clicked.
            this.swApp = _swApp;
            InitializeComponent();
        }

        #endregion

        #region :: メソッド ::

        /// <summary>
        /// ORの設定のチェックボックスが変更されると、グループボックスを有効化または無効化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkOption1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkOption1.Checked == true)
            {
                this.groupBox2.Enabled = true;
            }
            else
            {
                this.groupBox2.Enabled = false;
            }
        }


        /// <summary>
        /// 実行するボタンが押されたら、アセンブリツリーをソートまたはフォルダ分け
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRun_Click(object sender, EventArgs e)
        {
            // アセンブリ情報を取得
            this.swModelDoc = (SldWorks.ModelDoc2)swApp.ActiveDoc;
            // The same document seen as an AssemblyDoc, needed for ReorderComponents.
            this.swAssemblyDoc = (SldWorks.AssemblyDoc)swModelDoc;

            // ソートの昇順・降順の設定
            bool ascending = this.rdbAscending.Checked;

            // コンポーネント情報の取得
            getComponentTable();

            // フォルダ分けされているアセンブリツリーの場合、ダミーフォルダを削除するのが目的
            if (this.topFolder != null)
            {
                // Walks the rows from last down to index 1; a row with no folder gives "" from
                // DBNull.ToString() and is moved relative to topFolder.
                for (int i = this.componentTable.Rows.Count - 1; i > 0; i--)
                {
                    if (this.componentTable.Rows[i][COULMUN_FOLDER].ToString() == "")
                    {
                        this.swAssemblyDoc.ReorderComponents(this.componentTable.Rows[i][COULMUN_COMPONENT], this.topFolder, 2);
                    }
                }
            }

            // コンポーネント情報に従って、アセンブリツリーの順序を変更
            string[] sortList;
            string[] partList;
            string[] asmList;
            DataRow[] row;
            if (this.chkOption1.Checked == false)
            {
                // すべてのフォルダの並び替えを行い、フォルダ内に含まれないコンポーネントの並び替えを行う
                for (int i = 0; i < this.folders.Count; i++)
                {
                    // Single quotes are doubled so a folder name containing one stays a valid
                    // filter literal.
                    row = this.componentTable.Select("Folder = '" + folders[i].Replace("'", "''") + "'");
                    sortList = sortComponentName(row, ascending);
                    sortTreeComponent(sortList);
                }
                // Components outside every folder are sorted as one extra group after the folders.
                row = this.componentTable.Select("Folder IS NULL");
                sortList = sortComponentName(row, ascending);
                sortTreeComponent(sortList);
            }
            else
            {
                // OR該当のときは、ユーザーが選んだコンポーネント順に優先して並び替える

                // フォルダ内のコンポーネントを並び替え
                for (int i = 0; i < folders.Count; i++)
                {
                    string folderFilter = this.folders[i].Replace("'", "''");
                    // In this branch only rows whose Type equals the part or assembly extension
                    // are picked up, so components with any other extension are not reordered.
                    row = this.componentTable.Select("Folder = '" + folderFilter + "' AND Type = '" + TYPE_ASSY + "'");
                    asmList = sortComponentName(row, ascending);
                    row = this.componentTable.Select("Folder = '" + folderFilter + "' AND Type = '" + TYPE_PART + "'");
                    partList = sortComponentName(row, ascending);

                    // Example: asmList {A1, A2} and partList {P1} give {A1, A2, P1} when
                    // rdbSelect1 is checked, otherwise {P1, A1, A2}.
                    sortList = new string[asmList.Length + partList.Length];
                    if (this.rdbSelect1.Checked == true)
                    {
                        Array.Copy(asmList, sortList, asmList.Length);
                        Array.Copy(partList, 0, sortList, asmList.Length, partList.Length);
                    }
                    else
                    {
                        Array.Copy(partList, sortList, partList.Length);
                        Array.Copy(asmList, 0, sortList, partList.Length, asmList.Length);
                    }
                    sortTreeComponent(sortList);
                }

                // フォルダ外のコンポーネント順番を並び替え
                row = this.componentTable.Select("Folder IS NULL AND Type = '" + TYPE_ASSY + "'");
                asmList = sortComponentName(row, ascending);
                row = this.componentTable.Select("Folder IS NULL AND Type = '" + TYPE_PART + "'");
                partList = sortComponentName(row, ascending);

                sortList = new string[asmList.Length + partList.Length];
                if (this.rdbSelect1.Checked == true)
                {
                    Array.Copy(asmList, sortList, asmList.Length);
                    Array.Copy(partList, 0, sortList, asmList.Length, partList.Length);
                }
                else
                {
                    Array.Copy(partList, sortList, partList.Length);
                    Array.Copy(asmList, 0, sortList, partList.Length, asmList.Length);
                }
                sortTreeComponent(sortList);
            }

            // 完了メッセージ
            Common.Message.ShowOKMessage(APP_NAME, Resources.MSG_004);
        }

        /// <summary>
        /// 終了するボタンが押されたら、フォームを終了する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// フィーチャをテーブルに格納する
        /// アセンブリツリーのフィーチャは下部から上部にかけて位置が記録されているので
        /// アセンブリの名前ツリーと視覚的に合わせるために、DataRowを下部から上部にかけてテーブルに格納する。
        /// </summary>
        private void getComponentTable()
        {
            // A new table on every call, so rows and components from a previous run never reach
            // nameToComponent.
            this.componentTable = new DataTable();
            this.componentTable.NewRow();
            this.folders.Clear();
            this.topFolder = null;

            // テーブルのカラムを作成
            this.componentTable.Columns.Add(COULMUN_NAME);
            this.componentTable.Columns.Add(COULMUN_TYPE);
            this.componentTable.Columns.Add(COULMUN_FOLDER);
            this.componentTable.Columns.Add(COULMUN_COMPONENT, typeof(SldWorks.Component2));

            // 末尾のフィーチャを取得し、テーブルに格納
            SldWorks.Feature swFeature = (SldWorks.Feature)swModelDoc.FirstFeature();

            // Successive FtrFolder features alternate between opening and closing a folder; for
            // the sequence F1, C1, F1-end, C2 the component C1 gets Folder "F1" and C2 gets none.
            bool isFolderLog = false;
            string folderName = "";
            while (swFeature != null)
            {
                // フォルダの場合
                if (swFeature.GetTypeName().Equals(TYPE_FTRFOLDER))
                {
                    if (isFolderLog == false)
                    {
                        isFolderLog = true;
                        this.folders.Add(swFeature.Name);

                        // 初めに出てくるフォルダが最上部にあるはず
                        if (folders.Count == 1) this.topFolder = swFeature;

                        folderName = swFeature.Name;
                    }
                    else
                    {
                        isFolderLog = false;
                    }
                }

                // アセンブリ内のコンポーネントの場合
                if (swFeature.GetTypeName() == TYPE_REFERENCE)
                {
                    DataRow row = this.componentTable.NewRow();
                    // For a Reference feature the specific feature is the component, giving both
                    // its name and its file path.
                    SldWorks.Component2 swComponent = (SldWorks.Component2)swFeature.GetSpecificFeature2();
                    row[COULMUN_NAME] = swComponent.Name2;
                    // For example a path ending in "bolt.SLDPRT" stores ".SLDPRT".
                    row[COULMUN_TYPE] = System.IO.Path.GetExtension(swComponent.GetPathName());
                    row[COULMUN_COMPONENT] = swComponent;
                    if (isFolderLog == true)
                    {
                        row[COULMUN_FOLDER] = folderName;
                    }
                    this.componentTable.Rows.Add(row);
                }
                // Null after the last feature, which ends the loop.
                swFeature = (SldWorks.Feature)swFeature.GetNextFeature();
            }
        }

        /// <summary>
        /// ソート機能
        /// カラム名"Name"値を配列に格納し、ソートした配列を返す
        /// </summary>
        /// <param name="row"></param>
        /// <param name="ascending"></param>
        /// <returns></returns>
        private string[] sortComponentName(DataRow[] row, bool ascending)
        {
            // Empty input gives an empty array, and sortTreeComponent then does nothing.
            string[] column = new string[row.Length];

            // コンポーネント名をソート
            for (int i = 0; i < row.Length; i++)
            {
                column[i] = row[i][COULMUN_NAME].ToString();
            }
            // Japanese culture with ignoreCase true, so "b", "A", "c" sort as A, b, c; descending
            // reverses that to c, b, A.
            StringComparer comparer = StringComparer.Create(new System.Globalization.CultureInfo("ja-JP"), true);
            Array.Sort(column, comparer);
            if (ascending == false)
            {
                Array.Reverse(column);
            }
            return column;
        }

        /// <summary>
        /// "COMPONET NAME"のリストに沿って、アセンブリツリーの降順にコンポーネントを並び替え
        /// （Featureの末尾から向かってリストに沿って並んでいると、アセンブリツリーは上から指定リスト順に並ぶ）
        /// 例： COMP001, COMP002, COMP003
        /// </summary>
        /// <param name="sortList"></param>
        private void sortTreeComponent(string[] sortList)
        {
            // The outer index is not read; it repeats the whole backward pass once per name, so a
            // list of n names issues up to n*(n-1) reorder calls.
            for (int i = 0; i < sortList.Length; i++)
            {
                // Each step reorders the component at j-1 relative to the one at j, working from
                // the end of the list; for {A, B, C} a pass handles B against C, then A against B.
                for (int j = sortList.Length - 1; j > 0; j--)
                {
                    SldWorks.Component2 comp1 = nameToComponent(sortList[j - 1]);
                    SldWorks.Component2 comp2 = nameToComponent(sortList[j]);
                    // Pairs where either name has no row in the table are skipped instead of being
                    // passed to ReorderComponents.
                    if ((comp1 != null) && (comp2 != null))
                    {
                        this.swAssemblyDoc.ReorderComponents(nameToComponent(sortList[j - 1]), nameToComponent(sortList[j]), 2);
                    }
                }
            }
        }


        /// <summary>
        /// コンポーネントテーブル内のカラム"Name"値からコンポーネントを割出す
        /// </summary>
        /// <param name="compName"></param>
        /// <returns></returns>
        private SldWorks.Component2 nameToComponent(string compName)
        {
            // Linear search of the table; with duplicate names the first matching row is returned,
            // and null when no row matches.
            for (int j = 0; j < this.componentTable.Rows.Count; j++)
            {
                if (compName == this.componentTable.Rows[j][COULMUN_NAME].ToString())
                    return (SldWorks.Component2)this.componentTable.Rows[j][COULMUN_COMPONENT];
            }
            return null;
        }
        #endregion
    }
}
