using System;
using System.Windows.Forms;
using BRIVIMEX.ES.SWAT.LicenseCounter.Properties;
using BRIVIMEX.ES.SWAT.Common;

namespace BRIVIMEX.ES.SWAT.LicenseCounter
{
    static class Program
    {
        /// <summary>
        /// アプリケーション名(文化圏の設定後に読み直す)
        /// </summary>
        public static string APP_NAME = Resources.APP_NAME;

        [STAThread]
        static void Main()
        {
            // 文化圏の設定
            CultureSet.SetIniCulture();
            APP_NAME = Resources.APP_NAME;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // メインフォーム実行
            Application.Run(new MainForm());
        }
    }
}
