namespace BRIVIMEX.ES.SWAT.EditSimResultFolder
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// 結果保存先の個別変更画面。
    /// </summary>
    public partial class FrmSaveTo : Form
    {
        #region -- コンストラクタ --
        /// <summary>
        /// システム初期化処理。
        /// </summary>
        public FrmSaveTo()
        {
            InitializeComponent();
        }
        #endregion

        #region -- コントロールのイベント処理 --
        private void FrmSaveTo_Load(object sender, EventArgs e)
        {
            // 変更後の初期値は変更前のフォルダ。
            this.txtNewFolder.Text = this.txtOldFolder.Text;
        }

        // [保存先フォルダ参照ダイアログ] ボタンのクリック時。
        private void btnRefTo_Click(object sender, EventArgs e)
        {
            this.fbdTarget.SelectedPath = this.txtNewFolder.Text;
            this.fbdTarget.ShowNewFolderButton = true;
            this.fbdTarget.Description = Properties.Resources.MSG_003;

            if (this.fbdTarget.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            this.txtNewFolder.Text = this.fbdTarget.SelectedPath;
        }
        #endregion
    }
}
