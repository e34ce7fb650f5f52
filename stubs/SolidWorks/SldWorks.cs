// スタンドイン: CADホスト(SolidWorks)のアプリケーションオブジェクト SldWorks。
// ホスト本体は再現しない。開いた文書(XMLのモデルファイル)を保持し、プロジェクトが呼ぶメンバーだけを持つ。
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using SolidWorks.Interop.swconst;

namespace SolidWorks.Interop.sldworks
{
    public partial class SldWorks : ISldWorks
    {
        internal readonly List<ModelDoc2> docs = new List<ModelDoc2>();
        internal ModelDoc2 active;
        internal readonly Dictionary<string, object> addIns = new Dictionary<string, object>();
        internal readonly HashSet<int> hiddenTypes = new HashSet<int>();
        /// <summary>開いた文書が参照して読み込んだ文書(アクティブにはならない)</summary>
        internal readonly List<ModelDoc2> refs = new List<ModelDoc2>();
        internal readonly UserProgressBar progressBar = new UserProgressBar();
        /// <summary>印刷した文書のパス(ModelDoc2.PrintDirect。プリンターの代わり)</summary>
        internal readonly List<string> printed = new List<string>();
        private readonly Dictionary<int, bool> toggles = new Dictionary<int, bool>();
        private int untitled;
        private readonly Dictionary<int, string> searchFolders = new Dictionary<int, string>();
        internal string workingDirectory;

        public SldWorks()
        {
            Stubs.Windows.Install();
            Stubs.ActiveObject.Register("SldWorks.Application", this);
        }

        /// <summary>ホストの表示言語(このスタンドインは日本語版)</summary>
        public string GetCurrentLanguage()
        {
            return "japanese";
        }

        /// <summary>アクティブな文書(なければ null)</summary>
        public dynamic ActiveDoc
        {
            get { return active; }
        }

        /// <summary>開いている最初の文書(なければ null)</summary>
        public object GetFirstDocument()
        {
            return docs.FirstOrDefault();
        }

        /// <summary>アクティブな文書(なければ null)</summary>
        public ModelDoc2 IActiveDoc2
        {
            get { return active; }
        }

        /// <summary>開いている文書(object[])</summary>
        public object GetDocuments()
        {
            return docs.ToArray<object>();
        }

        /// <summary>パスの文書のアクティブな構成名(文書が開いていないか構成がなければ null)</summary>
        public string GetActiveConfigurationName(string FilePathName)
        {
            ModelDoc2 doc = docs.FirstOrDefault(d => d.Matches(FilePathName));
            XElement conf = doc == null ? null : doc.ConfigurationManager.Active;
            return conf == null ? null : (string)conf.Attribute("name");
        }

        /// <summary>モデルファイルを開いてアクティブにする。開いていればその文書を返す</summary>
        public ModelDoc2 OpenDoc6(string FileName, int Type, int Options, string Configuration, ref int Errors, ref int Warnings)
        {
            Errors = 0;
            Warnings = 0;
            string full = Path.GetFullPath(FileName);
            ModelDoc2 doc = docs.FirstOrDefault(d => string.Equals(d.path, full, StringComparison.OrdinalIgnoreCase));
            if (doc == null)
            {
                if (!File.Exists(full))
                {
                    Errors = (int)swFileLoadError_e.swFileNotFoundError;
                    return null;
                }
                doc = ModelDoc2.Load(this, full);
                doc.Visible = !hiddenTypes.Contains(Type);
                docs.Add(doc);
                DocumentLoadNotify2?.Invoke(doc.GetTitle(), full);
            }
            Activate(doc);
            return doc;
        }

        /// <summary>新しい文書をテンプレート(モデルファイル)から作ってアクティブにする。名前は Part1 など、ファイルはまだ無い</summary>
        public object NewDocument(string TemplateName, int PaperSize, double Width, double Height)
        {
            if (!File.Exists(TemplateName)) return null;
            ModelDoc2 doc = ModelDoc2.Load(this, TemplateName);
            doc.path = null;
            doc.title = (doc is DrawingDoc ? "Draw" : doc is AssemblyDoc ? "Assem" : "Part") + (++untitled);
            docs.Add(doc);
            Activate(doc);
            FileNewNotify2?.Invoke(doc, doc.GetType(), TemplateName);
            return doc;
        }

