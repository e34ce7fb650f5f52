using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRIVIMEX.ES.SWAT.BulkEditLabel;
using BRIVIMEX.ES.SWAT.Common;
using SolidWorks.Interop.sldworks;
using Xunit;

namespace Tests
{
    /// <summary>055 ビューラベル一括編集</summary>
    public class BulkEditLabelTests
    {
        /// <summary>設定ファイルを消してから設定を読み(アドインの接続時と同じ。SldWorks が Windows パスの写しを入れてから)、書式 format で一括編集して閉じる。保存した図面の注記を返す</summary>
        private static string[] Edit(string format, out BulkEditLabelInfo after, out Dialogs d)
        {
            var app = new SldWorks();
            File.Delete(Path.Combine(new AppFolder().CreateCommandFolder(AppFolder.SWATCommand.BulkEditLabel), "BulkEditLabel.ini"));
            BulkEditLabelInfo info = BulkEditLabelInfo.Read();
            BulkEditLabelInfo changed = info;
            info.Change += (s, e) => changed = e.Info;
            string path = Path.Combine(Models.Copy("Label.SLDDRW"), "Label.SLDDRW");
            int err = 0, warn = 0;
            var swModel = (ModelDoc2)app.OpenDoc6(path, 3, 0, "", ref err, ref warn);
            using (d = new Dialogs().Form<FrmBulkEditLabel>(f =>
            {
                Assert.Equal("<ビュー名> 尺度 <尺度>", Dialogs.Find<TextBox>(f, "txtFormat").Text);
                Dialogs.Find<TextBox>(f, "txtFormat").Text = format;
                Dialogs.Find<Button>(f, "btnRun").PerformClick();
                f.Close();
            }))
            {
                new BulkEditLabel(app, info).Run();
            }
            after = changed;
            swModel.Save3(1, ref err, ref warn);
            return Models.Read(path).Descendants("annotation").Select(a => (string)a.Attribute("text")).ToArray();
        }

        [Fact]
        public void すべてのビューのラベルを書式で書き換え設定を保存して通知する()
        {
            string[] notes = Edit("<シート名> <ビュー名> (<尺度>)", out BulkEditLabelInfo after, out Dialogs d);
            Assert.True(d.Saw("処理が終了しました。"));
            Assert.Equal(new[] { "注記", "Sheet1 Drawing View1 (2:1)", "注記", "Sheet2 断面図 A-A (0.5:1)" }, notes);
            Assert.Equal("<シート名> <ビュー名> (<尺度>)", after.Format);
            Assert.Equal(after.Format, BulkEditLabelInfo.Read().Format);
        }

        [Fact]
        public void 書式が空なら書き換えない()
        {
            string[] notes = Edit(" ", out BulkEditLabelInfo after, out Dialogs d);
            Assert.True(d.Saw("ラベルの書式を入力してください。"));
            Assert.Equal(new[] { "注記", "Drawing View1", "注記", "断面図 A-A" }, notes);
        }
    }
}
