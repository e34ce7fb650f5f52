using SolidWorks.Interop.sldworks;

namespace TemplateDesign.Common
{
    /// <summary>
    /// SolidWorks操作(静的呼び出し用)
    /// </summary>
    public static class SwUtil
    {
        /// <summary>
        /// ドキュメントを開く(開けないときは null)
        /// </summary>
        /// <param name="pathName">ファイルパス</param>
        /// <param name="isVisible">表示して開くか</param>
        /// <param name="configName">コンフィギュレーション名</param>
        public static ModelDoc2 OpenDocument(string pathName, bool isVisible, string configName)
        {
            return new Cls_Sw().func_OpenDoc(pathName, configName, isVisible);
        }
    }
}
