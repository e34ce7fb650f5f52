using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRIVIMEX.ES.SWAT.Common;
using BRIVIMEX.ES.SWAT.ConditionalSuppress.Properties;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using Message = BRIVIMEX.ES.SWAT.Common.Message;

namespace BRIVIMEX.ES.SWAT.ConditionalSuppress
{
    /// <summary>
    /// ルール設定画面
    /// 寸法の値を条件にフィーチャーを抑制/抑制解除するルールを作成してファイルに保存し、
    /// 保存したルールをアクティブな部品に適用する
    /// </summary>
    public partial class frmSetCondition : Form
    {
        #region 定数
        /// <summary>不等号(SizeRule.SignOfInequality の値 = 条件コンボの番号)</summary>
        private const int SIGN_NONE = 0;
        private const int SIGN_E = 1;
        private const int SIGN_NE = 2;
        private const int SIGN_G = 3;
        private const int SIGN_GE = 4;
        private const int SIGN_L = 5;
        private const int SIGN_LE = 6;
        /// <summary>処理(ChangeDim.RuleType の値 = 処理コンボの番号)</summary>
        private const int WAY_SUPPRESS = 0;
        #endregion

        public event CommandFinishedEventHandler CommandFinished;

        private SldWorks swApp;
        /// <summary>ルール設定ファイルのフォルダ</summary>
        private string ruleFolder;
        /// <summary>一覧に表示中のルール</summary>
        private XmlSizeRule sizeRule = new XmlSizeRule();

        #region 初期化
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_swApp">SldWorks</param>
        public frmSetCondition(SldWorks _swApp)
        {
            swApp = _swApp;
            InitializeComponent();
        }

        /// <summary>
        /// 画面表示: 条件の選択肢とファイル一覧を準備する
        /// </summary>
        private void frmSetCondition_Load(object sender, EventArgs e)
        {
            object[] signs = { "", Resources.OPERATOR_E, Resources.OPERATOR_NE, Resources.OPERATOR_G, Resources.OPERATOR_GE, Resources.OPERATOR_L, Resources.OPERATOR_LE };
            cboSign1.Items.AddRange(signs);
            cboSign2.Items.AddRange(signs);
            cboWay.SelectedIndex = WAY_SUPPRESS;

            ruleFolder = new AppFolder().CreateCommandFolder(AppFolder.SWATCommand.ConditionalSuppress);
            ShowFileNames();
            // ファイル名の初期値はアクティブな部品の名前
            cboFileName.Text = Path.GetFileNameWithoutExtension(((ModelDoc2)swApp.ActiveDoc).GetPathName());
        }

        /// <summary>
        /// 画面終了
        /// </summary>
        private void frmSetCondition_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (CommandFinished != null)
            {
                CommandFinished(this, e);
            }
        }
        #endregion

        #region ボタン
        /// <summary>
        /// ルール読込: ファイルのルールを一覧に表示する(ファイルがなければ空の一覧)
        /// </summary>
        private void btnGetRule_Click(object sender, EventArgs e)
        {
            string path = GetRuleFilePath();
            if (path == null)
            {
                return;
            }
            sizeRule = XmlSizeRule.Load(path);
            ShowRules();
        }

