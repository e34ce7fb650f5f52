// スタンドイン: アドインの画像ユーティリティ(SolidWorksTools.File の BitmapHandler)。
// アセンブリに埋め込んだビットマップを一時フォルダーのファイルに書き出し、そのパスを返す。
using System.IO;
using System.Reflection;

namespace SolidWorksTools.File
{
    public class BitmapHandler
    {
        /// <summary>埋め込みリソース(マニフェスト名)をファイルに書き出してパスを返す。リソースがなければ空文字列</summary>
        public string CreateFileFromResourceBitmap(string BitmapName, Assembly Assembly)
        {
            using (Stream s = Assembly.GetManifestResourceStream(BitmapName))
            {
                if (s == null) return string.Empty;
                string path = Path.Combine(Path.GetTempPath(), BitmapName);
                using (FileStream f = System.IO.File.Create(path))
                {
                    s.CopyTo(f);
                }
                return path;
            }
        }
    }
}
