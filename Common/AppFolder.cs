using System;
using System.IO;

namespace BRIVIMEX.ES.SWAT.Common
{
    /// <summary>
    /// 機能ごとの設定フォルダ(Windowsドライブ直下の 会社名\SWAT\コマンド名)
    /// </summary>
    public class AppFolder
    {
        const string COMPANY_NAME = "Selnevel IT Solutions";
        const string APP_NAME = "SWAT";

        /// <summary>コマンド(列挙名がそのままフォルダ名になる)</summary>
        public enum SWATCommand
        {
            ConditionalSuppress,
            CaptureImage,
            PropertyCheck,
            GetBodyInfo,
            CreateTechnicalDocument,
            EditHoleDimText,
            BulkEditLabel,
            InsertFixedPhrase,
            CheckInSearch,
            OpenAssemblyEx,
            HoleColoring,
        };

        /// <summary>メニュー項目(プロパティページの UI インスタンスのキー)</summary>
        public enum enmMenuItems
        {
            ToleranceSet,
            SuitableDXF,
        };

        private string baseFolder;

        /// <summary>
        /// 会社フォルダ、製品フォルダを作成する
        /// </summary>
        public AppFolder()
        {
            //Windowsのドライブ取得
            baseFolder = Path.GetPathRoot(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles)) + COMPANY_NAME + "\\" + APP_NAME;
            Directory.CreateDirectory(baseFolder);
        }

        /// <summary>
        /// 指定したコマンドのフォルダを作成し、そのパスを返す
        /// </summary>
        /// <param name="commnad">コマンド</param>
        public string CreateCommandFolder(SWATCommand commnad)
        {
            string newFolder = baseFolder + "\\" + commnad.ToString();
            Directory.CreateDirectory(newFolder);
            return newFolder;
        }
    }
}
