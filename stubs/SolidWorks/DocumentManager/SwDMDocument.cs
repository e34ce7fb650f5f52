// スタンドイン: ドキュメントマネージャ(SolidWorks.Interop.swdocumentmgr)の文書 SwDMDocument。
// モデルファイルの参照: <component path> と図面ビューの <view model>(文書のフォルダーからの相対でもよい)。
// パスは開いたときの形のまま(Windows 形式なら \ 区切り)で返す。
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace SolidWorks.Interop.swdocumentmgr
{
    public class SwDMDocument : ISwDMDocument
    {
        private static readonly string[] extensions = { ".sldprt", ".sldasm", ".slddrw" };
        private readonly string path;
        private XElement root;

        internal SwDMDocument(string path)
        {
            this.path = path;
            root = XDocument.Load(path).Root;
        }

        /// <summary>この文書が参照するファイルのパス(string[])</summary>
        public object GetAllExternalReferences(SwDMSearchOption pSrcOption)
        {
            return References(root, path);
        }

        /// <summary>検索パスの各フォルダー(下位フォルダーは含まない)で、この文書を参照するモデルファイルのパス(string[])</summary>
        public object WhereUsed(SwDMSearchOption pSrcOption)
        {
            List<string> used = new List<string>();
            foreach (string folder in pSrcOption.paths.Where(Directory.Exists))
            {
                foreach (FileInfo file in new DirectoryInfo(folder).GetFiles())
                {
                    string candidate = Join(folder, file.Name);
                    if (!extensions.Contains(file.Extension.ToLowerInvariant()) || Same(candidate, path) || used.Any(u => Same(u, candidate))) continue;
                    if (References(XDocument.Load(file.FullName).Root, candidate).Any(r => Same(r, path))) used.Add(candidate);
                }
            }
            return used.ToArray();
        }

        public void CloseDoc()
        {
            root = null;
        }

        private static string[] References(XElement model, string modelPath)
        {
            int i = modelPath.LastIndexOfAny(new[] { '\\', '/' });
            string folder = i < 0 ? "" : modelPath.Substring(0, i);
            List<string> refs = new List<string>();
            foreach (string name in model.Descendants("component").Select(c => (string)c.Attribute("path"))
                .Concat(model.Descendants("view").Select(v => (string)v.Attribute("model"))))
            {
                if (string.IsNullOrEmpty(name)) continue;
                string full = Join(folder, name);
                if (!refs.Any(r => Same(r, full))) refs.Add(full);
            }
            return refs.ToArray();
        }

        /// <summary>フォルダーとファイル名(相対パス)をフォルダーの区切り文字でつなぐ。絶対パスはそのまま</summary>
        private static string Join(string folder, string name)
        {
            char sep = folder.IndexOf('\\') >= 0 ? '\\' : '/';
            name = name.Replace(sep == '\\' ? '/' : '\\', sep);
            if (name.StartsWith("/") || name.StartsWith("\\") || (name.Length >= 2 && name[1] == ':')) return name;
            return folder.TrimEnd(sep) + sep + name;
        }

        private static bool Same(string a, string b)
        {
            return string.Equals(Path.GetFullPath(a), Path.GetFullPath(b), StringComparison.OrdinalIgnoreCase);
        }
    }
}
