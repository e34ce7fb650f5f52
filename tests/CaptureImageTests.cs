using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRIVIMEX.ES.SWAT.CaptureImage;
using SolidWorks.Interop.sldworks;
using Xunit;
using Capture = BRIVIMEX.ES.SWAT.CaptureImage.CaptureImage;
using static Tests.Dialogs;

namespace Tests
{
    /// <summary>002 背景色指定画面キャプチャ</summary>
    public class CaptureImageTests
    {
        private const int Background = 99;
        private const int Appearance = 305;

        // スタンドインの SldWorks が Windows パスの写しを入れるので、AppFolder より先に作る
        static CaptureImageTests() { new SldWorks(); }

        /// <summary>設定ファイルを消し、設定を既定に戻して保存先(一時フォルダー)を返す</summary>
        private static string Reset(Capture.enmFileType type, bool keepIni = false)
        {
            string ini = Path.Combine(new BRIVIMEX.ES.SWAT.Common.AppFolder().CreateCommandFolder(BRIVIMEX.ES.SWAT.Common.AppFolder.SWATCommand.CaptureImage), Capture.APP_INI_NAME);
            if (!keepIni) File.Delete(ini);
            string dir = Models.Copy();
            // 参照ダイアログが返すのと同じ Windows 形式の保存先
            Capture.SavePath = Models.W(dir);
            Capture.FilePrefix = "cap";
            Capture.FileType = type;
            Capture.SaveTypeJPG = Capture.enmSaveTypeJPG.QUALITY;
            Capture.Transparent = false;
            Capture.TransColor = Color.Empty;
            Capture.TimerSpan = Capture.enmTimer.NONE;
            Capture.Preview = false;
            return dir;
        }

        private static SldWorks App(bool open = true)
        {
            var app = new SldWorks();
            if (open)
            {
                int err = 0, warn = 0;
                app.OpenDoc6(Path.Combine(Models.Copy("CaptureImage.SLDPRT"), "CaptureImage.SLDPRT"), 1, 0, "", ref err, ref warn);
            }
            app.SetUserPreferenceIntegerValue(Background, ColorTranslator.ToOle(Color.Navy));
            app.SetUserPreferenceIntegerValue(Appearance, 1);
            return app;
        }

        /// <summary>アドインと同じく CaptureImage を起動し、FrmMain に act を行って閉じる</summary>
        private static Dialogs Start(SldWorks app, Action<FrmMain, Dialogs> act)
        {
            var capi = new Capture(app);
            bool finished = false;
            capi.CommandFinished += (s, e) => finished = true;
            using (var d = new Dialogs())
            {
                Assert.True(capi.Run());
                FrmMain f = Application.OpenForms.OfType<FrmMain>().Single();
                Assert.Single(Application.OpenForms.OfType<RectCapture>());
                act(f, d);
                f.Close();
                Assert.True(finished);
                Assert.Empty(Application.OpenForms.OfType<RectCapture>());
                return d;
            }
        }

        private static Bitmap Load(string file)
        {
            using (var s = new FileStream(file, FileMode.Open, FileAccess.Read))
            {
                return new Bitmap(Image.FromStream(s));
            }
        }

        [Fact]
        public void 全体キャプチャは指定した背景色でビューを画像にし設定を戻す()
        {
            string dir = Reset(Capture.enmFileType.BMP);
            Capture.TransColor = Color.FromArgb(255, 200, 30, 40);
            var app = App();
            string to = Directory.CreateDirectory(Path.Combine(dir, "img")).FullName;
            Start(app, (f, d) =>
            {
                // 保存先は設定画面の参照で選ぶ
                Click(f, "btnConfig");
                FrmConfig c = Application.OpenForms.OfType<FrmConfig>().Single();
                d.Folder(to);
                Click(c, "btnPathRef");
                Click(c, "btnOK");
                Click(f, "btnCaptureFull");
            });
            Assert.Empty(Directory.GetFiles(dir));
            string file = Directory.GetFiles(to).Single();
            Assert.Matches(@"cap\d{14}\.bmp$", file);
            using (Bitmap b = Load(file))
            {
                Assert.Equal(new Size(800, 600), b.Size);
                Assert.Equal(Color.FromArgb(200, 30, 40).ToArgb(), b.GetPixel(10, 10).ToArgb());
            }
            Assert.Equal(ColorTranslator.ToOle(Color.Navy), app.GetUserPreferenceIntegerValue(Background));
            Assert.Equal(1, app.GetUserPreferenceIntegerValue(Appearance));
        }

        [Fact]
        public void 透明PNGは背景を透明にして保存する()
        {
            string dir = Reset(Capture.enmFileType.PNG);
            Capture.Transparent = true;
            Capture.TransColor = Color.Red;
            Start(App(), (f, d) => Click(f, "btnCaptureFull"));
            using (Bitmap b = Load(Directory.GetFiles(dir, "*.png").Single()))
            {
                Assert.Equal(0, b.GetPixel(10, 10).A);
            }
        }

