// スタンドイン: Microsoft.Office.Interop.Excel の _Workbook(Workbook が実装する。Close / SaveAs をこの型から呼ぶ)。
namespace Microsoft.Office.Interop.Excel
{
    public interface _Workbook
    {
        void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null);
        void SaveAs(object Filename, object FileFormat = null, params object[] options);
    }
}
