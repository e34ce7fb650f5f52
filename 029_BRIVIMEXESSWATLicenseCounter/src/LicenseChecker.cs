/*
 * Decides whether the application may run by looking for one of four license files under a base
 * folder and validating only the first one found, in a fixed order. Encrypted XML keys are
 * decrypted into a DataSet, and their rows are matched against the hashed serial number read from
 * the registry, the hashed machine GUID, the installed version list or the network adapters' MAC
 * addresses. Validate stores the outcome in isLicensed, isTrialLicense, the licensed dates and the
 * function allow list, so it must run before the properties or IsAllow are read. Most rejections
 * are reported through message dialogs and leave isLicensed false. Separate static helpers test
 * the installed Excel build through the registry.
 */
using BRIVIMEX.ES.SWAT.Common;
using Message = BRIVIMEX.ES.SWAT.Common.Message;
using BRIVIMEX.ES.SWAT.License;
using BRIVIMEX.ES.SWAT.LicenseCounter.Properties;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace BRIVIMEX.ES.SWAT.LicenseCounter
{
  partial class LicenseChecker
  {
    private const string LICENSE_FILE_NAME = "License.txt";
    private const string TEMPORARY_LICENSE_FILE_NAME = "TemporaryLicense.txt";
    private const string TRIAL_LICENSE_FILE_NAME = "TrialLicense.txt";
    private const string SERIAL_REG_SUBKEY_NAME = @"SOFTWARE\SolidWorks\Security";
    private const string SERIAL_REG_KEY_NAME = "Serial Number";
    private const string SERIAL_REG_SUBKEY_NAME2 = @"SOFTWARE\SolidWorks\Licenses\Serial Numbers";
    private const string SERIAL_REG_KEY_NAME2 = "SolidWorks";
    private const string SERIAL_REG_SUBKEY_NAME3 = @"SOFTWARE\Wow6432Node\SolidWorks\Licenses\Serial Numbers";
    private const string SERIAL_REG_KEY_NAME3 = "SolidNetWork License";
    /// <summary>
    /// Grace period after LicensedTo during which a License.txt key is still accepted: an end date
    /// 59 days ago passes, one 61 days ago fails.
    /// </summary>
    private const int MARGIN_DAYS = 60;
    private static string NOT_LICENSED_MESSAGE = Resources.MSG_005;
    private const string SWAT_LICENSE_FILE_NAME = "SWATLicense.txt";

    /**********************************************************************************/
    // 変数の定義
    /**********************************************************************************/
    private bool isLicensed;
    /// <summary>
    /// Set to true by the trial branch and reset to false when a License.txt or SWATLicense.txt key
    /// is accepted; it is read by the trial check at the end of Validate.
    /// </summary>
    private bool isTrialLicense;
    /// <summary>
    /// Folder that holds the license files; every file path is built as this folder plus a
    /// backslash plus the file name.
    /// </summary>
    private string basePath = "";
    /// <summary>
    /// Holds "yyyy/MM/dd" text after a License.txt key is accepted and the trial's yyyy/MM/dd text
    /// after a trial passes; a SWATLicense.txt acceptance leaves it empty.
    /// </summary>
    private string licensedFrom = "";
    private string licensedTo = "";
    /// <summary>
    /// Null until a six-column License.txt row with enabled function restrictions is accepted;
    /// while it is null IsAllow permits every function.
    /// </summary>
    private Dictionary<string, FunctionItem> allowFuncDic;

    /**********************************************************************************/
    // コンストラクタ
    /**********************************************************************************/
    public LicenseChecker(string _basePath)
    {
      basePath = _basePath;
      NOT_LICENSED_MESSAGE = Resources.MSG_005;
    }

    /**********************************************************************************/
    // ライセンス認証を行う
    /**********************************************************************************/
    public void Validate()
    {
      // Trial dates are gathered in these locals and copied to the fields only after the trial
      // check at the end of the method passes.
      string licenseFrom = "";
      string licenseTo = "";

      // If none of the four files exists, the user is told and nothing is validated, so isLicensed
      // stays false.
      if (File.Exists(basePath + "\\" + LICENSE_FILE_NAME) == false &&
        File.Exists(basePath + "\\" + TEMPORARY_LICENSE_FILE_NAME) == false &&
        File.Exists(basePath + "\\" + TRIAL_LICENSE_FILE_NAME) == false &&
        File.Exists(basePath + "\\" + SWAT_LICENSE_FILE_NAME) == false)
      {
        Message.ShowErrorMessage(Program.APP_NAME, NOT_LICENSED_MESSAGE + Environment.NewLine + Resources.MSG_006);
        return;
      }

      // The else-if chain sets the order of precedence: License.txt, then TrialLicense.txt, then
      // TemporaryLicense.txt, then SWATLicense.txt.
      if (File.Exists(basePath + "\\" + LICENSE_FILE_NAME))
      {
        string licenseXml = GetLicenseXML(basePath + "\\" + LICENSE_FILE_NAME);

        // 読み込んだ結果 例外が発生した場合や 必要な項目が入っていない場合は
        // ライセンスキーではないか改竄されているのと判断する
        DataTable dt = null;
        DataSet ds = new DataSet();
        StringReader sr = new StringReader(licenseXml);

        try
        {
          // Any read failure, including a DataSet with no tables, is caught and treated as a key
          // that is invalid or tampered with.
          ds.ReadXml(sr, XmlReadMode.InferSchema);
          dt = ds.Tables[0];

        }
        catch
        {
          dt = null;
        }
        finally
        {
          sr.Close();
        }

        // The columns read later are Serial, LicensedFrom and LicensedTo, plus Machines, Version
        // and Functions in the six-column form; a table with any other column count is rejected.
        if (dt == null ||
          (dt.Columns.Count != 3 && dt.Columns.Count != 6))
        {
          // On a fresh instance isLicensed is false, so this shows the error and returns; the same
          // guard recurs in the other rejection branches.
          if (!isLicensed)
          {
            Message.ShowErrorMessage(Program.APP_NAME, NOT_LICENSED_MESSAGE + Environment.NewLine + Resources.MSG_007);
            return;
          }

        }
        else
        {
          DataRow[] drs = null;
          // The six-column form is matched by machine GUID or serial and then checked for version
          // and function rights; the three-column form is matched by hashed serial only.
          if (dt.Columns.Count == 6)
          {
            drs = CheckMachineAndVersion(dt);
          }
          else
          {
            drs = CheckSerial(dt);
          }

          // Null means the helper has already shown its own error, so Validate returns without a
          // second message.
          if (drs == null)
          {
            return;
          }
          // Only the first matching row is used, and its date text is parsed with DateTime.Parse
          // under the current culture.
          DateTime licenseFromAsDate = DateTime.Parse((string)drs[0]["LicensedFrom"]);
          DateTime licenseToAsDate = DateTime.Parse((string)drs[0]["LicensedTo"]);
          if (licenseToAsDate.AddDays(MARGIN_DAYS).Date < DateTime.Now.Date)
          {
            if (!isLicensed)
            {
              Message.ShowErrorMessage(Program.APP_NAME, NOT_LICENSED_MESSAGE + Environment.NewLine + Resources.MSG_009);
              return;
            }

          }
          else
          {
            isLicensed = true;
            isTrialLicense = false;
            licensedFrom = licenseFromAsDate.ToString("yyyy/MM/dd");
            licensedTo = licenseToAsDate.ToString("yyyy/MM/dd");

            LicenseInfomation li = new LicenseInfomation();
            // This branch is the grace period after the end date. Because the end date has already
            // passed, the five-days-before test holds as well, so the dialog is always shown here
            // with IsShowSelectable set to false.
            if (licenseToAsDate < DateTime.Now.Date)
            {
              if (li.ShowInformation || licenseToAsDate.AddDays(-5).Date <= DateTime.Now.Date)
              {
                if (licenseToAsDate.AddDays(-5).Date <= DateTime.Now.Date)
                {
                  li.IsShowSelectable = false;
                }
                li.ShowDialog();
              }
            }
            else
            {
              // While the key is still within its term, the stored display setting is reset to
              // Show on each run.
              li.SetShowInformation2Registry(LicenseInfomation.DispalySetting.Show);
            }
          }
        }

      }
      else if (File.Exists(basePath + @"\" + TRIAL_LICENSE_FILE_NAME))
      {
        // The file is marked as a trial before it is checked, so a failed trial check falls
        // through to the error at the end of Validate.
        isTrialLicense = true;

        if (IsTrialLicensed(basePath + "\\" + TRIAL_LICENSE_FILE_NAME))
        {
          isLicensed = true;
          // Both readers reopen the file. A file with fewer than two lines, or with lines shorter
          // than ten characters, makes them throw, and the exception leaves Validate.
          licenseFrom = FromTrialLicense(basePath + "\\" + TRIAL_LICENSE_FILE_NAME);
          licenseTo = ToTrialLicense(basePath + "\\" + TRIAL_LICENSE_FILE_NAME);
        }

      }
      else if (File.Exists(basePath + "\\" + TEMPORARY_LICENSE_FILE_NAME))
      {
        // A temporary license never grants use. The user may only save the hashed machine GUID to
        // a file named after its first six characters, and Validate returns unlicensed either way.
        if (Message.ShowYesNoMessage(Program.APP_NAME, NOT_LICENSED_MESSAGE + Environment.NewLine + Resources.MSG_037 + Environment.NewLine + Resources.MSG_038) == System.Windows.Forms.DialogResult.Yes)
        {
          SaveFileDialog sfd = new SaveFileDialog();
          string machineGuid = Hash.GenerateString(MachineGuid.Retrieve());
          sfd.FileName = string.Format("MachineID_{0}.txt", machineGuid.Substring(0, 6));
          sfd.Filter = Resources.MACHINE_GUID_FILE_FILTER;
          sfd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
          if (sfd.ShowDialog() == DialogResult.OK)
          {
            using (StreamWriter sw = new StreamWriter(sfd.FileName))
            {
              sw.WriteLine(machineGuid);
            }
          }
        }
        return;
      }
      else if (File.Exists(basePath + "\\" + SWAT_LICENSE_FILE_NAME))
      {
        string licenseXml = GetLicenseXML(basePath + "\\" + SWAT_LICENSE_FILE_NAME);

        DataTable dt = null;
        DataSet ds = new DataSet();
        StringReader sr = new StringReader(licenseXml);

        try
        {
          // This is the same decrypt-and-infer step as for License.txt, but here the table must
          // have exactly two columns, read below as Serial and MacAddress.
          ds.ReadXml(sr, XmlReadMode.InferSchema);
          dt = ds.Tables[0];

        }
        catch
        {
          dt = null;
        }
        finally
        {
          sr.Close();
        }

        if (dt == null || 
          (dt.Columns.Count != 2))
        {
          if (!isLicensed)
          {
            Message.ShowErrorMessage(Program.APP_NAME, NOT_LICENSED_MESSAGE + Environment.NewLine + Resources.MSG_007);
            return;
          }

        }
        else
        {
          string serial = Hash.GenerateString(GetSerialNo());
          // The hashed serial is embedded in a DataTable.Select filter expression, and an empty
          // result means no row was issued for this serial.
          DataRow[] drs = dt.Select("Serial = '" + serial + "'");

          if (drs.Length == 0)
          {
            if (!isLicensed)
            {
              Message.ShowErrorMessage(Program.APP_NAME, NOT_LICENSED_MESSAGE + Environment.NewLine + Resources.MSG_008);
              return;
            }
          }
          else
          {
            // Dashes are removed because PhysicalAddress.ToString yields hex digits with no
            // separators, so AA-BB-CC-DD-EE-FF matches AABBCCDDEEFF; the string comparison is
            // case-sensitive.
            string mac = drs[0]["MacAddress"].ToString().Replace("-", string.Empty);

            bool isSameMac = false;
            NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces();

            // A match on any adapter is enough, whatever its type or state.
            foreach (NetworkInterface nic in nics)
            {

              PhysicalAddress address = nic.GetPhysicalAddress();

              if (mac == address.ToString())
              {

                isSameMac = true;
                break;
              }
            }

            if (isSameMac) {
              isLicensed = true;
              isTrialLicense = false;
            }
            else
            {
              Message.ShowErrorMessage(Program.APP_NAME, Resources.MSG_033 + NOT_LICENSED_MESSAGE);
              return;
            }
          }
        }
      }

      // On a fresh instance, only the trial branch reaches this point with isTrialLicense set: a
      // failed trial is reported here, and a passed one publishes its dates.
      if (isTrialLicense)
      {
        if (isLicensed)
        {
          licensedFrom = licenseFrom;
          licensedTo = licenseTo;
        }
        else
        {
          Message.ShowErrorMessage(Program.APP_NAME, NOT_LICENSED_MESSAGE + Environment.NewLine + Resources.MSG_010);
          return;
        }
      }
    }

    /**********************************************************************************/
    // ライセンスキーのXMLを取得する
    /**********************************************************************************/
    private string GetLicenseXML(string filePath)
    {
      // ファイルから読み込む
      byte[] b;
      // The whole file is read into a buffer sized to its length, and Cipher.Decrypt turns those
      // bytes into the license XML text; a missing file throws FileNotFoundException.
      using (System.IO.FileStream fs = new System.IO.FileStream(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
      {
        b = new byte[fs.Length];
        fs.Read(b, 0, b.Length);
        fs.Close();
      }

      // ライセンスを解読
      Cipher ci = new Cipher();
      return ci.Decrypt(b);
    }

    /**********************************************************************************/
    // SWのシリアルNo取得
    /**********************************************************************************/
    private string GetSerialNo()
    {
      // Returns an empty string when none of the three registry keys exists, and callers hash
      // whatever is returned.
      string serialNo = "";

      #region SW2007(X64,X86共通75F5C2000002), SW2008(X64,X86共通, SP1以前)

      // The keys are tried in order and the first one that opens wins, even if it lacks the value,
      // in which case the "" default is returned.
      RegistryKey keyRootClsid = Registry.LocalMachine.OpenSubKey(SERIAL_REG_SUBKEY_NAME);

      if (keyRootClsid != null)
      {
        serialNo = (string)keyRootClsid.GetValue(SERIAL_REG_KEY_NAME, "");
        keyRootClsid.Close();
      }

      #endregion SW2007(X64,X86共通75F5C2000002), SW2008(X64,X86共通, SP1以前)

      #region SW2008_SP1_X64,SW2008_SP1_X86,SW2008_SP2_X64,SW2008_SP2_X86 シリアル番号

      // SW2008_SP1_X64以降
      else
      {
        keyRootClsid = Registry.LocalMachine.OpenSubKey(SERIAL_REG_SUBKEY_NAME2);
        if (keyRootClsid != null)
        {
          serialNo = (string)keyRootClsid.GetValue(SERIAL_REG_KEY_NAME2, "");
          // Values from the second and third keys are cut to their first 19 characters, so a
          // license row must carry the hash of that prefix.
          if (serialNo.Length > 19)
          {
            serialNo = serialNo.Substring(0, 19); // 余計な文字が入っているので切り捨てる
          }
          keyRootClsid.Close();
        }

        // SW2008_SP1_X86、SW2008_SP2_X64,SW2008_SP2_X86
        else
        {
          keyRootClsid = Registry.LocalMachine.OpenSubKey(SERIAL_REG_SUBKEY_NAME3);
          if (keyRootClsid != null)
          {
            serialNo = (string)keyRootClsid.GetValue(SERIAL_REG_KEY_NAME3, "");
            if (serialNo.Length > 19)
            {
              serialNo = serialNo.Substring(0, 19); // 余計な文字が入っているので切り捨てる
            }
            keyRootClsid.Close();
          }
        }
      }

      #endregion SW2008_SP1_X64,SW2008_SP1_X86,SW2008_SP2_X64,SW2008_SP2_X86 シリアル番号

      return serialNo;
    }

    /**********************************************************************************/
    // トライアルライセンスの開始年月を取得する
    /**********************************************************************************/
    private string FromTrialLicense(string filePath)
    {
      string yyyy = "";
      string mm = "";

      string fromYYYYMM = "";
      using (StreamReader sr = new StreamReader(filePath))
      {
        fromYYYYMM = sr.ReadLine();
        sr.ReadLine();
        sr.Close();
      }

      // Characters 4 to 7 of the first line are taken as the year and characters 8 and 9 as the
      // month, and the day is fixed at 01, giving text such as yyyy/04/01.
      yyyy = fromYYYYMM.Substring(4, 4);
      mm = fromYYYYMM.Substring(8, 2);

      return yyyy + @"/" + mm + @"/" + @"01";
    }

    /**********************************************************************************/
    // トライアルライセンスの終了年月を取得する
    /**********************************************************************************/
    private string ToTrialLicense(string filePath)
    {
      string yyyy = "";
      string mm = "";

      string toYYYYMM = "";
      using (StreamReader sr = new StreamReader(filePath))
      {
        sr.ReadLine();
        toYYYYMM = sr.ReadLine();
        sr.Close();
      }

      // The second line has the same layout, but the day is the last day of the month: month 04
      // gives yyyy/04/30. A non-numeric year or month makes int.Parse throw.
      yyyy = toYYYYMM.Substring(4, 4);
      mm = toYYYYMM.Substring(8, 2);

      return yyyy + @"/" + mm + @"/" + (DateTime.DaysInMonth(int.Parse(yyyy), int.Parse(mm)));
    }

    /**********************************************************************************/
    // トライアルライセンスの存在をチェック
    /**********************************************************************************/
    private bool IsTrialLicensed(string filePath)
    {
      bool isFrmLicensed = false;
      bool isToLicensed = false;
      // This local shadows the isLicensed field, so the method only reports a result and changes
      // no instance state.
      bool isLicensed = false;

      string frmYYYYMM = "";
      string toYYYYMM = "";

      using (StreamReader sr = new StreamReader(filePath))
      {
        frmYYYYMM = sr.ReadLine();
        toYYYYMM = sr.ReadLine();
        sr.Close();
      }

      // Both checks receive the raw first and second lines, and both must pass.
      TrialLicense trialLicence = new TrialLicense();
      isFrmLicensed = trialLicence.IsFrmLicensed(frmYYYYMM);
      isToLicensed = trialLicence.IsToLicensed(toYYYYMM);
      if ((isFrmLicensed & isToLicensed) == true)
      {
        isLicensed = true;
      }
      return isLicensed;
    }

    /**********************************************************************************/
    // ライセンスの開始日を取得する
    /**********************************************************************************/
    public string LicensedFrom
    {
      get
      {
        return licensedFrom;
      }
    }

    /**********************************************************************************/
    // ライセンスの終了日を取得する
    /**********************************************************************************/
    public string LicensedTo
    {
      get
      {
        return licensedTo;
      }
    }

    /**********************************************************************************/
    // ライセンスの認証状態を取得する
    /**********************************************************************************/
    public bool IsLicensed
    {
      get
      {
        // Stays false until Validate accepts one of the license files.
        return isLicensed;
      }
    }

    /**********************************************************************************/
    // ライセンス本体のチェック(Trialチェック)
    /**********************************************************************************/
    public bool IsTrialLicense
    {
      get
      {
        return isTrialLicense;
      }
    }

    #region Excel Version Check

    /**********************************************************************************/
    // Excel 2003 SP3以上がインストールされているかをチェックする
    /**********************************************************************************/
    public static bool IsInstalledExcel2003SP3()
    {
      // Reads the InstallRoot Path value for this Office version from the native view and then the
      // Wow6432Node view of HKLM. Excel.exe is appended directly, so the stored path must end with
      // a separator, and the check passes if the file's build part is at least the threshold
      // below.
      bool bRet = false;
      string basePath = @"Software\Microsoft\Office\11.0\Excel\InstallRoot";
      string basePathX64 = @"Software\Wow6432Node\Microsoft\Office\11.0\Excel\InstallRoot";
      string rootPath = "Path";
      string fileName = @"Excel.exe";
      int sp3Version = 8169;

      // Office 32bit
      RegistryKey keyRoot = Registry.LocalMachine.OpenSubKey(basePath, false);
      if (keyRoot != null)
      {
        string installPath = (string)keyRoot.GetValue(rootPath);
        if (System.IO.File.Exists(installPath + fileName))
        {
          FileVersionInfo fileVersion = FileVersionInfo.GetVersionInfo(installPath + fileName);
          if (fileVersion != null)
          {
            if (fileVersion.FileBuildPart >= sp3Version)
            {
              bRet = true;
            }
          }
        }
        keyRoot.Close();
      }

      // The second registry view is consulted only when the first gave no passing build.
      if (bRet == false)
      {
        keyRoot = Registry.LocalMachine.OpenSubKey(basePathX64, false);
        if (keyRoot != null)
        {
          string installPath = (string)keyRoot.GetValue(rootPath);
          if (System.IO.File.Exists(installPath + fileName))
          {
            FileVersionInfo fileVersion = FileVersionInfo.GetVersionInfo(installPath + fileName);
            if (fileVersion != null)
            {
              if (fileVersion.FileBuildPart >= sp3Version)
              {
                bRet = true;
              }
            }
          }
          keyRoot.Close();
        }
      }
      return bRet;
    }

    /**********************************************************************************/
    // Excel 2007 SP2以上がインストールされているかをチェックする
    /**********************************************************************************/
    public static bool IsInstalledExcel2007SP2()
    {
      // This is the same two-view test as the 2003 check, against the 12.0 key and its own build
      // threshold.
      bool bRet = false;
      string basePath = @"Software\Microsoft\Office\12.0\Excel\InstallRoot";
      string basePathX64 = @"Software\Wow6432Node\Microsoft\Office\12.0\Excel\InstallRoot";
      string rootPath = "Path";
      string fileName = @"Excel.exe";
      int sp2Version = 6425;

      // Office 32bit
      RegistryKey keyRoot = Registry.LocalMachine.OpenSubKey(basePath, false);
      if (keyRoot != null)
      {
        string installPath = (string)keyRoot.GetValue(rootPath);
        if (System.IO.File.Exists(installPath + fileName))
        {
          FileVersionInfo fileVersion = FileVersionInfo.GetVersionInfo(installPath + fileName);
          if (fileVersion != null)
          {
            if (fileVersion.FileBuildPart >= sp2Version)
            {
              bRet = true;
            }
          }
        }
        keyRoot.Close();
      }

      if (bRet == false)
      {
        keyRoot = Registry.LocalMachine.OpenSubKey(basePathX64, false);
        if (keyRoot != null)
        {
          string installPath = (string)keyRoot.GetValue(rootPath);
          if (System.IO.File.Exists(installPath + fileName))
          {
            FileVersionInfo fileVersion = FileVersionInfo.GetVersionInfo(installPath + fileName);
            if (fileVersion != null)
            {
              if (fileVersion.FileBuildPart >= sp2Version)
              {
                bRet = true;
              }
            }
          }
          keyRoot.Close();
        }
      }
      return bRet;
    }

    /**********************************************************************************/
    // Excel 2010 SP1以上がインストールされているかをチェックする
    /**********************************************************************************/
    public static bool IsInstalledExcel2010SP1()
    {
      // This is the same two-view test, against the 14.0 key and its own build threshold.
      bool bRet = false;
      string basePath = @"Software\Microsoft\Office\14.0\Excel\InstallRoot";
      string basePathX64 = @"Software\Wow6432Node\Microsoft\Office\14.0\Excel\InstallRoot";
      string rootPath = "Path";
      string fileName = @"Excel.exe";
      int sp1Version = 6024;

      // Office 32bit
      RegistryKey keyRoot = Registry.LocalMachine.OpenSubKey(basePath, false);
      if (keyRoot != null)
      {
        string installPath = (string)keyRoot.GetValue(rootPath);
        if (System.IO.File.Exists(installPath + fileName))
        {
          FileVersionInfo fileVersion = FileVersionInfo.GetVersionInfo(installPath + fileName);
          if (fileVersion != null)
          {
            if (fileVersion.FileBuildPart >= sp1Version)
            {
              bRet = true;
            }
          }
        }
        keyRoot.Close();
      }

      if (bRet == false)
      {
        keyRoot = Registry.LocalMachine.OpenSubKey(basePathX64, false);
        if (keyRoot != null)
        {
          string installPath = (string)keyRoot.GetValue(rootPath);
          if (System.IO.File.Exists(installPath + fileName))
          {
            FileVersionInfo fileVersion = FileVersionInfo.GetVersionInfo(installPath + fileName);

            if (fileVersion != null)
            {
              if (fileVersion.FileBuildPart >= sp1Version)
              {
                bRet = true;
              }
            }
          }

          keyRoot.Close();
        }
      }
      return bRet;
    }

    /**********************************************************************************/
    // Excel 2013 SP1以上がインストールされているかをチェックする
    /**********************************************************************************/
    public static bool IsInstalledExcel2013SP1()
    {
      // This is the same two-view test, against the 15.0 key and its own build threshold.
      bool bRet = false;
      string basePath = @"Software\Microsoft\Office\15.0\Excel\InstallRoot";
      string basePathX64 = @"Software\Wow6432Node\Microsoft\Office\15.0\Excel\InstallRoot";
      string rootPath = "Path";
      string fileName = @"Excel.exe";
      int sp1Version = 4569;

      // Office 32bit
      RegistryKey keyRoot = Registry.LocalMachine.OpenSubKey(basePath, false);
      if (keyRoot != null)
      {
        string installPath = (string)keyRoot.GetValue(rootPath);
        if (System.IO.File.Exists(installPath + fileName))
        {
          FileVersionInfo fileVersion = FileVersionInfo.GetVersionInfo(installPath + fileName);
          if (fileVersion != null)
          {
            if (fileVersion.FileBuildPart >= sp1Version)
            {
              bRet = true;
            }
          }
        }
        keyRoot.Close();
      }

      if (bRet == false)
      {
        keyRoot = Registry.LocalMachine.OpenSubKey(basePathX64, false);
        if (keyRoot != null)
        {
          string installPath = (string)keyRoot.GetValue(rootPath);
          if (System.IO.File.Exists(installPath + fileName))
          {
            FileVersionInfo fileVersion = FileVersionInfo.GetVersionInfo(installPath + fileName);

            if (fileVersion != null)
            {
              if (fileVersion.FileBuildPart >= sp1Version)
              {
                bRet = true;
              }
            }
          }

          keyRoot.Close();
        }
      }
      return bRet;
    }

    /**********************************************************************************/
    // Excel 2016 SP1以上がインストールされているかをチェックする
    /**********************************************************************************/
    public static bool IsInstalledExcel2016SP1()
    {
      // This is the same two-view test, against the 16.0 key and its own build threshold.
      bool bRet = false;
      string basePath = @"Software\Microsoft\Office\16.0\Excel\InstallRoot";
      string basePathX64 = @"Software\Wow6432Node\Microsoft\Office\16.0\Excel\InstallRoot";
      string rootPath = "Path";
      string fileName = @"Excel.exe";
      int sp1Version = 4266;

      // Office 32bit
      RegistryKey keyRoot = Registry.LocalMachine.OpenSubKey(basePath, false);
      if (keyRoot != null)
      {
        string installPath = (string)keyRoot.GetValue(rootPath);
        if (System.IO.File.Exists(installPath + fileName))
        {
          FileVersionInfo fileVersion = FileVersionInfo.GetVersionInfo(installPath + fileName);
          if (fileVersion != null)
          {
            if (fileVersion.FileBuildPart >= sp1Version)
            {
              bRet = true;
            }
          }
        }
        keyRoot.Close();
      }

      if (bRet == false)
      {
        keyRoot = Registry.LocalMachine.OpenSubKey(basePathX64, false);
        if (keyRoot != null)
        {
          string installPath = (string)keyRoot.GetValue(rootPath);
          if (System.IO.File.Exists(installPath + fileName))
          {
            FileVersionInfo fileVersion = FileVersionInfo.GetVersionInfo(installPath + fileName);

            if (fileVersion != null)
            {
              if (fileVersion.FileBuildPart >= sp1Version)
              {
                bRet = true;
              }
            }
          }

          keyRoot.Close();
        }
      }
      return bRet;
    }
    #endregion Excel Version Check

    private DataRow[] CheckSerial(DataTable dt)
    {
      // Returns null, after showing the error, only when nothing matches on an unlicensed
      // instance; otherwise the match array is returned as it is.
      string serial = Hash.GenerateString(GetSerialNo());
      DataRow[] drs = dt.Select("Serial = '" + serial + "'");

      if (drs.Length == 0 && !isLicensed)
      {
        Message.ShowErrorMessage(Program.APP_NAME, NOT_LICENSED_MESSAGE + Environment.NewLine + Resources.MSG_008);
        return null;
      }
      return drs;
    }

    private DataRow[] CheckMachineAndVersion(DataTable dt)
    {
      // Holds the first row that applies to this machine, with rows scanned in table order.
      DataRow target = null;

      string target_serial = Hash.GenerateString(GetSerialNo());
      string target_machineGuid = Hash.GenerateString(MachineGuid.Retrieve());
      bool isMachineRestrictionsEnabled = false;
      foreach (DataRow row in dt.Rows)
      {
        // A row with machine restrictions enabled is matched only by machine GUID and its serial
        // is ignored; a row without them is matched by hashed serial.
        MachineRestrictions restrictions = MachineRestrictions.FromXml((string)row["Machines"]);
        if (restrictions.Enable)
        {
          isMachineRestrictionsEnabled = true;
          if (!restrictions.Items.Contains(target_machineGuid))
          {
            continue;
          }
          target = row;
          break;
        }
        if ((string)row["Serial"] == target_serial)
        {
          target = row;
          break;
        }
      }

      if (target == null)
      {
        // If any row restricted machines, the user is offered the machine GUID export, as with
        // TemporaryLicense.txt; otherwise the serial-mismatch error is shown. Either way the
        // result is null.
        if (isMachineRestrictionsEnabled)
        {
          if (Message.ShowYesNoMessage(Program.APP_NAME, NOT_LICENSED_MESSAGE + Environment.NewLine + Resources.MSG_037 + Environment.NewLine + Resources.MSG_038) == System.Windows.Forms.DialogResult.Yes)
          {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.FileName = string.Format("MachineID_{0}.txt", target_machineGuid.Substring(0, 6));
            sfd.Filter = Resources.MACHINE_GUID_FILE_FILTER;
            sfd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            if (sfd.ShowDialog() == DialogResult.OK)
            {
              using (StreamWriter sw = new StreamWriter(sfd.FileName))
              {
                sw.WriteLine(target_machineGuid);
              }
            }
          }
        }
        else
        {
          Message.ShowErrorMessage(Program.APP_NAME, NOT_LICENSED_MESSAGE + Environment.NewLine + Resources.MSG_008);
        }
        return null;
      }

      // Versions are compared by the part before the first dot: a row Version of "25.3.0" accepts
      // an installed "25.1" but not "26.0".
      string targetVersion = (string)target["Version"];
      string[] versions = SwVersion.Retrieve();
      bool isCurrentVersion = false;
      foreach (string version in versions)
      {
        if (GetMajorPart(targetVersion) == GetMajorPart(version))
        {
          isCurrentVersion = true;
          break;
        }
      }
      if (!isCurrentVersion)
      {
        Message.ShowErrorMessage(Program.APP_NAME, NOT_LICENSED_MESSAGE + Environment.NewLine + Resources.MSG_034 + Environment.NewLine + Resources.MSG_035 + string.Join(", ", versions));
        return null;
      }
      // Function rights are recorded only when the fragment's restriction is enabled; otherwise
      // allowFuncDic keeps its previous value, which is null on a fresh instance.
      string functions = target["Functions"].ToString();
      if (FunctionRestrictions.ToEnable(functions))
      {
        this.allowFuncDic = FunctionRestrictions.ToDictionary(functions);
      }

      // A list that allows no entry of type LicenseCounter rejects the row, even though machine or
      // serial and version matched.
      if (!CheckAllowCount(allowFuncDic))
      {
        return null;
      }

      // Wrapped in an array so that Validate can treat both key forms alike through drs[0].
      return new DataRow[] { target };
    }

    public bool IsAllow(string funcName)
    {
      // With no recorded list every function is allowed; with a list, a function must be listed
      // with Allow true, so unlisted names are refused.
      if (allowFuncDic == null)
      {
        return true;
      }

      if (allowFuncDic.ContainsKey(funcName) && allowFuncDic[funcName].Allow)
      {
        return true;
      }

      return false;
    }

    private bool CheckAllowCount(Dictionary<string, FunctionItem> dic)
    {
      if (dic == null)
      {
        return true;
      }

      // Counts entries that are both allowed and of type LicenseCounter; a count of zero shows the
      // error and fails, while a null dictionary passes.
      int allowCount = 0;
      foreach (FunctionItem item in dic.Values)
      {
        if (item.Allow && item.Type == FuncType.LicenseCounter)
        {
          allowCount++;
        }
      }

      if (allowCount <= 0)
      {
        Message.ShowErrorMessage(Program.APP_NAME, NOT_LICENSED_MESSAGE + Environment.NewLine + Resources.MSG_036);
        return false;
      }

      return true;
    }

    private string GetMajorPart(string revisionNumber)
    {
      // Null or empty input gives an empty string, so two missing versions compare equal. "10.2.1"
      // gives "10", and a string without dots is returned whole.
      if (string.IsNullOrEmpty(revisionNumber))
      {
        return string.Empty;
      }

      string[] splitVersions = revisionNumber.Split('.');

      if (splitVersions.Length == 0)
      {
        return string.Empty;
      }

      return splitVersions[0];
    }
  }
}
