using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using SolidWorks;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

using BRIVIMEX.ES.SWAT.Common;
using Message = BRIVIMEX.ES.SWAT.Common.Message;

namespace BRIVIMEX.ES.SWAT.FeatureVariableEdit {
    public partial class EditVariable : Form {

        /// <summary>
        /// First argument of every Message call in this form, used as the message box title.
        /// </summary>
        public static string DLL_NAME = Properties.Resources.DLL_NAME;

        /// <summary>
        /// SolidWorks application given to the constructor; the active document is taken from it
        /// only in EditVariable_Load.
        /// </summary>
        private SldWorks swApp;
        /// <summary>
        /// Part document edited by this form, set on load; every traversal, configuration switch
        /// and rebuild goes through it.
        /// </summary>
        private ModelDoc2 swModel;
        /// <summary>
        /// Traversal cursors shared by SaveFirstFeatCount, SaveFirstFeatDim, GetFeatDim and
        /// ReGetDispDim; each walk overwrites them, so they hold nothing meaningful between calls.
        /// </summary>
        private Feature swFeat;
        private DisplayDimension swDispDim;
        private Dimension swDim;
        /// <summary>
        /// Cursors for the sub-feature level of the same walks.
        /// </summary>
        private Feature swSubFeat;
        private DisplayDimension swSubDispDim;
        private Dimension swSubDim;
        /// <summary>
        /// Name of the sketch open for editing when the form loaded, or empty when none is open;
        /// when set, only dimensions whose full name contains it between two '@' signs are listed.
        /// </summary>
        private string FeatName;
        /// <summary>
        /// Scratch counters reset by MakeDataGrid and the grid-copy loops; in those loops Col is
        /// used as the grid row index, not as a column.
        /// </summary>
        private int Col;
        private int Row;

        /// <summary>
        /// Save set: the model's state as last read by SaveFirstFeatDim, indexed [row,
        /// configuration], where the configuration index follows AllConfigName and row i is the
        /// i-th dimension met in the walk. Apply compares Edit with it to find changed names and
        /// arrow sides, and SuppressCheck to find changes on suppressed features.
        /// </summary>
        private string[,] AllDimNameSave;
        private double[,] AllDimValSave;
        private string[,] AllFeatNameSave;
        private string[,] AllDimFullNameSave;
        /// <summary>
        /// Objects through which names, values and arrow sides are written back; ReGetDispDim
        /// replaces one column of them after a configuration switch.
        /// </summary>
        private Dimension[,] AllDimObjSave;
        private bool[,] AllFeatFlgSave;
        private bool[,] AllSearchDispFlgSave;
        private DisplayDimension[,] AllDisDimObjSave;
        private int[,] AllDispDimTypeSave;
        private bool[,] AllCheckedArcSave;
        private int[,] AllDrivenStateSave;

        /// <summary>
        /// Edit set: the user's entries per configuration. A configuration's column is written from
        /// the grid when the user leaves it, searches or applies, and read back whenever the grid
        /// is redrawn, so edits in several configurations pile up until Apply writes them all.
        /// </summary>
        private string[,] AllDimNameEdit;
        private double[,] AllDimValEdit;
        private string[,] AllFeatNameEdit;
        private string[,] AllDimFullNameEdit;
        private bool[,] AllFeatFlgEdit;
        private bool[,] AllSearchDispFlgEdit;
        private int[,] AllDispDimTypeEdit;
        private bool[,] AllCheckedArcEdit;
        private int[,] AllDrivenStateEdit;

        /// <summary>
        /// Ret set: copy of Save taken just before an apply writes to the model, written back by
        /// btnReturn_Click. Each apply overwrites it, so only one step can be undone.
        /// </summary>
        private string[,] AllDimNameRet;
        private double[,] AllDimValRet;
        private string[,] AllFeatNameRet;
        private string[,] AllDimFullNameRet;
        private bool[,] AllFeatFlgRet;
        private bool[,] AllSearchDispFlgRet;
        private int[,] AllDispDimTypeRet;
        private bool[,] AllCheckedArcRet;
        private int[,] AllDrivenStateRet;

        /// <summary>
        /// Set once the Save and Edit arrays have been filled on load; until then the handlers skip
        /// copying the grid into Edit.
        /// </summary>
        private bool FirstFlg;
        /// <summary>
        /// Configuration names in the order used as the second index of every [row, configuration]
        /// array.
        /// </summary>
        private string[] AllConfigName;
        /// <summary>
        /// Number of listed dimensions, counted once on load; it is the row count of every array
        /// and of the grid.
        /// </summary>
        private int AllDimCountSave;
        private string FileName;
        /// <summary>
        /// Configuration whose values the grid currently holds; the grid is stored into this
        /// configuration's Edit column before it changes.
        /// </summary>
        private string ActConfName;
        /// <summary>
        /// Set by GridCheck when it rejects the grid. A handler that then puts the combo box or
        /// check box back fires its own changed event again, and this flag makes that second call
        /// return at once and clear the flag.
        /// </summary>
        private bool ReturnFlg;
        /// <summary>
        /// CopyTypeParam value of the last Ctrl+C, which Paste checks against the column the paste
        /// starts in.
        /// </summary>
        private int copyType;

        /// <summary>
        /// Names of the sketches and body features selected when the form loaded; when not empty,
        /// only dimensions under those top-level features are listed.
        /// </summary>
        private ArrayList FeatNameList = new ArrayList();

        /// <summary>
        /// Text of one copied row; a field stays null when that row's cell in its column was not
        /// part of the selection.
        /// </summary>
        private struct CopyInfo {
            public string dimensionName;
            public string dimensionValue;
        }

        /// <summary>
        /// Columns taken by the last copy: DimensionName is grid column 0, DimensionValue column 2,
        /// Both both of them; the implicit values are 2 and 3.
        /// </summary>
        private enum CopyTypeParam {
            None = 0,
            DimensionName = 1,
            DimensionValue,
            Both,
        };

        /// <summary>
        /// Copied rows keyed by grid row index, filled by CreateCopyInfoList and read in row order
        /// by Paste.
        /// </summary>
        private Hashtable copyInfoList = new Hashtable();

        /// <summary>
        /// Only stores the application and builds the controls; the model is first read in
        /// EditVariable_Load.
        /// </summary>
        public EditVariable( SldWorks _swApp ) {
            swApp = _swApp;
            InitializeComponent();
        }

        /// <summary>
        /// Configurationのcomboboxを表示
        /// </summary>
        private void cmbConfigCreate() {
            // Fills the combo box with the part's configuration names, reads the active
            // configuration through the document's path into ActConfName, and selects it.
            int ConfCount;
            object[] ConfName;
            string PartDocFullName;

            ConfCount = swModel.GetConfigurationCount();
            ConfName = (object[])swModel.GetConfigurationNames();
            for ( int i = 0; i < ConfCount; i++ ) {
                cmbConfigName.Items.Add( ( string )ConfName[i] );
            }

            PartDocFullName = swModel.GetPathName();
            //アクティブなコンフィグレーションを取得
            ActConfName = swApp.GetActiveConfigurationName( PartDocFullName );
            FileName = Path.GetFileNameWithoutExtension( PartDocFullName );

            // Setting Text on this drop-down list selects the matching item, so
            // SelectedIndexChanged can run here, before the arrays exist; FirstFlg is still false
            // at this point, which keeps the grid-copy step from running.
            cmbConfigName.Text = ActConfName;
        }

        /// <summary>
        /// 全てのコンフィグ名を取得
        /// </summary>
        private string[] GetAllConfigName() {
            //全Config名取得
            ( ( ModelDoc2 )swModel ).GetConfigurationCount();
            // The order of these names fixes the configuration index of all arrays; the combo box
            // is filled by a separate call, so the handlers find the index by matching the combo
            // box text against this array, not by the combo box index.
            string[] AllConfigName = ( string[] )swModel.GetConfigurationNames();
            return AllConfigName;
        }

        /// <summary>
        /// モデルツリーから対象となる
        /// 寸法の数を数える
        /// </summary>
        private int SaveFirstFeatCount() {
            // Keys are full names already counted, so a dimension reached through several display
            // dimensions, or under both a feature and its sub-feature, is counted once.
            Dictionary<string, string> dic = new Dictionary<string, string>();

            //最初のフィーチャを取得する
            swFeat = ( Feature )swModel.FirstFeature();
            int num = 0;
            int AllDimCount = 0;
            //すべてのフィーチャを確認する
            while ( swFeat != null ) {

                // 寸法を取得する
                swDispDim = ( DisplayDimension )swFeat.GetFirstDisplayDimension();
                if ( swDispDim != null ) {
                    //すべての寸法を確認する
                    while ( swDispDim != null ) {
                        // GetDimension2(0) gives the dimension behind the display dimension;
                        // display dimensions without one are skipped.
                        swDim = swDispDim.GetDimension2( 0 );
                        if ( swDim != null && !dic.ContainsKey( swDim.FullName) ) {
                            // With FeatName "Sketch1" the pattern is "@Sketch1@", which a full
                            // name under "Sketch12" does not contain, thanks to the closing '@';
                            // an empty FeatName admits every dimension.
                            if ( Utility.HasString( swDim.FullName, "@" + FeatName + "@" ) || FeatName == "" ) {
                                bool exists = false;//フィーチャリストにフィーチャが１つ以上あったらtrue
                                // The selection filter compares the top-level feature's name and
                                // passes everything when nothing was selected on load; it applies
                                // on top of the FeatName test.
                                if(0 < FeatNameList.Count){
                                    //リストからスケッチにあるだけのフィーチャ名を取得する　追加分から除く
                                    foreach ( object SetFeatName in FeatNameList ) {
                                        if ( ( string )SetFeatName == swFeat.Name ) {
                                            exists = true;
                                        }
                                    }
                                }
                                else {
                                    exists = true;
                                }
                                if(exists){
                                    dic.Add( swDim.FullName, swDim.FullName );
                                    num ++;
                                    AllDimCount ++;
                                }
                            }
                        }
                        swDispDim = ( DisplayDimension )swFeat.GetNextDisplayDimension( swDispDim );
                    }
                }
                //サブフィーチャを取得する
                swSubFeat = ( Feature )swFeat.GetFirstSubFeature();
                // Sub-feature dimensions go through the same filters, and the selection test still
                // compares the parent feature's name, so selecting a feature also lists the
                // dimensions of its sub-features.
                while ( swSubFeat != null ) {
                    // 寸法を取得する
                    swSubDispDim = ( DisplayDimension )swSubFeat.GetFirstDisplayDimension();
                    if ( swSubDispDim != null ) {
                        //すべての寸法を確認する
                        while ( swSubDispDim != null ) {
                            swSubDim = swSubDispDim.GetDimension2( 0 );
                            if ( swSubDim != null && !dic.ContainsKey( swSubDim.FullName ) ) {
                                if ( Utility.HasString( swSubDim.FullName, "@" + FeatName + "@" ) || FeatName == "" ) {
                                    bool exists = false;
                                    if ( 0 < FeatNameList.Count ) {
                                        //リストからスケッチにあるだけのフィーチャ名を取得する　追加分から除く
                                        foreach ( object SetFeatName in FeatNameList ) {
                                            if ( ( string )SetFeatName == swFeat.Name ) {
                                                exists = true;
                                            }
                                        }
                                    }
                                    else {
                                        exists = true;
                                    }
                                    if ( exists ) {
                                        dic.Add( swSubDim.FullName, swSubDim.FullName );
                                        AllDimCount ++;
                                        num++;
                                    }
                                }
                            }
                            swSubDispDim = ( DisplayDimension )swSubFeat.GetNextDisplayDimension( swSubDispDim );
                        }
                    }
                    swSubFeat = ( Feature )swSubFeat.GetNextSubFeature();
                }
                // The count comes from the configuration shown at the time; SaveFirstFeatDim sizes
                // every column with it.
                swFeat = ( Feature )swFeat.GetNextFeature();
            }
            return AllDimCount;
        }