        [Fact]
        public void 範囲キャプチャは枠の大きさでJPGに保存する()
        {
            string dir = Reset(Capture.enmFileType.JPG);
            Capture.SaveTypeJPG = Capture.enmSaveTypeJPG.COMPRESSION;
            Size frame = Size.Empty;
            Start(App(), (f, d) =>
            {
                RectCapture r = Application.OpenForms.OfType<RectCapture>().Single();
                frame = r.Size;
                Click(f, "btnCapture");
                // 枠とツールバーは元の位置に戻る
                Assert.True(r.Visible && r.Top >= 0 && f.Visible && f.Top >= 0);
            });
            using (Bitmap b = Load(Directory.GetFiles(dir, "*.jpg").Single()))
            {
                Assert.Equal(frame, b.Size);
            }
        }

        [Fact]
        public void タイマーは数え終えてからキャプチャする()
        {
            string dir = Reset(Capture.enmFileType.BMP);
            Capture.TimerSpan = Capture.enmTimer.THREE;
            Start(App(), (f, d) =>
            {
                Click(f, "btnCaptureFull");
                Assert.Single(Application.OpenForms.OfType<FrmTimer>());
                Assert.Empty(Directory.GetFiles(dir));
                Pump(() => Directory.GetFiles(dir).Any());
            });
            Assert.Single(Directory.GetFiles(dir, "*.bmp"));
        }

        [Fact]
        public void プレビューで保存を押したときだけ保存する()
        {
            string dir = Reset(Capture.enmFileType.PNG);
            Capture.Preview = true;
            Image shown = null;
            Start(App(), (f, d) =>
            {
                d.Form<FrmPreview>(p => Click(p, "btnCancel"));
                Click(f, "btnCaptureFull");
                Pump(() => !Application.OpenForms.OfType<FrmPreview>().Any());
                Assert.Empty(Directory.GetFiles(dir));
                d.Form<FrmPreview>(p => { shown = p.picMain.Image; Click(p, "btnSave"); });
                Click(f, "btnCaptureFull");
                Pump(() => Directory.GetFiles(dir).Any());
            });
            Assert.Equal(new Size(800, 600), shown.Size);
            Assert.Single(Directory.GetFiles(dir, "*.png"));
        }

        [Fact]
        public void 設定画面の値はINIに保存され次の起動で読み込まれる()
        {
            string dir = Reset(Capture.enmFileType.PNG);
            string to = Directory.CreateDirectory(Path.Combine(dir, "out")).FullName;
            var app = App();
            Dialogs d0 = Start(app, (f, d) =>
            {
                Click(f, "btnConfig");
                FrmConfig c = Application.OpenForms.OfType<FrmConfig>().Single();
                Assert.True(Dialogs.Find<CheckBox>(c, "cbxTransparent").Enabled);
                Dialogs.Find<TextBox>(c, "txtPath").Text = to;
                Dialogs.Find<TextBox>(c, "txtPrefix").Text = "a*b";
                Dialogs.Find<ComboBox>(c, "cmbFileType").SelectedIndex = 1;
                Assert.False(Dialogs.Find<CheckBox>(c, "cbxTransparent").Enabled);
                Dialogs.Find<ComboBox>(c, "cmbSaveType").SelectedIndex = 1;
                Dialogs.Find<ComboBox>(c, "cmbTimerSpan").SelectedIndex = 2;
                Dialogs.Find<CheckBox>(c, "cbxPreview").Checked = true;
                d.Color(Color.Blue);
                Click(c, "btnColorRef");
                // 使えない文字を含む先頭文字は保存せず画面に残る
                Click(c, "btnOK");
                Assert.False(c.IsDisposed);
                Dialogs.Find<TextBox>(c, "txtPrefix").Text = "img";
                Click(c, "btnOK");
                Assert.True(c.IsDisposed);
                Assert.True(f.Visible);
            });
            Assert.True(d0.Saw("使用できません"));
            Reset(Capture.enmFileType.NONE, true);
            Start(app, (f, d) => { });
            Assert.Equal(to, Capture.SavePath);
            Assert.Equal("img", Capture.FilePrefix);
            Assert.Equal(Capture.enmFileType.JPG, Capture.FileType);
            Assert.Equal(Capture.enmSaveTypeJPG.NORMAL, Capture.SaveTypeJPG);
            Assert.Equal(Color.Blue.ToArgb(), Capture.TransColor.ToArgb());
            Assert.Equal(Capture.enmTimer.SIX, Capture.TimerSpan);
            Assert.True(Capture.Preview);
        }

        [Fact]
        public void 保存先か形式がなければ警告しキャプチャしない()
        {
            string dir = Reset(Capture.enmFileType.NONE);
            Dialogs d0 = Start(App(), (f, d) => Click(f, "btnCapture"));
            Assert.True(d0.Saw("ファイル形式が正しく設定されていません"));
            Assert.Empty(Directory.GetFiles(dir));
        }

        [Fact]
        public void 文書がなければ全体キャプチャは何も保存しない()
        {
            string dir = Reset(Capture.enmFileType.BMP);
            var app = App(false);
            Start(app, (f, d) => Click(f, "btnCaptureFull"));
            Assert.Empty(Directory.GetFiles(dir));
            Assert.Equal(ColorTranslator.ToOle(Color.Navy), app.GetUserPreferenceIntegerValue(Background));
        }
    }
}
