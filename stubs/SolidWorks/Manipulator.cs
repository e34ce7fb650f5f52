// スタンドイン: CADホストのマニピュレータ Manipulator。Show で表示中になり、Remove で消える。
// 種類ごとのもの(TriadManipulator / DragArrowManipulator)は同じオブジェクトが兼ねる。
using SolidWorks.Interop.swpublished;

namespace SolidWorks.Interop.sldworks
{
    public class Manipulator
    {
        private readonly ModelViewManager manager;
        /// <summary>操作を受けるハンドラ</summary>
        internal readonly SwManipulatorHandler2 handler;

        internal Manipulator(ModelViewManager manager, object handler)
        {
            this.manager = manager;
            this.handler = handler as SwManipulatorHandler2;
        }

        public bool Selectable { get; set; }

        public object GetSpecificManipulator()
        {
            return this;
        }

        public bool Show(object ModelDoc)
        {
            if (!manager.shown.Contains(this)) manager.shown.Add(this);
            return true;
        }

        public void Remove()
        {
            manager.shown.Remove(this);
        }
    }
}
