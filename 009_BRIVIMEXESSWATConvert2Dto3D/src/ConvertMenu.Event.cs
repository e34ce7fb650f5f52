using SolidWorks.Interop.sldworks;

namespace BRIVIMEX.ES.SWAT.Convert2Dto3D
{
    /// <summary>
    /// 2D→3Dコンバート[コンバートメニュー]クラス(ドキュメントイベントの登録と解除)
    /// </summary>
    public partial class ConvertMenu
    {
        #region イベント登録
        /// <summary>
        /// 図面の選択イベントを登録する
        /// </summary>
        private void AttachDrawSelectionEvent()
        {
            DetachDrawSelectionEvent();
            this.swDraw.NewSelectionNotify += DrawingDoc_NewSelectionNotify;
        }

        /// <summary>
        /// 図面の選択イベントを解除する
        /// </summary>
        private void DetachDrawSelectionEvent()
        {
            if (this.swDraw != null)
            {
                this.swDraw.NewSelectionNotify -= DrawingDoc_NewSelectionNotify;
            }
        }

        /// <summary>
        /// 部品の選択イベントを登録する(二重に登録しない)
        /// </summary>
        private void AttachPartSelectionEvent()
        {
            DetachPartSelectionEvent();
            this.swPart.NewSelectionNotify += PartDoc_NewSelectionNotify;
        }

        /// <summary>
        /// 部品の選択イベントを解除する
        /// </summary>
        private void DetachPartSelectionEvent()
        {
            if (this.swPart != null)
            {
                this.swPart.NewSelectionNotify -= PartDoc_NewSelectionNotify;
            }
        }

        /// <summary>
        /// 図面と部品の終了イベントを登録する
        /// </summary>
        private void AttachDocumentCloseEvent()
        {
            DetachDocumentCloseEvent();
            this.swDraw.DestroyNotify += Document_DestroyNotify;
            this.swPart.DestroyNotify += Document_DestroyNotify;
        }

        /// <summary>
        /// 図面と部品の終了イベントを解除する
        /// </summary>
        private void DetachDocumentCloseEvent()
        {
            if (this.swDraw != null)
            {
                this.swDraw.DestroyNotify -= Document_DestroyNotify;
            }
            if (this.swPart != null)
            {
                this.swPart.DestroyNotify -= Document_DestroyNotify;
            }
        }
        #endregion
    }
}
