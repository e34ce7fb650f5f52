/*
 * Validates the state of SolidWorks and Excel and the user's input before 3D sketch points are
 * placed. The checks cover the active part and 3D sketch, a running Excel sheet, row and column
 * entries, Cartesian and polar coordinate cells and fillet radii. It also maps the document's
 * linear unit to a code, and most numeric checks convert values through
 * InputCheck.DataConvertLength with such a code before testing ranges. Most checks show a warning
 * through Message titled APP_NAME and return false at the first failure, so the user sees one
 * problem at a time. The Limit methods call double.Parse directly, so their strings must already
 * have passed CheckCellValue.
 */
namespace BRIVIMEX.ES.SWAT.Sketch3DPoint
{
    using BRIVIMEX.ES.SWAT.Common;
    using Microsoft.Office.Interop.Excel;
    using SolidWorks.Interop.sldworks;
    using SolidWorks.Interop.swconst;
    using System;
    using System.Diagnostics;
    using System.Globalization;
    using System.Runtime.InteropServices;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Static validation helpers; no instance state is kept, and the only shared data are the
    /// static title and regex fields below.
    /// </summary>
    internal class ClassCheck
    {
        /// <summary>
        /// Title passed to every error and warning box this class shows.
        /// </summary>
        public static string APP_NAME = Properties.Resources.APP_NAME;
        /// <summary>
        /// Anchored alternation for polar Y/Z input in radian mode: the Resources.PI text alone,
        /// "-", a signed decimal, Resources.PI followed by "/" and an unsigned decimal, an unsigned
        /// decimal followed by Resources.PI, or Resources.PI followed by an unsigned decimal.
        /// Resources.PI is inserted unescaped, so any regex metacharacters in it act as pattern
        /// syntax. Built once at type initialization.
        /// </summary>
        private static string REGEX_POLAR_RADIAN_YZ = (((((@"^(" + Properties.Resources.PI) + @"|-|-?[0-9]+(\.[0-9]+)?|" + Properties.Resources.PI) + @"/[0-9]+(\.[0-9]+)?|[0-9]+(\.[0-9]+)?" + Properties.Resources.PI) + "|" + Properties.Resources.PI) + @"[0-9]+(\.[0-9]+)?)$");
        /// <summary>
        /// Angle-mode Y/Z input accepts only "-" or a signed decimal; "1.5" and "-90" match, while
        /// ".5", "+5" and "1e3" do not.
        /// </summary>
        private const string REGEX_POLAR_ANGLE_YZ = @"^(-|-?[0-9]+(\.[0-9]+)?)$";

        /// <summary>
        /// Returns true only when SolidWorks has an open document and that document is a part;
        /// otherwise it shows an error and returns false.
        /// </summary>
        public static bool CheckActivePart(SldWorks _swApp)
        {
            ModelDoc2 swModel = null;

            //Get active model
            swModel = (ModelDoc2)_swApp.ActiveDoc;
            //IF Document has no data or Document not Part(1)
            if (null == swModel || (int)swDocumentTypes_e.swDocPART != swModel.GetType())
            {
                Message.ShowErrorMessage(APP_NAME, Message.NOT_PART_DOCUMENT);

                return false;
            }

            return true;
        }

        /// <summary>
        /// Succeeds only while a 3D sketch is being edited; no active sketch and an active 2D
        /// sketch both give the same MSG_001 warning. ActiveDoc is dereferenced without a null
        /// check, so CheckActivePart should pass first.
        /// </summary>
        public static bool Check3Dsketch(SldWorks _swApp)
        {
            // Feature type name that identifies a 3D sketch as opposed to an ordinary 2D sketch.
            const string bSfeatname = "3DProfileFeature";

            Feature swFeat = null;

            ModelDoc2 swModel = (ModelDoc2)_swApp.ActiveDoc;

            // GetActiveSketch2 returns null when no sketch is open for editing, which is the first
            // failure case below.
            swFeat = (Feature)swModel.GetActiveSketch2();

            if (null == swFeat)
            {
                Message.ShowWarningMessage(APP_NAME, Properties.Resources.MSG_001);

                return false;
            }

            // Check if the 3D sketch is active
            if (bSfeatname != swFeat.GetTypeName())
            {
                Message.ShowWarningMessage(APP_NAME, Properties.Resources.MSG_001);

                return false;
            }
            return true;
        }

