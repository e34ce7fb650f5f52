/*
 * Program entry: sets the culture and application name, shows the terms dialog unless it was
 * accepted before, runs three static install checks, then runs MainForm. If the terms are
 * declined, or all three checks return false, the process ends without showing the main form.
 */
#region using

using System;
using System.Windows.Forms;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using Microsoft.Win32;
using System.Management;
using System.Xml.Serialization;

using BRIVIMEX.ES.SWAT.LicenseCounter.Properties;
using BRIVIMEX.ES.SWAT.Common;
using Message = BRIVIMEX.ES.SWAT.Common.Message;

using BRIVIMEX.ES.SWAT.LicenseCounterCommon;

#endregion

namespace BRIVIMEX.ES.SWAT.LicenseCounter
{
	static class Program
	{
		#region Constant

		public const string REG_KEY_NAME = @"Software\BRIVIMEX\SWAT";
		public const string SUB_KEY_SET = "Settings";
		public const string REG_NAME_APP = "Application";
		public const string SUB_KEY_AGREE = "Agreements";

		#endregion

		#region Member Value

		/// <summary>
		/// The static initializer runs before Main sets the culture, so Main reads the resource
		/// again to pick up the chosen culture.
		/// </summary>
		public static string APP_NAME = Resources.APP_NAME;

		#endregion

		#region AppMain

		[STAThread]
		static void Main()
		{
			// 文化圏の設定
			CultureSet.SetIniCulture();
			
			// アプリケーション名の設定
			APP_NAME = Resources.APP_NAME;

			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			if (AgreementDisp(0))
			{
                // Built from the folder holding the executable; the install checks that follow are
                // static calls.
                LicenseChecker lchkr = new LicenseChecker(
                    Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));

                // インストールチェック
                if (!LicenseChecker.IsInstalledExcel2016SP1() && !LicenseChecker.IsInstalledExcel2013SP1() && !LicenseChecker.IsInstalledExcel2010SP1())
				{
					// Excelアプリケーションの取得に失敗しました。　+ 
					// グラフの作成に必要なConvert tlogDatがインストールされていません。	
					Message.ShowErrorMessage(APP_NAME, Resources.MSG_005 + Environment.NewLine + Resources.MSG_032);
					return;
				}

				// メインフォーム実行
				Application.Run(new MainForm());
			}
		}
		#endregion

		#region ユーザー規約に同意するかチェック

		/// <summary>
		/// Reads HKCU\Software\BRIVIMEX\SWAT\Settings, value "Application" plus AppNo in two digits
		/// ("Application00" for 0). A missing key or value counts as not accepted and shows the
		/// dialog, while any non-zero value skips it.
		/// </summary>
		private static bool AgreementDisp(int AppNo)
		{
			int nValue = 0;

			string REG_KEY = Program.REG_KEY_NAME + "\\" + Program.SUB_KEY_SET;

			Microsoft.Win32.RegistryKey rKey = Registry.CurrentUser.OpenSubKey(REG_KEY, false);

			if (rKey != null)
			{
				string SUB_KEY_VALUE = Program.REG_NAME_APP + AppNo.ToString("00");
				// GetValue returns the default 0 when the value is missing; the cast needs a
				// DWORD, and any other registry type throws.
				nValue = (int)rKey.GetValue(SUB_KEY_VALUE, 0);

				rKey.Close();
			}

			if (nValue == 0)
			{
				AgreementDispMenu AgreeForm = new AgreementDispMenu(AppNo);

				// Any result other than OK falls through to return false, and Main then exits.
				if (AgreeForm.ShowDialog() == DialogResult.OK)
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
	}
}
