using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>
    /// テスト共通: ジョブが開くウィンドウ(メッセージボックス、ファイルダイアログ、フォーム)に順に答える。
    /// 新しく表示されたウィンドウごとに、その種類(メッセージボックス、ファイルダイアログ、フォームの型)に
    /// 合う応答のうち最も先に登録したものを使う。合う応答のないメッセージボックスは既定のボタンで閉じる。
    /// 表示されたメッセージはすべて Messages に残る。
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        private readonly List<KeyValuePair<Func<Form, bool>, Action<Form>>> answers = new List<KeyValuePair<Func<Form, bool>, Action<Form>>>();
        private readonly HashSet<Form> seen;
        private readonly Timer timer = new Timer { Interval = 30 };

        /// <summary>表示されたメッセージボックスの "キャプション|本文"</summary>
        public readonly List<string> Messages = new List<string>();

        public Dialogs()
        {
            seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            timer.Tick += Tick;
            timer.Start();
        }

        /// <summary>次のメッセージボックスをこのボタンで閉じる</summary>
        public Dialogs Button(DialogResult result)
        {
            Add(IsBox, f => f.DialogResult = result);
            return this;
        }

        /// <summary>次のファイルダイアログにこのパスを入れて開く/保存する(null ならキャンセル)</summary>
        public Dialogs File(string path)
        {
            Add(f => f.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm", f =>
            {
                if (path == null)
                {
                    f.DialogResult = DialogResult.Cancel;
                    return;
                }
                object owner = Field(f, "owner");
                ((ComboBox)Field(owner, "fileNameComboBox")).Text = path;
                ((Button)Field(owner, "openSaveButton")).PerformClick();
            });
            return this;
        }

        /// <summary>次のフォルダーの参照ダイアログでこのフォルダーを選んで OK する</summary>
        public Dialogs Folder(string path)
        {
            Add(f => f.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm" && Field(f, "owner") is FolderBrowserDialog, f =>
            {
                ((FolderBrowserDialog)Field(f, "owner")).SelectedPath = path;
                f.DialogResult = DialogResult.OK;
            });
            return this;
        }

        /// <summary>次の色の設定ダイアログでこの色を選んで OK する</summary>
        public Dialogs Color(System.Drawing.Color color)
        {
            Add(f => f.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm" && Field(f, "owner") is ColorDialog, f =>
            {
                ((ColorDialog)Field(f, "owner")).Color = color;
                f.DialogResult = DialogResult.OK;
            });
            return this;
        }

        /// <summary>次に開くフォーム(型 T)を操作する</summary>
        public Dialogs Form<T>(Action<T> act) where T : Form
        {
            Add(f => f is T, f => act((T)f));
            return this;
        }

        /// <summary>メッセージの本文のうち、この文字列を含むものがあるか</summary>
        public bool Saw(string text)
        {
            return Messages.Any(m => m.Contains(text));
        }

        private void Add(Func<Form, bool> match, Action<Form> act)
        {
            answers.Add(new KeyValuePair<Func<Form, bool>, Action<Form>>(match, act));
        }

        private static bool IsBox(Form f)
        {
            return f.GetType().FullName == "System.Windows.Forms.MessageBox+MessageBoxForm";
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }

        private void Tick(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (seen.Contains(f) || !f.Visible) continue;
                seen.Add(f);
                f.VisibleChanged += Hidden;
                bool box = IsBox(f);
                if (box)
                {
                    Messages.Add(f.Text + "|" + Field(f, "msgbox_text"));
                }
                int i = answers.FindIndex(a => a.Key(f));
                Action<Form> act = null;
                if (i >= 0)
                {
                    act = answers[i].Value;
                    answers.RemoveAt(i);
                }
                if (act == null && box)
                {
                    MessageBoxButtons b = (MessageBoxButtons)Field(f, "msgbox_buttons");
                    act = x => x.DialogResult = b == MessageBoxButtons.YesNo || b == MessageBoxButtons.YesNoCancel ? DialogResult.Yes : DialogResult.OK;
                }
                if (act != null)
                {
                    // 入れ子のモーダルを開く操作でもタイマーを止めないよう、メッセージループから実行する
                    f.BeginInvoke(act, f);
                }
            }
        }

        /// <summary>隠れたフォーム(閉じたダイアログ)は、また表示されたら新しく答える</summary>
        private void Hidden(object sender, EventArgs e)
        {
            Form f = (Form)sender;
            if (!f.Visible)
            {
                f.VisibleChanged -= Hidden;
                seen.Remove(f);
            }
        }

        /// <summary>コントロールを名前で探す(非公開フィールドの代わり)</summary>
        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).First();
        }

        /// <summary>名前のボタンを押す</summary>
        public static void Click(Control parent, string name)
        {
            Find<Button>(parent, name).PerformClick();
        }

        /// <summary>until が真になるまで(最長15秒)メッセージを回す</summary>
        public static void Pump(Func<bool> until)
        {
            for (DateTime end = DateTime.Now.AddSeconds(15); !until() && DateTime.Now < end;)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        /// <summary>非公開フィールドを読む</summary>
        public static object Field(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (fi != null) return fi.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }
    }
}
