using System;
using System.IO;

namespace BRIVIMEX.ES.SWAT.RenameFiles
{
    /// <summary>
    /// 参照ファイル1つの名称変更(バックアップへコピー → 元を削除 → バックアップから新しい名前でコピー)
    /// </summary>
    public class clsCopyMgr
    {
        /// <summary>元のパス</summary>
        public string orgPath;
        /// <summary>参照の付け替え途中のパス(バックアップのコピー)</summary>
        public string tmpPath;
        /// <summary>新しいパス</summary>
        public string newPath;
        /// <summary>最後に起きた例外</summary>
        public Exception exLast;
        /// <summary>戻し作業で起きた例外</summary>
        public Exception exRecv;

        private bool bCreated;

        /// <summary>
        /// バックアップは ファイルのフォルダ\backup\日時\rename\ファイル名
        /// </summary>
        /// <param name="row">名称変更する行</param>
        /// <param name="bkup_apendix">バックアップフォルダ名(日時)</param>
        public clsCopyMgr(DsRF.TRFListRow row, string bkup_apendix)
        {
            orgPath = Path.Combine(row.ClmFilePath, row.ClmFileName);
            newPath = Path.Combine(row.ClmFilePath, row.ClmNewFileName.Trim());
            tmpPath = Path.Combine(row.ClmFilePath, "backup", bkup_apendix, "rename", row.ClmFileName);
        }

        // バックアップフォルダ作成
        public bool CreateBackupFld()
        {
            return Try(() => Directory.CreateDirectory(Path.GetDirectoryName(tmpPath)));
        }

        // バックアップへコピー
        public bool CopyToBackup()
        {
            return Try(() => File.Copy(orgPath, tmpPath));
        }

        // 元ファイルを削除
        public bool DeleteOriginal()
        {
            return Try(() => File.Delete(orgPath));
        }

        // バックアップから新しい名前でコピー
        public bool CopyFromBackup()
        {
            return Try(() => { File.Copy(tmpPath, newPath); bCreated = true; });
        }

        /// <summary>
        /// 戻し作業: 作った新ファイルを消し、元ファイルがなければバックアップから戻す
        /// </summary>
        public bool Recovery()
        {
            try
            {
                if (bCreated)
                    File.Delete(newPath);
                if (!File.Exists(orgPath) && File.Exists(tmpPath))
                    File.Copy(tmpPath, orgPath);
                return true;
            }
            catch (Exception ex)
            {
                exRecv = ex;
                return false;
            }
        }

        private bool Try(Action action)
        {
            try
            {
                action();
                return true;
            }
            catch (Exception ex)
            {
                exLast = ex;
                return false;
            }
        }
    }
}