        /// <summary>
        /// 全てのコンフィグレーションについて
        /// モデルツリーから寸法の情報を取得する
        /// </summary>
        private void SaveFirstFeatDim( int AllDimCount, string[] AllConfigName, ref string[,] AllFeatName, ref string[,] AllDimName, ref double[,] AllDimVal, ref string[,] AllDimFullName, ref Dimension[,] AllDimObj, ref bool[,] AllFeatFlg, ref bool[,] AllSearchDispFlg, ref DisplayDimension[,] AllDisDimObj, ref int[,] AllDispDimType, ref bool[,] AllCheckedArc, ref int[,] AllDrivenState ) {
            //最初のフィーチャを取得する
            for ( int j = 0; j < AllConfigName.Length; j++ ) {
                // Values and suppression are read from whichever configuration is shown, so each
                // one is shown before its walk.
                swModel.ShowConfiguration2( AllConfigName[j] );
                // A fresh set of seen names per configuration, so every column is filled by the
                // same rules from row 0.
                Dictionary<string, string> dic = new Dictionary<string, string>();

                swFeat = ( Feature )swModel.FirstFeature();
                // The parameter is reused as the row counter. Row i must be the same dimension in
                // every column, which holds only while each configuration yields the same
                // dimensions in the same order, and no configuration may yield more rows than the
                // count the arrays were sized with.
                AllDimCount = 0;
                //ここが遅い
                //すべてのフィーチャを確認する
                while ( swFeat != null ) {

                    // 寸法を取得する
                    swDispDim = ( DisplayDimension )swFeat.GetFirstDisplayDimension();
                    if ( swDispDim != null ) {
                        //すべての寸法を確認する
                        while ( swDispDim != null ) {
                            swDim = swDispDim.GetDimension2( 0 );

                            if ( swDim != null && !dic.ContainsKey( swDim.FullName) ) {
                                if ( Utility.HasString( swDim.FullName, "@" + FeatName + "@" ) || FeatName == "" ) {
                                    bool exists = false;//フィーチャリストにフィーチャが１つ以上あったらtrue
                                    if(0 < FeatNameList.Count){
                                        //リストからスケッチにあるだけのフィーチャ名を取得する　追加分から除く
                                        foreach ( object SetFeatName in FeatNameList ) {
                                            if ( ( string )SetFeatName == swFeat.Name ) {
                                                exists = true;
                                            }
                                        }
                                    }else{
                                        exists = true;
                                    }
                                    if(exists){
                                        dic.Add( swDim.FullName, swDim.FullName );
                                        AllDimName[AllDimCount, j] = swDim.Name;
                                        AllDimVal[AllDimCount, j] = swDim.GetValue2( "" );
                                        AllFeatName[AllDimCount, j] = swFeat.Name;
                                        AllDimFullName[AllDimCount, j] = swDim.FullName;
                                        AllDimObj[AllDimCount, j] = ( Dimension )swDim;
                                        // Suppression is recorded per configuration; MakeDataGrid
                                        // hides these rows while the suppressed-features box is
                                        // unchecked, and SuppressCheck uses them to warn on Apply.
                                        AllFeatFlg[AllDimCount, j] = swFeat.IsSuppressed();
                                        // Every row starts visible to search; only btnSearch_Click
                                        // clears these flags, and only in Edit.
                                        AllSearchDispFlg[AllDimCount, j] = true;
                                        AllDisDimObj[AllDimCount, j] = ( DisplayDimension )swDispDim;
                                        AllDispDimType[AllDimCount, j] = ( int )swDispDim.Type2;
                                        // The arrow side is read for every dimension, though only
                                        // rows of display type 5 get an enabled check box in the
                                        // grid.
                                        AllCheckedArc[AllDimCount, j] = ( bool )swDispDim.DimensionToInside;
                                        AllDrivenState[AllDimCount, j] = ( int )swDim.DrivenState;
                                        AllDimCount++;
                                    }
                                }
                            }
                            swDispDim = ( DisplayDimension )swFeat.GetNextDisplayDimension( swDispDim );
                        }
                    }
                    //サブフィーチャを取得する
                    swSubFeat = ( Feature )swFeat.GetFirstSubFeature();
                    while ( swSubFeat != null ) {
                        // 寸法を取得する
                        swSubDispDim = ( DisplayDimension )swSubFeat.GetFirstDisplayDimension();
                        if ( swSubDispDim != null ) {
                            //すべての寸法を確認する
                            while ( swSubDispDim != null ) {
                                swSubDim = swSubDispDim.GetDimension2( 0 );
                                if ( swSubDim != null && !dic.ContainsKey( swSubDim.FullName ) ) {
                                    if ( Utility.HasString( swSubDim.FullName, "@" + FeatName + "@" ) || FeatName == "" ) {
                                        bool exists = false;
                                        if ( 0 < FeatNameList.Count ) {
                                            //リストからスケッチにあるだけのフィーチャ名を取得する　追加分から除く
                                            foreach ( object SetFeatName in FeatNameList ) {
                                                if ( ( string )SetFeatName == swFeat.Name ) {
                                                    exists = true;
                                                }
                                            }
                                        }
                                        else {
                                            exists = true;
                                        }
                                        if ( exists ) {
                                            dic.Add( swSubDim.FullName, swSubDim.FullName );
                                            AllDimName[AllDimCount, j] = swSubDim.Name;
                                            AllDimVal[AllDimCount, j] = swSubDim.GetValue2( "" );
                                            // Sub-feature rows record the sub-feature's own name
                                            // and suppression, while the selection test above used
                                            // the parent's name.
                                            AllFeatName[AllDimCount, j] = swSubFeat.Name;
                                            AllDimFullName[AllDimCount, j] = swSubDim.FullName;
                                            AllDimObj[AllDimCount, j] = ( Dimension )swSubDim;
                                            AllFeatFlg[AllDimCount, j] = swSubFeat.IsSuppressed();
                                            AllSearchDispFlg[AllDimCount, j] = true;
                                            AllDisDimObj[AllDimCount, j] = ( DisplayDimension )swSubDispDim;
                                            AllDispDimType[AllDimCount, j] = ( int )swSubDispDim.Type2;
                                            AllCheckedArc[AllDimCount, j] = ( bool )swSubDispDim.DimensionToInside;
                                            AllDrivenState[AllDimCount, j] = ( int )swSubDim.DrivenState;
                                            AllDimCount++;
                                        }
                                    }
                                }
                                swSubDispDim = ( DisplayDimension )swSubFeat.GetNextDisplayDimension( swSubDispDim );
                            }
                        }
                        swSubFeat = ( Feature )swSubFeat.GetNextSubFeature();
                    }
                    swFeat = ( Feature )swFeat.GetNextFeature();
                }
            }
            // The combo box's configuration is shown again after the loop, so the model ends on
            // the configuration the grid shows.
            swModel.ShowConfiguration2( cmbConfigName.Text );
        }
        /// <summary>
        /// モデルツリーから寸法と
        /// フィーチャを取得する
        /// </summary>
        private void GetFeatDim( int AllFeatCount, int AllDimCount, ref string[] AllFeatName, ref string[] AllDimName, ref double[] AllDimVal, ref string[] AllDimFullName, ref Dimension[] AllDimObj, ref bool[] AllFeatFlg, ref int[] AllDispDimType, ref bool[] AllCheckedArc, ref int[] AllDrvenState ) {
            // Walks only the configuration currently shown, with the same filters and order as
            // SaveFirstFeatDim, into one-dimensional arrays for the first grid.
            Dictionary<string, string> dic = new Dictionary<string, string>();
            //最初のフィーチャを取得する
            swFeat = ( Feature )swModel.FirstFeature();
            // Both counters are value parameters reset here; they rise together, so every array is
            // indexed by the same row number.
            AllFeatCount = 0;
            AllDimCount = 0;
            //すべてのフィーチャを確認する
            while ( swFeat != null ) {

                // 寸法を取得する
                swDispDim = ( DisplayDimension )swFeat.GetFirstDisplayDimension();
                if ( swDispDim != null ) {
                    //すべての寸法を確認する
                    while ( swDispDim != null ) {
                        swDim = swDispDim.GetDimension2( 0 );

                        if ( swDim != null && !dic.ContainsKey( swDim.FullName) ) {
                            if ( Utility.HasString( swDim.FullName, "@" + FeatName + "@" ) || FeatName == "" ) {
                                bool exists = false;//フィーチャリストにフィーチャが１つ以上あったらtrue
                                if(0 < FeatNameList.Count){
                                    //リストからスケッチにあるだけのフィーチャ名を取得する　追加分から除く
                                    foreach ( object SetFeatName in FeatNameList ) {
                                        if ( ( string )SetFeatName == swFeat.Name ) {
                                            exists = true;
                                        }
                                    }
                                }else{
                                    exists = true;
                                }
                                if(exists){
                                    dic.Add( swDim.FullName, swDim.FullName );
                                    AllDimName[AllDimCount] = swDim.Name;
                                    AllDimVal[AllDimCount] = swDim.GetValue2( "" );
                                    AllFeatName[AllFeatCount] = swFeat.Name;
                                    AllDimFullName[AllFeatCount] = swDim.FullName;
                                    AllDimObj[AllFeatCount] = ( Dimension )swDim;
                                    AllFeatFlg[AllFeatCount] = swFeat.IsSuppressed();
                                    AllCheckedArc[AllFeatCount] = ( bool )swDispDim.DimensionToInside;
                                    AllDispDimType[AllFeatCount] = ( int )swDispDim.Type2;
                                    AllDrvenState[AllFeatCount] = ( int )swDim.DrivenState;
                                    AllFeatCount++;
                                    AllDimCount++;
                                }
                            }
                        }
                        swDispDim = ( DisplayDimension )swFeat.GetNextDisplayDimension( swDispDim );
                    }
                }
                //サブフィーチャを取得する
                swSubFeat = ( Feature )swFeat.GetFirstSubFeature();
                while ( swSubFeat != null ) {

                    // 寸法を取得する
                    swSubDispDim = ( DisplayDimension )swSubFeat.GetFirstDisplayDimension();
                    if ( swSubDispDim != null ) {
                        //すべての寸法を確認する
                        while ( swSubDispDim != null ) {
                            swSubDim = swSubDispDim.GetDimension2( 0 );

                            if ( swSubDim != null && !dic.ContainsKey( swSubDim.FullName) ) {
                                if ( Utility.HasString( swSubDim.FullName, "@" + FeatName + "@" ) || FeatName == "" ) {
                                    bool exists = false;
                                    if(0 < FeatNameList.Count){
                                        //リストからスケッチにあるだけのフィーチャ名を取得する　追加分から除く
                                        foreach ( object SetFeatName in FeatNameList ) {
                                            if ( ( string )SetFeatName == swFeat.Name ) {
                                                exists = true;
                                            }
                                        }
                                    }else{
                                        exists = true;
                                    }
                                    if(exists){
                                        dic.Add( swSubDim.FullName, swSubDim.FullName );
                                        AllDimName[AllDimCount] = swSubDim.Name;
                                        AllDimVal[AllDimCount] = swSubDim.GetValue2( "" );
                                        AllFeatName[AllFeatCount] = swSubFeat.Name;
                                        AllDimFullName[AllFeatCount] = swSubDim.FullName;
                                        AllDimObj[AllFeatCount] = ( Dimension )swSubDim;
                                        AllFeatFlg[AllFeatCount] = swSubFeat.IsSuppressed();
                                        AllCheckedArc[AllFeatCount] = ( bool )swSubDispDim.DimensionToInside;
                                        AllDispDimType[AllFeatCount] = ( int )swSubDispDim.Type2;
                                        AllDrvenState[AllFeatCount] = ( int )swSubDim.DrivenState;
                                        AllDimCount++;
                                        AllFeatCount++;
                                    }
                                }
                            }
                            swSubDispDim = ( DisplayDimension )swSubFeat.GetNextDisplayDimension( swSubDispDim );
                        }
                    }
                    swSubFeat = ( Feature )swSubFeat.GetNextSubFeature();
                }
                swFeat = ( Feature )swFeat.GetNextFeature();
            }
        }

