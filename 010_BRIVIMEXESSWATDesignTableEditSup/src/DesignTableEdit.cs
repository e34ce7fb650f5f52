/*
 * Edits the design table of the part that is active in SolidWorks. The table sits in a read-only
 * grid whose cells hold item objects, and the user changes values by double-clicking a cell, which
 * opens that item's own editor. The constructor records the part, its configuration names and its
 * unit settings. The Load handler fills a DataTable through ReadDesignTable and binds it to the
 * grid. The add and delete buttons then change that DataTable in place. Save hands the table and
 * the grid's header texts to WriteDesignTable. Closing the form, by button or because the document
 * closes, detaches the document notification and raises CommandFinished.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using BRIVIMEX.ES.SWAT.DesignTableEditSupport.Properties;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using CM = BRIVIMEX.ES.SWAT.Common.Message;

namespace BRIVIMEX.ES.SWAT.DesignTableEditSupport
{
    /// <summary>
    /// デザインテーブル編集ダイアログ
    /// </summary>
    public partial class DesignTableEdit : Form
    {
        #region ### 変数・定数定義 ###

        #region ■定数
        /// <summary>ベースのセル名</summary>
        public const string BASE_CELL_NAME = "Family";            // ベース
        /// <summary>コンフィグ名の列名</summary>
        private const string CONFIG_COLUMN_NAME = "ConfigName";    // コンフィグ名
        /// <summary>親の列名</summary>
        public const string PARENT_COLUMN_NAME = "Parent";         // 親

        /// <summary>コンフィグの最大行数</summary>
        private const int MAX_ROW_COUNT = 50;
        /// <summary>フィーチャ等列の最大列数</summary>
        private const int MAX_COL_COUNT = 254;
        /// <summary>既定の列幅</summary>
        private const int DEFAULT_COL_WIDTH = 180;
        #endregion
        #region ■変数
        /// <summary>アプリケーション情報</summary>
        private SldWorks swApp;
        /// <summary>日本語表示用フラグ</summary>
        private bool isJapanese;
        /// <summary>モデル情報のコンフィグ名リスト</summary>
        private List<string> modelConfigNames;       // モデル情報のコンフィグ名リスト

        /// <summary>モデル情報</summary>
        private ModelDoc2 swModel;
        /// <summary>パーツ情報</summary>
        private PartDoc swPart;

        /// <summary>現在の単位（長さ角度による単位）</summary>
        private int unitType;
        /// <summary>長さ単位</summary>
        private int linearUnitType;
        /// <summary>角度単位</summary>
        private int angleUnitType;

        /// <summary>DesignTable反映時に便宜上必要なフィーチャ等名と規格名称のハッシュテーブル</summary>
        private Dictionary<string, int> dimensionTypes;
        #endregion
        #region ■フラグ
        /// <summary>Designテーブル読み込み異常フラグ</summary>
        private bool hasLoadingErr;
        /// <summary>Design Table更新フラグ</summary>
        private bool updatable;
        /// <summary>Design Table新フィーチャー等取込フラグ</summary>
        private bool autoAddNewParams;
        /// <summary>Design Table新コンフィグ取込フラグ</summary>
        private bool autoAddNewConfigs;
        #endregion

        #endregion // end of ● 変数・定数定義 ●

        #region ### イベント ###

        /// <summary>
        /// NotifyイベントのCloseを代行するイベント
        /// </summary>
        /// <param name="e"></param>
        public event CommandFinishedEventHandler CommandFinished;

        #endregion // end of ● イベント ●

        #region ### コンストラクタ ###
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_swApp"> アプリケーション情報 </param>
        public DesignTableEdit( SldWorks _swApp )
        {
            // The host application is kept for later calls, such as reading hole fastener sizes
            // and the active document again when an item is committed.
            this.swApp = _swApp;
            // The active document is read once, so the form stays bound to this model for its
            // whole life even if another document becomes active later.
            this.swModel = (ModelDoc2)this.swApp.ActiveDoc;
            // The cast assumes the active document is a part. Feature lookups by name and the
            // DestroyNotify subscription both go through this PartDoc view.
            this.swPart = (PartDoc)this.swModel;
            // デザインテーブルの見出しはホストの表示言語による
            this.isJapanese = this.swApp.GetCurrentLanguage().Equals("japanese");
            // This snapshot fixes the order of configurations. The per-configuration arrays
            // returned by GetValue3 and IsSuppressed2 in ais_Committed are indexed by position in
            // this list.
            this.modelConfigNames = this.GetConfigNames(this.swModel);
            // The unit system, linear unit and angular unit are passed into every ItemDimension
            // that is created, and into the reader. The angular unit also goes to the writer.
            this.unitType = this.swModel.GetUserPreferenceIntegerValue((int)swUserPreferenceIntegerValue_e.swUnitSystem);
            this.linearUnitType = this.swModel.GetUserPreferenceIntegerValue((int)swUserPreferenceIntegerValue_e.swUnitsLinear);
            this.angleUnitType = this.swModel.GetUserPreferenceIntegerValue((int)swUserPreferenceIntegerValue_e.swUnitsAngular);
            // Starts empty and is handed to ReadDesignTable as the same instance. ais_Committed
            // adds to it. Every dimension column's header must have an entry here, because the
            // row-adding code looks each one up with the indexer, which throws
            // KeyNotFoundException on a missing key.
            this.dimensionTypes = new Dictionary<string, int>();

            // Lets the form close itself when the part document is closed. The handler is removed
            // again in DesignTableEdit_FormClosed, so each open form holds exactly one
            // subscription.
            this.swPart.DestroyNotify += this.swPart_DestroyNotify;

            // Controls are created only after the fields are set, so the handlers wired here, Load
            // among them, can use them.
            InitializeComponent();
        }
        #endregion // end of ● コンストラクタ ●

        #region ### メソッドイベント ###
        /// <summary>
        /// ドキュメントクローズ時
        /// </summary>
        private int swPart_DestroyNotify()
        {
            // Closing raises FormClosed, which unsubscribes this very handler and notifies
            // CommandFinished listeners.
            this.Close();
            // Zero is returned to the document event as the handler's result.
            return 0;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void DesignTableEdit_Load( object sender, EventArgs e )
        {
            // Column order is a fixed rule: index 0 is the configuration name and index 1 is the
            // parent. The row-building loops start at column 2, and the cell reads use column 0
            // directly.
            var designTable = new System.Data.DataTable();
            // ベース列
            designTable.Columns.Add(CONFIG_COLUMN_NAME);
            // Columns typed as string are treated as labels. Double-click ignores them,
            // SetReadOnlyCellBackColor paints them grey, and casts to AbstractItem skip them.
            designTable.Columns[CONFIG_COLUMN_NAME].DataType = typeof(string);
            // 親列
            designTable.Columns.Add(PARENT_COLUMN_NAME);
            // Every row carries an ItemParent in this column even while the column is hidden. This
            // lets parent references be searched and cleared without checking for null.
            designTable.Columns[PARENT_COLUMN_NAME].DataType = typeof(ItemParent);
            // The reader fills the given DataTable with rows and item columns. It receives the
            // language flag for header names and the shared dimensionTypes dictionary.
            var readDesignTable = new ReadDesignTable
                               ( this.swApp, designTable
                               , this.unitType, this.linearUnitType, this.angleUnitType
                               , this.isJapanese, this.modelConfigNames
                               , this.dimensionTypes
                               );
            // The return value says whether table contents were read. A separate error flag,
            // IsErrorDesignTable, decides whether the dialog can go on at all.
            bool isRead = readDesignTable.Read();

            // On a read error the grid is never bound. The close happens later, in the first
            // Paint, through hasLoadingErr.
            if (readDesignTable.IsErrorDesignTable)
            {
                this.hasLoadingErr = true;
                return;
            }

            // Binding creates one grid column for each DataTable column, in the same order. Code
            // below uses the same index for both collections, for example dataTable.Columns.Count
            // - 1 for a newly added column.
            dgvDesignTable.DataSource = designTable;

            // These three reader settings are kept only so that btnSave_Click can pass them
            // unchanged to WriteDesignTable.
            updatable = readDesignTable.Updatable;
            autoAddNewParams = readDesignTable.AutoAddNewParams;
            autoAddNewConfigs = readDesignTable.AutoAddNewConfigs;

            // The configuration-name column has no header text, stays in place when scrolling, is
            // shown grey as non-editable, and cannot be sorted. Unsorted rows keep the last grid
            // row equal to the last DataTable row.
            dgvDesignTable.Columns[CONFIG_COLUMN_NAME].HeaderText = "";
            dgvDesignTable.Columns[CONFIG_COLUMN_NAME].Frozen = true;
            dgvDesignTable.Columns[CONFIG_COLUMN_NAME].DefaultCellStyle.BackColor = SystemColors.Control;
            dgvDesignTable.Columns[CONFIG_COLUMN_NAME].SortMode = DataGridViewColumnSortMode.NotSortable;

            // The parent column is shown only when a table was read and the reader reports parent
            // entries. Otherwise it exists but is hidden.
            if (isRead && readDesignTable.ExistParent)
            {
                dgvDesignTable.Columns[PARENT_COLUMN_NAME].Visible = true;
            }
            else
            {
                dgvDesignTable.Columns[PARENT_COLUMN_NAME].Visible = false;
            }

            // The parent header follows the host language. GetItemList recognises both forms, "$親"
            // and "$PARENT", when building its lists.
            if (this.isJapanese)
            {
                dgvDesignTable.Columns[PARENT_COLUMN_NAME].HeaderText = "$親";
            }
            else
            {
                dgvDesignTable.Columns[PARENT_COLUMN_NAME].HeaderText = "$PARENT";
            }
            dgvDesignTable.Columns[PARENT_COLUMN_NAME].SortMode = DataGridViewColumnSortMode.NotSortable;

            // The reader's HeaderText array is indexed by column index. It must therefore cover
            // every column after the parent column, and its first two entries are not used here.
            if (isRead)
            {
                string[] headerText = readDesignTable.HeaderText;
                for (int col = dgvDesignTable.Columns[PARENT_COLUMN_NAME].Index + 1; col < dgvDesignTable.Columns.Count; col++)
                {
                    dgvDesignTable.Columns[col].HeaderText = headerText[col];
                    dgvDesignTable.Columns[col].SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                // Greys the string columns and every item cell whose IsEditable is false.
                this.SetReadOnlyCellBackColor();
            }

            // モデル情報にのみ存在するコンフィグを取り込む
            var noTableConfigs = new List<string>();
            // Collects configurations that exist in the model but have no row in the table. The
            // comparison uses List.Contains, so it is case-sensitive.
            foreach (var configName in this.modelConfigNames)
            {
                if (!readDesignTable.DesignConfigNames.Contains(configName))
                {
                    noTableConfigs.Add(configName);
                }
            }
            if (0 < noTableConfigs.Count)
            {
                // Only if the user answers Yes are the missing configurations appended. Each one
                // gets default items and the parent taken from the model.
                if (CM.ShowYesNoMessage(DesignTableEditSupport.APP_NAME, Resources.MSG_019) == DialogResult.Yes)
                {
                    foreach (string configName in noTableConfigs)
                    {
                        // Once the row limit is reached, each remaining configuration shows the
                        // limit warning again and is skipped.
                        AddDesignConfFromModel( readDesignTable.DesignConfigNames, configName);
                    }
                    isRead = true;
                }
            }
        }

        /// <summary>
        /// 終了時、ドキュメントの通知を外して終了を通知する
        /// </summary>
        private void DesignTableEdit_FormClosed( object sender, FormClosedEventArgs e )
        {
            // The document notification must be detached here, or a later document close would
            // call Close on a form that is already closed.
            this.swPart.DestroyNotify -= this.swPart_DestroyNotify;
            // Raised on every kind of close: save, cancel, a loading error or the document
            // closing.
            this.OnCommandFinished(e);
        }

        /// <summary>
        /// 読み込み異常時はClose
        /// </summary>
        private void DesignTableEdit_Paint( object sender, PaintEventArgs e )
        {
            // Set only in the Load handler when the reader reports an error. The first paint after
            // Load then closes the form.
            if (this.hasLoadingErr)
            {
                this.Close();
            }
        }

        /// <summary>
        /// 終了時NotifyのHideを呼び出す
        /// </summary>
        /// <param name="e"></param>
        protected void OnCommandFinished( EventArgs e )
        {
            // With no subscribers the event is not raised.
            if (this.CommandFinished != null)
                this.CommandFinished(this, e);
        }
        #endregion // end of ● メソッドイベント ●

        #region ### 操作ボタンイベント ###

        /// <summary>
        /// 保存ボタン押下時
        /// </summary>
        private void btnSave_Click( object sender, EventArgs e )
        {
            // This is the DataTable bound in Load. Item edits changed its item objects in place,
            // so it already holds every change.
            var designTable = (DataTable)dgvDesignTable.DataSource;

            // コンフィグが0行の場合、設定値が上書きされるため、
            // Importには成功するがExportには失敗するため、処理を抜ける。
            if (designTable.Rows.Count == 0)
            {
                // With zero rows the save is refused with a warning and the form stays open for
                // more edits.
                CM.ShowWarningMessage(DesignTableEditSupport.APP_NAME, Resources.MSG_020);
                return;
            }

            // One header per grid column, indexed like the DataTable columns. Index 0 holds the
            // empty header of the configuration column.
            var headerText = new string[dgvDesignTable.ColumnCount];
            foreach (DataGridViewColumn column in dgvDesignTable.Columns)
            {
                headerText[column.Index] = column.HeaderText;
            }

            //デザインテーブルを書く
            var writer = new WriteDesignTable
                          ( this.swModel, designTable
                          , headerText
                          , !dgvDesignTable.Columns[PARENT_COLUMN_NAME].Visible, this.angleUnitType
                          ) { Updatable = this.updatable
                            , AutoAddNewParams = this.autoAddNewParams
                            , AutoAddNewConfigs = this.autoAddNewConfigs
                            };
            // The writer gets the header texts, whether the parent column is hidden (true means
            // hidden), the angular unit and the three flags read at load time.
            writer.Write();
            // The form closes right after the write, which leads through FormClosed to
            // CommandFinished.
            this.Close();
        }

        /// <summary>
        /// キャンセルボタン押下時
        /// </summary>
        private void btnCancel_Click( object sender, EventArgs e )
        {
            // Closes without writing anything. Changes made in the grid are dropped along with the
            // form.
            this.Close();
        }
        #endregion // end of ● 操作ボタンイベント ●

        #region ### メニューイベント ###
        /// <summary>
        /// コンフィグ追加ボタン押下時
        /// </summary>
        private void btnAddConfig_Click( object sender, EventArgs e )
        {
            // At 50 rows a warning is shown and nothing is added. The check happens before the
            // dialog opens.
            if (dgvDesignTable.RowCount >= MAX_ROW_COUNT)
            {
                CM.ShowWarningMessage(DesignTableEditSupport.APP_NAME, Resources.MSG_021 + MAX_ROW_COUNT.ToString() + Resources.MSG_022);
                return;
            }

            // デザインテーブルのコンフィグ名
            var tableConfigName = new List<string>();
            // The configuration names from column 0 of each row let the dialog tell table entries
            // apart from the model's configurations.
            for (int row = 0; row < dgvDesignTable.RowCount; row++)
            {
                tableConfigName.Add((string)dgvDesignTable.Rows[row].Cells[0].Value);
            }

            // The dialog is modal. Its ConfigName, IsReferenceConfig, ParentConfigName and
            // IsModelConfig are read only after OK.
            var acs = new AddConfigSelect(this.modelConfigNames, tableConfigName);

            if (acs.ShowDialog(this) == DialogResult.OK)
            {
                // 返却値がOKだったら、コンフィグ追加
                var designTable = (DataTable)dgvDesignTable.DataSource;
                // NewRow gives a row with every current column, but its item cells must be filled
                // in below before display. The grid casts every non-string cell to AbstractItem.
                var addRow = designTable.NewRow();
                addRow[CONFIG_COLUMN_NAME] = acs.ConfigName;
                // Every new row gets its own ItemParent. When a parent configuration is chosen,
                // its Value is set and the parent column is shown.
                addRow[PARENT_COLUMN_NAME] = new ItemParent(isJapanese, acs.ConfigName, this.modelConfigNames);

                if (acs.IsReferenceConfig)
                {
                    ((ItemParent)addRow[PARENT_COLUMN_NAME]).Value = acs.ParentConfigName;
                    dgvDesignTable.Columns[PARENT_COLUMN_NAME].Visible = true;
                }

                // Starts at column 2 to skip the name and parent columns. Each item column gets a
                // default item of its DataType, built from the column header. A column of any
                // other type is left without a value.
                for (int col = 2; col < designTable.Columns.Count; col++)
                {
                    if (designTable.Columns[col].DataType.Equals(typeof(ItemDimension)))
                    {
                        // The dimension type comes from dimensionTypes by header text, so the
                        // header must match the key that was stored when the column was added or
                        // read.
                        addRow[col] = new ItemDimension(isJapanese, dgvDesignTable.Columns[col].HeaderText, this.dimensionTypes[dgvDesignTable.Columns[col].HeaderText], this.unitType, this.linearUnitType);
                    }
                    else if (designTable.Columns[col].DataType.Equals(typeof(ItemState)))
                    {
                        addRow[col] = new ItemState(isJapanese, dgvDesignTable.Columns[col].HeaderText);
                    }
                    else if (designTable.Columns[col].DataType.Equals(typeof(ItemTolerance)))
                    {
                        addRow[col] = new ItemTolerance(isJapanese, dgvDesignTable.Columns[col].HeaderText);
                    }
                    else if (designTable.Columns[col].DataType.Equals(typeof(ItemPartNumber)))
                    {
                        addRow[col] = new ItemPartNumber(isJapanese);
                    }
                    else if (designTable.Columns[col].DataType.Equals(typeof(ItemColor)))
                    {
                        addRow[col] = new ItemColor(isJapanese);
                    }
                    else if (designTable.Columns[col].DataType.Equals(typeof(ItemComment)))
                    {
                        addRow[col] = new ItemComment(isJapanese);
                    }
                    else if (designTable.Columns[col].DataType.Equals(typeof(ItemDescription)))
                    {
                        addRow[col] = new ItemDescription(isJapanese);
                    }
                    else if (designTable.Columns[col].DataType.Equals(typeof(ItemPrp)))
                    {
                        // The property type is looked up in the model for the new configuration's
                        // name and this property header.
                        addRow[col] = new ItemPrp(isJapanese, dgvDesignTable.Columns[col].HeaderText, ItemPrp.GetPrpType(swModel, acs.ConfigName, dgvDesignTable.Columns[col].HeaderText));
                    }
                    else if (designTable.Columns[col].DataType.Equals(typeof(ItemHole)))
                    {
                        // The list of fastener sizes to choose from is read from the application
                        // for this hole column's header.
                        addRow[col] = new ItemHole(isJapanese, dgvDesignTable.Columns[col].HeaderText, ItemHole.GetFastenerSizeNames(this.swApp, dgvDesignTable.Columns[col].HeaderText));
                    }
                    else if (designTable.Columns[col].DataType.Equals(typeof(ItemVariable)))
                    {
                        addRow[col] = new ItemVariable(isJapanese, dgvDesignTable.Columns[col].HeaderText);
                    }
                    else if (designTable.Columns[col].DataType.Equals(typeof(ItemThread)))
                    {
                        addRow[col] = new ItemThread(isJapanese, dgvDesignTable.Columns[col].HeaderText);
                    }
                    else if (designTable.Columns[col].DataType.Equals(typeof(ItemParent)))
                    {
                        addRow[col] = new ItemParent(isJapanese, acs.ConfigName, this.modelConfigNames);
                    }
                }

                // Columns are not sortable, so the added row shows as the last grid row. The next
                // line relies on that.
                designTable.Rows.Add(addRow);
                var designTableRow = dgvDesignTable.Rows[dgvDesignTable.RowCount - 1]; // 更新用

                // String columns are skipped, because their cell value is the configuration name
                // and not an AbstractItem. Non-editable item cells turn grey.
                for (int col = 0; col < dgvDesignTable.ColumnCount; col++)
                {
                    if (!dgvDesignTable.Columns[col].ValueType.Equals(typeof(string)) && !((AbstractItem)designTableRow.Cells[col].Value).IsEditable)
                    {
                        designTableRow.Cells[col].Style.BackColor = SystemColors.Control;
                    }

                    // For a configuration that exists in the model, the parent column is shown and
                    // this row's parent is locked and greyed. Its parent comes from the model, not
                    // from the table.
                    if (acs.IsModelConfig && dgvDesignTable.Columns[col].ValueType.Equals(typeof(ItemParent)))
                    {
                        dgvDesignTable.Columns[col].Visible = true;
                        ((ItemParent)designTableRow.Cells[col].Value).IsEditable = false;
                        designTableRow.Cells[col].Style.BackColor = SystemColors.Control;
                    }
                }
            }
        }

        /// <summary>
        /// モデル情報にのみ存在するコンフィグ名をデザインコンフィグとして追加する
        /// </summary>
        /// <param name="designConfigs"></param>
        /// <param name="configName"></param>
        private void AddDesignConfFromModel( List<string> designConfigs, string configName)
        {
            // This uses the same 50-row limit as btnAddConfig_Click. When called in the Load loop,
            // every configuration past the limit shows the warning again.
            if (dgvDesignTable.RowCount >= MAX_ROW_COUNT)
            {
                CM.ShowWarningMessage(DesignTableEditSupport.APP_NAME, Resources.MSG_021 + MAX_ROW_COUNT.ToString() + Resources.MSG_022);
                return;
            }

            // This builds a row the same way btnAddConfig_Click does, but takes the
            // configuration's name and parent from the model instead of a dialog.
            var designTable = (DataTable)dgvDesignTable.DataSource;
            var newRow = designTable.NewRow();
            newRow[CONFIG_COLUMN_NAME] = configName;
            newRow[PARENT_COLUMN_NAME] = new ItemParent(isJapanese, configName, this.modelConfigNames);
            // The column is hidden at first and shown only when the model configuration has a
            // parent. The loop at the end of this method then shows every parent-typed column
            // anyway.
            dgvDesignTable.Columns[PARENT_COLUMN_NAME].Visible = false;

            // GetParent returns null for a top-level configuration, and then the row's ItemParent
            // keeps its default value.
            var config = (Configuration)((Configuration)this.swModel.GetConfigurationByName(configName)).GetParent();
            if (config != null)
            {
                ((ItemParent)newRow[PARENT_COLUMN_NAME]).Value = config.Name;
                dgvDesignTable.Columns[PARENT_COLUMN_NAME].Visible = true;
            }

            // Each item column from index 2 onward gets a default item of its DataType. The
            // ItemPrp type is looked up for this configuration name, and the dimension type comes
            // from dimensionTypes by header.
            for (int col = 2; col < designTable.Columns.Count; col++)
            {
                if (designTable.Columns[col].DataType.Equals(typeof(ItemDimension)))
                {
                    newRow[col] = new ItemDimension(isJapanese, dgvDesignTable.Columns[col].HeaderText, this.dimensionTypes[dgvDesignTable.Columns[col].HeaderText], this.unitType, this.linearUnitType);
                }
                else if (designTable.Columns[col].DataType.Equals(typeof(ItemState)))
                {
                    newRow[col] = new ItemState(isJapanese, dgvDesignTable.Columns[col].HeaderText);
                }
                else if (designTable.Columns[col].DataType.Equals(typeof(ItemTolerance)))
                {
                    newRow[col] = new ItemTolerance(isJapanese, dgvDesignTable.Columns[col].HeaderText);
                }
                else if (designTable.Columns[col].DataType.Equals(typeof(ItemPartNumber)))
                {
                    newRow[col] = new ItemPartNumber(isJapanese);
                }
                else if (designTable.Columns[col].DataType.Equals(typeof(ItemColor)))
                {
                    newRow[col] = new ItemColor(isJapanese);
                }
                else if (designTable.Columns[col].DataType.Equals(typeof(ItemComment)))
                {
                    newRow[col] = new ItemComment(isJapanese);
                }
                else if (designTable.Columns[col].DataType.Equals(typeof(ItemDescription)))
                {
                    newRow[col] = new ItemDescription(isJapanese);
                }
                else if (designTable.Columns[col].DataType.Equals(typeof(ItemPrp)))
                {
                    newRow[col] = new ItemPrp(isJapanese, dgvDesignTable.Columns[col].HeaderText, ItemPrp.GetPrpType(swModel, configName, dgvDesignTable.Columns[col].HeaderText));
                }
                else if (designTable.Columns[col].DataType.Equals(typeof(ItemHole)))
                {
                    newRow[col] = new ItemHole(isJapanese, dgvDesignTable.Columns[col].HeaderText, ItemHole.GetFastenerSizeNames(this.swApp, dgvDesignTable.Columns[col].HeaderText));
                }
                else if (designTable.Columns[col].DataType.Equals(typeof(ItemVariable)))
                {
                    newRow[col] = new ItemVariable(isJapanese, dgvDesignTable.Columns[col].HeaderText);
                }
                else if (designTable.Columns[col].DataType.Equals(typeof(ItemThread)))
                {
                    newRow[col] = new ItemThread(isJapanese, dgvDesignTable.Columns[col].HeaderText);
                }
                else if (designTable.Columns[col].DataType.Equals(typeof(ItemParent)))
                {
                    newRow[col] = new ItemParent(isJapanese, configName, this.modelConfigNames);
                }
            }

            // The new row becomes the last grid row, since no column can be sorted.
            designTable.Rows.Add(newRow);
            var designTableRow = dgvDesignTable.Rows[dgvDesignTable.RowCount - 1]; // 更新用

            // Non-editable item cells in the new row turn grey. String cells are skipped, because
            // their value is not an AbstractItem.
            for (int col = 0; col < dgvDesignTable.ColumnCount; col++)
            {
                if (!dgvDesignTable.Columns[col].ValueType.Equals(typeof(string)) && !((AbstractItem)designTableRow.Cells[col].Value).IsEditable)
                {
                    designTableRow.Cells[col].Style.BackColor = SystemColors.Control;
                }

                // Every parent-typed column is made visible, and this row's parent is locked and
                // greyed, because the configuration's parent relation comes from the model.
                if (dgvDesignTable.Columns[col].ValueType.Equals(typeof(ItemParent)))
                {
                    dgvDesignTable.Columns[col].Visible = true;
                    ((ItemParent)designTableRow.Cells[col].Value).IsEditable = false;
                    designTableRow.Cells[col].Style.BackColor = SystemColors.Control;
                }
            }
        }

        /// <summary>
        /// フィーチャ等追加ボタン押下時
        /// </summary>
        private void btnAddItem_Click( object sender, EventArgs e )
        {
            // Counts item columns only. Example: 10 grid columns with the parent hidden gives 10 -
            // 1 - 1 = 8. A visible parent column counts toward the 254-column limit.
            int colSum = dgvDesignTable.ColumnCount;
            colSum--; // コンフィグ列除外
            if (!dgvDesignTable.Columns[PARENT_COLUMN_NAME].Visible)
            {
                colSum--; // 親の非表示状態を除外
            }
            // At 254 item columns a warning is shown and the selection dialog is not opened.
            if (colSum >= MAX_COL_COUNT)
            {
                CM.ShowWarningMessage(DesignTableEditSupport.APP_NAME, Resources.MSG_023 + MAX_COL_COUNT.ToString() + Resources.MSG_024);
                return;
            }

            // The selection window is modeless (Show, not ShowDialog). Its results arrive through
            // Committed, possibly more than once, and Finished removes both handlers again.
            var ais = new AddItemSelect(this, this.isJapanese, this.swModel);
            ais.Committed += new CommitEventHandler(ais_Committed);
            ais.Finished += new FinishEventHandler(ais_Finished);
            ais.Show(this);
        }

        /// <summary>
        /// 確定時の処理
        /// </summary>
        /// <param name="sender"> AddItemSelect </param>
        void ais_Committed( object sender, EventArgs e )
        {
            // Type, ItemName and ItemName_OtherLang are read from the sender at the time of the
            // commit. The other-language name is also checked for duplicates.
            var addItem = ((AddItemSelect)sender).Type;
            var addItemName = ((AddItemSelect)sender).ItemName;               // フィーチャ等
            var addItemName_OtherLang = ((AddItemSelect)sender).ItemName_OtherLang;    // フィーチャ等（多言語対応：モデル情報から取得した名称）

            // The variables below are shared across the switch cases. value and configName are
            // reset for each row in the filling loop further down.
            int index = 0;
            string value = string.Empty;
            string configName = string.Empty;                    // コンフィグ名
            var searchName = addItemName;                        // フィーチャ等検索名
            var spAt = new string[] { "@" };
            double[] dimValues = null;                                 // 寸法値
            bool[] isStates = null;                                    // サプレス状態
            var fastenerSizeNames = new List<string>();       // ファスナーサイズ名
            var hashFastenerConf = new Dictionary<string, string>();   // コンフィグ名、仕様名
            var hashThreadConf = new Dictionary<string, string>();    // コンフィグ名、ねじ山名
            var hashVariableConf = new Dictionary<string, string>();    // コンフィグ名、式
            // The active configuration is remembered so that it can be shown again after the Hole,
            // Variable and Thread cases activate each configuration in turn.
            var currentconfigname = ((Configuration)((ConfigurationManager)this.swModel.ConfigurationManager).ActiveConfiguration).Name;              // アクティブコンフィグ（結果表示用）
            // The active document is read again here and used for parameter and configuration
            // lookups. Other lookups use the swModel captured at construction.
            var currentModel = (ModelDoc2)this.swApp.ActiveDoc;

            #region 名前重複チェック

            // Item columns are duplicates when either name matches a header, ignoring case. For
            // example "d1@sketch1" matches "D1@Sketch1". A parent item is a duplicate only while
            // the parent column is visible.
            var header = dgvDesignTable.Columns;
            foreach (DataGridViewColumn hdr in header)
            {
                if ((addItem != AbstractItem.ItemType.Parent &&
                    ((hdr.HeaderText.ToUpper().Equals(addItemName.ToUpper()) ||
                      hdr.HeaderText.ToUpper().Equals(addItemName_OtherLang.ToUpper()))))
                    || ((addItem == AbstractItem.ItemType.Parent && hdr.Name.Equals(PARENT_COLUMN_NAME) && hdr.Visible)))
                {
                    // The warning ends the commit without changing the table.
                    CM.ShowWarningMessage(
                        DesignTableEditSupport.APP_NAME,
                        Resources.MSG_025);
                    return;
                }
            }
            #endregion

            // フルパス表示の場合はフルパスなしの文字列で検索する
            if (addItemName.Substring(0, 1).Equals("$"))
            {
                var tempName = addItemName.Split(spAt[0].ToCharArray());
                tempName[0] = string.Empty;
                searchName = string.Join("@", tempName);
                if (0 < searchName.Length)
                {
                    searchName = searchName.Substring(1);
                }
            }

            #region Add情報、モデル情報取得

            // Each case sets the column's DataType. The data-reading cases also fill the
            // per-configuration arrays or dictionaries used when the rows are filled.
            Type addItemType = null; // void以外の
            switch (addItem)
            {
                case AbstractItem.ItemType.Dimension:
                    addItemType = typeof(ItemDimension);
                    // Parameter returns null when no dimension has the searched name. dimValues
                    // then stays null and every row gets an empty value.
                    var dimension = (Dimension)currentModel.Parameter(searchName);
                    if (dimension != null)
                    {
                        // GetValue3 with the model's configuration list returns one value per
                        // configuration, in the same order as modelConfigNames.
                        dimValues = (double[])dimension.GetValue3((int)swInConfigurationOpts_e.swAllConfiguration, this.modelConfigNames);
                    }

                    break;
                case AbstractItem.ItemType.State:
                    addItemType = typeof(ItemState);
                    // IsSuppressed2 likewise returns one flag per configuration, in the order of
                    // modelConfigNames. An unknown feature name leaves isStates null.
                    var findFeature = (Feature)((PartDoc)this.swApp.ActiveDoc).FeatureByName(searchName);
                    if (findFeature != null)
                    {
                        isStates = (bool[])findFeature.IsSuppressed2((int)swInConfigurationOpts_e.swAllConfiguration, this.modelConfigNames);
                    }

                    break;
                case AbstractItem.ItemType.Tolerance:
                    addItemType = typeof(ItemTolerance);
                    break;
                case AbstractItem.ItemType.PartNumber:
                    addItemType = typeof(ItemPartNumber);
                    break;
                case AbstractItem.ItemType.Color:
                    addItemType = typeof(ItemColor);
                    break;
                case AbstractItem.ItemType.Comment:
                    addItemType = typeof(ItemComment);
                    break;
                case AbstractItem.ItemType.Description:
                    addItemType = typeof(ItemDescription);
                    break;
                case AbstractItem.ItemType.Prp:
                    addItemType = typeof(ItemPrp);
                    break;
                case AbstractItem.ItemType.Parent:
                    addItemType = typeof(ItemParent);
                    break;

                case AbstractItem.ItemType.Hole:
                    addItemType = typeof(ItemHole);
                    // The size list is loaded once for the whole column and shared by every row's
                    // ItemHole.
                    fastenerSizeNames = ItemHole.GetFastenerSizeNames(this.swApp, addItemName);
                    // Takes the text after the first "@". For example "X@Hole1" gives "Hole1".
                    // With no "@", IndexOf returns -1 and the whole name is used.
                    var holepos = addItemName.Substring(addItemName.IndexOf("@") + 1);
                    foreach (string confName in this.modelConfigNames)
                    {
                        // 取得するため、一度全コンフィグを表示する
                        this.swModel.ShowConfiguration2(confName);
                        // Each configuration is activated first, so the feature definition read
                        // next reflects that configuration. Features whose type is not "HoleWzd"
                        // add no entry.
                        var featureHole = (Feature)((PartDoc)this.swApp.ActiveDoc).FeatureByName(holepos);
                        if ((featureHole != null) && (featureHole.GetTypeName2() == "HoleWzd"))
                        {
                            var whfd = (WizardHoleFeatureData2)featureHole.GetDefinition();
                            // Keys are configuration names. Configurations without an entry get a
                            // null value later from TryGetValue.
                            hashFastenerConf.Add(confName, whfd.FastenerSize);
                        }
                    }
                    // もとの表示に戻す
                    this.swModel.ShowConfiguration2(currentconfigname);
                    break;

                case AbstractItem.ItemType.Variable:
                    addItemType = typeof(ItemVariable);
                    // The variable name is the part after the first "@", for example "X@Width"
                    // gives "Width".
                    var variables = addItemName.Split(new char[] { char.Parse("@") })[1];
                    int globalListIndex = -1;
                    EquationMgr equationMgr = null;

                    // ModelDoc2 -> EquationManager取得
                    equationMgr = (EquationMgr)this.swModel.GetEquationMgr();
                    
                    // 総数取得
                    int equationCount = (int)equationMgr.GetCount();
                    
                    // Finds the index of the global variable with this name. The stored equation
                    // "\"Width\" = 50" is cut before "=", then taken between its first and last
                    // quote, which gives Width. The comparison is case-sensitive.
                    for (int i = 0; i < equationCount; ++i)
                    {
                        // 取得対象がグローバル変数か
                        if ((bool)equationMgr.get_GlobalVariable(i))
                        {
                            
                            var eqValue = ((string)equationMgr.get_Equation(i)).Trim();
                            
                            // 変数名まで取得
                            eqValue = eqValue.Substring(0, eqValue.IndexOf("="));
                            
                            // ""を削除
                            eqValue = eqValue.Substring(eqValue.IndexOf("\"") + 1);
                            eqValue = eqValue.Substring(0, eqValue.LastIndexOf("\""));
                            // 追加対象の変数かの比較
                            if (eqValue.Equals(variables))
                            {
                                // 要素位置を保持
                                globalListIndex = i;                                
                                break;
                            }
                        }
                    }
                    
                    // When no global variable matches, globalListIndex stays -1, nothing is read,
                    // and every row later gets a null value.
                    if (globalListIndex >= 0)
                    {
                        foreach (string confName in this.modelConfigNames)
                        {
                            this.swModel.ShowConfiguration2(confName);
                            // The equation manager is fetched again after each configuration
                            // change. Only the text from "=" on is kept, so "\"Width\" = 50" is
                            // stored as "= 50".
                            var eq = (string)((EquationMgr)this.swModel.GetEquationMgr()).get_Equation(globalListIndex);
                            eq = eq.Substring(eq.IndexOf("="));
                            hashVariableConf.Add(confName, eq);
                        }

                        // もとの表示に戻す
                        this.swModel.ShowConfiguration2(currentconfigname);
                    }
                    break;
                case AbstractItem.ItemType.Thread:
                    addItemType = typeof(ItemThread);
                    // Cosmetic threads use the same scheme as holes: the feature name after the
                    // first "@", read once per activated configuration.
                    var holepos2 = addItemName.Substring(addItemName.IndexOf("@") + 1);
                    foreach (string confName in this.modelConfigNames)
                    {
                        // 取得するため、一度全コンフィグを表示する
                        this.swModel.ShowConfiguration2(confName);
                        // Only features of type "CosmeticThread" record their thread callout.
                        // Other matches add no entry.
                        var featureHole = (Feature)((PartDoc)this.swApp.ActiveDoc).FeatureByName(holepos2);
                        if ((featureHole != null) && (featureHole.GetTypeName2() == "CosmeticThread"))
                        {
                            var threadData = (CosmeticThreadFeatureData)featureHole.GetDefinition();
                            hashThreadConf.Add(confName, threadData.ThreadCallout);
                        }
                    }
                    // もとの表示に戻す
                    this.swModel.ShowConfiguration2(currentconfigname);
                    break;
            }

            #endregion

            // A parent item adds no column. The hidden parent column already holds an ItemParent
            // in every row, so it is only shown.
            if (addItem == AbstractItem.ItemType.Parent)
            {
                dgvDesignTable.Columns[PARENT_COLUMN_NAME].Visible = true;
            }
            else
            {
                var dataTable = (DataTable)dgvDesignTable.DataSource;
                // Adding the DataTable column makes the grid append a matching column at the same
                // index. The next lines style that new last column.
                dataTable.Columns.Add(addItemName, addItemType);
                dgvDesignTable.Columns[dataTable.Columns.Count - 1].HeaderText = addItemName;
                dgvDesignTable.Columns[dataTable.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable;

                // The dimension type is recorded once per header, so rows added later can build an
                // ItemDimension for this column.
                if (addItemType.Equals(typeof(ItemDimension)) && !this.dimensionTypes.ContainsKey(addItemName))
                {
                    this.dimensionTypes.Add(addItemName, ((AddItemSelect)sender).DimensionType);
                }

                // Each existing row gets an item in the new last column. config is null for a
                // configuration that exists only in the table.
                foreach (DataRow addRow in dataTable.Rows)
                {
                    value = string.Empty;
                    configName = addRow[0].ToString();
                    var config = (Configuration)currentModel.GetConfigurationByName(configName);
                    switch (addItem)
                    {
                        case AbstractItem.ItemType.Dimension:
                            if (dimValues != null)
                            {
                                // A row whose configuration is not in the model gets FindIndex -1
                                // and keeps an empty value.
                                index = this.modelConfigNames.FindIndex(x => x.Equals(configName));
                                if (0 <= index)
                                {
                                    // The value is the per-configuration double at the same index
                                    // in modelConfigNames, turned into text with double.ToString.
                                    value = dimValues[index].ToString();
                                }
                            }

                            addRow[dataTable.Columns.Count - 1] = new ItemDimension(isJapanese, value, addItemName, ((AddItemSelect)sender).DimensionType, this.unitType, this.linearUnitType);
                            break;
                        case AbstractItem.ItemType.State:
                            if (isStates != null)
                            {
                                index = this.modelConfigNames.FindIndex(x => x.Equals(configName));
                                if (0 <= index)
                                {
                                    // A suppressed feature gives "S" and an unsuppressed one gives
                                    // "U". Configurations missing from the model keep an empty
                                    // string.
                                    value = isStates[index] ? "S" : "U";
                                }
                            }

                            addRow[dataTable.Columns.Count - 1] = new ItemState(isJapanese, value, addItemName);
                            break;
                        case AbstractItem.ItemType.Tolerance:
                            addRow[dataTable.Columns.Count - 1] = new ItemTolerance(isJapanese, addItemName);
                            break;
                        case AbstractItem.ItemType.PartNumber:
                            if (config != null)
                            {
                                // Source 1 maps to "$D", 2 to "$C", 4 to "$P" and 8 to the
                                // configuration's alternate name. Any other value leaves the cell
                                // empty.
                                switch (config.BOMPartNoSource)
                                {
                                    case 1:
                                        value = "$D";
                                        break;
                                    case 2:
                                        value = "$C";
                                        break;
                                    case 4:
                                        value = "$P";
                                        break;
                                    case 8:
                                        value = config.AlternateName;
                                        break;
                                }
                            }

                            addRow[dataTable.Columns.Count - 1] = new ItemPartNumber(isJapanese, value);
                            break;
                        case AbstractItem.ItemType.Color:
                            addRow[dataTable.Columns.Count - 1] = new ItemColor(isJapanese);
                            break;
                        case AbstractItem.ItemType.Comment:
                            // Rows for configurations that exist only in the table get an empty
                            // comment.
                            if (config != null)
                            {
                                value = config.Comment;
                            }

                            addRow[dataTable.Columns.Count - 1] = new ItemComment(isJapanese, value);
                            break;
                        case AbstractItem.ItemType.Description:
                            // The description follows the same rule: empty when the configuration
                            // is not in the model.
                            if (config != null)
                            {
                                value = config.Description;
                            }

                            addRow[dataTable.Columns.Count - 1] = new ItemDescription(isJapanese, value);
                            break;
                        case AbstractItem.ItemType.Prp:
                            if (config != null)
                            {
                                // The property type is looked up by searchName, without any "$"
                                // prefix. Only the five listed types copy the current value. Any
                                // other result builds the item without a value.
                                switch (config.CustomPropertyManager.GetType2(searchName))
                                {
                                    case (int)swCustomInfoType_e.swCustomInfoNumber:  // 文字数値
                                    case (int)swCustomInfoType_e.swCustomInfoDate:    // 文字日付
                                    case (int)swCustomInfoType_e.swCustomInfoText:    // 文字テキスト
                                    case (int)swCustomInfoType_e.swCustomInfoDouble:  // 倍精度
                                    case (int)swCustomInfoType_e.swCustomInfoYesOrNo: // Yes/No
                                        value = config.CustomPropertyManager.Get(searchName);
                                        addRow[dataTable.Columns.Count - 1] = new ItemPrp(isJapanese, value, addItemName, ItemPrp.GetPrpType(swModel, (string)addRow[CONFIG_COLUMN_NAME], addItemName));
                                        break;
                                    default:
                                        addRow[dataTable.Columns.Count - 1] = new ItemPrp(isJapanese, addItemName, ItemPrp.GetPrpType(swModel, (string)addRow[CONFIG_COLUMN_NAME], addItemName));
                                        break;
                                }
                            }
                            else
                            {
                                // Without a model configuration, value is still empty, so the item
                                // starts empty. Its property type is looked up for the row's
                                // configuration name.
                                addRow[dataTable.Columns.Count - 1] = new ItemPrp(isJapanese, value, addItemName, ItemPrp.GetPrpType(swModel, (string)addRow[CONFIG_COLUMN_NAME], addItemName));
                            }
                            break;

                        case AbstractItem.ItemType.Hole:
                            // TryGetValue sets value to null when the configuration has no entry,
                            // so the item receives null and not an empty string.
                            hashFastenerConf.TryGetValue(configName, out value);
                            addRow[dataTable.Columns.Count - 1] = new ItemHole(isJapanese, value, addItemName, fastenerSizeNames);
                            break;

                        case AbstractItem.ItemType.Variable:
                            hashVariableConf.TryGetValue(configName, out value);
                            addRow[dataTable.Columns.Count - 1] = new ItemVariable(isJapanese, value, addItemName);
                            break;
                        case AbstractItem.ItemType.Thread:
                            hashThreadConf.TryGetValue(configName, out value);
                            addRow[dataTable.Columns.Count - 1] = new ItemThread(isJapanese, value, addItemName);
                            break;

                        default:
                            break;
                    }
                }

                // Greys the new column's non-editable cells along with the rest of the grid.
                this.SetReadOnlyCellBackColor(); // ReadOnlyセルの背景設定処理
            }
        }

        /// <summary>
        /// 終了時の処理
        /// </summary>
        /// <param name="sender"> AddItemSelect </param>
        void ais_Finished( object sender, EventArgs e )
        {
            ((AddItemSelect)sender).Committed -= new CommitEventHandler(ais_Committed);
            ((AddItemSelect)sender).Finished -= new FinishEventHandler(ais_Finished);
        }

        /// <summary>
        /// コンフィグ削除ボタン押下時
        /// </summary>
        private void btnDeleteConfig_Click( object sender, EventArgs e )
        {
            // コンフィグリストの項目を作成
            var configItems = new List<ListItem>();
            // Each list item pairs a configuration name with its row index. The dialog's
            // ConfigIndex is that index and is used directly with RemoveAt.
            for (int row = 0; row < dgvDesignTable.RowCount; row++)
            {
                configItems.Add(new ListItem((string)dgvDesignTable.Rows[row].Cells[0].Value, row));
            }

            var dcs = new DeleteConfigSelect(configItems);
            if (dcs.ShowDialog(this) == DialogResult.OK)
            {
                var designTable = (DataTable)dgvDesignTable.DataSource;

                // 選択したコンフィグを削除する
                designTable.Rows.RemoveAt(dcs.ConfigIndex);

                //参照元を削除する場合
                if (dcs.DeleteReferenceConfig)
                {
                    // Collects the names of removed child rows for the final message.
                    string foundConfigs = "";
                    // The selected row is already removed, so the search of table rows sees only
                    // the remaining configurations. Descendants at every depth are returned.
                    List<string> searchedConfigs = this.GetChildrenConfigNames(this.swModel, dcs.ConfigName);

                    // For each descendant, the first row with the same name, ignoring case, is
                    // removed. The break is needed because removing a row while enumerating Rows
                    // invalidates the enumeration.
                    if (0 < searchedConfigs.Count)
                    {
                        foreach (string conf in searchedConfigs)
                        {
                            foreach (DataRow dr in designTable.Rows)
                            {
                                //同じだったら削除
                                if (conf.ToUpper().Equals(((string)dr[0]).ToUpper()))
                                {
                                    designTable.Rows.Remove(dr);
                                    foundConfigs += Environment.NewLine + "   「" + conf + "」";
                                    break;
                                }
                            }
                        }
                    }

                    // The message is shown only when at least one child row was removed.
                    if (!foundConfigs.Equals(""))
                    {
                        CM.ShowOKMessage(DesignTableEditSupport.APP_NAME, Resources.MSG_026 + foundConfigs);
                    }
                }
                else
                {
                    // モデルデータに存在しない場合、親参照を削除する
                    if (!this.modelConfigNames.Exists(name => name.Equals(dcs.ConfigName)))
                    {
                        // Every ItemParent-typed column is collected, not only the column named
                        // Parent.
                        var parentColumnIndex = new List<int>();

                        // 念のため親項目のインデックス取得をしておく
                        for (int i = 0; i < designTable.Columns.Count; i++)
                        {
                            if (designTable.Columns[i].DataType.Equals(typeof(ItemParent)))
                            {
                                parentColumnIndex.Add(i);
                            }
                        }

                        string foundConfigs = "";
                        // Each row whose parent value equals the deleted name exactly
                        // (case-sensitive) has it set to empty. The row is listed in the message
                        // once, even if several parent columns match.
                        foreach (DataRow dr in designTable.Rows)
                        {
                            var found = false;
                            foreach (int pci in parentColumnIndex)
                            {
                                if (dcs.ConfigName.Equals(((ItemParent)dr[pci]).Value))
                                {
                                    if (!found)
                                    {
                                        foundConfigs += Environment.NewLine + "   「" + (string)dr[0] + "」";
                                        found = true;
                                    }
                                    ((ItemParent)dr[pci]).Value = "";
                                }
                            }
                        }

                        if (!foundConfigs.Equals(""))
                        {
                            CM.ShowOKMessage(DesignTableEditSupport.APP_NAME, Resources.MSG_027 + foundConfigs);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// フィーチャ等削除ボタン押下時
        /// </summary>
        private void btnDeleteItem_Click( object sender, EventArgs e )
        {
            // Lists visible item columns and the parent column, each with its grid column index.
            var itemNames = this.GetItemList(true);
            var dis = new DeleteItemSelect(itemNames);

            if (dis.ShowDialog(this) == DialogResult.OK)
            {
                var dataTable = (DataTable)dgvDesignTable.DataSource;

                // The parent column is hidden, never removed, because the row-building code
                // expects column 1 to exist. Each row gets a fresh ItemParent for its own name.
                if (dgvDesignTable.Columns[dis.ItemIndex].Name.Equals(PARENT_COLUMN_NAME))
                {
                    dgvDesignTable.Columns[dis.ItemIndex].Visible = false;
                    foreach (DataRow dr in dataTable.Rows)
                    {
                        dr[PARENT_COLUMN_NAME] = new ItemParent(isJapanese, (string)dr[0], this.modelConfigNames);
                    }
                }
                else
                {
                    // The grid and DataTable indexes match, so the dialog's grid index removes the
                    // right DataTable column.
                    dataTable.Columns.RemoveAt(dis.ItemIndex);
                    this.SetReadOnlyCellBackColor(); // ReadOnlyセルの背景設定処理
                }
            }
        }

        /// <summary>
        /// 一括編集コンフィグボタン押下時
        /// </summary>
        private void btnEditConfig_Click( object sender, EventArgs e )
        {
            var configItems = new List<ListItem>();

            for (int row = 0; row < dgvDesignTable.RowCount; row++)
            {
                configItems.Add(new ListItem((string)dgvDesignTable.Rows[row].Cells[0].Value, row));
            }

            // The dialog returns ConfigIndex, the row index paired with the chosen name.
            var bcs = new BulkEditConfigSelect(configItems);

            if (bcs.ShowDialog(this) == DialogResult.OK)
            {
                if (dgvDesignTable.Columns.Count > 0)
                {
                    // Goes through the chosen row left to right. Each visible, editable item cell
                    // becomes current and its editor opens through the double-click handler, one
                    // dialog after another.
                    foreach (DataGridViewCell d in dgvDesignTable.Rows[bcs.ConfigIndex].Cells)
                    {
                        if (!d.ValueType.Equals(typeof(string)) && ((AbstractItem)d.Value).IsEditable && d.Visible)
                        {
                            dgvDesignTable.CurrentCell = d;
                            var eventArgs = new DataGridViewCellEventArgs(d.ColumnIndex, d.RowIndex);
                            this.dgvDesignTable_CellDoubleClick(null, eventArgs);
                        }
                    }

                    // Moves the selection back to the row's configuration-name cell once the edits
                    // are done.
                    dgvDesignTable.CurrentCell = dgvDesignTable.Rows[bcs.ConfigIndex].Cells[0];
                }
            }
        }

        /// <summary>
        /// 一括編集フィーチャ等ボタン押下時
        /// </summary>
        private void btnEditItem_Click( object sender, EventArgs e )
        {
            // The parent column is listed as well. The list's ItemIndex is a grid column index.
            var itemNames = this.GetItemList(false);
            var bis = new BulkEditItemSelect(itemNames);

            if (bis.ShowDialog(this) == DialogResult.OK)
            {
                // With no rows there is nothing to edit. Returning here also keeps Rows[0] below
                // from failing.
                if (dgvDesignTable.RowCount <= 0)
                {
                    return;
                }

                // In all-configuration mode one edit is copied to every editable row. Otherwise
                // each editable row's cell in the column opens its own editor in turn.
                if (bis.SetAllConfig)
                {
                    // 全コンフィグ反映モードの場合
                    this.SetAllConfigReflect(bis.ItemIndex);
                }
                else
                {
                    // 選択した項目を、設定可能なコンフィグの分だけ編集する
                    foreach (DataGridViewRow r in dgvDesignTable.Rows)
                    {
                        if (((AbstractItem)r.Cells[bis.ItemIndex].Value).IsEditable)
                        {
                            dgvDesignTable.CurrentCell = r.Cells[bis.ItemIndex];
                            var eventArgs = new DataGridViewCellEventArgs(bis.ItemIndex, r.Index);
                            this.dgvDesignTable_CellDoubleClick(null, eventArgs);
                        }
                    }
                }

                // Puts the selection on the first row of the edited column. Refresh repaints
                // values that were changed inside the item objects.
                dgvDesignTable.CurrentCell = dgvDesignTable.Rows[0].Cells[bis.ItemIndex];
                dgvDesignTable.Refresh();
            }
        }
        #endregion // end of ● メニューイベント ●

        #region ### データイベント ###

        /// <summary>
        /// セルダブルクリック時
        /// </summary>
        private void dgvDesignTable_CellDoubleClick( object sender, DataGridViewCellEventArgs e )
        {
            // A click on the column header gives row index -1 and is ignored.
            if (e.RowIndex == -1)
            {
                return;
            }

            // 文字列フィールドの場合はダイアログを出さない
            if (dgvDesignTable.Columns[e.ColumnIndex].ValueType.Equals(typeof(string)))
            {
                return;
            }

            // GetItemFromTargetCell returns null for non-editable items, so those open no editor.
            var item = this.GetItemFromTargetCell(e.RowIndex, e.ColumnIndex);
            if (item != null)
            {
                // Edit changes the item object in place. The DataTable keeps the same object, so
                // no write-back is needed.
                item.Edit(this);
            }
            // Resizes the column, since the edited text may be longer or shorter than before.
            dgvDesignTable.AutoResizeColumn(e.ColumnIndex, DataGridViewAutoSizeColumnMode.AllCells);
        }

        /// <summary>
        /// 指定したグリッドセルからItemを取得します。
        /// </summary>
        /// <param name="rowIndex"> 行位置 </param>
        /// <param name="colIndex"> 列位置 </param>
        /// <returns> 指定したグリッドセルのItem </returns>
        private AbstractItem GetItemFromTargetCell( int rowIndex, int colIndex )
        {
            // The caller must pass an item column, because string cells cannot be cast to
            // AbstractItem.
            var item = (AbstractItem)dgvDesignTable.Rows[rowIndex].Cells[colIndex].Value;
            if (!item.IsEditable)
            {
                return null;
            }

            // A parent editor gets the current configuration names from the table, including rows
            // added in this session, to choose from.
            if (item.GetType().Equals(typeof(ItemParent)))
            {
                var designConfigNames = new List<string>();
                for (int row = 0; row < dgvDesignTable.RowCount; row++)
                {
                    designConfigNames.Add((string)dgvDesignTable.Rows[row].Cells[0].Value);
                }

                ((ItemParent)item).DesignConfigNames = designConfigNames;
            }

            return item;
        }

        /// <summary>
        /// 全コンフィグ反映
        /// </summary>
        /// <param name="colIndex"> フィーチャ等の列位置</param>
        private void SetAllConfigReflect(int colIndex)
        {
            int confCount = 0;
            string targetValue = string.Empty;

            // Only editable rows take part. The first one opens its editor, and its result is
            // copied to later rows. For example, with rows A (locked), B and C: B is edited to
            // "10", then C is set to "10".
            foreach (DataGridViewRow r in dgvDesignTable.Rows)
            {
                if (((AbstractItem)r.Cells[colIndex].Value).IsEditable && !dgvDesignTable.Columns[colIndex].ValueType.Equals(typeof(string)))
                {
                    var item = this.GetItemFromTargetCell(r.Index, colIndex);
                    if (confCount == 0)
                    {
                        // Cancelling the first edit, when Edit returns false, ends the method with
                        // no row changed.
                        if (!item.Edit(this))
                        {
                            return;
                        }
                        targetValue = item.Value;
                        confCount++;
                    }
                    else
                    {
                        // Later rows receive the value directly, without a dialog and without
                        // checks by their own editors.
                        item.Value = targetValue;
                    }
                }
            }
            // Values were set on item objects, not through the DataTable, so the grid is repainted
            // to show them.
            dgvDesignTable.Refresh();
            return;
        }

        /// <summary>
        /// モデル内のコンフィグ名を取得します。
        /// </summary>
        /// <param name="swModel"> モデルイメージ </param>
        /// <returns> コンフィグ名 </returns>
        private List<string> GetConfigNames( ModelDoc2 swModel )
        {
            // Keeps the order returned by the model. That order is the index base for the
            // per-configuration arrays in ais_Committed.
            var configArray = (string[])((ModelDoc2)swModel).GetConfigurationNames();
            var configNames = new List<string>();
            configNames.AddRange(configArray);
            return configNames;
        }

        /// <summary>
        /// フィーチャ等種類のリストを取得します。
        /// </summary>
        /// <param name="omitNotEditableParent"> 編集不可な$親を排除するかどうか</param>
        /// <returns> フィーチャ等種類リスト</returns>
        private List<ListItem> GetItemList( bool omitNotEditableParent )
        {
            var itemNames = new List<ListItem>();
            // The loop variable walks columns, not rows. It starts at 1 to skip the
            // configuration-name column, and hidden columns are left out.
            for (int row = 1; row < dgvDesignTable.ColumnCount; row++) // コンフィグ名の列は除く
            {
                if (dgvDesignTable.Columns[row].Visible)
                {
                    // 親の列
                    if (dgvDesignTable.Columns[row].Name.Equals(PARENT_COLUMN_NAME)
                        || dgvDesignTable.Columns[row].HeaderText.ToUpper().Equals("$親".ToUpper())
                        || dgvDesignTable.Columns[row].HeaderText.ToUpper().Equals("$PARENT".ToUpper()))
                    {
                        itemNames.Add(new ListItem(dgvDesignTable.Columns[row].HeaderText, row));
                    }
                    else if (!dgvDesignTable.Columns[row].ValueType.Equals(typeof(string))) // 文字列フィールドは除く
                    {
                        itemNames.Add(new ListItem(dgvDesignTable.Columns[row].HeaderText, row));
                    }
                }
            }

            return itemNames;
        }

        /// <summary>
        /// 子コンフィグリストを取得します。
        /// </summary>
        /// <param name="swModel"> モデルイメージ </param>
        /// <param name="configName"> コンフィグ名 </param>
        /// <returns> 子コンフィグ名リスト </returns>
        private List<string> GetChildrenConfigNames( ModelDoc2 swModel, string configName )
        {
            // Direct children come from the model first, then from table rows whose parent cell
            // names this configuration. Each child is then searched recursively and merged.
            var childrenConfigNames = new List<string>();

            // 最初はモデル情報のコンフィグ名で探す
            foreach (string mConfName in this.modelConfigNames)
            {
                var swConfig = (Configuration)swModel.GetConfigurationByName(mConfName);
                // A configuration's parent counts only when its name matches exactly. Duplicate
                // children are not added twice.
                var swParentConfig = (Configuration)swConfig.GetParent();

                // 親があるかどうか
                if ((swParentConfig != null)
                    && swParentConfig.Name.Equals(configName)
                    && !childrenConfigNames.Exists(conf => conf.Equals(swConfig.Name))
                    )
                {
                    childrenConfigNames.Add(swConfig.Name);
                }
            }

            // 次にデザインテーブルで探す
            var tempDesignTable = (DataTable)dgvDesignTable.DataSource;

            var parentColumnIndex = new List<int>();

            // Every ItemParent-typed column is searched. A row is added at most once, on the first
            // matching parent column.
            for (int i = 0; i < tempDesignTable.Columns.Count; i++)
            {
                if (tempDesignTable.Columns[i].DataType.Equals(typeof(ItemParent)))
                {
                    parentColumnIndex.Add(i);
                }
            }

            foreach (DataRow dr in tempDesignTable.Rows)
            {
                foreach (int pci in parentColumnIndex)
                {
                    if (((ItemParent)dr[pci]).Value.Equals(configName))
                    {
                        // Table rows are deduplicated ignoring case, while the parent match before
                        // it is case-sensitive.
                        if (childrenConfigNames.Exists(conf => conf.ToUpper().Equals(((string)dr[0]).ToUpper())))
                        {
                            break;
                        }
                        childrenConfigNames.Add((string)dr[0]);
                        break;
                    }
                }
            }

            // 再帰処理
            if (0 < childrenConfigNames.Count)
            {
                // Example: the model has A with child B, and the table has row C with parent B.
                // For A the direct list is [B], the recursion for B returns [C], and the result is
                // [B, C].
                var childrenConfNames = new List<string>();

                foreach (string configName2 in childrenConfigNames)
                {
                    foreach (string configName3 in this.GetChildrenConfigNames(swModel, configName2))
                    {
                        if (!childrenConfNames.Exists(conf => conf.ToUpper().Equals(configName3.ToUpper())))
                        {
                            childrenConfNames.Add(configName3);
                        }
                    }
                }

                // Grandchildren are appended after the direct children, skipping names already
                // present, ignoring case.
                foreach (string configName2 in childrenConfNames)
                {
                    if (!childrenConfigNames.Exists(conf => conf.ToUpper().Equals(configName2.ToUpper())))
                    {
                        childrenConfigNames.Add(configName2);
                    }
                }
            }

            return childrenConfigNames;
        }

        /// <summary>
        /// ReadOnlyセルの背景設定処理
        /// </summary>
        private void SetReadOnlyCellBackColor()
        {
            // ヘッダー名
            foreach (DataGridViewColumn col in dgvDesignTable.Columns)
            {
                // Whole string columns get a grey default style, as the frozen configuration-name
                // column does.
                if (col.ValueType.Equals(typeof(string)))
                {
                    col.DefaultCellStyle.BackColor = SystemColors.Control;
                }
            }

            // 内容行
            foreach (DataGridViewRow row in dgvDesignTable.Rows)
            {
                // Each non-editable item cell is greyed one by one. Editable cells are not reset,
                // so a grey cell stays grey.
                foreach (DataGridViewCell cell in row.Cells)
                {
                    if (!cell.ValueType.Equals(typeof(string)) && !((AbstractItem)cell.Value).IsEditable)
                    {
                        cell.Style.BackColor = SystemColors.Control;
                    }
                }
            }
        }

        #endregion // end of ● データイベント ●
    }
}
