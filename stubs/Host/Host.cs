// スタンドイン: CADホストのプログラムの役(アドインを読み込み、メニューからコマンドを呼ぶ)。
// Host.exe [--addin アセンブリ] [--load ホストのアドイン] [--run コールバック] [モデルファイル…]
// スタンドインの SldWorks を作り、--load のホストのアドイン(SldWorks.Simulation)を利用者が有効にするように読み込み
// (結果 0 は読み込んだ)、モデルファイルを開き(最後のものがアクティブ)、アドインを読み込んで ConnectToSW を呼び、
// 結果を表示する。接続できたら登録されたメニュー項目を一覧する。--run はアクティブ文書の種類のメニューにある
// そのコールバックを、状態のメソッドが許せば(0 以外)呼び、コマンドの表示されたウィンドウがなくなるまでメッセージを処理する
// (ホストと同じく、アドインが隠したままのフォームは待たない)。
// ライセンス認証で接続が断られたとき(アドイン本体)、--run があれば ConnectToSW が認証の後に行うことをアドインの
// 同じメンバーで行ってから(認証の後から始める)同じように呼ぶ。終わるときに(接続できていれば)DisconnectFromSW を呼ぶ。
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swpublished;

namespace Stubs
{
    internal static class Host
    {
        [STAThread]
        private static int Main(string[] args)
        {
            string addinPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BRIVIMEX.ES.SWAT.dll");
            string run = null;
            var files = new System.Collections.Generic.List<string>();
            var app = new SldWorks();
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--addin") addinPath = args[++i];
                else if (args[i] == "--load") Console.WriteLine("LoadAddIn: " + app.LoadAddIn(args[++i]));
                else if (args[i] == "--run") run = args[++i];
                else files.Add(args[i]);
            }

            foreach (string file in files)
            {
                int errors = 0, warnings = 0;
                if (app.OpenDoc6(file, 0, 0, "", ref errors, ref warnings) == null)
                {
                    Console.WriteLine("開けません: " + file);
                    return 1;
                }
            }

            Type type = Assembly.LoadFrom(Path.GetFullPath(addinPath)).GetTypes().First(t => typeof(ISwAddin).IsAssignableFrom(t) && !t.IsAbstract);
            var addin = (ISwAddin)Activator.CreateInstance(type);
            const int cookie = 1;
            bool connected = addin.ConnectToSW(app, cookie);
            Console.WriteLine("ConnectToSW: " + connected);
            if (!connected)
            {
                if (run == null) return 2;
                Console.WriteLine("ライセンス認証で断られました。ここからはライセンス認証の後から始めます");
                BehindLicenceCheck(addin, app, cookie);
            }

            foreach (SldWorks.MenuEntry m in app.menuItems)
            {
                Console.WriteLine("{0}\t{1} > {2}\t{3}\t{4}", m.DocType, m.Menu, m.Item, m.Callback, m.Enable);
            }

            int result = 0;
            if (run != null)
            {
                ModelDoc2 doc = app.ActiveDoc;
                int docType = doc == null ? 0 : doc.GetType();
                SldWorks.MenuEntry item = app.menuItems.FirstOrDefault(m => m.DocType == docType && m.Callback == run);
                object target = item == null ? null : app.callbacks[item.Cookie];
                if (item == null)
                {
                    Console.WriteLine("この文書の種類のメニューにありません: " + run);
                    result = 3;
                }
                else if (item.Enable != "" && Convert.ToInt32(target.GetType().GetMethod(item.Enable).Invoke(target, null)) == 0)
                {
                    Console.WriteLine("使えない状態です: " + run);
                    result = 4;
                }
                else
                {
                    target.GetType().GetMethod(run).Invoke(target, null);
                    while (Application.OpenForms.Cast<Form>().Any(f => f.Visible))
                    {
                        Application.DoEvents();
                        Thread.Sleep(20);
                    }
                }
            }

            if (connected) addin.DisconnectFromSW();
            return result;
        }

        /// <summary>
        /// ConnectToSW がライセンス認証の後に行うこと(コマンドマネージャー、メニューとツールバー、文書のイベント、
        /// ビューラベルの設定の読込みとその変更の受取り)を、アドインの同じメンバーで行う
        /// </summary>
        private static void BehindLicenceCheck(object addin, SldWorks app, int cookie)
        {
            Type t = addin.GetType();
            const BindingFlags hidden = BindingFlags.Instance | BindingFlags.NonPublic;
            t.GetField("swCmdMgr", hidden).SetValue(addin, app.GetCommandManager(cookie));
            t.GetMethod("AddCommandMgr").Invoke(addin, null);
            t.GetField("SwEventPtr", hidden).SetValue(addin, app);
            t.GetField("openDocs", hidden).SetValue(addin, new System.Collections.Hashtable());
            t.GetMethod("AttachEventHandlers").Invoke(addin, null);
            PropertyInfo label = t.GetProperty("LabelInfo");
            label.SetValue(addin, label.PropertyType.GetMethod("Read").Invoke(null, null));
            EventInfo change = label.PropertyType.GetEvent("Change");
            change.AddEventHandler(label.GetValue(addin), Delegate.CreateDelegate(change.EventHandlerType, addin, t.GetMethod("LabelInfoChange", hidden)));
        }
    }
}
