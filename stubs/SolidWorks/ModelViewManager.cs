// スタンドイン: CADホストの ModelViewManager(マニピュレータを作る)。表示中のマニピュレータを素直に保持する。
using System.Collections.Generic;
using SolidWorks.Interop.swconst;

namespace SolidWorks.Interop.sldworks
{
    public class ModelViewManager
    {
        /// <summary>表示中のマニピュレータ</summary>
        internal readonly List<Manipulator> shown = new List<Manipulator>();

        /// <summary>種類(swManipulatorType_e)のマニピュレータを作る。操作はハンドラ(SwManipulatorHandler2)へ通知する</summary>
        public Manipulator CreateManipulator(int Type, object Handler)
        {
            if (Type == (int)swManipulatorType_e.swTriadManipulator) return new TriadManipulator(this, Handler);
            if (Type == (int)swManipulatorType_e.swDragArrow) return new DragArrowManipulator(this, Handler);
            return null;
        }
    }
}