        /// <summary>
        /// Confirms a running Excel instance with an active worksheet, releasing the COM references
        /// it took before returning.
        /// </summary>
        public static bool CheckActiveExcel()
        {
            try
            {
                // Get Active Excel Application
                Microsoft.Office.Interop.Excel.Application excel_app = (Microsoft.Office.Interop.Excel.Application)Marshal.GetActiveObject("Excel.application");

                // IF Excel doesn't activate
                if (null == excel_app)
                {
                    Marshal.ReleaseComObject(excel_app);
                    Message.ShowWarningMessage(APP_NAME, Properties.Resources.MSG_002);

                    return false;
                }

                // Get Active Excel WorkSheet
                _Worksheet sheet = (_Worksheet)excel_app.ActiveSheet;

                // IF Excel doesn't activate
                if (null == sheet)
                {
                    Marshal.ReleaseComObject(excel_app);
                    Message.ShowWarningMessage(APP_NAME, Properties.Resources.MSG_003);

                    return false;
                }

                // Sheet is released before the application so no runtime callable wrapper stays
                // alive after the check.
                Marshal.ReleaseComObject(sheet);
                Marshal.ReleaseComObject(excel_app);

                return true;

            }
            catch (Exception)
            {
                Message.ShowWarningMessage(APP_NAME, Properties.Resources.MSG_002);

                return false;
            }
        }

        #region Check to enter 27-9-2076

        /// <summary>
        /// Validates the sheet setup: start row must be an integer from 1 to 65536, and the X, Y, Z
        /// columns (plus fillet when filletFlg is set) must be column letters that CheckAlph
        /// accepts and are all different. Example: start_row "0" gives MSG_005, "abc" gives
        /// MSG_004, and x "a" with y "A" both become "A" and give MSG_007.
        /// </summary>
        public static bool CheckInputData(string start_row, string x_column, string y_column, string z_column, string fillet, bool filletFlg)
        {
            // Check page rows
            int swTemp;
            if (!int.TryParse(start_row, out swTemp))
            {
                Message.ShowWarningMessage(APP_NAME, Properties.Resources.MSG_004);

                return false;
            }
            // Invalid string conversion
            int int_start_row = int.Parse(start_row);

            // Check for line number range
            if (0 >= int_start_row || (65536 < int_start_row))
            {
                Message.ShowWarningMessage(APP_NAME, Properties.Resources.MSG_005);

                return false;
            }

            //upper
            x_column = x_column.ToUpper();

            // Check for scabbard value
            if (!CheckAlph(x_column))
            {
                Message.ShowWarningMessage(APP_NAME, Properties.Resources.MSG_006);

                return false;
            }

            //upper
            y_column = y_column.ToUpper();

            // Check for scabbard value
            if (!CheckAlph(y_column))
            {
                Message.ShowWarningMessage(APP_NAME, Properties.Resources.MSG_006);

                return false;
            }

            //upper
            z_column = z_column.ToUpper();

            // Check for scabbard value
            if (!CheckAlph(z_column))
            {
                Message.ShowWarningMessage(APP_NAME, Properties.Resources.MSG_006);

                return false;
            }
            if (filletFlg)
            {
                //upper
                fillet = fillet.ToUpper();

                // Check for scabbard value
                if (!CheckAlph(fillet))
                {
                    Message.ShowWarningMessage(APP_NAME, Properties.Resources.MSG_006);

                    return false;
                }
            }

            // When filletFlg is false, fillet was not uppercased, so it takes part in this
            // comparison exactly as passed.
            if ((x_column == y_column) || (y_column == z_column) || (z_column == x_column) || (x_column == fillet) || (y_column == fillet) || (z_column == fillet))
            {
                Message.ShowWarningMessage(APP_NAME, Properties.Resources.MSG_007);

                return false;
            }

            return true;
        }

