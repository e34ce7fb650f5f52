/*
 * Checks SolidWorks custom properties in a batch against rules kept in an Excel sheet, and reports
 * the violations in a new Excel workbook. The form collects part, assembly and drawing paths and
 * one rule file path. On Execute, func_GetRuleFileInfo validates the rule sheet, marks bad cells
 * yellow and expands each row into one checkRuleInfo per listed rule name. Each model is then
 * opened silently, func_checkProperties tests every rule against it and records each violation as
 * a checkResultInfo, and func_SetResultInfo writes those rows to a timestamped workbook. The rule
 * file path and output folder are kept between sessions in PropertyCheck.ini.
 */
using BRIVIMEX.ES.SWAT.Common;
using BRIVIMEX.ES.SWAT.PropertyCheck.Properties;
using Microsoft.CSharp.RuntimeBinder;
using SolidWorks.Interop.sldworks;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace BRIVIMEX.ES.SWAT.PropertyCheck
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Win32 INI reader; ReadIniInf relies on it copying lpDefault into the buffer when the key
        /// or file is missing, so a first run starts with empty fields.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern uint GetPrivateProfileString(
            string lpAppName,
            string lpKeyName,
            string lpDefault,
            StringBuilder lpReturnedString,
            uint nSize,
            string lpFileName);

        /// <summary>
        /// Win32 INI writer; it creates the file and the section when they do not exist yet, so
        /// WriteIniInf needs no setup.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern uint WritePrivateProfileString(
            string lpAppName,
            string lpKeyName,
            string lpString,
            string lpFileName);

        [DllImport("user32.dll")]
        private static extern bool HideCaret(IntPtr hWnd);

        /// <summary>
        /// SolidWorks session passed in by the caller; every model is opened and closed through it.
        /// </summary>
        private SldWorks swApp;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btn_Delete;
        private System.Windows.Forms.Button btn_Add;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btn_Reference;
        private System.Windows.Forms.TextBox txt_RuleFilePath;
        private System.Windows.Forms.ListBox lst_FilePath;
        private System.Windows.Forms.Button btn_Execute;
        private System.Windows.Forms.Button btn_End;
        /// <summary>
        /// Per-command folder from AppFolder; the INI file lives here.
        /// </summary>
        private string modulePath = string.Empty;
        private string iniPath = string.Empty;
        /// <summary>
        /// Output folder: loaded from the INI, used as the dialog's starting folder, replaced by
        /// each run's choice and written back at the end of a run.
        /// </summary>
        private string saveResultFldr = string.Empty;
        /// <summary>
        /// One entry per rule name per sheet row, rebuilt on every Execute.
        /// </summary>
        private List<checkRuleInfo> checkRuleInfoList = new List<frmMain.checkRuleInfo>();
        /// <summary>
        /// One entry per violation found, in the order of files and then of rules; becomes the
        /// result sheet's data rows.
        /// </summary>
        private List<checkResultInfo> checkResultInfoList = new List<frmMain.checkResultInfo>();

        public frmMain(SldWorks _swApp)
        {
            this.InitializeComponent();
            this.swApp = _swApp;
        }

        /// <summary>
        /// Settings must be read here, after InitializeComponent has created txt_RuleFilePath,
        /// because ReadIniInf writes straight into it.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            AppFolder appFolder = new AppFolder();
            this.modulePath = appFolder.CreateCommandFolder(AppFolder.SWATCommand.PropertyCheck);
            this.iniPath = this.modulePath  + @"\PropertyCheck.ini";
            this.ReadIniInf(this.iniPath);
        }

        private void btn_End_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Reads the rules, asks for the output folder, checks each listed file and writes the
        /// violations to a new workbook in that folder. The settings are saved afterwards.
        /// </summary>
        private void btn_Execute_Click(object sender, EventArgs e)
        {
            // Nothing to check, so the rule file is not even opened.
            if (this.lst_FilePath.Items.Count == 0)
            {
                Common.Message.ShowWarningMessage(Resources.DLL_NAME, Resources.MSG_001);
                return;
            }
            // Both lists are cleared so rules and results from an earlier run in the same form
            // don't carry over.
            this.checkRuleInfoList.Clear();
            this.checkResultInfoList.Clear();
            object[,] ruleValue;
            // A false result covers both an invalid sheet (bad cells are marked in the file) and
            // any Excel failure.
            if (!this.func_GetRuleFileInfo(this.txt_RuleFilePath.Text, out ruleValue))
            {
                Common.Message.ShowErrorMessage(Resources.DLL_NAME, Resources.MSG_002);
                return;
            }
            string savePath;
            // Cancelling the folder dialog ends the run quietly, and the settings are not saved.
            if (!this.func_GetOutPutFldrName(out savePath))
                return;
            this.saveResultFldr = savePath;
            foreach (string filePath in this.lst_FilePath.Items)
            {
                // The command runs with no document open, so each file is opened silently by its
                // extension and closed again after the check.
                string ext = Path.GetExtension(filePath).ToLower();
                // Any extension other than .sldasm or .slddrw is opened as a part. For example,
                // "A.SLDDRW" lowers to ".slddrw" and becomes a drawing.
                int docType = ext == ".sldasm" ? (int)SolidWorks.Interop.swconst.swDocumentTypes_e.swDocASSEMBLY : ext == ".slddrw" ? (int)SolidWorks.Interop.swconst.swDocumentTypes_e.swDocDRAWING : (int)SolidWorks.Interop.swconst.swDocumentTypes_e.swDocPART;
                int errors = 0;
                int warnings = 0;
                ModelDoc2 swModel = this.swApp.OpenDoc6(filePath, docType, (int)SolidWorks.Interop.swconst.swOpenDocOptions_e.swOpenDocOptions_Silent, string.Empty, ref errors, ref warnings);
                // A file that fails to open is skipped with no row in the report, so the user gets
                // no sign of it in the output.
                if (swModel == null)
                    continue;
                this.func_checkProperties(swModel);
                // Closing by path right after the check keeps at most one model open at a time.
                this.swApp.CloseDoc(swModel.GetPathName());
            }
            // Row 0 is the header; the columns follow the fields of checkResultInfo.
            string[,] setValue = new string[this.checkResultInfoList.Count + 1, 7];
            // The order here must match the values array below: file, property type,
            // configuration, property name, value, rule, result.
            string[] header = { Resources.RESULT_HeaderName1, Resources.TEMP_HeaderName1, Resources.TEMP_HeaderName2, Resources.TEMP_HeaderName3, Resources.RESULT_HeaderName5, Resources.TEMP_HeaderName4, Resources.RESULT_HeaderName7 };
            for (int col = 0; col < 7; ++col)
                setValue[0, col] = header[col];
            for (int row = 0; row < this.checkResultInfoList.Count; ++row)
            {
                checkResultInfo info = this.checkResultInfoList[row];
                string[] values = { info.targetFileName, info.propertyType, info.configurationName, info.propertyName, info.propertyValue, info.ruleName, info.checkResult };
                for (int col = 0; col < 7; ++col)
                    setValue[row + 1, col] = values[col];
            }
            // The name carries the time down to the second, e.g. PropertyCheck_20240101093005.xlsx
            // for 09:30:05.
            string resultFile = savePath + @"\PropertyCheck_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xlsx";
            if (this.func_SetResultInfo(setValue, resultFile))
                Common.Message.ShowOKMessage(Resources.DLL_NAME, string.Format(Resources.MSG_003, resultFile));
            else
                Common.Message.ShowErrorMessage(Resources.DLL_NAME, Resources.MSG_004);
            // Settings are saved whether or not writing the workbook succeeded, but only on runs
            // that got this far.
            this.WriteIniInf(this.iniPath);
        }

        /// <summary>
        /// Picks the rule workbook; only the path is stored here, and the file is read on Execute.
        /// </summary>
        private void btn_Reference_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Multiselect = false;
            openFileDialog.Filter = Resources.dlg_Filter1 + "(*.xls;*.xlsx)|*.xls;*.xlsx";
            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string fullName = new FileInfo(openFileDialog.FileName).FullName;
                this.txt_RuleFilePath.Text = fullName;
            }
        }

        /// <summary>
        /// Adds the chosen models to the list. A path already listed is skipped by exact,
        /// case-sensitive string match, so the same file in different letter case can appear twice.
        /// </summary>
        private void btn_Add_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Multiselect = true;
            openFileDialog.Filter = Resources.dlg_Filter2 + "(*.sldasm;*.sldprt;*slddrw)|*.sldasm;*.sldprt;*slddrw";
            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                foreach (string filePath in openFileDialog.FileNames)
                {
                    if (!this.lst_FilePath.Items.Contains(filePath))
                        this.lst_FilePath.Items.Add(filePath);
                }
            }
        }

        private void btn_Delete_Click(object sender, EventArgs e)
        {
            // Removing an item also deselects it, so taking the first selected index until none
            // remain deletes every selected line.
            while (this.lst_FilePath.SelectedItems.Count != 0)
                this.lst_FilePath.Items.RemoveAt(this.lst_FilePath.SelectedIndices[0]);
            // Nothing stays selected after the loop, so the button is turned off until the list is
            // clicked again.
            this.btn_Delete.Enabled = false;
        }

        /// <summary>
        /// Delete is enabled only while at least one line is selected.
        /// </summary>
        private void lst_FilePath_Click(object sender, EventArgs e)
        {
            if (this.lst_FilePath.SelectedItems.Count > 0)
                this.btn_Delete.Enabled = true;
            else
                this.btn_Delete.Enabled = false;
        }

        /// <summary>
        /// Opens the rule workbook in a hidden Excel instance, checks its first six columns and
        /// fills checkRuleInfoList. The sheet layout is: row 1 holds headers, then each row holds
        /// property type, configuration, property name, comma-separated rule names, prohibited
        /// characters and maximum length. Returns false on any invalid cell or Excel error. The raw
        /// cell array goes out through ruleValue, or null if reading failed first.
        /// </summary>
        private bool func_GetRuleFileInfo(string inputFile, out object[,] ruleValue)
        {
            bool flag1 = true;
            Microsoft.Office.Interop.Excel.Application excel_app = null;
            Microsoft.Office.Interop.Excel.Workbooks workbooks = null;
            Microsoft.Office.Interop.Excel.Workbook workbook = null;
            Microsoft.Office.Interop.Excel.Worksheet worksheet = null;
            object[,] objArray = null;
            try
            {
                excel_app = (Microsoft.Office.Interop.Excel.Application)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));
                // With alerts off, Excel raises no prompts of its own for the hidden workbook.
                excel_app.DisplayAlerts = false;
                excel_app.Visible = false;
                workbooks = excel_app.Workbooks;
                workbook = workbooks.Open(inputFile, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                // Only the sheet that was active when the file was saved is read.
                worksheet = (object)workbook.ActiveSheet != null ? (Microsoft.Office.Interop.Excel.Worksheet)workbook.ActiveSheet : (Microsoft.Office.Interop.Excel.Worksheet)null;
                if (worksheet != null)
                {
                    int colCount = 6;
                    // The last row comes from cls_Xls.GetEndRow, so a gap in the data can end the
                    // range early.
                    int endRow = cls_Xls.GetEndRow(worksheet, 1, 1, 1);
                    // The code indexes this array from 1: [1, c] is the header row and rows 2 to
                    // GetLength(0) are rules.
                    objArray = cls_Xls.GetRangeData(worksheet, new int[2] { 1, 1 }, new int[2] { endRow, colCount });
                    // All five checks run before their results are combined, so every bad cell in
                    // the sheet is marked in one pass rather than stopping at the first failing
                    // check.
                    bool flag2 = this.func_HeaderNameCheck(worksheet, objArray);
                    bool flag3 = this.func_PropertyTypeCheck(worksheet, objArray);
                    bool flag4 = this.func_ConfigColCheck(worksheet, objArray);
                    bool flag5 = this.func_PropertyNameCheck(worksheet, objArray);
                    bool flag6 = this.func_CheckRuleCheck(worksheet, objArray);
                    if (!flag2 || !flag3 || (!flag4 || !flag5) || !flag6)
                    {
                        flag1 = false;
                    }
                    else
                    {
                        // Reached only when every check passed, so column 4 is non-empty in every
                        // row and strArray is never null in the loop below.
                        for (int index1 = 2; index1 <= objArray.GetLength(0); ++index1)
                        {
                            string str = this.func_ValueToString(objArray[index1, 4]);
                            string[] strArray = null;
                            if (str != string.Empty)
                                strArray = str.Split(',');
                            // A row listing two rules, e.g. "RuleA,RuleB", gives two entries with
                            // the same property but different flags. Each entry sets exactly one
                            // flag.
                            foreach (string strB in strArray)
                            {
                                checkRuleInfo checkRuleInfo = new checkRuleInfo();
                                checkRuleInfo.propertyType = this.func_ValueToString(objArray[index1, 1]);
                                checkRuleInfo.configurationName = this.func_ValueToString(objArray[index1, 2]);
                                checkRuleInfo.propertyName = this.func_ValueToString(objArray[index1, 3]);
                                if (strB.Equals(Resources.TEMP_RuleName1, StringComparison.OrdinalIgnoreCase))
                                {
                                    checkRuleInfo.flg_empty = true;
                                    checkRuleInfo.ProhibitedChar = string.Empty;
                                    checkRuleInfo.length = 0;
                                }
                                else if (strB.Equals(Resources.TEMP_RuleName2, StringComparison.OrdinalIgnoreCase))
                                {
                                    checkRuleInfo.flg_prohibition = true;
                                    // Column 5 is read only for the prohibited-character rule, and
                                    // column 6 only for the length rule. The other rules get empty
                                    // text or zero.
                                    checkRuleInfo.ProhibitedChar = this.func_ValueToString(objArray[index1, 5]);
                                    checkRuleInfo.length = 0;
                                }
                                else if (strB.Equals(Resources.TEMP_RuleName3, StringComparison.OrdinalIgnoreCase))
                                {
                                    checkRuleInfo.flg_length = true;
                                    checkRuleInfo.ProhibitedChar = string.Empty;
                                    checkRuleInfo.length = this.func_ValueToInteger(objArray[index1, 6]);
                                }
                                this.checkRuleInfoList.Add(checkRuleInfo);
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any COM or parsing error turns into a plain false, and the caller shows a single
                // generic message.
                flag1 = false;
            }
            finally
            {
                if (workbook != null)
                {
                    // The rule file is saved even when a check fails or an exception is thrown, so
                    // the yellow marks and cleared cells set by the checks are written back for
                    // the user to see. If the file cannot be written, the marks are not kept.
                    try
                    {
                        workbook.Save();
                    }
                    catch
                    {
                    }
                    // Each COM object is released after the workbook is closed, and Excel is quit,
                    // so no hidden Excel process is left running.
                    workbook.Close(Type.Missing, Type.Missing, Type.Missing);
                }
                cls_Xls.ReleaseComObject(worksheet);
                cls_Xls.ReleaseComObject(workbook);
                cls_Xls.ReleaseComObject(workbooks);
                if (excel_app != null)
                {
                    excel_app.DisplayAlerts = true;
                    excel_app.Quit();
                }
                cls_Xls.ReleaseComObject(excel_app);
            }
            ruleValue = objArray;
            return flag1;
        }

        /// <summary>
        /// Writes the header and result rows into a new workbook and saves it to savePath, using a
        /// hidden Excel instance as func_GetRuleFileInfo does. Returns false if writing or saving
        /// fails, and Excel is shut down either way.
        /// </summary>
        private bool func_SetResultInfo(string[,] setValue, string savePath)
        {
            bool flag = true;
            Microsoft.Office.Interop.Excel.Application excel_app = null;
            Microsoft.Office.Interop.Excel.Workbooks workbooks = null;
            Microsoft.Office.Interop.Excel.Workbook workbook = null;
            Microsoft.Office.Interop.Excel.Worksheet worksheet = null;
            try
            {
                excel_app = (Microsoft.Office.Interop.Excel.Application)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));
                excel_app.DisplayAlerts = false;
                excel_app.Visible = false;
                workbooks = excel_app.Workbooks;
                // Add("") creates a new workbook rather than opening a template.
                workbook = workbooks.Add("");
                worksheet =(object)workbook.ActiveSheet != null ? (Microsoft.Office.Interop.Excel.Worksheet)workbook.ActiveSheet : (Microsoft.Office.Interop.Excel.Worksheet)null;
                if (worksheet != null)
                {
                    worksheet = (object)workbook.ActiveSheet != null ? (Microsoft.Office.Interop.Excel.Worksheet)workbook.ActiveSheet : (Microsoft.Office.Interop.Excel.Worksheet)null;
                    worksheet.Name = "result";
                    // The range is (results + 1) rows by 7 columns, so with 3 violations it covers
                    // A1:G4, matching setValue built in btn_Execute_Click.
                    flag = cls_Xls.SetCellsValue(worksheet, new int[2] { 1, 1 }, new int[2] { this.checkResultInfoList.Count + 1, 7 }, setValue);
                    // With DisplayAlerts off, Excel asks no questions during the save.
                    workbook.SaveAs(savePath, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                }
            }
            catch(System.Exception)
            {
                flag = false;
            }
            finally
            {
                if (workbook != null)
                    workbook.Close(Type.Missing, Type.Missing, Type.Missing);
                cls_Xls.ReleaseComObject(worksheet);
                cls_Xls.ReleaseComObject(workbook);
                cls_Xls.ReleaseComObject(workbooks);
                if (excel_app != null)
                {
                    excel_app.DisplayAlerts = true;
                    excel_app.Quit();
                }
                cls_Xls.ReleaseComObject(excel_app);
            }
            return flag;
        }

        /// <summary>
        /// Compares the six header cells of row 1, case-insensitively, to the template header
        /// names. Each mismatch is filled yellow, and each match is set to Color.Empty so a mark
        /// from an earlier run does not remain.
        /// </summary>
        private bool func_HeaderNameCheck(Microsoft.Office.Interop.Excel.Worksheet xlsSheet, object[,] value)
        {
            bool flag1 = true;
            List<string> stringList = new List<string>()
            {
        Resources.TEMP_HeaderName1,
        Resources.TEMP_HeaderName2,
        Resources.TEMP_HeaderName3,
        Resources.TEMP_HeaderName4,
        Resources.TEMP_HeaderName5,
        Resources.TEMP_HeaderName6
            };
            try
            {
                for (int index = 1; index <= 6; ++index)
                {
                    if (!this.func_ValueToString(value[1, index]).Equals(stringList[index - 1], StringComparison.OrdinalIgnoreCase))
                    {
                        cls_Xls.SetCellColor(xlsSheet, 1, index, Color.Yellow);
                        flag1 = false;
                    }
                    else
                        cls_Xls.SetCellColor(xlsSheet, 1, index, Color.Empty);
                }
            }
            catch
            {
                flag1 = false;
            }
            return flag1;
        }

        /// <summary>
        /// Column 1 of each rule row must be one of the two template property types, ignoring case.
        /// Anything else, blank included, is marked yellow.
        /// </summary>
        private bool func_PropertyTypeCheck(Microsoft.Office.Interop.Excel.Worksheet xlsSheet, object[,] value)
        {
            bool flag = true;
            try
            {
                for (int index = 2; index <= value.GetLength(0); ++index)
                {
                    if (!this.func_ValueToString(value[index, 1]).Equals(Resources.TEMP_PropertyType1, StringComparison.OrdinalIgnoreCase) && !this.func_ValueToString(value[index, 1]).Equals(Resources.TEMP_PropertyType2, StringComparison.OrdinalIgnoreCase))
                    {
                        cls_Xls.SetCellColor(xlsSheet, index, 1, Color.Yellow);
                        flag = false;
                    }
                    else
                        cls_Xls.SetCellColor(xlsSheet, index, 1, Color.Empty);
                }
            }
            catch
            {
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Only rows of the second property type need a configuration name in column 2. Column 2 of
        /// other rows is neither checked nor recoloured.
        /// </summary>
        private bool func_ConfigColCheck(Microsoft.Office.Interop.Excel.Worksheet xlsSheet, object[,] value)
        {
            bool flag = true;
            try
            {
                for (int index = 2; index <= value.GetLength(0); ++index)
                {
                    if (this.func_ValueToString(value[index, 1]).Equals(Resources.TEMP_PropertyType2, StringComparison.OrdinalIgnoreCase))
                    {
                        if (this.func_ValueToString(value[index, 2]) == string.Empty)
                        {
                            cls_Xls.SetCellColor(xlsSheet, index, 2, Color.Yellow);
                            flag = false;
                        }
                        else
                            cls_Xls.SetCellColor(xlsSheet, index, 2, Color.Empty);
                    }
                }
            }
            catch
            {
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Every rule row must name a property in column 3.
        /// </summary>
        private bool func_PropertyNameCheck(Microsoft.Office.Interop.Excel.Worksheet xlsSheet, object[,] value)
        {
            bool flag = true;
            try
            {
                for (int index = 2; index <= value.GetLength(0); ++index)
                {
                    if (this.func_ValueToString(value[index, 3]) == string.Empty)
                    {
                        cls_Xls.SetCellColor(xlsSheet, index, 3, Color.Yellow);
                        flag = false;
                    }
                    else
                        cls_Xls.SetCellColor(xlsSheet, index, 3, Color.Empty);
                }
            }
            catch
            {
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Column 4 must hold one or more known rule names separated by commas. Each name is
        /// compared whole, ignoring case. A prohibited-character rule also needs column 5, and a
        /// length rule needs column 6 as an integer above zero. For example, "RuleA,Bogus" marks
        /// column 4, and a length of "0" or "abc" marks column 6.
        /// </summary>
        private bool func_CheckRuleCheck(Microsoft.Office.Interop.Excel.Worksheet xlsSheet, object[,] value)
        {
            bool flag1 = true;
            try
            {
                for (int index1 = 2; index1 <= value.GetLength(0); ++index1)
                {
                    string str1 = this.func_ValueToString(value[index1, 4]);
                    string str2 = this.func_ValueToString(value[index1, 5]);
                    string str3 = this.func_ValueToString(value[index1, 6]);
                    string[] strArray = null;
                    if (str1 != string.Empty)
                        strArray = str1.Split(',');
                    if (str1 == string.Empty)
                    {
                        cls_Xls.SetCellColor(xlsSheet, index1, 4, Color.Yellow);
                        flag1 = false;
                    }
                    else
                    {
                        bool flag2 = true;
                        foreach (string strB in strArray)
                        {
                            if (!strB.Equals(Resources.TEMP_RuleName1, StringComparison.OrdinalIgnoreCase) && !strB.Equals(Resources.TEMP_RuleName2, StringComparison.OrdinalIgnoreCase) && !strB.Equals(Resources.TEMP_RuleName3, StringComparison.OrdinalIgnoreCase))
                            {
                                cls_Xls.SetCellColor(xlsSheet, index1, 4, Color.Yellow);
                                flag1 = false;
                                flag2 = false;
                            }
                            else if (strB.Equals(Resources.TEMP_RuleName2, StringComparison.OrdinalIgnoreCase))
                            {
                                if (str2 == string.Empty)
                                {
                                    cls_Xls.SetCellColor(xlsSheet, index1, 5, Color.Yellow);
                                    flag1 = false;
                                }
                                else
                                    cls_Xls.SetCellColor(xlsSheet, index1, 5, Color.Empty);
                            }
                            else if (strB.Equals(Resources.TEMP_RuleName3, StringComparison.OrdinalIgnoreCase))
                            {
                                if (str3 == string.Empty)
                                {
                                    cls_Xls.SetCellColor(xlsSheet, index1, 6, Color.Yellow);
                                    flag1 = false;
                                }
                                else if (this.func_ValueToInteger(str3) <= 0)
                                {
                                    cls_Xls.SetCellColor(xlsSheet, index1, 6, Color.Yellow);
                                    flag1 = false;
                                }
                                else
                                    cls_Xls.SetCellColor(xlsSheet, index1, 6, Color.Empty);
                            }
                        }
                        // Column 4 loses its mark only if every name in it was known. One bad name
                        // keeps it yellow even when the other names are valid.
                        if (flag2)
                            cls_Xls.SetCellColor(xlsSheet, index1, 4, Color.Empty);
                    }
                }
            }
            catch
            {
                flag1 = false;
            }
            return flag1;
        }

        /// <summary>
        /// Maps null, such as an empty Excel cell, to "" so the checks can compare with
        /// string.Empty.
        /// </summary>
        private string func_ValueToString(object value)
        {
            string str = "";
            if (value == null)
                str = "";
            else
                str = value.ToString();
            return str;
        }

        /// <summary>
        /// Returns int.MinValue when the value is null or not a whole number, e.g. "12" gives 12
        /// but "1.5" gives int.MinValue. Callers read any value of zero or less as invalid.
        /// </summary>
        private int func_ValueToInteger(object value)
        {
            int num = int.MinValue;
            int result;
            if (value != null && int.TryParse(this.func_ValueToString(value), out result))
                num = result;
            return num;
        }

        /// <summary>
        /// Casts each element of an object array to T. Returns null when value is null or not an
        /// array, which callers treat as "no names".
        /// </summary>
        private static T[] CastArray<T>(object value)
        {
            T[] objArray = null;
            if (value != null && value is Array)
                objArray = Array.ConvertAll<object, T>((object[])value, (Converter<object, T>)(o => (T)o));
            return objArray;
        }

        /// <summary>
        /// Reads every custom property of the named configuration ("" selects the document-level
        /// properties) into three parallel lists. prpText and prpValue take the first and second
        /// text outputs of Get5. On any error all three lists are replaced with empty ones, so they
        /// never come back partly filled.
        /// </summary>
        private bool func_GetPropertyValue(ModelDoc2 swModel, string configName, out List<string> prpName, out List<string> prpText, out List<string> prpValue)
        {
            bool flag = true;
            prpName = new List<string>();
            prpText = new List<string>();
            prpValue = new List<string>();
            try
            {
                CustomPropertyManager swCustPropMng = (CustomPropertyManager)swModel.Extension.get_CustomPropertyManager(configName);
                object[] names = (object[])swCustPropMng.GetNames();
                int count = swCustPropMng.Count;
                for (int index = 0; index < count; ++index)
                {
                    string ResolvedVal = string.Empty;
                    string Val = string.Empty;
                    bool WasResolved = false;
                    swCustPropMng.Get5(this.func_ValueToString(names[index]), false, out ResolvedVal, out Val, out WasResolved);
                    prpName.Add(this.func_ValueToString(names[index]));
                    prpText.Add(ResolvedVal);
                    prpValue.Add(Val);
                }
                swCustPropMng = null;
            }
            catch
            {
                flag = false;
                prpName = new List<string>();
                prpText = new List<string>();
                prpValue = new List<string>();
            }
            return flag;
        }

        /// <summary>
        /// Returns the second text output of Get5 for one property. Returns null when a
        /// configuration name is given but the model has no such configuration (compared ignoring
        /// case), or when the property is absent (compared with exact case). On an exception it
        /// returns "". Callers treat null as "nothing to check" and "" as an empty value.
        /// </summary>
        private string func_GetPropertyValueByName(ModelDoc2 swModel, string configName, string prpName)
        {
            string Val = string.Empty;
            try
            {
                if (configName != string.Empty && Array.FindIndex<string>(CastArray<string>((object)swModel.GetConfigurationNames()), a => a.Equals(configName, StringComparison.OrdinalIgnoreCase)) == -1)
                {
                    Val = null;
                    return Val;
                }
                CustomPropertyManager swCustPropMng = (CustomPropertyManager)swModel.Extension.get_CustomPropertyManager(configName);
                string[] strArray = CastArray<string>((object)swCustPropMng.GetNames());
                if (strArray == null || !((IEnumerable<string>)strArray).Contains<string>(prpName))
                {
                    Val = null;
                    return Val;
                }
                string ResolvedVal = string.Empty;
                bool WasResolved = false;
                swCustPropMng.Get5(prpName, false, out ResolvedVal, out Val, out WasResolved);
                swCustPropMng = null;
            }
            catch
            {
                Val = string.Empty;
            }
            return Val;
        }

        /// <summary>
        /// Shows the folder dialog owned by this form, starting at the last used folder if there is
        /// one. Returns false and an empty path when cancelled.
        /// </summary>
        private bool func_GetOutPutFldrName(out string savePath)
        {
            bool flag = false;
            string str = string.Empty;
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            folderBrowserDialog.Description = Resources.Description;
            folderBrowserDialog.RootFolder = Environment.SpecialFolder.Desktop;
            if (this.saveResultFldr != string.Empty)
                folderBrowserDialog.SelectedPath = this.saveResultFldr;
            folderBrowserDialog.ShowNewFolderButton = true;
            if (folderBrowserDialog.ShowDialog((IWin32Window)this) == System.Windows.Forms.DialogResult.OK)
            {
                flag = true;
                str = folderBrowserDialog.SelectedPath;
            }
            savePath = str;
            return flag;
        }

        /// <summary>
        /// Tests every rule against one open model and appends a checkResultInfo for each
        /// violation. A property or configuration that does not exist gives null and is not
        /// reported.
        /// </summary>
        private void func_checkProperties(ModelDoc2 swModel)
        {
            foreach (checkRuleInfo checkRuleInfo in this.checkRuleInfoList)
            {
                string configName = string.Empty;
                // Rules of the second type look in their own configuration. All others use "",
                // which asks SolidWorks for the document-level custom properties.
                if (checkRuleInfo.propertyType.Equals(Resources.TEMP_PropertyType2, StringComparison.OrdinalIgnoreCase))
                    configName = checkRuleInfo.configurationName;
                else
                    configName = string.Empty;
                string str = this.func_GetPropertyValueByName(swModel, configName, checkRuleInfo.propertyName);
                bool flag = false;
                string empty1 = string.Empty;
                string empty2 = string.Empty;
                if (str != null)
                {
                    // The empty rule fails only when the value is exactly ""; a value of spaces
                    // passes.
                    if (checkRuleInfo.flg_empty)
                    {
                        if (str == string.Empty)
                        {
                            flag = true;
                            empty1 = Resources.TEMP_RuleName1;
                            empty2 = Resources.MSG_Result1;
                        }
                    }
                    else if (checkRuleInfo.flg_prohibition)
                    {
                        string str1 = string.Empty;
                        for (int index = 0; index < checkRuleInfo.ProhibitedChar.Length; ++index)
                        {
                            string str2 = checkRuleInfo.ProhibitedChar.Substring(index, 1);
                            if (str.IndexOf(str2) != -1)
                                str1 += str2;
                        }
                        if (str1 != string.Empty)
                        {
                            flag = true;
                            empty1 = Resources.TEMP_RuleName2;
                            empty2 = Resources.MSG_Result2 + " : " + str1;
                        }
                    }
                    else if (checkRuleInfo.flg_length && Encoding.GetEncoding("Shift_JIS").GetByteCount(str) > checkRuleInfo.length)
                    {
                        flag = true;
                        empty1 = Resources.TEMP_RuleName3;
                        empty2 = Resources.MSG_Result3 + this.func_ValueToString(checkRuleInfo.length) + Resources.MSG_Result4;
                    }
                }
                if (flag)
                {
                    checkResultInfo info = new checkResultInfo();
                    // The report names the file by the path SolidWorks gives for the open model.
                    info.targetFileName = swModel.GetPathName();
                    info.propertyType = checkRuleInfo.propertyType;
                    info.configurationName = checkRuleInfo.configurationName;
                    info.propertyName = checkRuleInfo.propertyName;
                    info.propertyValue = str;
                    info.ruleName = empty1;
                    info.checkResult = empty2;
                    this.checkResultInfoList.Add(info);
                }
            }
        }

        /// <summary>
        /// Restores the rule path into the text box and the output folder into saveResultFldr.
        /// Values longer than the 256-character buffer are cut short by the API, and a missing key
        /// gives "".
        /// </summary>
        private void ReadIniInf(string iniPath)
        {
            StringBuilder lpReturnedString = new StringBuilder(256);
            // The same buffer is reused for the second key; the API overwrites its contents on
            // each call.
            GetPrivateProfileString("InputValue", "CheckRuleFilePath", "", lpReturnedString, (uint)lpReturnedString.Capacity, iniPath);
            string str1 = lpReturnedString.ToString();
            this.txt_RuleFilePath.Text = str1;
            GetPrivateProfileString("InputValue", "OutputFileDir", "", lpReturnedString, (uint)lpReturnedString.Capacity, iniPath);
            string str2 = lpReturnedString.ToString();
            this.saveResultFldr = str2;
        }

        /// <summary>
        /// Stores the current rule path text and the last output folder under section InputValue,
        /// the keys ReadIniInf reads.
        /// </summary>
        private void WriteIniInf(string iniPath)
        {
            string str1 = this.txt_RuleFilePath.Text;
            WritePrivateProfileString("InputValue", "CheckRuleFilePath", str1, iniPath);
            string str2 = this.saveResultFldr;
            WritePrivateProfileString("InputValue", "OutputFileDir", str2, iniPath);
        }

        /// <summary>
        /// Frees the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The list allows extended multi-selection so Delete can remove several
        /// paths, and the form stays on top of the SolidWorks window.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_Delete = new System.Windows.Forms.Button();
            this.btn_Add = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btn_Reference = new System.Windows.Forms.Button();
            this.txt_RuleFilePath = new System.Windows.Forms.TextBox();
            this.lst_FilePath = new System.Windows.Forms.ListBox();
            this.btn_Execute = new System.Windows.Forms.Button();
            this.btn_End = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btn_Delete);
            this.groupBox1.Controls.Add(this.btn_Add);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // btn_Delete
            // 
            resources.ApplyResources(this.btn_Delete, "btn_Delete");
            this.btn_Delete.Name = "btn_Delete";
            this.btn_Delete.UseVisualStyleBackColor = true;
            this.btn_Delete.Click += new System.EventHandler(this.btn_Delete_Click);
            // 
            // btn_Add
            // 
            resources.ApplyResources(this.btn_Add, "btn_Add");
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.UseVisualStyleBackColor = true;
            this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.btn_Reference);
            this.groupBox2.Controls.Add(this.txt_RuleFilePath);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // btn_Reference
            // 
            resources.ApplyResources(this.btn_Reference, "btn_Reference");
            this.btn_Reference.Name = "btn_Reference";
            this.btn_Reference.UseVisualStyleBackColor = true;
            this.btn_Reference.Click += new System.EventHandler(this.btn_Reference_Click);
            // 
            // txt_RuleFilePath
            // 
            resources.ApplyResources(this.txt_RuleFilePath, "txt_RuleFilePath");
            this.txt_RuleFilePath.Name = "txt_RuleFilePath";
            // 
            // lst_FilePath
            // 
            resources.ApplyResources(this.lst_FilePath, "lst_FilePath");
            this.lst_FilePath.FormattingEnabled = true;
            this.lst_FilePath.Name = "lst_FilePath";
            this.lst_FilePath.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lst_FilePath.Click += new System.EventHandler(this.lst_FilePath_Click);
            // 
            // btn_Execute
            // 
            resources.ApplyResources(this.btn_Execute, "btn_Execute");
            this.btn_Execute.Name = "btn_Execute";
            this.btn_Execute.UseVisualStyleBackColor = true;
            this.btn_Execute.Click += new System.EventHandler(this.btn_Execute_Click);
            // 
            // btn_End
            // 
            resources.ApplyResources(this.btn_End, "btn_End");
            this.btn_End.Name = "btn_End";
            this.btn_End.UseVisualStyleBackColor = true;
            this.btn_End.Click += new System.EventHandler(this.btn_End_Click);
            // 
            // frmMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lst_FilePath);
            this.Controls.Add(this.btn_End);
            this.Controls.Add(this.btn_Execute);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMain";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// One check to run: where to find the property and which single rule applies. Exactly one
        /// of the three flags is true.
        /// </summary>
        private class checkRuleInfo
        {
            public string propertyType { get; set; }

            public string configurationName { get; set; }

            public string propertyName { get; set; }

            /// <summary>
            /// Set for the rule that reports an empty value.
            /// </summary>
            public bool flg_empty { get; set; }

            public bool flg_prohibition { get; set; }

            public bool flg_length { get; set; }

            /// <summary>
            /// Characters to search for; used only when flg_prohibition is set.
            /// </summary>
            public string ProhibitedChar { get; set; }

            /// <summary>
            /// Maximum Shift_JIS byte count; used only when flg_length is set.
            /// </summary>
            public int length { get; set; }
        }

        /// <summary>
        /// One violation, holding the seven values written as a row of the result sheet.
        /// </summary>
        private class checkResultInfo
        {
            public string targetFileName { get; set; }

            public string propertyType { get; set; }

            public string configurationName { get; set; }

            public string propertyName { get; set; }

            /// <summary>
            /// The property text that broke the rule.
            /// </summary>
            public string propertyValue { get; set; }

            public string ruleName { get; set; }

            /// <summary>
            /// Message text; for the prohibited-character rule it ends with the characters found.
            /// </summary>
            public string checkResult { get; set; }
        }
    }
}
