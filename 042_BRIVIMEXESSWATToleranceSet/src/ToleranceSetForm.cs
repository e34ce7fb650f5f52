/*
 * Runs as a form over the active SolidWorks part and rewrites toleranced dimensions so each value
 * moves to the centre, top, bottom or a chosen percentage of its tolerance band, with the
 * tolerance restated around the new value. On load, and again after an optional derived
 * configuration is created, every dimension is captured into DimBuckUp entries; RemoveValue is
 * called on all of them before each apply or debug pass and by the return button. The working list
 * comes from AllDimCheck (a feature walk) or SelectDimCheck (the current selection), and
 * InterChangeRoot computes and writes each dimension in the active configuration. The debug pass
 * rebuilds after each dimension to find the first one that breaks the rebuild. The change, return
 * and debug buttons act only while the active configuration still matches the name shown in
 * ConfName, and End_flg decides whether closing must be confirmed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using BRIVIMEX.ES.SWAT.Common;

using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

using Message = BRIVIMEX.ES.SWAT.Common.Message;

namespace BRIVIMEX.ES.SWAT.ToleranceSet
{
    /// <summary>
    /// 公差シート作成
    /// </summary>
    public partial class ToleranceSetForm : PropertyPageForm
    {
        #region フィールド

        /// <summary>SOLIWORKES本体</summary>
        private SldWorks swApp;
        /// <summary>ドキュメント情報</summary>
        private ModelDoc2 swModel;
        /// <summary>パート定義</summary>
        private PartDoc swPart;
        /// <summary>寸法状態切り替え判断用</summary>
        private int CreateConf_flg;
        /// <summary>Debug位置確認用</summary>
        private int Debug_Count;
        /// <summary>終了判断用</summary>
        private int End_flg;
        /// <summary>寸法公差が設定されているかどうかのフラグ</summary>
        private int Tol_flg;

        /// <summary>寸法公差が設定されている、寸法リスト</summary>
        private List<DisplayDimension> DisDimList;
        /// <summary>
        /// One DimBuckUp per dimension returned by GetAllCount, built at load and rebuilt after a
        /// new configuration is created; every change and return pass calls RemoveValue on each
        /// entry.
        /// </summary>
        private List<DimBuckUp> Buck;
        /// <summary>寸法公差変更前の、寸法リスト</summary>
        private List<DisplayDimension> DisDimList_BuckUp;
        
        #endregion フィールド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_swApp">SldWorks</param>
        public ToleranceSetForm(SldWorks _swApp)
        {
            swApp = _swApp;
            swModel = (ModelDoc2)swApp.ActiveDoc;
            // ActiveDoc is cast straight to PartDoc, so the form can only be built while a part is
            // active; if ActiveDoc is null, swPart is null and the DestroyNotify subscription
            // below throws NullReferenceException.
            swPart = (PartDoc)swModel;
            // 部品が閉じられたらフォームを閉じる
            swPart.DestroyNotify += swPart_DestroyNotify;

            // The lists exist before Load runs, so the load handler can fill them without null
            // checks; DisDimList starts empty, which the SelectDim logic reads as "no selection
            // captured yet".
            Buck = new List<DimBuckUp>();
            DisDimList = new List<DisplayDimension>();
            DisDimList_BuckUp = new List<DisplayDimension>();

            InitializeComponent();
        }

        /// <summary>
        /// フォームを閉じたときの処理
        /// </summary>
        private void ToleranceSetForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The DestroyNotify handler calls Close on this form, so it is removed here to keep a
            // part that closes later from calling into a form that is already gone.
            swPart.DestroyNotify -= swPart_DestroyNotify;
            if (PropertyPage != null)
            {
                // PropertyPage comes from PropertyPageForm and is closed together with the form
                // when one exists.
                PropertyPage.Close(true);
            }
        }

        /// <summary>
        /// フォームを閉じます
        /// </summary>
        /// <returns></returns>
        private int swPart_DestroyNotify()
        {
            // The DestroyNotify delegate needs an int result; Close raises FormClosed, which in
            // turn unsubscribes this handler.
            Close();
            return 0;
        }

        /// <summary>
        /// フォームロード時の処理
        /// </summary>
        private void ToleranceSetForm_Load(object sender, EventArgs e)
        {
            ModelDoc2 swDoc = (ModelDoc2)swApp.ActiveDoc;

            IConfigurationManager swConfMgr = (ConfigurationManager)swDoc.ConfigurationManager;
            String ConfMgrNow = swConfMgr.ActiveConfiguration.Name;

            //現在の構成名表示
            ConfName.Text = ConfMgrNow;

            // Captures every dimension of the active configuration, toleranced or not, before the
            // user can change anything.
            DisDimList_BuckUp = GetAllCount();

            for (int i = 0; i < DisDimList_BuckUp.Count; i++)
            {
                Buck.Add(new DimBuckUp(DisDimList_BuckUp[i]));
            }

            // Puts the slider in step with the numeric box's designer value of 50; the int cast
            // truncates, so 37.5 would give 37.
            trbInterRate.Value = (int)InterRateText.Value;
        }

        /// <summary>
        /// 現在の構成を利用して、新規構成作成のon/off
        /// </summary>
        private void CreateConf_CheckedChanged(object sender, EventArgs e)
        {
            // CreateConf_flg becomes 1 once a configuration has been created, so any later change
            // of the check box, including the one raised when CreateConfRun_Click unchecks it,
            // keeps the run button disabled.
            if (CreateConf_flg == 1)
            {
                CreateConfRun.Enabled = false;
                return;
            }

            // Otherwise each change of the check box flips the run button's enabled state.
            if (CreateConfRun.Enabled == false)
                CreateConfRun.Enabled = true;
            else if (CreateConfRun.Enabled == true)
                CreateConfRun.Enabled = false;
        }

        /// <summary>
        /// 新規構成作成
        /// </summary>
        private void CreateConfRun_Click(object sender, EventArgs e)
        {
            //構成名取得
            ModelDoc2 swDoc = (ModelDoc2)swApp.ActiveDoc;

            ConfigurationManager swConfMgr;
            Configuration swConfNow;
            Configuration swConfNew;

            long ChildrenCount;
            object[] ChildrenCount_;

            string BaseConfName;
            string TxtFieldText;
            int ConfTag = 0;
            int Num_ = 0;

            swConfMgr = (ConfigurationManager)swDoc.ConfigurationManager;
            swConfNow = (Configuration)swConfMgr.ActiveConfiguration;

            BaseConfName = swConfNow.Name;

            // The child count bounds the loop below over the array returned by GetChildren.
            ChildrenCount = swConfNow.GetChildrenCount();

            ChildrenCount_ = (object[])swConfNow.GetChildren();

            // Example: base "Default" with children "Default1", "Default3" and "DefaultA" gives
            // suffixes "1", "3" and "A"; "A" fails to parse, so ConfTag ends at 3.
            for (int i = 0; i < ChildrenCount; i++)
            {
                // Replace removes the base name wherever it occurs, and only child names whose
                // remainder parses as an int take part in finding the highest suffix.
                if (int.TryParse((((Configuration)ChildrenCount_[i]).Name).Replace(BaseConfName, ""), out Num_))
                {
                    if (ConfTag < Num_)
                        ConfTag = Num_;
                }
            }

            // The variable is reused as the new suffix, one past the highest found (or the next
            // free one if that name is already used), so the example above creates "Default4" as
            // a child of the current configuration.
            ChildrenCount = ConfTag + 1;

            // If the chosen name already exists anywhere in the document, for example a "Default4"
            // that is not a child, the suffix keeps rising until a free name such as "Default5" is
            // found.
            while (swDoc.GetConfigurationByName(BaseConfName + ChildrenCount.ToString()) != null)
            {
                ChildrenCount++;
            }

            //新規構成作成
            swConfNew = (Configuration)swConfMgr.AddConfiguration((BaseConfName + ChildrenCount.ToString()), "", "", 64, BaseConfName, "Derived description");

            // When AddConfiguration returns null, the method stops before switching configurations
            // or touching any flag, so the form stays as it was.
            if (swConfNew == null)
            {
                return;
            }

            // Activating the new configuration matters because InterChangeRoot writes values only
            // into the active configuration, and ConfName is updated so the configuration checks
            // in the buttons pass.
            swDoc.ShowConfiguration2((BaseConfName + ChildrenCount.ToString()));

            ConfName.Text = BaseConfName + ChildrenCount.ToString();

            //寸法設定
            CreateConf_flg = 1;
            // End_flg 1 lets EndButton close without asking; InterChange only promotes 0 to 2, so
            // later changes made in this new configuration keep it at 1.
            End_flg = 1;

            // CreateConf_flg is already 1 here, so the CheckedChanged raised by unchecking below
            // takes its early branch and leaves CreateConfRun disabled.
            CreateConfRun.Enabled = false;
            CreateConf.Enabled = false;

            CreateConf.Checked = false;//NOTE:このチェックを落とすと"CreateConf_CheckedChanged"が実行される。

            // The capture is redone while the new configuration is active; Clear drops the entries
            // made at load so each dimension has one entry.
            DisDimList_BuckUp = GetAllCount();

            Buck.Clear();

            for (int i = 0; i < DisDimList_BuckUp.Count; i++)
            {
                Buck.Add(new DimBuckUp(DisDimList_BuckUp[i]));
            }
        }

        /// <summary>
        /// サイズ切り替えラジオボタン制御
        /// </summary>
        private void AllRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Choosing SelectDim needs either a live selection or a list already captured by an
            // earlier click; without both, an error is shown and the choice and action buttons are
            // reset.
            if (SelectDim.Checked)
            {
                ModelDoc2 swDoc = (ModelDoc2)swApp.ActiveDoc;
                SelectionMgr swSelMgr = (SelectionMgr)swDoc.SelectionManager;

                IConfigurationManager swConfMgr = (ConfigurationManager)swDoc.ConfigurationManager;
                String ConfMgrNow = swConfMgr.ActiveConfiguration.Name;

                if (swSelMgr.GetSelectedObjectCount() < 1 && DisDimList.Count < 1)
                {
                    Message.ShowErrorMessage(ToleranceSet.APP_NAME, Properties.Resources.MSG_002);

                    // Unchecking SelectDim raises this handler again with SelectDim as sender,
                    // where SelectDim is no longer checked.
                    SelectDim.Checked = false;
                    SizeChange.Enabled = false;
                    ReturnSize.Enabled = false;
                    DebugButton.Enabled = false;
                    ChoiceDim.Enabled = false;
                }
            }

            // AllDim and SelectDim sit on the form while the four mode buttons sit in groupBox1,
            // so they form two independent radio groups; the action buttons are enabled only once
            // one of each group is checked.
            if (AllDim.Checked || SelectDim.Checked)
            {
                if (MidInter.Checked || MaxInter.Checked || MinInter.Checked || InterRate.Checked)
                {
                    SizeChange.Enabled = true;
                    ReturnSize.Enabled = true;
                    DebugButton.Enabled = true;
                    ChoiceDim.Enabled = true;
                }
            }

            // CheckedChanged fires for buttons being unchecked as well as checked, so the sender's
            // name, not its state, decides here.
            if (((RadioButton)sender).Name.Equals(InterRate.Name))
            {
                InterRateText.Enabled = true;
                trbInterRate.Enabled = true;
            }

            // Any mode button other than InterRate disables the rate controls; the two scope
            // buttons leave them as they are.
            if (!((RadioButton)sender).Name.Equals(InterRate.Name) &&
                !((RadioButton)sender).Name.Equals(AllDim.Name) &&
                !((RadioButton)sender).Name.Equals(SelectDim.Name))
            {
                InterRateText.Enabled = false;
                trbInterRate.Enabled = false;
            }


        }

        /// <summary>
        /// 公差値計算式
        /// </summary>
        private void SizeChange_Click(object sender, EventArgs e)
        {
            ModelDoc2 swDoc = (ModelDoc2)swApp.ActiveDoc;
            Configuration swConf = (Configuration)swDoc.ConfigurationManager.ActiveConfiguration;
            String ConfName = swConf.Name;

            //構成確認
            if (swConf.Name != this.ConfName.Text && CreateConf_flg == 1)
            {
                // MSG_003 is shown once a configuration was created here, MSG_004 otherwise;
                // nothing is changed, though the rebuild at the end still runs when End_flg is not
                // 0.
                Message.ShowErrorMessage(ToleranceSet.APP_NAME, Properties.Resources.MSG_003);
            }
            else if (swConf.Name != this.ConfName.Text && CreateConf_flg == 0)
            {
                Message.ShowErrorMessage(ToleranceSet.APP_NAME, Properties.Resources.MSG_004);
            }
            else
            {
                // Clears the name left by a failed debug pass.
                ErrorNameBox.Text = "";

                // RemoveValue runs on every captured entry before any new values are computed, so
                // the calculations below read dimensions after it has run.
                for (int i = 0; i < Buck.Count; i++)
                {
                    Buck[i].RemoveValue();
                }

                //サイズ切り替え角度の取得
                if (AllDim.Checked)
                {
                    //構成中の全寸法取得
                    DisDimList = this.AllDimCheck();

                    // Tol_flg is set to 1 by AllDimCheck or SelectDimCheck when they find any
                    // toleranced dimension, and nothing in this form sets it back to 0, so MSG_005
                    // appears only when no scan so far has found one.
                    if (DisDimList.Count == 0 && Tol_flg == 0)
                    {
                        Message.ShowErrorMessage(ToleranceSet.APP_NAME, Properties.Resources.MSG_005);
                        End_flg = 0;
                    }
                    else
                    {
                        // After a successful scan the scope and configuration controls are locked,
                        // so later clicks keep working on the same scope.
                        CreateConf.Enabled = false;
                        CreateConfRun.Enabled = false;
                        AllDim.Enabled = false;
                        SelectDim.Enabled = false;
                    }
                }
                else if (SelectDim.Checked && DisDimList.Count < 1)
                {
                    //選択された寸法取得
                    DisDimList = this.SelectDimCheck();

                    // SelectDimCheck runs only while DisDimList is empty, so once a selection has
                    // produced dimensions, later clicks reuse that list and ignore the current
                    // selection; with AllDim the walk is repeated on every click.
                    if (DisDimList.Count == 0 && Tol_flg == 0)
                    {
                        Message.ShowErrorMessage(ToleranceSet.APP_NAME, Properties.Resources.MSG_005);
                        End_flg = 0;
                    }
                    else if (DisDimList.Count == 0)
                    {
                        // Reached when this selection held no toleranced dimension although an
                        // earlier scan had set Tol_flg.
                        Message.ShowErrorMessage(ToleranceSet.APP_NAME, Properties.Resources.MSG_006);
                        End_flg = 0;
                    }
                    else
                    {
                        CreateConf.Enabled = false;
                        CreateConfRun.Enabled = false;
                        AllDim.Enabled = false;
                        SelectDim.Enabled = false;
                    }
                }

                // An empty list skips InterChange, so End_flg is not promoted and nothing is
                // written.
                if (DisDimList.Count != 0)
                {
                    InterChange(DisDimList);
                }
            }

            if (End_flg != 0)
            {
                // Rebuilds once after all dimensions were written; End_flg 0 means this click
                // changed nothing.
                swDoc.ForceRebuild3(false);
            }
        }

        /// <summary>
        /// サイズ切り替え角度変更
        /// </summary>
        private void InterChange(List<DisplayDimension> DisDimList)
        {
            // Promotes 0 to 2 so EndButton asks before closing; a value of 1, set after creating a
            // configuration, is kept.
            if (End_flg == 0)
            {
                End_flg = 2;
            }

            for (int i = 0; i < DisDimList.Count; i++)
            {
                // InterChangeRoot reads the field DisDimList by index; the only caller passes that
                // same field, so the indexes line up.
                InterChangeRoot(i);
            }
        }

        /// <summary>
        /// サイズ切り替え角度変更処理本体
        /// </summary>
        private void InterChangeRoot(int i)
        {
            ModelDoc2 swDoc = (ModelDoc2)swApp.ActiveDoc;
            Configuration swConf = (Configuration)swDoc.ConfigurationManager.ActiveConfiguration;
            String ConfName = swConf.Name;

            Dimension swDim;

            // Each call works on one dimension and returns after at most one write of tolerance
            // and value.
            swDim = (Dimension)DisDimList[i].GetDimension();

            double DisDimValue = swDim.Value;

            DimensionTolerance swDimTolerance;

            swDimTolerance = (DimensionTolerance)swDim.Tolerance;

            double ValueMAX = 0;
            double ValueMIN = 0;

            // Tolerance limits are scaled to match swDim.Value: type 0 multiplies by 1000, type 1
            // converts radians to degrees; any other type leaves both limits at 0, and each
            // SetValues call below undoes the same scaling.
            if (swDim.GetType() == 0)
            {
                ValueMAX = swDimTolerance.GetMaxValue() * 1000;
                ValueMIN = swDimTolerance.GetMinValue() * 1000;
            }
            else if (swDim.GetType() == 1)
            {
                ValueMAX = swDimTolerance.GetMaxValue() / (Math.PI) * 180;
                ValueMIN = swDimTolerance.GetMinValue() / (Math.PI) * 180;
            }

            // Example for type 0: value 10 with tolerance +0.1/-0.05 (GetMaxValue 0.0001,
            // GetMinValue -0.00005) gives ValueMAX 0.1, ValueMIN -0.05, DimMax 10.1 and DimMin
            // 9.95.
            double DimMax = DisDimValue + ValueMAX;
            double DimMin = DisDimValue + ValueMIN;

            // A symmetric tolerance is treated as ±ValueMAX, so its lower limit mirrors the upper
            // one: ±0.1 on 10 gives DimMin 9.9.
            if (swDimTolerance.Type == (int)swTolType_e.swTolSYMMETRIC)
            {
                DimMin = DisDimValue + ValueMAX * (-1);
            }

            //Center Value
            if (MidInter.Checked)
            {
                if (swDimTolerance.Type == (int)swTolType_e.swTolBILAT || swDimTolerance.Type == (int)swTolType_e.swTolLIMIT)
                {
                    // With the example 9.95..10.1 the centre is 10.025 and the new tolerance is
                    // ±0.075, so the band edges stay where they were.
                    double DimCenter = (DimMax + DimMin) / 2;
                    double DimMax_Tol = DimMax - DimCenter;
                    double DimMin_Tol = DimMin - DimCenter;

                    if (swDim.GetType() == 0)
                    {
                        swDimTolerance.SetValues((DimMin_Tol / 1000), (DimMax_Tol / 1000));
                    }
                    else if (swDim.GetType() == 1)
                    {
                        swDimTolerance.SetValues((DimMin_Tol / 180 * Math.PI), (DimMax_Tol / 180 * Math.PI));
                    }

                    // Writes the new value only into the active configuration, named by ConfName.
                    swDim.SetValue3(DimCenter, (int)swSetValueInConfiguration_e.swSetValue_InThisConfiguration, ConfName);

                    return;
                }
                else if (swDimTolerance.Type == (int)swTolType_e.swTolBASIC)
                {
                    return;
                }

                // BASIC and SYMMETRIC tolerances are left unchanged in centre mode; a symmetric
                // band is already centred on its value.
                return;
            }

            //Max Value
            if (MaxInter.Checked)
            {
                if (swDimTolerance.Type == (int)swTolType_e.swTolBILAT || swDimTolerance.Type == (int)swTolType_e.swTolLIMIT)
                {
                    // Example 9.95..10.1: the value becomes 10.1 with tolerance 0/-0.15.
                    double DimCenter = DimMax;
                    double DimMax_Tol = DimMax - DimCenter;
                    double DimMin_Tol = DimMin - DimCenter;

                    if (swDim.GetType() == 0)
                    {
                        swDimTolerance.SetValues((DimMin_Tol / 1000), (DimMax_Tol / 1000));
                    }
                    else if (swDim.GetType() == 1)
                    {
                        swDimTolerance.SetValues((DimMin_Tol / 180 * Math.PI), (DimMax_Tol / 180 * Math.PI));
                    }

                    swDim.SetValue3(DimCenter, (int)swSetValueInConfiguration_e.swSetValue_InThisConfiguration, ConfName);

                    return;
                }
                else if (swDimTolerance.Type == (int)swTolType_e.swTolSYMMETRIC)
                {
                    if (swDim.GetType() == 0)
                    {
                        // Example ±0.1 on 10: the value becomes 10.1 with tolerance 0/-0.2, which
                        // a symmetric tolerance can't hold, so the type is switched to BILAT
                        // before SetValues.
                        ValueMAX = swDimTolerance.GetMaxValue() * 1000;
                    }
                    else if (swDim.GetType() == 1)
                    {
                        ValueMAX = swDimTolerance.GetMaxValue() / (Math.PI) * 180;
                    }

                    DimMax = DisDimValue + ValueMAX;

                    double DimCenter = DimMax;
                    double DimMax_Tol = 0;
                    double DimMin_Tol = -ValueMAX * 2;

                    swDimTolerance.Type = (int)swTolType_e.swTolBILAT;

                    if (swDim.GetType() == 0)
                    {
                        swDimTolerance.SetValues((DimMin_Tol / 1000), (DimMax_Tol / 1000));
                    }
                    else if (swDim.GetType() == 1)
                    {
                        swDimTolerance.SetValues((DimMin_Tol / 180 * Math.PI), (DimMax_Tol / 180 * Math.PI));
                    }

                    swDim.SetValue3(DimCenter, (int)swSetValueInConfiguration_e.swSetValue_InThisConfiguration, ConfName);

                    return;
                }
            }
            //Min Value
            else if (MinInter.Checked)
            {
                if (swDimTolerance.Type == (int)swTolType_e.swTolBILAT || swDimTolerance.Type == (int)swTolType_e.swTolLIMIT)
                {
                    // Example 9.95..10.1: the value becomes 9.95 with tolerance +0.15/0.
                    double DimCenter = DimMin;
                    double DimMax_Tol = DimMax - DimCenter;
                    double DimMin_Tol = DimMin - DimCenter;

                    if (swDim.GetType() == 0)
                    {
                        swDimTolerance.SetValues((DimMin_Tol / 1000), (DimMax_Tol / 1000));
                    }
                    else if (swDim.GetType() == 1)
                    {
                        swDimTolerance.SetValues((DimMin_Tol / 180 * Math.PI), (DimMax_Tol / 180 * Math.PI));
                    }

                    swDim.SetValue3(DimCenter, (int)swSetValueInConfiguration_e.swSetValue_InThisConfiguration, ConfName);

                    return;
                }
                else if (swDimTolerance.Type == (int)swTolType_e.swTolSYMMETRIC)
                {
                    if (swDim.GetType() == 0)
                    {
                        ValueMAX = swDimTolerance.GetMaxValue() * 1000;
                    }
                    else if (swDim.GetType() == 1)
                    {
                        ValueMAX = swDimTolerance.GetMaxValue() / (Math.PI) * 180;
                    }

                    // Example ±0.1 on 10: the value becomes 9.9 with tolerance +0.2/0, again
                    // stored as BILAT; in max and min modes other tolerance types fall through
                    // with no write.
                    DimMin = DisDimValue - ValueMAX;

                    double DimCenter = DimMin;
                    double DimMax_Tol = ValueMAX * 2;
                    double DimMin_Tol = 0;

                    swDimTolerance.Type = (int)swTolType_e.swTolBILAT;

                    if (swDim.GetType() == 0)
                    {
                        swDimTolerance.SetValues((DimMin_Tol / 1000), (DimMax_Tol / 1000));
                    }
                    else if (swDim.GetType() == 1)
                    {
                        swDimTolerance.SetValues((DimMin_Tol / 180 * Math.PI), (DimMax_Tol / 180 * Math.PI));
                    }

                    swDim.SetValue3(DimCenter, (int)swSetValueInConfiguration_e.swSetValue_InThisConfiguration, ConfName);

                    return;
                }
            }
            //任意値
            else
            {
                if (swDimTolerance.Type == (int)swTolType_e.swTolBILAT || swDimTolerance.Type == (int)swTolType_e.swTolLIMIT)
                {
                    // Example 9.95..10.1 at rate 20: the value becomes 9.95 + 0.15 × 0.2 = 9.98
                    // with tolerance +0.12/-0.03, so rate 0 equals min mode and 100 equals max
                    // mode.
                    double DimCenter = DimMax - DimMin;
                    DimCenter = DimMin + (DimCenter * Convert.ToDouble(InterRateText.Value) / 100);

                    double DimMax_Tol = DimMax - DimCenter;
                    double DimMin_Tol = DimMin - DimCenter;

                    if (swDim.GetType() == 0)
                    {
                        swDimTolerance.SetValues((DimMin_Tol / 1000), (DimMax_Tol / 1000));
                    }
                    else if (swDim.GetType() == 1)
                    {
                        swDimTolerance.SetValues((DimMin_Tol / 180 * Math.PI), (DimMax_Tol / 180 * Math.PI));
                    }

                    swDim.SetValue3(DimCenter, (int)swSetValueInConfiguration_e.swSetValue_InThisConfiguration, ConfName);

                    return;
                }
                else if (swDimTolerance.Type == (int)swTolType_e.swTolSYMMETRIC)
                {
                    // Uses the mirrored band: ±0.1 on 10 at rate 25 gives value 9.95 with
                    // tolerance +0.15/-0.05, stored as BILAT.
                    double DimCenter = DimMax - DimMin;
                    DimCenter = DimMin + (DimCenter * Convert.ToDouble(InterRateText.Value) / 100);

                    double DimMax_Tol = DimMax - DimCenter;
                    double DimMin_Tol = DimMin - DimCenter;

                    swDimTolerance.Type = (int)swTolType_e.swTolBILAT;

                    if (swDim.GetType() == 0)
                    {
                        swDimTolerance.SetValues((DimMin_Tol / 1000), (DimMax_Tol / 1000));
                    }
                    else if (swDim.GetType() == 1)
                    {
                        swDimTolerance.SetValues((DimMin_Tol / 180 * Math.PI), (DimMax_Tol / 180 * Math.PI));
                    }

                    swDim.SetValue3(DimCenter, (int)swSetValueInConfiguration_e.swSetValue_InThisConfiguration, ConfName);

                    return;
                }
            }
        }

        /// <summary>
        /// 公差付き寸法の存在チェック（表示専用を除く）
        /// </summary>
        private List<DisplayDimension> AllDimCheck()
        {
            // Walks the top-level features in order; for each one, its unsuppressed child
            // features' display dimensions are read first, then the feature's own.
            ModelDoc2 swDoc = (ModelDoc2)swApp.ActiveDoc;
            Feature swFeat = (Feature)swDoc.FirstFeature();

            int TotalCount = 0;

            List<DisplayDimension> DisDimListAll = new List<DisplayDimension>();
            
            ConfigurationManager swConfMgr;
            String ConfigName;

            swConfMgr = (ConfigurationManager)swDoc.ConfigurationManager;
            ConfigName = swConfMgr.ActiveConfiguration.Name;

            while ((swFeat != null))
            {
                TotalCount = 0;
                string FeatType = swFeat.GetTypeName();

                int Count = 0;
                object[] arr = (object[])swFeat.GetChildren();

                // GetChildren can return null for a feature without children, which leaves Count
                // at 0.
                if (arr != null) Count = arr.Length;

                for (int i = 0; i < Count; i++)
                {
                    Feature Child = (Feature)arr[i];

                    // Suppression is tested only on child features, not on the top-level feature
                    // walked by the outer loop.
                    if (Child.IsSuppressed() == false)
                    {
                        DisplayDimension swDisplayDim;

                        swDisplayDim = (DisplayDimension)Child.GetFirstDisplayDimension();

                        while ((swDisplayDim != null))
                        {
                            Dimension swDim;

                            swDim = (Dimension)swDisplayDim.GetDimension();

                            // A dimension is kept only when its owner feature has the name of the
                            // feature being read, so dimensions merely displayed on that feature
                            // are not added under it.
                            if (((Feature)(swDim.GetFeatureOwner())).Name == Child.Name)
                            {
                                DimensionTolerance swDimTolerance;

                                //公差付き寸法のみ抽出
                                swDimTolerance = (DimensionTolerance)swDim.Tolerance;

                                // Only BILAT, LIMIT and SYMMETRIC tolerances qualify; these are
                                // the three types InterChangeRoot can rewrite.
                                if (swDimTolerance.Type == (int)swTolType_e.swTolBILAT || 
                                    swDimTolerance.Type == (int)swTolType_e.swTolLIMIT ||
                                    swDimTolerance.Type == (int)swTolType_e.swTolSYMMETRIC)
                                {
                                    swDim.GetValue3((int)swInConfigurationOpts_e.swThisConfiguration, ConfigName);

                                    DisDimListAll.Add(swDisplayDim);
                                    Tol_flg = 1;
                                }
                            }

                            swDisplayDim = (DisplayDimension)Child.GetNextDisplayDimension(swDisplayDim);
                        }

                        TotalCount++;
                    }
                }

                DisplayDimension swOwnDisplayDim;
                Dimension swOwnDimension;

                // The same owner-name and tolerance filters apply to the top-level feature's own
                // dimensions.
                swOwnDisplayDim = (DisplayDimension)swFeat.GetFirstDisplayDimension();

                while ((swOwnDisplayDim != null))
                {
                    swOwnDimension = (Dimension)swOwnDisplayDim.GetDimension();

                    if (((Feature)(swOwnDimension.GetFeatureOwner())).Name == swFeat.Name)
                    {
                        DimensionTolerance swOwnDimTolerance;

                        //公差付き寸法のみ抽出
                        swOwnDimTolerance = (DimensionTolerance)swOwnDimension.Tolerance;

                        if (swOwnDimTolerance.Type == (int)swTolType_e.swTolBILAT || 
                            swOwnDimTolerance.Type == (int)swTolType_e.swTolLIMIT ||
                            swOwnDimTolerance.Type == (int)swTolType_e.swTolSYMMETRIC)
                        {
                            swOwnDimension.GetValue3((int)swInConfigurationOpts_e.swThisConfiguration, ConfigName);

                            DisDimListAll.Add(swOwnDisplayDim);
                            Tol_flg = 1;

                        }                            
                    }

                    swOwnDisplayDim = (DisplayDimension)swFeat.GetNextDisplayDimension(swOwnDisplayDim);
                }

                swFeat = (Feature)swFeat.GetNextFeature();
            }

            return DisDimListAll;
        }

        /// <summary>
        /// 選択寸法公差チェック
        /// </summary>
        private List<DisplayDimension> SelectDimCheck()
        {
            // Builds the list from the current selection only, with no feature walk.
            ModelDoc2 swDoc = (ModelDoc2)swApp.ActiveDoc;

            SelectionMgr swSelMgr = (SelectionMgr)swDoc.SelectionManager;

            int TotalCount = 0;

            ConfigurationManager swConfMgr;
            String ConfigName;

            List<DisplayDimension> DisDimListSelect = new List<DisplayDimension>();

            swConfMgr = (ConfigurationManager)swDoc.ConfigurationManager;
            ConfigName = swConfMgr.ActiveConfiguration.Name;

            int SelectCount = swSelMgr.GetSelectedObjectCount();

            // Selection indexes in this API start at 1; the mark -1 accepts any mark.
            for (int j = 1; j <= SelectCount; j++)
            {
                // Selected items that are not dimensions are skipped; a selected dimension without
                // a qualifying tolerance is dropped as well.
                if (swSelMgr.GetSelectedObjectType3(j, -1) == (int)swSelectType_e.swSelDIMENSIONS)
                {
                    DisplayDimension swSelectDim;
                    DimensionTolerance swSelectTol;

                    swSelectDim = (DisplayDimension)swSelMgr.GetSelectedObject6(j, -1);

                    swSelectTol = ((Dimension)swSelectDim.GetDimension()).Tolerance;

                    if (swSelectTol.Type == (int)swTolType_e.swTolBILAT || 
                        swSelectTol.Type == (int)swTolType_e.swTolLIMIT ||
                        swSelectTol.Type == (int)swTolType_e.swTolSYMMETRIC)
                    {
                        DisDimListSelect.Add(swSelectDim);
                        Tol_flg = 1;
                    }

                    TotalCount++;
                }
            }

            return DisDimListSelect;
        }

        /// <summary>
        /// 寸法切り替え角度の復帰
        /// </summary>
        private void ReturnSize_Click(object sender, EventArgs e)
        {
            ModelDoc2 swDoc = (ModelDoc2)swApp.ActiveDoc;
            Configuration swConf = (Configuration)swDoc.ConfigurationManager.ActiveConfiguration;
            String ConfName = swConf.Name;

            //寸法サイズのラジオボタンチェック
            if (AllDim.Checked || SelectDim.Checked)
            {
                // Only ever enables ReturnSize; nothing here disables it.
                if (MidInter.Checked || MaxInter.Checked || MinInter.Checked || InterRate.Checked)
                {
                    ReturnSize.Enabled = true;
                }
            }

            //構成確認
            if (swConf.Name != this.ConfName.Text && CreateConf_flg == 1)
            {
                Message.ShowErrorMessage(ToleranceSet.APP_NAME, Properties.Resources.MSG_003);
                return;
            }
            else if (swConf.Name != this.ConfName.Text && CreateConf_flg == 0)
            {
                Message.ShowErrorMessage(ToleranceSet.APP_NAME, Properties.Resources.MSG_004);
                return;
            }

            // The configuration checks above return early, so unlike SizeChange_Click no rebuild
            // runs on a mismatch.
            ErrorNameBox.Text = "";

            //寸法公差の復帰
            if (End_flg == 2)
            {
                // Resetting 2 to 0 lets EndButton close without asking; a value of 1 stays.
                End_flg = 0;
            }

            // RemoveValue on every captured entry followed by a rebuild is the whole return step;
            // DisDimList is left as it is.
            for (int i = 0; i < Buck.Count; i++)
            {
                Buck[i].RemoveValue();
            }

            swDoc.ForceRebuild3(false);
        }

        /// <summary>
        /// 全ての要素数取得
        /// </summary>
        private List<DisplayDimension> GetAllCount()
        {
            // Performs the same walk as AllDimCheck but keeps every owned dimension regardless of
            // tolerance and never touches Tol_flg.
            ModelDoc2 swDoc = (ModelDoc2)swApp.ActiveDoc;
            Feature swFeat = (Feature)swDoc.FirstFeature();

            int TotalCount = 0;

            List<DisplayDimension> DisDimListAll = new List<DisplayDimension>();

            int TotalCount_;

            ConfigurationManager swConfMgr;
            String ConfigName;

            TotalCount_ = 0;

            swConfMgr = (ConfigurationManager)swDoc.ConfigurationManager;
            ConfigName = swConfMgr.ActiveConfiguration.Name;

            while ((swFeat != null))
            {
                TotalCount = 0;
                string FeatType = swFeat.GetTypeName();

                int Count = 0;
                object[] arr = (object[])swFeat.GetChildren();

                if (arr != null) Count = arr.Length;

                for (int i = 0; i < Count; i++)
                {
                    Feature Child = (Feature)arr[i];

                    if (Child.IsSuppressed() == false)
                    {
                        DisplayDimension swDisplayDim;

                        swDisplayDim = (DisplayDimension)Child.GetFirstDisplayDimension();

                        while ((swDisplayDim != null))
                        {
                            Dimension swDim = (Dimension)swDisplayDim.GetDimension();

                            if (((Feature)(swDim.GetFeatureOwner())).Name == Child.Name)
                            {
                                swDim.GetValue3((int)swInConfigurationOpts_e.swThisConfiguration, ConfigName);
                                DisDimListAll.Add(swDisplayDim);
                                TotalCount_++;
                            }

                            swDisplayDim = (DisplayDimension)Child.GetNextDisplayDimension(swDisplayDim);
                        }

                        TotalCount++;
                    }
                }

                DisplayDimension swOwnDisplayDim;
                Dimension swOwnDimension;

                swOwnDisplayDim = (DisplayDimension)swFeat.GetFirstDisplayDimension();

                while ((swOwnDisplayDim != null))
                {
                    swOwnDimension = (Dimension)swOwnDisplayDim.GetDimension();

                    if (((Feature)(swOwnDimension.GetFeatureOwner())).Name == swFeat.Name)
                    {
                        swOwnDimension.GetValue3((int)swInConfigurationOpts_e.swThisConfiguration, ConfigName);
                        DisDimListAll.Add(swOwnDisplayDim);
                        TotalCount_++;
                    }

                    swOwnDisplayDim = (DisplayDimension)swFeat.GetNextDisplayDimension(swOwnDisplayDim);
                }

                swFeat = (Feature)swFeat.GetNextFeature();
            }

            return DisDimListAll;
        }

        /// <summary>
        /// Debugボタン制御
        /// </summary>
        private void DebugButton_Click(object sender, EventArgs e)
        {
            //構成チェック
            ModelDoc2 swDoc = (ModelDoc2)swApp.ActiveDoc;
            // Same checks, capture and list handling as SizeChange_Click, but dimensions are
            // written one at a time with a rebuild after each.
            Configuration swConf = (Configuration)swDoc.ConfigurationManager.ActiveConfiguration;
            String ConfName = swConf.Name;
            
            if (swConf.Name != this.ConfName.Text && CreateConf_flg == 1)
            {
                Message.ShowErrorMessage(ToleranceSet.APP_NAME, Properties.Resources.MSG_003);
                return;
            }
            else if (swConf.Name != this.ConfName.Text && CreateConf_flg == 0)
            {
                Message.ShowErrorMessage(ToleranceSet.APP_NAME, Properties.Resources.MSG_004);
                return;
            }

            ErrorNameBox.Text = "";

            for (int i = 0; i < Buck.Count; i++)
            {
                Buck[i].RemoveValue();
            }

            //サイズ切り替え角度の取得
            if (AllDim.Checked)
            {
                //構成中の全寸法取得
                DisDimList = this.AllDimCheck();

                if (DisDimList.Count == 0 && Tol_flg == 0)
                {
                    Message.ShowErrorMessage(ToleranceSet.APP_NAME, Properties.Resources.MSG_005);
                    End_flg = 0;
                }
                else
                {
                    CreateConf.Enabled = false;
                    CreateConfRun.Enabled = false;
                    AllDim.Enabled = false;
                    SelectDim.Enabled = false;
                }
            }
            else if (SelectDim.Checked && DisDimList.Count < 1)
            {
                //選択された寸法取得
                DisDimList = this.SelectDimCheck();

                if (DisDimList.Count == 0 && Tol_flg == 0)
                {
                    Message.ShowErrorMessage(ToleranceSet.APP_NAME, Properties.Resources.MSG_005);
                    End_flg = 0;
                }
                else if (DisDimList.Count == 0)
                {
                    Message.ShowErrorMessage(ToleranceSet.APP_NAME, Properties.Resources.MSG_006);
                    End_flg = 0;
                }
                else
                {
                    CreateConf.Enabled = false;
                    CreateConfRun.Enabled = false;
                    AllDim.Enabled = false;
                    SelectDim.Enabled = false;
                }
            }

            // Nothing is written when the list is empty, which also leaves End_flg as it was.
            if (DisDimList.Count != 0)
            {
                if (End_flg == 0)
                {
                    End_flg = 2;
                }

                for (int i = 0; i < DisDimList.Count; i++)
                {
                    InterChangeRoot(i);
                    //再構築エラーが出たらリターン
                    if (swDoc.ForceRebuild3(false) == false)
                    {
                        // The dimension's FullName is shown and kept in ErrorNameBox, and
                        // ChoiceDim later selects by the same name.
                        string ErrorName = ((Dimension)DisDimList[i].GetDimension()).FullName;
                        Message.ShowWarningMessage(Properties.Resources.MSG_008, 
                                                    ErrorName + Environment.NewLine + Environment.NewLine + Properties.Resources.MSG_009);
                        ErrorNameBox.Text = ErrorName;

                        ChoiceDim.Enabled = true;

                        // Remembers which list entry failed so ChoiceDim_Click can select it.
                        Debug_Count = i;

                        return;
                    }
                }
            }
        }

        /// <summary>
        /// 再構築エラーの寸法を選択
        /// </summary>
        private void ChoiceDim_Click(object sender, EventArgs e)
        {
            // Debug_Count starts at 0 and is only set by a failed debug pass; this guard stops an
            // empty or shorter DisDimList from being indexed past its end.
            if (Debug_Count >= DisDimList.Count)
            {
                return;
            }

            ModelDoc2 swDoc = (ModelDoc2)swApp.ActiveDoc;
            string DimName = ((Dimension)DisDimList[Debug_Count].GetDimension()).FullName;
            // Selects the dimension by its full name with Append false, replacing the current
            // selection; the coordinates are not used when a name is given.
            swDoc.Extension.SelectByID2(DimName, "DIMENSION", 0, 0, 0, false, 0, null, 0);
        }

        /// <summary>
        /// EndButton制御
        /// </summary>
        private void EndButton_Click(object sender, EventArgs e)
        {
            // End_flg 0 (nothing pending) and 1 (a new configuration was created) close at once.
            if (End_flg == 0)
            {
                Close();
                return;
            }
            else if (End_flg == 1)
            {
                Close();
                return;
            }

            if (End_flg == 2)
            {
                // End_flg 2 means changes were applied in the original configuration, so closing
                // needs a Yes to MSG_007; No keeps the form open.
                if (Message.ShowYesNoMessage(ToleranceSet.APP_NAME, Properties.Resources.MSG_007) == DialogResult.Yes)
                {
                    Close();
                }
            }
        }

        /// <summary>
        /// インターバル変更（スライダーにより）
        /// </summary>
        private void trbInterRate_Scroll(object sender, EventArgs e)
        {
            // Setting the box raises InterRateText_ValueChanged, which writes the same value back
            // to the slider, so the two stay in step without looping.
            InterRateText.Value = trbInterRate.Value;
        }

        /// <summary>
        /// インターバル変更（数値入力により）
        /// </summary>
        private void InterRateText_ValueChanged(object sender, EventArgs e)
        {
            // The int cast truncates decimals typed into the box, for example 62.75 shows as 62 on
            // the slider, while InterChangeRoot reads the full decimal value from the box.
            trbInterRate.Value = (int)InterRateText.Value;
        }
    }
}