        /// <summary>文字列の設定値。既定の部品テンプレートはスタンドインに同梱の SolidWorks/Part.PRTDOT</summary>
        public string GetUserPreferenceStringValue(int UserPreferenceValue)
        {
            if (UserPreferenceValue == (int)swUserPreferenceStringValue_e.swDefaultTemplatePart)
            {
                // テストの実行で複製されても、元のフォルダーを指す CodeBase から探す
                return Path.Combine(Path.GetDirectoryName(new Uri(typeof(SldWorks).Assembly.CodeBase).LocalPath), "SolidWorks", "Part.PRTDOT");
            }
            return string.Empty;
        }

        /// <summary>オン/オフの設定値(設定していなければ false)</summary>
        public bool GetUserPreferenceToggle(int UserPreferenceValue)
        {
            return toggles.TryGetValue(UserPreferenceValue, out bool v) && v;
        }

        public void SetUserPreferenceToggle(int UserPreferenceValue, bool OnFlag)
        {
            toggles[UserPreferenceValue] = OnFlag;
        }

        /// <summary>ウィンドウを並べる(ウィンドウを持たないので何もしない)</summary>
        public void ArrangeWindows(int Style)
        {
        }

        /// <summary>読み込まれている文書(開いたもの、参照して読み込んだもの)をパスか名前で探す。なければ null</summary>
        public dynamic GetOpenDocumentByName(string DocumentName)
        {
            return docs.Concat(refs).FirstOrDefault(d => d.Matches(DocumentName));
        }

        public object ActivateDoc3(string Name, bool UseUserPreferences, int Option, ref int Errors)
        {
            return ActivateDoc2(Name, true, ref Errors);
        }

        /// <summary>開いている文書を名前(タイトル)でアクティブにする</summary>
        public object ActivateDoc2(string Name, bool Silent, ref int Errors)
        {
            ModelDoc2 doc = docs.FirstOrDefault(d => d.Matches(Name));
            Errors = doc == null ? (int)swFileLoadError_e.swGenericError : 0;
            if (doc != null) Activate(doc);
            return doc;
        }

        public object ActivateDoc(string Name)
        {
            int err = 0;
            return ActivateDoc2(Name, true, ref err);
        }

        public object GetMathUtility()
        {
            return new MathUtility();
        }

        /// <summary>文書を閉じる(保存はしない)。文書の DestroyNotify が起きる</summary>
        public void CloseDoc(string Name)
        {
            ModelDoc2 doc = docs.FirstOrDefault(d => d.Matches(Name));
            if (doc == null) return;
            docs.Remove(doc);
            doc.Destroy();
            if (active == doc) Activate(docs.LastOrDefault());
        }

        /// <summary>文書を閉じる(保存はしない。CloseDoc と同じ)</summary>
        public void QuitDoc(string Name)
        {
            CloseDoc(Name);
        }

        /// <summary>開いている文書(参照して読み込んだ文書も)の一覧</summary>
        public EnumDocuments2 EnumDocuments2()
        {
            return new EnumDocuments2(docs.Concat(refs).ToList());
        }

