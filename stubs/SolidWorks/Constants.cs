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

    public enum swFeatureSuppressionAction_e
    {
        swSuppressFeature = 0,
        swUnSuppressFeature = 2,
        swUnSuppressDependent = 3,
    }

    public enum swInConfigurationOpts_e
    {
        swConfigPropertySuppressFeatures = 0,
        swThisConfiguration = 1,
        swAllConfiguration = 2,
        swSpecifyConfiguration = 3,
    }

    public enum swOpenDocOptions_e
    {
        swOpenDocOptions_Silent = 1,
    }

    public enum swSaveAsVersion_e
    {
        swSaveAsCurrentVersion = 0,
    }

    public enum swSaveAsOptions_e
    {
        swSaveAsOptions_Silent = 1,
    }

    public enum swDrawViewTypes_e
    {
        swDrawingSheet = 1,
        swDrawSheet = 1,
    }

    public enum swAnnotationType_e
    {
        swNote = 6,
    }

    public enum swLineStyles_e
    {
        swLineCONTINUOUS = 0,
    }

    public enum swDisplayMode_e
    {
        swHIDDEN = 1,
    }

    public enum swViewEntityType_e
    {
        swViewEntityType_Edge = 1,
        swViewEntityType_SilhouetteEdge = 2,
    }

    public enum swPropertyManagerPageCloseReasons_e
    {
        swPropertyManagerPageClose_UnknownReason = 0,
        swPropertyManagerPageClose_Okay = 1,
        swPropertyManagerPageClose_Cancel = 2,
        swPropertyManagerPageClose_ParentClosed = 3,
        swPropertyManagerPageClose_Closed = 4,
        swPropertyManagerPageClose_UserEscape = 5,
        swPropertyManagerPageClose_Apply = 6,
        swPropertyManagerPageClose_Preview = 7,
    }

    public enum swPropertyManagerPageControlType_e
    {
        swControlType_WindowFromHandle,
    }

    public enum swTolType_e
    {
        swTolNONE,
        swTolBASIC,
        swTolBILAT,
        swTolLIMIT,
        swTolSYMMETRIC,
    }

    /// <summary>寸法値を設定する構成(1 がこの構成。プロジェクトも 1 をこの構成として渡す)</summary>
    public enum swSetValueInConfiguration_e
    {
        swSetValue_InThisConfiguration = 1,
    }

    public enum swSelectType_e
    {
        swSelNOTHING = 0,
        swSelEDGES = 1,
        swSelSILHOUETTES = 2,
        swSelSKETCHSEGS = 3,
        swSelDATUMPOINTS = 4,
        swSelDIMENSIONS = 5,
        swSelSKETCHES = 9,
        swSelBODYFEATURES = 22,
    }

    /// <summary>寸法の種類(5 = 半径寸法は 016 のコードの数値どおり)</summary>
    public enum swDimensionType_e
    {
        swAngularDimension = 3,
        swRadialDimension = 5,
        swScalarDimension = 13,
    }

    public enum swSketchSegments_e
    {
        swSketchLINE = 0,
        swSketchARC = 1,
        swSketchSPLINE = 2,
    }

    public enum swLengthUnit_e
    {
        swMM = 0,
    }

    public enum swColorsBackgroundAppearance_e
    {
        swColorsBackgroundAppearance_Plain = 0,
    }
}
