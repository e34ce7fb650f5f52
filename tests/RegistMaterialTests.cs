using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using BRIVIMEX.ES.SWAT.RegistMaterial;
using SolidWorks.Interop.sldworks;
using Xunit;

namespace Tests
{
    /// <summary>051 材料ライブラリ一括登録</summary>
    public class RegistMaterialTests
    {
        /// <summary>アドインと同じく RegistMaterial を起動し、シートとライブラリを入れて登録し、閉じる</summary>
        private static Dialogs Register(string sheet, string library)
        {
            var rm = new RegistMaterial(new SldWorks());
            bool finished = false;
            rm.CommandFinished += (s, e) => finished = true;
            rm.Run();
            FrmRegistMaterial f = Application.OpenForms.OfType<FrmRegistMaterial>().Single();
            Dialogs.Find<TextBox>(f, "txtSheet").Text = sheet;
            Dialogs.Find<TextBox>(f, "txtLibrary").Text = library;
            Dialogs.Find<TextBox>(f, "txtClass").Text = "社内材料";
            using (var d = new Dialogs())
            {
                Dialogs.Find<Button>(f, "btnRun").PerformClick();
                f.Close();
                Assert.True(finished);
                rm.Dispose();
                return d;
            }
        }

        private static string Materials(string library)
        {
            return string.Join(" / ", XDocument.Load(library).Root.Elements("classification").Elements("material")
                .Select(m => (string)m.Attribute("name") + ":" + string.Join(",", m.Element("physicalproperties").Elements().Select(p => p.Name + "=" + (string)p.Attribute("value")))));
        }

        [Fact]
        public void シートの材料をライブラリの分類に登録する()
        {
            string dir = Models.Copy("Materials.csv", "Mat.sldmat");
            Dialogs d = Register(Path.Combine(dir, "Materials.csv"), Path.Combine(dir, "Mat.sldmat"));
            Assert.True(d.Saw("2件の材料を登録しました。"));
            // 同じ名前の材料は置き換え、空の物性は書かない
            Assert.Equal("S45C:DENS=7840 / SS400:DENS=7850,EX=206000000000,NUXY=0.3,GXY=79000000000,ALPX=1.17E-05,KX=51.6,C=473,SIGXT=400000000,SIGYLD=245000000"
                + " / A5052:DENS=2680,EX=70600000000,NUXY=0.33,ALPX=2.38E-05,KX=138,C=900", Materials(Path.Combine(dir, "Mat.sldmat")));
        }

        [Fact]
        public void 数値でない物性があれば何も登録しない()
        {
            string dir = Models.Copy("MaterialsBad.csv", "Mat.sldmat");
            Dialogs d = Register(Path.Combine(dir, "MaterialsBad.csv"), Path.Combine(dir, "Mat.sldmat"));
            Assert.True(d.Saw("3行目の密度が数値ではありません。"));
            Assert.Equal("SS400:DENS=7800 / S45C:DENS=7840", Materials(Path.Combine(dir, "Mat.sldmat")));
        }
    }
}