        /// <summary>
        /// 文書とその子(FromChildren → ToChildren、string[])をファイルとして写す。写しの参照は元と同じファイルを指す
        /// (相対パスは絶対パスにする)。0:成功 1:写し先がある(上書きなし)かフォルダーがない(作成なし)
        /// </summary>
        public int CopyDocument(string SourceDoc, string DestDoc, object FromChildren, object ToChildren, int Option)
        {
            string[] from = new[] { SourceDoc }.Concat((string[])FromChildren).ToArray();
            string[] to = new[] { DestDoc }.Concat((string[])ToChildren).ToArray();
            for (int i = 0; i < from.Length; i++)
            {
                string dest = Path.GetFullPath(to[i]);
                string dir = Path.GetDirectoryName(dest);
                if (File.Exists(dest) && (Option & (int)swMoveCopyOptions_e.swMoveCopyOptionsOverwriteExistingDocs) == 0) return 1;
                if (!Directory.Exists(dir) && (Option & (int)swMoveCopyOptions_e.swMoveCopyOptionsCreateNewFolder) == 0) return 1;
                Directory.CreateDirectory(dir);
                XDocument x = XDocument.Load(Path.GetFullPath(from[i]));
                foreach (XAttribute a in References(x)) a.Value = Path.GetFullPath(RefPath(from[i], a.Value));
                x.Save(dest);
            }
            return 0;
        }

        /// <summary>作業フォルダー(保持するだけ)</summary>
        public bool SetCurrentWorkingDirectory(string CurrentWorkingDirectory)
        {
            workingDirectory = CurrentWorkingDirectory;
            return true;
        }

        /// <summary>参照ファイルの検索フォルダー(";" 区切り、種類ごと。設定していなければ "")</summary>
        public string GetSearchFolders(int FolderType)
        {
            return searchFolders.TryGetValue(FolderType, out string v) ? v : "";
        }

        public bool SetSearchFolders(int FolderType, string Folders)
        {
            searchFolders[FolderType] = Folders;
            return true;
        }

        /// <summary>開いている文書をすべて閉じる(IncludeUnsaved が false なら変更のある文書は残す)</summary>
        public bool CloseAllDocuments(bool IncludeUnsaved)
        {
            foreach (ModelDoc2 doc in docs.Where(d => IncludeUnsaved || !d.GetSaveFlag()).ToList()) CloseDoc(doc.path);
            return true;
        }

        /// <summary>タスクペーンのビューを作る(アイコンは使わない)</summary>
        public TaskpaneView CreateTaskpaneView2(string Bitmap, string ToolTip)
        {
            return new TaskpaneView(ToolTip);
        }

        /// <summary>この種類の文書を開くとき表示するか(false なら以後その種類は非表示で開く)</summary>
        public void DocumentVisible(bool Visible, int Type)
        {
            if (Visible) hiddenTypes.Remove(Type);
            else hiddenTypes.Add(Type);
        }

        /// <summary>
        /// アドインを読み込む(スタンドインの操作。名前はコードが GetAddInObject に渡すプログラムID)。
        /// 0:読み込んだ -1:知らないアドイン
        /// </summary>
        public int LoadAddIn(string FileName)
        {
            if (FileName != "SldWorks.Simulation") return -1;
            if (!addIns.ContainsKey(FileName)) addIns[FileName] = new cosworks.CwAddincallback(this);
            return 0;
        }

        /// <summary>読み込まれたアドインのオブジェクト(なければ null)</summary>
        public object GetAddInObject(string clsid)
        {
            object addIn;
            return addIns.TryGetValue(clsid, out addIn) ? addIn : null;
        }

        /// <summary>ホストの進捗バー</summary>
        public bool GetUserProgressBar(out UserProgressBar ProgressBar)
        {
            ProgressBar = progressBar;
            return true;
        }

        /// <summary>
        /// ファイルが参照するファイル(アセンブリ直下の &lt;component path&gt; と図面ビューの model。重複なし、書かれた順)の
        /// { ファイル名, パス, … }(string[]、object[] としても読める)。Traverseflag なら参照先の参照もたどる。参照がなければ null
        /// </summary>
        public object GetDocumentDependencies2(string Document, bool Traverseflag, bool Searchflag, bool AddReadOnlyInfo)
        {
            string[] found = Dependencies(Document, Traverseflag, new List<string>())
                .SelectMany(p => new[] { p.Substring(p.LastIndexOfAny(new[] { '\\', '/' }) + 1), p }).ToArray();
            return found.Length == 0 ? null : found;
        }

