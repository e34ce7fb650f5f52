// スタンドイン: CADホストのコマンドマネージャー CommandManager と、SldWorks のアドイン用ツールバーとアプリケーションのイベント。
// ツールバーは画面に出さず、ボタン(コールバック名と状態のメソッド名)を保持するだけ。
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace SolidWorks.Interop.sldworks
{
    /// <summary>アクティブな文書が変わったときの通知</summary>
    public delegate int DSldWorksEvents_ActiveDocChangeNotifyEventHandler();
    /// <summary>アクティブなモデル文書が変わったときの通知</summary>
    public delegate int DSldWorksEvents_ActiveModelDocChangeNotifyEventHandler();
    /// <summary>文書を開いた(読み込んだ)ときの通知</summary>
    public delegate int DSldWorksEvents_DocumentLoadNotify2EventHandler(string docTitle, string docPath);
    /// <summary>新しい文書を作ったときの通知</summary>
    public delegate int DSldWorksEvents_FileNewNotify2EventHandler(object NewDoc, int DocType, string TemplateName);

    /// <summary>コマンドマネージャー(コマンドグループは作るメンバーがないので持たない)</summary>
    public class CommandManager
    {
        /// <summary>コマンドグループを除く。作られたグループはないので常に false</summary>
        public bool RemoveCommandGroup(int UserID)
        {
            return false;
        }
    }

    public partial class SldWorks
    {
        /// <summary>アドインのツールバー</summary>
        internal class Toolbar
        {
            internal int Id, Cookie;
            internal string Title, Bitmap;
            internal readonly List<MenuEntry> Buttons = new List<MenuEntry>();
        }

        internal readonly List<Toolbar> toolbars = new List<Toolbar>();
        /// <summary>表示しているホストのツールバー(swToolbar_e の番号。30 は作業ウィンドウ)</summary>
        internal readonly HashSet<int> shownToolbars = new HashSet<int>();
        private readonly CommandManager commandManager = new CommandManager();

        public event DSldWorksEvents_ActiveDocChangeNotifyEventHandler ActiveDocChangeNotify;
        public event DSldWorksEvents_ActiveModelDocChangeNotifyEventHandler ActiveModelDocChangeNotify;
        public event DSldWorksEvents_DocumentLoadNotify2EventHandler DocumentLoadNotify2;
        public event DSldWorksEvents_FileNewNotify2EventHandler FileNewNotify2;

        /// <summary>文書をアクティブにし、変わったら通知する</summary>
        private void Activate(ModelDoc2 doc)
        {
            if (active == doc) return;
            active = doc;
            ActiveDocChangeNotify?.Invoke();
            ActiveModelDocChangeNotify?.Invoke();
        }

        /// <summary>利用者へのメッセージ(OK だけのメッセージボックス)。押したボタン(DialogResult の値)を返す</summary>
        public int SendMsgToUser2(string Message, int Icon, int Buttons)
        {
            return (int)MessageBox.Show(Message, "SOLIDWORKS");
        }

        /// <summary>アドイン(クッキー)のコマンドマネージャー</summary>
        public CommandManager GetCommandManager(int Cookie)
        {
            return commandManager;
        }

        /// <summary>ツールバーを加え、その番号を返す。同じアドインの同じタイトルのツールバーがあればその番号</summary>
        public int AddToolbar4(int Cookie, string Title, string SmallBitmapHandle, string LargeBitmapHandle, int MenuPositionHint, int DocTypes)
        {
            Toolbar bar = toolbars.FirstOrDefault(t => t.Cookie == Cookie && t.Title == Title);
            if (bar == null)
            {
                bar = new Toolbar { Id = toolbars.Select(t => t.Id).DefaultIfEmpty().Max() + 1, Cookie = Cookie, Title = Title, Bitmap = SmallBitmapHandle };
                toolbars.Add(bar);
            }
            return bar.Id;
        }

        /// <summary>ツールバーにボタン(コールバックと状態のメソッド)を加える。ツールバーがなければ false</summary>
        public bool AddToolbarCommand2(int Cookie, int ToolbarId, int ToolbarIndex, string ButtonCallback, string ButtonEnableMethod, string ToolTip, string HintString)
        {
            Toolbar bar = toolbars.FirstOrDefault(t => t.Cookie == Cookie && t.Id == ToolbarId);
            if (bar == null) return false;
            bar.Buttons.Add(new MenuEntry { Cookie = Cookie, Item = ToolTip, Callback = ButtonCallback, Enable = ButtonEnableMethod, Hint = HintString });
            return true;
        }

        /// <summary>ツールバーを除く。なければ false</summary>
        public bool RemoveToolbar2(int Cookie, int ToolbarId)
        {
            return toolbars.RemoveAll(t => t.Cookie == Cookie && t.Id == ToolbarId) > 0;
        }
    }
}