        /// <summary>
        /// 保存: 一覧のルールをファイルに書く
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            string path = GetRuleFilePath();
            if (path == null)
            {
                return;
            }
            // 読み込んだファイル以外の既存ファイルは確認してから上書きする
            if (File.Exists(path) && path != sizeRule.FilePath
                && Message.ShowYesNoMessage(Resources.DLL_NAME, Resources.MSG_018) != DialogResult.Yes)
            {
                return;
            }
            sizeRule.FilePath = path;
            if (XmlSizeRule.Save(sizeRule))
            {
                ShowFileNames();
                Message.ShowOKMessage(Resources.DLL_NAME, Resources.MSG_022);
            }
        }

        /// <summary>
        /// 削除: ルール設定ファイルを削除する
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            string path = GetRuleFilePath();
            if (path == null)
            {
                return;
            }
            if (!File.Exists(path))
            {
                Message.ShowWarningMessage(Resources.DLL_NAME, Resources.MSG_003);
                return;
            }
            if (Message.ShowYesNoMessage(Resources.DLL_NAME, Resources.MSG_021) == DialogResult.Yes)
            {
                File.Delete(path);
                ShowFileNames();
            }
        }

        /// <summary>
        /// ルール設定: 入力したルールを一覧に加える(同じルール名があれば置き換える)
        /// </summary>
        private void btnSetRule_Click(object sender, EventArgs e)
        {
            string ruleName = txtRuleName.Text.Trim();
            int sign1 = cboSign1.SelectedIndex;
            int sign2 = Math.Max(cboSign2.SelectedIndex, SIGN_NONE);
            double value1 = 0;
            double value2 = 0;
            string message = null;

            if (ruleName.Length == 0)
            {
                message = Resources.MSG_010;
            }
            else if (txtFeatureName.Text.Trim().Length == 0)
            {
                message = Resources.MSG_009;
            }
            else if (txtDimName.Text.Trim().Length == 0)
            {
                message = Resources.MSG_011;
            }
            else if (sign1 <= SIGN_NONE)
            {
                message = Resources.MSG_012;
            }
            else if (!double.TryParse(txtValue1.Text, out value1))
            {
                message = Resources.MSG_013;
            }
            else if (sign2 != SIGN_NONE && !double.TryParse(txtValue2.Text, out value2))
            {
                message = Resources.MSG_014;
            }
            else if ((sign1 == SIGN_G || sign1 == SIGN_GE) && (sign2 == SIGN_G || sign2 == SIGN_GE))
            {
                message = Resources.MSG_007;
            }
            else if ((sign1 == SIGN_L || sign1 == SIGN_LE) && (sign2 == SIGN_L || sign2 == SIGN_LE))
            {
                message = Resources.MSG_008;
            }
            if (message != null)
            {
                Message.ShowWarningMessage(Resources.DLL_NAME, message);
                return;
            }

            XmlSizeRule.ChangeDim changeDim = sizeRule.GetChangeDimByName(ruleName);
            if (changeDim == null)
            {
                changeDim = new XmlSizeRule.ChangeDim();
                changeDim.RuleName = ruleName;
                sizeRule.ChangeDims = (sizeRule.ChangeDims ?? new XmlSizeRule.ChangeDim[0]).Concat(new[] { changeDim }).ToArray();
            }
            changeDim.RuleType = cboWay.SelectedIndex;
            XmlSizeRule.SizeRule condition = new XmlSizeRule.SizeRule();
            condition.ConditionDimName = txtDimName.Text.Trim();
            condition.SignOfInequalityFrom = sign1;
            condition.CompareValueFrom = value1;
            condition.SignOfInequalityTo = sign2;
            condition.CompareValueTo = value2;
            changeDim.SizeRules = new[] { condition };
            XmlSizeRule.SizeChange change = new XmlSizeRule.SizeChange();
            change.ChangeDimName = txtFeatureName.Text.Trim();
            changeDim.SizeChanges = new[] { change };
            ShowRules();
        }

        /// <summary>
        /// 実行: 保存したルールをアクティブな部品に適用する
        /// 条件をすべて満たすルールのフィーチャーを抑制/抑制解除する
        /// </summary>
        private void btnExecute_Click(object sender, EventArgs e)
        {
            string path = GetRuleFilePath();
            if (path == null)
            {
                return;
            }
            XmlSizeRule rule = File.Exists(path) ? XmlSizeRule.Load(path) : null;
            if (rule == null || rule.ChangeDims == null || rule.ChangeDims.Length == 0)
            {
                Message.ShowWarningMessage(Resources.DLL_NAME, Resources.MSG_020);
                return;
            }

            ModelDoc2 swModel = (ModelDoc2)swApp.ActiveDoc;
            foreach (XmlSizeRule.ChangeDim changeDim in rule.ChangeDims)
            {
                if (!changeDim.SizeRules.All(condition => IsSatisfied(swModel, condition)))
                {
                    continue;
                }
                foreach (XmlSizeRule.SizeChange change in changeDim.SizeChanges)
                {
                    Feature swFeat = (Feature)((PartDoc)swModel).FeatureByName(change.ChangeDimName);
                    if (swFeat != null)
                    {
                        swFeat.SetSuppression2(changeDim.RuleType == WAY_SUPPRESS ? (int)swFeatureSuppressionAction_e.swSuppressFeature : (int)swFeatureSuppressionAction_e.swUnSuppressFeature,
                            (int)swInConfigurationOpts_e.swThisConfiguration, null);
                    }
                }
            }
        }

        /// <summary>
        /// 閉じる
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region 一覧
        /// <summary>
        /// 一覧で行を削除したとき、ルールからも除く
        /// </summary>
        private void dgvRule_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            sizeRule.ChangeDims = dgvRule.Rows.Cast<DataGridViewRow>().Select(row => (XmlSizeRule.ChangeDim)row.Tag).ToArray();
        }

        /// <summary>
        /// ルールを一覧に表示する
        /// </summary>
        private void ShowRules()
        {
            dgvRule.Rows.Clear();
            if (sizeRule.ChangeDims == null)
            {
                return;
            }
            foreach (XmlSizeRule.ChangeDim changeDim in sizeRule.ChangeDims)
            {
                XmlSizeRule.SizeRule condition = changeDim.SizeRules[0];
                string sign = cboSign1.Items[condition.SignOfInequalityFrom].ToString();
                string value = condition.CompareValueFrom.ToString();
                if (condition.SignOfInequalityTo != SIGN_NONE)
                {
                    sign += " , " + cboSign2.Items[condition.SignOfInequalityTo];
                    value += " , " + condition.CompareValueTo;
                }
                int index = dgvRule.Rows.Add(changeDim.RuleName, changeDim.SizeChanges[0].ChangeDimName, condition.ConditionDimName, sign, value, cboWay.Items[changeDim.RuleType]);
                dgvRule.Rows[index].Tag = changeDim;
            }
        }
        #endregion

        #region 内部処理
        /// <summary>
        /// ルール設定ファイルのフォルダにあるファイルを選択肢にする
        /// </summary>
        private void ShowFileNames()
        {
            cboFileName.Items.Clear();
            foreach (string file in Directory.GetFiles(ruleFolder, "*.xml"))
            {
                cboFileName.Items.Add(Path.GetFileNameWithoutExtension(file));
            }
        }

        /// <summary>
        /// 入力したファイル名のパス(空や使えない文字のときはメッセージを出して null)
        /// </summary>
        private string GetRuleFilePath()
        {
            string name = cboFileName.Text.Trim();
            if (name.Length == 0)
            {
                Message.ShowWarningMessage(Resources.DLL_NAME, Resources.MSG_004);
                return null;
            }
            if (name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                Message.ShowWarningMessage(Resources.DLL_NAME, Resources.MSG_003);
                return null;
            }
            return ruleFolder + "\\" + name + ".xml";
        }

        /// <summary>
        /// 寸法の値が条件を満たすか(寸法がなければ満たさない)
        /// </summary>
        private bool IsSatisfied(ModelDoc2 swModel, XmlSizeRule.SizeRule condition)
        {
            Dimension swDim = (Dimension)swModel.Parameter(condition.ConditionDimName);
            if (swDim == null)
            {
                return false;
            }
            double value = ((double[])swDim.GetValue3((int)swInConfigurationOpts_e.swThisConfiguration, null))[0];
            return Compare(value, condition.SignOfInequalityFrom, condition.CompareValueFrom)
                && Compare(value, condition.SignOfInequalityTo, condition.CompareValueTo);
        }

        /// <summary>
        /// 不等号で比較する(指定なしは常に満たす)
        /// </summary>
        private static bool Compare(double value, int sign, double compareValue)
        {
            switch (sign)
            {
                case SIGN_E: return value == compareValue;
                case SIGN_NE: return value != compareValue;
                case SIGN_G: return value > compareValue;
                case SIGN_GE: return value >= compareValue;
                case SIGN_L: return value < compareValue;
                case SIGN_LE: return value <= compareValue;
                default: return true;
            }
        }
        #endregion
    }
}
