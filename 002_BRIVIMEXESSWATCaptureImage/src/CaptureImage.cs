/*
 * Opens a modeless capture form for a SolidWorks session and keeps the capture settings in static
 * fields that are read from and written to an INI file. The constructor stores the SldWorks
 * instance in a static field that every instance shares. Run shows FrmMain and returns at once;
 * when the form closes, its handler is removed, CommandFinished is raised and that static
 * reference is cleared. LoadEnv and SaveEnv copy the settings to and from INI sections and swallow
 * any exception.
 */
using System;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using swutil = BRIVIMEX.ES.SWAT.Common.Utility;
using windows = System.Windows.Forms;
using System.IO;

using System.Windows.Forms;
using System.Drawing;

namespace BRIVIMEX.ES.SWAT.CaptureImage
{
	public class CaptureImage
	{
        #region Static Members
        /// <summary>SldWorks Application</summary>
        internal static SldWorks sldApp = null;

        internal enum enmFileType { NONE, PNG, JPG, BMP}
        /// <summary>
        /// Used as the destination folder until LoadEnv replaces it with a stored value.
        /// </summary>
        internal static string SavePath = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
        internal static string FilePrefix = string.Empty;
        internal static enmFileType FileType = enmFileType.NONE;

        internal enum enmSaveTypeJPG { QUALITY, NORMAL, COMPRESSION }
        internal static enmSaveTypeJPG SaveTypeJPG = enmSaveTypeJPG.QUALITY;

        internal static bool Transparent = false;
        /// <summary>
        /// Color.Empty has all four components at zero, so SaveEnv writes "0" for each. Reloading
        /// that gives FromArgb(0,0,0,0), which is transparent black and no longer compares as
        /// Color.Empty.
        /// </summary>
        internal static System.Drawing.Color TransColor = System.Drawing.Color.Empty;

        /// <summary>
        /// The enum values are 0, 3, 6 and 9, but SaveEnv stores the member name (for example
        /// "THREE"), not the number.
        /// </summary>
        internal enum enmTimer
        {
            NONE = 0,
            THREE = 3,
            SIX = 6,
            NINE = 9
        }
        internal static enmTimer TimerSpan = enmTimer.NONE;
        internal static bool Preview = false;
        #endregion

        #region Class Members
        private FrmMain objForm;
        #endregion

        #region Class Events
        public event CommandFinishedEventHandler CommandFinished;
        #endregion

        #region Class Public Methods
        public CaptureImage(SldWorks _swApp)
		{
			sldApp = _swApp;
		}

		/// <summary>
		/// objForm is only dropped here, not closed. sldApp is static, so clearing it affects every
		/// instance.
		/// </summary>
		public void Dispose()
		{
            if (objForm != null)
            {
                objForm = null;
            }

			sldApp = null;
		}
        #endregion

        #region Class Private Events

		/// <summary>
		/// The handler is removed from the closing form so that it holds no reference back to this
		/// object. Subscribers are then told the command ended, and the shared application
		/// reference is cleared.
		/// </summary>
		private void objForm_FormClosed(object sender, windows.FormClosedEventArgs e)
		{
            if (sender != null)
            {
                var tmpForm = (windows.Form)sender;
                tmpForm.FormClosed -= objForm_FormClosed;
            }

            if (this.CommandFinished != null)
            {
                this.CommandFinished(this, e);
            }

			sldApp = null;
		}
		#endregion

        #region Public Methods
		/// <summary>
		/// CheckEnvironment returns true here, so Run returns true as soon as the form is shown.
		/// The end of the command is reported later through CommandFinished.
		/// </summary>
		public bool Run()
		{
			if (!CheckEnvironment()) return false;

            objForm = new FrmMain();
            objForm.FormClosed += objForm_FormClosed;
			objForm.Show();

			return true;
		}
		#endregion

        #region Private Methods
		internal static bool CheckEnvironment()
        {
			return true;
		}

        internal static void ShowWarn(windows.Form me, string msg)
        {
            // Clearing TopMost lets the warning appear above the form. Afterwards TopMost is set
            // to true, whatever it was before.
            me.TopMost = false;
            Common.Message.ShowWarningMessage(Properties.Resources.DLL_NAME, msg);
            me.TopMost = true;
        }
        #endregion

        #region INI の保存

        public const string APP_INI_NAME = "CaptureImage.ini";
        private const string SEC_DISTINATION = "DISTINATION";
        private const string KEY_PATH = "PATH";
        private const string KEY_PREFIX = "PREFIX";
        private const string SEC_IMAGETYPE = "IMAGETYPE";
        private const string KEY_TYPE = "TYPE";
        private const string KEY_RESOLUTION = "RESOLUTION";
        private const string SEC_BACKGROUND = "BACKGROUND";
        private const string KEY_TRANS = "TRANS";
        private const string KEY_COLOR_A = "COLOR_A";
        private const string KEY_COLOR_R = "COLOR_R";
        private const string KEY_COLOR_G = "COLOR_G";
        private const string KEY_COLOR_B = "COLOR_B";
        private const string SEC_ETC = "ETC";
        private const string KEY_TIMER = "TIMER";
        private const string KEY_PREVIEW = "PREVIEW";