        /// <summary>
        /// 取得データをデータグリッドに格納する
        /// </summary>
        private void MakeDataGrid( string[] AllFeatName, string[] AllDimName, double[] AllDimVal, bool[] AllFeatFlg, bool[] AllSearchDispFlg, int[] AllDispDimType, bool[] AllCheckedArc, int[] AllDrivenState ) {
            // Setting RowCount adds or removes rows so the grid has exactly one per entry; each
            // call then rewrites every cell, style and visibility.
            dataGridView1.RowCount = AllFeatName.Length;
            Col = 0;
            Row = 0;
            Row = 0;
            while ( Row < AllFeatName.Length ) {
                dataGridView1[0, Row].Value = AllDimName[Row];
                dataGridView1[1, Row].Value = AllFeatName[Row];
                dataGridView1[2, Row].Value = AllDimVal[Row];
                // Rows of suppressed features show only while the box is checked.
                if ( AllFeatFlg[Row] && !chkFeatureControl.Checked ) {
                    dataGridView1.Rows[Row].Visible = false;
                } else {
                    dataGridView1.Rows[Row].Visible = true;
                }

                // The search flag can hide a row the rule above shows, but never shows a row that
                // rule hid.
                if ( !AllSearchDispFlg[Row] ) {
                    dataGridView1.Rows[Row].Visible = false;
                }

                // The value cell is editable only where the driven state is 2; any other state
                // makes it read-only and gray, and each redraw sets this again.
                if ( AllDrivenState[Row] != 2 ) {
                    dataGridView1[2, Row].ReadOnly = true;
                    dataGridView1[2, Row].Style.BackColor = Color.LightGray;
                } else {
                    dataGridView1[2, Row].ReadOnly = false;
                    dataGridView1[2, Row].Style.BackColor = Color.White;
                }

                // Column 3 is the disable-capable check box column created in InitializeComponent,
                // so its cells can be cast to DataGridViewDisableCheckBoxCell.
                DataGridViewDisableCheckBoxCell check = ( DataGridViewDisableCheckBoxCell )dataGridView1[3, Row];
                // Only display type 5 gets an enabled box holding its arrow side; every other row
                // gets a disabled box holding false, so each cell always holds a bool.
                if ( AllDispDimType[Row] == 5 ) {//円弧寸法

                    check.Enabled = true;
                    check.Value = AllCheckedArc[Row];
                } else {
                    check.Enabled = false;
                    check.Value = false;
                }
                Row++;
            }
        }
        /// <summary>
        /// ロード時に全ての寸法、フィーチャを取得する
        /// </summary>
        private void EditVariable_Load( object sender, EventArgs e ) {
            int AllFeatCountSave;

            SelectionMgr swSelMgr;
            Feature swOpenedSketch;

            // swModel.GetType is the SolidWorks document type code, not object.GetType; a document
            // that is not a part shows an error and closes the form before anything is read.
            swModel = ( ModelDoc2 )swApp.ActiveDoc;
            if ( swModel.GetType() != ( int )swDocumentTypes_e.swDocPART ) {
                Message.ShowErrorMessage( DLL_NAME, Properties.Resources.MSG_001 );
                this.Close();
                return;
            }

            // An open sketch narrows the listing to that sketch's dimensions through FeatName.
            swOpenedSketch = ( Feature )swModel.GetActiveSketch2();
            if ( swOpenedSketch != null ) // オープン状態のスケッチがある場合
            {
                //スケッチを取得、スケッチ名（フィーチャ名）を比較文字列に格納する
                FeatName = swOpenedSketch.Name;
            } else {
                FeatName = "";
            }

            swSelMgr = ( SelectionMgr )swModel.SelectionManager;

            //コンポーネントの選択数繰り返し(スケッチとフィーチャを選択する)
            for ( int i = 0; i < swSelMgr.GetSelectedObjectCount2( -1 ); i++ ) {
                // Selection manager indices start at 1, hence i + 1; only sketches and body
                // features are collected, and the local swFeat here hides the field of the same
                // name.
                if ( swSelMgr.GetSelectedObjectType3( i + 1, -1 ) == ( int )swSelectType_e.swSelSKETCHES || swSelMgr.GetSelectedObjectType3( i + 1, -1 ) == ( int )swSelectType_e.swSelBODYFEATURES ) {

                    Feature swFeat = ( Feature )swSelMgr.GetSelectedObject6( i + 1, -1 );
                    FeatNameList.Add( swFeat.Name );
                }
            }

            PartDoc swPart = ( PartDoc )swModel;
            // Return stays disabled until an apply has filled the Ret arrays it writes back.
            btnReturn.Enabled = false;
            AllConfigName = GetAllConfigName();
            cmbConfigCreate();//Config名を取得
            // Counted after cmbConfigCreate, from whichever configuration is shown then; this
            // count sizes every array and the grid.
            AllDimCountSave = SaveFirstFeatCount();

            AllFeatCountSave = SaveFirstFeatCount();
            // Every Save and Edit array is rows by configurations: 12 dimensions and 3
            // configurations give 36 cells each.
            AllFeatNameSave = new string[AllDimCountSave, AllConfigName.Length];
            AllDimNameSave = new string[AllDimCountSave, AllConfigName.Length];
            AllDimValSave = new double[AllDimCountSave, AllConfigName.Length];
            AllDimFullNameSave = new string[AllDimCountSave, AllConfigName.Length];
            AllDimObjSave = new Dimension[AllDimCountSave, AllConfigName.Length];
            AllFeatFlgSave = new bool[AllDimCountSave, AllConfigName.Length];
            AllSearchDispFlgSave = new bool[AllDimCountSave, AllConfigName.Length];
            AllDisDimObjSave = new DisplayDimension[AllDimCountSave, AllConfigName.Length];
            AllCheckedArcSave = new bool[AllDimCountSave, AllConfigName.Length];
            AllDispDimTypeSave = new int[AllDimCountSave, AllConfigName.Length];
            AllDrivenStateSave = new int[AllDimCountSave, AllConfigName.Length];

            AllFeatNameEdit = new string[AllDimCountSave, AllConfigName.Length];
            AllDimNameEdit = new string[AllDimCountSave, AllConfigName.Length];
            AllDimValEdit = new double[AllDimCountSave, AllConfigName.Length];
            AllDimFullNameEdit = new string[AllDimCountSave, AllConfigName.Length];
            AllFeatFlgEdit = new bool[AllDimCountSave, AllConfigName.Length];
            AllSearchDispFlgEdit = new bool[AllDimCountSave, AllConfigName.Length];
            AllCheckedArcEdit = new bool[AllDimCountSave, AllConfigName.Length];
            AllDispDimTypeEdit = new int[AllDimCountSave, AllConfigName.Length];
            AllDrivenStateEdit = new int[AllDimCountSave, AllConfigName.Length];

            // Reads every configuration into the Save arrays; it ends by showing the combo box's
            // configuration again.
            SaveFirstFeatDim( AllDimCountSave, AllConfigName, ref AllFeatNameSave, ref AllDimNameSave, ref AllDimValSave, ref AllDimFullNameSave, ref AllDimObjSave, ref AllFeatFlgSave, ref AllSearchDispFlgSave, ref AllDisDimObjSave, ref AllDispDimTypeSave, ref AllCheckedArcSave, ref AllDrivenStateSave );
            FirstFlg = true;

            // Edit starts as a copy of Save, so configurations the user never opens write back
            // their own values on Apply; Clone gives new arrays, so later edits leave Save
            // untouched.
            AllDimValEdit = ( double[,] )AllDimValSave.Clone();
            AllDimNameEdit = ( string[,] )AllDimNameSave.Clone();
            AllFeatNameEdit = ( string[,] )AllFeatNameSave.Clone();
            AllDimFullNameEdit = ( string[,] )AllDimFullNameSave.Clone();
            AllFeatFlgEdit = ( bool[,] )AllFeatFlgSave.Clone();
            AllSearchDispFlgEdit = ( bool[,] )AllSearchDispFlgSave.Clone();
            AllCheckedArcEdit = ( bool[,] )AllCheckedArcSave.Clone();
            AllDispDimTypeEdit = ( int[,] )AllDispDimTypeSave.Clone();
            AllDrivenStateEdit = ( int[,] )AllDrivenStateSave.Clone();

            SaveFirstFeatCount();

            string[] AllFeatName = new string[AllDimCountSave];
            string[] AllDimName = new string[AllDimCountSave];
            double[] AllDimVal = new double[AllDimCountSave];
            string[] AllDimFullName = new string[AllDimCountSave];
            Dimension[] AllDimObj = new Dimension[AllDimCountSave];
            bool[] AllFeatFlg = new bool[AllDimCountSave];
            bool[] AllSearchDispFlg = new bool[AllDimCountSave];
            bool[] AllChechedArc=new bool[AllDimCountSave];
            int[] AllDispDimType = new int[AllDimCountSave];
            int[] AllDrvenState = new int[AllDimCountSave];

            // The first grid shows every row to search; GetFeatDim does not fill these flags.
            for(int c=0;c<AllDimCountSave;c++){
                AllSearchDispFlg[c] = true;
            }

            // The first grid is read straight from the shown configuration of the model rather
            // than from Edit.
            GetFeatDim( AllFeatCountSave, AllDimCountSave, ref AllFeatName, ref AllDimName, ref AllDimVal, ref AllDimFullName, ref AllDimObj, ref AllFeatFlg, ref AllDispDimType, ref AllChechedArc, ref AllDrvenState );
            MakeDataGrid( AllFeatName, AllDimName, AllDimVal, AllFeatFlg, AllSearchDispFlg, AllDispDimType, AllChechedArc, AllDrvenState );
        }

