using System;
using System.IO;
using SolidWorks.Interop.sldworks;

namespace BRIVIMEX.ES.SWAT.RenameFiles
{
    /// <summary>
    /// 仮想コンポーネント1つの名称変更
    /// </summary>
    public class clsVirtualMgr
    {
        private DsRF.TRFListRow row;
        private Component2 comp;
        private string orgName;

        public clsVirtualMgr(DsRF.TRFListRow _row)
        {
            row = _row;
        }

        /// <summary>
        /// 行のファイルにあたる仮想コンポーネントをアセンブリの中から探す
        /// </summary>
        /// <param name="doc">アセンブリ</param>
        /// <returns>true：見つかった</returns>
        public bool SearchVirtualComp(ModelDoc2 doc)
        {
            comp = null;
            AssemblyDoc asm = doc as AssemblyDoc;
            object[] comps = (asm == null) ? null : (object[])asm.GetComponents(true);
            if (comps != null)
            {
                foreach (Component2 c in comps)
                {
                    if (c.IsVirtual && Path.GetFileName(c.GetPathName()).ToUpper() == row.ClmFileName.ToUpper())
                    {
                        comp = c;
                        orgName = c.Name2;
                        break;
                    }
                }
            }
            return (comp != null);
        }

        /// <summary>
        /// 他の仮想コンポーネントと名前が入れ替わる場合に備えて一時的な名前にする
        /// </summary>
        public void RenameTmpVirtualComp()
        {
            comp.Name2 = Guid.NewGuid().ToString("N") + VirtualPath.GetEndAsmName(row.ClmFileName);
        }

        /// <summary>
        /// 新しい名前(戻す場合は元の名前)にする
        /// </summary>
        /// <param name="revert">元の名前に戻すかどうか</param>
        /// <returns>true：名前が変わった</returns>
        public bool RenameVirtualComp(bool revert)
        {
            string name = revert ? orgName : Path.GetFileNameWithoutExtension(row.ClmNewFileName.Trim());
            comp.Name2 = name;
            return (comp.Name2 == name);
        }
    }
}
