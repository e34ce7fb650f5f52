/*
 * Creates a new Excel workbook through COM automation, deletes worksheets until only one is left,
 * and saves it as an Open XML workbook at outPath. The Excel instance is quit and every COM
 * reference is released in the finally block, whether or not the save worked. A caught exception
 * returns false with its message in error; otherwise the result is whether a file now exists at
 * outPath.
 */
using System;
using excel = Microsoft.Office.Interop.Excel;
using System.Runtime.InteropServices;
using System.IO;


namespace BRIVIMEX.ES.SWAT.LicenseCounterCommon
{
    public static class Cls_LicenseCounterCommon
    {
        public static bool func_SaveNewExcel(string outPath, ref string error)
        {
            excel.Application oXL = null;
            excel.Workbooks oWBs = null;
            excel.Workbook oWB = null;
            excel.Sheets oSheets = null;
            bool isOk = true;

            try
            {
                // Create Application object by using late binding.
                Type tApp = Type.GetTypeFromCLSID(new Guid("{00024500-0000-0000-C000-000000000046}"));
                // The instance created from this CLSID is cast to the interop Application
                // interface, so a failed cast or creation lands in the catch with isOk false.
                object oApp = Activator.CreateInstance(tApp);

                // Set oApp to oXL
                oXL = (excel.Application)oApp;

                // If the cast gives null, nothing is saved, isOk stays true, and the result
                // depends only on whether outPath already exists.
                if (oXL != null)
                {
                    // Set the file not notification again.
                    oXL.DisplayAlerts = false;
                    oWBs = oXL.Workbooks;
                    //will use only first sheet. others will be removed
                    oWB = oWBs.Add();
                    oSheets = oWB.Sheets;

                    int tmp = oSheets.Count;
                    int i = 0;
                    // Count is reread after each deletion, so a new workbook with three sheets
                    // goes 3, 2, 1 and the loop ends with one sheet.
                    while (tmp > 1)
                    {
                        excel.Worksheet ws = (excel.Worksheet)oWB.ActiveSheet;
                        ws.Delete();
                        tmp = oSheets.Count;
                        if (ws != null)
                            Marshal.ReleaseComObject(ws);
                        i = i + 1;
                    }

                    // Saves in .xlsx format; a bad path or locked file throws into the catch.
                    oWB.SaveAs(outPath,
                        excel.XlFileFormat.xlOpenXMLWorkbook,
                        Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                        excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing,
                        Type.Missing, Type.Missing, Type.Missing);
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
                isOk = false;
            }
            finally
            {
                // Quits Excel before the references below are released, so no hidden Excel process
                // stays open.
                if (oXL != null)
                    oXL.Quit();

                if (oSheets != null)
                    Marshal.ReleaseComObject(oSheets);

                if (oWB != null)
                    Marshal.ReleaseComObject(oWB);

                if (oWBs != null)
                    Marshal.ReleaseComObject(oWBs);

                if (oXL != null)
                    Marshal.ReleaseComObject(oXL);
            }

            if (!isOk)
                return isOk;

            // A completed call is judged by the file on disk, not by SaveAs returning.
            return File.Exists(outPath);
        }
    }
}
