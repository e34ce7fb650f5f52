using System;
using System.IO;
using System.Xml.Linq;

namespace Tests
{
    /// <summary>テスト共通: tests/data のモデルファイルを一時フォルダーへ写し、あとで読み直す</summary>
    public static class Models
    {
        /// <summary>data の各ファイルを新しい一時フォルダーへ写し、そのフォルダーを返す</summary>
        public static string Copy(params string[] names)
        {
            string dir = Path.Combine(Path.GetTempPath(), "swat-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            foreach (string name in names)
            {
                System.IO.File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", name), Path.Combine(dir, name));
            }
            return dir;
        }

        /// <summary>ファイルやフォルダーのダイアログが Windows と同じく返す形のパス(C:\…。MONO_IOMAP で /… に読み替わる)</summary>
        public static string W(string path)
        {
            return "C:" + path.Replace('/', '\\');
        }

        /// <summary>保存されたモデルファイルを読む</summary>
        public static XElement Read(string path)
        {
            return XDocument.Load(path).Root;
        }
    }
}
