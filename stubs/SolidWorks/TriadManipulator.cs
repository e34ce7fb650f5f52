// スタンドイン: CADホストのトライアド TriadManipulator(軸の向き、原点、表示しない部分を保持する)。
namespace SolidWorks.Interop.sldworks
{
    public class TriadManipulator : Manipulator
    {
        internal TriadManipulator(ModelViewManager manager, object handler) : base(manager, handler) { }

        public MathVector XAxis { get; set; }
        public MathVector YAxis { get; set; }
        public MathPoint Origin { get; set; }
        /// <summary>表示しない部分(swTriadManipulatorDoNotShow_e の和)</summary>
        public int DoNotShow { get; set; }

        public void UpdatePosition()
        {
        }
    }
}