        public static bool CheckAlph(string alph)
        {
            CompareInfo comparer = CultureInfo.CurrentCulture.CompareInfo;

            string[] one_buff = { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z" };
            short errorflg = 0;

            int idx;

            int alph_len = alph.Length;

            switch (alph_len)
            {
                // Two characters find
                case 2:
                    // First retrieve one character in the data
                    string two_buff = alph.Substring(0, 1);

                    // Only the first nine entries, A through I, are allowed as a leading letter of
                    // a two-letter column.
                    for (int swI = 0; swI < 9; swI++)
                    {
                        if (0 == comparer.Compare(two_buff, one_buff[swI]))
                        {
                            errorflg = 1;
                        }
                    }
                    if (errorflg == 0)
                    {
                        return false;
                    }
                    // Next retrieve one character in the data
                    two_buff = alph.Substring(1, 1);

                    // IF the first letter is I
                    if (alph.Substring(0, 1) == "i" || alph.Substring(0, 1) == "I")
                    {
                        // Seeking a scabbard in the character string
                        for (int swI = 0; swI < 20; swI++)
                        {
                            if (0 == comparer.Compare(two_buff, one_buff[swI]))
                            {
                                // Return true if found
                                return true;
                            }
                        }
                    }
                    // Seeking a scabbard in the character string
                    else
                    {
                        for (int swI = 0; swI < one_buff.Length; swI++)
                        {
                            if (0 == comparer.Compare(two_buff, one_buff[swI]))
                            {
                                // Return true if found
                                return true;
                            }
                        }
                    }
                    // If not found
                    return false;

                // Find one character
                case 1:

                    // Get one letter in the data
                    string alph_buff = alph;

                    // Character string search
                    for (int swI = 0; swI < 26; swI++)
                    {
                        if (0 == comparer.Compare(alph_buff, one_buff[swI]))
                        {
                            // Return true if found
                            return true;
                        }
                    }
                    // If not found
                    return false;
            }

            // If not found
            return false;
        }

        /// <summary>
        /// Accepts any string double.TryParse reads under the current culture and shows MSG_008
        /// otherwise; callers that also set MSG_008 rely on this method having already displayed
        /// the warning.
        /// </summary>
        public static bool CheckCellValue(string cell_value)
        {
            // Check that a real number was entered
            double result;
            if (!double.TryParse(cell_value, out result))
            {
                Message.ShowWarningMessage(APP_NAME, Properties.Resources.MSG_008);

                return false;
            }

            return true;
        }

        /// <summary>
        /// Insert3DSketch2 toggles 3D sketch mode, so calling it while a 3D sketch is being edited
        /// closes that sketch; it assumes an active document.
        /// </summary>
        public static void End3Dsketch(SldWorks _swApp)
        {
            ModelDoc2 swModel = (ModelDoc2)_swApp.ActiveDoc;
            // End 3DSketch
            swModel.Insert3DSketch2(true);
        }

        /// <summary>
        /// Reads the document's linear unit preference and maps each listed swLengthUnit_e value to
        /// an integer code in LineUnitType. Example: a document set to millimetres gives 3, inches
        /// give 9. Any unit not listed leaves the default of -1.
        /// </summary>
        public static void unit(SldWorks _swApp, out int LineUnitType)
        {
            ModelDoc2 swModel;
            int swUnitType;

            // Declaration of variable
            LineUnitType = -1;
            swModel = (ModelDoc2)_swApp.ActiveDoc;
            // Get document's unit
            swUnitType = (int)swModel.GetUserPreferenceIntegerValue((int)swUserPreferenceIntegerValue_e.swUnitsLinear);

            // Unit judgment
            switch (swUnitType)
            {
                // If MMGS as
                case (int)swLengthUnit_e.swMM:
                    LineUnitType = 3;
                    break;

                // If CMGS is set
                case (int)swLengthUnit_e.swCM:
                    LineUnitType = 2;
                    break;

                // If MGS as
                case (int)swLengthUnit_e.swMETER:
                    LineUnitType = 1;
                    break;

                // If inches
                case (int)swLengthUnit_e.swINCHES:
                    LineUnitType = 9;
                    break;

                // If feet
                case (int)swLengthUnit_e.swFEET:
                    LineUnitType = 7;
                    break;

                // If feet and inches
                case (int)swLengthUnit_e.swFEETINCHES:
                    LineUnitType = 8;
                    break;

                // If angstroms
                case (int)swLengthUnit_e.swANGSTROM:
                    LineUnitType = 6;
                    break;

                // If nanometers
                case (int)swLengthUnit_e.swNANOMETER:
                    LineUnitType = 5;
                    break;

                // If MICRONS as
                case (int)swLengthUnit_e.swMICRON:
                    LineUnitType = 4;
                    break;

                // If MILS as
                case (int)swLengthUnit_e.swMIL:
                    LineUnitType = 10;
                    break;

                // If microinches
                case (int)swLengthUnit_e.swUIN:
                    LineUnitType = 11;
                    break;

                default:
                    break;
            }
            return;
        }

        #endregion Check to enter 27-9-2076

        #region Check Excel Seat 25-10-2076

        /// <summary>
        /// Collects the main window titles of all running processes named EXCEL; pro_num gives how
        /// many entries of WindowTitle are filled.
        /// </summary>
        public static void GetExcelProcess(out int pro_num, out string[] WindowTitle)
        {
            pro_num = 0;
            // Fixed 100-slot buffer; only the first pro_num entries are set and the remaining
            // slots stay null.
            WindowTitle = new string[100];

            int i = 0;
            Process[] processes = Process.GetProcessesByName("EXCEL");
            foreach (Process p in processes)
            {
                WindowTitle[i] = p.MainWindowTitle;
                i++;
            }
            pro_num = i;
        }

        #endregion Check Excel Seat 25-10-2076

        /// <summary>
        /// Checks X, then Y, then Z and stops at the first unparsable value, so at most one MSG_008
        /// warning is shown.
        /// </summary>
        public static bool CheckCoordinatesValue(string xCoord, string yCoord, string zCoord)
        {
            // Check coordinate's cell value
            if (!ClassCheck.CheckCellValue(xCoord))
            { return false; }

            // Check coordinate's cell value
            if (!ClassCheck.CheckCellValue(yCoord))
            { return false; }

            // Check coordinate's cell value
            if (!ClassCheck.CheckCellValue(zCoord))
            { return false; }

            return true;
        }

        #region Added 3.0

        /// <summary>
        /// Validates one Cartesian coordinate string and returns its unit-converted, rounded value
        /// in coordDbl. Empty gives MSG_009, non-numeric gives MSG_008, and a converted value
        /// rejected by InputCheckNumeric gives MSG_010. If DataConvertLength fails, false is
        /// returned with message left empty and no warning from this method.
        /// </summary>
        public static bool CheckInputCoord(string coord, int linearUnitType, out double coordDbl, ref string message)
        {
            message = string.Empty;
            coordDbl = 0;

            if (String.IsNullOrEmpty(coord))
            {
                message = Properties.Resources.MSG_009;
                Message.ShowWarningMessage(APP_NAME, message);

                return false;
            }

            if (!ClassCheck.CheckCellValue(coord))
            {
                message = Properties.Resources.MSG_008;

                return false;
            }

            if (!InputCheck.DataConvertLength(linearUnitType, double.Parse(coord), 1, out coordDbl))
            { return false; }

            if (!InputCheck.InputCheckNumeric(InputCheck.CheckNumericType.None, coordDbl))
            {
                message = Properties.Resources.MSG_010;
                Message.ShowWarningMessage(APP_NAME, message);

                return false;
            }
            // Rounding happens only after the range check, so the check sees the unrounded
            // converted value.
            coordDbl = FrmMain.RoundOff(coordDbl);
            return true;
        }

        #endregion Added 3.0

        #region Added 3.2

        /// <summary>
        /// Converts all three coordinates and checks each with InputCheckNumeric, returning them as
        /// a three-element array on success. It shows no warning of its own, and coordDbl stays
        /// null on any failure. double.Parse throws on non-numeric text, so the strings must
        /// already have passed CheckCellValue.
        /// </summary>
        internal static bool CheckCoordinateLimit(int linearUnitType, string xCoord, string yCoord, string zCoord, out double[] coordDbl)
        {
            double xCoordDbl = 0;
            double yCoordDbl = 0;
            double zCoordDbl = 0;
            coordDbl = null;

            if (!InputCheck.DataConvertLength(linearUnitType, double.Parse(xCoord), 1, out xCoordDbl))
            { return false; }
            if (!InputCheck.DataConvertLength(linearUnitType, double.Parse(yCoord), 1, out yCoordDbl))
            { return false; }
            if (!InputCheck.DataConvertLength(linearUnitType, double.Parse(zCoord), 1, out zCoordDbl))
            { return false; }

            if (!InputCheck.InputCheckNumeric(InputCheck.CheckNumericType.None, xCoordDbl))
            { return false; }
            if (!InputCheck.InputCheckNumeric(InputCheck.CheckNumericType.None, yCoordDbl))
            { return false; }
            if (!InputCheck.InputCheckNumeric(InputCheck.CheckNumericType.None, zCoordDbl))
            { return false; }

            coordDbl = new double[3] { xCoordDbl, yCoordDbl, zCoordDbl };
            return true;
        }

        /// <summary>
        /// Converts one value and checks it with InputCheckNumeric; both checks always run, and any
        /// failure shows a single MSG_011 warning. The string must already be numeric because
        /// double.Parse is used.
        /// </summary>
        internal static bool CheckRevisionLimit(int linearUnitType, string coord)
        {
            bool flgResult = true;
            double convCoordinate = 0;

            if (!InputCheck.DataConvertLength(linearUnitType, double.Parse(coord), 1, out convCoordinate))
            {
                flgResult = false;
            }
            if (!InputCheck.InputCheckNumeric(InputCheck.CheckNumericType.None, convCoordinate))
            {
                flgResult = false;
            }
            if (!flgResult)
            {
                string message = Properties.Resources.MSG_011;
                Message.ShowWarningMessage(APP_NAME, message);
                return flgResult;
            }
            return true;
        }

        /// <summary>
        /// Returns 0 for any string double.TryParse rejects, so "0" and unreadable text give the
        /// same result.
        /// </summary>
        public static double CnvStToDouble(string val)
        {
            double convert;
            if (double.TryParse(val, out convert))
            {
                return (convert);
            }
            else { return 0; }
        }

        /// <summary>
        /// True when the text starts with "-" followed by at least one more character; a lone "-"
        /// returns false.
        /// </summary>
        public static bool CheckInputCoordMinus(string coord) {

            if (Regex.Match(coord, @"^-.+$").Success)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Cross-checks the three polar components against one another using the "-" placeholder,
        /// and sets errorPos to 1, 2 or 3 for the component to report (it stays 1 on success). X
        /// "0" requires both Y and Z to be "-"; Y "-" requires Z "-" and X "0"; Z "-" requires Y to
        /// be "0", "-", or the half-turn value.
        /// </summary>
        public static bool CheckInputCoordPolar(string x_val, string y_val, string z_val, CheckType type, out int errorPos, ref string message)
        {
            errorPos = 1;
            // X is checked first, so X "0" with Y "90" reports Y (MSG_012, errorPos 2) before
            // anything else is examined.
            if (x_val.Equals("0"))
            {
                if (!y_val.Equals("-"))
                {
                    message = Properties.Resources.MSG_012;
                    Message.ShowWarningMessage(APP_NAME, message);
                    errorPos = 2;
                    return false;
                }
                else
                {
                    if (!z_val.Equals("-"))
                    {
                        message = Properties.Resources.MSG_013;
                        Message.ShowWarningMessage(APP_NAME, message);
                        errorPos = 3;
                        return false;
                    }
                }
            }
            if (y_val.Equals("-"))
            {
                if (!z_val.Equals("-"))
                {
                    message = Properties.Resources.MSG_013;
                    Message.ShowWarningMessage(APP_NAME, message);
                    errorPos = 3;
                    return false;
                }
                else
                {
                    if (!x_val.Equals("0"))
                    {
                        message = Properties.Resources.MSG_014;
                        Message.ShowWarningMessage(APP_NAME, message);
                        errorPos = 1;
                        return false;
                    }
                }
            }
            if (z_val.Equals("-"))
            {
                string val;
                // The half-turn value is "180" in Angle mode and the Resources.PI text otherwise,
                // so AngleRev uses the radian token here.
                if (type.Equals(CheckType.Angle))
                {
                    val = "180";
                }
                else
                {
                    val = Properties.Resources.PI;
                }
                if (!y_val.Equals("0") && !y_val.Equals(val) && !y_val.Equals("-"))
                {
                    int val_len = y_val.Length;
                    // Also accepts a leading slice of Math.PI formatted under the current culture,
                    // with the same length as the input. Example: "3.14" equals the first four
                    // characters and passes, while "90" is compared with "3." and fails with
                    // MSG_012.
                    if (!y_val.Equals(Math.PI.ToString().Substring(0, val_len)))
                    {
                        message = Properties.Resources.MSG_012;
                        Message.ShowWarningMessage(APP_NAME, message);
                        errorPos = 2;
                        return false;
                    }

                }
            }
            return true;
        }

        /// <summary>
        /// Validates the polar X component (the radius) after unit conversion. Angle and Radian
        /// modes accept 0 up to but not including 500, giving MSG_017 otherwise; AngleRev and
        /// RadianRev accept values strictly between -500 and 500, giving MSG_010 otherwise.
        /// Example: 500 fails in every mode, and -1 fails only in the non-Rev modes.
        /// </summary>
        public static bool CheckInputCoordPolarX(string coord, int linearUnitType, CheckType type, ref string message)
        {
            double coordDbl = 0;
            message = string.Empty;

            if (String.IsNullOrEmpty(coord))
            {
                message = Properties.Resources.MSG_015;
                Message.ShowWarningMessage(APP_NAME, message);

                return false;
            }

            if (!ClassCheck.CheckCellValue(coord))
            {
                message = Properties.Resources.MSG_008;
                return false;
            }

            if (!InputCheck.DataConvertLength(linearUnitType, double.Parse(coord), 1, out coordDbl))
            { return false; }

            if (type.Equals(CheckType.Angle) || type.Equals(CheckType.Radian))
            {
                if (coordDbl < 0 || 500 <= coordDbl)
                {
                    message = Properties.Resources.MSG_017;
                    Message.ShowWarningMessage(APP_NAME, message);
                    return false;
                }
            }
            else
            {
                if (-500 >= coordDbl || 500 <= coordDbl)
                {
                    message = Properties.Resources.MSG_010;
                    Message.ShowWarningMessage(APP_NAME, message);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Parses Y through CheckInputCoordPolarYZ and range-checks it without unit conversion:
        /// Radian 0..π, RadianRev -π..π, Angle 0..180, AngleRev -180..180, all bounds inclusive.
        /// Example: 181 in Angle mode gives MSG_027.
        /// </summary>
        public static bool CheckInputCoordPolarY(string coord, CheckType type, ref string message)
        {
            double coordDbl = 0;

            if (!ClassCheck.CheckInputCoordPolarYZ(1, coord, type, out coordDbl, ref message))
            {
                return false;
            }
            if (type.Equals(CheckType.Radian))
            {
                if (coordDbl < 0 || Math.PI < coordDbl)
                {
                    message = Properties.Resources.MSG_018;
                    Message.ShowWarningMessage(APP_NAME, message);
                    return false;
                }
            }
            else if (type.Equals(CheckType.RadianRev))
            {
                if (coordDbl < -Math.PI || Math.PI < coordDbl)
                {
                    message = Properties.Resources.MSG_026;
                    Message.ShowWarningMessage(APP_NAME, message);
                    return false;
                }
            }
            else if (type.Equals(CheckType.Angle))
            {
                if (coordDbl < 0 || 180 < coordDbl)
                {
                    message = Properties.Resources.MSG_027;
                    Message.ShowWarningMessage(APP_NAME, message);
                    return false;
                }
            }
            else if (type.Equals(CheckType.AngleRev))
            {
                if (coordDbl < -180 || 180 < coordDbl)
                {
                    message = Properties.Resources.MSG_019;
                    Message.ShowWarningMessage(APP_NAME, message);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Same flow as the Y check but with twice the range: Radian 0..2π, RadianRev -2π..2π,
        /// Angle 0..360, AngleRev -360..360, all inclusive. Example: -10 is rejected in Angle mode
        /// (MSG_021) but accepted in AngleRev.
        /// </summary>
        public static bool CheckInputCoordPolarZ(string coord, CheckType type, ref string message)
        {
            double coordDbl = 0;

            if (!ClassCheck.CheckInputCoordPolarYZ(2, coord, type, out coordDbl, ref message))
            {
                return false;
            }
            if (type.Equals(CheckType.Radian))
            {
                if (coordDbl < 0 || (Math.PI * 2) < coordDbl)
                {
                    message = Properties.Resources.MSG_020;
                    Message.ShowWarningMessage(APP_NAME, message);
                    return false;
                }
            }
            else if (type.Equals(CheckType.RadianRev))
            {
                if (coordDbl < -(Math.PI * 2) || (Math.PI * 2) < coordDbl)
                {
                    message = Properties.Resources.MSG_029;
                    Message.ShowWarningMessage(APP_NAME, message);
                    return false;
                }
            }
            else if (type.Equals(CheckType.Angle))
            {
                if (coordDbl < 0 || 360 < coordDbl)
                {
                    message = Properties.Resources.MSG_021;
                    Message.ShowWarningMessage(APP_NAME, message);
                    return false;
                }
            }
            else if (type.Equals(CheckType.AngleRev))
            {
                if (coordDbl < -360 || 360 < coordDbl)
                {
                    message = Properties.Resources.MSG_028;
                    Message.ShowWarningMessage(APP_NAME, message);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Shared format step for polar Y (coordType 1) and Z (any other value). It picks the label
        /// to prefix on messages, rejects empty text, matches the radian or angle regex by mode,
        /// and then lets FrmMain.PolarXYToNum turn the text into coordDbl. Each failure shows a
        /// warning built from the label plus a fixed resource message.
        /// </summary>
        private static bool CheckInputCoordPolarYZ(int coordType, string coord, CheckType type, out double coordDbl, ref string message)
        {
            string yz;
            if (coordType.Equals(1))
            {
                yz = Properties.Resources.MSG_022;
            }
            else
            {
                yz = Properties.Resources.MSG_023;
            }

            coordDbl = 0;

            if (String.IsNullOrEmpty(coord))
            {
                message = yz + Properties.Resources.MSG_024;
                Message.ShowWarningMessage(APP_NAME, message);
                return false;
            }

            if (type.Equals(CheckType.Radian) || type.Equals(CheckType.RadianRev))
            {
                if (!Regex.Match(coord, REGEX_POLAR_RADIAN_YZ).Success)
                {
                    message = yz + Properties.Resources.MSG_025;
                    Message.ShowWarningMessage(APP_NAME, message);
                    return false;
                }
            }
            else
            {
                if (!Regex.Match(coord, REGEX_POLAR_ANGLE_YZ).Success)
                {
                    message = yz + Properties.Resources.MSG_025;
                    Message.ShowWarningMessage(APP_NAME, message);
                    return false;
                }
            }
            // Regex success does not guarantee a number, since "-" also matches both patterns; the
            // conversion result decides the final outcome.
            if (!FrmMain.PolarXYToNum(coord, out coordDbl))
            {
                message = yz + Properties.Resources.MSG_025;
                Message.ShowWarningMessage(APP_NAME, message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Converts a fillet radius and treats zero as acceptable without the positivity check; any
        /// nonzero converted value must pass the Positive check. Example: "0" passes, and a
        /// negative radius gives MSG_016. The string must already be numeric because double.Parse
        /// is used.
        /// </summary>
        internal static bool CheckFilletLimit(int linearUnitType, string radius)
        {
            bool flgResult = true;
            double convCoordinate = 0;

            if (!InputCheck.DataConvertLength(linearUnitType, double.Parse(radius), 1, out convCoordinate))
            {
                flgResult = false;
            }
            if (convCoordinate != 0)
            {
                if (!InputCheck.InputCheckNumeric(InputCheck.CheckNumericType.Positive, convCoordinate))
                {
                    flgResult = false;
                }
            }
            if (!flgResult)
            {
                string message = Properties.Resources.MSG_016;
                Message.ShowWarningMessage(APP_NAME, message);
                return flgResult;
            }
            return true;
        }

        /// <summary>
        /// Validates an optional fillet radius cell. Empty text is accepted, leaving radiusDbl 0
        /// and message empty. Non-numeric text gives MSG_008; zero passes, and nonzero values must
        /// pass the Positive check (MSG_030). Valid results are returned converted and rounded.
        /// </summary>
        public static bool CheckInputFillet(string radius, int linearUnitType, out double radiusDbl, ref string message)
        {
            message = string.Empty;
            radiusDbl = 0;

            if (String.IsNullOrEmpty(radius))
            {
                return true;
            }

            if (!ClassCheck.CheckCellValue(radius))
            {
                message = Properties.Resources.MSG_008;
                return false;
            }

            if (!InputCheck.DataConvertLength(linearUnitType, double.Parse(radius), 1, out radiusDbl))
            { return false; }

            if (0 != radiusDbl)
            {
                if (!InputCheck.InputCheckNumeric(InputCheck.CheckNumericType.Positive, radiusDbl))
                {
                    message = Properties.Resources.MSG_030;
                    Message.ShowWarningMessage(APP_NAME, message);

                    return false;
                }
            }
            radiusDbl = FrmMain.RoundOff(radiusDbl);
            return true;
        }


        #endregion Added 3.2

        /// <summary>
        /// Selects the regex for polar Y/Z parsing and the range limits applied to all three polar
        /// components; the Rev variants allow negative values.
        /// </summary>
        public enum CheckType
        {
            Angle,
            AngleRev,
            Radian,
            RadianRev,
        }
    }
}
