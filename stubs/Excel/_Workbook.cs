// スタンドイン: Microsoft.Office.Interop.Excel の _Workbook(Workbook が実装する。Close をこの型から呼ぶ)。
namespace Microsoft.Office.Interop.Excel
{
    public interface _Workbook
    {
        void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null);
    }
}
