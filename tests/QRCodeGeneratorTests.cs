using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using BRIVIMEX.ES.SWAT.QRCodeGenerator;
using SolidWorks.Interop.sldworks;
using Xunit;
using Resources = BRIVIMEX.ES.SWAT.QRCodeGenerator.Properties.Resources;
using static Tests.Dialogs;

namespace Tests
{
    /// <summary>033 QRコード作成</summary>
    public class QRCodeGeneratorTests
    {
        private readonly string dir = Models.Copy("QRCode.SLDDRW", "QRAssy.SLDASM", "QRPlate.SLDPRT");
        private readonly SldWorks app = new SldWorks();
        private readonly DrawingDoc draw;
        private bool finished;

        public QRCodeGeneratorTests()
        {
            int err = 0, warn = 0;
            draw = (DrawingDoc)app.OpenDoc6(Path.Combine(dir, "QRCode.SLDDRW"), 3, 0, "", ref err, ref warn);
        }

        /// <summary>アドインと同じく起動し、開いた画面を返す</summary>
        private FrmQRCodeGenerator Start()
        {
            var cmd = new QRCodeGenerator(app);
            cmd.CommandFinished += (s, e) => finished = true;
            Assert.True(cmd.Run());
            return Application.OpenForms.OfType<FrmQRCodeGenerator>().Single();
        }

        private static T Opened<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().Single();
        }

        private void SelectComponent(string name)
        {
            draw.Extension.SelectByID2(name, "COMPONENT", 0, 0, 0, false, 0, null, 0);
        }

        [Fact]
        public void 図面のプロパティから作ったQRコードをシートに貼り付ける()
        {
            FrmQRCodeGenerator f = Start();
            var grid = Dialogs.Find<DataGridView>(f, "dgv_Property");
            Assert.Equal(new[] { "図番", "作成者", "日付" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[2].Value));
            grid.Rows[0].Cells[0].Value = true;
            grid.Rows[2].Cells[0].Value = true;
            Dialogs.Find<CheckBox>(f, "chk_AddPropertyName").Checked = true;
            Click(f, "btn_AddProperty");
            string text = Dialogs.Find<TextBox>(f, "txt_QRCodeData").Text;
            Assert.Equal("図番,DW-001,日付,2024/01/09", text);

            Click(f, "btn_QRCodeGenerate");
            Assert.False(f.Visible);
            FrmQRCodePaste p = Opened<FrmQRCodePaste>();
            Dialogs.Find<TextBox>(p, "txt_Size").Text = "40";
            Dialogs.Find<TextBox>(p, "txt_X").Text = "10";
            Dialogs.Find<TextBox>(p, "txt_Y").Text = "20";
            using (var d = new Dialogs())
            {
                Click(p, "btn_Paste");
                Assert.True(d.Saw(Resources.MSG_019));
            }
            Assert.True(p.IsDisposed);
            Assert.True(f.Visible);

            int err = 0, warn = 0;
            draw.Save3(1, ref err, ref warn);
            XElement pic = Models.Read(Path.Combine(dir, "QRCode.SLDDRW")).Element("sheet").Elements("feature").Single();
            Assert.Equal("SketchBitmap", (string)pic.Attribute("type"));
            Assert.Equal(new[] { 0.04, 0.04, 0.01, 0.02 }, new[] { "width", "height", "x", "y" }.Select(a => (double)pic.Attribute(a)));
            using (var bmp = new Bitmap((string)pic.Attribute("file")))
            {
                Assert.Equal(text, new ZXing.BarcodeReader().Decode(bmp).Text);
            }

            using (new Dialogs().Button(DialogResult.OK))
            {
                Click(f, "btn_End");
            }
            Assert.True(finished);
        }

        [Fact]
        public void ビューで選んだ部品のプロパティを一覧に取得する()
        {
            FrmQRCodeGenerator f = Start();
            Click(f, "btn_GetProperty");
            FrmSelectComponent s = Opened<FrmSelectComponent>();
            SelectComponent("QRPlate-2");
            Assert.Equal("Drawing View1", Dialogs.Find<TextBox>(s, "txt_ViewSelected").Text);
            var comps = Dialogs.Find<DataGridView>(s, "dgv_Comp");
            // 同じモデルの構成部品は 1 行
            Assert.Equal(new[] { "QRAssy.SLDASM|アセンブリ", "QRPlate.SLDPRT|部品" },
                comps.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value + "|" + r.Cells[2].Value));
            comps.Rows[1].Cells[0].Value = true;
            Click(s, "btn_GetProperty");

            Assert.True(s.IsDisposed);
            Assert.True(f.Visible);
            Assert.Equal("QRPlate.SLDPRT", Dialogs.Find<Label>(f, "txt_ModelDocName").Text);
            var grid = Dialogs.Find<DataGridView>(f, "dgv_Property");
            Assert.Equal(new[] { "1|品名|プレート", "2|材質|SS400" },
                grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value + "|" + r.Cells[2].Value + "|" + r.Cells[3].Value));
            grid.Rows[1].Cells[0].Value = true;
            Click(f, "btn_AddProperty");
            Assert.Equal("SS400", Dialogs.Find<TextBox>(f, "txt_QRCodeData").Text);
            f.Close();
        }

        [Fact]
        public void 選んだ部品のファイルパスを文字列に足す()
        {
            FrmQRCodeGenerator f = Start();
            Dialogs.Find<TextBox>(f, "txt_QRCodeData").Text = "DW-001";
            Click(f, "btn_GetFilePath");
            FrmSelectFilePath s = Opened<FrmSelectFilePath>();
            SelectComponent("QRPlate-2");
            using (var d = new Dialogs())
            {
                Click(s, "btn_GetFromFM");
                Assert.True(d.Saw(Resources.MSG_007));
            }
            Click(s, "btn_OK");
            Assert.True(f.Visible);
            Assert.Equal("DW-001," + Path.Combine(dir, "QRPlate.SLDPRT"), Dialogs.Find<TextBox>(f, "txt_QRCodeData").Text);
            f.Close();
        }

        [Fact]
        public void 上限は英数字記号なら154文字_漢字を含めば75文字()
        {
            FrmQRCodeGenerator f = Start();
            var box = Dialogs.Find<TextBox>(f, "txt_QRCodeData");
            // 0、9 と記号だけの文字列も英数字の上限
            box.Text = string.Concat(Enumerable.Repeat("09:00-09:09,", 12));
            using (var d = new Dialogs())
            {
                Click(f, "btn_QRCodeGenerate");
                Assert.False(d.Saw(Resources.MSG_015));
                Opened<FrmQRCodePaste>().Close();
                Assert.True(f.Visible);

                box.Text = new string('図', 76);
                Click(f, "btn_QRCodeGenerate");
                Assert.True(d.Saw(Resources.MSG_015));
            }
            Assert.Empty(Application.OpenForms.OfType<FrmQRCodePaste>());
            f.Close();
        }

        [Fact]
        public void 図面でなければ起動しない()
        {
            int err = 0, warn = 0;
            app.OpenDoc6(Path.Combine(dir, "QRPlate.SLDPRT"), 1, 0, "", ref err, ref warn);
            var cmd = new QRCodeGenerator(app);
            cmd.CommandFinished += (s, e) => finished = true;
            using (var d = new Dialogs())
            {
                Assert.False(cmd.Run());
                Assert.True(d.Saw(BRIVIMEX.ES.SWAT.Common.Message.NOT_DRAW_DOCUMENT));
            }
            Assert.True(finished);
            Assert.Empty(Application.OpenForms.OfType<FrmQRCodeGenerator>());
        }
    }
}
