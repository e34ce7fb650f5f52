using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BRIVIMEX.ES.SWAT.Common;
using BRIVIMEX.ES.SWAT.SuitableDXF;
using SolidWorks.Interop.sldworks;
using Xunit;
using Message = BRIVIMEX.ES.SWAT.Common.Message;
using View = SolidWorks.Interop.sldworks.View;
using SD = BRIVIMEX.ES.SWAT.SuitableDXF.SuitableDXF;

namespace Tests
{
    /// <summary>038 DXF補正出力</summary>
    public class SuitableDXFTests
    {
        private string dir;
        private SldWorks app;
        private SD sd;
        private bool finished;

        private ModelDoc2 Open(string path)
        {
            app = new SldWorks();
            int err = 0, warn = 0;
            return app.OpenDoc6(path, 3, 0, "", ref err, ref warn);
        }

        /// <summary>図面を開いてアドインと同じく起動し、プロパティページに載ったフォーム(なければ null)を返す</summary>
        private SuitableDXFDialog Start()
        {
            sd = new SD(app);
            sd.CommandFinished += (s, e) => finished = true;
            if (!sd.Run()) return null;
            return (SuitableDXFDialog)((List<PropertyPageForm>)Dialogs.Field(Dialogs.Field(Dialogs.Field(sd, "ppf"), "ppHandler"), "Forms"))[0];
        }

        /// <summary>DXF の ENTITIES の図形(種類、画層、グループコードごとの値)</summary>
        private static List<(string type, Dictionary<string, string> codes)> Entities(string file)
        {
            string[] lines = File.ReadAllLines(file, Encoding.GetEncoding("shift_jis"));
            var list = new List<(string, Dictionary<string, string>)>();
            int i = System.Array.IndexOf(lines, "ENTITIES") + 1;
            for (; i + 1 < lines.Length && lines[i + 1] != "ENDSEC"; i += 2)
            {
                if (lines[i].Trim() == "0") list.Add((lines[i + 1], new Dictionary<string, string>()));
                else list.Last().Item2[lines[i].Trim()] = lines[i + 1];
            }
            return list;
        }

        [Fact]
        public void ビューのエッジを加えたDXFを出力し設定を元に戻す()
        {
            dir = Models.Copy("SuitableDXF.SLDDRW");
            ModelDoc2 doc = Open(Path.Combine(dir, "SuitableDXF.SLDDRW"));
            app.SetUserPreferenceIntegerValue(0, 5);
            app.SetUserPreferenceIntegerValue(253, 7);
            doc.SetUserPreferenceIntegerValue(47, 3);
            using (var d = new Dialogs())
            {
                SuitableDXFDialog f = Start();
                Dialogs.Find<ComboBox>(f, "cmbNumPos").SelectedIndex = 1;   // 小数点以下 2 桁
                Dialogs.Find<Button>(f, "btnChange").PerformClick();
                Application.DoEvents();
                Assert.Equal(new[] { "DXF補正出力|" + Message.END_PROCESS }, d.Messages);
            }
            Assert.True(finished);

            string[] files = Directory.GetFiles(dir, "*.DXF");
            string output = Assert.Single(files);                           // 中間の _wire_ ファイルは消える
            Assert.StartsWith("SuitableDXF_", Path.GetFileName(output));
            var ents = Entities(output);
            var added = ents.Where(e => e.codes["8"] == "SuitableDXF").ToList();
            Assert.Equal(3, added.Count);                                   // 左のビューのエッジは加えない
            var line = added.Single(e => e.type == "LINE").codes;
            Assert.Equal(new[] { "79.38", "60", "120", "60" }, new[] { line["10"], line["20"], line["11"], line["21"] });
            var circle = added.Single(e => e.type == "CIRCLE").codes;
            Assert.Equal(new[] { "100", "80", "10" }, new[] { circle["10"], circle["20"], circle["40"] });
            var arc = added.Single(e => e.type == "ARC").codes;
            Assert.Equal(new[] { "120", "80", "5", "270", "90" }, new[] { arc["10"], arc["20"], arc["40"], arc["50"], arc["51"] });
            Assert.Single(ents.Where(e => e.type == "LINE" && e.codes["20"] == "100"));   // 書き出し済みの線は加えない

            Assert.Equal(5, app.GetUserPreferenceIntegerValue(0));
            Assert.Equal(7, app.GetUserPreferenceIntegerValue(253));
            Assert.Equal(3, doc.GetUserPreferenceIntegerValue(47));
            View view = ((Sheet)((DrawingDoc)doc).GetCurrentSheet()).GetViews()[0];
            Assert.True(view.FocusLocked);
            Assert.Single((object[])view.GetSketch().GetSketchSegments());    // 変換したスケッチは消す
        }

        [Fact]
        public void 未保存の変更があれば出力せず設定も変えない()
        {
            dir = Models.Copy("SuitableDXF.SLDDRW");
            ModelDoc2 doc = Open(Path.Combine(dir, "SuitableDXF.SLDDRW"));
            doc.SketchManager.CreateLine(0, 0, 0, 0.01, 0, 0);
            app.SetUserPreferenceIntegerValue(0, 5);
            using (var d = new Dialogs())
            {
                SuitableDXFDialog f = Start();
                Dialogs.Find<Button>(f, "btnChange").PerformClick();
                Application.DoEvents();
                Assert.Equal(new[] { "DXF補正出力|図面を保存してから実行してください。" }, d.Messages);
                Assert.Equal(5, app.GetUserPreferenceIntegerValue(0));
                Assert.Empty(Directory.GetFiles(dir, "*.DXF"));
                Dialogs.Find<Button>(f, "btnEnd").PerformClick();
            }
            Assert.True(finished);
        }

        [Fact]
        public void 図面以外とビューのないシートでは起動しない()
        {
            dir = Models.Copy("RegistFeatureName.SLDPRT");
            File.WriteAllText(Path.Combine(dir, "Empty.SLDDRW"), "<model type=\"drawing\"><sheet name=\"Sheet1\" /></model>");
            Open(Path.Combine(dir, "RegistFeatureName.SLDPRT"));
            using (var d = new Dialogs())
            {
                Assert.Null(Start());
                Assert.True(finished);
                finished = false;
                int err = 0, warn = 0;
                app.OpenDoc6(Path.Combine(dir, "Empty.SLDDRW"), 3, 0, "", ref err, ref warn);
                Assert.Null(Start());
                Assert.True(finished);
                Assert.Equal(new[] { "DXF補正出力|" + Message.NOT_DRAW_DOCUMENT, "DXF補正出力|シートにビューがありません。" }, d.Messages);
            }
        }
    }
}