        /// <summary>
        /// キャンセルボタン
        /// </summary>
        private void btnCansel_Click( object sender, EventArgs e ) {
            // Closes without writing; whatever Apply already wrote stays in the model.
            this.Close();
        }

        /// <summary>
        /// コンフィグレーションを切替えた時の処理
        /// </summary>
        private void cmbConfigName_SelectedIndexChanged( object sender, EventArgs e ) {

            // A call caused by putting the old configuration back after a rejected grid only
            // clears the flag.
            if ( ReturnFlg ) {
                ReturnFlg = false;
                return;
            }
            // The grid is validated before it is stored; on failure the selection goes back to
            // ActConfName.
            if ( GridCheck() == 0 ) {
                int AllFeatCount;
                int index = 0;
                string AllDimNameCh;
                string AllFeatNameCh;
                double AllDimValCh;

                // index is found by name for the configuration the grid still shows; it stays 0 if
                // no name matches.
                for ( int i = 0; i < AllConfigName.Length; i++ ) {
                    if ( AllConfigName[i] == ActConfName ) {
                        index = i;
                    }
                }
                Col = 0;
                Row = 0;
                // The grid is stored into the old configuration's Edit column before the switch,
                // arrow boxes included; grid row i is Edit row i, hidden rows included.
                if ( FirstFlg ) {
                    for ( int i = 0; i < AllDimCountSave; i++ ) {
                        AllDimNameCh = dataGridView1.Rows[Col].Cells[0].Value.ToString();
                        AllFeatNameCh = dataGridView1.Rows[Col].Cells[1].Value.ToString();
                        // GridCheck has just parsed every value, so this parse succeeds.
                        double.TryParse( dataGridView1.Rows[Col].Cells[2].Value.ToString(), out AllDimValCh );
                        AllDimNameEdit[i, index] = AllDimNameCh;
                        AllFeatNameEdit[i, index] = AllFeatNameCh;
                        AllDimValEdit[i, index] = AllDimValCh;
                        // The cast holds because MakeDataGrid puts true or false into every box,
                        // disabled ones included.
                        AllCheckedArcEdit[i, index] = (bool)dataGridView1.Rows[Col].Cells[3].Value;
                        Col++;
                    }
                }

                index = 0;
                // The model shows and rebuilds the new configuration, and only then does
                // ActConfName move to it; doing this before the copy above would store the old
                // grid into the new configuration's column.
                swModel.ShowConfiguration2( cmbConfigName.Text );

                swModel.ForceRebuild3( false );
                ActConfName = cmbConfigName.Text;

                for ( int i = 0; i < AllConfigName.Length; i++ ) {
                    if ( AllConfigName[i] == cmbConfigName.Text ) {
                        index = i;
                    }
                }

                AllFeatCount = AllDimCountSave;
                string[] AllFeatName = new string[AllDimCountSave];
                string[] AllDimName = new string[AllFeatCount];
                double[] AllDimVal = new double[AllFeatCount];
                string[] AllDimFullName = new string[AllFeatCount];
                bool[] AllFeatFlg = new bool[AllFeatCount];
                bool[] AllSearchDispFlg = new bool[AllFeatCount];
                bool[] AllCheckedArc = new bool[AllFeatCount];
                int[] AllDispDimType = new int[AllFeatCount];
                int[] AllDrivenState = new int[AllFeatCount];

                // The grid is redrawn from the new configuration's Edit column, so edits and the
                // search filter made earlier in that configuration come back.
                for ( int i = 0; i < AllDimCountSave; i++ ) {
                    AllDimName[i] = AllDimNameEdit[i, index];
                    AllDimVal[i] = AllDimValEdit[i, index];
                    AllFeatName[i] = AllFeatNameEdit[i, index];
                    AllDimFullName[i] = AllDimFullNameEdit[i, index];
                    AllFeatFlg[i] = AllFeatFlgEdit[i, index];
                    AllSearchDispFlg[i] = AllSearchDispFlgEdit[i, index];
                    AllCheckedArc[i] = AllCheckedArcEdit[i, index];
                    AllDispDimType[i] = AllDispDimTypeEdit[i, index];
                    AllDrivenState[i] = AllDrivenStateEdit[i, index];
                }
                MakeDataGrid( AllFeatName, AllDimName, AllDimVal, AllFeatFlg, AllSearchDispFlg, AllDispDimType, AllCheckedArc, AllDrivenState );
                if ( FirstFlg ) {
                    // The stored Dimension and DisplayDimension objects for the new column are
                    // taken again from the model now showing that configuration; GridCheck reads
                    // their types.
                    ReGetDispDim( index, ref AllDimObjSave, ref AllDisDimObjSave );
                }
            }else{
                // Setting Text back fires this handler again, where the ReturnFlg set by GridCheck
                // makes it return at once.
                cmbConfigName.Text = ActConfName;
            }
        }

        /// <summary>
        /// 表示制御のチェックを変更した時の処理
        /// </summary>
        private void chkFeatureControl_CheckedChanged( object sender, EventArgs e ) {
            // A call caused by putting the box back after a rejected grid only clears the flag.
            if ( ReturnFlg ) {
                ReturnFlg = false;
                return;
            }
            // Unlike a configuration switch, the grid is stored without the arrow boxes and
            // redrawn for the same configuration, so what changes is whether suppressed rows show.
            if ( GridCheck() == 0 ) {
                int AllFeatCount;
                int index = 0;
                string AllDimNameCh;
                string AllFeatNameCh;
                double AllDimValCh;

                for ( int i = 0; i < AllConfigName.Length; i++ ) {
                    if ( AllConfigName[i] == ActConfName ) {
                        index = i;
                    }
                }
                Col = 0;
                Row = 0;
                if ( FirstFlg ) {
                    for ( int i = 0; i < AllDimCountSave; i++ ) {
                        AllDimNameCh = dataGridView1.Rows[Col].Cells[0].Value.ToString();
                        AllFeatNameCh = dataGridView1.Rows[Col].Cells[1].Value.ToString();
                        double.TryParse( dataGridView1.Rows[Col].Cells[2].Value.ToString(), out AllDimValCh );
                        AllDimNameEdit[i, index] = AllDimNameCh;
                        AllFeatNameEdit[i, index] = AllFeatNameCh;
                        AllDimValEdit[i, index] = AllDimValCh;
                        Col++;
                    }
                }

                AllFeatCount = AllDimCountSave;
                string[] AllFeatName = new string[AllDimCountSave];
                string[] AllDimName = new string[AllFeatCount];
                double[] AllDimVal = new double[AllFeatCount];
                string[] AllDimFullName = new string[AllFeatCount];
                bool[] AllFeatFlg = new bool[AllFeatCount];
                bool[] AllSearchDispFlg = new bool[AllFeatCount];
                bool[] AllCheckedArc = new bool[AllFeatCount];
                int[] AllDispDimType = new int[AllFeatCount];
                int[] AllDrivenState = new int[AllFeatCount];

                for ( int i = 0; i < AllDimCountSave; i++ ) {
                    AllDimName[i] = AllDimNameEdit[i, index];
                    AllDimVal[i] = AllDimValEdit[i, index];
                    AllFeatName[i] = AllFeatNameEdit[i, index];
                    AllDimFullName[i] = AllDimFullNameEdit[i, index];
                    AllFeatFlg[i] = AllFeatFlgEdit[i, index];
                    AllSearchDispFlg[i] = AllSearchDispFlgEdit[i, index];
                    AllDispDimType[i] = AllDispDimTypeEdit[i, index];
                    AllCheckedArc[i] = AllCheckedArcEdit[i, index];
                    AllDrivenState[i] = AllDrivenStateEdit[i, index];
                }
                MakeDataGrid( AllFeatName, AllDimName, AllDimVal, AllFeatFlg, AllSearchDispFlg, AllDispDimType, AllCheckedArc, AllDrivenState );
            }else{
                // On a rejected grid the box is set back to its previous state; that change fires
                // this handler again, which the ReturnFlg set by GridCheck turns into a return.
                if ( chkFeatureControl.Checked ) {
                        chkFeatureControl.Checked = false;
                } else {
                        chkFeatureControl.Checked = true;
                        return;
                }
            }
        }

