using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using SolidWorks.Interop.sldworks;

using BRIVIMEX.ES.SWAT.DataPack.Properties;
using Message = BRIVIMEX.ES.SWAT.Common.Message;

namespace BRIVIMEX.ES.SWAT.DataPack
{
    /// <summary>
    /// データパック
    /// 選択したモデルと、それが参照するファイル(参照先の参照も)を一つのフォルダーへコピーし、
    /// コピーどうしが参照し合うように参照先を付け替える。公開メソッドはRun()のみ
    /// </summary>
    public class DataPack
    {
        #region :: メンバ変数 ::

        public static string APP_NAME = Resources.APP_NAME;

        // SolidWorksオブジェクト
        private SldWorks swApp;

        #endregion

        #region :: コンストラクタ ::

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DataPack(SldWorks _swApp)
        {
            swApp = _swApp;
        }

        #endregion

        #region :: メソッド ::

        /// <summary>
        /// モデルファイルとコピー先フォルダーを選択させ、データパックを作成する
        /// </summary>
        public void Run()
        {
            string model;
            string folder;

            // モデルファイルの選択
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Title = APP_NAME;
                ofd.Filter = Resources.FILE_FILTER;
                if (ofd.ShowDialog() != DialogResult.OK) return;
                model = ofd.FileName;
            }

            // コピー先フォルダーの選択
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                fbd.Description = Resources.MSG_001;
                if (fbd.ShowDialog() != DialogResult.OK) return;
                folder = fbd.SelectedPath;
            }

            // 同じフォルダーへはコピーできない
            if (string.Equals(Path.GetFullPath(Path.GetDirectoryName(model)).TrimEnd('\\', '/'), Path.GetFullPath(folder).TrimEnd('\\', '/'), StringComparison.OrdinalIgnoreCase))
            {
                Message.ShowErrorMessage(APP_NAME, Resources.MSG_002);
                return;
            }

            // モデルと参照ファイル(参照先の参照もたどる){ ファイル名, パス, … }
            List<string> files = new List<string>();
            files.Add(model);
            object[] deps = (object[])swApp.GetDocumentDependencies2(model, true, false, false);
            if (deps != null)
            {
                for (int i = 1; i < deps.Length; i += 2)
                {
                    if (!files.Contains((string)deps[i]) && File.Exists((string)deps[i])) files.Add((string)deps[i]);
                }
            }

            // コピー
            List<string> copies = new List<string>();
            foreach (string file in files)
            {
                string copy = Path.Combine(folder, Path.GetFileName(file));
                File.Copy(file, copy, true);
                copies.Add(copy);
            }

            // コピーの参照先をコピー先フォルダーの同じ名前のファイルに付け替える
            foreach (string copy in copies)
            {
                object[] refs = (object[])swApp.GetDocumentDependencies2(copy, false, false, false);
                if (refs == null) continue;
                for (int i = 1; i < refs.Length; i += 2)
                {
                    swApp.ReplaceReferencedDocument(copy, (string)refs[i], Path.Combine(folder, Path.GetFileName((string)refs[i])));
                }
            }

            Message.ShowOKMessage(APP_NAME, string.Format(Resources.MSG_003, copies.Count));
        }

        #endregion
    }
}