        private static string GetIniPath()
        {
            var af = new Common.AppFolder();
            // The INI file lives in the folder that CreateCommandFolder returns for the
            // CaptureImage command.
            var u = af.CreateCommandFolder(BRIVIMEX.ES.SWAT.Common.AppFolder.SWATCommand.CaptureImage);
            var p = System.IO.Path.Combine(u, APP_INI_NAME);

            return p;
        }
        internal static void SaveEnv()
        {
            var p = GetIniPath();
            // Each key is written separately and any exception is swallowed. A failure partway
            // leaves the earlier keys updated and the later ones unchanged.
            try
            {
                swutil.SetIniFileString(SEC_DISTINATION, KEY_PATH, SavePath, p);
                swutil.SetIniFileString(SEC_DISTINATION, KEY_PREFIX, FilePrefix, p);
                swutil.SetIniFileString(SEC_IMAGETYPE, KEY_TYPE, FileType.ToString(), p);
                swutil.SetIniFileString(SEC_IMAGETYPE, KEY_RESOLUTION, SaveTypeJPG.ToString(), p);
                swutil.SetIniFileString(SEC_BACKGROUND, KEY_TRANS, Transparent.ToString(), p);
                swutil.SetIniFileString(SEC_BACKGROUND, KEY_COLOR_A, TransColor.A.ToString(), p);
                swutil.SetIniFileString(SEC_BACKGROUND, KEY_COLOR_R, TransColor.R.ToString(), p);
                swutil.SetIniFileString(SEC_BACKGROUND, KEY_COLOR_G, TransColor.G.ToString(), p);
                swutil.SetIniFileString(SEC_BACKGROUND, KEY_COLOR_B, TransColor.B.ToString(), p);
                // The PREVIEW key holds TimerSpan and the TIMER key holds Preview. LoadEnv reads
                // them with the same pairing, so both methods must be changed together.
                swutil.SetIniFileString(SEC_ETC, KEY_PREVIEW, TimerSpan.ToString(), p);
                swutil.SetIniFileString(SEC_ETC, KEY_TIMER, Preview.ToString(), p);
            }
            catch { }
        }

        private static string GetIniFileStringEx(string sec, string key, string path, string def)
        {
            var u = swutil.GetIniFileString(sec, key, path);
            // The literal "Error" coming back from GetIniFileString is replaced with the caller's
            // default, which is the field's current value.
            if (u == "Error") u = def;
            return u;
        }

        internal static void LoadEnv()
        {
            var p = GetIniPath();
            // If the file does not exist, every field keeps its current value.
            if (System.IO.File.Exists(p))
            {
                // Fields are assigned one at a time inside a single try. For example, an
                // unparsable TYPE value leaves SavePath and FilePrefix already loaded, while every
                // later field keeps its previous value.
                try
                {
                    SavePath = GetIniFileStringEx(SEC_DISTINATION, KEY_PATH, p, SavePath);
                    FilePrefix = GetIniFileStringEx(SEC_DISTINATION, KEY_PREFIX, p, FilePrefix);
                    var eft = GetIniFileStringEx(SEC_IMAGETYPE, KEY_TYPE, p, FileType.ToString());
                    FileType = (enmFileType)Enum.Parse(FileType.GetType(), eft);
                    eft = GetIniFileStringEx(SEC_IMAGETYPE, KEY_RESOLUTION, p, SaveTypeJPG.ToString());
                    SaveTypeJPG = (enmSaveTypeJPG)Enum.Parse(SaveTypeJPG.GetType(), eft);
                    eft = GetIniFileStringEx(SEC_BACKGROUND, KEY_TRANS, p, Transparent.ToString());
                    Transparent = bool.Parse(eft);

                    eft = GetIniFileStringEx(SEC_BACKGROUND, KEY_COLOR_A, p, TransColor.A.ToString());
                    var ia = int.Parse(eft);
                    eft = GetIniFileStringEx(SEC_BACKGROUND, KEY_COLOR_R, p, TransColor.R.ToString());
                    var ir = int.Parse(eft);
                    eft = GetIniFileStringEx(SEC_BACKGROUND, KEY_COLOR_G, p, TransColor.G.ToString());
                    var ig = int.Parse(eft);
                    eft = GetIniFileStringEx(SEC_BACKGROUND, KEY_COLOR_B, p, TransColor.B.ToString());
                    var ib = int.Parse(eft);

                    // FromArgb throws for any component outside 0 to 255. That exception is caught
                    // below, so TransColor, TimerSpan and Preview then stay unchanged.
                    TransColor = Color.FromArgb(ia, ir, ig, ib);

                    eft = GetIniFileStringEx(SEC_ETC, KEY_PREVIEW, p, TimerSpan.ToString());
                    // Enum.Parse accepts either a member name or a numeric string. A number that
                    // is not one of the defined values still parses as an undefined enmTimer.
                    TimerSpan = (enmTimer)Enum.Parse(TimerSpan.GetType(), eft);
                    eft = GetIniFileStringEx(SEC_ETC, KEY_TIMER, p, Preview.ToString());
                    Preview = bool.Parse(eft);
                }
                catch { }
            }
        }
        #endregion
    }
}