        /// <summary>GetDocumentDependencies2 の配列の要素数(参照ひとつに 2)。Traverseflag 1 で参照先もたどる</summary>
        public int GetDocumentDependenciesCount(string Document, int Traverseflag, int Searchflag)
        {
            return Dependencies(Document, Traverseflag != 0, new List<string>()).Count * 2;
        }

        /// <summary>ファイルを保存したホストのバージョン(&lt;version name&gt;、古い順。object の string[])。ファイルがなければ null</summary>
        public object VersionHistory(string FileName)
        {
            if (!File.Exists(FileName)) return null;
            return XDocument.Load(Path.GetFullPath(FileName)).Root.Elements("version").Select(e => (string)e.Attribute("name")).ToArray();
        }

        /// <summary>
        /// ファイル ReferencingDocument の参照のうち ReferencedDocument を指すもの(絶対パスにして比べる)を NewReference に
        /// 書き換えて保存する。書き換えがなければ false
        /// </summary>
        public bool ReplaceReferencedDocument(string ReferencingDocument, string ReferencedDocument, string NewReference)
        {
            string file = Path.GetFullPath(ReferencingDocument);
            if (!File.Exists(file)) return false;
            XDocument x = XDocument.Load(file);
            bool changed = false;
            foreach (XAttribute a in References(x).Where(a => string.Equals(Path.GetFullPath(RefPath(ReferencingDocument, a.Value)),
                Path.GetFullPath(ReferencedDocument), StringComparison.OrdinalIgnoreCase)))
            {
                a.Value = NewReference;
                changed = true;
            }
            if (changed) x.Save(file);
            return changed;
        }

        private static IEnumerable<XAttribute> References(XDocument x)
        {
            return x.Root.Elements("component").Attributes("path").Concat(x.Root.Descendants("view").Attributes("model"));
        }

        /// <summary>ファイルの参照を found に加えていく(traverse なら参照先も)</summary>
        private static List<string> Dependencies(string document, bool traverse, List<string> found)
        {
            if (!File.Exists(document)) return found;
            foreach (XAttribute a in References(XDocument.Load(Path.GetFullPath(document))))
            {
                // 仮想部品(virtual="true")のファイルはホストの一時フォルダーにある
                string p = (bool?)a.Parent.Attribute("virtual") == true ? Path.Combine(Path.GetTempPath(), a.Value) : RefPath(document, a.Value);
                if (found.Contains(p, StringComparer.OrdinalIgnoreCase)) continue;
                found.Add(p);
                if (traverse) Dependencies(p, true, found);
            }
            return found;
        }

        /// <summary>参照のパス: 絶対パスはそのまま、相対パスは参照元のフォルダーに参照元と同じ区切り文字でつなぐ</summary>
        private static string RefPath(string document, string path)
        {
            if (Path.IsPathRooted(path) || (path.Length > 1 && path[1] == ':')) return path;
            char sep = document.Contains("\\") ? '\\' : Path.DirectorySeparatorChar;
            return document.Substring(0, document.LastIndexOfAny(new[] { '\\', '/' }) + 1) + path.Replace('/', sep).Replace('\\', sep);
        }

        /// <summary>参照先の文書(開いていればその文書、なければ読み込む。ファイルがなければ null)</summary>
        internal ModelDoc2 Referenced(string full)
        {
            ModelDoc2 doc = docs.Concat(refs).FirstOrDefault(d => string.Equals(d.path, full, StringComparison.OrdinalIgnoreCase));
            if (doc == null && File.Exists(full))
            {
                doc = ModelDoc2.Load(this, full);
                refs.Add(doc);
            }
            return doc;
        }

        private readonly Dictionary<int, int> preferences = new Dictionary<int, int>();

        /// <summary>システムの設定(整数)。設定していなければ 0</summary>
        public int GetUserPreferenceIntegerValue(int UserPreferenceValue)
        {
            int value;
            return preferences.TryGetValue(UserPreferenceValue, out value) ? value : 0;
        }

