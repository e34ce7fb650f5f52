using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRIVIMEX.ES.SWAT.SimilarCopy;
using SolidWorks.Interop.sldworks;
using Xunit;

namespace Tests
{
    /// <summary>021 類似コピー</summary>
    public class SimilarCopyTests
    {
        /// <summary>data/SimilarCopy(サブフォルダーも)を一時フォルダーへ写し、トップアセンブリを開く</summary>
        private static string Open(out SldWorks app)
        {
            string src = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "SimilarCopy");
            string dir = Models.Copy();
            foreach (string f in Directory.GetFiles(src, "*", SearchOption.AllDirectories))
            {
                string to = Path.Combine(dir, f.Substring(src.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(to));
                File.Copy(f, to);
            }
            app = new SldWorks();
            int err = 0, warn = 0;
            app.OpenDoc6(Path.Combine(dir, "Assy.SLDASM"), 2, 0, "", ref err, ref warn);
            return dir;
        }

        /// <summary>アドインと同じく SimilarCopy を実行し、コピーリストを act で操作する(閉じなければキャンセル)</summary>
        private static Dialogs Start(SldWorks app, Action<SimilarCopyList, Dialogs> act)
        {
            using (var d = new Dialogs())
            {
                d.Form<SimilarCopyList>(f =>
                {
                    act(f, d);
                    if (f.Visible) Dialogs.Find<Button>(f, "btnCancel").PerformClick();
                });
                new BRIVIMEX.ES.SWAT.SimilarCopy.SimilarCopy(app).Run();
                return d;
            }
        }

        private static DataGridView Grid(Form f)
        {
            return Dialogs.Find<DataGridView>(f, "grdCopyList");
        }

        private static string[] Column(Form f, int col)
        {
            return Grid(f).Rows.Cast<DataGridViewRow>().Where(r => r.Visible).Select(r => r.Cells[col].Value.ToString().Trim()).ToArray();
        }

        private static string Counts(Form f)
        {
            return string.Join(" ", new[] { "txtCntAssembly", "txtCntPart", "txtCntDrawing", "txtCntAll" }.Select(n => Dialogs.Find<TextBox>(f, n).Text));
        }

        private static void Check(Form f, string name, bool on)
        {
            Dialogs.Find<CheckBox>(f, name).Checked = on;
        }

        /// <summary>コピー先を入れて反映し、コピーする</summary>
        private static void Copy(Form f, string folder)
        {
            Dialogs.Find<TextBox>(f, "txtFolder").Text = folder;
            Dialogs.Find<Button>(f, "btnReplace").PerformClick();
            Dialogs.Find<Button>(f, "btnSave").PerformClick();
        }

        private static void DoubleClick(Form f, int col, int row)
        {
            typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(Grid(f), new object[] { new DataGridViewCellEventArgs(col, row) });
        }

        /// <summary>モデルファイルの参照(full なら絶対パスに直して)</summary>
        private static string[] Refs(string path, bool full = true)
        {
            var root = Models.Read(path);
            return root.Descendants("component").Select(e => (string)e.Attribute("path"))
                .Concat(root.Descendants("view").Select(e => (string)e.Attribute("model"))).Select(p => full ? Path.GetFullPath(p) : p).ToArray();
        }

