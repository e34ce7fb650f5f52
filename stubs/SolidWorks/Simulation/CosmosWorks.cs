// スタンドイン: 解析アドイン(SolidWorks.Interop.cosworks)の本体 CosmosWorks。
using SolidWorks.Interop.sldworks;

namespace SolidWorks.Interop.cosworks
{
    public class CosmosWorks
    {
        private readonly SldWorks app;

        internal CosmosWorks(SldWorks app)
        {
            this.app = app;
        }

        /// <summary>ホストのアクティブな文書の解析データ(文書がなければ null)</summary>
        public dynamic ActiveDoc
        {
            get { return app.active == null ? null : CWModelDoc.Of(app.active); }
        }
    }
}