        public bool SetUserPreferenceIntegerValue(int UserPreferenceValue, int Value)
        {
            preferences[UserPreferenceValue] = Value;
            return true;
        }

        /// <summary>API の処理中か(画面の更新を待たない)。画面を持たないので値を持つだけ</summary>
        public bool CommandInProgress { get; set; }

        /// <summary>選択フィルターの種類(swSelectType_e)。画面で選ぶときだけに効くので、API の選択には効かない</summary>
        internal readonly HashSet<int> selectionFilters = new HashSet<int>();

        /// <summary>選択フィルターの種類(int[])をオン/オフする</summary>
        public void SetSelectionFilters(object SelType, bool State)
        {
            foreach (int type in (int[])SelType)
            {
                if (State) selectionFilters.Add(type); else selectionFilters.Remove(type);
            }
        }

        /// <summary>システムの設定(実数)。実数の設定は持たない(設定する操作がない)ので 0</summary>
        public double GetUserPreferenceDoubleValue(int UserPreferenceValue)
        {
            return 0;
        }

        /// <summary>プロパティマネージャーページを作る(オプションは使わない)</summary>
        public object CreatePropertyManagerPage(string Title, int Options, object Handler, ref int Errors)
        {
            Errors = 0;
            return new PropertyManagerPage2(Title, (SolidWorks.Interop.swpublished.IPropertyManagerPage2Handler9)Handler);
        }

        #region アドインのメニュー
        /// <summary>アドインのメニュー項目(画面の代わりに stubs/Host が一覧して呼ぶ)</summary>
        internal class MenuEntry
        {
            internal int DocType, Cookie;
            internal string Menu, Item, Callback, Enable, Hint;
        }

        /// <summary>加えたメニュー("文書の種類|メニュー名")</summary>
        internal readonly HashSet<string> menus = new HashSet<string>();
        internal readonly List<MenuEntry> menuItems = new List<MenuEntry>();
        /// <summary>メニューのコールバックを受けるオブジェクト(アドインのクッキーごと)</summary>
        internal readonly Dictionary<int, object> callbacks = new Dictionary<int, object>();

        /// <summary>メニューのコールバック(名前で呼ぶ public メソッド)を受けるオブジェクトを登録する</summary>
        public bool SetAddinCallbackInfo(int ModuleHandle, object AddinCallbacks, int Cookie)
        {
            callbacks[Cookie] = AddinCallbacks;
            return true;
        }

        /// <summary>文書の種類のメニューバーにメニューを加える(位置は使わない)。1:加えた 0:既にある</summary>
        public int AddMenu(int DocType, string Menu, int Position)
        {
            return menus.Add(DocType + "|" + Menu) ? 1 : 0;
        }

        /// <summary>
        /// メニュー項目 "項目@メニュー" を加え、その番号を返す(メニューがなければ -1)。
        /// 選ぶとクッキーのオブジェクトの MenuCallback を、状態は MenuEnableMethod(0 なら使えない)を呼ぶ
        /// </summary>
        public int AddMenuItem3(int DocType, int Cookie, string MenuItem, int Position, string MenuCallback, string MenuEnableMethod, string HintString, string BitmapFileName)
        {
            int at = MenuItem.IndexOf('@');
            string menu = MenuItem.Substring(at + 1);
            if (at < 0 || !menus.Contains(DocType + "|" + menu)) return -1;
            menuItems.Add(new MenuEntry { DocType = DocType, Cookie = Cookie, Menu = menu, Item = MenuItem.Substring(0, at), Callback = MenuCallback, Enable = MenuEnableMethod, Hint = HintString });
            return menuItems.Count - 1;
        }

        /// <summary>文書の種類のメニューをその項目ごと除く</summary>
        public bool RemoveMenu(int DocType, string MenuItemString, string CallbackFcnAndModule)
        {
            menuItems.RemoveAll(m => m.DocType == DocType && m.Menu == MenuItemString);
            return menus.Remove(DocType + "|" + MenuItemString);
        }
        #endregion
    }
}