        [Fact]
        public void 一覧にアセンブリの構成と図面が並び選択で件数が変わる()
        {
            Open(out SldWorks app);
            string[] names = null, hidden = null;
            string counts = null, shown = null, changed = null;
            Start(app, (f, d) =>
            {
                hidden = Column(f, 1);
                counts = Counts(f);
                Check(f, "chkDraw", true);
                names = Column(f, 1);
                shown = Counts(f);
                // Plate-1 を外すと同じファイルの Plate-2 も外れる
                Grid(f).Rows.Cast<DataGridViewRow>().First(r => r.Cells[1].Value.ToString().Trim() == "Plate-1").Cells[0].Value = false;
                changed = Counts(f) + " " + string.Join(",", Grid(f).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
            });
            Assert.Equal(new[] { "Assy.SLDASM", "Sub-1", "Bolt-1", "Plate-1", "Plate-2", "Virtual-1" }, hidden);
            Assert.Equal("アセンブリ件数：2 部品ドキュメント件数：3 図面件数：0 合計：5", counts);
            // 図面は参照するモデルの後ろ(同じモデルの図面どうしの順はフォルダーの読み出し順)
            Assert.Equal(new[] { "Assy.SLDASM", "Assy.SLDDRW", "Sub-1", "Bolt-1", "Plate-1", "Plate.SLDDRW", "Plate.SLDDRW", "Plate-2", "Virtual-1" },
                names.Select(n => n == "Plate2.SLDDRW" ? "Plate.SLDDRW" : n));
            Assert.Contains("Plate2.SLDDRW", names);
            Assert.Equal("アセンブリ件数：2 部品ドキュメント件数：3 図面件数：3 合計：8", shown);
            Assert.Equal("アセンブリ件数：2 部品ドキュメント件数：1 図面件数：3 合計：6 True,True,True,True,False,True,True,False,False", changed);
        }

        [Fact]
        public void コピーしたアセンブリと図面はコピーを参照する()
        {
            string dir = Open(out SldWorks app);
            string outDir = Path.Combine(dir, "out");
            var d = Start(app, (f, _) =>
            {
                Check(f, "chkDraw", true);
                Dialogs.Find<TextBox>(f, "txtPrefix").Text = "N-";
                Check(f, "chkPrefix", true);
                Check(f, "chkDirKeep", true);
                Check(f, "chkShadow", true);
                Copy(f, outDir);
            });
            Assert.True(d.Saw("コピーが完了しました。"));
            string[] files = Directory.GetFiles(outDir, "*", SearchOption.AllDirectories).Select(p => p.Substring(outDir.Length + 1)).OrderBy(p => p, StringComparer.Ordinal).ToArray();
            Assert.Equal(new[] { "N-Assy.SLDASM", "N-Plate.SLDDRW", "N-Plate.SLDPRT", "N-Plate2.SLDDRW", "drw/N-Assy.SLDDRW", "sub/N-Bolt.SLDPRT", "sub/N-Sub.SLDASM" }, files);
            string O(string n) => Path.Combine(outDir, n);
            Assert.Equal(new[] { O("sub/N-Sub.SLDASM"), O("N-Plate.SLDPRT"), O("N-Plate.SLDPRT"), Path.Combine(dir, "Virtual^Assy.SLDPRT") }, Refs(O("N-Assy.SLDASM")));
            Assert.Equal(new[] { O("sub/N-Bolt.SLDPRT") }, Refs(O("sub/N-Sub.SLDASM")));
            Assert.Equal(new[] { O("N-Plate.SLDPRT") }, Refs(O("N-Plate.SLDDRW")));
            Assert.Equal(new[] { O("N-Plate.SLDPRT") }, Refs(O("N-Plate2.SLDDRW")));
            Assert.Equal(new[] { O("N-Assy.SLDASM") }, Refs(O("drw/N-Assy.SLDDRW")));
            // 元のファイルはそのまま
            Assert.Equal(new[] { "sub/Sub.SLDASM", "Plate.SLDPRT", "Plate.SLDPRT", "Virtual^Assy.SLDPRT" }, Refs(Path.Combine(dir, "Assy.SLDASM"), false));
        }

        [Fact]
        public void スケッチ参照の削除でコピーした部品の外部拘束がなくなる()
        {
            string dir = Open(out SldWorks app);
            string outDir = Path.Combine(dir, "out");
            var d = Start(app, (f, dlg) =>
            {
                Check(f, "chkDeleteRef", true);
                dlg.Form<SelectFullyDefine>(s => s.DialogResult = DialogResult.OK);
                Copy(f, outDir);
            });
            Assert.True(d.Saw("完全定義でないものがあります。" + Environment.NewLine + "Plate.SLDPRT : Sketch1"));
            var sketch = Models.Read(Path.Combine(outDir, "Plate.SLDPRT")).Descendants("feature").Single(e => (string)e.Attribute("name") == "Sketch1");
            Assert.Equal(new[] { "Horizontal" }, sketch.Elements("relation").Select(e => (string)e.Attribute("type")));
            Assert.Equal(2, Models.Read(Path.Combine(dir, "Plate.SLDPRT")).Descendants("relation").Count());
        }

        [Fact]
        public void 選択置換で外してから名前を置き換える()
        {
            Open(out SldWorks app);
            string[] names = null;
            string counts = null;
            var d = Start(app, (f, dlg) =>
            {
                dlg.Form<SelectReplace>(s =>
                {
                    Dialogs.Find<Button>(s, "btnNext").PerformClick();   // 検索文字列なし
                    Dialogs.Find<TextBox>(s, "txtSerchText").Text = "Bolt.SLDPRT";
                    Dialogs.Find<RadioButton>(s, "rdoRelease").Checked = true;
                    Dialogs.Find<CheckBox>(s, "chkAgree").Checked = true;
                    Dialogs.Find<Button>(s, "btnNext").PerformClick();
                    Dialogs.Find<TextBox>(s, "txtSerchText").Text = "plate";
                    Dialogs.Find<RadioButton>(s, "rdoReplace").Checked = true;
                    Dialogs.Find<CheckBox>(s, "chkAgree").Checked = false;
                    Dialogs.Find<CheckBox>(s, "chkDistinction").Checked = true;
                    Dialogs.Find<TextBox>(s, "txtNewName").Text = "Disk";
                    Dialogs.Find<Button>(s, "btnAll").PerformClick();
                    Dialogs.Find<Button>(s, "btnClose").PerformClick();
                });
                Dialogs.Find<Button>(f, "btnSelect").PerformClick();
                names = Column(f, 3);
                counts = Counts(f);
            });
            Assert.True(d.Saw("検索する文字列を入力してください。"));
            Assert.Equal(new[] { "Assy.SLDASM", "Sub.SLDASM", "Bolt.SLDPRT", "Disk.SLDPRT", "Disk.SLDPRT", "" }, names);
            Assert.Equal("アセンブリ件数：2 部品ドキュメント件数：2 図面件数：0 合計：4", counts);
        }

        [Fact]
        public void 一括変更と一件ずつの名前とフォルダーの変更()
        {
            string dir = Open(out SldWorks app);
            string[] names = null, folders = null;
            string shown = null;
            Start(app, (f, dlg) =>
            {
                dlg.Form<FileNameReplaceBat>(b =>
                {
                    var g = Dialogs.Find<DataGridView>(b, "dgvName");
                    g.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == "Sub.SLDASM").Cells[1].Value = "Frame.SLDASM";
                    Dialogs.Find<Button>(b, "btnOK").PerformClick();
                });
                Dialogs.Find<Button>(f, "FileNameReplaceBat").PerformClick();
                int plate = Grid(f).Rows.Cast<DataGridViewRow>().First(r => r.Cells[1].Value.ToString().Trim() == "Plate-1").Index;
                dlg.Form<FileNameReplace>(r => { shown = r.NewName; r.NewName = "Base"; r.DialogResult = DialogResult.OK; });
                DoubleClick(f, 3, plate);
                dlg.Form<FilePathReplace>(p =>
                {
                    Dialogs.Find<TextBox>(p, "txtNewFilePath").Text = "copy";
                    Dialogs.Find<Button>(p, "btnOK").PerformClick();
                });
                DoubleClick(f, 4, plate);
                names = Column(f, 3);
                folders = Column(f, 4);
            });
            Assert.Equal("Plate", shown);
            Assert.Equal(new[] { "Assy.SLDASM", "Frame.SLDASM", "Bolt.SLDPRT", "Base.SLDPRT", "Base.SLDPRT", "" }, names);
            // 相対パスはトップアセンブリのフォルダーから
            string copy = Path.Combine(dir, "copy");
            Assert.Equal(new[] { "", "", "", copy, copy, "" }, folders);
        }

