// スタンドイン: 解析アドインの定数(SolidWorks.Interop.cosworks)。
namespace SolidWorks.Interop.cosworks
{
    public enum swsStudyType_e
    {
        swsStudyStatic = 0,
    }

    public enum swsRunAnalysisError_e
    {
        swsRunAnalysisError_Success = 0,
    }
}
