/*
 * Runs a SOLIDWORKS add-in. It registers itself in the Windows registry during COM registration
 * and checks a license when SOLIDWORKS connects. It then builds a Title menu on every
 * document-type menu bar, plus toolbar buttons, for each tool the user shows and the license
 * allows. Picking an item makes SOLIDWORKS call the public method named in AddMenuItem3; that
 * method asks AgreementDisp for consent, creates the tool, runs it and logs usage through
 * FuncUsageLog. The shared runningFunction flag blocks a second launch: every MenuControl_* enable
 * callback returns 0 while it is set, and each CommandFinished handler clears it and drops the
 * tool reference. Document event handlers live in openDocs from connect until DisconnectFromSW
 * detaches them, removes the menus and releases the COM objects.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO;
using System.Reflection;
using System.Data;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using SolidWorks.Interop.swpublished;
using SolidWorksTools;
using SolidWorksTools.File;
using BRIVIMEX.ES.SWAT.Common;
using BRIVIMEX.ES.SWAT.LicenseCounter;
using BulkEditLabel = BRIVIMEX.ES.SWAT.BulkEditLabel;
using Convert2Dto3D = BRIVIMEX.ES.SWAT.Convert2Dto3D;
using ConditionalSuppress = BRIVIMEX.ES.SWAT.ConditionalSuppress;
using ToleranceSet = BRIVIMEX.ES.SWAT.ToleranceSet;
using LineAttributeConvert = BRIVIMEX.ES.SWAT.LineAttributeConvert;
using SketchInvoluteCurve = BRIVIMEX.ES.SWAT.SketchInvoluteCurve;
using Sketch3DPoint = BRIVIMEX.ES.SWAT.Sketch3DPoint;
using SketchFillet = BRIVIMEX.ES.SWAT.SketchFillet;
using ExtractOutline = BRIVIMEX.ES.SWAT.ExtractOutline;
using RegistFeatureName = BRIVIMEX.ES.SWAT.RegistFeatureName;
using InsertCheinDim = BRIVIMEX.ES.SWAT.InsertCheinDim;
using EditHoleDimText = BRIVIMEX.ES.SWAT.EditHoleDimText;
using RegistBomProperty = BRIVIMEX.ES.SWAT.RegistBomProperty;
using DispDirection = BRIVIMEX.ES.SWAT.DispDirection;
using CheckLoadFile = BRIVIMEX.ES.SWAT.CheckLoadFile;
using RegistMaterial = BRIVIMEX.ES.SWAT.RegistMaterial;
using CreateConquheel = BRIVIMEX.ES.SWAT.CreateConquheel;
using PastePicture = BRIVIMEX.ES.SWAT.PastePicture;
using CreateHoleTable = BRIVIMEX.ES.SWAT.CreateHoleTable;
using CreateHeightMap = BRIVIMEX.ES.SWAT.CreateHeightMap;
using CreateGravityPoint = BRIVIMEX.ES.SWAT.CreateGravityPoint;
using ReplaceModel = BRIVIMEX.ES.SWAT.ReplaceModel;
using CreatePlaneCenterline = BRIVIMEX.ES.SWAT.CreatePlaneCenterline;
using BatSimulation = BRIVIMEX.ES.SWAT.BatSimulation;
using MeasureDistance = BRIVIMEX.ES.SWAT.MeasureDistance;
using EditSimResultFolder = BRIVIMEX.ES.SWAT.EditSimResultFolder;
using CaptureImage = BRIVIMEX.ES.SWAT.CaptureImage;
using CreateSquareHoleCL = BRIVIMEX.ES.SWAT.CreateSquareHoleCL;
using ShowFileVersion = BRIVIMEX.ES.SWAT.ShowFileVersion;
using CheckInSearch = BRIVIMEX.ES.SWAT.CheckInSearch;
using AssemblyFileArrangement = BRIVIMEX.ES.SWAT.AssemblyFileArrangement;
using CreateBisector = BRIVIMEX.ES.SWAT.CreateBisector;
using SuitableDXF = BRIVIMEX.ES.SWAT.SuitableDXF;
using GetBodyInfo = BRIVIMEX.ES.SWAT.GetBodyInfo;
using EditAssemblyTree = BRIVIMEX.ES.SWAT.EditAssemblyTree;
using MeasureClosestDist = BRIVIMEX.ES.SWAT.MeasureClosestDist;
using PDMWGPropertyEdit = BRIVIMEX.ES.SWAT.PDMWGPropertyEdit;
using OpenAssemblyEx = BRIVIMEX.ES.SWAT.OpenAssemblyEx;
using RenameFiles = BRIVIMEX.ES.SWAT.RenameFiles;
using HoleColoring = BRIVIMEX.ES.SWAT.HoleColoring;
using InsertFixedPhrase = BRIVIMEX.ES.SWAT.InsertFixedPhrase;
using DimensionInsert = BRIVIMEX.ES.SWAT.DimensionInsert;
using VirtualAssyVerify = BRIVIMEX.ES.SWAT.VirtualAssyVerify;
using PropertyCheck = BRIVIMEX.ES.SWAT.PropertyCheck;
using QRCodeGenerator = BRIVIMEX.ES.SWAT.QRCodeGenerator;
using FuncUsageLog;

namespace BRIVIMEX.ES.SWAT
{
    [Guid("5933098d-6b47-4105-9ae5-fa3c06eaea8a"), ComVisible(true)]
	[SwAddin(
		Description = "",
		Title = "",
        LoadAtStartup = true
		)]
    /// <summary>
    /// SwAddinクラス
    /// </summary>
    public partial class SwAddin : ISwAddin
    {
        #region レジストリキー名
        /// <summary>
        /// Base key under HKEY_CURRENT_USER. AgreementDisp appends SUB_KEY_SET and AddCommandMgr
        /// appends SUB_KEY_DISPSET, which gives, for example,
        /// Software\BRIVIMEX\SWAT\DisplaySettings for the per-tool display flags.
        /// </summary>
        public const string REG_KEY_NAME = @"Software\BRIVIMEX\SWAT";
        public const string SUB_KEY_SET = "Settings";
        public const string SUB_KEY_AGREE = "Agreements";
        public const string SUB_KEY_DISPSET = "DisplaySettings";
        public const string SUB_KEY_DISPAGREE = "DisplayAgreements";
        public const string SUB_KEY_LICENSE = "License";
        public const string REG_NAME_VER = "Version";
        /// <summary>
        /// Prefix for the per-tool registry value names. A two-digit number is appended with
        /// ToString("00"), so tool slot 7 is read from the value "Application07", and slot 12 from
        /// "Application12".
        /// </summary>
        public const string REG_NAME_APP = "Application";
        public const string REG_NAME_SHOW_INFO = "ShowInformation";
        /// <summary>
        /// HKLM keys probed by MenuControl_PDM and MenuControl_PDMNone. The first key is tried, and
        /// the second only when the first cannot be opened. Either key counts only if it holds a
        /// value named "Location".
        /// </summary>
        public const string REG_KEY_NAME_PDM0708 = @"Software\SolidWorks\Applications\PDMWorks Enterprise";
        public const string REG_KEY_NAME_PDM09 = @"Software\SolidWorks\Applications\SolidWorks PDM Enterprise";
        #endregion

        #region 初期値情報
        /// <summary>
        /// Icon file paths for the tools that open in the task pane. They start empty and stay
        /// empty until AddCommandMgr fills them from the extracted resource bitmaps. The launch
        /// methods then pass them to the tool constructors, for example TPI_LineIcon to
        /// LineAttributeConvert.
        /// </summary>
        public static string TPI_MediIcon = string.Empty;
        public static string TPI_CgpIcon = string.Empty;
        public static string TPI_FilletIcon = string.Empty;
        public static string TPI_LineIcon = string.Empty;
        public static string TPI_IcdIcon = string.Empty;
        public static string TPI_CpclIcon = string.Empty;
        public static string TPI_CbIcon = string.Empty;
        public static string TPI_CshclIcon = string.Empty;
        /// <summary>
        /// Name of the settings file that DisconnectFromSW looks for inside the CheckInSearch
        /// command folder. Its DISP section's DispFlg value must be exactly "T" for the automatic
        /// search to run when SOLIDWORKS disconnects the add-in.
        /// </summary>
        public const string CHECKIN_SEARCH_INI_FILE = "CheckInSearch.ini";
        // タスクパネルのツールバー種別
        private const int TASK_PANE_TOOLBAR = 30;
        #endregion

        #region プロパティ
        /// <summary>
        /// Current view-label settings handed to BulkEditLabel. ConnectToSW reads them from
        /// storage, and LabelInfoChange replaces them whenever the settings object raises Change.
        /// The private setter keeps those two places as the only writers.
        /// </summary>
        public BRIVIMEX.ES.SWAT.BulkEditLabel.BulkEditLabelInfo LabelInfo
        {
            get;
            private set;
        }
        /// <summary>
        /// Returns the application object captured in ConnectToSW. After DisconnectFromSW it is
        /// null, so the launch methods and MenuControl_* callbacks that go through it only work
        /// while the add-in is connected.
        /// </summary>
        public SolidWorks.Interop.sldworks.SldWorks SwApp
        {
            get { return swApp; }
        }
        /// <summary>
        /// CommandManager that ConnectToSW obtains with the add-in cookie. RemoveCommandMgr uses
        /// the underlying field to remove command group 1, and DisconnectFromSW releases it as a
        /// COM object.
        /// </summary>
        public SolidWorks.Interop.sldworks.CommandManager CmdMgr
        {
            get { return swCmdMgr; }
        }
        #endregion

        #region 定数：アプリケーションタイトル
        /// <summary>
        /// Name of the top-level menu. AddCommandMgr sets it from resources and appends a subtitle
        /// for trial or extra licenses. RemoveCommandMgr removes menus by this same string, so it
        /// has to stay unchanged between the two calls.
        /// </summary>
        public String Title = "";
        #endregion

        #region local Variables
        /// <summary>
        /// Set from the object SOLIDWORKS passes to ConnectToSW. Released with
        /// Marshal.ReleaseComObject and set to null in DisconnectFromSW.
        /// </summary>
        private SolidWorks.Interop.sldworks.SldWorks swApp;
        private SolidWorks.Interop.sldworks.CommandManager swCmdMgr;
        /// <summary>
        /// Cookie received in ConnectToSW. Every AddMenuItem3, AddToolbar4 and AddToolbarCommand2
        /// call identifies the add-in with it, and so does SetAddinCallbackInfo.
        /// </summary>
        private int addinID;
        /// <summary>
        /// Each AddToolbar4 call in AddCommandMgr overwrites this field, so it ends up holding the
        /// id returned for the last tool that was added. RemoveCommandMgr passes that id to
        /// RemoveToolbar2.
        /// </summary>
        private int toolbarID;
        /// <summary>
        /// Created and validated in ConnectToSW. AddCommandMgr asks it which tools are allowed and
        /// whether the title gets a subtitle, and VersionDisp reads the licensed-from and
        /// licensed-to values from it.
        /// </summary>
        private LicenseChecker license;
        #endregion

        #region プロパティ
        /// <summary>
        /// The document on which a task-pane tool changed the pane's visibility. The finish handler
        /// hides the pane on this same document, even if another document has become active in the
        /// meantime.
        /// </summary>
        private SolidWorks.Interop.sldworks.ModelDoc2 swDoc2;
        /// <summary>
        /// Whether the task pane was already visible when the current task-pane tool started. A
        /// value of false tells the finish handler to hide the pane again; true leaves the pane as
        /// it is.
        /// </summary>
        private bool visibleTaskPanel;
        #endregion

        #region Convert2Dto3D、DesignTableEditSupport、ConditionalSuppress、ToleranceSet、LineAttributeConvert、
        //  SketchInvoluteCurve、Sketch3DPoint、SketchFillet、ExtractOutline、RegistFeatureName、InsertCheinDim、
        //  EditHoleDimText、RegistBomProperty、DispDirection、CheckLoadFile、RegistMaterial、CreateConquheel、
        //  PastePicture、CreateHoleTable、CreateHeightMap、CreateGravityPoint、ReplaceModel、CreatePlaneCenterline、
        //  BatSimulation、MeasureDistance、EditSimResultFolder、CaptureImage、CreateSquareHoleCL、ShowFileVersion、
        //  CheckInSearch、AssemblyFileArrangement、CreateBisector、SuitableDXF、GetBodyInfo、
        //  EditAssemblyTree、MeasureClosestDist、PDMWGPropertyEdit、OpenAssemblyEx、RenameFiles、HoleColoring、
        //  InsertFixedPhrase、DimensionInsert、VirtualAssyVerify、PropertyCheck、QRCodeGenerator参照変数
        private BRIVIMEX.ES.SWAT.Convert2Dto3D.Convert2Dto3D cnv;
        /// <summary>
        /// This field and the ones around it hold the running instance of each tool between its
        /// launch and its CommandFinished handler. The handler unsubscribes and sets the field back
        /// to null, so the next launch of the same tool always creates a new instance.
        /// </summary>
        private BRIVIMEX.ES.SWAT.DesignTableEditSupport.DesignTableEditSupport des;
        private BRIVIMEX.ES.SWAT.ConditionalSuppress.ConditionalSuppress cs;
        private BRIVIMEX.ES.SWAT.ToleranceSet.ToleranceSet ts;
        BRIVIMEX.ES.SWAT.LineAttributeConvert.LineAttributeConvert lac;
        private BRIVIMEX.ES.SWAT.SketchInvoluteCurve.SketchInvoluteCurve sic;
        private BRIVIMEX.ES.SWAT.Sketch3DPoint.Sketch3DPoint sp;
        private BRIVIMEX.ES.SWAT.SketchFillet.SketchFillet sf;
        private BRIVIMEX.ES.SWAT.ExtractOutline.ExtractOutline eo;
        private BRIVIMEX.ES.SWAT.RegistFeatureName.RegistFeatureName rfn;
        private BRIVIMEX.ES.SWAT.InsertCheinDim.InsertCheinDim icd;
        private BRIVIMEX.ES.SWAT.EditHoleDimText.EditHoleDimText ehdt;
        private BRIVIMEX.ES.SWAT.RegistBomProperty.RegistBomProperty rbp;
        private BRIVIMEX.ES.SWAT.DispDirection.DispDirection ddt;
        private BRIVIMEX.ES.SWAT.CheckLoadFile.CheckLoadFile clf;
        private BRIVIMEX.ES.SWAT.RegistMaterial.RegistMaterial rm;
        private BRIVIMEX.ES.SWAT.CreateConquheel.CreateConquheel ccq;
        private BRIVIMEX.ES.SWAT.PastePicture.PastePicture ppic;
        private BRIVIMEX.ES.SWAT.CreateHoleTable.CreateHoleTable chtb;
        private BRIVIMEX.ES.SWAT.CreateHeightMap.CreateHeightMap cmap;
        private BRIVIMEX.ES.SWAT.CreateGravityPoint.CreateGravityPoint cgp;
        private BRIVIMEX.ES.SWAT.ReplaceModel.ReplaceModel repmo;
        private BRIVIMEX.ES.SWAT.CreatePlaneCenterline.CreatePlaneCenterline cpcl;
        private BRIVIMEX.ES.SWAT.BatSimulation.BatSimulation bats;
        private BRIVIMEX.ES.SWAT.MeasureDistance.MeasureDistance medi;
        private BRIVIMEX.ES.SWAT.EditSimResultFolder.EditSimResultFolder esrf;
        private BRIVIMEX.ES.SWAT.CaptureImage.CaptureImage capi;
        /// <summary>
        /// Set only for the duration of BulkEditLabel's Run call; it is cleared right after Run
        /// returns.
        /// </summary>
        private BRIVIMEX.ES.SWAT.BulkEditLabel.BulkEditLabel bel;
        private BRIVIMEX.ES.SWAT.CreateSquareHoleCL.CreateSquareHoleCL cshcl;
        /// <summary>
        /// Assigned by ShowFileVersion and not cleared afterwards; the next launch replaces it.
        /// </summary>
        private BRIVIMEX.ES.SWAT.ShowFileVersion.ShowFileVersion sfv;
        /// <summary>
        /// Set either by the CheckInSearch menu command or by the automatic run in
        /// DisconnectFromSW. Both paths subscribe cis_CommandFinished, which disposes the instance
        /// and clears this field.
        /// </summary>
        private BRIVIMEX.ES.SWAT.CheckInSearch.CheckInSearch cis;
        private BRIVIMEX.ES.SWAT.AssemblyFileArrangement.AssemblyFileArrangement afat;
        private BRIVIMEX.ES.SWAT.CreateBisector.CreateBisector cb;
        private BRIVIMEX.ES.SWAT.SuitableDXF.SuitableDXF sdxf;
        private BRIVIMEX.ES.SWAT.GetBodyInfo.GetBodyInfo gbi;
        private BRIVIMEX.ES.SWAT.EditAssemblyTree.EditAssemblyTree eat;
        private BRIVIMEX.ES.SWAT.MeasureClosestDist.MeasureClosestDist mcd;
        private BRIVIMEX.ES.SWAT.PDMWGPropertyEdit.PDMWGPropertyEdit pwgpe;
        private BRIVIMEX.ES.SWAT.OpenAssemblyEx.OpenAssemblyEx oae;
        private BRIVIMEX.ES.SWAT.RenameFiles.RenameFiles rfs;
        private BRIVIMEX.ES.SWAT.HoleColoring.HoleColoring hci;
        private BRIVIMEX.ES.SWAT.InsertFixedPhrase.InsertFixedPhrase ifp;
        private BRIVIMEX.ES.SWAT.DimensionInsert.DimensionInsert dmi;
        private BRIVIMEX.ES.SWAT.VirtualAssyVerify.VirtualAssyVerify vav;
        private BRIVIMEX.ES.SWAT.PropertyCheck.PropertyCheck ppc;
        private BRIVIMEX.ES.SWAT.QRCodeGenerator.QRCodeGenerator qrcg;
        #endregion

        #region 機能使用ログ呼出し用変数
        /// <summary>
        /// Usage logger. Each launch creates a new instance and passes the tool's display name to
        /// CallProcess, replacing the previous instance held here.
        /// </summary>
        FuncUsageLog.FuncUsageLog ful;
        #endregion

        /// <summary>
        /// Maps each ModelDoc2 that has events attached to its DocumentEventHandler. ConnectToSW
        /// creates it before AttachEventHandlers, because that method, AttachModelDocEventHandler
        /// and OnDocLoad all look documents up in it.
        /// </summary>
        System.Collections.Hashtable openDocs;
        /// <summary>
        /// Set to the application object in ConnectToSW, just before the event handlers are
        /// attached.
        /// </summary>
        SolidWorks.Interop.sldworks.SldWorks SwEventPtr;

        // その他プロパティ
        public bool FeatureEditFlg = false;// フィーチャー編集中フラグ
        public bool RegenFlg = false;// 再構築中フラグ
        /// <summary>
        /// Guard against starting a second tool. It is set before a tool launches, and while it is
        /// true every MenuControl_* callback returns 0, so the add-in's menu items and buttons are
        /// disabled. It is cleared either right after a synchronous Run or in the tool's
        /// CommandFinished handler.
        /// </summary>
        private bool runningFunction = false; //起動フラグ

        #region アドイン登録メソッド

		#region SolidWorks Registration
		/// <summary>
		/// COM registration hook. It reads the SwAddin attribute of this class, fills in its
		/// description and title, and writes the keys SOLIDWORKS reads. These are
		/// HKLM\SOFTWARE\SolidWorks\Addins\{GUID}, which holds the two strings, and
		/// HKCU\Software\SolidWorks\AddInsStartup\{GUID}, which holds the load-at-startup flag.
		/// </summary>
		[ComRegisterFunction]
		#region SW登録
        public static void RegisterFunction(Type t)
        {
            #region Get Custom Attribute: SwAddinAttribute
            SwAddinAttribute SWattr = null;
            Type type = typeof(SwAddin);

            // The attribute instance returned here is the one whose Description and Title are
            // overwritten below. The registry therefore receives the resource title and the fixed
            // description, not the empty strings in the attribute declaration.
            foreach (System.Attribute attr in type.GetCustomAttributes(false))
            {
                if (attr is SwAddinAttribute)
                {
                    SWattr = attr as SwAddinAttribute;
                    SWattr.Description = "Tools for supporting design with SOLIDWORKS";
                    SWattr.Title = Properties.Resources.Title;
                    break;
                }
            }
            #endregion

            Microsoft.Win32.RegistryKey hklm = Microsoft.Win32.Registry.LocalMachine;
            Microsoft.Win32.RegistryKey hkcu = Microsoft.Win32.Registry.CurrentUser;

            string keyname = "SOFTWARE\\SolidWorks\\Addins\\{" + t.GUID.ToString() + "}";
            Microsoft.Win32.RegistryKey addinkey = hklm.CreateSubKey(keyname);
            addinkey.SetValue(null, 0);

            // SWattr is assigned only inside the loop above. These lines rely on SwAddinAttribute
            // being present on SwAddin, as it is in the class declaration.
            addinkey.SetValue("Description", SWattr.Description);
            addinkey.SetValue("Title", SWattr.Title);

            keyname = "Software\\SolidWorks\\AddInsStartup\\{" + t.GUID.ToString() + "}";
            addinkey = hkcu.CreateSubKey(keyname);
            // LoadAtStartup is true in the attribute, so Convert.ToInt32 writes the DWORD value 1
            // as the default value of the startup key.
            addinkey.SetValue(null, Convert.ToInt32(SWattr.LoadAtStartup), Microsoft.Win32.RegistryValueKind.DWord);
        }
		#endregion

		#region Unregister
        /// <summary>
        /// COM unregistration hook that deletes the two keys written by RegisterFunction.
        /// RegistryKey.DeleteSubKey(string) throws when the key is missing, so if the HKLM key is
        /// already gone, the HKCU key is never reached.
        /// </summary>
        [ComUnregisterFunction]
        #region SW登録解除
        public static void UnregisterFunction(Type t)
        {
            Microsoft.Win32.RegistryKey hklm = Microsoft.Win32.Registry.LocalMachine;
            Microsoft.Win32.RegistryKey hkcu = Microsoft.Win32.Registry.CurrentUser;

            string keyname = "SOFTWARE\\SolidWorks\\Addins\\{" + t.GUID.ToString() + "}";
            hklm.DeleteSubKey(keyname);

            keyname = "Software\\SolidWorks\\AddInsStartup\\{" + t.GUID.ToString() + "}";
            hkcu.DeleteSubKey(keyname);
        }
		#endregion

		#endregion
		#endregion
		#endregion

        #region ISwAddin 実装
        /// <summary>
        /// Entry point SOLIDWORKS calls when it loads the add-in. It prepares the log file, stores
        /// the application object and cookie, registers this object for callbacks and checks the
        /// license. Only when the license is valid does it build the menus, attach events and load
        /// the label settings. Returning false leaves the add-in with no menus and no event
        /// handlers.
        /// </summary>
        public bool ConnectToSW(object ThisSW, int cookie)
        {
            // The log line counter restarts at 1 on every connect.
            Utility.LogLineNo = 1;
            // The log folder is %AppData%\SWAT. DoNotVerify returns the path without checking that
            // the folder exists, and the next lines create it when needed.
            string saveFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.DoNotVerify), "SWAT");
            if (!System.IO.Directory.Exists(saveFolder))
            {
                System.IO.Directory.CreateDirectory(saveFolder);
            }
            // Each connect starts a new log file named swat_log_ followed by a yyyyMMddhhmmss time
            // stamp, inside the folder created above.
            Utility.LogFilePath = Path.Combine(saveFolder, String.Format("swat_log_{0}.log", System.DateTime.Now.ToString("yyyyMMddhhmmss")));
            if (Directory.Exists(saveFolder))
            {
                // WriteLogKey is set to whether a file named brivimexDebug.txt exists in the log
                // folder.
                Utility.WriteLogKey = File.Exists(Path.Combine(saveFolder, "brivimexDebug.txt"));
            }
            Utility.WriteLog("SOLiShieLog：ログファイル出力フォルダ生成");

            swApp = (SolidWorks.Interop.sldworks.SldWorks)ThisSW;
            addinID = cookie;
            Utility.WriteLog("SOLiShieLog：SOLIDWORKSオブジェクト取得");

            Utility.WriteLog("SOLiShieLog：アドインID　" + addinID.ToString());
            // Shares the application object with the SwUtility helpers before any tool runs.
            SwUtility.SldApp = swApp;

            // Registers this instance as the target of the callback and enable-method names passed
            // to AddMenuItem3 and AddToolbarCommand2, so it must run before AddCommandMgr.
            // SOLIDWORKS then finds methods such as Convert2Dto3D or MenuControl_Draw on this
            // class by their names.
            swApp.SetAddinCallbackInfo(0, this, addinID);
            CultureSet.SetIniCulture();

            Utility.WriteLog("SOLiShieLog：ライセンス認証開始");
            // The checker receives the application object and the folder that holds this add-in's
            // assembly.
            license = new LicenseChecker(swApp, System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
            license.Validate();
            if (!license.IsLicensed)
            {
                Utility.WriteLog("SOLiShieLog：ライセンス認証不可");
            }
            else
            {
                Utility.WriteLog("SOLiShieLog：ライセンス認証可");
            }
            Utility.WriteLog("SOLiShieLog：ライセンス認証終了");

            // When unlicensed, the method returns false before the command manager, menus, event
            // handlers and label settings are created.
            if (!license.IsLicensed)
            {
                return false;
            }

            // コマンドマネージャーオブジェクトを取得する
            swCmdMgr = swApp.GetCommandManager(cookie);
            // メニュー、ツールバーを追加する。
            Utility.WriteLog("SOLiShieLog：AddCommandMg　開始");
            // The menus and toolbars depend on license.IsAllow and license.IsTrialLicense, so they
            // can only be built after Validate has run.
            AddCommandMgr();

            SwEventPtr = swApp;
            // openDocs must exist before AttachEventHandlers, which reads it and fills it with the
            // documents that are already open.
            openDocs = new System.Collections.Hashtable();
            AttachEventHandlers();// イベント処理を定義する。
            Utility.WriteLog("SOLiShieLog：AttachEventHandlers");

            // The label settings are loaded last. DisconnectFromSW removes the Change subscription
            // made on the next line.
            LabelInfo = BRIVIMEX.ES.SWAT.BulkEditLabel.BulkEditLabelInfo.Read();
            // Keeps LabelInfo current whenever the settings object reports a change, so
            // BulkEditLabel always gets the latest settings.
            LabelInfo.Change += LabelInfoChange;
            Utility.WriteLog("SOLiShieLog：LabelInfo");

            return true;
        }
        #region ビューラベル一括編集設定変更イベント処理
        /// <summary>
        /// Replaces the stored settings with the instance carried by the event. The next
        /// BulkEditLabel launch passes that instance to the tool.
        /// </summary>
        private void LabelInfoChange(object sender, BRIVIMEX.ES.SWAT.BulkEditLabel.ChangeEventArgs e)
        {
            LabelInfo = e.Info;
        }
        #endregion
        // 切断処理を定義する。
        public bool DisconnectFromSW()
        {
            #region チェックインファイル検索機能の未チェックインファイルダイアログ表示
            // PDMWorksに接続している場合のみ実行する
            if (MenuControl_PDMNone() == 1)
            {
                // 初期設定ファイル取得
                AppFolder appData = new AppFolder();
                // DisconnectFromSW first offers the automatic search for files that are not
                // checked in. This needs MenuControl_PDMNone to return 1 (no tool running, a PDM
                // key with a Location value, and no document or a swDocNONE document active), plus
                // this ini file to exist with DISP/DispFlg equal to "T". The method then removes
                // the label subscription, menus, event handlers and COM objects, in that order.
                string iniFilePath = appData.CreateCommandFolder(AppFolder.SWATCommand.CheckInSearch) + @"\" + CHECKIN_SEARCH_INI_FILE;
                // ini存在チェック
                if (File.Exists(iniFilePath))
                {
                    // 表示フラグ取得
                    string functionFlg = Utility.GetIniFileString("DISP", "DispFlg", iniFilePath);

                    // 表示フラグが有効のときのみ
                    if (functionFlg == "T")
                    {
                        // The flag is set before the agreement dialog, so a refused dialog must
                        // reset it, as the else branch does.
                        runningFunction = true;
                        //--- 機能の許諾を得ているかのチェック
                        if (AgreementDisp((int)AgreementDispMenu.AgreeCheckName.CheckInSearch))
                        {
                            // This automatic run is built with null instead of swApp and started
                            // with "AUTO", while the menu launch in CheckInSearch passes swApp and
                            // "MENU". Both paths share cis_CommandFinished for cleanup.
                            cis = new CheckInSearch.CheckInSearch(null);
                            cis.CommandFinished += cis_CommandFinished;
                            cis.Run("AUTO");
                        }
                        else
                        {
                            runningFunction = false;
                        }
                    }
                }
            }
            #endregion

            // Removes the handler added in ConnectToSW, so the settings object no longer calls
            // back into this add-in.
            LabelInfo.Change -= LabelInfoChange;

            //コマンド サブメニューの削除
            RemoveCommandMgr();
            //イベント処理から切り離し　
            DetachEventHandlers();
            // Releases the two COM references and then nulls the fields. The menus and event
            // handlers are removed first, because RemoveCommandMgr still calls through swApp and
            // swCmdMgr.
            Marshal.ReleaseComObject(swCmdMgr);
            Marshal.ReleaseComObject(swApp);

            swCmdMgr = null;
            swApp = null;
            //The addin _must_ call GC.Collect() here in order to retrieve all managed code pointers 
            GC.Collect();
            // The collect and finalizer pass is repeated so that objects released by the first
            // round's finalizers are also collected before SOLIDWORKS unloads the add-in.
            GC.WaitForPendingFinalizers();
            GC.Collect();
            GC.WaitForPendingFinalizers();

            return true;
        }
        #endregion

        #region コマンドマネージャーの作成
        /// <summary>
        /// Builds the add-in's menus and toolbar buttons. It sets Title, extracts the icon bitmaps
        /// from embedded resources to files, and reads which tools the user wants shown. Then, for
        /// each tool that is both shown and allowed by the license, it adds a menu item on each
        /// supported document type plus a toolbar button. Callback and enable names are plain
        /// strings, so renaming a public launch or MenuControl_* method silently breaks its item.
        /// </summary>
        public void AddCommandMgr()
        {
            #region タイトル
            // The subtitle is appended only for trial or extra licenses. The resulting Title is
            // both the menu path used below and the name RemoveCommandMgr removes.
            Title = Properties.Resources.Title;
            if (license.IsTrialLicense || license.IsextraLicense)
            {
                Title += Properties.Resources.SubTitle;
            }
            #endregion

            #region 機能毎のアイコンファイル
            Assembly thisAssembly;
            // This is the assembly that holds the embedded .bmp resources. Each
            // CreateFileFromResourceBitmap call below takes a resource name of the form
            // BRIVIMEX.ES.SWAT.Icon.<name>.bmp and returns the path string used as an icon path.
            thisAssembly = System.Reflection.Assembly.GetAssembly(this.GetType());

            BitmapHandler iBmp = new BitmapHandler();
            if (iBmp == null)
            {
                Utility.WriteLog("SOLiShieLog：AddCommandMg　iBmp is null");
            }
            else
            {
                Utility.WriteLog("SOLiShieLog：AddCommandMg　iBmp is OK");
            }

            // Icon paths for the menu items. Some are also copied into the static TPI_ fields that
            // the task-pane tools receive. Where a call's return value is discarded, this method
            // makes no further use of that bitmap.
            string cnvIcon = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.Convert2Dto3D.bmp", thisAssembly);
            string sicIcon = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.SketchInvoluteCurve.bmp", thisAssembly);
            string sfIcon = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.SketchFillet.bmp", thisAssembly);
            // Copies the fillet icon path into TPI_FilletIcon, which SketchFillet passes to the
            // tool constructor.
            TPI_FilletIcon = sfIcon;
            string ctdIcon = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.CreateTechnicalDocument.bmp", thisAssembly);
            string tolIcon = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.ToleranceSet.bmp", thisAssembly);
            string searIcon = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.SearchForReference.bmp", thisAssembly);
            string prtoutIcon = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.PrintOut.bmp", thisAssembly);
            string descIcon = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.DesignTableEditSupport.bmp", thisAssembly);
            string sp3dIcon = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.Sketch3DPoint.bmp", thisAssembly);
            string suitdxfIcon = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.SuitableDXF.bmp", thisAssembly);
            string cloneIcon = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.SimilarCopy.bmp", thisAssembly);
            string conmpIcon = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.SubdivConf.bmp", thisAssembly);
            string datapackIcon = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.DataPack.bmp", thisAssembly);
            string featureIcon = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.FeatureVariableEdit.bmp", thisAssembly);
            iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.PropertyEditPDM.bmp", thisAssembly);
            string propEditIcon = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.PropertyEdit.bmp", thisAssembly);
            iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.EpdmPropertyEdit.bmp", thisAssembly);
            string outputDXFIcon = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.DXFFileOutput.bmp", thisAssembly);
            string extractOutlineicon = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.ExtractOutline.bmp", thisAssembly);
            string matIcon = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.MaterialPropertyEdit.bmp", thisAssembly);
            iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.AutoCheckIn.bmp", thisAssembly);
            string condsupIcon = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.ConditionalSuppress.bmp", thisAssembly);
            string lineicon = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.LineAttributeConvert.bmp", thisAssembly);
            // Copied into TPI_LineIcon for LineAttributeConvert's task pane.
            TPI_LineIcon = lineicon;
            string regfnameIcon = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.RegistFeatureName.bmp", thisAssembly);
            string cdimIcon = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.InsertCheinDim.bmp", thisAssembly);
            // Copied into TPI_IcdIcon for InsertCheinDim's task pane.
            TPI_IcdIcon = cdimIcon;
            string hdtextIcon = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.EditHoleDimText.bmp", thisAssembly);
            string bomregIcon = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.RegistBomProperty.bmp", thisAssembly);
            string settdirIcon = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.DispDirection.bmp", thisAssembly);
            string validfileIcon = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.CheckLoadFile.bmp", thisAssembly);
            string matregIcon = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.RegistMaterial.bmp", thisAssembly);
            string createconIcon = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.CreateConquheel.bmp", thisAssembly);
            string pasteIcon = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.PastePicture.bmp", thisAssembly);
            string crthmapIcon = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.CreateHeightMap.bmp", thisAssembly);
            string crtgravIcon = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.CreateGravityPoint.bmp", thisAssembly);
            // Copied into TPI_CgpIcon for CreateGravityPoint's task pane.
            TPI_CgpIcon = crtgravIcon;
            string repmoIcon = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.ReplaceModel.bmp", thisAssembly);
            string crtcenIcon = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.CreatePlaneCenterline.bmp", thisAssembly);
            // Copied into TPI_CpclIcon for CreatePlaneCenterline's task pane.
            TPI_CpclIcon = crtcenIcon;
            string batsimIcon = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.BatSimulation.bmp", thisAssembly);
            string measdisIcon = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.MeasureDistance.bmp", thisAssembly);
            // Copied into TPI_MediIcon for MeasureDistance's task pane.
            TPI_MediIcon = measdisIcon;
            string esrfIcon = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.EditSimResultFolder.bmp", thisAssembly);
            string captureIcon = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.CaptureImage.bmp", thisAssembly);
            string blIcon = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.BulkEditLabel.bmp", thisAssembly);
            string cshcIcon = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.CreateSquareHoleCL.bmp", thisAssembly);
            // Copied into TPI_CshclIcon for CreateSquareHoleCL's task pane.
            TPI_CshclIcon = cshcIcon;
            // ToolbarPath is the bitmap passed to every AddToolbar4 call below. Each
            // AddToolbarCommand2 call then adds one button with its own index argument.
            string ToolbarPath = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.SmallIconsList.bmp", thisAssembly);
            iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.ToolbarLarge.bmp", thisAssembly);
            string verdispIcon = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.Version.bmp", thisAssembly);
            string showfileverIcon = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.ShowFileVersion.bmp", thisAssembly);
            string crthtbIcon = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.CreateHoleTable.bmp", thisAssembly);
            string checkinIcon = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.CheckInSearch.bmp", thisAssembly);
            string asmfiarIcon = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.AssemblyFileArrangement.bmp", thisAssembly);
            string crtbisIcon = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.CreateBisector.bmp", thisAssembly);
            // Copied into TPI_CbIcon for CreateBisector's task pane.
            TPI_CbIcon = crtbisIcon;
            string gbicIcon = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.GetBodyInfo.bmp", thisAssembly);
            string etreeIcon = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.EditAssemblyTree.bmp", thisAssembly);
            string mcdIcon = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.MeasureClosestDist.bmp", thisAssembly);
            string pdmwgpIcon = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.PDMWGPropertyEdit.bmp", thisAssembly);
            string oaeIcon = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.OpenAssemblyEx.bmp", thisAssembly);
            string renIcon = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.RenameFiles.bmp", thisAssembly);
            string hcIcon = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.HoleColoring.bmp", thisAssembly);
            string ifpIcon = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.InsertFixedPhrase.bmp", thisAssembly);
            string dmiIcon = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.DimensionInsert.bmp", thisAssembly);
            string vavIcon = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.VirtualAssyVerify.bmp", thisAssembly);
            string ppcIcon = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.PropertyCheck.bmp", thisAssembly);
            string qrcgIcon = iBmp.CreateFileFromResourceBitmap("BRIVIMEX.ES.SWAT.Icon.QRCodeGenerator.bmp", thisAssembly);
            #endregion

            #region 機能リリースチェック情報

            // One display flag per tool slot: index i-1 holds the registry value ApplicationNN
            // with NN equal to i. Slot numbers are fixed per tool; for example, SwCommands[5]
            // gates ToleranceSet through the value Application06.
            int cmdGroupUserIndex = 60;
            int[] SwCommands = new int[cmdGroupUserIndex];

            Utility.WriteLog("SOLiShieLog：AddCommandMg　DispMenuReg");
            string keyName = REG_KEY_NAME + @"\" + SUB_KEY_DISPSET;
            // Opened read-only from HKCU. When the key exists, a missing value reads as 0 and
            // hides that tool. When the key is missing, the else branch shows all 60 slots.
            Microsoft.Win32.RegistryKey DispRegKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(keyName, false);
            if (DispRegKey != null)
            {
                for (int i = 1; i <= cmdGroupUserIndex; i++)
                {
                    string appNo = REG_NAME_APP + i.ToString("00");
                    // 機能表示フラグを取得する
                    int disp = (int)DispRegKey.GetValue(appNo, 0);
                    // Example: i = 12 reads "Application12" into SwCommands[11], the flag that
                    // gates PropertyEdit.
                    SwCommands[i - 1] = disp;
                }

                DispRegKey.Close();
                Utility.WriteLog("SOLiShieLog：AddCommandMg　DispRegKey.Close");
            }
            else
            {
                // With no DisplaySettings key, every slot is set to 1, and only the license
                // decides which tools appear.
                for (int i = 1; i <= cmdGroupUserIndex; i++)
                {
                    SwCommands[i - 1] = 1;
                }
            }

            int iCmd = 0;

            #endregion

            //------------------------------------------------------------
            Utility.WriteLog("SOLiShieLog：AddCommandMg　ToolBar Start");

            // Adds the top-level Title menu to all four document-type menu bars at position 5. The
            // menu items below attach to it through the "Name@Title" path syntax.
            swApp.AddMenu((int)swDocumentTypes_e.swDocPART, Title, 5);
            swApp.AddMenu((int)swDocumentTypes_e.swDocASSEMBLY, Title, 5);
            swApp.AddMenu((int)swDocumentTypes_e.swDocNONE, Title, 5);
            swApp.AddMenu((int)swDocumentTypes_e.swDocDRAWING, Title, 5);
            Utility.WriteLog("SOLiShieLog：AddCommandMg　ToolBar End");

            #region コマンド登録　
            //Convert2Dto3D
            if (SwCommands[0] == 1 && license.IsAllow("Convert2Dto3D"))
            {
                // Drawing menu only. MenuControl_Draw enables the item only while a drawing is
                // active and no tool is running.
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocDRAWING, addinID, Properties.Resources.ProgName01 + "@" + Title, -1, "Convert2Dto3D", "MenuControl_Draw", Properties.Resources.ProgName01, cnvIcon);
                //Add a toolbar
                toolbarID = swApp.AddToolbar4(addinID, Title, ToolbarPath, null, 1,
                        (int)(swDocTemplateTypes_e.swDocTemplateTypeNONE | swDocTemplateTypes_e.swDocTemplateTypePART | swDocTemplateTypes_e.swDocTemplateTypeASSEMBLY | swDocTemplateTypes_e.swDocTemplateTypeDRAWING));
                // Button index 0 with the same launch method and enable method as the menu item.
                // The label is repeated as the tooltip and hint text.
                swApp.AddToolbarCommand2(addinID, toolbarID, 0, "Convert2Dto3D", "MenuControl_Draw", Properties.Resources.ProgName01, Properties.Resources.ProgName01);
                iCmd++;
            }

            //DesignTableEditSupport
            if (SwCommands[1] == 1 && license.IsAllow("DesignTableEditSupport"))
            {
                // The menu item appears whether or not Excel is installed; the Excel check happens
                // only when DesignTableEditSupport is launched.
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocPART, addinID, Properties.Resources.ProgName02 + "@" + Title, -1, "DesignTableEditSupport", "MenuControl_Part", Properties.Resources.ProgName02, descIcon);
                //Add a toolbar
                toolbarID = swApp.AddToolbar4(addinID, Title, ToolbarPath, null, 1,
                        (int)(swDocTemplateTypes_e.swDocTemplateTypeNONE | swDocTemplateTypes_e.swDocTemplateTypePART | swDocTemplateTypes_e.swDocTemplateTypeASSEMBLY | swDocTemplateTypes_e.swDocTemplateTypeDRAWING));
                swApp.AddToolbarCommand2(addinID, toolbarID, 1, "DesignTableEditSupport", "MenuControl_Part", Properties.Resources.ProgName02, Properties.Resources.ProgName02);
                iCmd++;
            }

            //ConditionalSuppress
            if (SwCommands[2] == 1 && license.IsAllow("ConditionalSuppress"))
            {
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocPART, addinID, Properties.Resources.ProgName03 + "@" + Title, -1, "ConditionalSuppress", "MenuControl_Part", Properties.Resources.ProgName03, condsupIcon);
                toolbarID = swApp.AddToolbar4(addinID, Title, ToolbarPath, null, 1,
                        (int)(swDocTemplateTypes_e.swDocTemplateTypeNONE | swDocTemplateTypes_e.swDocTemplateTypePART | swDocTemplateTypes_e.swDocTemplateTypeASSEMBLY | swDocTemplateTypes_e.swDocTemplateTypeDRAWING));
                swApp.AddToolbarCommand2(addinID, toolbarID, 2, "ConditionalSuppress", "MenuControl_Part", Properties.Resources.ProgName03, Properties.Resources.ProgName03);
                iCmd++;
            }

            //DataPack
            if (SwCommands[3] == 1 && license.IsAllow("DataPack"))
            {
                // Offered only on the no-document menu. MenuControl_None enables it only when no
                // document is active.
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocNONE, addinID, Properties.Resources.ProgName04 + "@" + Title, -1, "DataPack", "MenuControl_None", Properties.Resources.ProgName04, datapackIcon);
                toolbarID = swApp.AddToolbar4(addinID, Title, ToolbarPath, null, 1,
                        (int)(swDocTemplateTypes_e.swDocTemplateTypeNONE | swDocTemplateTypes_e.swDocTemplateTypePART | swDocTemplateTypes_e.swDocTemplateTypeASSEMBLY | swDocTemplateTypes_e.swDocTemplateTypeDRAWING));
                swApp.AddToolbarCommand2(addinID, toolbarID, 3, "DataPack", "MenuControl_None", Properties.Resources.ProgName04, Properties.Resources.ProgName04);
                iCmd++;
            }

            //DXFFileOutput
            if (SwCommands[4] == 1 && license.IsAllow("DXFFileOutput"))
            {
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocDRAWING, addinID, Properties.Resources.ProgName05 + "@" + Title, -1, "DXFFileOutput", "MenuControl_Draw", Properties.Resources.ProgName05, outputDXFIcon);
                toolbarID = swApp.AddToolbar4(addinID, Title, ToolbarPath, null, 1,
                        (int)(swDocTemplateTypes_e.swDocTemplateTypeNONE | swDocTemplateTypes_e.swDocTemplateTypePART | swDocTemplateTypes_e.swDocTemplateTypeASSEMBLY | swDocTemplateTypes_e.swDocTemplateTypeDRAWING));
                swApp.AddToolbarCommand2(addinID, toolbarID, 4, "DXFFileOutput", "MenuControl_Draw", Properties.Resources.ProgName05, Properties.Resources.ProgName05);
                iCmd++;
            }

            //ToleranceSet
            if (SwCommands[5] == 1 && license.IsAllow("ToleranceSet"))
            {
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocPART, addinID, Properties.Resources.ProgName06 + "@" + Title, -1, "ToleranceSet", "MenuControl_Part", Properties.Resources.ProgName06, tolIcon);
                toolbarID = swApp.AddToolbar4(addinID, Title, ToolbarPath, null, 1,
                        (int)(swDocTemplateTypes_e.swDocTemplateTypeNONE | swDocTemplateTypes_e.swDocTemplateTypePART | swDocTemplateTypes_e.swDocTemplateTypeASSEMBLY | swDocTemplateTypes_e.swDocTemplateTypeDRAWING));
                swApp.AddToolbarCommand2(addinID, toolbarID, 5, "ToleranceSet", "MenuControl_Part", Properties.Resources.ProgName06, Properties.Resources.ProgName06);
                iCmd++;
            }

            //LineAttributeConvert
            if (SwCommands[6] == 1 && license.IsAllow("LineAttributeConvert"))
            {
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocDRAWING, addinID, Properties.Resources.ProgName07 + "@" + Title, -1, "LineAttributeConvert", "MenuControl_Draw", Properties.Resources.ProgName07, lineicon);
                toolbarID = swApp.AddToolbar4(addinID, Title, ToolbarPath, null, 1,
                        (int)(swDocTemplateTypes_e.swDocTemplateTypeNONE | swDocTemplateTypes_e.swDocTemplateTypePART | swDocTemplateTypes_e.swDocTemplateTypeASSEMBLY | swDocTemplateTypes_e.swDocTemplateTypeDRAWING));
                swApp.AddToolbarCommand2(addinID, toolbarID, 6, "LineAttributeConvert", "MenuControl_Draw", Properties.Resources.ProgName07, Properties.Resources.ProgName07);
                iCmd++;
            }

            //SketchInvoluteCurve
            if (SwCommands[7] == 1 && license.IsAllow("SketchInvoluteCurve"))
            {
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocPART, addinID, Properties.Resources.ProgName08 + "@" + Title, -1, "SketchInvoluteCurve", "MenuControl_Part", Properties.Resources.ProgName08, sicIcon);
                toolbarID = swApp.AddToolbar4(addinID, Title, ToolbarPath, null, 1,
                        (int)(swDocTemplateTypes_e.swDocTemplateTypeNONE | swDocTemplateTypes_e.swDocTemplateTypePART | swDocTemplateTypes_e.swDocTemplateTypeASSEMBLY | swDocTemplateTypes_e.swDocTemplateTypeDRAWING));
                swApp.AddToolbarCommand2(addinID, toolbarID, 7, "SketchInvoluteCurve", "MenuControl_Part", Properties.Resources.ProgName08, Properties.Resources.ProgName08);
                iCmd++;
            }

            //Sketch3DPoint
            if (SwCommands[8] == 1 && license.IsAllow("Sketch3DPoint"))
            {
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocPART, addinID, Properties.Resources.ProgName09 + "@" + Title, -1, "Sketch3DPoint", "MenuControl_Part", Properties.Resources.ProgName09, sp3dIcon);
                toolbarID = swApp.AddToolbar4(addinID, Title, ToolbarPath, null, 1,
                        (int)(swDocTemplateTypes_e.swDocTemplateTypeNONE | swDocTemplateTypes_e.swDocTemplateTypePART | swDocTemplateTypes_e.swDocTemplateTypeASSEMBLY | swDocTemplateTypes_e.swDocTemplateTypeDRAWING));
                swApp.AddToolbarCommand2(addinID, toolbarID, 8, "Sketch3DPoint", "MenuControl_Part", Properties.Resources.ProgName09, Properties.Resources.ProgName09);
                iCmd++;
            }

            //PrintOut
            if (SwCommands[9] == 1 && license.IsAllow("PrintOut"))
            {
                // Offered only with no document open. PrintOut additionally checks the Document
                // Manager when it is launched.
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocNONE, addinID, Properties.Resources.ProgName10 + "@" + Title, -1, "PrintOut", "MenuControl_None", Properties.Resources.ProgName10, prtoutIcon);
                toolbarID = swApp.AddToolbar4(addinID, Title, ToolbarPath, null, 1,
                        (int)(swDocTemplateTypes_e.swDocTemplateTypeNONE | swDocTemplateTypes_e.swDocTemplateTypePART | swDocTemplateTypes_e.swDocTemplateTypeASSEMBLY | swDocTemplateTypes_e.swDocTemplateTypeDRAWING));
                swApp.AddToolbarCommand2(addinID, toolbarID, 9, "PrintOut", "MenuControl_None", Properties.Resources.ProgName10, Properties.Resources.ProgName10);
                iCmd++;
            }

            //SubdivConf
            if (SwCommands[10] == 1 && license.IsAllow("SubdivConf"))
            {
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocPART, addinID, Properties.Resources.ProgName11 + "@" + Title, -1, "SubdivConf", "MenuControl_Part", Properties.Resources.ProgName11, conmpIcon);
                // The same launch method is registered on two menu bars, each with its own enable
                // method. The toolbar button uses MenuControl_PartAssy, which covers both document
                // types.
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocASSEMBLY, addinID, Properties.Resources.ProgName11 + "@" + Title, -1, "SubdivConf", "MenuControl_Assy", Properties.Resources.ProgName11, conmpIcon);
                toolbarID = swApp.AddToolbar4(addinID, Title, ToolbarPath, null, 1,
                        (int)(swDocTemplateTypes_e.swDocTemplateTypeNONE | swDocTemplateTypes_e.swDocTemplateTypePART | swDocTemplateTypes_e.swDocTemplateTypeASSEMBLY | swDocTemplateTypes_e.swDocTemplateTypeDRAWING));
                swApp.AddToolbarCommand2(addinID, toolbarID, 10, "SubdivConf", "MenuControl_PartAssy", Properties.Resources.ProgName11, Properties.Resources.ProgName11);
                iCmd++;
            }

            //PropertyEdit
            if (SwCommands[11] == 1 && license.IsAllow("PropertyEdit"))
            {
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocPART, addinID, Properties.Resources.ProgName12 + "@" + Title, -1, "PropertyEdit", "MenuControl_Part", Properties.Resources.ProgName12, propEditIcon);
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocASSEMBLY, addinID, Properties.Resources.ProgName12 + "@" + Title, -1, "PropertyEdit", "MenuControl_Assy", Properties.Resources.ProgName12, propEditIcon);
                // Offered on three menu bars. The button's MenuControl_PartAssyNone enables it for
                // parts, for assemblies, or when nothing is open.
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocNONE, addinID, Properties.Resources.ProgName12 + "@" + Title, -1, "PropertyEdit", "MenuControl_None", Properties.Resources.ProgName12, propEditIcon);
                toolbarID = swApp.AddToolbar4(addinID, Title, ToolbarPath, null, 1,
                        (int)(swDocTemplateTypes_e.swDocTemplateTypeNONE | swDocTemplateTypes_e.swDocTemplateTypePART | swDocTemplateTypes_e.swDocTemplateTypeASSEMBLY | swDocTemplateTypes_e.swDocTemplateTypeDRAWING));
                swApp.AddToolbarCommand2(addinID, toolbarID, 11, "PropertyEdit", "MenuControl_PartAssyNone", Properties.Resources.ProgName12, Properties.Resources.ProgName12);
                iCmd++;
            }

            //SimilarCopy
            if (SwCommands[13] == 1 && license.IsAllow("SimilarCopy"))
            {
                // SimilarCopy reads slot 13 (Application14). No block in this method reads slot
                // 12.
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocASSEMBLY, addinID, Properties.Resources.ProgName13 + "@" + Title, -1, "SimilarCopy", "MenuControl_Assy", Properties.Resources.ProgName13, cloneIcon);
                toolbarID = swApp.AddToolbar4(addinID, Title, ToolbarPath, null, 1,
                        (int)(swDocTemplateTypes_e.swDocTemplateTypeNONE | swDocTemplateTypes_e.swDocTemplateTypePART | swDocTemplateTypes_e.swDocTemplateTypeASSEMBLY | swDocTemplateTypes_e.swDocTemplateTypeDRAWING));
                swApp.AddToolbarCommand2(addinID, toolbarID, 13, "SimilarCopy", "MenuControl_Assy", Properties.Resources.ProgName13, Properties.Resources.ProgName13);
                iCmd++;
            }

            //SketchFillet
            if (SwCommands[14] == 1 && license.IsAllow("SketchFillet"))
            {
                // SketchFillet appears on both the assembly and part menus. Its launch method also
                // refuses to start while FeatureEditFlg is set.
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocASSEMBLY, addinID, Properties.Resources.ProgName14 + "@" + Title, -1, "SketchFillet", "MenuControl_Assy", Properties.Resources.ProgName14, sfIcon);
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocPART, addinID, Properties.Resources.ProgName14 + "@" + Title, -1, "SketchFillet", "MenuControl_Part", Properties.Resources.ProgName14, sfIcon);
                toolbarID = swApp.AddToolbar4(addinID, Title, ToolbarPath, null, 1,
                        (int)(swDocTemplateTypes_e.swDocTemplateTypeNONE | swDocTemplateTypes_e.swDocTemplateTypePART | swDocTemplateTypes_e.swDocTemplateTypeASSEMBLY | swDocTemplateTypes_e.swDocTemplateTypeDRAWING));
                swApp.AddToolbarCommand2(addinID, toolbarID, 14, "SketchFillet", "MenuControl_PartAssy", Properties.Resources.ProgName14, Properties.Resources.ProgName14);
                iCmd++;
            }

            //FeatureVariableEdit
            if (SwCommands[15] == 1 && license.IsAllow("FeatureVariableEdit"))
            {
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocPART, addinID, Properties.Resources.ProgName15 + "@" + Title, -1, "FeatureVariableEdit", "MenuControl_Part", Properties.Resources.ProgName15, featureIcon);
                toolbarID = swApp.AddToolbar4(addinID, Title, ToolbarPath, null, 1,
                        (int)(swDocTemplateTypes_e.swDocTemplateTypeNONE | swDocTemplateTypes_e.swDocTemplateTypePART | swDocTemplateTypes_e.swDocTemplateTypeASSEMBLY | swDocTemplateTypes_e.swDocTemplateTypeDRAWING));
                swApp.AddToolbarCommand2(addinID, toolbarID, 15, "FeatureVariableEdit", "MenuControl_Part", Properties.Resources.ProgName15, Properties.Resources.ProgName15);
                iCmd++;
            }

            //MaterialPropertyEdit
            if (SwCommands[16] == 1 && license.IsAllow("MaterialPropertyEdit"))
            {
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocASSEMBLY, addinID, Properties.Resources.ProgName16 + "@" + Title, -1, "MaterialPropertyEdit", "MenuControl_Assy", Properties.Resources.ProgName16, matIcon);
                toolbarID = swApp.AddToolbar4(addinID, Title, ToolbarPath, null, 1,
                        (int)(swDocTemplateTypes_e.swDocTemplateTypeNONE | swDocTemplateTypes_e.swDocTemplateTypePART | swDocTemplateTypes_e.swDocTemplateTypeASSEMBLY | swDocTemplateTypes_e.swDocTemplateTypeDRAWING));
                swApp.AddToolbarCommand2(addinID, toolbarID, 16, "MaterialPropertyEdit", "MenuControl_Assy", Properties.Resources.ProgName16, Properties.Resources.ProgName16);
                iCmd++;
            }

            //SerchForReference
            if (SwCommands[17] == 1 && license.IsAllow("SerchForReference"))
            {
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocNONE, addinID, Properties.Resources.ProgName17 + "@" + Title, -1, "SerchForReference", "MenuControl_None", Properties.Resources.ProgName17, searIcon);
                toolbarID = swApp.AddToolbar4(addinID, Title, ToolbarPath, null, 1,
                        (int)(swDocTemplateTypes_e.swDocTemplateTypeNONE | swDocTemplateTypes_e.swDocTemplateTypePART | swDocTemplateTypes_e.swDocTemplateTypeASSEMBLY | swDocTemplateTypes_e.swDocTemplateTypeDRAWING));
                swApp.AddToolbarCommand2(addinID, toolbarID, 17, "SerchForReference", "MenuControl_None", Properties.Resources.ProgName17, Properties.Resources.ProgName17);
                iCmd++;
            }

            //SuitableDXF
            if (SwCommands[18] == 1 && license.IsAllow("SuitableDXF"))
            {
                // SuitableDXF reads slot 18. The next block jumps to slot 21, and no block reads
                // slots 19 or 20.
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocDRAWING, addinID, Properties.Resources.ProgName18 + "@" + Title, -1, "SuitableDXF", "MenuControl_Draw", Properties.Resources.ProgName18, suitdxfIcon);
                toolbarID = swApp.AddToolbar4(addinID, Title, ToolbarPath, null, 1,
                        (int)(swDocTemplateTypes_e.swDocTemplateTypeNONE | swDocTemplateTypes_e.swDocTemplateTypePART | swDocTemplateTypes_e.swDocTemplateTypeASSEMBLY | swDocTemplateTypes_e.swDocTemplateTypeDRAWING));
                swApp.AddToolbarCommand2(addinID, toolbarID, 18, "SuitableDXF", "MenuControl_Draw", Properties.Resources.ProgName18, Properties.Resources.ProgName18);
                iCmd++;
            }

            //CreateTechnicalDocument
            if (SwCommands[21] == 1 && license.IsAllow("CreateTechnicalDocument"))
            {
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocPART, addinID, Properties.Resources.ProgName19 + "@" + Title, -1, "CreateTechnicalDocument", "MenuControl_Part", Properties.Resources.ProgName19, ctdIcon);
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocDRAWING, addinID, Properties.Resources.ProgName19 + "@" + Title, -1, "CreateTechnicalDocument", "MenuControl_Draw", Properties.Resources.ProgName19, ctdIcon);
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocASSEMBLY, addinID, Properties.Resources.ProgName19 + "@" + Title, -1, "CreateTechnicalDocument", "MenuControl_Assy", Properties.Resources.ProgName19, ctdIcon);
                toolbarID = swApp.AddToolbar4(addinID, Title, ToolbarPath, null, 1,
                        (int)(swDocTemplateTypes_e.swDocTemplateTypeNONE | swDocTemplateTypes_e.swDocTemplateTypePART | swDocTemplateTypes_e.swDocTemplateTypeASSEMBLY | swDocTemplateTypes_e.swDocTemplateTypeDRAWING));
                // Offered for parts, drawings and assemblies. The single button uses
                // MenuControl_PartAssyDraw, which accepts any of the three document types.
                swApp.AddToolbarCommand2(addinID, toolbarID, 21, "CreateTechnicalDocument", "MenuControl_PartAssyDraw", Properties.Resources.ProgName19, Properties.Resources.ProgName19);
                iCmd++;
            }

            //ExtractOutline
            if (SwCommands[22] == 1 && license.IsAllow("ExtractOutline"))
            {
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocDRAWING, addinID, Properties.Resources.ProgName20 + "@" + Title, -1, "ExtractOutline", "MenuControl_Draw", Properties.Resources.ProgName20, extractOutlineicon);
                toolbarID = swApp.AddToolbar4(addinID, Title, ToolbarPath, null, 1,
                        (int)(swDocTemplateTypes_e.swDocTemplateTypeNONE | swDocTemplateTypes_e.swDocTemplateTypePART | swDocTemplateTypes_e.swDocTemplateTypeASSEMBLY | swDocTemplateTypes_e.swDocTemplateTypeDRAWING));
                swApp.AddToolbarCommand2(addinID, toolbarID, 22, "ExtractOutline", "MenuControl_Draw", Properties.Resources.ProgName20, Properties.Resources.ProgName20);
                iCmd++;
            }

            //RegistFeatureName
            if (SwCommands[23] == 1 && license.IsAllow("RegistFeatureName"))
            {
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocPART, addinID, Properties.Resources.ProgName21 + "@" + Title, -1, "RegistFeatureName", "MenuControl_Part", Properties.Resources.ProgName21, regfnameIcon);
                toolbarID = swApp.AddToolbar4(addinID, Title, ToolbarPath, null, 1,
                        (int)(swDocTemplateTypes_e.swDocTemplateTypeNONE | swDocTemplateTypes_e.swDocTemplateTypePART | swDocTemplateTypes_e.swDocTemplateTypeASSEMBLY | swDocTemplateTypes_e.swDocTemplateTypeDRAWING));
                swApp.AddToolbarCommand2(addinID, toolbarID, 23, "RegistFeatureName", "MenuControl_Part", Properties.Resources.ProgName21, Properties.Resources.ProgName21);
                iCmd++;
            }

            //InsertCheinDim
            if (SwCommands[24] == 1 && license.IsAllow("InsertCheinDim"))
            {
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocDRAWING, addinID, Properties.Resources.ProgName22 + "@" + Title, -1, "InsertCheinDim", "MenuControl_Draw", Properties.Resources.ProgName22, cdimIcon);
                toolbarID = swApp.AddToolbar4(addinID, Title, ToolbarPath, null, 1,
                        (int)(swDocTemplateTypes_e.swDocTemplateTypeNONE | swDocTemplateTypes_e.swDocTemplateTypePART | swDocTemplateTypes_e.swDocTemplateTypeASSEMBLY | swDocTemplateTypes_e.swDocTemplateTypeDRAWING));
                swApp.AddToolbarCommand2(addinID, toolbarID, 24, "InsertCheinDim", "MenuControl_Draw", Properties.Resources.ProgName22, Properties.Resources.ProgName22);
                iCmd++;
            }

            //EditHoleDimText
            if (SwCommands[25] == 1 && license.IsAllow("EditHoleDimText"))
            {
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocNONE, addinID, Properties.Resources.ProgName23 + "@" + Title, -1, "EditHoleDimText", "MenuControl_None", Properties.Resources.ProgName23, hdtextIcon);
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocASSEMBLY, addinID, Properties.Resources.ProgName23 + "@" + Title, -1, "EditHoleDimText", "MenuControl_Assy", Properties.Resources.ProgName23, hdtextIcon);
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocDRAWING, addinID, Properties.Resources.ProgName23 + "@" + Title, -1, "EditHoleDimText", "MenuControl_Draw", Properties.Resources.ProgName23, hdtextIcon);
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocPART, addinID, Properties.Resources.ProgName23 + "@" + Title, -1, "EditHoleDimText", "MenuControl_Part", Properties.Resources.ProgName23, hdtextIcon);
                toolbarID = swApp.AddToolbar4(addinID, Title, ToolbarPath, null, 1,
                        (int)(swDocTemplateTypes_e.swDocTemplateTypeNONE | swDocTemplateTypes_e.swDocTemplateTypePART | swDocTemplateTypes_e.swDocTemplateTypeASSEMBLY | swDocTemplateTypes_e.swDocTemplateTypeDRAWING));
                // The button uses MenuControl_Always, so it is enabled in every document state
                // whenever no tool is running. The four menu items each use their own
                // document-type check.
                swApp.AddToolbarCommand2(addinID, toolbarID, 25, "EditHoleDimText", "MenuControl_Always", Properties.Resources.ProgName23, Properties.Resources.ProgName23);
                iCmd++;
            }

            //RegistBomProperty
            if (SwCommands[26] == 1 && license.IsAllow("RegistBomProperty"))
            {
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocDRAWING, addinID, Properties.Resources.ProgName24 + "@" + Title, -1, "RegistBomProperty", "MenuControl_Draw", Properties.Resources.ProgName24, bomregIcon);
                toolbarID = swApp.AddToolbar4(addinID, Title, ToolbarPath, null, 1,
                        (int)(swDocTemplateTypes_e.swDocTemplateTypeNONE | swDocTemplateTypes_e.swDocTemplateTypePART | swDocTemplateTypes_e.swDocTemplateTypeASSEMBLY | swDocTemplateTypes_e.swDocTemplateTypeDRAWING));
                swApp.AddToolbarCommand2(addinID, toolbarID, 26, "RegistBomProperty", "MenuControl_Draw", Properties.Resources.ProgName24, Properties.Resources.ProgName24);
                iCmd++;
            }

            //DispDirection
            if (SwCommands[27] == 1 && license.IsAllow("DispDirection"))
            {
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocPART, addinID, Properties.Resources.ProgName25 + "@" + Title, -1, "DispDirection", "MenuControl_Part", Properties.Resources.ProgName25, settdirIcon);
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocASSEMBLY, addinID, Properties.Resources.ProgName25 + "@" + Title, -1, "DispDirection", "MenuControl_Assy", Properties.Resources.ProgName25, settdirIcon);
                toolbarID = swApp.AddToolbar4(addinID, Title, ToolbarPath, null, 1,
                        (int)(swDocTemplateTypes_e.swDocTemplateTypeNONE | swDocTemplateTypes_e.swDocTemplateTypePART | swDocTemplateTypes_e.swDocTemplateTypeASSEMBLY | swDocTemplateTypes_e.swDocTemplateTypeDRAWING));
                swApp.AddToolbarCommand2(addinID, toolbarID, 27, "DispDirection", "MenuControl_PartAssy", Properties.Resources.ProgName25, Properties.Resources.ProgName25);
                iCmd++;
            }

            //CheckLoadFile
            if (SwCommands[28] == 1 && license.IsAllow("CheckLoadFile"))
            {
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocPART, addinID, Properties.Resources.ProgName26 + "@" + Title, -1, "CheckLoadFile", "MenuControl_Part", Properties.Resources.ProgName26, validfileIcon);
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocDRAWING, addinID, Properties.Resources.ProgName26 + "@" + Title, -1, "CheckLoadFile", "MenuControl_Draw", Properties.Resources.ProgName26, validfileIcon);
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocASSEMBLY, addinID, Properties.Resources.ProgName26 + "@" + Title, -1, "CheckLoadFile", "MenuControl_Assy", Properties.Resources.ProgName26, validfileIcon);
                toolbarID = swApp.AddToolbar4(addinID, Title, ToolbarPath, null, 1,
                        (int)(swDocTemplateTypes_e.swDocTemplateTypeNONE | swDocTemplateTypes_e.swDocTemplateTypePART | swDocTemplateTypes_e.swDocTemplateTypeASSEMBLY | swDocTemplateTypes_e.swDocTemplateTypeDRAWING));
                // CheckLoadFile appears on three menus, and its button uses
                // MenuControl_PartAssyDraw.
                swApp.AddToolbarCommand2(addinID, toolbarID, 28, "CheckLoadFile", "MenuControl_PartAssyDraw", Properties.Resources.ProgName26, Properties.Resources.ProgName26);
                iCmd++;
            }

            //RegistMaterial
            if (SwCommands[29] == 1 && license.IsAllow("RegistMaterial"))
            {
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocNONE, addinID, Properties.Resources.ProgName27 + "@" + Title, -1, "RegistMaterial", "MenuControl_None", Properties.Resources.ProgName27, matregIcon);
                toolbarID = swApp.AddToolbar4(addinID, Title, ToolbarPath, null, 1,
                        (int)(swDocTemplateTypes_e.swDocTemplateTypeNONE | swDocTemplateTypes_e.swDocTemplateTypePART | swDocTemplateTypes_e.swDocTemplateTypeASSEMBLY | swDocTemplateTypes_e.swDocTemplateTypeDRAWING));
                swApp.AddToolbarCommand2(addinID, toolbarID, 29, "RegistMaterial", "MenuControl_None", Properties.Resources.ProgName27, Properties.Resources.ProgName27);
                iCmd++;
            }

            //CreateConquheel
            if (SwCommands[30] == 1 && license.IsAllow("CreateConquheel"))
            {
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocPART, addinID, Properties.Resources.ProgName28 + "@" + Title, -1, "CreateConquheel", "MenuControl_Part", Properties.Resources.ProgName28, createconIcon);
                toolbarID = swApp.AddToolbar4(addinID, Title, ToolbarPath, null, 1,
                        (int)(swDocTemplateTypes_e.swDocTemplateTypeNONE | swDocTemplateTypes_e.swDocTemplateTypePART | swDocTemplateTypes_e.swDocTemplateTypeASSEMBLY | swDocTemplateTypes_e.swDocTemplateTypeDRAWING));
                swApp.AddToolbarCommand2(addinID, toolbarID, 30, "CreateConquheel", "MenuControl_Part", Properties.Resources.ProgName28, Properties.Resources.ProgName28);
                iCmd++;
            }

            //PastePicture
            if (SwCommands[31] == 1 && license.IsAllow("PastePicture"))
            {
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocDRAWING, addinID, Properties.Resources.ProgName29 + "@" + Title, -1, "PastePicture", "MenuControl_Draw", Properties.Resources.ProgName29, pasteIcon);
                toolbarID = swApp.AddToolbar4(addinID, Title, ToolbarPath, null, 1,
                        (int)(swDocTemplateTypes_e.swDocTemplateTypeNONE | swDocTemplateTypes_e.swDocTemplateTypePART | swDocTemplateTypes_e.swDocTemplateTypeASSEMBLY | swDocTemplateTypes_e.swDocTemplateTypeDRAWING));
                swApp.AddToolbarCommand2(addinID, toolbarID, 31, "PastePicture", "MenuControl_Draw", Properties.Resources.ProgName29, Properties.Resources.ProgName29);
                iCmd++;
            }

            //CreateHoleTable
            if (SwCommands[32] == 1 && license.IsAllow("CreateHoleTable"))
            {
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocDRAWING, addinID, Properties.Resources.ProgName30 + "@" + Title, -1, "CreateHoleTable", "MenuControl_Draw", Properties.Resources.ProgName30, crthtbIcon);
                toolbarID = swApp.AddToolbar4(addinID, Title, ToolbarPath, null, 1,
                        (int)(swDocTemplateTypes_e.swDocTemplateTypeNONE | swDocTemplateTypes_e.swDocTemplateTypePART | swDocTemplateTypes_e.swDocTemplateTypeASSEMBLY | swDocTemplateTypes_e.swDocTemplateTypeDRAWING));
                swApp.AddToolbarCommand2(addinID, toolbarID, 32, "CreateHoleTable", "MenuControl_Draw", Properties.Resources.ProgName30, Properties.Resources.ProgName30);
                iCmd++;
            }

            //CreateHeightMap
            if (SwCommands[33] == 1 && license.IsAllow("CreateHeightMap"))
            {
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocDRAWING, addinID, Properties.Resources.ProgName31 + "@" + Title, -1, "CreateHeightMap", "MenuControl_Draw", Properties.Resources.ProgName31, crthmapIcon);
                toolbarID = swApp.AddToolbar4(addinID, Title, ToolbarPath, null, 1,
                        (int)(swDocTemplateTypes_e.swDocTemplateTypeNONE | swDocTemplateTypes_e.swDocTemplateTypePART | swDocTemplateTypes_e.swDocTemplateTypeASSEMBLY | swDocTemplateTypes_e.swDocTemplateTypeDRAWING));
                swApp.AddToolbarCommand2(addinID, toolbarID, 33, "CreateHeightMap", "MenuControl_Draw", Properties.Resources.ProgName31, Properties.Resources.ProgName31);
                iCmd++;
            }

            //CreateGravityPoint
            if (SwCommands[35] == 1 && license.IsAllow("CreateGravityPoint"))
            {
                // Both menu items use MenuControl_PartAssy directly, so either menu enables the
                // item for a part or an assembly.
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocPART, addinID, Properties.Resources.ProgName32 + "@" + Title, -1, "CreateGravityPoint", "MenuControl_PartAssy", Properties.Resources.ProgName32, crtgravIcon);
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocASSEMBLY, addinID, Properties.Resources.ProgName32 + "@" + Title, -1, "CreateGravityPoint", "MenuControl_PartAssy", Properties.Resources.ProgName32, crtgravIcon);
                toolbarID = swApp.AddToolbar4(addinID, Title, ToolbarPath, null, 1,
                        (int)(swDocTemplateTypes_e.swDocTemplateTypeNONE | swDocTemplateTypes_e.swDocTemplateTypePART | swDocTemplateTypes_e.swDocTemplateTypeASSEMBLY | swDocTemplateTypes_e.swDocTemplateTypeDRAWING));
                // CreateGravityPoint reads slot 35. No block in this method reads slot 34.
                swApp.AddToolbarCommand2(addinID, toolbarID, 35, "CreateGravityPoint", "MenuControl_PartAssy", Properties.Resources.ProgName32, Properties.Resources.ProgName32);
                iCmd++;
            }

            //ReplaceModel
            if (SwCommands[36] == 1 && license.IsAllow("ReplaceModel"))
            {
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocDRAWING, addinID, Properties.Resources.ProgName33 + "@" + Title, -1, "ReplaceModel", "MenuControl_Draw", Properties.Resources.ProgName33, repmoIcon);
                toolbarID = swApp.AddToolbar4(addinID, Title, ToolbarPath, null, 1,
                        (int)(swDocTemplateTypes_e.swDocTemplateTypeNONE | swDocTemplateTypes_e.swDocTemplateTypePART | swDocTemplateTypes_e.swDocTemplateTypeASSEMBLY | swDocTemplateTypes_e.swDocTemplateTypeDRAWING));
                swApp.AddToolbarCommand2(addinID, toolbarID, 36, "ReplaceModel", "MenuControl_Draw", Properties.Resources.ProgName33, Properties.Resources.ProgName33);
                iCmd++;
            }

            //CreatePlaneCenterline
            if (SwCommands[37] == 1 && license.IsAllow("CreatePlaneCenterline"))
            {
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocPART, addinID, Properties.Resources.ProgName34 + "@" + Title, -1, "CreatePlaneCenterline", "MenuControl_PartAssy", Properties.Resources.ProgName34, crtcenIcon);
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocASSEMBLY, addinID, Properties.Resources.ProgName34 + "@" + Title, -1, "CreatePlaneCenterline", "MenuControl_PartAssy", Properties.Resources.ProgName34, crtcenIcon);
                toolbarID = swApp.AddToolbar4(addinID, Title, ToolbarPath, null, 1,
                        (int)(swDocTemplateTypes_e.swDocTemplateTypeNONE | swDocTemplateTypes_e.swDocTemplateTypePART | swDocTemplateTypes_e.swDocTemplateTypeASSEMBLY | swDocTemplateTypes_e.swDocTemplateTypeDRAWING));
                swApp.AddToolbarCommand2(addinID, toolbarID, 37, "CreatePlaneCenterline", "MenuControl_PartAssy", Properties.Resources.ProgName34, Properties.Resources.ProgName34);
                iCmd++;
            }

            //BatSimulation
            if (SwCommands[38] == 1 && license.IsAllow("BatSimulation"))
            {
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocNONE, addinID, Properties.Resources.ProgName35 + "@" + Title, -1, "BatSimulation", "MenuControl_None", Properties.Resources.ProgName35, batsimIcon);
                toolbarID = swApp.AddToolbar4(addinID, Title, ToolbarPath, null, 1,
                        (int)(swDocTemplateTypes_e.swDocTemplateTypeNONE | swDocTemplateTypes_e.swDocTemplateTypePART | swDocTemplateTypes_e.swDocTemplateTypeASSEMBLY | swDocTemplateTypes_e.swDocTemplateTypeDRAWING));
                swApp.AddToolbarCommand2(addinID, toolbarID, 38, "BatSimulation", "MenuControl_None", Properties.Resources.ProgName35, Properties.Resources.ProgName35);
                iCmd++;
            }

            //MeasureDistance
            if (SwCommands[39] == 1 && license.IsAllow("MeasureDistance"))
            {
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocPART, addinID, Properties.Resources.ProgName36 + "@" + Title, -1, "MeasureDistance", "MenuControl_PartAssy", Properties.Resources.ProgName36, measdisIcon);
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocASSEMBLY, addinID, Properties.Resources.ProgName36 + "@" + Title, -1, "MeasureDistance", "MenuControl_PartAssy", Properties.Resources.ProgName36, measdisIcon);
                toolbarID = swApp.AddToolbar4(addinID, Title, ToolbarPath, null, 1,
                        (int)(swDocTemplateTypes_e.swDocTemplateTypeNONE | swDocTemplateTypes_e.swDocTemplateTypePART | swDocTemplateTypes_e.swDocTemplateTypeASSEMBLY | swDocTemplateTypes_e.swDocTemplateTypeDRAWING));
                swApp.AddToolbarCommand2(addinID, toolbarID, 39, "MeasureDistance", "MenuControl_PartAssy", Properties.Resources.ProgName36, Properties.Resources.ProgName36);
                iCmd++;
            }

            //EditSimResultFolder
            if (SwCommands[40] == 1 && license.IsAllow("EditSimResultFolder"))
            {
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocNONE, addinID, Properties.Resources.ProgName37 + "@" + Title, -1, "EditSimResultFolder", "MenuControl_None", Properties.Resources.ProgName37, esrfIcon);
                toolbarID = swApp.AddToolbar4(addinID, Title, ToolbarPath, null, 1,
                        (int)(swDocTemplateTypes_e.swDocTemplateTypeNONE | swDocTemplateTypes_e.swDocTemplateTypePART | swDocTemplateTypes_e.swDocTemplateTypeASSEMBLY | swDocTemplateTypes_e.swDocTemplateTypeDRAWING));
                swApp.AddToolbarCommand2(addinID, toolbarID, 40, "EditSimResultFolder", "MenuControl_None", Properties.Resources.ProgName37, Properties.Resources.ProgName37);
                iCmd++;
            }

            //CaptureImage
            if (SwCommands[41] == 1 && license.IsAllow("CaptureImage"))
            {
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocASSEMBLY, addinID, Properties.Resources.ProgName38 + "@" + Title, -1, "CaptureImage", "MenuControl_Assy", Properties.Resources.ProgName38, captureIcon);
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocPART, addinID, Properties.Resources.ProgName38 + "@" + Title, -1, "CaptureImage", "MenuControl_Part", Properties.Resources.ProgName38, captureIcon);
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocDRAWING, addinID, Properties.Resources.ProgName38 + "@" + Title, -1, "CaptureImage", "MenuControl_Draw", Properties.Resources.ProgName38, captureIcon);
                toolbarID = swApp.AddToolbar4(addinID, Title, ToolbarPath, null, 1,
                        (int)(swDocTemplateTypes_e.swDocTemplateTypeNONE | swDocTemplateTypes_e.swDocTemplateTypePART | swDocTemplateTypes_e.swDocTemplateTypeASSEMBLY | swDocTemplateTypes_e.swDocTemplateTypeDRAWING));
                swApp.AddToolbarCommand2(addinID, toolbarID, 41, "CaptureImage", "MenuControl_PartAssyDraw", Properties.Resources.ProgName38, Properties.Resources.ProgName38);
                iCmd++;
            }

            //BulkEditLabel
            if (SwCommands[42] == 1 && license.IsAllow("BulkEditLabel"))
            {
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocDRAWING, addinID, Properties.Resources.ProgName39 + "@" + Title, -1, "BulkEditLabel", "MenuControl_Draw", Properties.Resources.ProgName39, blIcon);
                toolbarID = swApp.AddToolbar4(addinID, Title, ToolbarPath, null, 1,
                        (int)(swDocTemplateTypes_e.swDocTemplateTypeNONE | swDocTemplateTypes_e.swDocTemplateTypePART | swDocTemplateTypes_e.swDocTemplateTypeASSEMBLY | swDocTemplateTypes_e.swDocTemplateTypeDRAWING));
                swApp.AddToolbarCommand2(addinID, toolbarID, 42, "BulkEditLabel", "MenuControl_Draw", Properties.Resources.ProgName39, Properties.Resources.ProgName39);
                iCmd++;
            }

            //CreateSquareHoleCL
            if (SwCommands[43] == 1 && license.IsAllow("CreateSquareHoleCL"))
            {
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocDRAWING, addinID, Properties.Resources.ProgName40 + "@" + Title, -1, "CreateSquareHoleCL", "MenuControl_Draw", Properties.Resources.ProgName40, cshcIcon);
                toolbarID = swApp.AddToolbar4(addinID, Title, ToolbarPath, null, 1,
                        (int)(swDocTemplateTypes_e.swDocTemplateTypeNONE | swDocTemplateTypes_e.swDocTemplateTypePART | swDocTemplateTypes_e.swDocTemplateTypeASSEMBLY | swDocTemplateTypes_e.swDocTemplateTypeDRAWING));
                swApp.AddToolbarCommand2(addinID, toolbarID, 43, "CreateSquareHoleCL", "MenuControl_Draw", Properties.Resources.ProgName40, Properties.Resources.ProgName40);
                iCmd++;
            }

            //ShowFileVersion
            if (SwCommands[44] == 1 && license.IsAllow("ShowFileVersion"))
            {
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocNONE, addinID, Properties.Resources.ProgName41 + "@" + Title, -1, "ShowFileVersion", "MenuControl_None", Properties.Resources.ProgName41, showfileverIcon);
                toolbarID = swApp.AddToolbar4(addinID, Title, ToolbarPath, null, 1,
                        (int)(swDocTemplateTypes_e.swDocTemplateTypeNONE | swDocTemplateTypes_e.swDocTemplateTypePART | swDocTemplateTypes_e.swDocTemplateTypeASSEMBLY | swDocTemplateTypes_e.swDocTemplateTypeDRAWING));
                swApp.AddToolbarCommand2(addinID, toolbarID, 44, "ShowFileVersion", "MenuControl_None", Properties.Resources.ProgName41, Properties.Resources.ProgName41);
                iCmd++;
            }

            //CheckInSearch
            if (SwCommands[45] == 1 && license.IsAllow("CheckInSearch"))
            {
                // Both the menu item and the button use MenuControl_PDMNone. That callback
                // requires a PDM registry key with a Location value and no document, or a
                // swDocNONE document, active.
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocNONE, addinID, Properties.Resources.ProgName42 + "@" + Title, -1, "CheckInSearch", "MenuControl_PDMNone", Properties.Resources.ProgName42, checkinIcon);
                toolbarID = swApp.AddToolbar4(addinID, Title, ToolbarPath, null, 1,
                        (int)(swDocTemplateTypes_e.swDocTemplateTypeNONE | swDocTemplateTypes_e.swDocTemplateTypePART | swDocTemplateTypes_e.swDocTemplateTypeASSEMBLY | swDocTemplateTypes_e.swDocTemplateTypeDRAWING));
                swApp.AddToolbarCommand2(addinID, toolbarID, 45, "CheckInSearch", "MenuControl_PDMNone", Properties.Resources.ProgName42, Properties.Resources.ProgName42);
                iCmd++;
            }

            //AssemblyFileArrangement
            if (SwCommands[46] == 1 && license.IsAllow("AssemblyFileArrangement"))
            {
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocNONE, addinID, Properties.Resources.ProgName43 + "@" + Title, -1, "AssemblyFileArrangement", "MenuControl_None", Properties.Resources.ProgName43, asmfiarIcon);
                toolbarID = swApp.AddToolbar4(addinID, Title, ToolbarPath, null, 1,
                        (int)(swDocTemplateTypes_e.swDocTemplateTypeNONE | swDocTemplateTypes_e.swDocTemplateTypePART | swDocTemplateTypes_e.swDocTemplateTypeASSEMBLY | swDocTemplateTypes_e.swDocTemplateTypeDRAWING));
                swApp.AddToolbarCommand2(addinID, toolbarID, 46, "AssemblyFileArrangement", "MenuControl_None", Properties.Resources.ProgName43, Properties.Resources.ProgName43);
                iCmd++;
            }

            //CreateBisector
            if (SwCommands[47] == 1 && license.IsAllow("CreateBisector"))
            {
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocPART, addinID, Properties.Resources.ProgName44 + "@" + Title, -1, "CreateBisector", "MenuControl_Part", Properties.Resources.ProgName44, crtbisIcon);
                toolbarID = swApp.AddToolbar4(addinID, Title, ToolbarPath, null, 1,
                        (int)(swDocTemplateTypes_e.swDocTemplateTypeNONE | swDocTemplateTypes_e.swDocTemplateTypePART | swDocTemplateTypes_e.swDocTemplateTypeASSEMBLY | swDocTemplateTypes_e.swDocTemplateTypeDRAWING));
                swApp.AddToolbarCommand2(addinID, toolbarID, 47, "CreateBisector", "MenuControl_Part", Properties.Resources.ProgName44, Properties.Resources.ProgName44);
                iCmd++;
            }

            //GetBodyInfo
            if (SwCommands[48] == 1 && license.IsAllow("GetBodyInfo"))
            {
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocPART, addinID, Properties.Resources.ProgName45 + "@" + Title, -1, "GetBodyInfo", "MenuControl_Part", Properties.Resources.ProgName45, gbicIcon);
                toolbarID = swApp.AddToolbar4(addinID, Title, ToolbarPath, null, 1,
                        (int)(swDocTemplateTypes_e.swDocTemplateTypeNONE | swDocTemplateTypes_e.swDocTemplateTypePART | swDocTemplateTypes_e.swDocTemplateTypeASSEMBLY | swDocTemplateTypes_e.swDocTemplateTypeDRAWING));
                swApp.AddToolbarCommand2(addinID, toolbarID, 48, "GetBodyInfo", "MenuControl_Part", Properties.Resources.ProgName45, Properties.Resources.ProgName45);
                iCmd++;
            }

            //EditAssemblyTree
            if (SwCommands[49] == 1 && license.IsAllow("EditAssemblyTree"))
            {
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocASSEMBLY, addinID, Properties.Resources.ProgName46 + "@" + Title, -1, "EditAssemblyTree", "MenuControl_Assy", Properties.Resources.ProgName46, etreeIcon);
                toolbarID = swApp.AddToolbar4(addinID, Title, ToolbarPath, null, 1,
                        (int)(swDocTemplateTypes_e.swDocTemplateTypeNONE | swDocTemplateTypes_e.swDocTemplateTypePART | swDocTemplateTypes_e.swDocTemplateTypeASSEMBLY | swDocTemplateTypes_e.swDocTemplateTypeDRAWING));
                swApp.AddToolbarCommand2(addinID, toolbarID, 49, "EditAssemblyTree", "MenuControl_Assy", Properties.Resources.ProgName46, Properties.Resources.ProgName46);
                iCmd++;
            }

            //MeasureClosestDist
            if (SwCommands[50] == 1 && license.IsAllow("MeasureClosestDist"))
            {
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocASSEMBLY, addinID, Properties.Resources.ProgName47 + "@" + Title, -1, "MeasureClosestDist", "MenuControl_Assy", Properties.Resources.ProgName47, mcdIcon);
                toolbarID = swApp.AddToolbar4(addinID, Title, ToolbarPath, null, 1,
                        (int)(swDocTemplateTypes_e.swDocTemplateTypeNONE | swDocTemplateTypes_e.swDocTemplateTypePART | swDocTemplateTypes_e.swDocTemplateTypeASSEMBLY | swDocTemplateTypes_e.swDocTemplateTypeDRAWING));
                swApp.AddToolbarCommand2(addinID, toolbarID, 50, "MeasureClosestDist", "MenuControl_Assy", Properties.Resources.ProgName47, Properties.Resources.ProgName47);
                iCmd++;
            }

            //PDMWGPropertyEdit
            if (SwCommands[51] == 1 && license.IsAllow("PDMWGPropertyEdit"))
            {
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocNONE, addinID, Properties.Resources.ProgName48 + "@" + Title, -1, "PDMWGPropertyEdit", "MenuControl_None", Properties.Resources.ProgName48, pdmwgpIcon);
                toolbarID = swApp.AddToolbar4(addinID, Title, ToolbarPath, null, 1,
                        (int)(swDocTemplateTypes_e.swDocTemplateTypeNONE | swDocTemplateTypes_e.swDocTemplateTypePART | swDocTemplateTypes_e.swDocTemplateTypeASSEMBLY | swDocTemplateTypes_e.swDocTemplateTypeDRAWING));
                swApp.AddToolbarCommand2(addinID, toolbarID, 51, "PDMWGPropertyEdit", "MenuControl_None", Properties.Resources.ProgName48, Properties.Resources.ProgName48);
                iCmd++;
            }

            //OpenAssemblyEx
            if (SwCommands[52] == 1 && license.IsAllow("OpenAssemblyEx"))
            {
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocPART, addinID, Properties.Resources.ProgName49 + "@" + Title, -1, "OpenAssemblyEx", "MenuControl_Part", Properties.Resources.ProgName49, oaeIcon);
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocASSEMBLY, addinID, Properties.Resources.ProgName49 + "@" + Title, -1, "OpenAssemblyEx", "MenuControl_Assy", Properties.Resources.ProgName49, oaeIcon);
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocDRAWING, addinID, Properties.Resources.ProgName49 + "@" + Title, -1, "OpenAssemblyEx", "MenuControl_Draw", Properties.Resources.ProgName49, oaeIcon);
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocNONE, addinID, Properties.Resources.ProgName49 + "@" + Title, -1, "OpenAssemblyEx", "MenuControl_None", Properties.Resources.ProgName49, oaeIcon);
                toolbarID = swApp.AddToolbar4(addinID, Title, ToolbarPath, null, 1,
                        (int)(swDocTemplateTypes_e.swDocTemplateTypeNONE | swDocTemplateTypes_e.swDocTemplateTypePART | swDocTemplateTypes_e.swDocTemplateTypeASSEMBLY | swDocTemplateTypes_e.swDocTemplateTypeDRAWING));
                // Offered on all four menus. The button uses MenuControl_Always, which ignores
                // which document, if any, is active.
                swApp.AddToolbarCommand2(addinID, toolbarID, 52, "OpenAssemblyEx", "MenuControl_Always", Properties.Resources.ProgName49, Properties.Resources.ProgName49);
                iCmd++;
            }

            //RenameFiles
            if (SwCommands[53] == 1 && license.IsAllow("RenameFiles"))
            {
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocASSEMBLY, addinID, Properties.Resources.ProgName50 + "@" + Title, -1, "RenameFiles", "MenuControl_Assy", Properties.Resources.ProgName50, renIcon);
                toolbarID = swApp.AddToolbar4(addinID, Title, ToolbarPath, null, 1,
                        (int)(swDocTemplateTypes_e.swDocTemplateTypeNONE | swDocTemplateTypes_e.swDocTemplateTypePART | swDocTemplateTypes_e.swDocTemplateTypeASSEMBLY | swDocTemplateTypes_e.swDocTemplateTypeDRAWING));
                swApp.AddToolbarCommand2(addinID, toolbarID, 53, "RenameFiles", "MenuControl_Assy", Properties.Resources.ProgName50, Properties.Resources.ProgName50);
                iCmd++;
            }

            //HoleColoring
            if (SwCommands[54] == 1 && license.IsAllow("HoleColoring"))
            {
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocPART, addinID, Properties.Resources.ProgName51 + "@" + Title, -1, "HoleColoring", "MenuControl_Part", Properties.Resources.ProgName51, hcIcon);
                toolbarID = swApp.AddToolbar4(addinID, Title, ToolbarPath, null, 1,
                        (int)(swDocTemplateTypes_e.swDocTemplateTypeNONE | swDocTemplateTypes_e.swDocTemplateTypePART | swDocTemplateTypes_e.swDocTemplateTypeASSEMBLY | swDocTemplateTypes_e.swDocTemplateTypeDRAWING));
                swApp.AddToolbarCommand2(addinID, toolbarID, 54, "HoleColoring", "MenuControl_Part", Properties.Resources.ProgName51, Properties.Resources.ProgName51);
                iCmd++;
            }

            //InsertFixedPhrase
            if (SwCommands[55] == 1 && license.IsAllow("InsertFixedPhrase"))
            {
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocDRAWING, addinID, Properties.Resources.ProgName52 + "@" + Title, -1, "InsertFixedPhrase", "MenuControl_Draw", Properties.Resources.ProgName52, ifpIcon);
                toolbarID = swApp.AddToolbar4(addinID, Title, ToolbarPath, null, 1,
                        (int)(swDocTemplateTypes_e.swDocTemplateTypeNONE | swDocTemplateTypes_e.swDocTemplateTypePART | swDocTemplateTypes_e.swDocTemplateTypeASSEMBLY | swDocTemplateTypes_e.swDocTemplateTypeDRAWING));
                // This button uses index 56 while its display slot is 55. The following blocks
                // keep that same offset of one, up to index 60 for slot 59.
                swApp.AddToolbarCommand2(addinID, toolbarID, 56, "InsertFixedPhrase", "MenuControl_Draw", Properties.Resources.ProgName52, Properties.Resources.ProgName52);
                iCmd++;
            }

            //DimensionInsert
            if (SwCommands[56] == 1 && license.IsAllow("DimensionInsert"))
            {
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocDRAWING, addinID, Properties.Resources.ProgName53 + "@" + Title, -1, "DimensionInsert", "MenuControl_Draw", Properties.Resources.ProgName53, dmiIcon);
                toolbarID = swApp.AddToolbar4(addinID, Title, ToolbarPath, null, 1,
                        (int)(swDocTemplateTypes_e.swDocTemplateTypeNONE | swDocTemplateTypes_e.swDocTemplateTypePART | swDocTemplateTypes_e.swDocTemplateTypeASSEMBLY | swDocTemplateTypes_e.swDocTemplateTypeDRAWING));
                swApp.AddToolbarCommand2(addinID, toolbarID, 57, "DimensionInsert", "MenuControl_Draw", Properties.Resources.ProgName53, Properties.Resources.ProgName53);
                iCmd++;
            }

            //VirtualAssyVerify
            if (SwCommands[57] == 1 && license.IsAllow("VirtualAssyVerify"))
            {
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocASSEMBLY, addinID, Properties.Resources.ProgName54 + "@" + Title, -1, "VirtualAssyVerify", "MenuControl_Assy", Properties.Resources.ProgName54, vavIcon);
                toolbarID = swApp.AddToolbar4(addinID, Title, ToolbarPath, null, 1,
                        (int)(swDocTemplateTypes_e.swDocTemplateTypeNONE | swDocTemplateTypes_e.swDocTemplateTypePART | swDocTemplateTypes_e.swDocTemplateTypeASSEMBLY | swDocTemplateTypes_e.swDocTemplateTypeDRAWING));
                swApp.AddToolbarCommand2(addinID, toolbarID, 58, "VirtualAssyVerify", "MenuControl_Assy", Properties.Resources.ProgName54, Properties.Resources.ProgName54);
                iCmd++;
            }

            //PropertyCheck
            if (SwCommands[58] == 1 && license.IsAllow("PropertyCheck"))
            {
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocNONE, addinID, Properties.Resources.ProgName55 + "@" + Title, -1, "PropertyCheck", "MenuControl_None", Properties.Resources.ProgName55, ppcIcon);
                toolbarID = swApp.AddToolbar4(addinID, Title, ToolbarPath, null, 1,
                        (int)(swDocTemplateTypes_e.swDocTemplateTypeNONE | swDocTemplateTypes_e.swDocTemplateTypePART | swDocTemplateTypes_e.swDocTemplateTypeASSEMBLY | swDocTemplateTypes_e.swDocTemplateTypeDRAWING));
                swApp.AddToolbarCommand2(addinID, toolbarID, 59, "PropertyCheck", "MenuControl_None", Properties.Resources.ProgName55, Properties.Resources.ProgName55);
                iCmd++;
            }

            //QRCodeGenerator
            if (SwCommands[59] == 1 && license.IsAllow("QRCodeGenerator"))
            {
                swApp.AddMenuItem3((int)swDocumentTypes_e.swDocDRAWING, addinID, Properties.Resources.ProgName56 + "@" + Title, -1, "QRCodeGenerator", "MenuControl_Draw", Properties.Resources.ProgName56, qrcgIcon);
                toolbarID = swApp.AddToolbar4(addinID, Title, ToolbarPath, null, 1,
                        (int)(swDocTemplateTypes_e.swDocTemplateTypeNONE | swDocTemplateTypes_e.swDocTemplateTypePART | swDocTemplateTypes_e.swDocTemplateTypeASSEMBLY | swDocTemplateTypes_e.swDocTemplateTypeDRAWING));
                swApp.AddToolbarCommand2(addinID, toolbarID, 60, "QRCodeGenerator", "MenuControl_Draw", Properties.Resources.ProgName56, Properties.Resources.ProgName56);
                iCmd++;
            }

            Utility.WriteLog("SOLiShieLog：AddCommandMg　Create AddMenuItem");
            // For each document type, an entry with an empty label before "@Title" is added with
            // the handler name ExistingCallBackThatDoesNothing and no enable method. These
            // entries, SetLanguage and VersionDisp are added without any display-flag or license
            // check.
            swApp.AddMenuItem3((int)swDocumentTypes_e.swDocNONE, addinID, "@" + Title, -1, "ExistingCallBackThatDoesNothing", "", "", "");
            // The language setting is offered only on the no-document menu, and MenuControl_None
            // enables it only while no document is active.
            swApp.AddMenuItem3((int)swDocumentTypes_e.swDocNONE, addinID, Properties.Resources.ProgName98 + "@" + Title, -1, "SetLanguage", "MenuControl_None", Properties.Resources.ProgName98, verdispIcon);
            swApp.AddMenuItem3((int)swDocumentTypes_e.swDocASSEMBLY, addinID, "@" + Title, -1, "ExistingCallBackThatDoesNothing", "", "", "");
            swApp.AddMenuItem3((int)swDocumentTypes_e.swDocDRAWING, addinID, "@" + Title, -1, "ExistingCallBackThatDoesNothing", "", "", "");
            swApp.AddMenuItem3((int)swDocumentTypes_e.swDocNONE, addinID, "@" + Title, -1, "ExistingCallBackThatDoesNothing", "", "", "");
            swApp.AddMenuItem3((int)swDocumentTypes_e.swDocPART, addinID, "@" + Title, -1, "ExistingCallBackThatDoesNothing", "", "", "");
            // The version item goes on all four menus with "..." appended to its label. Each copy
            // uses the enable method for its own document type.
            swApp.AddMenuItem3((int)swDocumentTypes_e.swDocASSEMBLY, addinID, Properties.Resources.ProgName99 + "...@" + Title, -1, "VersionDisp", "MenuControl_Assy", Properties.Resources.ProgName99, verdispIcon);
            swApp.AddMenuItem3((int)swDocumentTypes_e.swDocDRAWING, addinID, Properties.Resources.ProgName99 + "...@" + Title, -1, "VersionDisp", "MenuControl_Draw", Properties.Resources.ProgName99, verdispIcon);
            swApp.AddMenuItem3((int)swDocumentTypes_e.swDocNONE, addinID, Properties.Resources.ProgName99 + "...@" + Title, -1, "VersionDisp", "MenuControl_None", Properties.Resources.ProgName99, verdispIcon);
            swApp.AddMenuItem3((int)swDocumentTypes_e.swDocPART, addinID, Properties.Resources.ProgName99 + "...@" + Title, -1, "VersionDisp", "MenuControl_Part", Properties.Resources.ProgName99, verdispIcon);

            Utility.WriteLog("SOLiShieLog：AddCommandMg　AddIn");
            #endregion
            //------------------------------------------------------------
            iBmp = null;
        }
        #endregion
        #region ツールバーの削除
        /// <summary>
        /// コマンドマネージャーを除去する
        /// </summary>
        public void RemoveCommandMgr()
        {
            // RemoveCommandMgr removes the Title menu from each document type, the toolbar whose
            // id toolbarID last held, and command group 1. Finding the menus relies on Title being
            // the same string AddCommandMgr used.
            swApp.RemoveMenu((int)swDocumentTypes_e.swDocNONE, Title, "");
            swApp.RemoveMenu((int)swDocumentTypes_e.swDocASSEMBLY, Title, "");
            swApp.RemoveMenu((int)swDocumentTypes_e.swDocPART, Title, "");
            swApp.RemoveMenu((int)swDocumentTypes_e.swDocDRAWING, Title, "");
            swApp.RemoveToolbar2(addinID, toolbarID);
            swCmdMgr.RemoveCommandGroup(1);
        }
        #endregion

        #region ドキュメント種別毎のイベントハンドラーを作成する
        /// <summary>
        /// Hooks the application-level events through AttachSwEvents, then walks the open documents
        /// with GetFirstDocument and GetNext. Any document not yet in openDocs gets a handler, so
        /// documents opened before the add-in loaded are covered too. It returns true in every
        /// case.
        /// </summary>
        public bool AttachEventHandlers()
        {
            AttachSwEvents();

            // Attach events to all currently open documents
            SolidWorks.Interop.sldworks.ModelDoc2 swModelDocTmp;
            // GetFirstDocument returns null when nothing is open, and the loop then does nothing.
            swModelDocTmp = (SolidWorks.Interop.sldworks.ModelDoc2)swApp.GetFirstDocument();
            while (swModelDocTmp != null)
            {
                if (!openDocs.Contains(swModelDocTmp))
                {
                    AttachModelDocEventHandler(swModelDocTmp);
                }
                // GetNext moves to the next open document, and null ends the walk.
                swModelDocTmp = (SolidWorks.Interop.sldworks.ModelDoc2)swModelDocTmp.GetNext();
            }
            return true;
        }

        /// <summary>
        /// Creates the handler for the document's type (part, assembly or drawing), attaches its
        /// events and records it in openDocs. It returns false for null or any other type, and true
        /// when the handler was attached or the document was already tracked. Calling it twice for
        /// the same document therefore never attaches twice.
        /// </summary>
        public bool AttachModelDocEventHandler(SolidWorks.Interop.sldworks.ModelDoc2 modDoc)
        {
            if (modDoc == null)
                return false;

            DocumentEventHandler docHandler = null;

            if (!openDocs.Contains(modDoc))
            {
                // ModelDoc2.GetType is the SOLIDWORKS method that returns the document's
                // swDocumentTypes_e value as an int. It is not object.GetType.
                switch (modDoc.GetType())
                {
                    case ((int)swDocumentTypes_e.swDocPART):
                        {
                            docHandler = new PartEventHandler(modDoc, this);
                            break;
                        }

                    case ((int)swDocumentTypes_e.swDocASSEMBLY):
                        {
                            docHandler = new AssemblyEventHandler(modDoc, this);
                            break;
                        }

                    case ((int)swDocumentTypes_e.swDocDRAWING):
                        {
                            docHandler = new DrawingEventHandler(modDoc, this);
                            break;
                        }
                    default:
                        {
                            // Returning here skips openDocs.Add, so an unsupported document stays
                            // untracked and is checked again on every later OnDocLoad with its
                            // title.
                            return false; //Unsupported document type
                        }
                }
                // The handler's events are attached before it is stored, so every entry in
                // openDocs has its events hooked.
                docHandler.AttachEventHandlers();
                // Keyed by the document object. AttachEventHandlers, AttachModelDocEventHandler
                // and OnDocLoad all compare against this key with Contains.
                openDocs.Add(modDoc, docHandler);
            }
            return true;
        }

        /// <summary>
        /// Removes the document's entry from openDocs and does not detach the handler's events
        /// itself. Setting the parameter and the local to null only drops local references. It
        /// returns true even for an untracked document, because Hashtable.Remove ignores missing
        /// keys.
        /// </summary>
        public bool DetachModelEventHandler(SolidWorks.Interop.sldworks.ModelDoc2 modDoc)
        {
            DocumentEventHandler docHandler;
            // The Hashtable indexer returns null for a missing key, so docHandler is null when the
            // document was never tracked.
            docHandler = (DocumentEventHandler)openDocs[modDoc];
            openDocs.Remove(modDoc);
            modDoc = null;
            docHandler = null;
            return true;
        }

        /// <summary>
        /// Detaches the application events, then asks each tracked handler to detach its own
        /// events. The keys are copied to an array first because the handler's DetachEventHandlers
        /// changes openDocs, and a Hashtable cannot be modified while its Keys collection is being
        /// enumerated.
        /// </summary>
        public bool DetachEventHandlers()
        {
            DetachSwEvents();

            //Close events on all currently open docs
            DocumentEventHandler docHandler;
            // Count fixes the array size, and CopyTo fills it with every current key in one step,
            // before any entry is removed.
            int numKeys = openDocs.Count;
            object[] keys = new Object[numKeys];

            //Remove all document event handlers
            openDocs.Keys.CopyTo(keys, 0);
            // Each key is cast to ModelDoc2. Every key comes from AttachModelDocEventHandler,
            // which adds only ModelDoc2 objects.
            foreach (ModelDoc2 key in keys)
            {
                docHandler = (DocumentEventHandler)openDocs[key];
                docHandler.DetachEventHandlers(); //This also removes the pair from the hash
            }

            return true;
        }

        #endregion
        #region ドキュメントイベント処理メソッド

        //Events
		public int OnDocChange()
		{
			// Returns 0 and does nothing else.
			return 0;
		}

        // ドキュメントロードイベント処理
		public int OnDocLoad(string docTitle, string docPath)
		{
            // SOLIDWORKS passes only the title and path here, so the loaded document is found by
            // scanning all open documents for a matching GetTitle. Every untracked match gets a
            // handler. The loop variable swDoc2 hides the field of the same name, so the task-pane
            // bookkeeping is not touched.
            for (ModelDoc2 swDoc2 = (ModelDoc2)swApp.GetFirstDocument(); swDoc2 != null; swDoc2 = (ModelDoc2)swDoc2.GetNext())
            {
                if (swDoc2.GetTitle() == docTitle && (!openDocs.Contains(swDoc2)))
                {
                    AttachModelDocEventHandler(swDoc2);
                }
            }

			return 0;
		}

        // ファイル新規イベント処理
        public int OnFileNew(Object newDoc, int docType, string templateName)
		{
			// Returns 0 without looking at the new document; documents are attached in OnDocLoad
			// and AttachEventHandlers instead.
			return 0;
		}

        // モデル変更イベント処理
        public int OnModelChange()
		{
			// Returns 0 and does nothing else.
			return 0;
		}
        #endregion

        #region 図面ブリッジ
        /// <summary>
        /// Launch pattern shared by most tools below. It sets runningFunction, asks AgreementDisp
        /// for the tool's consent index, creates the tool with the application object, subscribes
        /// the finish handler, calls Run and logs usage. If consent is refused, the flag is reset
        /// here. Otherwise it stays set until the handler runs, which keeps every add-in menu item
        /// disabled while the tool is open.
        /// </summary>
        public void Convert2Dto3D()
        {
            runningFunction = true;
            if (AgreementDisp((int)AgreementDispMenu.AgreeCheckName.Convert2Dto3D))
            {
                cnv = new Convert2Dto3D.Convert2Dto3D(swApp);
                cnv.CommandFinished += cnv_CommandFinished;
                cnv.Run();

                ful = new FuncUsageLog.FuncUsageLog();
                // One usage entry per launch, written right after Run returns and tagged with the
                // tool's display name.
                ful.CallProcess("図面ソリッド化");
            }
            else
            {
                runningFunction = false;
            }
        }
        /// <summary>
        /// Clears the guard and unsubscribes, so the finished tool no longer calls back into this
        /// add-in. It then disposes the tool and clears the field, so the next launch starts with a
        /// new instance.
        /// </summary>
        private void cnv_CommandFinished(object sender, EventArgs e)
        {
            runningFunction = false;

            cnv.CommandFinished -= cnv_CommandFinished;
            cnv.Dispose();
            cnv = null;
        }
        #endregion

        #region 設計テーブル編集サポート
        /// <summary>
        /// Requires Excel. Without it, an error message is shown and the method returns before
        /// runningFunction is touched, so the menus stay enabled.
        /// </summary>
        public void DesignTableEditSupport()
        {
            if (!OfficeCheck.IsInstalledExcel())
            {
                Common.Message.ShowErrorMessage(Properties.Resources.ProgName02, Properties.Resources.MSG_006);
                return;
            }
            runningFunction = true;
            if (AgreementDisp((int)AgreementDispMenu.AgreeCheckName.DesignTableEditSupport))
            {
                des = new DesignTableEditSupport.DesignTableEditSupport(swApp);
                des.CommandFinished += des_CommandFinished;
                des.Run();

                ful = new FuncUsageLog.FuncUsageLog();
                ful.CallProcess("設計テーブルクリエイター");
            }
            else
            {
                runningFunction = false;
            }
        }
        /// <summary>
        /// Same cleanup as cnv_CommandFinished: clear the flag, unsubscribe, dispose, and drop the
        /// reference.
        /// </summary>
        private void des_CommandFinished(object sender, EventArgs e)
        {
            runningFunction = false;
            des.CommandFinished -= des_CommandFinished;
            des.Dispose();
            des = null;
        }
        #endregion

        #region 条件付き抑制
        /// <summary>
        /// Unlike the shared pattern, runningFunction is cleared as soon as Run returns, even when
        /// consent was given. cs_CommandFinished later clears it again and disposes cs.
        /// </summary>
        public void ConditionalSuppress()
        {
            runningFunction = true;
            if (AgreementDisp((int)AgreementDispMenu.AgreeCheckName.ConditionalSuppress))
            {
                cs = new ConditionalSuppress.ConditionalSuppress(swApp);
                cs.CommandFinished += cs_CommandFinished;
                cs.Run();

                ful = new FuncUsageLog.FuncUsageLog();
                ful.CallProcess("条件付き抑制/抑制解除");
            }
            runningFunction = false;
        }
        /// <summary>
        /// Clears the flag, unsubscribes, disposes cs and clears the field.
        /// </summary>
        private void cs_CommandFinished(object sender, EventArgs e)
        {
            runningFunction = false;
            cs.CommandFinished -= cs_CommandFinished;
            cs.Dispose();
            cs = null;
        }
        #endregion

        #region データパック
        /// <summary>
        /// Synchronous tool with no finish event. The flag covers only the call to Run and is
        /// cleared afterwards whether or not consent was given. The tool instance is a local and is
        /// not kept.
        /// </summary>
        public void DataPack()
        {
            runningFunction = true;
            if (AgreementDisp((int)AgreementDispMenu.AgreeCheckName.DataPack))
            {
                BRIVIMEX.ES.SWAT.DataPack.DataPack pack = new BRIVIMEX.ES.SWAT.DataPack.DataPack(swApp);
                pack.Run();

                ful = new FuncUsageLog.FuncUsageLog();
                ful.CallProcess("データパック");
            }
            runningFunction = false;
        }
        #endregion

        #region DXF出力
        /// <summary>
        /// Same synchronous shape as DataPack. It goes through the SwApp property, which returns
        /// the swApp field.
        /// </summary>
        public void DXFFileOutput()
        {
            runningFunction = true;
            if (AgreementDisp((int)AgreementDispMenu.AgreeCheckName.DXFFileOutput))
            {
                new DXFFileOutput.DXFFileOutput(SwApp).Run();

                ful = new FuncUsageLog.FuncUsageLog();
                ful.CallProcess("レイヤー分けDXF出力");
            }
            runningFunction = false;
        }
        #endregion

        #region 公差反映機能
        /// <summary>
        /// Modeless tool following the shared pattern. ts_CommandFinished clears the flag and
        /// disposes ts.
        /// </summary>
        public void ToleranceSet()
        {
            runningFunction = true;
            if (AgreementDisp((int)AgreementDispMenu.AgreeCheckName.ToleranceSet))
            {
                ts = new ToleranceSet.ToleranceSet(SwApp);
                ts.CommandFinished += ts_CommandFinished;
                ts.Run();

                ful = new FuncUsageLog.FuncUsageLog();
                ful.CallProcess("公差反映");
            }
            else
            {
                runningFunction = false;
            }
        }
        /// <summary>
        /// Clears the flag, unsubscribes, disposes ts and clears the field.
        /// </summary>
        private void ts_CommandFinished(object sender, EventArgs e)
        {
            runningFunction = false;

            ts.CommandFinished -= ts_CommandFinished;
            ts.Dispose();
            ts = null;
        }
        #endregion

        #region 線属性一括変更
        /// <summary>
        /// Task-pane tool. After consent it records the active document and whether the task pane
        /// was visible, shows the pane if it was hidden, and passes TPI_LineIcon to the tool.
        /// MenuControl_Draw offers this only while a drawing is active, so ActiveDoc refers to that
        /// drawing when launched from the menu.
        /// </summary>
        public void LineAttributeConvert()
        {
            runningFunction = true;
            if (AgreementDisp((int)AgreementDispMenu.AgreeCheckName.LineAttributeConvert))
            {
                //タスクパネルが非表示の場合は表示する
                swDoc2 = (ModelDoc2)SwApp.ActiveDoc;
                // The pane's state before the tool changes it is stored in the shared
                // visibleTaskPanel field, which lac_CommandFinished reads later.
                visibleTaskPanel = swDoc2.GetToolbarVisibility(TASK_PANE_TOOLBAR);
                if (visibleTaskPanel == false)
                {
                    swDoc2.SetToolbarVisibility(TASK_PANE_TOOLBAR, true);
                }

                lac = new LineAttributeConvert.LineAttributeConvert(SwApp, SwAddin.TPI_LineIcon);
                lac.CommandFinished += lac_CommandFinished;
                lac.Run();

                ful = new FuncUsageLog.FuncUsageLog();
                ful.CallProcess("線属性一括変更");
            }
            else
            {
                runningFunction = false;
            }
        }
        /// <summary>
        /// After disposing the tool, it restores the pane. Example: the pane was hidden at launch,
        /// so visibleTaskPanel is false and the pane is hidden again on swDoc2. If it was visible
        /// at launch, the pane is left as it is.
        /// </summary>
        private void lac_CommandFinished(object sender, EventArgs e)
        {
            runningFunction = false;
            lac.CommandFinished -= lac_CommandFinished;
            lac.Dispose();
            lac = null;

            if (visibleTaskPanel == false)
            {
                swDoc2.SetToolbarVisibility(TASK_PANE_TOOLBAR, false);
            }
        }
        #endregion

        #region インボリュート曲線作成
        /// <summary>
        /// Part-only modeless tool following the shared pattern. sic_CommandFinished clears the
        /// flag and disposes the tool.
        /// </summary>
        public void SketchInvoluteCurve()
        {
            runningFunction = true;
            if (AgreementDisp((int)AgreementDispMenu.AgreeCheckName.SketchInvoluteCurve))
            {
                sic = new SketchInvoluteCurve.SketchInvoluteCurve(SwApp);
                sic.CommandFinished += sic_CommandFinished;
                sic.Run();

                ful = new FuncUsageLog.FuncUsageLog();
                ful.CallProcess("インボリュート曲線作成");
            }
            else
            {
                runningFunction = false;
            }
        }
        #region 「インボリュート曲線作成」処理終了イベント
        /// <summary>
        /// Clears the flag, unsubscribes, disposes sic and clears the field.
        /// </summary>
        private void sic_CommandFinished(object sender, EventArgs e)
        {
            runningFunction = false;

            sic.CommandFinished -= sic_CommandFinished;
            sic.Dispose();
            sic = null;
        }
        #endregion
        #endregion

        #region 三次元スケッチ点作成
        /// <summary>
        /// Part-only modeless tool following the shared pattern, cleaned up by sp_CommandFinished.
        /// </summary>
        public void Sketch3DPoint()
        {
            runningFunction = true;
            if (AgreementDisp((int)AgreementDispMenu.AgreeCheckName.Sketch3DPoint))
            {
                sp = new Sketch3DPoint.Sketch3DPoint(SwApp);
                sp.CommandFinished += sp_CommandFinished;
                sp.Run();

                ful = new FuncUsageLog.FuncUsageLog();
                ful.CallProcess("3次元スケッチ点作成");
            }
            else
            {
                runningFunction = false;
            }
        }
        #region 「３次元スケッチ点作成」処理終了イベント
        /// <summary>
        /// Clears the flag, unsubscribes, disposes sp and clears the field.
        /// </summary>
        private void sp_CommandFinished(object sender, EventArgs e)
        {
            runningFunction = false;

            sp.CommandFinished -= sp_CommandFinished;
            sp.Dispose();
            sp = null;
        }
        #endregion
        #endregion

        #region 一括印刷/データ変換
        /// <summary>
        /// Proceeds only when DmUtility.CheckGetDocumentManagerApplication, given this tool's
        /// resource name, returns true. Otherwise nothing else runs and the flag stays clear. After
        /// that, it follows the synchronous shape, with the flag cleared once Run returns.
        /// </summary>
        public void PrintOut()
        {
            if (DmUtility.CheckGetDocumentManagerApplication(Properties.Resources.FuncName10))
            {
                runningFunction = true;
                if (AgreementDisp((int)AgreementDispMenu.AgreeCheckName.PrintOut))
                {
                    new PrintOut.PrintOut(swApp).Run();

                    ful = new FuncUsageLog.FuncUsageLog();
                    ful.CallProcess("一括印刷/データ変換");
                }
                runningFunction = false;
            }
        }
        #endregion

        #region コンフィギュレーション分解
        /// <summary>
        /// Synchronous tool: the flag covers only Run, and the instance is not kept.
        /// </summary>
        public void SubdivConf()
        {
            runningFunction = true;
            if (AgreementDisp((int)AgreementDispMenu.AgreeCheckName.SubdivConf))
            {
                new SubdivConf.SubdivConf(swApp).Run();

                ful = new FuncUsageLog.FuncUsageLog();
                ful.CallProcess("コンフィギュレーション分解");
            }
            runningFunction = false;
        }
        #endregion

        #region プロパティ編集
        /// <summary>
        /// Synchronous tool reachable from the part, assembly and no-document menus. The flag is
        /// cleared after Run.
        /// </summary>
        public void PropertyEdit()
        {
            runningFunction = true;
            if (AgreementDisp((int)AgreementDispMenu.AgreeCheckName.PropertyEdit))
            {
                new PropertyEdit.PropertyEdit(swApp).Run();

                ful = new FuncUsageLog.FuncUsageLog();
                ful.CallProcess("プロパティ編集");
            }
            runningFunction = false;
        }
        #endregion

        #region クローンアセンブリ
        /// <summary>
        /// Synchronous assembly tool; the flag is cleared after Run.
        /// </summary>
        public void SimilarCopy()
        {
            runningFunction = true;
            if (AgreementDisp((int)AgreementDispMenu.AgreeCheckName.SimilarCopy))
            {
                new SimilarCopy.SimilarCopy(SwApp).Run();

                ful = new FuncUsageLog.FuncUsageLog();
                ful.CallProcess("クローンアセンブリ");
            }
            runningFunction = false;
        }
        #endregion

        #region ノントリムフィレット
        /// <summary>
        /// Refused while the public FeatureEditFlg of this class is set: an error message is shown
        /// and the method returns before runningFunction is touched. Otherwise it uses the same
        /// task-pane handling as LineAttributeConvert, passing TPI_FilletIcon.
        /// </summary>
        public void SketchFillet()
        {
            if (FeatureEditFlg)
            {
                Common.Message.ShowErrorMessage(Properties.Resources.ProgName14, Properties.Resources.MSG_007);
                return;
            }

            runningFunction = true;
            if (AgreementDisp((int)AgreementDispMenu.AgreeCheckName.SketchFillet))
            {
                //タスクパネルが非表示の場合は表示する
                swDoc2 = (ModelDoc2)SwApp.ActiveDoc;
                visibleTaskPanel = swDoc2.GetToolbarVisibility(TASK_PANE_TOOLBAR);
                if (visibleTaskPanel == false)
                {
                    swDoc2.SetToolbarVisibility(TASK_PANE_TOOLBAR, true);
                }

                sf = new SketchFillet.SketchFillet(swApp, SwAddin.TPI_FilletIcon);
                sf.CommandFinished += sf_CommandFinished;
                sf.Run();

                ful = new FuncUsageLog.FuncUsageLog();
                ful.CallProcess("ノントリムフィレット");
            }
            else
            {
                runningFunction = false;
            }
        }
        /// <summary>
        /// Disposes the tool, then hides the pane again on swDoc2 if it was hidden when the tool
        /// started.
        /// </summary>
        private void sf_CommandFinished(object sender, EventArgs e)
        {
            runningFunction = false;
            sf.CommandFinished -= sf_CommandFinished;
            sf.Dispose();
            sf = null;

            //タスクパネルを表示した場合は閉じる
            if (visibleTaskPanel == false)
            {
                swDoc2.SetToolbarVisibility(TASK_PANE_TOOLBAR, false);
            }
        }
        #endregion

        #region モデル寸法一括編集
        /// <summary>
        /// Synchronous part tool; the flag is cleared after Run.
        /// </summary>
        public void FeatureVariableEdit()
        {
            runningFunction = true;
            if (AgreementDisp((int)AgreementDispMenu.AgreeCheckName.FeatureVariableEdit))
            {
                new FeatureVariableEdit.FeatureVariableEdit(swApp).Run();

                ful = new FuncUsageLog.FuncUsageLog();
                ful.CallProcess("モデル寸法一括編集");
            }
            runningFunction = false;
        }
        #endregion

        #region アセンブリー材料編集機能
        /// <summary>
        /// Synchronous assembly tool; the flag is cleared after Run.
        /// </summary>
        public void MaterialPropertyEdit()
        {
            runningFunction = true;
            if (AgreementDisp((int)AgreementDispMenu.AgreeCheckName.MaterialPropertyEdit))
            {
                new MaterialPropertyEdit.MaterialPropertyEdit(swApp).Run();

                ful = new FuncUsageLog.FuncUsageLog();
                ful.CallProcess("アセンブリ材料編集");
            }
            runningFunction = false;
        }
        #endregion

        #region 非参照ファイル移動
        /// <summary>
        /// Gated by the Document Manager check in the same way as PrintOut. If the check fails, the
        /// method does nothing.
        /// </summary>
        public void SerchForReference()
        {
            if (DmUtility.CheckGetDocumentManagerApplication(Properties.Resources.FuncName17))
            {
                runningFunction = true;
                if (AgreementDisp((int)AgreementDispMenu.AgreeCheckName.SerchForReference))
                {
                    new SearchForReference.SerchForReference(SwApp).Run();

                    ful = new FuncUsageLog.FuncUsageLog();
                    ful.CallProcess("非参照ファイル移動");
                }
                runningFunction = false;
            }
        }
        #endregion

        #region DXF補正出力
        /// <summary>
        /// Modeless tool following the shared pattern. Its handler is named sd_CommandFinished.
        /// </summary>
        public void SuitableDXF()
        {
            runningFunction = true;
            if (AgreementDisp((int)AgreementDispMenu.AgreeCheckName.SuitableDXF))
            {
                sdxf = new SuitableDXF.SuitableDXF(SwApp);
                sdxf.CommandFinished += sd_CommandFinished;
                sdxf.Run();

                ful = new FuncUsageLog.FuncUsageLog();
                ful.CallProcess("DXF補正出力");
            }
            else
            {
                runningFunction = false;
            }
        }
        /// <summary>
        /// Clears the flag and unsubscribes, then drops sdxf without calling Dispose.
        /// </summary>
        private void sd_CommandFinished(object sender, EventArgs e)
        {
            runningFunction = false;
            sdxf.CommandFinished -= sd_CommandFinished;
            sdxf = null;
        }
        #endregion

        #region ビューキャプチャー
        /// <summary>
        /// Requires Word. Without it, an error message is shown and the method returns early, as in
        /// DesignTableEditSupport. Otherwise it runs synchronously and clears the flag afterwards.
        /// </summary>
        public void CreateTechnicalDocument()
        {
            if (!OfficeCheck.IsInstalledWord())
            {
                Common.Message.ShowErrorMessage(Properties.Resources.ProgName19, Properties.Resources.MSG_017);
                return;
            }
            runningFunction = true;
            if (AgreementDisp((int)AgreementDispMenu.AgreeCheckName.CreateTechnicalDocument))
            {
                new CreateTechnicalDocument.CreateTechnicalDocument(swApp).Run();

                ful = new FuncUsageLog.FuncUsageLog();
                ful.CallProcess("ビューキャプチャー");
            }
            runningFunction = false;
        }
        #endregion

        #region 図面輪郭線/外形線抽出
        /// <summary>
        /// Drawing-only modeless tool following the shared pattern.
        /// </summary>
        public void ExtractOutline()
        {
            runningFunction = true;
            if (AgreementDisp((int)AgreementDispMenu.AgreeCheckName.ExtractOutline))
            {
                eo = new ExtractOutline.ExtractOutline(SwApp);
                eo.CommandFinished += eo_CommandFinished;
                eo.Run();

                ful = new FuncUsageLog.FuncUsageLog();
                ful.CallProcess("図面連続線/外形線抽出");
            }
            else
            {
                runningFunction = false;
            }
        }
        /// <summary>
        /// Clears the flag, unsubscribes, disposes eo and clears the field.
        /// </summary>
        private void eo_CommandFinished(object sender, EventArgs e)
        {
            runningFunction = false;

            eo.CommandFinished -= eo_CommandFinished;
            eo.Dispose();
            eo = null;
        }
        #endregion

        #region フィーチャー名一括変更
        /// <summary>
        /// Part-only modeless tool following the shared pattern.
        /// </summary>
        public void RegistFeatureName()
        {
            runningFunction = true;
            if (AgreementDisp((int)AgreementDispMenu.AgreeCheckName.RegistFeatureName))
            {
                rfn = new RegistFeatureName.RegistFeatureName(swApp);
                rfn.CommandFinished += rfn_CommandFinished;
                rfn.Run();

                ful = new FuncUsageLog.FuncUsageLog();
                ful.CallProcess("フィーチャー名一括変更");
            }
            else
            {
                runningFunction = false;
            }
        }
        /// <summary>
        /// Clears the flag, unsubscribes, disposes rfn and clears the field.
        /// </summary>
        private void rfn_CommandFinished(object sender, EventArgs e)
        {
            runningFunction = false;
            rfn.CommandFinished -= rfn_CommandFinished;
            rfn.Dispose();
            rfn = null;
        }
        #endregion

        #region チェーン寸法作成
        /// <summary>
        /// Task-pane tool that records and restores the pane like LineAttributeConvert, passing
        /// TPI_IcdIcon to the tool.
        /// </summary>
        public void InsertCheinDim()
        {
            runningFunction = true;
            if (AgreementDisp((int)AgreementDispMenu.AgreeCheckName.InsertCheinDim))
            {
                //タスクパネルが非表示の場合は表示する
                swDoc2 = (ModelDoc2)SwApp.ActiveDoc;
                visibleTaskPanel = swDoc2.GetToolbarVisibility(TASK_PANE_TOOLBAR);
                if (visibleTaskPanel == false)
                {
                    swDoc2.SetToolbarVisibility(TASK_PANE_TOOLBAR, true);
                }

                icd = new InsertCheinDim.InsertCheinDim(swApp, SwAddin.TPI_IcdIcon);
                icd.CommandFinished += icd_CommandFinished;
                icd.Run();

                ful = new FuncUsageLog.FuncUsageLog();
                ful.CallProcess("チェーン寸法作成");
            }
            else
            {
                runningFunction = false;
            }
        }
        /// <summary>
        /// Disposes the tool, then hides the pane if it was hidden when the tool started.
        /// </summary>
        private void icd_CommandFinished(object sender, EventArgs e)
        {
            runningFunction = false;

            icd.CommandFinished -= icd_CommandFinished;
            icd.Dispose();
            icd = null;

            //タスクパネルを表示した場合は閉じる
            if (visibleTaskPanel == false)
            {
                swDoc2.SetToolbarVisibility(TASK_PANE_TOOLBAR, false);
            }
        }
        #endregion

        #region 穴寸法フォーマットエディター
        /// <summary>
        /// Modeless tool following the shared pattern. Its menu items exist on all four document
        /// types.
        /// </summary>
        public void EditHoleDimText()
        {
            runningFunction = true;
            if (AgreementDisp((int)AgreementDispMenu.AgreeCheckName.EditHoleDimText))
            {
                ehdt = new EditHoleDimText.EditHoleDimText(SwApp);
                ehdt.CommandFinished += ehdt_CommandFinished;
                ehdt.Run();

                ful = new FuncUsageLog.FuncUsageLog();
                ful.CallProcess("穴寸法フォーマットエディター");
            }
            else
            {
                runningFunction = false;
            }
        }
        /// <summary>
        /// Clears the flag, unsubscribes, disposes ehdt and clears the field.
        /// </summary>
        private void ehdt_CommandFinished(object sender, EventArgs e)
        {
            runningFunction = false;

            ehdt.CommandFinished -= ehdt_CommandFinished;
            ehdt.Dispose();
            ehdt = null;
        }
        #endregion

        #region 部品表プロパティ登録
        /// <summary>
        /// Drawing-only modeless tool following the shared pattern.
        /// </summary>
        public void RegistBomProperty()
        {
            runningFunction = true;
            if (AgreementDisp((int)AgreementDispMenu.AgreeCheckName.RegistBomProperty))
            {
                rbp = new RegistBomProperty.RegistBomProperty(SwApp);
                rbp.CommandFinished += rbp_CommandFinished;
                rbp.Run();

                ful = new FuncUsageLog.FuncUsageLog();
                ful.CallProcess("部品表プロパティ登録");
            }
            else
            {
                runningFunction = false;
            }
        }
        /// <summary>
        /// Clears the flag, unsubscribes, disposes rbp and clears the field.
        /// </summary>
        private void rbp_CommandFinished(object sender, EventArgs e)
        {
            runningFunction = false;
            rbp.CommandFinished -= rbp_CommandFinished;
            rbp.Dispose();
            rbp = null;
        }
        #endregion

        #region 表示方向アイコン
        /// <summary>
        /// Modeless tool for parts and assemblies, following the shared pattern.
        /// </summary>
        public void DispDirection()
        {
            runningFunction = true;
            if (AgreementDisp((int)AgreementDispMenu.AgreeCheckName.DispDirection))
            {
                ddt = new DispDirection.DispDirection(swApp);
                ddt.CommandFinished += ddt_CommandFinished;
                ddt.Run();

                ful = new FuncUsageLog.FuncUsageLog();
                ful.CallProcess("表示方向アイコン");
            }
            else
            {
                runningFunction = false;
            }
        }
        /// <summary>
        /// Clears the flag, unsubscribes, disposes ddt and clears the field.
        /// </summary>
        private void ddt_CommandFinished(object sender, EventArgs e)
        {
            runningFunction = false;
            ddt.CommandFinished -= ddt_CommandFinished;
            ddt.Dispose();
            ddt = null;
        }
        #endregion

        #region 同名ファイルオープンチェッカー
        /// <summary>
        /// Gated by the Document Manager check, then run synchronously. No finish event is
        /// subscribed, and clf keeps the instance after Run.
        /// </summary>
        public void CheckLoadFile()
        {
            if (DmUtility.CheckGetDocumentManagerApplication(Properties.Resources.FuncName26))
            {
                runningFunction = true;
                if (AgreementDisp((int)AgreementDispMenu.AgreeCheckName.CheckLoadFile))
                {
                    clf = new CheckLoadFile.CheckLoadFile(swApp);
                    clf.Run();

                    ful = new FuncUsageLog.FuncUsageLog();
                    ful.CallProcess("同名ファイルオープンチェッカー");
                }
                runningFunction = false;
            }
        }
        #endregion

        #region 材料ライブラリ一括登録
        /// <summary>
        /// Modeless tool offered with no document open, following the shared pattern.
        /// </summary>
        public void RegistMaterial()
        {
            runningFunction = true;
            if (AgreementDisp((int)AgreementDispMenu.AgreeCheckName.RegistMaterial))
            {
                rm = new RegistMaterial.RegistMaterial(SwApp);
                rm.CommandFinished += rm_CommandFinished;
                rm.Run();

                ful = new FuncUsageLog.FuncUsageLog();
                ful.CallProcess("材料ライブラリ一括登録");
            }
            else
            {
                runningFunction = false;
            }
        }
        /// <summary>
        /// Clears the flag, unsubscribes, disposes rm and clears the field.
        /// </summary>
        private void rm_CommandFinished(object sender, EventArgs e)
        {
            runningFunction = false;
            rm.CommandFinished -= rm_CommandFinished;
            rm.Dispose();
            rm = null;
        }
        #endregion

        #region 平歯車作成
        /// <summary>
        /// Part-only modeless tool following the shared pattern.
        /// </summary>
        public void CreateConquheel()
        {
            runningFunction = true;
            if (AgreementDisp((int)AgreementDispMenu.AgreeCheckName.CreateConquheel))
            {
                ccq = new CreateConquheel.CreateConquheel(swApp);
                ccq.CommandFinished += ccq_CommandFinished;
                ccq.Run();

                ful = new FuncUsageLog.FuncUsageLog();
                ful.CallProcess("平歯車作成");
            }
            else
            {
                runningFunction = false;
            }
        }
        /// <summary>
        /// Clears the flag, unsubscribes, disposes ccq and clears the field.
        /// </summary>
        private void ccq_CommandFinished(object sender, EventArgs e)
        {
            runningFunction = false;

            ccq.CommandFinished -= ccq_CommandFinished;
            ccq.Dispose();
            ccq = null;
        }
        #endregion

        #region 画像一括貼付
        /// <summary>
        /// Drawing-only modeless tool following the shared pattern.
        /// </summary>
        public void PastePicture()
        {
            runningFunction = true;
            if (AgreementDisp((int)AgreementDispMenu.AgreeCheckName.PastePicture))
            {
                ppic = new PastePicture.PastePicture(swApp);
                ppic.CommandFinished += ppic_CommandFinished;
                ppic.Run();

                ful = new FuncUsageLog.FuncUsageLog();
                ful.CallProcess("画像一括貼付");
            }
            else
            {
                runningFunction = false;
            }
        }
        /// <summary>
        /// Clears the flag, unsubscribes, disposes ppic and clears the field.
        /// </summary>
        private void ppic_CommandFinished(object sender, EventArgs e)
        {
            runningFunction = false;
            ppic.CommandFinished -= ppic_CommandFinished;
            ppic.Dispose();
            ppic = null;
        }
        #endregion

        #region ネジ/穴位置寸法一覧図作成
        /// <summary>
        /// Drawing-only modeless tool following the shared pattern.
        /// </summary>
        public void CreateHoleTable()
        {
            runningFunction = true;
            if (AgreementDisp((int)AgreementDispMenu.AgreeCheckName.CreateHoleTable))
            {
                chtb = new CreateHoleTable.CreateHoleTable(swApp);
                chtb.CommandFinished += chtb_CommandFinished;
                chtb.Run();

                ful = new FuncUsageLog.FuncUsageLog();
                ful.CallProcess("ネジ/穴位置寸法一覧図作成");
            }
            else
            {
                runningFunction = false;
            }
        }
        /// <summary>
        /// Clears the flag, unsubscribes, disposes chtb and clears the field.
        /// </summary>
        private void chtb_CommandFinished(object sender, EventArgs e)
        {
            runningFunction = false;
            chtb.CommandFinished -= chtb_CommandFinished;
            chtb.Dispose();
            chtb = null;
        }
        #endregion

        #region ハイトマップ作成
        /// <summary>
        /// Consent is asked before the flag is touched, and the flag then takes Run's return value.
        /// Example: Run returns true, so every MenuControl_* returns 0 until cmapm_CommandFinished
        /// clears it; Run returns false, so the menus are enabled again at once.
        /// </summary>
        public void CreateHeightMap()
        {
            if (AgreementDisp((int)AgreementDispMenu.AgreeCheckName.CreateHeightMap))
            {
                cmap = new CreateHeightMap.CreateHeightMap(swApp);
                cmap.CommandFinished += cmapm_CommandFinished;
                runningFunction = cmap.Run();
                ful = new FuncUsageLog.FuncUsageLog();
                ful.CallProcess("ハイトマップ作成");
            }
        }
        /// <summary>
        /// Clears the flag, unsubscribes, disposes cmap and clears the field.
        /// </summary>
        private void cmapm_CommandFinished(object sender, EventArgs e)
        {
            runningFunction = false;
            cmap.CommandFinished -= cmapm_CommandFinished;
            cmap.Dispose();
            cmap = null;
        }
        #endregion

        #region 重心点作成
        /// <summary>
        /// Task-pane tool that records and restores the pane like LineAttributeConvert, passing
        /// TPI_CgpIcon.
        /// </summary>
        public void CreateGravityPoint()
        {
            runningFunction = true;
            if (AgreementDisp((int)AgreementDispMenu.AgreeCheckName.CreateGravityPoint))
            {
                //タスクパネルが非表示の場合は表示する
                swDoc2 = (ModelDoc2)SwApp.ActiveDoc;
                visibleTaskPanel = swDoc2.GetToolbarVisibility(TASK_PANE_TOOLBAR);
                if (visibleTaskPanel == false)
                {
                    swDoc2.SetToolbarVisibility(TASK_PANE_TOOLBAR, true);
                }

                cgp = new CreateGravityPoint.CreateGravityPoint(swApp, SwAddin.TPI_CgpIcon);
                cgp.CommandFinished += cgp_CommandFinished;
                cgp.Run();

                ful = new FuncUsageLog.FuncUsageLog();
                ful.CallProcess("重心点作成");
            }
            else
            {
                runningFunction = false;
            }
        }
        /// <summary>
        /// Clears the flag and unsubscribes, drops cgp without calling Dispose, then hides the pane
        /// if it was hidden at launch.
        /// </summary>
        private void cgp_CommandFinished(object sender, EventArgs e)
        {
            runningFunction = false;

            cgp.CommandFinished -= cgp_CommandFinished;
            cgp = null;

            //タスクパネルを表示した場合は閉じる
            if (visibleTaskPanel == false)
            {
                swDoc2.SetToolbarVisibility(TASK_PANE_TOOLBAR, false);
            }
        }
        #endregion

        #region モデル・図面一括置換え
        /// <summary>
        /// Drawing-only modeless tool. It follows the shared pattern except that no usage entry is
        /// written.
        /// </summary>
        public void ReplaceModel()
        {
            runningFunction = true;
            if (AgreementDisp((int)AgreementDispMenu.AgreeCheckName.ReplaceModel))
            {
                repmo = new ReplaceModel.ReplaceModel(swApp);
                repmo.CommandFinished += repmo_CommandFinished;
                repmo.Run();
            }
            else
            {
                runningFunction = false;
            }
        }
        /// <summary>
        /// Clears the flag, unsubscribes and drops repmo without calling Dispose.
        /// </summary>
        private void repmo_CommandFinished(object sender, EventArgs e)
        {
            runningFunction = false;
            repmo.CommandFinished -= repmo_CommandFinished;
            repmo = null;
        }
        #endregion

        #region 基準線作成
        /// <summary>
        /// Task-pane tool that records and restores the pane like LineAttributeConvert, passing
        /// TPI_CpclIcon.
        /// </summary>
        public void CreatePlaneCenterline()
        {
            runningFunction = true;
            if (AgreementDisp((int)AgreementDispMenu.AgreeCheckName.CreatePlaneCenterline))
            {
                //タスクパネルが非表示の場合は表示する
                swDoc2 = (ModelDoc2)SwApp.ActiveDoc;
                visibleTaskPanel = swDoc2.GetToolbarVisibility(TASK_PANE_TOOLBAR);
                if (visibleTaskPanel == false)
                {
                    swDoc2.SetToolbarVisibility(TASK_PANE_TOOLBAR, true);
                }

                cpcl = new CreatePlaneCenterline.CreatePlaneCenterline(swApp, SwAddin.TPI_CpclIcon);
                cpcl.CommandFinished += cpcl_CommandFinished;
                cpcl.Run();

                ful = new FuncUsageLog.FuncUsageLog();
                ful.CallProcess("スケッチ基準線作成");
            }
            else
            {
                runningFunction = false;
            }
        }
        /// <summary>
        /// Drops cpcl without calling Dispose, then hides the pane if it was hidden at launch.
        /// </summary>
        private void cpcl_CommandFinished(object sender, EventArgs e)
        {
            runningFunction = false;

            cpcl.CommandFinished -= cpcl_CommandFinished;
            cpcl = null;

            //タスクパネルを表示した場合は閉じる
            if (visibleTaskPanel == false)
            {
                swDoc2.SetToolbarVisibility(TASK_PANE_TOOLBAR, false);
            }
        }
        #endregion

        #region スタディ指定一括解析
        /// <summary>
        /// Uses the same Run-return flag shape as CreateHeightMap. A refused consent leaves the
        /// flag untouched.
        /// </summary>
        public void BatSimulation()
        {
            if (AgreementDisp((int)AgreementDispMenu.AgreeCheckName.BatSimulation))
            {
                bats = new BatSimulation.BatSimulation(swApp);
                bats.CommandFinished += bats_CommandFinished;
                runningFunction = bats.Run();
                ful = new FuncUsageLog.FuncUsageLog();
                ful.CallProcess("スタディ指定一括解析");
            }
        }
        /// <summary>
        /// Clears the flag, unsubscribes and drops bats without calling Dispose.
        /// </summary>
        private void bats_CommandFinished(object sender, EventArgs e)
        {
            runningFunction = false;
            bats.CommandFinished -= bats_CommandFinished;
            bats = null;
        }
        #endregion

        #region 二点間距離測定
        /// <summary>
        /// Task-pane tool that records and restores the pane like LineAttributeConvert, passing
        /// TPI_MediIcon.
        /// </summary>
        public void MeasureDistance()
        {
            runningFunction = true;
            if (AgreementDisp((int)AgreementDispMenu.AgreeCheckName.MeasureDistance))
            {
                //タスクパネルが非表示の場合は表示する
                swDoc2 = (ModelDoc2)SwApp.ActiveDoc;
                visibleTaskPanel = swDoc2.GetToolbarVisibility(TASK_PANE_TOOLBAR);
                if (visibleTaskPanel == false)
                {
                    swDoc2.SetToolbarVisibility(TASK_PANE_TOOLBAR, true);
                }

                medi = new MeasureDistance.MeasureDistance(swApp, SwAddin.TPI_MediIcon);
                medi.CommandFinished += medi_CommandFinished;
                medi.Run();

                ful = new FuncUsageLog.FuncUsageLog();
                ful.CallProcess("二点間距離測定");
            }
            else
            {
                runningFunction = false;
            }
        }
        /// <summary>
        /// Drops medi without calling Dispose, then hides the pane if it was hidden at launch.
        /// </summary>
        private void medi_CommandFinished(object sender, EventArgs e)
        {
            runningFunction = false;

            medi.CommandFinished -= medi_CommandFinished;
            medi = null;

            //タスクパネルを表示した場合は閉じる
            if (visibleTaskPanel == false)
            {
                swDoc2.SetToolbarVisibility(TASK_PANE_TOOLBAR, false);
            }
        }
        #endregion

        #region スタディ結果保存先編集
        /// <summary>
        /// Uses the Run-return flag shape: true keeps the menus disabled until esrf_CommandFinished
        /// runs.
        /// </summary>
        public void EditSimResultFolder()
        {
            if (AgreementDisp((int)AgreementDispMenu.AgreeCheckName.EditSimResultFolder))
            {
                esrf = new EditSimResultFolder.EditSimResultFolder(swApp);
                esrf.CommandFinished += esrf_CommandFinished;
                runningFunction = esrf.Run();
                ful = new FuncUsageLog.FuncUsageLog();
                ful.CallProcess("スタディ結果保存先編集");
            }
        }
        /// <summary>
        /// Clears the flag, unsubscribes and drops esrf without calling Dispose.
        /// </summary>
        private void esrf_CommandFinished(object sender, EventArgs e)
        {
            runningFunction = false;
            esrf.CommandFinished -= esrf_CommandFinished;
            esrf = null;
        }
        #endregion

        #region 背景色指定画面キャプチャ
        /// <summary>
        /// Uses the Run-return flag shape for a tool offered on the part, assembly and drawing
        /// menus.
        /// </summary>
        public void CaptureImage()
        {
            if (AgreementDisp((int)AgreementDispMenu.AgreeCheckName.CaptureImage))
            {
                capi = new CaptureImage.CaptureImage(swApp);
                capi.CommandFinished += capi_CommandFinished;
                runningFunction = capi.Run();
                ful = new FuncUsageLog.FuncUsageLog();
                ful.CallProcess("背景色指定画面キャプチャ");
            }
        }
        /// <summary>
        /// Clears the flag, unsubscribes and drops capi without calling Dispose.
        /// </summary>
        private void capi_CommandFinished(object sender, EventArgs e)
        {
            runningFunction = false;
            capi.CommandFinished -= capi_CommandFinished;
            capi = null;
        }
        #endregion

        #region ビューラベル一括編集
        /// <summary>
        /// Runs synchronously with the current LabelInfo and never changes runningFunction. The
        /// tool reference is cleared as soon as Run returns.
        /// </summary>
        public void BulkEditLabel()
        {
            if (AgreementDisp((int)AgreementDispMenu.AgreeCheckName.BulkEditLabel))
            {
                bel = new BulkEditLabel.BulkEditLabel(swApp, LabelInfo);
                bel.Run();
                bel = null;
                ful = new FuncUsageLog.FuncUsageLog();
                ful.CallProcess("ビューラベル一括編集");
            }
        }
        #endregion

        #region 角穴中心線作成
        /// <summary>
        /// Combines the task-pane handling with the Run-return flag. The pane is shown after
        /// consent and before runningFunction is assigned from Run, and it receives TPI_CshclIcon.
        /// </summary>
        public void CreateSquareHoleCL()
        {
            if (AgreementDisp((int)AgreementDispMenu.AgreeCheckName.CreateSquareHoleCL))
            {
                //タスクパネルが非表示の場合は表示する
                swDoc2 = (ModelDoc2)SwApp.ActiveDoc;
                visibleTaskPanel = swDoc2.GetToolbarVisibility(TASK_PANE_TOOLBAR);
                if (visibleTaskPanel == false)
                {
                    swDoc2.SetToolbarVisibility(TASK_PANE_TOOLBAR, true);
                }

                cshcl = new CreateSquareHoleCL.CreateSquareHoleCL(swApp, SwAddin.TPI_CshclIcon);
                cshcl.CommandFinished += cshcl_CommandFinished;
                runningFunction = cshcl.Run();
                ful = new FuncUsageLog.FuncUsageLog();
                ful.CallProcess("角穴中心線作成");
            }
        }
        /// <summary>
        /// Drops cshcl without calling Dispose, then hides the pane if it was hidden at launch.
        /// </summary>
        private void cshcl_CommandFinished(object sender, EventArgs e)
        {
            runningFunction = false;

            cshcl.CommandFinished -= cshcl_CommandFinished;
            cshcl = null;

            //タスクパネルを表示した場合は閉じる
            if (visibleTaskPanel == false)
            {
                swDoc2.SetToolbarVisibility(TASK_PANE_TOOLBAR, false);
            }
        }
        #endregion

        #region ファイルバージョンチェッカー
        /// <summary>
        /// 図面に参照されているパーツのバージョンをチェックするクラスを起動する
        /// </summary>
        public void ShowFileVersion()
        {
            // 起動フラグを立てる
            runningFunction = true;
            //--- 機能の許諾を得ているかのチェック
            if (AgreementDisp((int)AgreementDispMenu.AgreeCheckName.ShowFileVersion))
            {
                // Run is treated as synchronous: no finish event is subscribed, the flag is
                // cleared right after the call, and sfv keeps the instance.
                sfv = new ShowFileVersion.ShowFileVersion(swApp);
                sfv.Run();

                ful = new FuncUsageLog.FuncUsageLog();
                ful.CallProcess("ファイルバージョンチェッカー");
            }
            // 起動フラグを下ろす
            runningFunction = false;
        }
        #endregion

        #region 未チェックインファイル検索
        /// <summary>
        /// The menu launch passes swApp and "MENU". It shares cis_CommandFinished with the
        /// automatic run started from DisconnectFromSW.
        /// </summary>
        public void CheckInSearch()
        {
            // 起動フラグを立てる
            runningFunction = true;
            //--- 機能の許諾を得ているかのチェック
            if (AgreementDisp((int)AgreementDispMenu.AgreeCheckName.CheckInSearch))
            {
                cis = new CheckInSearch.CheckInSearch(swApp);
                cis.CommandFinished += cis_CommandFinished;
                cis.Run("MENU");

                ful = new FuncUsageLog.FuncUsageLog();
                ful.CallProcess("未チェックインファイル検索");
            }
            else
            {
                runningFunction = false;
            }
        }
        /// <summary>
        /// Clears the flag, unsubscribes, disposes cis and clears the field, for both the menu run
        /// and the automatic run.
        /// </summary>
        private void cis_CommandFinished(object sender, EventArgs e)
        {
            runningFunction = false;

            cis.CommandFinished -= cis_CommandFinished;
            cis.Dispose();
            cis = null;
        }
        #endregion

        #region 構成部品ツリーフォルダ作成
        /// <summary>
        /// Modeless tool on the no-document menu, following the shared pattern.
        /// </summary>
        public void AssemblyFileArrangement()
        {
            runningFunction = true;
            if (AgreementDisp((int)AgreementDispMenu.AgreeCheckName.AssemblyFileArrangement))
            {
                afat = new AssemblyFileArrangement.AssemblyFileArrangement(swApp);
                afat.CommandFinished += afat_CommandFinished;
                afat.Run();

                ful = new FuncUsageLog.FuncUsageLog();
                ful.CallProcess("構成部品ツリーフォルダ作成");
            }
            else
            {
                runningFunction = false;
            }
        }
        /// <summary>
        /// Clears the flag, unsubscribes, disposes afat and clears the field.
        /// </summary>
        private void afat_CommandFinished(object sender, EventArgs e)
        {
            runningFunction = false;

            afat.CommandFinished -= afat_CommandFinished;
            afat.Dispose();
            afat = null;
        }
        #endregion

        #region 二等分線作成
        /// <summary>
        /// Task-pane tool that records and restores the pane like LineAttributeConvert, passing
        /// TPI_CbIcon.
        /// </summary>
        public void CreateBisector()
        {
            runningFunction = true;
            if (AgreementDisp((int)AgreementDispMenu.AgreeCheckName.CreateBisector))
            {
                //タスクパネルが非表示の場合は表示する
                swDoc2 = (ModelDoc2)SwApp.ActiveDoc;
                visibleTaskPanel = swDoc2.GetToolbarVisibility(TASK_PANE_TOOLBAR);
                if (visibleTaskPanel == false)
                {
                    swDoc2.SetToolbarVisibility(TASK_PANE_TOOLBAR, true);
                }

                cb = new CreateBisector.CreateBisector(swApp, SwAddin.TPI_CbIcon);
                cb.CommandFinished += cb_CommandFinished;
                cb.Run();

                ful = new FuncUsageLog.FuncUsageLog();
                ful.CallProcess("二等分線作成");
            }
            else
            {
                runningFunction = false;
            }
        }
        /// <summary>
        /// Drops cb without calling Dispose, then hides the pane if it was hidden at launch.
        /// </summary>
        private void cb_CommandFinished(object sender, EventArgs e)
        {
            runningFunction = false;

            cb.CommandFinished -= cb_CommandFinished;
            cb = null;

            //タスクパネルを表示した場合は閉じる
            if (visibleTaskPanel == false)
            {
                swDoc2.SetToolbarVisibility(TASK_PANE_TOOLBAR, false);
            }
        }
        #endregion

        #region 概形測定
        /// <summary>
        /// A false result from Run clears the flag at once; true leaves it for gbi_CommandFinished.
        /// The usage entry is written in both cases.
        /// </summary>
        public void GetBodyInfo()
        {
            runningFunction = true;
            if (AgreementDisp((int)AgreementDispMenu.AgreeCheckName.GetBodyInfo))
            {
                gbi = new GetBodyInfo.GetBodyInfo(swApp);
                gbi.CommandFinished += gbi_CommandFinished;
                if (!gbi.Run()) runningFunction = false;
                ful = new FuncUsageLog.FuncUsageLog();
                ful.CallProcess("概形測定");
            }
            else
            {
                runningFunction = false;
            }
        }
        /// <summary>
        /// Clears the flag, unsubscribes and drops gbi without calling Dispose.
        /// </summary>
        private void gbi_CommandFinished(object sender, EventArgs e)
        {
            runningFunction = false;

            gbi.CommandFinished -= gbi_CommandFinished;
            gbi = null;
        }
        #endregion

        #region アセンブリ構成部品並べ替え
        /// <summary>
        /// Same Run-result shape as GetBodyInfo, for an assembly-only tool.
        /// </summary>
        public void EditAssemblyTree()
        {
            runningFunction = true;
            if (AgreementDisp((int)AgreementDispMenu.AgreeCheckName.EditAssemblyTree))
            {
                eat = new EditAssemblyTree.EditAssemblyTree(swApp);
                eat.CommandFinished += eat_CommandFinished;
                if (!eat.Run()) runningFunction = false;
                ful = new FuncUsageLog.FuncUsageLog();
                ful.CallProcess("アセンブリ構成部品並べ替え");
            }
            else
            {
                runningFunction = false;
            }
        }
        /// <summary>
        /// Clears the flag, unsubscribes and drops eat.
        /// </summary>
        private void eat_CommandFinished(object sender, EventArgs e)
        {
            runningFunction = false;

            eat.CommandFinished -= eat_CommandFinished;
            eat = null;
        }
        #endregion

        #region ダイナミッククリアランス出力
        /// <summary>
        /// Same Run-result shape as GetBodyInfo, for an assembly-only tool.
        /// </summary>
        public void MeasureClosestDist()
        {
            runningFunction = true;
            if (AgreementDisp((int)AgreementDispMenu.AgreeCheckName.MeasureClosestDist))
            {
                mcd = new MeasureClosestDist.MeasureClosestDist(swApp);
                mcd.CommandFinished += mcd_CommandFinished;
                if (!mcd.Run()) runningFunction = false;
                ful = new FuncUsageLog.FuncUsageLog();
                ful.CallProcess("ダイナミッククリアランス出力");
            }
            else
            {
                runningFunction = false;
            }
        }
        /// <summary>
        /// Clears the flag, unsubscribes and drops mcd.
        /// </summary>
        private void mcd_CommandFinished(object sender, EventArgs e)
        {
            runningFunction = false;

            mcd.CommandFinished -= mcd_CommandFinished;
            mcd = null;
        }
        #endregion

        #region PDMWG用物性入力
        /// <summary>
        /// After consent it first obtains the vault connection. If that is null, an error box with
        /// a stop icon is shown, the flag is cleared and the method returns. If Run returns false,
        /// the flag is cleared as well. No usage entry is written on any path.
        /// </summary>
        public void PDMWGPropertyEdit()
        {
            runningFunction = true;
            if (AgreementDisp((int)AgreementDispMenu.AgreeCheckName.PDMWGPropertyEdit))
            {
                Object vault = BRIVIMEX.ES.SWAT.PDMWGPropertyEdit.PDMWGPropertyEdit.GetPDMWGInstance();
                if (vault == null)
                {
                    SwApp.SendMsgToUser2("SOLIDWORKS Workgroup PDMとの接続に失敗しました。", (int)swMessageBoxIcon_e.swMbStop,
                        (int)swMessageBoxBtn_e.swMbOk);
                    runningFunction = false;
                    return;
                }

                pwgpe = new PDMWGPropertyEdit.PDMWGPropertyEdit(swApp, vault);
                pwgpe.CommandFinished += pwgpe_CommandFinished;
                if (!pwgpe.Run())
                {
                    runningFunction = false;
                    return;
                }
            }
            else
            {
                runningFunction = false;
            }
        }
        /// <summary>
        /// Clears the flag, unsubscribes and drops pwgpe.
        /// </summary>
        private void pwgpe_CommandFinished(object sender, EventArgs e)
        {
            runningFunction = false;

            pwgpe.CommandFinished -= pwgpe_CommandFinished;
            pwgpe = null;
        }
        #endregion

        #region 参照切れファイル探査
        /// <summary>
        /// Same Run-result shape as GetBodyInfo. The item is enabled in any document state because
        /// its button uses MenuControl_Always.
        /// </summary>
        public void OpenAssemblyEx()
        {
            runningFunction = true;
            if (AgreementDisp((int)AgreementDispMenu.AgreeCheckName.OpenAssemblyEx))
            {
                oae = new OpenAssemblyEx.OpenAssemblyEx(swApp);
                oae.CommandFinished += oae_CommandFinished;
                if (!oae.Run()) runningFunction = false;
                ful = new FuncUsageLog.FuncUsageLog();
                ful.CallProcess("参照切れファイル探査");
            }
            else
            {
                runningFunction = false;
            }
        }
        /// <summary>
        /// Clears the flag, unsubscribes and drops oae.
        /// </summary>
        private void oae_CommandFinished(object sender, EventArgs e)
        {
            runningFunction = false;

            oae.CommandFinished -= oae_CommandFinished;
            oae = null;
        }
        #endregion

        #region 構成部品ファイル名変更
        /// <summary>
        /// Same Run-result shape as GetBodyInfo, for an assembly-only tool.
        /// </summary>
        public void RenameFiles()
        {
            runningFunction = true;
            if (AgreementDisp((int)AgreementDispMenu.AgreeCheckName.RenameFiles))
            {
                rfs = new RenameFiles.RenameFiles(swApp);
                rfs.CommandFinished += rfs_CommandFinished;
                if (!rfs.Run()) runningFunction = false;
                ful = new FuncUsageLog.FuncUsageLog();
                ful.CallProcess("構成部品ファイル名変更");
            }
            else
            {
                runningFunction = false;
            }
        }
        /// <summary>
        /// Clears the flag, unsubscribes and drops rfs.
        /// </summary>
        private void rfs_CommandFinished(object sender, EventArgs e)
        {
            runningFunction = false;

            rfs.CommandFinished -= rfs_CommandFinished;
            rfs = null;
        }
        #endregion

        #region 穴フィーチャー色付け
        /// <summary>
        /// Same Run-result shape as GetBodyInfo, for a part-only tool.
        /// </summary>
        public void HoleColoring()
        {
            runningFunction = true;
            if (AgreementDisp((int)AgreementDispMenu.AgreeCheckName.HoleColoring))
            {
                hci = new HoleColoring.HoleColoring(swApp);
                hci.CommandFinished += hci_CommandFinished;
                if (!hci.Run()) runningFunction = false;

                ful = new FuncUsageLog.FuncUsageLog();
                ful.CallProcess("穴フィーチャー色付け");
            }
            else
            {
                runningFunction = false;
            }
        }
        /// <summary>
        /// Clears the flag, unsubscribes and drops hci.
        /// </summary>
        private void hci_CommandFinished(object sender, EventArgs e)
        {
            runningFunction = false;

            hci.CommandFinished -= hci_CommandFinished;
            hci = null;
        }
        #endregion

        #region 定型文入力
        /// <summary>
        /// Same Run-result shape as GetBodyInfo, for a drawing-only tool.
        /// </summary>
        public void InsertFixedPhrase()
        {
            runningFunction = true;
            if (AgreementDisp((int)AgreementDispMenu.AgreeCheckName.InsertFixedPhrase))
            {
                ifp = new InsertFixedPhrase.InsertFixedPhrase(swApp);
                ifp.CommandFinished += ifp_CommandFinished;
                if (!ifp.Run()) runningFunction = false;
                ful = new FuncUsageLog.FuncUsageLog();
                ful.CallProcess("定型文入力");
            }
            else
            {
                runningFunction = false;
            }
        }
        /// <summary>
        /// Clears the flag, unsubscribes and drops ifp.
        /// </summary>
        private void ifp_CommandFinished(object sender, EventArgs e)
        {
            runningFunction = false;

            ifp.CommandFinished -= ifp_CommandFinished;
            ifp = null;
        }
        #endregion

        #region 隣接要素間寸法一括挿入
        /// <summary>
        /// Same Run-result shape as GetBodyInfo, for a drawing-only tool.
        /// </summary>
        public void DimensionInsert()
        {
            runningFunction = true;
            if (AgreementDisp((int)AgreementDispMenu.AgreeCheckName.DimensionInsert))
            {
                dmi = new DimensionInsert.DimensionInsert(swApp);
                dmi.CommandFinished += dmi_CommandFinished;
                if (!dmi.Run()) runningFunction = false;
                ful = new FuncUsageLog.FuncUsageLog();
                ful.CallProcess("隣接要素間寸法一括挿入");
            }
            else
            {
                runningFunction = false;
            }
        }
        /// <summary>
        /// Clears the flag, unsubscribes and drops dmi.
        /// </summary>
        private void dmi_CommandFinished(object sender, EventArgs e)
        {
            runningFunction = false;

            dmi.CommandFinished -= dmi_CommandFinished;
            dmi = null;
        }
        #endregion

        #region 仮想組立検証
        /// <summary>
        /// Same Run-result shape as GetBodyInfo, for an assembly-only tool.
        /// </summary>
        public void VirtualAssyVerify()
        {
            runningFunction = true;
            if (AgreementDisp((int)AgreementDispMenu.AgreeCheckName.VirtualAssyVerify))
            {
                vav = new VirtualAssyVerify.VirtualAssyVerify(swApp);
                vav.CommandFinished += vav_CommandFinished;
                if (!vav.Run()) runningFunction = false;
                ful = new FuncUsageLog.FuncUsageLog();
                ful.CallProcess("仮想組立検証");
            }
            else
            {
                runningFunction = false;
            }
        }
        /// <summary>
        /// Clears the flag, unsubscribes and drops vav.
        /// </summary>
        private void vav_CommandFinished(object sender, EventArgs e)
        {
            runningFunction = false;

            vav.CommandFinished -= vav_CommandFinished;
            vav = null;
        }
        #endregion

        #region プロパティチェック
        /// <summary>
        /// Same Run-result shape as GetBodyInfo, for a tool offered with no document open.
        /// </summary>
        public void PropertyCheck()
        {
            runningFunction = true;
            if (AgreementDisp((int)AgreementDispMenu.AgreeCheckName.PropertyCheck))
            {
                ppc = new PropertyCheck.PropertyCheck(swApp);
                ppc.CommandFinished += ppc_CommandFinished;
                if (!ppc.Run()) runningFunction = false;
                ful = new FuncUsageLog.FuncUsageLog();
                ful.CallProcess("プロパティチェック");
            }
            else
            {
                runningFunction = false;
            }
        }
        /// <summary>
        /// Clears the flag, unsubscribes and drops ppc.
        /// </summary>
        private void ppc_CommandFinished(object sender, EventArgs e)
        {
            runningFunction = false;

            ppc.CommandFinished -= ppc_CommandFinished;
            ppc = null;
        }
        #endregion
        #region QRコード出力
        /// <summary>
        /// Same Run-result shape as GetBodyInfo, for a drawing-only tool. Unlike the other
        /// Run-result tools, its handler also disposes the instance.
        /// </summary>
        public void QRCodeGenerator()
        {
            runningFunction = true;
            if (AgreementDisp((int)AgreementDispMenu.AgreeCheckName.QRCodeGenerator))
            {
                qrcg = new QRCodeGenerator.QRCodeGenerator(SwApp);
                qrcg.CommandFinished += qrcg_CommandFinished;
                if (!qrcg.Run()) runningFunction = false;

                ful = new FuncUsageLog.FuncUsageLog();
                ful.CallProcess("QRコード出力");
            }
            else
            {
                runningFunction = false;
            }
        }
        
        /// <summary>
        /// Clears the flag, unsubscribes, disposes qrcg and clears the field.
        /// </summary>
        private void qrcg_CommandFinished(object sender, EventArgs e)
        {
            runningFunction = false;
            qrcg.CommandFinished -= qrcg_CommandFinished;
            qrcg.Dispose();
            qrcg = null;
        }
        #endregion

        #region 表示言語の設定
        /// <summary>
        /// Runs without any agreement check and synchronously, with the current Title passed to the
        /// tool. The flag is cleared before the usage entry is written.
        /// </summary>
        public void SetLanguage()
        {
            runningFunction = true;
            SetLanguage.SetLanguage lang = new SetLanguage.SetLanguage(swApp, Title);
            lang.Run();

            runningFunction = false;

            ful = new FuncUsageLog.FuncUsageLog();
            ful.CallProcess("表示言語の設定");
        }
        #endregion
        #region バージョン情報表示機能
        //--- ライセンスに関する情報表示
        public void VersionDisp()
        {
            // ShowDialog is modal, so the flag is cleared once the dialog closes. The dialog
            // receives the license's licensed-from and licensed-to values, and no usage entry is
            // written.
            runningFunction = true;
            VersionDispMenu msg = new VersionDispMenu(license.LicensedFrom, license.LicensedTo);
            msg.ShowDialog();

            runningFunction = false;
        }
        #endregion

        #region 未登録機能選択時のメニュー
        /// <summary>
        /// 未登録機能選択時のライセンス仮登録メニュー
        /// </summary>
        /// <param name="AppNo"></param>
        /// <returns></returns>
        public Boolean AgreementDisp(int AppNo)
        {
            //使用許諾フラグを取得
            int agree = 0;

            //レジストリを直接開く
            string keyName = REG_KEY_NAME + @"\" + SUB_KEY_SET;
            // Consent lookup in HKCU\Software\BRIVIMEX\SWAT\Settings. Example: AppNo 3 reads
            // "Application03"; a nonzero value returns true without asking. A missing key, a
            // missing value or 0 shows AgreementDispMenu, and the method returns true only when
            // that dialog closes with OK. The method itself writes nothing to the registry.
            Microsoft.Win32.RegistryKey SetRegKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(keyName, false);
            if (SetRegKey != null)
            {
                //機能毎のM.NOを文字型へ変換　第1パラメータがintだけでは不可
                string appNo = REG_NAME_APP + AppNo.ToString("00");
                // GetValue falls back to 0 for a missing value, and the (int) cast expects a DWORD
                // value.
                agree = ((int)SetRegKey.GetValue(appNo, 0));
                SetRegKey.Close();
            }

            //使用許諾フラグが未許諾のとき
            if (agree == 0)
            {
                // The dialog receives the same index that selected the registry value.
                AgreementDispMenu menu = new AgreementDispMenu(AppNo);
                if (menu.ShowDialog() == DialogResult.OK)
                {
                    return true;
                }
            }
            else
            {
                return true;
            }
            return false;
        }
        #endregion

        #region 起動フラグ（２重起動防止）
        //いずれかの起動時の起動フラグ -100
        public int MenuControl_Always()
        {
            #region 常時起動
            //機能の起動フラグが立っている場合は非アクティブにする
            if (runningFunction == true)
            {
                // Enable callback that returns 0 while a tool runs and 1 otherwise, regardless of
                // which document, if any, is active. The culture is reset only on the enabling
                // path.
                return 0;
            }
            CultureSet.SetCurrentCulture();
            return 1;
            #endregion
        }

        //いずれかの起動時の起動フラグ -100
        public int MenuControl_None()
        {
            #region 何も開かれていない(1)
            // Returns 1 only when no tool is running and no document is active. With a running
            // tool, it returns 0 without reading ActiveDoc.
            int status = 0;

            //機能の起動フラグが立っていない場合実行
            if (runningFunction == false)
            {
                CultureSet.SetCurrentCulture();

                ModelDoc2 swDoc1 = (ModelDoc2)SwApp.ActiveDoc;
                //ドキュメントがない場合
                if (swDoc1 == null)
                {
                    status = 1;
                }
            }
            return status;
            #endregion
        }

        /// <summary>
        /// Part上で実行かつModelDocが開いているとき実行
        /// </summary>
        /// <returns></returns>
        public int MenuControl_Part()
        {
            #region Part上(2)
            // Part上で実行かつModelDocが開いているとき実行 0：非アクティブ 1；アクティブ
            int status = 0;

            // Returns 1 only when no tool is running and the active document is a part. Every
            // document-based enable callback resets the culture before checking the active
            // document, and only when idle.
            if (runningFunction == false)
            {
                // 言語設定
                CultureSet.SetCurrentCulture();

                // CADアプリケーションオブジェクト取得
                ModelDoc2 swDoc1 = (ModelDoc2)SwApp.ActiveDoc;

                // ModelがオープンされPartファイルの場合に使用可能
                if (swDoc1 != null)
                {
                    if (swDoc1.GetType() == (int)swDocumentTypes_e.swDocPART)
                    {// タイプＩＤがパーツ型 if(PART(1))
                        status = 1;
                    }
                }
            }

            return status;
            #endregion
        }

        //図面内で実行 -102
        public int MenuControl_Draw()
        {
            #region 図面上(3)
            // Returns 1 only when no tool is running and the active document is a drawing.
            int status = 0;

            // 機能の起動フラグが立っていない場合実行
            if (runningFunction == false)
            {
                CultureSet.SetCurrentCulture();

                ModelDoc2 swDoc = (ModelDoc2)SwApp.ActiveDoc;
                if (swDoc != null)
                {
                    if (swDoc.GetType() == (int)swDocumentTypes_e.swDocDRAWING)
                    { //タイプＩＤが図面型 if(DRAWING(3))
                        status = 1;
                    }
                }
            }

            return status;
            #endregion
        }

        /// <summary>
        /// アセンブリ上で実行かつModelDocが開いているとき実行 -103
        /// </summary>
        /// <returns></returns>
        public int MenuControl_Assy()
        {
            #region Assy上(4)
            // Returns 1 only when no tool is running and the active document is an assembly.
            int status = 0;

            //機能の起動フラグが立っていない場合実行
            if (runningFunction == false)
            {
                CultureSet.SetCurrentCulture();

                ModelDoc2 swDoc = (ModelDoc2)SwApp.ActiveDoc;
                if (swDoc != null)
                {
                    if (swDoc.GetType() == (int)swDocumentTypes_e.swDocASSEMBLY)
                    { //タイプＩＤがASSEMBLYの場合 if(ASSEMBLY(2))
                        status = 1;
                    }
                }
            }

            return status;
            #endregion
        }

        //アセンブリ、パーツで実行 -104
        public int MenuControl_PartAssy()
        {
            #region Part or Assy(5)
            // Returns 1 when no tool is running and the active document is a part or an assembly;
            // a drawing or no document gives 0.
            int status = 0;

            //機能の起動フラグが立っていない場合実行
            if (runningFunction == false)
            {
                CultureSet.SetCurrentCulture();

                ModelDoc2 swDoc = (ModelDoc2)SwApp.ActiveDoc;
                if (swDoc != null)
                {
                    if (swDoc.GetType() == (int)swDocumentTypes_e.swDocPART || swDoc.GetType() == (int)swDocumentTypes_e.swDocASSEMBLY)
                    {// Part or ASSEMBLY文書の場合、アクティブ
                        status = 1;
                    }
                }
            }

            return status;
            #endregion
        }

        //アセンブリ、パーツ、図面    1 or 2 or 3
        public int MenuControl_PartAssyDraw()
        {
            #region Part or Assy or 図面(9)
            // Returns 1 when no tool is running and any part, assembly or drawing is active; no
            // document gives 0.
            int status = 0;

            //機能の起動フラグが立っていない場合実行
            if (runningFunction == false)
            {
                CultureSet.SetCurrentCulture();

                ModelDoc2 swDoc = (ModelDoc2)SwApp.ActiveDoc;
                if (swDoc != null)
                {
                    if (swDoc.GetType() == (int)swDocumentTypes_e.swDocPART || swDoc.GetType() == (int)swDocumentTypes_e.swDocASSEMBLY || swDoc.GetType() == (int)swDocumentTypes_e.swDocDRAWING)
                    {
                        status = 1;// Part or ASSEMBLY or 図面文書の場合、アクティブ
                    }
                }
            }

            return status;
            #endregion
        }

        //Part、Assy、何も開いていないとき
        public int MenuControl_PartAssyNone()
        {
            #region Part or Assy or 開いていない(6)
            // Returns 1 when no tool is running and either no document is active or the active
            // document is a part or an assembly; an active drawing gives 0.
            int status = 0;

            //機能の起動フラグが立っていない場合実行
            if (runningFunction == false)
            {
                CultureSet.SetCurrentCulture();

                ModelDoc2 swDoc = (ModelDoc2)SwApp.ActiveDoc;
                if (swDoc == null)
                {
                    status = 1;
                }
                else
                {
                    if (swDoc.GetType() == (int)swDocumentTypes_e.swDocPART || swDoc.GetType() == (int)swDocumentTypes_e.swDocASSEMBLY)
                    {// Part or ASSEMBLY文書の場合、アクティブ
                        status = 1;
                    }
                }
            }

            return status;
            #endregion
        }

        //アセンブリ、ドキュメントが開いていないとき
        public int MenuControl_AssyNone()
        {
            #region Assy or 開いていない(7)
            // Returns 1 when no tool is running and either no document is active or the active
            // document is an assembly.
            int status = 0;

            //機能の起動フラグが立っていない場合実行
            if (runningFunction == false)
            {
                CultureSet.SetCurrentCulture();

                ModelDoc2 swDoc = (ModelDoc2)SwApp.ActiveDoc;
                if (swDoc == null)
                {
                    status = 1;
                }
                else
                {
                    if (swDoc.GetType() == (int)swDocumentTypes_e.swDocASSEMBLY)
                    {// ASSEMBLY文書の場合、アクティブ
                        status = 1;
                    }
                }
            }

            return status;
            #endregion
        }
        #endregion

        #region 諸クライアントソフトチェック
        //諸クライアント
        public int MenuControl_PDM()
        {
            #region PDMがインストールされていることが条件
            // Returns 1 when no tool is running, one of the two PDM keys opens read-only from
            // HKLM, a document is active, and the key has a value named Location. The local swDoc2
            // hides the field of the same name.
            int status = 0;

            //機能の起動フラグが立っていない場合実行
            if (runningFunction == false)
            {
                CultureSet.SetCurrentCulture();

                //レジストリを直接開く
                Microsoft.Win32.RegistryKey PDMSettingKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(REG_KEY_NAME_PDM0708, false);
                if (PDMSettingKey == null)
                {
                    PDMSettingKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(REG_KEY_NAME_PDM09, false);
                }

                // PDMのインストールチェック
                ModelDoc2 swDoc2 = (ModelDoc2)SwApp.ActiveDoc;
                if (PDMSettingKey != null && swDoc2 != null)
                {
                    // Only a value named exactly "Location" sets status to 1; other value names
                    // leave it at 0.
                    string[] valueName = PDMSettingKey.GetValueNames();
                    foreach (string regKey in valueName)
                    {// レジストリ項目部分をLOCATIONで検索
                        if (regKey == "Location")
                        {// Locationが存在アクティブ
                            status = 1;
                        }
                    }
                }
            }
            return status;
            #endregion
        }

        //PDMがインストールされ、ドキュメントが開いていないとき
        public int MenuControl_PDMNone()
        {
            #region クライアント起動自動チェックイン
            // Returns 1 when no tool is running, a PDM key with a Location value exists, and
            // either no document is active or the active document's type is swDocNONE.
            // DisconnectFromSW uses this result to decide whether to run the automatic search.
            int status = 0;

            if (runningFunction == false)
            {
                CultureSet.SetCurrentCulture();

                //レジストリを直接開く
                Microsoft.Win32.RegistryKey PDMSettingKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(REG_KEY_NAME_PDM0708, false);
                if (PDMSettingKey == null)
                {
                    PDMSettingKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(REG_KEY_NAME_PDM09, false);
                }

                if (PDMSettingKey != null)
                {
                    ModelDoc2 swDoc = (ModelDoc2)SwApp.ActiveDoc;
                    if (swDoc != null)
                    {
                        if (swDoc.GetType() == (int)swDocumentTypes_e.swDocNONE)
                        {// 文書種別が未定義の場合、アクティブ
                            string[] valueName = PDMSettingKey.GetValueNames();
                            foreach (string regKey in valueName)
                            {
                                if (regKey == "Location")
                                {
                                    status = 1;
                                }
                            }
                        }
                    }
                    else
                    {//ドキュメント未起動時
                        // With no document active, only the Location value decides the result.
                        string[] valueName = PDMSettingKey.GetValueNames();
                        foreach (string regKey in valueName)
                        {
                            if (regKey == "Location")
                            {
                                status = 1;
                            }
                        }
                    }
                }
            }
            return status;
            #endregion
        }
        #endregion
    }
}
