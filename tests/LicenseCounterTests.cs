extern alias SNL;
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BRIVIMEX.ES.SWAT.Common;
using ClosedXML.Excel;
using Microsoft.Win32;
using Xunit;
using MainForm = SNL::BRIVIMEX.ES.SWAT.LicenseCounter.MainForm;

namespace Tests
{
    /// <summary>028 ライセンスカウンター(SNL)</summary>
    public class LicenseCounterTests
    {
        /// <summary>プログラムの設定フォルダー(C:\Selnevel IT Solutions\SWAT\LicenseCounter)</summary>
        private const string MODULE = "/Selnevel IT Solutions/SWAT/LicenseCounter";

        /// <summary>4つの製品群と DENIED を含む FlexLM のデバッグログ(2024/1/8 月曜)</summary>
        private const string LOG =
            "Log file header\n" +
            " 7:59:00 (lmgrd) FLEXnet Licensing (v11.16.2.0 build 269460 x64_n6) started on SERVER (IBM PC) (1/8/2024)\n" +
            " 8:00:00 (SW_D) TIMESTAMP 1/8/2024\n" +
            " 9:00:00 (SW_D) OUT: \"solidworks\" taro@PC01\n" +
            " 9:00:00 (SW_D) OUT: \"swofficepremium_cwpro\" jiro@PC03\n" +
            " 9:00:00 (SW_D) OUT: \"swepdm_cadeditorandweb\" taro@PC01\n" +
            " 9:30:00 (SW_D) OUT: \"solidworks\" hanako@PC02\n" +
            "10:00:00 (SW_D) IN: \"swepdm_cadeditorandweb\" taro@PC01\n" +
            "10:15:00 (SW_D) DENIED: \"solidworks\" saburo@PC04  (Licensed number of users already reached. (-4,342))\n" +
            "10:15:00 (SW_D) DENIED: \"solidworks\" saburo@PC04  (Licensed number of users already reached. (-4,342))\n" +
            "10:30:00 (SW_D) IN: \"solidworks\" hanako@PC02\n" +
            "11:00:00 (SW_D) IN: \"solidworks\" taro@PC01\n" +
            "12:00:00 (SW_D) IN: \"swofficepremium_cwpro\" jiro@PC03\n" +
            "13:00:00 (SW_D) OUT: \"swcomposer_check\" hanako@PC02\n" +
            "13:00:00 (SW_D) OUT: \"cae_cwpro\" jiro@PC03\n" +
            "13:30:00 (SW_D) DENIED: \"cae_cwpro\" taro@PC01  (Licensed number of users already reached. (-4,342))\n" +
            "14:00:00 (SW_D) IN: \"swcomposer_check\" hanako@PC02\n" +
            "15:00:00 (SW_D) IN: \"cae_cwpro\" jiro@PC03\n";

        static LicenseCounterTests()
        {
            // Windows と Excel のインストールの代わり(README の起動手順と同じ)
            Stubs.Windows.Install();
            Stubs.ExcelSetup.Register();
        }

        private static Assembly Program
        {
            get { return typeof(MainForm).Assembly; }
        }

