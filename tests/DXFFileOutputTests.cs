using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BRIVIMEX.ES.SWAT.DXFFileOutput;
using SolidWorks.Interop.sldworks;
using Xunit;

namespace Tests
{
    /// <summary>012 レイヤー分けDXF出力</summary>
    public class DXFFileOutputTests
    {
        /// <summary>図面と参照するアセンブリを写して図面を開く</summary>
        private static string Open(out SldWorks app)
        {
            string path = Path.Combine(Models.Copy("DXF.SLDDRW", "DXFAssy.SLDASM", "DXFSub.SLDASM"), "DXF.SLDDRW");
            app = new SldWorks();
            int err = 0, warn = 0;
            app.OpenDoc6(path, 3, 0, "", ref err, ref warn);
            return path;
        }

        /// <summary>アドインと同じく Run で画面を開いて act で操作する。DXF の保存先には dxf を答える</summary>
        private static (bool run, Dialogs d) Start(SldWorks app, string dxf, System.Action<FrmDXFFileOutput> act)
        {
            using (var d = new Dialogs())
            {
                d.Form<FrmDXFFileOutput>(f =>
                {
                    act(f);
                    f.Close();
                });
                d.File(dxf);
                bool run = new DXFFileOutput(app).Run();
                return (run, d);
            }
        }

        private static void Output(FrmDXFFileOutput f)
        {
            Dialogs.Find<Button>(f, "btnOutput").PerformClick();
        }

        /// <summary>DXF の図形ごとの "種類|レイヤー|線種または文字"</summary>
        private static string[] Entities(string dxf)
        {
            string[] l = File.ReadAllLines(dxf, Encoding.GetEncoding("shift_jis"));
            var list = new List<string>();
            int start = System.Array.IndexOf(l, "ENTITIES");
            for (int i = start + 1; l[i + 1] != "ENDSEC"; i += 2)
            {
                if (l[i].Trim() != "0") continue;
                var codes = new Dictionary<string, string>();
                for (int j = i + 2; j < l.Length - 1 && l[j].Trim() != "0"; j += 2) codes[l[j].Trim()] = l[j + 1];
                list.Add(l[i + 1] + "|" + codes["8"] + "|" + (codes.ContainsKey("6") ? codes["6"] : codes["1"]));
            }
            return list.ToArray();
        }

        [Fact]
        public void コンポーネントごとのレイヤーでDXFを出力する()
        {
            string path = Open(out SldWorks app);
            string dxf = Path.Combine(Path.GetDirectoryName(path), "out.DXF");
            string before = File.ReadAllText(path);
            string[] rows = null;
            var r = Start(app, dxf, f =>
            {
                var grid = Dialogs.Find<DataGridView>(f, "dgvComponent");
                rows = grid.Rows.Cast<DataGridViewRow>().Select(x => x.Cells[0].Value + ">" + x.Cells[1].Value).ToArray();
                grid.Rows[1].Cells["colLayer"].Value = "板金";
                Output(f);
            });
            Assert.True(r.run);
            Assert.Equal(new[] { "DXFAssy.SLDASM>DXFAssy", "\u3000Plate.SLDPRT>Plate-1", "\u3000DXFSub.SLDASM>Sub-1", "\u3000\u3000Pin.SLDPRT>Pin-1" }, rows);
            Assert.True(r.d.Saw("DXFファイルを出力しました。"));
            // 注記のファイル名は作業用のコピーではなく元の図面の名前
            Assert.Equal(new[]
            {
                "TEXT|0|DXF", "LINE|0|Continuous", "LINE|板金|Continuous", "LINE|板金|HIDDEN", "LINE|Pin-1|CENTER", "TEXT|0|100",
            }, Entities(dxf));
            Assert.Contains("板金", File.ReadAllLines(dxf, Encoding.GetEncoding("shift_jis")));
            // 元の図面は変わらず、作業用のコピーは残らない
            Assert.Equal(before, File.ReadAllText(path));
            Assert.Equal(new[] { "DXF.SLDDRW", "DXFAssy.SLDASM", "DXFSub.SLDASM", "out.DXF" }, Directory.GetFiles(Path.GetDirectoryName(path)).Select(Path.GetFileName).OrderBy(x => x).ToArray());
        }

        [Fact]
        public void アノテーションと線種ごとのレイヤーでビューごとにDXFを出力する()
        {
            string path = Open(out SldWorks app);
            string dxf = Path.Combine(Path.GetDirectoryName(path), "out.DXF");
            var r = Start(app, dxf, f =>
            {
                var tab = Dialogs.Find<TabControl>(f, "tabMain");
                tab.SelectedIndex = 1;
                Dialogs.Find<CheckBox>(f, "chkViewLayer").Checked = true;
                Output(f);
            });
            Assert.True(r.d.Saw("DXFファイルを出力しました。"));
            // シートの図形はビュー名なし、ビューの図形は「ビュー名$レイヤー名」。線は線種のレイヤーへ移る
            Assert.Equal(new[]
            {
                "TEXT|注記|DXF", "LINE|実線|Continuous", "LINE|Drawing View1$実線|Continuous", "LINE|Drawing View1$隠れ線|HIDDEN",
                "LINE|Drawing View1$一点鎖線|CENTER", "TEXT|Drawing View1$寸法|100",
            }, Entities(dxf));
        }

        [Fact]
        public void 出力先に使えない文字があれば出力せず作業用のコピーを閉じる()
        {
            string path = Open(out SldWorks app);
            string dxf = Path.Combine(Path.GetDirectoryName(path), "a<b.DXF");
            string active = null;
            var r = Start(app, dxf, f =>
            {
                Output(f);
                active = ((ModelDoc2)app.ActiveDoc).GetPathName();
            });
            Assert.True(r.d.Saw("使用できない文字が含まれています。"));
            Assert.False(r.d.Saw("DXFファイルを出力しました。"));
            Assert.False(File.Exists(dxf));
            // 画面を閉じる前に、コピーは閉じて進捗バーは終わっている
            Assert.Equal(path, active);
            Assert.False((bool)Dialogs.Field(Dialogs.Field(app, "progressBar"), "running"));
        }

        [Fact]
        public void 図面以外では起動しない()
        {
            string dir = Models.Copy("DXFAssy.SLDASM");
            var app = new SldWorks();
            int err = 0, warn = 0;
            app.OpenDoc6(Path.Combine(dir, "DXFAssy.SLDASM"), 2, 0, "", ref err, ref warn);
            using (var d = new Dialogs())
            {
                Assert.False(new DXFFileOutput(app).Run());
                Assert.True(d.Saw("図面ドキュメントを開いてから実行してください。"));
            }
        }
    }
}
