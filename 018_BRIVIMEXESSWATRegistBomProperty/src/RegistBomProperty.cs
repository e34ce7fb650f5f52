/*
 * Runs BOM property registration on the active SolidWorks drawing. Run first checks that the
 * active document is a saved drawing. It then collects BOM table names by walking the feature tree
 * and, if several exist, lets the user pick one through FrmSelectTables. With a name, it opens
 * FrmMain modally and forwards that form's CommandFinished event to its own subscribers. When no
 * form opens, it raises CommandFinished itself with null arguments, so listeners also hear about
 * failed runs; Dispose detaches the forwarding handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using BRIVIMEX.ES.SWAT.Common;

namespace BRIVIMEX.ES.SWAT.RegistBomProperty
{
    public delegate void CommandFinishedEventHandler(object sender, EventArgs e);
    public class RegistBomProperty : IDisposable
    {
        SldWorks swApp;
        /// <summary>
        /// Shared name passed with each error message shown by this class and by FrmSelectTables.
        /// </summary>
        public static string DLL_NAME = Properties.Resources.DLL_NAME;
        /// <summary>
        /// Kept only so Dispose can detach the forwarding handler from the form.
        /// </summary>
        private FrmMain frmMain = null;
        // イベントハンドラのインスタンスを宣言
        public event CommandFinishedEventHandler CommandFinished;

        public RegistBomProperty(SldWorks _swApp)
        {
            swApp = _swApp;
        }

        /// <summary>
        /// このインスタンスによって使用されているすべてのリソースを破棄します。
        /// </summary>
        public void Dispose()
        {
            if (this.frmMain != null)
            {
                // A new delegate for the same target and method compares equal, so this removes
                // the handler added in Run.
                this.frmMain.CommandFinished -= new CommandFinishedEventHandler(this.rbp_CommandFinished);
                this.frmMain = null;
            }
        }

        // フォーム側で CommandFinished イベントが発生した時に実行されるイベントハンドラ
        private void rbp_CommandFinished(object sender, EventArgs e)
        {
            // FrmMain から発生したイベントをそのまま CommandFinished に流しています。
            this.OnCommandFinished(e);
        }

        // OnCommandFinished の定義
        protected void OnCommandFinished(EventArgs e)
        {
            // Null when nobody has subscribed; e is null on the failure paths of Run.
            if (this.CommandFinished != null)
            {
                this.CommandFinished(this, e);
            }
        }

        /// <summary>
        /// BOM部品 属性登録処理実行
        /// </summary>
        public bool Run()
        {
            string bomTableName = string.Empty;

            // ソリッドワークス環境確認
            if (!ChkSwEnv())
            {
                // データ取得失敗時もフォーム側へイベント通知
                this.OnCommandFinished(null);
                return false;
            }

            // BOM表名称取得
            bool ret = GetBomTableName(out bomTableName);
            if (ret)
            {
                // 管理画面表示
                this.frmMain = new FrmMain(this.swApp, bomTableName);
                // FrmMain から発生したイベントを受けるように設定を追加
                this.frmMain.CommandFinished += new CommandFinishedEventHandler(this.rbp_CommandFinished);
                // Blocks until FrmMain closes; Run then returns true whatever the user did in the
                // form.
                this.frmMain.ShowDialog();

                return ret;
            }
            else
            {
                // データ取得失敗時もフォーム側へイベント通知
                this.OnCommandFinished(null);
                return ret;
            }
        }

        /// <summary>
        /// ソリッドワークス 環境確認
        /// </summary>
        /// <returns></returns>
        private bool ChkSwEnv()
        {
            // ドキュメント 取得
            ModelDoc2 swModel;
            swModel = (ModelDoc2)swApp.ActiveDoc;
            // GetType here is the SolidWorks document type, not Object.GetType; no open document,
            // or any document other than a drawing, is rejected.
            if ((swModel == null) || ((int)swModel.GetType() != (int)swDocumentTypes_e.swDocDRAWING))
            {
                // 図面 以外は 処理しない
                Message.ShowErrorMessage(DLL_NAME, Message.NOT_DRAW_DOCUMENT);
                return false;
            }

            // ドキュメント名称 取得 (保存済みチェック)
            if (swModel.GetPathName().Length.Equals(0))
            {
                // 未保存なら エラー
                Message.ShowErrorMessage(DLL_NAME, Properties.Resources.MSG_001);
                return false;
            }

            return true;
        }

        /// <summary>
        /// BOM名称 取得
        /// </summary>
        /// <param name="bomTableName"></param>
        /// <returns></returns>
        private bool GetBomTableName(out string bomTableName)
        {
            bool ret = false;
            bomTableName = string.Empty;

            // ドキュメント 取得
            ModelDoc2 swModel;
            // The active document is read again; when called through Run, ChkSwEnv has already
            // confirmed it is a saved drawing.
            swModel = (ModelDoc2)swApp.ActiveDoc;

            // BOM 名称 一覧取得
            List<string> wkList = CollectBomTableNames(swModel);
            // No tables is an error, a single table is used without asking, and two or more open
            // the picker.
            if (wkList.Count.Equals(0))
            {
                // BOM表なしならエラー
                Message.ShowErrorMessage(DLL_NAME, Properties.Resources.MSG_002);
                return false;
            }
            else if (wkList.Count.Equals(1))
            {
                // 1つのみならそれ
                bomTableName = wkList[0];
                return true;
            }
            else
            {
                // 複数あるなら選択画面表示
                FrmSelectTables frmSel = new FrmSelectTables(wkList.ToArray());
                if (frmSel.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The combo is a DropDownList, so Text is the selected table name; on Cancel,
                    // bomTableName stays empty and false is returned.
                    bomTableName = frmSel.cmbBomTables.Text;
                    ret = true;
                }
                frmSel.Close();
                frmSel = null;

                return ret;
            }
        }

        /// <summary>
        /// Bom表 名称 取得
        /// </summary>
        /// <param name="swModel"></param>
        /// <returns></returns>
        private List<string> CollectBomTableNames(ModelDoc2 swModel)
        {
            List<string> wkList = new List<string>();

            Feature swFeat;
            swFeat = (Feature)swModel.FirstFeature();
            while ((swFeat != null))
            {
                // Top-level features are matched against the type name "BomFeat"; any other
                // feature has its subfeatures searched recursively.
                if (swFeat.GetTypeName().Equals("BomFeat"))
                {
                    // Bom表
                    wkList.Add(swFeat.Name);
                }
                else
                {
                    DiveInfinit(swFeat, ref wkList);
                }

                swFeat = (Feature)swFeat.GetNextFeature();
            }

            return wkList;
        }

        private void DiveInfinit(Feature objFeature, ref List<string> objRet)
        {
            Feature subFeat;

            // Retrieve the first subfeature.
            subFeat = (Feature)objFeature.GetFirstSubFeature();

            // Retrieve all subfeatures at this level.
            while ((subFeat != null))
            {
                // Inside subfeature trees the compared type name is "BomFeature"; a match is still
                // descended into if it has children.
                if (subFeat.GetTypeName().Equals("BomFeature"))
                {
                    // Bom表
                    objRet.Add(subFeat.Name);
                }

                if (subFeat.GetFirstSubFeature() != null)
                {
                    // Recursion follows the full depth of the subfeature tree, appending names to
                    // the same list in depth-first order.
                    DiveInfinit(subFeat, ref objRet);
                }

                // Cycle through subfeatures.
                subFeat = (Feature)subFeat.GetNextSubFeature();
            }
        }
    }
}