        [Fact]
        public void コピー先や拡張子の誤りではコピーしない()
        {
            string dir = Open(out SldWorks app);
            var d = Start(app, (f, _) =>
            {
                Dialogs.Find<Button>(f, "btnSave").PerformClick();
                Grid(f).Rows[0].Cells[3].Value = "Assy.SLDPRT";
                Copy(f, Path.Combine(dir, "out"));
            });
            Assert.True(d.Saw("コピー先フォルダーを指定してください。"));
            Assert.True(d.Saw("拡張子がドキュメントの種類と合っていません。"));
            Assert.False(Directory.Exists(Path.Combine(dir, "out")));
        }

        [Fact]
        public void アセンブリ以外や未保存の文書があると開かない()
        {
            string dir = Open(out SldWorks app);
            int err = 0, warn = 0;
            var part = app.OpenDoc6(Path.Combine(dir, "Plate.SLDPRT"), 1, 0, "", ref err, ref warn);
            var d = Start(app, (f, _) => { });
            Assert.True(d.Saw("アセンブリドキュメントを開いてから実行してください。"));
            ((Feature)part.FirstFeature()).SetSuppression2(0, 1, null);
            app.OpenDoc6(Path.Combine(dir, "Assy.SLDASM"), 2, 0, "", ref err, ref warn);
            d = Start(app, (f, _) => { });
            Assert.True(d.Saw("保存されていないドキュメントがあります。"));
        }
    }
}
