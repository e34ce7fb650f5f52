using System;
using System.IO;
using Microsoft.Win32;
using SolidWorks.Interop.sldworks;

namespace BRIVIMEX.ES.SWAT.RenameFiles
{
    public delegate void CommandFinishedEventHandler(object sender, EventArgs e);

    /// <summary>
    /// 構成部品ファイル名変更
    /// </summary>
    public class RenameFiles
    {
        /// <summary>
        /// 一覧の保存先(HKEY_CURRENT_USER)。一覧は次に開いたときに戻す
        /// </summary>
        private const string REG_KEY_NAME = @"Software\BRIVIMEX\SWAT\RenameFiles";
        private const string REG_VAL_TARGET = "TargetPath";
        private const string REG_VAL_LIST = "List";
        /// <summary>バックアップフォルダに保存する一覧のファイル名</summary>
        private const string ENV_FILE_NAME = "RenameFiles.xml";

        private SldWorks swApp;
        private FrmFiles frmFiles;

        // 終了ハンドラを定義
        public event CommandFinishedEventHandler CommandFinished;

        // コンストラクタ
        public RenameFiles(SldWorks _swApp)
        {
            swApp = _swApp;
        }

        /// <summary>
        /// 実行(画面を開き、閉じたときに終了を通知する)
        /// </summary>
        public bool Run()
        {
            frmFiles = new FrmFiles(swApp);
            frmFiles.FormClosed += frmFiles_FormClosed;
            frmFiles.Show();

            return true;
        }

        private void frmFiles_FormClosed(object sender, EventArgs e)
        {
            frmFiles.FormClosed -= frmFiles_FormClosed;
            frmFiles = null;

            if (CommandFinished != null)
            {
                CommandFinished(this, e);
            }
        }

        /// <summary>
        /// 保存した一覧と対象パスを画面に戻す
        /// </summary>
        public static void LoadEnv(FrmFiles frm)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(REG_KEY_NAME, false))
            {
                if (key == null)
                    return;

                string list = key.GetValue(REG_VAL_LIST) as string;
                if (!String.IsNullOrEmpty(list))
                {
                    frm.dsRF.ReadXml(new StringReader(list));
                    frm.lblTargetPath.Text = key.GetValue(REG_VAL_TARGET) as string;
                }
            }
        }

        /// <summary>
        /// 一覧と対象パスを保存する
        /// </summary>
        /// <param name="frm">画面</param>
        /// <param name="backupFld">バックアップフォルダ(null でなければそこにも一覧を保存)</param>
        /// <returns>true：保存した、false：失敗</returns>
        public static bool SaveEnv(FrmFiles frm, string backupFld)
        {
            try
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(REG_KEY_NAME))
                {
                    key.SetValue(REG_VAL_TARGET, frm.lblTargetPath.Text);
                    key.SetValue(REG_VAL_LIST, frm.dsRF.GetXml());
                }

                if (backupFld != null)
                {
                    frm.dsRF.WriteXml(Path.Combine(backupFld, ENV_FILE_NAME));
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
