extern alias FNL;
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BRIVIMEX.ES.SWAT.Common;
using ClosedXML.Excel;
using Xunit;
using MainForm = FNL::BRIVIMEX.ES.SWAT.LicenseCounter.MainForm;
using frm_SettingLisenceInfo = FNL::BRIVIMEX.ES.SWAT.LicenseCounter.frm_SettingLisenceInfo;

namespace Tests
{
    /// <summary>029 ライセンスカウンター(FNL)</summary>
    public class FnlCounterTests
    {
        /// <summary>プログラムの設定フォルダー(C:\Selnevel IT Solutions\SWAT\LicenseCounterforFNL)</summary>
        private const string MODULE = "/Selnevel IT Solutions/SWAT/LicenseCounterforFNL";
        private static readonly string INI = Path.Combine(MODULE, "FNLManager.ini");

        /// <summary>FlexNet のデバッグログ(2024/1/8 月曜)。cae_* は区切り文字 "_" で "cae" にまとめる</summary>
        private const string LOG =
            "Log file header\n" +
            " 8:00:00 (MLM) TIMESTAMP 1/8/2024\n" +
            " 9:00:00 (MLM) OUT: \"solidworks\" taro@PC01\n" +
            " 9:30:00 (MLM) OUT: \"solidworks\" hanako@PC02\n" +
            "10:15:00 (MLM) DENIED: \"solidworks\" saburo@PC04  (Licensed number of users already reached. (-4,342))\n" +
            "10:30:00 (MLM) IN: \"solidworks\" hanako@PC02\n" +
            "11:00:00 (MLM) IN: \"solidworks\" taro@PC01\n" +
            "13:00:00 (MLM) OUT: \"cae_cwpro\" jiro@PC03\n" +
            "13:00:00 (MLM) OUT: \"other\" jiro@PC03\n" +
            "15:00:00 (MLM) IN: \"cae_cwpro\" jiro@PC03\n" +
            "15:00:00 (MLM) IN: \"other\" jiro@PC03\n";

        static FnlCounterTests()
        {
            // Windows と Excel のインストールの代わり(README の起動手順と同じ)
            Stubs.Windows.Install();
            Stubs.ExcelSetup.Register();
        }

        private static T Find<T>(Control f, string name) where T : Control
        {
            return Dialogs.Find<T>(f, name);
        }

        /// <summary>ライセンス情報設定画面で 1:CAD=solidworks、2:解析=cae(区切り "_") を保存する</summary>
        private static void Settings(Dialogs d, MainForm f)
        {
            d.Form<frm_SettingLisenceInfo>(s =>
            {
                Find<TextBox>(s, "txtLicenseName_1").Text = "CAD";
                Find<TextBox>(s, "txtFeatureName_1").Text = "solidworks";
                Find<TextBox>(s, "txtLicenseName_2").Text = "解析";
                Find<TextBox>(s, "txtFeatureName_2").Text = "cae";
                Find<TextBox>(s, "txtSeparateChar_2").Text = "_";
                Find<Button>(s, "btnOK").PerformClick();
            });
            Find<Button>(f, "btnLisenceInfo").PerformClick();
        }

        /// <summary>ログ・出力先・期間・曜日・時間・単位・区分・ライセンス数を入れる</summary>
        private static string Fill(MainForm f, string dir)
        {
            string log = Path.Combine(dir, "lmgrd.log");
            File.WriteAllText(log, LOG);
            Find<TextBox>(f, "tbxInputPath").Text = log;
            Find<TextBox>(f, "tbxOutputPath").Text = dir;
            Find<DateTimePicker>(f, "startDate").Value = new DateTime(2024, 1, 8);
            Find<DateTimePicker>(f, "EndDate").Value = new DateTime(2024, 1, 8);
            Find<CheckBox>(f, "checkMon").Checked = true;
            Find<ComboBox>(f, "cmbstrH").Text = "8";
            Find<ComboBox>(f, "cmbstrM").Text = "00";
            Find<ComboBox>(f, "cmbendH").Text = "18";
            Find<ComboBox>(f, "cmbendM").Text = "00";
            Find<RadioButton>(f, "rdbDD").Checked = true;
            Find<RadioButton>(f, "radioLogin").Checked = true;
            Find<NumericUpDown>(f, "numLicName_1").Value = 2;
            Find<NumericUpDown>(f, "numLicName_2").Value = 1;
            return log;
        }

