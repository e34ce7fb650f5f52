// スタンドイン: ドキュメントマネージャ(SolidWorks.Interop.swdocumentmgr)のクラスファクトリー SwDMClassFactory。
namespace SolidWorks.Interop.swdocumentmgr
{
    public class SwDMClassFactory
    {
        /// <summary>
        /// ライセンスキーを受け付けるか。既定ではどのキーも受け付けない。
        /// テストが自分の呼び出しで true にしたときだけ受け付ける(ライセンスのある環境の代わり)
        /// </summary>
        public static bool AcceptKeys;

        public SwDMClassFactory()
        {
            Stubs.Windows.Install();
        }

        /// <summary>ライセンスキーでアプリケーションを得る。受け付けないキーでは null</summary>
        public SwDMApplication GetApplication(string LicenseKey)
        {
            return AcceptKeys ? new SwDMApplication() : null;
        }
    }
}