        /// <summary>
        /// 検索ボタン
        /// </summary>
        private void btnSearch_Click( object sender, EventArgs e ) {
            if ( GridCheck() == 0 ) {
                // GridCheck has already cleared the flag on success; it is cleared again here.
                ReturnFlg = false;
                int AllFeatCount;
                int index = 0;
                string AllDimNameCh;
                string AllFeatNameCh;
                double AllDimValCh;

                string SearchStr = txtSearchStr.Text;

                // The configuration is found here from the combo box text, which equals
                // ActConfName after any accepted switch.
                for ( int i = 0; i < AllConfigName.Length; i++ ) {
                    if ( AllConfigName[i] == cmbConfigName.Text ) {
                        index = i;
                    }
                }

                // The grid is stored into Edit first, so the search matches names as typed and the
                // redraw keeps unapplied edits.
                for ( int i = 0; i < AllDimCountSave; i++ ) {
                    AllDimNameCh = dataGridView1.Rows[i].Cells[0].Value.ToString();
                    AllFeatNameCh = dataGridView1.Rows[i].Cells[1].Value.ToString();
                    double.TryParse( dataGridView1.Rows[i].Cells[2].Value.ToString(), out AllDimValCh );
                    AllDimNameEdit[i, index] = AllDimNameCh;
                    AllFeatNameEdit[i, index] = AllFeatNameCh;
                    AllDimValEdit[i, index] = AllDimValCh;
                }

                // Patterns match the dimension name only. Agree shows the matching rows and hides
                // the rest; Disagree shows only rows that do not match.
                if ( SearchStr.IndexOf( "*" ) >= 0 ) {
                    // A lone '*' shows every row, or with Disagree hides every row.
                    if ( SearchStr == "*" ) {
                        if ( rdbAgree.Checked ) {
                            for ( int i = 0; i < AllDimCountSave; i++ ) {
                                AllSearchDispFlgEdit[i, index] = true;
                            }
                        } else {
                            for ( int i = 0; i < AllDimCountSave; i++ ) {
                                AllSearchDispFlgEdit[i, index] = false;
                            }
                        }
                    } else if ( SearchStr.StartsWith( "*" ) && SearchStr.EndsWith( "*" ) ) {
                        if ( rdbAgree.Checked ) {
                            // For "*D1*" the text becomes "D1" and names containing it match; "**"
                            // becomes empty, which every name contains.
                            SearchStr = SearchStr.Substring( 1, SearchStr.Length - 2 );
                            for ( int i = 0; i < AllDimCountSave; i++ ) {
                                if ( AllDimNameEdit[i, index].IndexOf( SearchStr ) >= 0 ) {
                                    AllSearchDispFlgEdit[i, index] = true;
                                } else {
                                    AllSearchDispFlgEdit[i, index] = false;
                                }
                            }
                        } else {
                            SearchStr = SearchStr.Substring( 1, SearchStr.Length - 2 );
                            for ( int i = 0; i < AllDimCountSave; i++ ) {
                                if ( AllDimNameEdit[i, index].IndexOf( SearchStr ) < 0 ) {
                                    AllSearchDispFlgEdit[i, index] = true;
                                } else {
                                    AllSearchDispFlgEdit[i, index] = false;
                                }
                            }
                        }
                    } else if ( SearchStr.EndsWith( "*" ) ) {
                        if ( rdbAgree.Checked ) {
                            // For "D*" the text becomes "D" and names starting with "D" match.
                            SearchStr = SearchStr.Substring( 0, SearchStr.Length - 1 );
                            for ( int i = 0; i < AllDimCountSave; i++ ) {
                                if ( AllDimNameEdit[i, index].StartsWith( SearchStr ) ) {
                                    AllSearchDispFlgEdit[i, index] = true;
                                } else {
                                    AllSearchDispFlgEdit[i, index] = false;
                                }
                            }
                        } else {
                            SearchStr = SearchStr.Substring( 0, SearchStr.Length - 1 );
                            for ( int i = 0; i < AllDimCountSave; i++ ) {
                                if ( AllDimNameEdit[i, index].StartsWith( SearchStr ) ) {
                                    AllSearchDispFlgEdit[i, index] = false;
                                } else {
                                    AllSearchDispFlgEdit[i, index] = true;
                                }
                            }
                        }
                    } else {
                        if ( rdbAgree.Checked ) {
                            // Any other text containing '*' loses its first character and is
                            // matched at the end of the name: "*mm" matches names ending in "mm".
                            SearchStr = SearchStr.Substring( 1 );
                            for ( int i = 0; i < AllDimCountSave; i++ ) {
                                if ( AllDimNameEdit[i, index].EndsWith( SearchStr ) ) {
                                    AllSearchDispFlgEdit[i, index] = true;
                                } else {
                                    AllSearchDispFlgEdit[i, index] = false;
                                }
                            }
                        } else {
                            SearchStr = SearchStr.Substring( 1 );
                            for ( int i = 0; i < AllDimCountSave; i++ ) {
                                if ( AllDimNameEdit[i, index].EndsWith( SearchStr ) ) {
                                    AllSearchDispFlgEdit[i, index] = false;
                                } else {
                                    AllSearchDispFlgEdit[i, index] = true;
                                }
                            }
                        }
                    }
                } else {
                    // Without '*' the whole name must equal the text; an empty search box also
                    // takes this branch.
                    if ( rdbAgree.Checked ) {
                        for ( int i = 0; i < AllDimCountSave; i++ ) {
                            if ( AllDimNameEdit[i, index] == SearchStr ) {
                                AllSearchDispFlgEdit[i, index] = true;
                            } else {
                                AllSearchDispFlgEdit[i, index] = false;
                            }
                        }
                    } else {
                        for ( int i = 0; i < AllDimCountSave; i++ ) {
                            if ( AllDimNameEdit[i, index] != SearchStr ) {
                                AllSearchDispFlgEdit[i, index] = true;
                            } else {
                                AllSearchDispFlgEdit[i, index] = false;
                            }
                        }
                    }
                }

                AllFeatCount = AllDimCountSave;
                string[] AllFeatName = new string[AllDimCountSave];
                string[] AllDimName = new string[AllFeatCount];
                double[] AllDimVal = new double[AllFeatCount];
                string[] AllDimFullName = new string[AllFeatCount];
                bool[] AllFeatFlg = new bool[AllFeatCount];
                bool[] AllSearchDispFlg = new bool[AllFeatCount];
                bool[] AllCheckedArc = new bool[AllFeatCount];
                int[] AllDispDimType = new int[AllFeatCount];
                int[] AllDrivenState = new int[AllFeatCount];

                // Filters are stored per configuration in Edit, so a later switch back to this
                // configuration restores them until something replaces the flags.
                for ( int i = 0; i < AllDimCountSave; i++ ) {
                    AllDimName[i] = AllDimNameEdit[i, index];
                    AllDimVal[i] = AllDimValEdit[i, index];
                    AllFeatName[i] = AllFeatNameEdit[i, index];
                    AllDimFullName[i] = AllDimFullNameEdit[i, index];
                    AllFeatFlg[i] = AllFeatFlgEdit[i, index];
                    AllSearchDispFlg[i] = AllSearchDispFlgEdit[i, index];
                    AllCheckedArc[i] = AllCheckedArcEdit[i, index];
                    AllDispDimType[i] = AllDispDimTypeEdit[i, index];
                    AllDrivenState[i] = AllDrivenStateEdit[i, index];
                }
                MakeDataGrid( AllFeatName, AllDimName, AllDimVal, AllFeatFlg, AllSearchDispFlg, AllDispDimType, AllCheckedArc, AllDrivenState );
            }
            // No control is put back after a refused search, so the flag GridCheck set is cleared.
            ReturnFlg = false;
        }
        /// <summary>
        /// グリッドに入力されているフィーチャ名が重複していないか確認
        /// 入力が空白でないかの確認
        /// </summary>
        private int GridCheck() {
            // Checks every row, hidden ones included, in this order: missing name or value, value
            // not a number or outside 0.0001 to 500000, a name repeated within one feature, then
            // ranges by dimension type. The first failure shows a message, puts the cell's last
            // stored Edit entry back, sets ReturnFlg and returns 1; success clears ReturnFlg and
            // returns 0.
            int index = 0;
            string AllDimNameAr;
            string AllFeatNameAr;
            double AllDimValAr;

            // index is the configuration the grid shows, used to restore cells from Edit.
            for ( int i = 0; i < AllConfigName.Length; i++ ) {
                if ( AllConfigName[i] == ActConfName ) {
                    index = i;
                }
            }

            for ( int i = 0; i < AllDimCountSave; i++ ) {
                if ( dataGridView1.Rows[i].Cells[0].Value == null ) {
                    Message.ShowErrorMessage( DLL_NAME, Properties.Resources.MSG_002 );
                    dataGridView1.Rows[i].Cells[0].Value = AllDimNameEdit[i, index];
                    ReturnFlg = true;
                    return 1;
                }
                if ( dataGridView1.Rows[i].Cells[2].Value == null ) {
                    Message.ShowErrorMessage( DLL_NAME, Properties.Resources.MSG_003 );
                    dataGridView1.Rows[i].Cells[2].Value = AllDimValEdit[i, index];
                    ReturnFlg = true;
                    return 1;
                }
            }

            for ( int i = 0; i < AllDimCountSave; i++ ) {
                // double.TryParse without a format provider follows the current culture's number
                // format.
                if ( !double.TryParse( dataGridView1.Rows[i].Cells[2].Value.ToString(), out AllDimValAr ) ) {
                    Message.ShowErrorMessage( DLL_NAME, Properties.Resources.MSG_004 );
                    dataGridView1.Rows[i].Cells[2].Value = AllDimValEdit[i, index];
                    ReturnFlg = true;
                    return 1;
                }
                // This range applies to every value, so an angle must also be at least 0.0001.
                if ( AllDimValAr < 0.0001 || AllDimValAr > 500000 ) {
                    Message.ShowErrorMessage( DLL_NAME, Properties.Resources.MSG_004 );
                    dataGridView1.Rows[i].Cells[2].Value = AllDimValEdit[i, index];
                    ReturnFlg = true;
                    return 1;
                }
            }

            //重複チェック処理
            for ( int i = 0; i < AllDimCountSave; i++ ) {
                AllDimNameAr = dataGridView1.Rows[i].Cells[0].Value.ToString();
                AllFeatNameAr = dataGridView1.Rows[i].Cells[1].Value.ToString();
                double.TryParse( dataGridView1.Rows[i].Cells[2].Value.ToString(), out AllDimValAr );
                // Only pairs with equal name and equal feature name clash; the later row of the
                // pair gets its stored name back.
                for ( int j = i + 1; j < AllDimCountSave; j++ ) {
                    if ( dataGridView1.Rows[j].Cells[0].Value.ToString() == AllDimNameAr && dataGridView1.Rows[j].Cells[1].Value.ToString() == AllFeatNameAr ) {
                        Message.ShowErrorMessage( DLL_NAME, Properties.Resources.MSG_005 );
                        dataGridView1.Rows[j].Cells[0].Value = AllDimNameEdit[j, index];
                        ReturnFlg = true;
                        return 1;
                    }
                }
            }
            for ( int i = 0; i < AllDimCountSave; i++ ) {
                // DisplayDimension.GetType returns the SolidWorks dimension type code, not the
                // .NET type; the objects are those of the shown configuration's column.
                if ( AllDisDimObjSave[i, index].GetType() == ( int )swDimensionType_e.swAngularDimension ) {//角度寸法
                    double.TryParse( dataGridView1.Rows[i].Cells[2].Value.ToString(), out AllDimValAr );
                    // Angles must lie within 0 to 360.
                    if ( AllDimValAr < 0 || AllDimValAr > 360 ) {
                        Message.ShowErrorMessage( DLL_NAME, Properties.Resources.MSG_004 );
                        dataGridView1.Rows[i].Cells[2].Value = AllDimValEdit[i, index];
                        ReturnFlg = true;
                        return 1;
                    }
                } else if ( AllDisDimObjSave[i, index].GetType() == ( int )swDimensionType_e.swScalarDimension ) {//スカラー寸法
                    double.TryParse( dataGridView1.Rows[i].Cells[2].Value.ToString(), out AllDimValAr );
                    // Scalar values must be whole numbers from 1 to 1000: 2.5 fails because 2.5
                    // minus its floor is 0.5, while 3 passes.
                    if ( AllDimValAr < 1 || AllDimValAr > 1000 || (AllDimValAr - Math.Floor( AllDimValAr )) != 0 ) {
                        Message.ShowErrorMessage( DLL_NAME, Properties.Resources.MSG_004 );
                        dataGridView1.Rows[i].Cells[2].Value = AllDimValEdit[i, index];
                        ReturnFlg = true;
                        return 1;
                    }
                }
            }
            ReturnFlg = false;
            return 0;
        }

