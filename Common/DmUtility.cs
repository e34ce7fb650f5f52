using SolidWorks.Interop.swdocumentmgr;

namespace BRIVIMEX.ES.SWAT.Common
{
    /// <summary>
    /// ドキュメントマネージャ(参照のみ可能なAPI)の共通処理
    /// </summary>
    public class DmUtility
    {
        /// <summary>
        /// ドキュメントマネージャのライセンスキー(初回コミットに含まれないため空。キーは作らない)
        /// </summary>
        private const string LICENSE_KEY = "";

        /// <summary>ドキュメントマネージャが起動できないとき</summary>
        private const string MSG_NOT_START = "ドキュメントマネージャを起動できません。ライセンスキーを確認してください。";

        /// <summary>ファイルが開けないとき</summary>
        private const string MSG_NOT_OPEN = "ファイルを開けません。\n{0}";

        /// <summary>
        /// ドキュメントマネージャのアプリケーションを取得する(ライセンスキーが通らなければメッセージを出して null)
        /// </summary>
        /// <param name="caption">タイトル</param>
        public static SwDMApplication GetDocumentManagerApplication(string caption)
        {
            SwDMClassFactory classFactory = new SwDMClassFactoryClass();
            SwDMApplication app = classFactory.GetApplication(LICENSE_KEY);
            if (app == null)
            {
                Message.ShowErrorMessage(caption, MSG_NOT_START);
            }
            return app;
        }

        /// <summary>
        /// ドキュメントマネージャが使えるかチェックする
        /// </summary>
        /// <param name="caption">タイトル(機能名)</param>
        public static bool CheckGetDocumentManagerApplication(string caption)
        {
            return GetDocumentManagerApplication(caption) != null;
        }

        /// <summary>
        /// ドキュメントを開く(開けなければメッセージを出して null)
        /// </summary>
        /// <param name="caption">タイトル</param>
        /// <param name="app">ドキュメントマネージャ</param>
        /// <param name="path">ファイルパス</param>
        /// <param name="type">ドキュメントの種類</param>
        /// <param name="readOnly">読み取り専用</param>
        public static SwDMDocument GetSwDmDocument(string caption, SwDMApplication app, string path, SwDmDocumentType type, bool readOnly)
        {
            SwDmDocumentOpenError result;
            SwDMDocument doc = app.GetDocument(path, type, readOnly, out result);
            if (doc == null)
            {
                Message.ShowErrorMessage(caption, string.Format(MSG_NOT_OPEN, path));
            }
            return doc;
        }
    }
}
