using System.IO;
using System.Linq;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using TemplateDesign;
using TemplateDesign.SizeDefinition;
using Xunit;

namespace Tests
{
    /// <summary>テンプレート設計支援機能のアドイン(ini を読み、メニューから各画面を開く)</summary>
    public class TemplateDesignAddinTests
    {
        [Fact]
        public void 接続でメニューを登録しコマンドがiniの定義フォルダーで画面を開く()
        {
            string dir = Models.Copy("TemplateModel.SLDPRT");
            // アドインは自分と同じフォルダーの ini を読む(テストの実行では写しのフォルダー)
            File.WriteAllText(Path.Combine(Path.GetDirectoryName(typeof(TemplateDesignAddin).Assembly.Location), "TemplateDesign.ini"),
                "[PATH]\nSizeDefFilePath=" + dir + "\nPropertyDefFilePath=" + dir + "\n");
            var app = new SldWorks();
            int err = 0, warn = 0;
            app.OpenDoc6(Path.Combine(dir, "TemplateModel.SLDPRT"), 1, 0, "", ref err, ref warn);
            var addin = new TemplateDesignAddin();
            Assert.True(addin.ConnectToSW(app, 5));
            Assert.Equal(new[] { "CreatePropertyDefinition", "CreateSizeDefinition", "DeletePropertyDefinition" },
                app.menuItems.Where(m => m.DocType == 1).Select(m => m.Callback));
            Assert.Same(addin, app.callbacks[5]);

            string path = null;
            using (var d = new Dialogs())
            {
                d.Form<FrmCreateSizeDefinition>(f => f.Shown += (o, e) => { path = Dialogs.Find<TextBox>(f, "txt_filePath").Text; f.Close(); });
                addin.CreateSizeDefinition();
            }
            Assert.Equal(Path.Combine(dir, "SizeDefinitionFile.xml"), path);
            Assert.True(addin.DisconnectFromSW());
            Assert.Empty(app.menuItems);
        }
    }
}
