using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using BRIVIMEX.ES.SWAT.Common;
using BRIVIMEX.ES.SWAT.RenameFiles;
using Microsoft.Win32;
using SolidWorks.Interop.sldworks;
using Xunit;
using static Tests.Dialogs;

namespace Tests
{
    /// <summary>035 構成部品ファイル名変更</summary>
    public class RenameFilesTests : IDisposable
    {
        private readonly string dir;
        private readonly string asm;
        private readonly SldWorks app = new SldWorks();
        private readonly RenameFiles rfs;
        private bool finished;

        /// <summary>アセンブリ(部品、サブアセンブリ、仮想部品を参照)を開き、アドインと同じく RenameFiles を作る</summary>
        public RenameFilesTests()
        {
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\BRIVIMEX\SWAT\RenameFiles", false);
            // 一時フォルダーの参照は仮想コンポーネントとみなされるので、モデルは一時フォルダーの外(ホーム)に置く(クローンが一時フォルダーにあっても)
            string tmp = Models.Copy("RenameFiles.SLDASM", "RenameSub.SLDASM", "RenamePlate.SLDPRT", "RenameBolt.SLDPRT");
            dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), Path.GetFileName(tmp));
            Directory.CreateDirectory(dir);
            foreach (string file in Directory.GetFiles(tmp)) File.Copy(file, Path.Combine(dir, Path.GetFileName(file)));
            asm = Path.Combine(dir, "RenameFiles.SLDASM");
            int err = 0, warn = 0;
            app.OpenDoc6(asm, 2, 0, "", ref err, ref warn);
            SwUtility.SldApp = app;
            rfs = new RenameFiles(app);
            rfs.CommandFinished += (s, e) => finished = true;
        }

        public void Dispose()
        {
            foreach (Form f in Application.OpenForms.OfType<FrmFiles>().ToArray()) f.Close();
            Directory.Delete(dir, true);
        }

        private FrmFiles Start()
        {
            Assert.True(rfs.Run());
            FrmFiles f = Application.OpenForms.OfType<FrmFiles>().Single();
            // Shown(一覧の読み込み)と描画(編集できるセル)を待つ
            for (int i = 0; i < 25; i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return f;
        }

        private static DsRF.TRFListRow[] Rows(FrmFiles f)
        {
            return f.dsRF.Tables["TRFList"].Rows.Cast<DsRF.TRFListRow>().ToArray();
        }

        /// <summary>新しいファイル名のセルに入って打ち込み、セルを離れる</summary>
        private static void Type(FrmFiles f, int row, string name)
        {
            DataGridView g = f.dgvList;
            g.CurrentCell = g.Rows[row].Cells[FrmFiles.CLM_NEW_FILE_NAME];
            g.EditingControl.Text = name;
            g.CurrentCell = g.Rows[row].Cells[1];
        }

        private static string[] Paths(string file)
        {
            return Models.Read(file).Elements("component").Select(c => (string)c.Attribute("path")).ToArray();
        }

        [Fact]
        public void 開くと直接の参照が一覧に並び仮想コンポーネントは仮想の行になる()
        {
            FrmFiles f = Start();
            Assert.Equal(new[] { "RenamePlate.SLDPRT", "RenameSub.SLDASM", "Bracket^RenameFiles.SLDPRT" }, Rows(f).Select(r => r.ClmFileName));
            Assert.Equal(new[] { dir, dir, "(仮想コンポーネント)" }, Rows(f).Select(r => r.ClmFilePath));
            Assert.Equal(new[] { false, false, true }, Rows(f).Select(r => r.ClmIsVirtual));
            Assert.Equal(asm, f.lblTargetPath.Text);
            Dialogs.Find<RadioButton>(f, "rbVirtual").Checked = true;
            Assert.Equal(1, f.dgvList.Rows.Count);
        }

        [Fact]
        public void 実行でファイル名が変わり参照が付け替わり仮想コンポーネントも改名される()
        {
            FrmFiles f = Start();
            using (var d = new Dialogs())
            {
                Type(f, 0, "Plate2");
                Type(f, 2, "Bracket2");
                Assert.Equal("Plate2.SLDPRT", Rows(f)[0].ClmNewFileName);
                Assert.Equal("Bracket2^RenameFiles.SLDPRT", Rows(f)[2].ClmNewFileName);
                Click(f, "btnRun");
                Assert.True(d.Saw("次のサブアセンブリも更新されます。よろしいですか？\r\n・" + Path.Combine(dir, "RenameSub.SLDASM")));
                Assert.True(d.Saw("ファイル名を変更しました。"));
            }
            string plate2 = Path.Combine(dir, "Plate2.SLDPRT");
            Assert.True(File.Exists(plate2));
            Assert.False(File.Exists(Path.Combine(dir, "RenamePlate.SLDPRT")));
            Assert.Equal(new[] { plate2, "RenameSub.SLDASM", "Bracket2^RenameFiles.SLDPRT" }, Paths(asm));
            Assert.Equal("Bracket2^RenameFiles", (string)Models.Read(asm).Elements("component").Last().Attribute("name"));
            Assert.Equal(new[] { plate2, "RenameBolt.SLDPRT" }, Paths(Path.Combine(dir, "RenameSub.SLDASM")));
            // 参照を変えたアセンブリは backup\日時 に元の内容で残る
            Assert.Equal(new[] { "RenameFiles.SLDASM", "RenameSub.SLDASM" },
                Directory.GetFiles(Path.Combine(dir, "backup"), "*.SLDASM", SearchOption.AllDirectories).Select(Path.GetFileName).OrderBy(n => n));
            Assert.Empty(Rows(f));
        }

        [Fact]
        public void 接頭語と接尾語をすべての行に付け外しできる()
        {
            FrmFiles f = Start();
            TextBox prefix = Dialogs.Find<TextBox>(f, "txtPrefix");
            TextBox suffix = Dialogs.Find<TextBox>(f, "txtSuffix");
            Dialogs.Find<CheckBox>(f, "cbPrefix").Checked = true;
            prefix.Focus();
            prefix.Text = "A_";
            f.dgvList.Focus();
            Dialogs.Find<CheckBox>(f, "cbSuffix").Checked = true;
            suffix.Focus();
            suffix.Text = "_v2";
            f.dgvList.Focus();
            Assert.Equal(new[] { "A_RenamePlate_v2.SLDPRT", "A_RenameSub_v2.SLDASM", "A_Bracket_v2^RenameFiles.SLDPRT" }, Rows(f).Select(r => r.ClmNewFileName));
            Dialogs.Find<CheckBox>(f, "cbPrefix").Checked = false;
            Assert.Equal(new[] { "RenamePlate_v2.SLDPRT", "RenameSub_v2.SLDASM", "Bracket_v2^RenameFiles.SLDPRT" }, Rows(f).Select(r => r.ClmNewFileName));
        }

        [Fact]
        public void フォルダにある名前には変更しない()
        {
            File.WriteAllText(Path.Combine(dir, "Taken.SLDPRT"), "<model type=\"part\" />");
            string before = File.ReadAllText(asm);
            FrmFiles f = Start();
            using (var d = new Dialogs())
            {
                Type(f, 0, "Taken");
                Click(f, "btnRun");
                Assert.True(d.Saw("フォルダ内に同じ名前のファイルがあります。"));
            }
            Assert.True(File.Exists(Path.Combine(dir, "RenamePlate.SLDPRT")));
            Assert.Equal(before, File.ReadAllText(asm));
            Assert.Equal(2, Rows(f)[0].ClmInfo & 2);
        }

        [Fact]
        public void 名前を変えられないときはファイルとアセンブリを元に戻す()
        {
            // 実行時刻(これから 10 秒)のバックアップフォルダに "rename" というファイルがあり、部品のバックアップを作れない
            DateTime now = DateTime.Now;
            for (int i = 0; i < 10; i++)
            {
                string fld = Directory.CreateDirectory(Path.Combine(dir, "backup", now.AddSeconds(i).ToString("yyyyMMddHHmmss"))).FullName;
                File.WriteAllText(Path.Combine(fld, "rename"), "");
            }
            string before = File.ReadAllText(asm);
            FrmFiles f = Start();
            using (var d = new Dialogs())
            {
                Type(f, 0, "Plate2");
                Click(f, "btnRun");
                Assert.True(d.Saw("ファイル名の変更に失敗しました。"));
            }
            Assert.True(File.Exists(Path.Combine(dir, "RenamePlate.SLDPRT")));
            Assert.Equal(before, File.ReadAllText(asm));
            Assert.Equal(new[] { "RenamePlate.SLDPRT", "RenameBolt.SLDPRT" }, Paths(Path.Combine(dir, "RenameSub.SLDASM")));
        }

        [Fact]
        public void 一覧と入力した名前は閉じても次に開いたとき残る()
        {
            FrmFiles f = Start();
            Type(f, 0, "Plate2");
            Click(f, "btnSaveClose");
            Assert.True(finished);
            f = Start();
            Assert.Equal("Plate2.SLDPRT", Rows(f)[0].ClmNewFileName);
        }

        [Fact]
        public void ファイル名に使えない文字は消す()
        {
            FrmFiles f = Start();
            using (var d = new Dialogs())
            {
                Type(f, 0, "a/b");
                Assert.True(d.Saw("ファイル名に使えない文字が含まれています。"));
            }
            Assert.True(Rows(f)[0].IsClmNewFileNameNull());
        }

        [Fact]
        public void 保存していないアセンブリでは開かない()
        {
            Component2 comp = (Component2)((object[])((AssemblyDoc)app.ActiveDoc).GetComponents(true))[0];
            comp.Name2 = "Renamed-1";
            using (var d = new Dialogs())
            {
                Assert.True(rfs.Run());
                for (int i = 0; i < 25 && !finished; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                Assert.True(d.Saw("変更が保存されていないファイルがあります。"));
            }
            Assert.True(finished);
            Assert.Empty(Application.OpenForms.OfType<FrmFiles>());
        }
    }
}
