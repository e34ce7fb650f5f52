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
        swOpenDocOptions_OverrideDefaultLoadLightweight = 64,
        swOpenDocOptions_LoadLightweight = 128,
    }

    public enum swSaveAsVersion_e
    {
        swSaveAsCurrentVersion = 0,
    }

    public enum swSaveAsOptions_e
    {
        swSaveAsOptions_Silent = 1,
        swSaveAsOptions_Copy = 2,
        swSaveAsOptions_SaveReferenced = 4,
    }

    public enum swMoveCopyOptions_e
    {
        swMoveCopyOptionsOverwriteExistingDocs = 1,
        swMoveCopyOptionsCreateNewFolder = 2,
    }

    public enum swRebuildOptions_e
    {
        swRebuildAll = 1,
    }

    public enum swConstrainedStatus_e
    {
        swUnderConstrained = 2,
        swFullyConstrained = 3,
    }

    public enum swSketchRelationFilterType_e
    {
        swAll = 0,
        swExternal = 3,
    }

    public enum swDrawViewTypes_e
    {
        swDrawingSheet = 1,
        swDrawSheet = 1,
    }

    public enum swDrawingViewTypes_e
    {
        swDrawingSheet = 1,
    }

    public enum swCustomInfoType_e
    {
        swCustomInfoUnknown = 0,
        swCustomInfoNumber = 3,
        swCustomInfoDouble = 5,
        swCustomInfoYesOrNo = 11,
        swCustomInfoText = 30,
        swCustomInfoDate = 64,
    }

    public enum swAnnotationType_e
    {
        swNote = 6,
    }

    public enum swLineStyles_e
    {
        swLineCONTINUOUS = 0,
        swLineHIDDEN = 1,
        swLinePHANTOM = 2,
        swLineCHAIN = 3,
        swLineCENTER = 4,
        swLineSTITCH = 5,
        swLineCHAINTHICK = 6,
        swLineDEFAULT = 7,
    }

    public enum swLineWeights_e
    {
        swLW_THIN = 0,
        swLW_NORMAL = 1,
        swLW_THICK = 2,
        swLW_THICK2 = 3,
        swLW_THICK3 = 4,
        swLW_THICK4 = 5,
        swLW_THICK5 = 6,
        swLW_THICK6 = 7,
        swLW_NONE = 8,
    }

    public enum swConstrainedCornerAction_e
    {
        swConstrainedCornerInteract = 0,
    }

    public enum swDisplayMode_e
    {
        swHIDDEN = 1,
    }

    public enum swViewEntityType_e
    {
        swViewEntityType_Edge = 1,
        swViewEntityType_SilhouetteEdge = 2,
        swViewEntityType_Face = 4,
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
        swSelFACES = 10,
        swSelVERTICES = 11,
        swSelDATUMPLANES = 12,
        swSelDATUMAXES = 13,
        swSelSKETCHPOINTS = 14,
        swSelEXTSKETCHPOINTS = 15,
        swSelEXTSKETCHSEGS = 16,
        swSelDRAWINGVIEWS = 17,
        swSelCOMPONENTS = 20,
    }

    /// <summary>寸法の種類(5 = 半径寸法は 016 のコードの数値どおり)</summary>
    public enum swDimensionType_e
    {
        swAngularDimension = 3,
        swRadialDimension = 5,
        swDiameterDimension = 6,
        swScalarDimension = 13,
    }

    /// <summary>寸法文字の部分(寸法値の前、後)</summary>
    public enum swDimensionTextParts_e { swDimensionTextPrefix = 1, swDimensionTextSuffix = 2 }

    public enum swBOMConfigurationAnchorType_e { swBOMConfigurationAnchor_TopLeft = 1 }

    public enum swSketchSegments_e
    {
        swSketchLINE = 0,
        swSketchARC = 1,
        swSketchSPLINE = 2,
        swSketchELLIPSE = 3,
        swSketchPARABOLA = 5,
    }

    public enum swLengthUnit_e
    {
        swMM = 0,
        swCM = 1,
        swMETER = 2,
        swINCHES = 3,
        swFEET = 4,
        swFEETINCHES = 5,
        swANGSTROM = 6,
        swNANOMETER = 7,
        swMICRON = 8,
        swMIL = 9,
        swUIN = 10,
    }

    public enum swUserPreferenceIntegerValue_e
    {
        swUnitsLinear = 47,
        swUnitsAngular = 49,
        swUnitSystem = 260,
    }

    public enum swDestroyNotifyType_e
    {
        swDestroyNotifyDestroy = 0,
    }

    public enum swColorsBackgroundAppearance_e
    {
        swColorsBackgroundAppearance_Plain = 0,
    }

    // 以下、図面ソリッド化(009)が使う定数。値はコードが示すもの(等角投影 7)のほかは互いに異なる値
    public enum swFileLoadWarning_e { swFileLoadWarning_SharingViolation = 1024 }
    public enum swUserPreferenceStringValue_e { swDefaultTemplatePart = 8 }
    public enum swUserPreferenceToggle_e { swInputDimValOnCreate = 10, swSketchInference = 11 }
    public enum swUserPreferenceDoubleValue_e { swDetailingObjectToDimOffset = 20 }
    public enum swDwgPaperSizes_e { swDwgPaperAsize = 0 }
    public enum swStandardViews_e { swIsometricView = 7 }
    public enum swArrangeWindowsStyle_e { swArrangeWindowsTileVertically = 2 }
    public enum swRefPlaneType_e { swRefPlaneDistance = 1, swRefPlaneAngle = 2 }
    public enum swFeatureTreeFolderType_e { swFeatureTreeFolder_Containing = 2 }

    public enum swConstraintType_e { swConstraintType_DISTANCE = 1, swConstraintType_DIAMETER = 2, swConstraintType_RADIUS = 3 }
    public enum swSketchRelationEntityTypes_e { swSketchRelationEntityType_Point = 1 }
    public enum swComponentVisibilityState_e { swComponentHidden = 0, swComponentVisible = 1 }

    public enum swComponentSuppressionState_e { swComponentSuppressed = 0, swComponentLightweight = 1, swComponentFullyResolved = 2, swComponentResolved = 3 }

    public enum swRebuildOnActivation_e { swUserDecision = 0, swDontRebuildActiveDoc = 1, swRebuildActiveDoc = 2 }

    public enum swConfigurationOptions2_e { swConfigOption_LinkToParent = 256 }
    public enum swBodyType_e { swSolidBody = 0 }
    public enum swBodyOperationType_e { SWBODYINTERSECT = 1, SWBODYCUT = 2, SWBODYADD = 3 }
    public enum swEndConditions_e { swEndCondBlind = 0 }
    public enum swStartConditions_e { swStartSketchPlane = 0 }
    public enum swRevolveType_e { swRevolveTypeOneDirection = 0 }
    public enum swSelectionMarkAction_e { swSelectionMarkSet = 0 }
    public enum swDeleteSelectionOptions_e { swDelete_Absorbed = 1 }
    public enum swSketchCheckFeatureProfileUsage_e { swSketchCheckFeature_BASEEXTRUDE = 1 }
    public enum swManipulatorType_e { swDragArrow = 1, swTriadManipulator = 2 }

    public enum swTriadManipulatorDoNotShow_e
    {
        swTriadManipulatorDoNotShowXYPlane = 1,
        swTriadManipulatorDoNotShowYZPlane = 2,
        swTriadManipulatorDoNotShowZXPlane = 4,
        swTriadManipulatorDoNotShowXAxisRing = 8,
        swTriadManipulatorDoNotShowYAxisRing = 16,
        swTriadManipulatorDoNotShowZAxisRing = 32,
        swTriadManipulatorDoNotShowOrigin = 64,
    }

    /// <summary>文書テンプレートの種類(組み合わせて使う)</summary>
    public enum swDocTemplateTypes_e
    {
        swDocTemplateTypeNONE = 0,
        swDocTemplateTypePART = 1,
        swDocTemplateTypeASSEMBLY = 2,
        swDocTemplateTypeDRAWING = 4,
    }

    public enum swMessageBoxIcon_e
    {
        swMbStop = 4,
    }

    public enum swMessageBoxBtn_e
    {
        swMbOk = 2,
    }

    /// <summary>穴ウィザードの穴の種類(番号のまま扱う)</summary>
    public enum swWzdHoleTypes_e
    {
    }
}
