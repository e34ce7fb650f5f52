using System.IO;
using SldWorks = SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using BRIVIMEX.ES.SWAT.Common;

namespace BRIVIMEX.ES.SWAT.DXFFileOutput
{
    public partial class DXFFileOutput
    {
        /// <summary>
        /// 図面DXFファイル出力を実行する（画面を閉じるまで戻らない）。
        /// </summary>
        /// <returns>false:図面が開かれていない、または保存されていない</returns>
        public bool Run()
        {
            SldWorks.ModelDoc2 swModel = (SldWorks.ModelDoc2)swApp.ActiveDoc;

            // 図面以外
            if (swModel == null || swModel.GetType() != (int)swDocumentTypes_e.swDocDRAWING)
            {
                Common.Message.ShowErrorMessage(APP_NAME, Properties.Resources.MSG_001);
                return false;
            }

            // 保存前（作業用のコピーは保存済みのファイルから作る）
            if (swModel.GetPathName().Length == 0 || swModel.GetSaveFlag())
            {
                Common.Message.ShowErrorMessage(APP_NAME, Properties.Resources.MSG_002);
                return false;
            }

            opendDrawDocFilePath = swModel.GetPathName();
            sourceFileNoExt = Path.GetFileNameWithoutExtension(opendDrawDocFilePath);

            // 作業用のコピー（参照するモデルが同じに見つかるよう、元の図面と同じフォルダーに作る）
            newFileName = Path.Combine(Path.GetDirectoryName(opendDrawDocFilePath), "~" + sourceFileNoExt + DRW_EXT.TrimStart('*'));
            File.Copy(opendDrawDocFilePath, newFileName, true);
            try
            {
                SetDXFFileOutputRowInfosMain(swModel);
                using (FrmDXFFileOutput frm = new FrmDXFFileOutput(this, dxfFileOutputRowInfos))
                {
                    frm.ShowDialog();
                }
            }
            finally
            {
                swApp.CloseDoc(newFileName);
                File.Delete(newFileName);
            }
            return true;
        }

        /// <summary>
        /// モデルの構成部品を、子の階層までたどって図面DXFファイル出力設定情報リストに登録する。
        /// </summary>
        /// <param name="model">構成部品を持つモデル</param>
        /// <param name="layerNumber">階層</param>
        /// <param name="parentIndex">親の行のインデックス</param>
        private void SetDXFFileOutputRowInfos(SldWorks.ModelDoc2 model, int layerNumber, int parentIndex)
        {
            //孫アセンブリだと、modelがnullになるので注意。
            if (model == null || model.GetType() != (int)swDocumentTypes_e.swDocASSEMBLY)
            {
                return;
            }
            object[] vartComp = (object[])((SldWorks.AssemblyDoc)model).GetComponents(true);
            if (vartComp == null)
            {
                return;
            }
            foreach (object comp in vartComp)
            {
                SldWorks.Component2 swComp = (SldWorks.Component2)comp;
                FileInfo fi = new FileInfo(swComp.GetPathName());
                dxfFileOutputRowInfos.Add(new DXFFileOutputRowInfo(fi.Name, swComp.Name2, layerNumber, parentIndex, swComp.GetPathName()));

                SldWorks.ModelDoc2 swChildModel = swComp.GetModelDoc2();
                SetDXFFileOutputRowInfos(swChildModel, layerNumber + 1, dxfFileOutputRowInfos.Count - 1);
            }
        }
    }
}
