using SolidWorks.Interop.sldworks;

namespace BRIVIMEX.ES.SWAT
{
    /// <summary>
    /// SwAddinクラス(イベント処理)
    /// </summary>
    public partial class SwAddin
    {
        #region アプリケーションのイベント
        /// <summary>
        /// SOLIDWORKS のイベントに文書の切替・読込・新規・モデル変更の処理を結び付ける
        /// </summary>
        public bool AttachSwEvents()
        {
            SwEventPtr.ActiveDocChangeNotify += OnDocChange;
            SwEventPtr.DocumentLoadNotify2 += OnDocLoad;
            SwEventPtr.FileNewNotify2 += OnFileNew;
            SwEventPtr.ActiveModelDocChangeNotify += OnModelChange;
            return true;
        }

        /// <summary>
        /// SOLIDWORKS のイベントから切り離す
        /// </summary>
        public bool DetachSwEvents()
        {
            SwEventPtr.ActiveDocChangeNotify -= OnDocChange;
            SwEventPtr.DocumentLoadNotify2 -= OnDocLoad;
            SwEventPtr.FileNewNotify2 -= OnFileNew;
            SwEventPtr.ActiveModelDocChangeNotify -= OnModelChange;
            return true;
        }
        #endregion
    }

    /// <summary>
    /// 文書ごとのイベント処理(基底)
    /// </summary>
    public class DocumentEventHandler
    {
        protected ModelDoc2 document;
        protected SwAddin userAddin;

        public DocumentEventHandler(ModelDoc2 modDoc, SwAddin addin)
        {
            document = modDoc;
            userAddin = addin;
        }

        /// <summary>
        /// 文書のイベントに結び付ける
        /// </summary>
        public virtual bool AttachEventHandlers()
        {
            return true;
        }

        /// <summary>
        /// 文書のイベントから切り離し、アドインの管理から外す
        /// </summary>
        public virtual bool DetachEventHandlers()
        {
            userAddin.DetachModelEventHandler(document);
            return true;
        }

        // 再構築開始
        protected int OnRegen()
        {
            userAddin.RegenFlg = true;
            return 0;
        }

        // 再構築終了(フィーチャーの編集も終わる)
        protected int OnRegenPost()
        {
            userAddin.RegenFlg = false;
            userAddin.FeatureEditFlg = false;
            return 0;
        }

        // フィーチャー編集開始
        protected int OnFeatureEdit(object editFeature)
        {
            userAddin.FeatureEditFlg = true;
            return 0;
        }

        // 文書を閉じる
        protected int OnDestroy()
        {
            DetachEventHandlers();
            return 0;
        }
    }

    /// <summary>
    /// 部品のイベント処理
    /// </summary>
    public class PartEventHandler : DocumentEventHandler
    {
        private PartDoc doc;

        public PartEventHandler(ModelDoc2 modDoc, SwAddin addin) : base(modDoc, addin)
        {
            doc = (PartDoc)document;
        }

        public override bool AttachEventHandlers()
        {
            doc.DestroyNotify += OnDestroy;
            doc.RegenNotify += OnRegen;
            doc.RegenPostNotify += OnRegenPost;
            doc.FeatureEditPreNotify += OnFeatureEdit;
            return true;
        }

        public override bool DetachEventHandlers()
        {
            doc.DestroyNotify -= OnDestroy;
            doc.RegenNotify -= OnRegen;
            doc.RegenPostNotify -= OnRegenPost;
            doc.FeatureEditPreNotify -= OnFeatureEdit;
            return base.DetachEventHandlers();
        }
    }

    /// <summary>
    /// アセンブリのイベント処理
    /// </summary>
    public class AssemblyEventHandler : DocumentEventHandler
    {
        private AssemblyDoc doc;

        public AssemblyEventHandler(ModelDoc2 modDoc, SwAddin addin) : base(modDoc, addin)
        {
            doc = (AssemblyDoc)document;
        }

        public override bool AttachEventHandlers()
        {
            doc.DestroyNotify += OnDestroy;
            doc.RegenNotify += OnRegen;
            doc.RegenPostNotify += OnRegenPost;
            doc.FeatureEditPreNotify += OnFeatureEdit;
            return true;
        }

        public override bool DetachEventHandlers()
        {
            doc.DestroyNotify -= OnDestroy;
            doc.RegenNotify -= OnRegen;
            doc.RegenPostNotify -= OnRegenPost;
            doc.FeatureEditPreNotify -= OnFeatureEdit;
            return base.DetachEventHandlers();
        }
    }

    /// <summary>
    /// 図面のイベント処理
    /// </summary>
    public class DrawingEventHandler : DocumentEventHandler
    {
        private DrawingDoc doc;

        public DrawingEventHandler(ModelDoc2 modDoc, SwAddin addin) : base(modDoc, addin)
        {
            doc = (DrawingDoc)document;
        }

        public override bool AttachEventHandlers()
        {
            doc.DestroyNotify += OnDestroy;
            doc.RegenNotify += OnRegen;
            doc.RegenPostNotify += OnRegenPost;
            return true;
        }

        public override bool DetachEventHandlers()
        {
            doc.DestroyNotify -= OnDestroy;
            doc.RegenNotify -= OnRegen;
            doc.RegenPostNotify -= OnRegenPost;
            return base.DetachEventHandlers();
        }
    }
}
