// スタンドイン: 解析アドイン(SolidWorks.Interop.cosworks)のアドインオブジェクト CwAddincallback。
// SldWorks.LoadAddIn("SldWorks.Simulation") で読み込まれ、GetAddInObject が返す。
using SolidWorks.Interop.sldworks;

namespace SolidWorks.Interop.cosworks
{
    public class CwAddincallback
    {
        private readonly CosmosWorks cosmosWorks;

        internal CwAddincallback(SldWorks app)
        {
            cosmosWorks = new CosmosWorks(app);
        }

        /// <summary>解析アドインの本体</summary>
        public dynamic CosmosWorks
        {
            get { return cosmosWorks; }
        }
    }
}
