using System;
using SolidWorks.Interop.sldworks;
using System.Windows.Forms;
using Message = BRIVIMEX.ES.SWAT.Common.Message;

namespace BRIVIMEX.ES.SWAT.BatSimulation
{
    public delegate void CommandFinishedEventHandler(object sender, EventArgs e);

    /// <summary>
    /// スタディ指定一括解析の機能を実行するクラス
    /// </summary>
    public class BatSimulation
    {
        #region 定数

        /// <summary>
        /// 解析アドインのプログラムID(フォームと同じ)
        /// </summary>
        internal const string NAME_SIMULATION = @"SldWorks.Simulation";

        #endregion

        #region 変数

        /// <summary>
        /// SolidWorksアプリケーション(フォームと共有)
        /// </summary>
        internal static SldWorks sldApp = null;

        /// <summary>
        /// メインフォーム
        /// </summary>
        private FrmMain objForm = null;

        #endregion

        #region イベント

        public event CommandFinishedEventHandler CommandFinished = null;

        #endregion

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="_swApp">SolidWorksアプリケーション</param>
        public BatSimulation(SldWorks _swApp)
        {
            sldApp = _swApp;
        }

        #region 公開メソッド

        /// <summary>
        /// 一括解析を実行する(メインフォームを表示する)
        /// </summary>
        /// <returns>true:フォームを表示した false:起動条件を満たさない</returns>
        public bool Run()
        {
            if (!CheckEnvironment())
            {
                return false;
            }

            // メインフォーム表示(モードレス。終了は CommandFinished で通知する)
            objForm = new FrmMain();
            objForm.FormClosed += new FormClosedEventHandler(objForm_FormClosed);
            objForm.Show();

            return true;
        }

        #endregion

        /// <summary>
        /// メインフォームクローズ
        /// </summary>
        private void objForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            ((Form)sender).FormClosed -= new FormClosedEventHandler(objForm_FormClosed);
            objForm = null;

            if (CommandFinished != null)
            {
                CommandFinished(this, e);
            }

            sldApp = null;
        }

        #region 起動条件

        /// <summary>
        /// 起動条件のチェック(ドキュメントが開いていない、解析アドインが読み込まれている)
        /// </summary>
        internal static bool CheckEnvironment()
        {
            if (sldApp.ActiveDoc != null)
            {
                Message.ShowErrorMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_004);
                return false;
            }

            if (sldApp.GetAddInObject(NAME_SIMULATION) == null)
            {
                Message.ShowErrorMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_005);
                return false;
            }

            return true;
        }

        #endregion
    }
}
