using System;
using System.Collections.Generic;
using BRIVIMEX.ES.SWAT.PDMWGPropertyEdit.Properties;
using PDMWorks.Interop.pdmworks;
using SolidWorks.Interop.sldworks;
using Message = BRIVIMEX.ES.SWAT.Common.Message;

namespace BRIVIMEX.ES.SWAT.PDMWGPropertyEdit
{
    public delegate void CommandFinishedEventHandler(object sender, EventArgs e);

    /// <summary>
    ///  PDMWG用物性入力
    ///  主要Class   公開メソッドはGetPDMWGInstance()、Run()、CommandFinishedイベントのみ
    /// </summary>
    public class PDMWGPropertyEdit
    {
        /// <summary> SW Object </summary>
        private SldWorks swApp;

        /// <summary> Workgroup PDM接続 </summary>
        private PDMWConnection pdmwApp;

        /// <summary> メインダイアログ </summary>
        private frmPDMWGPropertyEdit frmMain;

        /// <summary> コマンド終了イベント </summary>
        public event CommandFinishedEventHandler CommandFinished;

        /// <summary>
        /// Workgroup PDMにWindowsのユーザー名でログインした接続を返す(失敗時はnull)
        /// </summary>
        public static object GetPDMWGInstance()
        {
            try
            {
                PDMWConnection connection = new PDMWConnection();
                connection.Login(Environment.UserName);
                return connection;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PDMWGPropertyEdit(SldWorks _swApp, object vault)
        {
            swApp = _swApp;
            pdmwApp = (PDMWConnection)vault;
        }

        /// <summary> 初期処理 </summary>
        public bool Run()
        {
            // プロジェクトリスト(書込み権限あり:1、参照のみ:0)
            Dictionary<string, int> prjList = new Dictionary<string, int>();
            foreach (PDMWProject project in pdmwApp.Projects)
            {
                prjList.Add(project.Name, project.HasWriteAccess ? 1 : 0);
            }
            if (prjList.Count == 0)
            {
                Message.ShowErrorMessage(Resources.APP_001, Resources.MSG_001);
                return false;
            }

            //　ダイアログ表示
            frmMain = new frmPDMWGPropertyEdit(pdmwApp);
            frmMain.prjList = prjList;
            frmMain.LoginUserName = pdmwApp.UserName;
            frmMain.FormClosed += (sender, e) =>
            {
                frmMain = null;
                if (CommandFinished != null)
                {
                    CommandFinished(this, e);
                }
            };
            frmMain.Show();

            return true;
        }
    }
}
