// スタンドイン: CADホストのドラッグ矢印 DragArrowManipulator(長さ、向き、原点を保持する)。
namespace SolidWorks.Interop.sldworks
{
    public class DragArrowManipulator : Manipulator
    {
        internal DragArrowManipulator(ModelViewManager manager, object handler) : base(manager, handler) { }

        public bool ShowOppositeDirection { get; set; }
        public double Length { get; set; }
        public MathVector Direction { get; set; }
        public MathPoint Origin { get; set; }
    }
}