        /// <summary>
        /// 抑制されたフィーチャの寸法を変更したか確認
        /// </summary>
        private int SuppressCheck() {
            // Returns 1 if any dimension of a suppressed feature, in any configuration, has an
            // Edit name or value that differs from Save, else 0; arrow side changes are not
            // compared.
            int Count = 0;
            for ( int i = 0; i < AllDimCountSave; i++ ) {
                for ( int j = 0; j < AllConfigName.Length; j++ ) {
                    if ( AllFeatFlgEdit[i, j] == true ) {
                        if ( AllDimValEdit[i, j] != AllDimValSave[i, j] || AllDimNameEdit[i, j] != AllDimNameSave[i, j] ) {
                            Count = 1;
                        }
                    }
                }
            }
            return Count;
        }

        /// <summary>
        /// 反映ボタン
        /// </summary>
        private void btnRef_Click( object sender, EventArgs e ) {
            // After validation the grid goes into Edit, and then Edit is written to the model for
            // every configuration, not only the shown one.
            if ( GridCheck() == 0 ) {
                int AllFeatCount;
                int index = 0;
                string AllDimNameCh;
                string AllFeatNameCh;
                double AllDimValCh;

                //dataGridViewをallDimValEditに格納する
                for ( int i = 0; i < AllConfigName.Length; i++ ) {
                    if ( AllConfigName[i] == ActConfName ) {
                        index = i;
                    }
                }
                Col = 0;
                Row = 0;

                if ( FirstFlg ) {
                    for ( int i = 0; i < AllDimCountSave; i++ ) {
                        AllDimNameCh = dataGridView1.Rows[Col].Cells[0].Value.ToString();
                        AllFeatNameCh = dataGridView1.Rows[Col].Cells[1].Value.ToString();
                        double.TryParse( dataGridView1.Rows[Col].Cells[2].Value.ToString(), out AllDimValCh );
                        AllDimNameEdit[i, index] = AllDimNameCh;
                        AllFeatNameEdit[i, index] = AllFeatNameCh;
                        AllDimValEdit[i, index] = AllDimValCh;
                        AllCheckedArcEdit[i, index] = (bool)dataGridView1.Rows[Col].Cells[3].Value;
                        Col++;
                    }
                }

                //抑制されたフィーチャの寸法を変更したか確認する
                if ( SuppressCheck() == 1 ) {
                    // Cancel at the suppressed-feature warning leaves the model, Save and Ret
                    // untouched, while Edit keeps the stored grid.
                    if ( Message.ShowOKCancelMessage( DLL_NAME, Properties.Resources.MSG_006 ) == DialogResult.Cancel ) {
                        return;
                    } else {
                        // Ret is taken from Save before anything is written, so Return can restore
                        // the model as it was read before this apply.
                        AllDimValRet = ( double[,] )AllDimValSave.Clone();
                        AllDimNameRet = ( string[,] )AllDimNameSave.Clone();
                        AllFeatNameRet = ( string[,] )AllFeatNameSave.Clone();
                        AllDimFullNameRet = ( string[,] )AllDimFullNameSave.Clone();
                        AllFeatFlgRet = ( bool[,] )AllFeatFlgSave.Clone();
                        AllSearchDispFlgRet = ( bool[,] )AllSearchDispFlgSave.Clone();
                        AllCheckedArcRet = ( bool[,] )AllCheckedArcSave.Clone();
                        AllDispDimTypeRet = ( int[,] )AllDispDimTypeSave.Clone();
                        AllDrivenStateRet = ( int[,] )AllDrivenStateSave.Clone();


                        // Arrow sides are shared by all configurations: column 0 is always
                        // written, and a later column that differs from Save overwrites it. With
                        // three configurations and a change only in column 2, column 0 writes the
                        // old side and column 2 the new one, which stays.
                        for ( int i = 0; i < AllDisDimObjSave.GetLength( 0 ); i++ ) {
                            for ( int j = 0; j < AllDisDimObjSave.GetLength( 1 ); j++ ) {
                                //矢印の向きはコンフィグレーション共通なので、変更した列の設定を残す
                                if ( AllDispDimTypeEdit[i, j] == ( int )swDimensionType_e.swRadialDimension && ( j == 0 || AllCheckedArcEdit[i, j] != AllCheckedArcSave[i, j] ) ) {
                                    AllDisDimObjSave[i, j].DimensionToInside = AllCheckedArcEdit[i, j];
                                }
                            }
                        }

                        //同じ寸法名の寸法がアセンブリにある場合にもエラーが出る
                        for ( int i = 0; i < AllConfigName.Length; i++ ) {
                            for ( int j = 0; j < AllDimCountSave; j++ ) {
                                // Every name gets the suffix "_0000" first, so that a rename below
                                // does not meet a name another row still holds, for example when
                                // two rows swap names.
                                AllDimObjSave[j, i].Name = AllDimObjSave[j, i].Name + "_0000";
                            }
                        }
                        for ( int i = 0; i < AllConfigName.Length; i++ ) {
                            //その列のコンフィグレーションを表示してから値を設定する
                            swModel.ShowConfiguration2( AllConfigName[i] );
                            for ( int j = 0; j < AllDimCountSave; j++ ) {
                                //寸法名はコンフィグレーション共通なので、変更した列の名前を残す
                                if ( i == 0 || AllDimNameEdit[j, i] != AllDimNameSave[j, i] ) {
                                    // Column 0 always sets the name, which also drops the suffix,
                                    // and a later column with a changed name overwrites it:
                                    // renaming D1 to W only in column 1 of two gives D1 from
                                    // column 0, then W from column 1.
                                    AllDimObjSave[j, i].Name = AllDimNameEdit[j, i];
                                }
                                // The value is set in the shown configuration only, which is why
                                // each configuration is shown before its column is written.
                                AllDimObjSave[j, i].SetValue3( AllDimValEdit[j, i], ( int )swSetValueInConfiguration_e.swSetValue_InThisConfiguration, "" );
                            }
                            // Each configuration is rebuilt before the next one is shown.
                            swModel.ForceRebuild3( false );
                        }
                        // Save is read again from the model, so the next comparison and the next
                        // Return snapshot start from what was actually written; it ends by showing
                        // the combo box's configuration.
                        SaveFirstFeatDim( AllDimCountSave, AllConfigName, ref AllFeatNameSave, ref AllDimNameSave, ref AllDimValSave, ref AllDimFullNameSave, ref AllDimObjSave, ref AllFeatFlgSave, ref AllSearchDispFlgSave, ref AllDisDimObjSave, ref AllDispDimTypeSave, ref AllCheckedArcSave, ref AllDrivenStateSave );
                        // Names and arrow sides are shared by all configurations, so Edit takes
                        // them from the re-read state; otherwise the next apply would take the old
                        // ones in the other columns for changes. The grid keeps the user's entries.
                        AllDimNameEdit = ( string[,] )AllDimNameSave.Clone();
                        AllCheckedArcEdit = ( bool[,] )AllCheckedArcSave.Clone();
                        // This branch returns without redrawing, so the grid keeps the entries as
                        // typed.
                        btnReturn.Enabled = true;
                        return;
                    }
                } else {
                    // Same write sequence as in the confirmed branch above.
                    AllDimValRet = ( double[,] )AllDimValSave.Clone();
                    AllDimNameRet = ( string[,] )AllDimNameSave.Clone();
                    AllFeatNameRet = ( string[,] )AllFeatNameSave.Clone();
                    AllDimFullNameRet = ( string[,] )AllDimFullNameSave.Clone();
                    AllFeatFlgRet = ( bool[,] )AllFeatFlgSave.Clone();
                    AllSearchDispFlgRet = ( bool[,] )AllSearchDispFlgSave.Clone();
                    AllCheckedArcRet = ( bool[,] )AllCheckedArcSave.Clone();
                    AllDispDimTypeRet = ( int[,] )AllDispDimTypeSave.Clone();
                    AllDrivenStateRet = ( int[,] )AllDrivenStateSave.Clone();

                    for ( int i = 0; i < AllDisDimObjSave.GetLength( 0 ); i++ ) {
                        for ( int j = 0; j < AllDisDimObjSave.GetLength( 1 ); j++ ) {
                            //矢印の向きはコンフィグレーション共通なので、変更した列の設定を残す
                            if ( AllDispDimTypeEdit[i, j] == ( int )swDimensionType_e.swRadialDimension && ( j == 0 || AllCheckedArcEdit[i, j] != AllCheckedArcSave[i, j] ) ) {
                                AllDisDimObjSave[i, j].DimensionToInside = AllCheckedArcEdit[i, j];
                            }
                        }
                    }

                    //同じ寸法名の寸法がアセンブリにある場合にもエラーが出る
                    for ( int i = 0; i < AllConfigName.Length; i++ ) {
                        for ( int j = 0; j < AllDimCountSave; j++ ) {
                            AllDimObjSave[j, i].Name = AllDimObjSave[j, i].Name + "_0000";
                        }
                    }
                    for ( int i = 0; i < AllConfigName.Length; i++ ) {
                        //その列のコンフィグレーションを表示してから値を設定する
                        swModel.ShowConfiguration2( AllConfigName[i] );
                        for ( int j = 0; j < AllDimCountSave; j++ ) {
                            //寸法名はコンフィグレーション共通なので、変更した列の名前を残す
                            if ( i == 0 || AllDimNameEdit[j, i] != AllDimNameSave[j, i] ) {
                                AllDimObjSave[j, i].Name = AllDimNameEdit[j, i];
                            }
                            AllDimObjSave[j, i].SetValue3( AllDimValEdit[j, i], ( int )swSetValueInConfiguration_e.swSetValue_InThisConfiguration, "" );
                        }
                        swModel.ForceRebuild3( false );
                    }

                    SaveFirstFeatDim( AllDimCountSave, AllConfigName, ref AllFeatNameSave, ref AllDimNameSave, ref AllDimValSave, ref AllDimFullNameSave, ref AllDimObjSave, ref AllFeatFlgSave, ref AllSearchDispFlgSave, ref AllDisDimObjSave, ref AllDispDimTypeSave, ref AllCheckedArcSave, ref AllDrivenStateSave );
                    // Shared names and arrow sides are taken into Edit as in the branch above.
                    AllDimNameEdit = ( string[,] )AllDimNameSave.Clone();
                    AllCheckedArcEdit = ( bool[,] )AllCheckedArcSave.Clone();
                    // The grid is redrawn from the new Save for the combo box's configuration; its
                    // search flags are all true, so every row not hidden by the
                    // suppressed-features box shows again.
                    index = -1;
                    AllFeatCount = AllDimCountSave;
                    string[] AllFeatName = new string[AllDimCountSave];
                    string[] AllDimName = new string[AllFeatCount];
                    double[] AllDimVal = new double[AllFeatCount];
                    bool[] AllFeatFlg = new bool[AllFeatCount];
                    bool[] AllSearchDispFlg = new bool[AllFeatCount];
                    bool[] AllCheckedArc = new bool[AllFeatCount];
                    int[] AllDispDimType = new int[AllFeatCount];
                    int[] AllDrivenState = new int[AllFeatCount];

                    for ( int i = 0; i < AllConfigName.Length; i++ ) {
                        if ( cmbConfigName.Text == AllConfigName[i] ) {
                            index = i;
                            break;
                        }
                    }

                    for ( int i = 0; i < AllDimCountSave; i++ ) {
                        AllFeatName[i] = AllFeatNameSave[i, index];
                        AllDimName[i] = AllDimNameSave[i, index];
                        AllDimVal[i] = AllDimValSave[i, index];
                        AllFeatFlg[i] = AllFeatFlgSave[i, index];
                        AllSearchDispFlg[i] = AllSearchDispFlgSave[i, index];
                        AllDispDimType[i] = AllDispDimTypeSave[i, index];
                        AllCheckedArc[i] = AllCheckedArcSave[i, index];
                        AllDrivenState[i] = AllDrivenStateSave[i, index];
                    }
                    MakeDataGrid( AllFeatName, AllDimName, AllDimVal, AllFeatFlg, AllSearchDispFlg, AllDispDimType, AllCheckedArc, AllDrivenState );

                    btnReturn.Enabled = true;
                }
            }
            // No control is put back after a refused apply, so the flag GridCheck set is cleared.
            ReturnFlg = false;
        }

