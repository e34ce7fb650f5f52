using System.IO;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace BRIVIMEX.ES.SWAT.Common
{
    /// <summary>
    /// SolidWorks関連の共通処理
    /// </summary>
    public class SwUtility
    {
        /// <summary>
        /// SOLIDWORKS(アドインの接続時に設定する)
        /// </summary>
        public static SldWorks SldApp;

        /// <summary>
        /// ファイルの拡張子からドキュメントの種類を返す(SolidWorksのファイルでなければ swDocNONE)
        /// </summary>
        /// <param name="path">ファイルのパス</param>
        public static swDocumentTypes_e GetDocumentType(string path)
        {
            switch (Path.GetExtension(path).ToUpper())
            {
                case ".SLDPRT": return swDocumentTypes_e.swDocPART;
                case ".SLDASM": return swDocumentTypes_e.swDocASSEMBLY;
                case ".SLDDRW": return swDocumentTypes_e.swDocDRAWING;
                default: return swDocumentTypes_e.swDocNONE;
            }
        }
    }
}
