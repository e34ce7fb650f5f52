using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using BRIVIMEX.ES.SWAT.PastePicture;
using SolidWorks.Interop.sldworks;
using Xunit;
using static Tests.Dialogs;

namespace Tests
{
    /// <summary>032 画像貼り付け</summary>
    public class PastePictureTests
    {
        private readonly string dir;
        private readonly string path;
        private readonly string image;
        private readonly SldWorks app = new SldWorks();
        private readonly PastePicture ppic;
        private bool finished;

        /// <summary>図面を開き(画像 40×30 ピクセルを用意)、アドインと同じく PastePicture を起動する</summary>
        public PastePictureTests()
        {
            dir = Models.Copy("PastePicture.SLDDRW");
            path = Path.Combine(dir, "PastePicture.SLDDRW");
            image = Path.Combine(dir, "logo.png");
            using (var bmp = new Bitmap(40, 30))
            {
                bmp.Save(image, ImageFormat.Png);
            }
            int err = 0, warn = 0;
            app.OpenDoc6(path, 3, 0, "", ref err, ref warn);
            ppic = new PastePicture(app);
            ppic.CommandFinished += (s, e) => finished = true;
        }

        private FrmMain Start()
        {
            Assert.True(ppic.Run());
            return Application.OpenForms.OfType<FrmMain>().Single();
        }

        private static DataGridView Grid(FrmMain f)
        {
            return Dialogs.Find<DataGridView>(f, "dgvMain");
        }

        /// <summary>[画像読込み]で画像の行を加え、レイヤー・高さ・幅・角度を入れて選択する</summary>
        private DataGridViewRow AddImage(FrmMain f, Dialogs d, string layer, string height = "30", string width = "40", string angle = "90")
        {
            d.File(image);
            Click(f, "btnLoadImage");
            DataGridViewRow row = Grid(f).Rows[Grid(f).Rows.Count - 2];
            row.Cells["colLayer"].Value = layer;
            row.Cells["colHeight"].Value = height;
            row.Cells["colWidth"].Value = width;
            row.Cells["colAngle"].Value = angle;
            row.Cells["colCheck"].Value = true;
            return row;
        }

        private XElement[] Pictures()
        {
            int err = 0, warn = 0;
            ((ModelDoc2)app.ActiveDoc).Save3(1, ref err, ref warn);
            return Models.Read(path).Descendants("feature").Where(e => (string)e.Attribute("type") == "SketchBitmap").ToArray();
        }

        private static double Num(XElement e, string name)
        {
            return double.Parse((string)e.Attribute(name), System.Globalization.CultureInfo.InvariantCulture);
        }

        [Fact]
        public void 貼り付けでレイヤーの各点に画像が置かれ保存した図面に残る()
        {
            FrmMain f = Start();
            using (var d = new Dialogs())
            {
                DataGridViewRow row = AddImage(f, d, "画像A");
                Assert.Equal(new object[] { "logo.png", dir, "30", "40" },
                    new[] { "colFileName", "colFolderPath", "colHeightBack", "colWidthBack" }.Select(c => row.Cells[c].Value));
                Click(f, "btnPaste");
                Assert.True(d.Saw("画像の貼り付けが完了しました。"));
            }
            XElement[] pics = Pictures();
            Assert.Equal(2, pics.Length);
            Assert.All(pics, p =>
            {
                Assert.Equal(0.04, Num(p, "width"), 9);
                Assert.Equal(0.03, Num(p, "height"), 9);
                Assert.Equal(Math.PI / 2, Num(p, "angle"), 9);
                Assert.EndsWith("logo.png", (string)p.Attribute("file"));
            });
            // シートの尺度 1:2: シートの点 (0.01, 0.02) は 2 倍、尺度 1:2 のビュー(位置 0.1, 0.1)の点 (0.04, 0.02) はビューの位置へ
            Assert.Equal(new[] { 0.02, 0.04, 0.24, 0.22 }, pics.SelectMany(p => new[] { Num(p, "x"), Num(p, "y") }).Select(v => Math.Round(v, 9)));
            f.Close();
            Assert.True(finished);
        }

        [Fact]
        public void 取り消しで貼り付けた画像が消える()
        {
            FrmMain f = Start();
            using (var d = new Dialogs())
            {
                AddImage(f, d, "画像A");
                Click(f, "btnPaste");
                Assert.True(Dialogs.Find<Button>(f, "btnUndo").Enabled);
                Click(f, "btnUndo");
                Assert.False(d.Saw("削除できなかった画像があります。"));
            }
            Assert.Empty(Pictures());
            f.Close();
        }

        [Fact]
        public void 画像の無い行は貼り付けずに警告する()
        {
            FrmMain f = Start();
            using (var d = new Dialogs())
            {
                Grid(f).Rows.Add();
                Grid(f).Rows[0].Cells["colCheck"].Value = true;
                Click(f, "btnPaste");
                Assert.True(d.Saw("画像ファイルが設定されていない行があります。"));
            }
            Assert.Empty(Pictures());
            f.Close();
        }

