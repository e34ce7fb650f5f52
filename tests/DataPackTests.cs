using System.IO;
using System.Linq;
using BRIVIMEX.ES.SWAT.DataPack;
using SolidWorks.Interop.sldworks;
using Xunit;

namespace Tests
{
    /// <summary>044 データパック</summary>
    public class DataPackTests
    {
        /// <summary>アドインと同じく DataPack を起動し、モデルとコピー先を選ぶ</summary>
        private static Dialogs Pack(string model, string folder)
        {
            using (var d = new Dialogs().File(model).Folder(folder))
            {
                new DataPack(new SldWorks()).Run();
                return d;
            }
        }

        [Fact]
        public void モデルと参照先を再帰的にコピーしコピーどうしを参照させる()
        {
            string src = Models.Copy("PackAssy.SLDASM", "PackSub.SLDASM", "BomPin.SLDPRT", "BomPlate.SLDPRT");
            string dst = Path.Combine(src, "pack");
            Directory.CreateDirectory(dst);
            Dialogs d = Pack(Path.Combine(src, "PackAssy.SLDASM"), dst);
            Assert.True(d.Saw("4 個のファイルをコピーしました。"));
            Assert.Equal(new[] { "BomPin.SLDPRT", "BomPlate.SLDPRT", "PackAssy.SLDASM", "PackSub.SLDASM" },
                Directory.GetFiles(dst).Select(Path.GetFileName).OrderBy(n => n).ToArray());
            Assert.Equal(new[] { Path.Combine(dst, "PackSub.SLDASM"), Path.Combine(dst, "BomPin.SLDPRT") },
                Models.Read(Path.Combine(dst, "PackAssy.SLDASM")).Elements("component").Select(c => Stubs.IoMap.Map((string)c.Attribute("path"))));
            Assert.Equal(Path.Combine(dst, "BomPlate.SLDPRT"), Stubs.IoMap.Map((string)Models.Read(Path.Combine(dst, "PackSub.SLDASM")).Element("component").Attribute("path")));
            // もとのファイルはそのまま
            Assert.Equal("PackSub.SLDASM", (string)Models.Read(Path.Combine(src, "PackAssy.SLDASM")).Element("component").Attribute("path"));
        }

        [Fact]
        public void モデルと同じフォルダーへはコピーしない()
        {
            string src = Models.Copy("PackSub.SLDASM", "BomPlate.SLDPRT");
            Dialogs d = Pack(Path.Combine(src, "PackSub.SLDASM"), src);
            Assert.True(d.Saw("コピー先にはモデルファイルと別のフォルダーを選択してください。"));
            Assert.Equal("BomPlate.SLDPRT", (string)Models.Read(Path.Combine(src, "PackSub.SLDASM")).Element("component").Attribute("path"));
        }
    }
}
