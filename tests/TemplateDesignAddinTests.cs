using System.IO;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using System.Xml.Linq;
using AdvancedDataGridView;
using TemplateDesign;
using TemplateDesign.ChangeSize;
using TemplateDesign.ChangeStatus;
using TemplateDesign.RecombineCompo;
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
    
        [Fact]
        public void 設計変更で組み換え寸法ステータスを順に設定しモデルに反映して保存する()
        {
            SldWorks app = RecombineCompoTests.Open(out string dir);
            File.WriteAllText(Path.Combine(Path.GetDirectoryName(typeof(TemplateDesignAddin).Assembly.Location), "TemplateDesign.ini"),
                "[PATH]\nSizeDefFilePath=" + dir + "\nPropertyDefFilePath=" + dir + "\n");
            var addin = new TemplateDesignAddin();
            addin.ConnectToSW(app, 5);
            Assert.Contains(app.menuItems, m => m.DocType == 2 && m.Callback == "DesignSession");
            string extra = Path.Combine(dir, "TdExtra.SLDPRT"), current = null;
            using (var d = new Dialogs())
            {
                // 034: 参照切替・置換・削除・追加。003: TdBolt(M8)の現在値を見て、TdBase の長さと全幅を入力し、TdPin のピン長さを Excel から。
                // 004: TdBolt を抑制、TdSub を非表示(マウスでクリックする)
                d.File(extra).File(extra).File(ChangeSizeTests.Book(dir, "TdPin|Default|SLDPRT|ピン長さ|25"));
                d.Form<FrmRecombineCompo>(f => RecombineCompoTests.Plan(f, dir));
                d.Form<Frm_changeSize>(f =>
                {
                    _ = f.BindingContext;
                    var grid = Dialogs.Find<DataGridView>(f, "dgv_DimensionList");
                    var tree = Dialogs.Find<TreeView>(f, "trv_CompTree");
                    tree.SelectedNode = tree.Nodes[0].Nodes[1];
                    current = grid.Rows[0].Cells[0].Value + "|" + grid.Rows[0].Cells[1].Value;
                    tree.SelectedNode = tree.Nodes[0].Nodes[0];
                    ChangeSizeTests.Input(grid, "長さ", "95.5");
                    ChangeSizeTests.Input(grid, "全幅", "70");
                    Dialogs.Find<Button>(f, "button_Import").PerformClick();
                    Dialogs.Find<Button>(f, "btn_Enter").PerformClick();
                });
                d.Form<Frm_changeStatus>(f =>
                {
                    var grid = Dialogs.Find<TreeGridView>(f, "tgv_CompTree");
                    foreach (var cell in new[] { grid[1, 2], grid[2, 4] })
                    {
                        Rectangle r = grid.GetCellDisplayRectangle(cell.ColumnIndex, cell.RowIndex, false);
                        var e = new MouseEventArgs(MouseButtons.Left, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0);
                        foreach (string m in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
                        {
                            typeof(DataGridView).GetMethod(m, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { e });
                        }
                    }
                    Dialogs.Find<Button>(f, "btn_Enter").PerformClick();
                });
                addin.DesignSession();
                Assert.True(d.Saw("設計変更をモデルに反映しました。"));
            }
            Assert.Equal("ボルト長さ|10", current);

            Assert.Equal(new[] { "TdBase-1 TdBase.SLDPRT Default  ", "TdBolt-1 TdBolt.SLDPRT M8 true ", "TdExtra-1 TdExtra.SLDPRT Long  ", "TdSub-1 TdSub.SLDASM Default  true", "TdExtra-2 TdExtra.SLDPRT Default  " },
                Models.Read(Path.Combine(dir, "TdDesign.SLDASM")).Elements("component").Select(c => string.Join(" ", (string)c.Attribute("name"),
                    Path.GetFileName((string)c.Attribute("path")), (string)c.Attribute("configuration"), (string)c.Attribute("suppressed"), (string)c.Attribute("hidden"))));
            Assert.Equal("true", (string)Models.Read(Path.Combine(dir, "TdSub.SLDASM")).Element("component").Attribute("hidden"));
            XElement baseModel = Models.Read(Path.Combine(dir, "TdBase.SLDPRT"));
            Assert.Equal("95.5", baseModel.Descendants("value").Single(v => (string)v.Attribute("configuration") == "Default").Value);
            Assert.Equal("\"幅\" = 70", baseModel.Element("equation").Value);
            Assert.Equal("25", Models.Read(Path.Combine(dir, "TdPin.SLDPRT")).Descendants("value").Single().Value);
            Assert.True(addin.DisconnectFromSW());
        }
    }
}
