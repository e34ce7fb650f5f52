/*
 * Launches the height-map menu form inside SolidWorks and offers static helpers for the rest of
 * the library. The constructor stores the SolidWorks application in a static field that
 * ConvertoToCurrent later reads, so an instance must be created before that helper is called. Run
 * shows the form without blocking. When the form closes, its handler detaches itself and raises
 * CommandFinished. getCalcDigits reads a digit count from an ini file beside the assembly and
 * falls back to EFFECTIVE_DECIMAL_PLACE when the file is absent.
 */
using System;
using System.Windows.Forms;
using BRIVIMEX.ES.SWAT.CreateHeightMap.BraranexLib;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using BRIVIMEX.ES.SWAT.Common;
using System.Reflection;
using System.IO;
using System.Text;

namespace BRIVIMEX.ES.SWAT.CreateHeightMap
{
    /// <summary>
    /// SolidworksからHeightMapファイルを作成する処理を含むメインライブラリ
    /// Form      : frmMenu
    /// Class     : CreateHeightMap
    /// Class     : QLines
    /// Class     : CRect
    /// 
    /// </summary>
    public class CreateHeightMap : IDisposable
    {
        #region " Variables "
        // DLL名
        internal static string DLL_NAME = Properties.Resources.DLL_NAME;
        // Solidwork現在場所
        internal static SldWorks sldApp = null;
        // 解析間経度
        internal const int EFFECTIVE_DECIMAL_PLACE = 3;
        /// <summary>
        /// NONE is 0, so a default-initialized value of this type means no plane.
        /// </summary>
        internal enum enmFaceType
        {
            NONE = 0,
            XY,
            YZ,
            XZ,
        }
        /// <summary>
        /// Bad Value
        /// </summary>
        internal const int INVALID_ASPECT_RATIO = 40;
        /// <summary>
        /// Height to Length Ratio of Arrows
        /// </summary>
        internal const double ARROWHEADS_HEIGHT = 0.001;
        private frmMenu objMenu;
        #endregion

        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="_swApp">Solidwork現在場所</param>
        public CreateHeightMap(SldWorks _swApp)
        {
            CreateHeightMap.sldApp = _swApp;
        }
        /// <summary>
        /// Dispose method implement.
        /// </summary>
        public void Dispose()
        {
            // Dispose only drops the reference to the menu; it neither closes nor disposes the
            // form.
            if (this.objMenu != null)
            {
                this.objMenu = null;
            }
        }
        /// <summary>
        /// 現在のフォーム表示処理
        /// </summary>
        /// <returns>True(成功)/False(失敗)</returns>
        public Boolean Run()
        {
            // Show is modeless, so Run returns true at once, before the user has finished with the
            // form.
            this.objMenu = new frmMenu();
            this.objMenu.FormClosed += objForm_FormClosed;
            this.objMenu.Show();

            return true;
        }

        private void objForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            
            Form objForm = (Form)sender;
            // Unhooking removes the form's reference back to this object. The close arguments then
            // pass unchanged to CommandFinished listeners, and nothing is raised when none are
            // attached.
            objForm.FormClosed -= objForm_FormClosed;
            if(this.CommandFinished != null)
            {
                this.CommandFinished(this, e );
            }
        }

        public event CommandFinishedEventHandler CommandFinished;

        /// <summary>
        /// 単位変換
        /// <param name = "value" > 変換前の数値 </ param >
        /// </summary>
        /// <returns></returns>
        internal static string ConvertoToCurrent(double value)
        {

            int inOutUnit = 1;
            // Needs an active document. The linear unit setting picks a code that is passed to
            // DataConvertLength, and a unit not listed in the switch keeps the code 1 set above.
            swLengthUnit_e currentUnits = (swLengthUnit_e)((ModelDoc2)sldApp.ActiveDoc).GetUserPreferenceIntegerValue((int)swUserPreferenceIntegerValue_e.swUnitsLinear);
            switch (currentUnits)
            {
                case swLengthUnit_e.swMM:
                    inOutUnit = 3;
                    break;
                case swLengthUnit_e.swCM:
                    inOutUnit = 2;
                    break;
                case swLengthUnit_e.swMETER:
                    inOutUnit = 1;
                    break;
                case swLengthUnit_e.swINCHES:
                    inOutUnit = 9;
                    break;
                case swLengthUnit_e.swFEET:
                    inOutUnit = 7;
                    break;
                case swLengthUnit_e.swFEETINCHES:
                    inOutUnit = 8;
                    break;
                case swLengthUnit_e.swANGSTROM:
                    inOutUnit = 6;
                    break;
                case swLengthUnit_e.swNANOMETER:
                    inOutUnit = 5;
                    break;
                case swLengthUnit_e.swMICRON:
                    inOutUnit = 4;
                    break;
                case swLengthUnit_e.swMIL:
                    inOutUnit = 10;
                    break;
                case swLengthUnit_e.swUIN:
                    inOutUnit = 11;
                    break;
            }

            // value is overwritten with the converted length, which is what gets rounded and
            // formatted below.
            InputCheck.DataConvertLength(1, value, inOutUnit, out value);
            // When this preference equals 3, a nonzero value is formatted with up to eight
            // fractional digits, no trailing zeros and no leading zero, so 0.25 becomes ".25".
            // Zero takes the plain ToString branch because that pattern would turn 0 into an empty
            // string. Every branch rounds to a digit count read from the document's integer
            // preference.
            if (((ModelDoc2)sldApp.ActiveDoc).Extension.GetUserPreferenceInteger(265, 200) == 3)
            {
                if (value != 0)
                    return BraranexLib.Utility.Round(value, ((ModelDoc2)sldApp.ActiveDoc).GetUserPreferenceIntegerValue(49)).ToString("#.########");
                else
                    return BraranexLib.Utility.Round(value, ((ModelDoc2)sldApp.ActiveDoc).GetUserPreferenceIntegerValue(49)).ToString();
            }
            else
                return BraranexLib.Utility.Round(value, ((ModelDoc2)sldApp.ActiveDoc).GetUserPreferenceIntegerValue(49)).ToString();
        }

        public static int getCalcDigits()
        {     //Iniファイル名称取得

            // The ini file is looked up next to the executing assembly, not in the working
            // directory.
            string strCurrentDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string ini = strCurrentDirectory + Path.DirectorySeparatorChar + "HeightMap.ini";

            //---------------------------------------------------------
            //Iniファイルのfile有り無し判断
            //---------------------------------------------------------
            if (!File.Exists(ini))
            {
                // With no ini file, the default is EFFECTIVE_DECIMAL_PLACE digits.
                return EFFECTIVE_DECIMAL_PLACE;
            }

            //---------------------------------------------------------
            //Iniファイルの読込
            //---------------------------------------------------------
            StringBuilder str = new StringBuilder();

            // The size passed is the builder's current capacity, which is 16 for a new
            // StringBuilder.
            str.Length = 0;
            Common.Utility.GetPrivateProfileString("CalcDigits", "DIGITS", string.Empty, str, (uint)str.Capacity, ini);
            int ret;
            // If the key is missing, empty or not an integer, TryParse leaves ret at 0, so the
            // result is 0 rather than EFFECTIVE_DECIMAL_PLACE.
            int.TryParse( str.ToString(), out ret );

            return ret;
        }
    }
}
