// スタンドイン: Microsoft.Office.Interop.Excel の列挙(コードが使う値だけ。値は Excel の定数と同じ)。
namespace Microsoft.Office.Interop.Excel
{
    public enum XlFileFormat
    {
        xlCSV = 6,
        xlOpenXMLWorkbook = 51,
        xlWorkbookNormal = -4143,
    }

    public enum XlWBATemplate
    {
        xlWBATWorksheet = -4167,
    }

    public enum XlDirection
    {
        xlDown = -4121,
        xlToLeft = -4159,
        xlToRight = -4161,
        xlUp = -4162,
    }

    public enum XlSaveAsAccessMode
    {
        xlNoChange = 1,
    }

    public enum XlPasteType
    {
        xlPasteAll = -4104,
    }

    public enum XlPasteSpecialOperation
    {
        xlPasteSpecialOperationMultiply = 4,
        xlPasteSpecialOperationNone = -4142,
    }

    public enum XlRowCol
    {
        xlColumns = 2,
        xlRows = 1,
    }

    public enum XlChartType
    {
        xlColumnClustered = 51,
        xlLine = 4,
        xlPie = 5,
    }

    public enum XlAxisType
    {
        xlCategory = 1,
        xlValue = 2,
    }

    public enum XlAxisGroup
    {
        xlPrimary = 1,
    }

    public enum XlDataLabelsType
    {
        xlDataLabelsShowPercent = 3,
        xlDataLabelsShowValue = 2,
    }
}