        /// <summary>
        /// 戻すボタン
        /// </summary>
        private void btnReturn_Click( object sender, EventArgs e ) {
            // Writes Ret, the state before the last apply, back to the model, makes Save and Edit
            // equal to it, redraws, and disables itself, so only the last apply can be undone.
            int AllFeatCount;
            int index;//配列用変数

            string[] AllFeatNameCh;
            string[] AllDimNameCh;
            double[] AllDimValCh;
            string[] AllDimFullNameCh;
            bool[] AllFeatFlgCh;
            bool[] AllSearchDispFlgCh;
            bool[] AllDispCheckedArcCh;
            int[] AllDispDimTypeCh;
            int[] AllDrivenStateCh;

            Dimension[] AllDimObjCh;
            //同じ寸法名の寸法がアセンブリにある場合にもエラーが出る
            for ( int i = 0; i < AllConfigName.Length; i++ ) {
                for ( int j = 0; j < AllDimCountSave; j++ ) {
                    // Same temporary suffix as in Apply, so restored names do not meet names still
                    // in use.
                    AllDimObjSave[j, i].Name = AllDimObjSave[j, i].Name + "_0000";
                }
            }

            for ( int i = 0; i < AllConfigName.Length; i++ ) {
                //その列のコンフィグレーションを表示してから値を設定する
                swModel.ShowConfiguration2( AllConfigName[i] );
                for ( int j = 0; j < AllDimCountSave; j++ ) {
                    // Every column sets the name here, so for a name shared across configurations
                    // the last column's Ret name is the one that stays.
                    AllDimObjSave[j, i].Name = AllDimNameRet[j, i];
                    AllDimObjSave[j, i].SetValue3( AllDimValRet[j, i], ( int )swSetValueInConfiguration_e.swSetValue_InThisConfiguration, "" );
                }
                swModel.ForceRebuild3( false );
            }
            // The combo box's configuration is shown again after the writes.
            swModel.ShowConfiguration2( cmbConfigName.Text );

            index = 0;
            for ( int i = 0; i < AllConfigName.Length; i++ ) {
                if ( AllConfigName[i] == cmbConfigName.Text ) {
                    index = i;
                }
            }

            // Save and Edit become copies of Ret; the Dimension and DisplayDimension object arrays
            // are kept as they are.
            AllDimValSave = ( double[,] )AllDimValRet.Clone();
            AllDimNameSave = ( string[,] )AllDimNameRet.Clone();
            AllFeatNameSave = ( string[,] )AllFeatNameRet.Clone();
            AllDimFullNameSave = ( string[,] )AllDimFullNameRet.Clone();
            AllFeatFlgSave = ( bool[,] )AllFeatFlgRet.Clone();
            AllSearchDispFlgSave = ( bool[,] )AllSearchDispFlgRet.Clone();
            AllCheckedArcSave = ( bool[,] )AllCheckedArcRet.Clone();
            AllDispDimTypeSave = ( int[,] )AllDispDimTypeRet.Clone();
            AllDrivenStateSave = ( int[,] )AllDrivenStateRet.Clone();

            // Arrow sides of radial rows are set from Ret in every column; for a side shared
            // across configurations, the last column's value stays.
            for ( int i = 0; i < AllDisDimObjSave.GetLength( 0 ); i++ ) {
                for ( int j = 0; j < AllDisDimObjSave.GetLength( 1 ); j++ ) {
                    if ( AllDispDimTypeRet[i, j] == ( int )swDimensionType_e.swRadialDimension ) {
                        AllDisDimObjSave[i, j].DimensionToInside = AllCheckedArcRet[i, j];
                    }
                }
            }
            AllDimValEdit = ( double[,] )AllDimValRet.Clone();
            AllDimNameEdit = ( string[,] )AllDimNameRet.Clone();
            AllFeatNameEdit = ( string[,] )AllFeatNameRet.Clone();
            AllDimFullNameEdit = ( string[,] )AllDimFullNameRet.Clone();
            AllFeatFlgEdit = ( bool[,] )AllFeatFlgRet.Clone();
            AllSearchDispFlgEdit = ( bool[,] )AllSearchDispFlgRet.Clone();
            AllCheckedArcEdit = ( bool[,] )AllCheckedArcRet.Clone();
            AllDispDimTypeEdit = ( int[,] )AllDispDimTypeRet.Clone();
            AllDrivenStateEdit = ( int[,] )AllDrivenStateRet.Clone();
            AllFeatCount = AllDimCountSave;
            AllFeatNameCh = new string[AllDimCountSave];
            AllDimNameCh = new string[AllFeatCount];
            AllDimValCh = new double[AllFeatCount];
            AllDimFullNameCh = new string[AllFeatCount];
            AllDimObjCh = new Dimension[AllFeatCount];
            AllFeatFlgCh = new bool[AllFeatCount];
            AllSearchDispFlgCh = new bool[AllFeatCount];
            AllDispCheckedArcCh = new bool[AllFeatCount];
            AllDispDimTypeCh = new int[AllFeatCount];
            AllDrivenStateCh = new int[AllFeatCount];

            // The grid is redrawn from Ret for the shown configuration; any search filter is
            // dropped, since Ret's flags come from Save.
            for ( int i = 0; i < AllDimCountSave; i++ ) {
                AllDimNameCh[i] = AllDimNameRet[i, index];
                AllDimValCh[i] = AllDimValRet[i, index];
                AllFeatNameCh[i] = AllFeatNameRet[i, index];
                AllDimFullNameCh[i] = AllDimFullNameRet[i, index];
                AllFeatFlgCh[i] = AllFeatFlgRet[i, index];
                AllSearchDispFlgCh[i] = AllSearchDispFlgRet[i, index];
                AllDispCheckedArcCh[i] = AllCheckedArcRet[i, index];
                AllDispDimTypeCh[i] = AllDispDimTypeRet[i, index];
                AllDrivenStateCh[i] = AllDrivenStateRet[i, index];
            }
            MakeDataGrid( AllFeatNameCh, AllDimNameCh, AllDimValCh, AllFeatFlgCh, AllSearchDispFlgCh, AllDispDimTypeCh, AllDispCheckedArcCh, AllDrivenStateCh );

            btnReturn.Enabled = false;
        }
        private void Paste() {
            // The paste starts at the top left of the selection: the smallest selected row and the
            // smallest selected column, which can come from different cells.
            int rowIndex = GetMinRowIndex();
            int colIndex = GetMinColIndex();
            // A paste is refused unless it starts in the column the copy came from: names at
            // column 0, values at column 2, both at column 0.
            if ( copyType == ( int )CopyTypeParam.DimensionName && colIndex != 0 ) {
                return;
            }
            if ( copyType == ( int )CopyTypeParam.DimensionValue && colIndex != 2 ) {
                return;
            }
            if ( copyType == ( int )CopyTypeParam.Both && colIndex != 0 ) {
                return;
            }
            int rowCnt = rowIndex;
            // Copied rows are pasted in row order into consecutive rows, so rows copied apart
            // paste next to each other. Before any copy the list is empty and the loop does not
            // run.
            ArrayList copiedRows = new ArrayList( copyInfoList.Keys );
            copiedRows.Sort();
            foreach ( int cnt in copiedRows ) {
                CopyInfo ci = ( CopyInfo )copyInfoList[cnt];
                // rowCnt counts every grid row, hidden ones included, so a hidden row inside the
                // target range receives a copied row too.
                DataGridViewRow rw = dataGridView1.Rows[rowCnt];
                if ( copyType == ( int )CopyTypeParam.DimensionName || copyType == ( int )CopyTypeParam.Both ) {
                    rw.Cells["Column1"].Value = ci.dimensionName;
                }
                if ( copyType == ( int )CopyTypeParam.DimensionValue || copyType == ( int )CopyTypeParam.Both ) {
                    // Values are pasted as text; GridCheck parses them on the next switch, search
                    // or apply.
                    rw.Cells["Column3"].Value = ci.dimensionValue;
                }
                rowCnt++;
                // Copied rows that would go past the last grid row are dropped.
                if ( rowCnt >= dataGridView1.Rows.Count ) {
                    break;
                }
            }
        }
        private int GetMinColIndex() {
            // Returns the smallest column index among the selected cells, or -1 when nothing is
            // selected; cells in columns 2 and 0 give 0.
            int index = -1;
            foreach ( DataGridViewCell cl in dataGridView1.SelectedCells ) {
                if ( index == -1 ) {
                    index = cl.ColumnIndex;
                } else {
                    if ( index > cl.ColumnIndex ) {
                        index = cl.ColumnIndex;
                    }
                }
            }
            return index;
        }
        private int GetMinRowIndex() {
            // Same as GetMinColIndex for rows: cells in rows 5, 3 and 4 give 3, and no selection
            // gives -1.
            int index = -1;
            foreach ( DataGridViewCell cl in dataGridView1.SelectedCells ) {
                if ( index == -1 ) {
                    index = cl.RowIndex;
                } else {
                    if ( index > cl.RowIndex ) {
                        index = cl.RowIndex;
                    }
                }
            }
            return index;
        }

