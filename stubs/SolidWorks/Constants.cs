// スタンドイン: CADホストの定数(SolidWorks.Interop.swconst)。値はホストの定義どおり。
namespace SolidWorks.Interop.swconst
{
    public enum swDocumentTypes_e
    {
        swDocNONE = 0,
        swDocPART = 1,
        swDocASSEMBLY = 2,
        swDocDRAWING = 3,
    }

    public enum swFileLoadError_e
    {
        swGenericError = 1,
        swFileNotFoundError = 2,
    }
}
