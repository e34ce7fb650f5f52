// スタンドイン: CADホストの進捗バー UserProgressBar。表示はせず、範囲・値・タイトルと表示中かを保持する。
namespace SolidWorks.Interop.sldworks
{
    public class UserProgressBar
    {
        internal int lower, upper, value;
        internal string title;
        internal bool running;

        public bool Start(int LowerBound, int UpperBound, string Title)
        {
            lower = LowerBound;
            upper = UpperBound;
            value = LowerBound;
            title = Title;
            running = true;
            return true;
        }

        public bool UpdateProgress(int Position)
        {
            value = Position;
            return running;
        }

        public bool UpdateTitle(string Title)
        {
            title = Title;
            return running;
        }

        public bool End()
        {
            running = false;
            return true;
        }
    }
}