        private static string Temp()
        {
            string dir = Path.Combine(Path.GetTempPath(), "swat-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void 起動するとメイン画面を開く()
        {
            bool main = false;
            using (var d = new Dialogs())
            {
                d.Form<MainForm>(f => { main = Find<Button>(f, "btnLisenceInfo").Visible; f.Close(); });
                typeof(MainForm).Assembly.GetType("BRIVIMEX.ES.SWAT.LicenseCounter.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            }
            Assert.True(main);
        }

        [Fact]
        public void ライセンス情報を設定するとiniに保存され次の起動で表示される()
        {
            File.Delete(INI);
            using (var d = new Dialogs())
            using (var f = new MainForm())
            {
                f.Show();
                Settings(d, f);
                Assert.Equal("解析", Find<Label>(f, "lbl_LicenseName_2").Text);
            }
            Assert.Contains("FeatureName_1=solidworks", File.ReadAllText(INI));
            using (var d = new Dialogs())
            using (var f = new MainForm())
            {
                Assert.Equal("CAD", Find<Label>(f, "lbl_LicenseName_1").Text);
                d.Form<frm_SettingLisenceInfo>(s => { Assert.Equal("_", Find<TextBox>(s, "txtSeparateChar_2").Text); s.Close(); });
                Find<Button>(f, "btnLisenceInfo").PerformClick();
            }
        }

        [Fact]
        public void 集計で設定したライセンスのブックとCSVを書く()
        {
            File.Delete(INI);
            string dir = Temp();
            using (var d = new Dialogs())
            using (var f = new MainForm())
            {
                f.Show();
                Settings(d, f);
                Fill(f, dir);
                Find<Button>(f, "btnOK").PerformClick();
                Assert.True(d.Saw("集計が完了しました。"));
            }
            Assert.Single(Directory.GetFiles(dir, "LicenseData_*.csv"));
            using (var wb = new XLWorkbook(Directory.GetFiles(dir, "LicenseCounterFNL_*.xlsx").Single()))
            {
                Assert.Equal(new[] { "使用数", "稼働率", "使用時間", "ランキング", "DENIED" }, wb.Worksheets.OrderBy(s => s.Position).Select(s => s.Name).ToArray());
                IXLWorksheet use = wb.Worksheet("使用数");
                Assert.Equal(new[] { "CAD", "解析" }, new[] { 2, 3 }.Select(c => use.Cell(1, c).GetString()).ToArray());
                Assert.Equal(2, use.Cell(3, 2).GetDouble());   // 9:00 の枠で taro と hanako
                Assert.Equal(1, use.Cell(7, 3).GetDouble());   // 13:00 の枠で cae_cwpro("other" は数えない)
                // 稼働率: 理論稼働時間(10時間 x 2)と稼働時間(taro 2時間 + hanako 1時間)
                Assert.Equal(new[] { 20.0, 3.0, 15.0 }, new[] { 2, 3, 4 }.Select(c => wb.Worksheet("稼働率").Cell(2, c).GetDouble()).ToArray());
                Assert.Equal(new[] { "jiro", "0", "2" }, new[] { 1, 2, 3 }.Select(c => wb.Worksheet("使用時間").Cell(4, c).GetFormattedString()).ToArray());
                Assert.Equal("solidworks", wb.Worksheet("DENIED").Cell(2, 3).GetString());
            }
            Assert.Contains("Lic_LicenseName_1=2", File.ReadAllText(INI));
        }

        [Fact]
        public void ユーザーグループファイルでグループ別の使用時間のシートを足す()
        {
            File.Delete(INI);
            string dir = Temp();
            string groups = Path.Combine(dir, "groups.xlsx");
            using (var wb = new XLWorkbook())
            {
                IXLWorksheet ws = wb.Worksheets.Add("Sheet1");
                ws.Cell(1, 1).Value = "設計";
                ws.Cell(2, 1).Value = "taro";
                wb.SaveAs(groups);
            }
            using (var d = new Dialogs())
            using (var f = new MainForm())
            {
                f.Show();
                Settings(d, f);
                Fill(f, dir);
                Find<TextBox>(f, "txtUserGroupFilePath").Text = groups;
                Find<Button>(f, "btnOK").PerformClick();
                Assert.True(d.Saw("集計が完了しました。"));
            }
            using (var wb = new XLWorkbook(Directory.GetFiles(dir, "LicenseCounterFNL_*.xlsx").Single()))
            {
                IXLWorksheet group = wb.Worksheet("グループ別使用時間");
                // 設計(taro)の CAD の使用時間は 2時間
                Assert.Equal(new[] { "設計", "2" }, new[] { 1, 2 }.Select(c => group.Cell(2, c).GetFormattedString()).ToArray());
            }
        }

        [Fact]
        public void 初回にライセンス情報がなければ集計しない()
        {
            File.Delete(INI);
            string dir = Temp();
            using (var d = new Dialogs())
            using (var f = new MainForm())
            {
                f.Show();
                Fill(f, dir);
                Find<Button>(f, "btnOK").PerformClick();
                Assert.True(d.Saw("ライセンス情報が設定されていません。"));
            }
            Assert.Empty(Directory.GetFiles(dir, "*.xlsx"));
        }

        [Fact]
        public void バージョン情報はライセンスを確かめ言語の選択は保存される()
        {
            CultureInfo before = Thread.CurrentThread.CurrentUICulture;
            try
            {
                using (var d = new Dialogs())
                using (var f = new MainForm())
                {
                    f.Show();
                    d.Form<VersionDispMenu>(v => v.Close());
                    Find<Button>(f, "btnVersion").PerformClick();
                    // ライセンスファイルはないので認証は断る
                    Assert.True(d.Saw("ライセンスファイルが見つかりません。"));
                    d.Form<frmLanguage>(l => { Find<ComboBox>(l, "cmbLanguage").SelectedIndex = 1; Find<Button>(l, "btnOK").PerformClick(); });
                    Find<Button>(f, "btnLanguage").PerformClick();
                }
                CultureSet.SetIniCulture();
                Assert.Equal("en-US", Thread.CurrentThread.CurrentUICulture.Name);
            }
            finally
            {
                CultureSet.WriteIniCulture("ja-JP");
                Thread.CurrentThread.CurrentUICulture = before;
            }
        }
    }
}