        [Fact]
        public void オプションで点の無いレイヤーは点を追加してから貼り付ける()
        {
            FrmMain f = Start();
            using (var d = new Dialogs())
            {
                AddImage(f, d, "点なし", angle: "0");
                Dialogs.Find<CheckBox>(f, "chkOption").Checked = true;
                d.Form<DotPoint>(p =>
                {
                    Dialogs.Find<TextBox>(p, "txtX").Text = "10";
                    Dialogs.Find<TextBox>(p, "txtY").Text = "5";
                    Click(p, "btnOK");
                });
                Click(f, "btnPaste");
                Pump(() => d.Saw("画像の貼り付けが完了しました。"));
                Assert.True(d.Saw("画像の貼り付けが完了しました。"));
            }
            XElement[] pics = Pictures();
            Assert.Single(pics);
            Assert.Equal(0.02, Num(pics[0], "x"), 9);
            Assert.Equal(0.01, Num(pics[0], "y"), 9);
            Assert.Single(Models.Read(path).Descendants("point").Where(p => (string)p.Attribute("layer") == "点なし"));
            f.Close();
        }

        [Fact]
        public void 行のレイヤーを非表示にし表示に戻す()
        {
            FrmMain f = Start();
            var layer = (Layer)((LayerMgr)((ModelDoc2)app.ActiveDoc).GetLayerManager()).GetLayer("画像B");
            using (var d = new Dialogs())
            {
                AddImage(f, d, "画像B");
                Click(f, "btnNonDisplay");
                Assert.False(layer.Visible);
                Click(f, "btnDisplay");
                Assert.True(layer.Visible);
            }
            f.Close();
        }

        [Fact]
        public void Tiff出力で図面を画像に書く()
        {
            FrmMain f = Start();
            string tif = Path.Combine(dir, "out.tif");
            using (var d = new Dialogs())
            {
                d.File(tif);
                Click(f, "btnExportTiff");
                Assert.True(d.Saw("Tiffファイルを出力しました。"));
            }
            using (Image img = Image.FromFile(tif))
            {
                Assert.Equal(ImageFormat.Tiff, img.RawFormat);
            }
            f.Close();
        }

        [Fact]
        public void リストを保存して読み込むと行が戻る()
        {
            FrmMain f = Start();
            string csv = Path.Combine(dir, "list.csv");
            using (var d = new Dialogs())
            {
                AddImage(f, d, "画像A", "15", "20", "45");
                d.File(csv);
                Click(f, "btnSaveList");
                Assert.Equal(new[] { "ファイル名,フォルダ,レイヤー,高さ,幅,縦横比固定,角度,基準高さ,基準幅", "logo.png," + dir + ",画像A,15,20,Yes,45,30,40" },
                    File.ReadAllLines(csv, Encoding.GetEncoding("shift_jis")));
                Click(f, "btnDelete");
                Assert.Equal(1, Grid(f).Rows.Count);
                d.File(csv);
                Click(f, "btnLoadList");
            }
            DataGridViewRow row = Grid(f).Rows[0];
            Assert.Equal(new object[] { "logo.png", dir, "画像A", "15", "20", true, "45", "15" },
                new[] { "colFileName", "colFolderPath", "colLayer", "colHeight", "colWidth", "colAspectRatio", "colAngle", "colHeightBack" }.Select(c => row.Cells[c].Value));
            f.Close();
        }

        [Fact]
        public void 縦横比固定で高さを変えると幅が比率で変わる()
        {
            FrmMain f = Start();
            using (var d = new Dialogs())
            {
                DataGridViewRow row = AddImage(f, d, "画像A");
                row.Cells["colHeight"].Value = "15";
                typeof(FrmMain).GetMethod("dgvMain_CellEndEdit", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(f, new object[] { null, new DataGridViewCellEventArgs(Grid(f).Columns["colHeight"].Index, row.Index) });
                Assert.Equal(20.0, row.Cells["colWidth"].Value);
            }
            f.Close();
        }

        [Fact]
        public void 図面を閉じるとフォームも閉じて終了を通知する()
        {
            Start();
            app.CloseDoc(path);
            Assert.Empty(Application.OpenForms.OfType<FrmMain>());
            Assert.True(finished);
        }

        [Fact]
        public void 図面でなければ開かずに終了する()
        {
            string part = Path.Combine(Models.Copy("RegistFeatureName.SLDPRT"), "RegistFeatureName.SLDPRT");
            int err = 0, warn = 0;
            app.OpenDoc6(part, 1, 0, "", ref err, ref warn);
            using (var d = new Dialogs())
            {
                Assert.False(ppic.Run());
                Assert.True(d.Saw("図面ドキュメントを開いてから実行してください。"));
            }
            Assert.True(finished);
        }
    }
}
