using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using SolidWorks.Interop.sldworks;

using BRIVIMEX.ES.SWAT.Common;
using BRIVIMEX.ES.SWAT.InsertFixedPhrase.Properties;
using Message = BRIVIMEX.ES.SWAT.Common.Message;

namespace BRIVIMEX.ES.SWAT.InsertFixedPhrase
{
    /// <summary>
    /// 定型文を編集し、選んだ定型文を注記として図面に挿入するフォーム
    /// </summary>
    public partial class FrmInsertFixedPhrase : BRIVIMEX.ES.SWAT.Common.BaseForm
    {
        #region :: 定数 ::

        // 定型文のファイル(1行に1つ)
        private const string PHRASE_FILE = "FixedPhrase.txt";

        #endregion

        #region :: メンバ変数 ::

        // SolidWorksオブジェクト
        private DrawingDoc swDraw;

        // 定型文のファイルのパス
        private string phrasePath;

        #endregion

        #region :: コンストラクタ ::

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmInsertFixedPhrase(DrawingDoc _swDraw)
        {
            swDraw = _swDraw;
            phrasePath = Path.Combine(new AppFolder().CreateCommandFolder(AppFolder.SWATCommand.InsertFixedPhrase), PHRASE_FILE);
            InitializeComponent();
            swDraw.NewSelectionNotify += swDraw_NewSelectionNotify;
        }

        #endregion

        #region :: イベント ::

        /// <summary>
        /// 保存した定型文を一覧する
        /// </summary>
        private void FrmInsertFixedPhrase_Load(object sender, EventArgs e)
        {
            if (File.Exists(phrasePath)) lstPhrases.Items.AddRange(File.ReadAllLines(phrasePath, Encoding.UTF8));
        }

        /// <summary>
        /// 選んだ定型文を編集欄に出す
        /// </summary>
        private void lstPhrases_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstPhrases.SelectedIndex >= 0) txtPhrase.Text = (string)lstPhrases.SelectedItem;
        }

        /// <summary>
        /// 図面で選択した位置を挿入位置にする
        /// </summary>
        private int swDraw_NewSelectionNotify()
        {
            SelectionMgr swSelMgr = (SelectionMgr)((ModelDoc2)swDraw).SelectionManager;
            int count = swSelMgr.GetSelectedObjectCount2(-1);
            double[] point = count == 0 ? null : (double[])swSelMgr.GetSelectionPoint2(count, -1);
            if (point != null)
            {
                txtX.Text = (point[0] * 1000).ToString("0.##");
                txtY.Text = (point[1] * 1000).ToString("0.##");
            }
            return 0;
        }

        /// <summary>
        /// 編集欄の文を定型文に追加する
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (!CheckPhrase()) return;
            lstPhrases.Items.Add(txtPhrase.Text);
            SavePhrases();
        }

        /// <summary>
        /// 選んだ定型文を編集欄の文に変える
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (!CheckSelected() || !CheckPhrase()) return;
            lstPhrases.Items[lstPhrases.SelectedIndex] = txtPhrase.Text;
            SavePhrases();
        }

        /// <summary>
        /// 選んだ定型文を削除する
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (!CheckSelected()) return;
            lstPhrases.Items.RemoveAt(lstPhrases.SelectedIndex);
            SavePhrases();
        }

        /// <summary>
        /// 選んだ定型文を、挿入位置(mm)に注記として挿入する
        /// </summary>
        private void btnInsert_Click(object sender, EventArgs e)
        {
            if (!CheckSelected()) return;
            double x, y;
            if (!double.TryParse(txtX.Text, out x) || !double.TryParse(txtY.Text, out y))
            {
                Message.ShowErrorMessage(InsertFixedPhrase.APP_NAME, Resources.MSG_003);
                return;
            }

            // 選択中のものがあると引出線が付くので、選択を外してから挿入する
            ModelDoc2 swModel = (ModelDoc2)swDraw;
            swModel.ClearSelection2(true);
            Note swNote = (Note)swModel.InsertNote((string)lstPhrases.SelectedItem);
            if (swNote == null)
            {
                Message.ShowErrorMessage(InsertFixedPhrase.APP_NAME, Resources.MSG_004);
                return;
            }
            ((Annotation)swNote.GetAnnotation()).SetPosition2(x / 1000, y / 1000, 0);
            swModel.GraphicsRedraw2();
        }

        /// <summary>
        /// 閉じる
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 閉じたら選択イベントを解除する
        /// </summary>
        private void FrmInsertFixedPhrase_FormClosed(object sender, FormClosedEventArgs e)
        {
            swDraw.NewSelectionNotify -= swDraw_NewSelectionNotify;
        }

        #endregion

        #region :: 内部処理 ::

        /// <summary>
        /// 編集欄に文があるか
        /// </summary>
        private bool CheckPhrase()
        {
            if (txtPhrase.Text.Trim().Length > 0) return true;
            Message.ShowErrorMessage(InsertFixedPhrase.APP_NAME, Resources.MSG_001);
            return false;
        }

        /// <summary>
        /// 定型文を選んでいるか
        /// </summary>
        private bool CheckSelected()
        {
            if (lstPhrases.SelectedIndex >= 0) return true;
            Message.ShowErrorMessage(InsertFixedPhrase.APP_NAME, Resources.MSG_002);
            return false;
        }

        /// <summary>
        /// 定型文をファイルに保存する
        /// </summary>
        private void SavePhrases()
        {
            File.WriteAllLines(phrasePath, lstPhrases.Items.Cast<string>(), new UTF8Encoding(false));
        }

        #endregion
    }
}
