namespace BRIVIMEX.ES.SWAT.LicenseCounter
{
    /// <summary>
    /// アドインのライセンス認証(029 の LicenseChecker をアドインから呼ぶ形)
    /// </summary>
    partial class LicenseChecker
    {
        /// <param name="swApp">SOLIDWORKS</param>
        /// <param name="_basePath">ライセンスファイルのフォルダー</param>
        public LicenseChecker(SolidWorks.Interop.sldworks.SldWorks swApp, string _basePath) : this(_basePath)
        {
        }

        /// <summary>
        /// 使える機能を限ったライセンスか
        /// </summary>
        public bool IsextraLicense
        {
            get { return allowFuncDic != null; }
        }
    }

    /// <summary>
    /// ライセンス認証のメッセージのタイトル(アドインのタイトル)
    /// </summary>
    static class Program
    {
        public static string APP_NAME = BRIVIMEX.ES.SWAT.Properties.Resources.Title;
    }
}