        private void CreateCopyInfoList() {
            // Records the text of selected name (column 0) and value (column 2) cells per row and
            // sets copyType from which of the two columns appeared; feature-name and arrow cells
            // are ignored.
            bool bDim = false;
            bool bValue = false;
            // Each copy replaces the previous one entirely.
            copyInfoList.Clear();
            copyType = ( int )CopyTypeParam.None;
            foreach ( DataGridViewCell cell in dataGridView1.SelectedCells ) {
                //対象の列のデータだけ格納
                if ( cell.ColumnIndex == 0 || cell.ColumnIndex == 2 ) {
                    CopyInfo info;
                    if ( copyInfoList.ContainsKey( cell.RowIndex ) ) {
                        info = ( CopyInfo )copyInfoList[cell.RowIndex];
                    } else {
                        info = new CopyInfo();
                        copyInfoList.Add( cell.RowIndex, info );
                    }
                    switch ( cell.ColumnIndex ) {
                        case 0:
                            info.dimensionName = cell.Value.ToString();
                            bDim = true;
                            break;
                        case 2:
                            info.dimensionValue = cell.Value.ToString();
                            bValue = true;
                            break;
                    }
                    // CopyInfo is a struct, so the changed copy has to be stored back into the
                    // table.
                    copyInfoList[cell.RowIndex] = info;
                }
            }
            //データのタイプ判断
            if ( bDim && bValue ) {
                copyType = ( int )CopyTypeParam.Both;
            } else {
                if ( bDim && !bValue ) {
                    copyType = ( int )CopyTypeParam.DimensionName;
                } else {
                    if ( !bDim && bValue ) {
                        copyType = ( int )CopyTypeParam.DimensionValue;
                    }
                }
            }
        }

        private void dataGridView1_KeyDown( object sender, KeyEventArgs e ) {
            // Only Ctrl+C and Ctrl+V are handled here; other keys are left to the grid.
            if ( e.Control ) {
                switch ( e.KeyCode ) {
                    case Keys.C:
                        CreateCopyInfoList();
                        break;
                    case Keys.V:
                        Paste();
                        break;
                }
            }
        }

        /// <summary>
        /// セルに入った時の処理
        /// </summary>
        private void dataGridView1_CellEnter( object sender, DataGridViewCellEventArgs e ) {
            // 編集できるセルは MakeDataGrid で ReadOnly と Enabled に設定済みなので、ここでする処理はない
        }
        /// <summary>
        /// 表示中のコンフィグレーションの寸法オブジェクトを取り直す
        /// </summary>
        private void ReGetDispDim( int dispConf, ref Dimension[,] AllDimObj, ref DisplayDimension[,] AllDisDimObj ) {
            // Walks the shown configuration with the same filters and order as SaveFirstFeatDim
            // and replaces column dispConf of the two object arrays; row j matches the Save rows
            // as long as the walk yields the same dimensions in the same order.
            bool exists = false;
            Dictionary<string, string> dic = new Dictionary<string, string>();

            //最初のフィーチャを取得する
            swFeat = ( Feature )swModel.FirstFeature();
            int j = 0;
            //すべてのフィーチャを確認する
            while ( swFeat != null ) {

                // 寸法を取得する
                swDispDim = ( DisplayDimension )swFeat.GetFirstDisplayDimension();
                if ( swDispDim != null ) {
                    //すべての寸法を確認する
                    while ( swDispDim != null ) {
                        swDim = swDispDim.GetDimension2( 0 );

                        if ( swDim != null && !dic.ContainsKey( swDim.FullName) ) {
                            if ( Utility.HasString( swDim.FullName, "@" + FeatName + "@" ) || FeatName == "" ) {
                                exists = false;//フィーチャリストにフィーチャが１つ以上あったらtrue
                                if ( 0 < FeatNameList.Count ) {
                                    //リストからスケッチにあるだけのフィーチャ名を取得する　追加分から除く
                                    foreach ( object SetFeatName in FeatNameList ) {
                                        if ( ( string )SetFeatName == swFeat.Name ) {
                                            exists = true;
                                            // Stopping at the first match gives the same result as
                                            // the full scans in the other walks.
                                            break;
                                        }
                                    }
                                } else {
                                    exists = true;
                                }
                                if ( exists ) {
                                    dic.Add( swDim.FullName, swDim.FullName );
                                    AllDimObj[j, dispConf] = ( Dimension )swDim;
                                    AllDisDimObj[j, dispConf] = ( DisplayDimension )swDispDim;
                                    j++;
                                }
                            }
                        }
                        swDispDim = ( DisplayDimension )swFeat.GetNextDisplayDimension( swDispDim );
                    }
                }
                //サブフィーチャを取得する
                swSubFeat = ( Feature )swFeat.GetFirstSubFeature();
                while ( swSubFeat != null ) {
                    // 寸法を取得する
                    swSubDispDim = ( DisplayDimension )swSubFeat.GetFirstDisplayDimension();
                    if ( swSubDispDim != null ) {
                        //すべての寸法を確認する
                        while ( swSubDispDim != null ) {
                            swSubDim = swSubDispDim.GetDimension2( 0 );
                            if ( swSubDim != null && !dic.ContainsKey( swSubDim.FullName ) ) {
                                if ( Utility.HasString( swSubDim.FullName, "@" + FeatName + "@" ) || FeatName == "" ) {
                                    exists = false;
                                    if ( 0 < FeatNameList.Count ) {
                                        //リストからスケッチにあるだけのフィーチャ名を取得する　追加分から除く
                                        foreach ( object SetFeatName in FeatNameList ) {
                                            if ( ( string )SetFeatName == swFeat.Name ) {
                                                exists = true;
                                                break;
                                            }
                                        }
                                    } else {
                                        exists = true;
                                    }
                                    if ( exists ) {
                                        dic.Add( swSubDim.FullName, swSubDim.FullName );
                                        AllDimObj[j, dispConf] = ( Dimension )swSubDim;
                                        AllDisDimObj[j, dispConf] = ( DisplayDimension )swSubDispDim;
                                        j++;
                                    }
                                }
                            }
                            swSubDispDim = ( DisplayDimension )swSubFeat.GetNextDisplayDimension( swSubDispDim );
                        }
                    }
                    swSubFeat = ( Feature )swSubFeat.GetNextSubFeature();
                }
                swFeat = ( Feature )swFeat.GetNextFeature();
            }
        }
    }
}