        private static string Temp()
        {
            string dir = Path.Combine(Path.GetTempPath(), "swat-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        private static T Find<T>(Form f, string name) where T : Control
        {
            return Dialogs.Find<T>(f, name);
        }

        /// <summary>前回の設定を消してメイン画面を開く</summary>
        private static MainForm Open()
        {
            File.Delete(Path.Combine(MODULE, "SNLManager.ini"));
            var f = new MainForm();
            f.Show();
            return f;
        }

        /// <summary>ログと出力先を選び、期間・曜日・時間・単位・区分・ライセンス数を入れる</summary>
        private static string Fill(MainForm f, Dialogs d, string dir)
        {
            string log = Path.Combine(dir, "lmgrd.log");
            File.WriteAllText(log, LOG);
            d.File(log);
            Find<Button>(f, "btnInput").PerformClick();
            Find<TextBox>(f, "tbxOutputPath").Text = dir;
            Find<DateTimePicker>(f, "startDate").Value = new DateTime(2024, 1, 8);
            Find<DateTimePicker>(f, "EndDate").Value = new DateTime(2024, 1, 8);
            foreach (string day in new[] { "checkMon", "checkTue", "checkWed", "checkThu", "checkFri" })
            {
                Find<CheckBox>(f, day).Checked = true;
            }
            Find<ComboBox>(f, "cmbstrH").Text = "8";
            Find<ComboBox>(f, "cmbstrM").Text = "00";
            Find<ComboBox>(f, "cmbendH").Text = "18";
            Find<ComboBox>(f, "cmbendM").Text = "00";
            Find<RadioButton>(f, "rdbDD").Checked = true;
            Find<RadioButton>(f, "radioLogin").Checked = true;
            Find<NumericUpDown>(f, "numLicSt").Value = 2;
            Find<NumericUpDown>(f, "numLicPrmWithSimPro").Value = 1;
            Find<NumericUpDown>(f, "numLicPDMProCEW").Value = 1;
            Find<NumericUpDown>(f, "numLicCOMPCK").Value = 1;
            Find<NumericUpDown>(f, "numLicSimPro").Value = 1;
            return log;
        }

        private static XLWorkbook Book(string dir, string family)
        {
            return new XLWorkbook(Directory.GetFiles(dir, "LicenseCounter_" + family + "_*.xlsx").Single());
        }

        [Fact]
        public void 初回起動で使用許諾に同意するとExcelを確かめてメイン画面を開く()
        {
            Registry.CurrentUser.CreateSubKey(@"Software\BRIVIMEX\SWAT\Settings").DeleteValue("Application00", false);
            bool main = false;
            using (var d = new Dialogs())
            {
                d.Form<AgreementDispMenu>(f => Find<Button>(f, "btnAgree").PerformClick());
                d.Form<MainForm>(f => { main = true; f.Close(); });
                Program.GetType("BRIVIMEX.ES.SWAT.LicenseCounter.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            }
            Assert.True(main);
            Assert.Equal(1, Registry.CurrentUser.OpenSubKey(@"Software\BRIVIMEX\SWAT\Settings").GetValue("Application00"));
        }

        [Fact]
        public void 集計で製品群ごとのブックとCSVを書き設定を残す()
        {
            string dir = Temp();
            using (var d = new Dialogs())
            using (MainForm f = Open())
            {
                Fill(f, d, dir);
                Find<Button>(f, "btnOK").PerformClick();
                Assert.True(d.Saw("集計が完了しました。"));
            }
            foreach (string family in new[] { "SOLIDWORKS", "SWPDM", "SWComposer", "SWSimulation" })
            {
                Assert.Single(Directory.GetFiles(dir, "LicenseData_" + family + "_*.csv"));
            }
            using (XLWorkbook sw = Book(dir, "SOLIDWORKS"))
            {
                Assert.Equal(new[] { "使用数", "稼働率", "使用時間", "ランキング", "DENIED" }, sw.Worksheets.Select(s => s.Name).OrderBy(n => sw.Worksheet(n).Position).ToArray());
                // 1時間単位の最大同時使用数: ライセンス数 0 の列は消え、Standard と Premium with Simulation Professional が残る
                IXLWorksheet use = sw.Worksheet("使用数");
                Assert.Equal("Standard", use.Cell(1, 2).GetString());
                Assert.Equal("Premium with Simulation Professional", use.Cell(1, 3).GetString());
                Assert.Equal(2, use.Cell(3, 2).GetDouble());   // 9:00 の枠で taro と hanako
                Assert.Equal(1, use.Cell(3, 3).GetDouble());   // swofficepremium_cwpro は Premium に数えない
                // 稼働率: 理論稼働時間(10時間 x 2)と稼働時間。使用時間: ユーザー別(taro 2時間)
                Assert.Equal(new[] { 20.0, 3.0, 15.0 }, new[] { 2, 3, 4 }.Select(c => sw.Worksheet("稼働率").Cell(2, c).GetDouble()).ToArray());
                IXLWorksheet hours = sw.Worksheet("使用時間");
                Assert.Equal(new[] { "taro", "2" }, new[] { 1, 2 }.Select(c => hours.Cell(2, c).GetFormattedString()).ToArray());
                Assert.Equal("1位", sw.Worksheet("ランキング").Cell(2, 1).GetString());
                // DENIED: 続けて同じ行は一つにまとめる。ほかの製品群の DENIED も載る
                IXLWorksheet denied = sw.Worksheet("DENIED");
                Assert.Equal(new[] { "solidworks", "cae_cwpro" }, Enumerable.Range(2, 2).Select(r => denied.Cell(r, 3).GetString()).ToArray());
                Assert.True(denied.Cell(4, 1).IsEmpty());
            }
            var ini = File.ReadAllText(Path.Combine(MODULE, "SNLManager.ini"));
            Assert.Contains("Lic_Stand=2", ini);
            Assert.Contains("OutputFolder=" + dir, ini);
        }

        [Fact]
        public void 次の起動では保存したライセンス数で集計する()
        {
            string dir = Temp(), next = Temp();
            using (var d = new Dialogs())
            using (MainForm f = Open())
            {
                Fill(f, d, dir);
                Find<Button>(f, "btnOK").PerformClick();
            }
            using (var d = new Dialogs())
            using (var f = new MainForm())
            {
                f.Show();
                Assert.Equal("18", Find<ComboBox>(f, "cmbendH").Text);
                Find<TextBox>(f, "tbxOutputPath").Text = next;
                Find<Button>(f, "btnOK").PerformClick();
                Assert.True(d.Saw("集計が完了しました。"));
            }
            using (XLWorkbook sw = Book(next, "SOLIDWORKS"))
            {
                // Standard の列が残り、理論稼働時間は 10時間 x ライセンス数 2
                Assert.Equal("Standard", sw.Worksheet("使用数").Cell(1, 2).GetString());
                Assert.Equal(20, sw.Worksheet("稼働率").Cell(2, 2).GetDouble());
            }
            Assert.Contains("Lic_Stand=2", File.ReadAllText(Path.Combine(MODULE, "SNLManager.ini")));
        }

        private static string Groups(string dir, params string[] names)
        {
            string path = Path.Combine(dir, "groups.xlsx");
            using (var wb = new XLWorkbook())
            {
                IXLWorksheet ws = wb.Worksheets.Add("Sheet1");
                for (int i = 0; i < names.Length; i++)
                {
                    string[] cells = names[i].Split(',');
                    for (int j = 0; j < cells.Length; j++) ws.Cell(j + 1, i + 1).Value = cells[j];
                }
                wb.SaveAs(path);
            }
            return path;
        }

        [Fact]
        public void ユーザーグループファイルでグループ別の使用時間のシートを足す()
        {
            string dir = Temp();
            using (var d = new Dialogs())
            using (MainForm f = Open())
            {
                Fill(f, d, dir);
                d.File(Groups(dir, "設計,taro,hanako", "解析,jiro"));
                Find<Button>(f, "btnUsrGrpFile").PerformClick();
                Find<Button>(f, "btnOK").PerformClick();
                Assert.True(d.Saw("集計が完了しました。"));
            }
            using (XLWorkbook sw = Book(dir, "SOLIDWORKS"))
            {
                IXLWorksheet group = sw.Worksheet("グループ別使用時間");
                Assert.Contains(group.CellsUsed(), c => c.GetString() == "設計");
                Assert.Contains(group.CellsUsed(), c => c.GetString() == "解析");
            }
        }

        [Fact]
        public void グループ名が重複したグループファイルは集計しない()
        {
            string dir = Temp();
            using (var d = new Dialogs())
            using (MainForm f = Open())
            {
                Fill(f, d, dir);
                Find<TextBox>(f, "txtUserGroupFilePath").Text = Groups(dir, "設計,taro", "設計,jiro");
                Find<Button>(f, "btnOK").PerformClick();
                Assert.True(d.Saw("ユーザーグループファイルの内容が正しくありません。"));
            }
            Assert.DoesNotContain(Directory.GetFiles(dir, "*.xlsx"), p => !p.EndsWith("groups.xlsx"));
        }

        [Fact]
        public void バージョン情報はライセンスを確かめて期間を表示する()
        {
            string shown = null;
            using (var d = new Dialogs())
            using (MainForm f = Open())
            {
                d.Form<VersionDispMenu>(v => { shown = Find<Label>(v, "lblLicense").Text; v.Close(); });
                Find<Button>(f, "btnVersion").PerformClick();
                // ライセンスファイルはないので認証は断る(028 の認証のメッセージ)。期間は空のまま表示する
                Assert.True(d.Saw("ライセンスが認証されていません。" + Environment.NewLine + "ライセンスファイルが見つかりません。"));
            }
            Assert.Equal("ライセンス期間:  ～ ", shown);
        }

        [Fact]
        public void 言語の選択は保存され次の起動で適用される()
        {
            CultureInfo before = Thread.CurrentThread.CurrentUICulture;
            try
            {
                using (var d = new Dialogs())
                using (MainForm f = Open())
                {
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

        [Fact]
        public void ログ以外の拡張子のファイルは選べない()
        {
            string dir = Temp();
            string txt = Path.Combine(dir, "lmgrd.txt");
            File.WriteAllText(txt, LOG);
            using (var d = new Dialogs())
            using (MainForm f = Open())
            {
                d.File(txt);
                Find<Button>(f, "btnInput").PerformClick();
                Assert.True(d.Saw("ログファイル(*.log)を選択してください。"));
                Assert.NotEqual(txt, Find<TextBox>(f, "tbxInputPath").Text);
            }
        }
    }
}
