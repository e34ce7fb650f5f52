/*
 * Runs a SolidWorks command that lets the user pick an assembly or drawing, checks that it exists,
 * whether it is already open and whether its sub-assembly links are broken, then shows
 * FrmMatchList and finally opens the model. clsRefFile holds one referenced file's folder, current
 * name and original name. clsFindResult wraps a clsRefFile with existence checks, bit flags in
 * rf.info and three candidate folder lists (PRI, OPT, USR), and from these picks the folder to
 * give SolidWorks. When a PDM vault is found, Run first settles the shared static bGetLastest
 * choice, either from the INI file or by asking the user. SaveEnv, LoadEnv and LoadGetLastest keep
 * the depth, the get-latest choice and the dsFind data set in an INI file and an XML file in the
 * command's own folder.
 */
using EPDM.Interop.epdm;
using SolidWorks.Interop.sldworks;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Runtime.CompilerServices;

using BRIVIMEX.ES.SWAT.Common;
using APP = BRIVIMEX.ES.SWAT.OpenAssemblyEx.Properties.Resources;
using Message = BRIVIMEX.ES.SWAT.Common.Message;

namespace BRIVIMEX.ES.SWAT.OpenAssemblyEx
{
  public delegate void CommandFinishedEventHandler(object sender, EventArgs e);

  /// <summary>
  /// 途中名保存用
  /// </summary>
	internal class clsRefFile
	{
		public string		fname;
    public string   fname_org;
    public string   fld;
    public string   ext;
    public string   fld_mem;
    public int      info;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="fpath"></param>
    public clsRefFile(string fpath)
    {
      //------------------------------
      // ファイルパスから保存する
      //------------------------------
      this.fname       = Path.GetFileName     (fpath);
      // The name at construction time is kept as fname_org, so IsRename and fpath_org can later
      // compare against it and show the path before any rename.
      this.fname_org   = this.fname;
      this.fld         = Path.GetDirectoryName(fpath);
      this.ext         = Path.GetExtension    (fpath);
      // A null or empty fld_mem makes IsInMem false.
      this.fld_mem     = null;
      this.info        = 0;
    }
    /// <summary>
    /// リネームされているか
    /// </summary>
    /// <returns></returns>
    public bool IsRename()
    {
      return this.fname != this.fname_org;
    }
    /// <summary>
    /// 新ファイル名をセットする
    /// </summary>
    /// <param name="fileName"></param>
    public void SetNewFileName(string fileName)
    {
      bool  berr = false;
      //----------------------------------------------------
      // 拡張子除去ファイル名とする
      //----------------------------------------------------
      try
      {
        // Only the base name of the user's input is kept, and the stored extension is appended
        // again. For example, an input of "b.txt" for a file whose ext is ".SLDPRT" becomes
        // "b.SLDPRT", so a rename can never change the file type.
        this.fname = Path.GetFileNameWithoutExtension(fileName);
        //--------------------
        // 拡張子を戻す
        //--------------------
        if (this.fname.Length > 0)
        {
          // berr is set only here. An empty base name, or an exception thrown by Path, leaves it
          // false and the name is restored below.
          this.fname += this.ext;
          berr = true;
        }
      }
      catch
      {
      }
      //--------------------
      // NGなら昔に戻す
      //--------------------
      if (!berr)
      {
        // After the error message is shown, the name is reset to the original, so IsRename becomes
        // false again.
        Message.ShowErrorMessage(APP.APP_NAME, APP.MSG_INVALID_FNAME);
        this.fname = this.fname_org;
      }
    }
    /// <summary>
    /// フルパス取り出し
    /// </summary>
    public string fpath
    {
      // fpath and fpath_org share fld, so a rename changes only the last part of the path.
      get { return Path.Combine(this.fld, this.fname); }
    }
    /// <summary>
    /// 変更前のフルパス取り出し
    /// </summary>
    public string fpath_org
    {
      get { return Path.Combine(this.fld, this.fname_org); }
    }
    /// <summary>
    /// インメモリ
    /// </summary>
    public bool IsInMem
    {
      get { return (this.fld_mem!=null && this.fld_mem.Length>0); }
    }
	}
  /// <summary>
  /// 部品表の見つけたファイル保存用
  /// </summary>
	internal class clsFindResult
	{
    /// <summary>
    /// ORG is never added to any list. FindIndex returns it when a folder equals the file's own
    /// folder rf.fld.
    /// </summary>
    public enum Find_Type_e : int
    {
      ORG = 0,
      PRI,
      OPT,
      USR,
    }

    public clsRefFile rf;
    public bool       bexist;
    public bool       bexist_org;
    public List<string> flds_pri;
    public List<string> flds_opt;
    public List<string> flds_usr;
    public int        depth;
    public string     fld_sw;
    private SldWorks swApp;
    private clsFileCtl cFc;

    private Form Frm;

    /// <summary>
    /// コンストラクタ
    /// fpathのファイルが隣にあるかどうか
    /// </summary>
    public clsFindResult(SldWorks _swApp, clsRefFile _rf, int _depth, Form _frm, clsFileCtl _cFc)
    {
      swApp = _swApp;
      this.Frm = _frm;
      this.cFc = _cFc;
      depth = _depth;

      flds_pri = new List<string>();
      flds_opt = new List<string>();
      flds_usr = new List<string>();

      rf = _rf;
      // bexist tests the current (possibly renamed) path. When there is no rename, bexist_org is
      // set to the same value.
      bexist = bexist_org = cFc.ExistFile(rf.fpath);
      //--------------------
      // リネーム済みなら
      // オリジナルファイル
      // 名もチェック
      //--------------------
      if (rf.IsRename())
      {
        // For a renamed file, the original path is checked separately. IsList lists the entry when
        // either of the two paths is missing.
        bexist_org = cFc.ExistFile(rf.fpath_org);
      }
      // info is rebuilt from scratch here, so flags left on the clsRefFile from an earlier check
      // do not carry over.
      rf.info = 0;
      //--------------------
      // アセンブリファイルなら中をチェックしてアセンブリが
      // 入っているかチェック
      //--------------------
      if (bexist && clsListCtrl.IsAsm(this.rf.ext))
      {
        bool bchg = false;
        int  dp = this.depth;
        // Only existing assemblies are opened to check their sub-assembly links. For parts and
        // drawings info stays 0 at this point.
        clsListCtrl lc = new clsListCtrl(this.swApp, this.rf.fpath, null, -1, null);
        //----------------------------------------------
        // 参照サブアセンブリにリンクがあるかチェック
        // ダイアログを出して繰り返すため、一回アセンブリを開けておく
        //----------------------------------------------
        this.rf.info |= lc.CheckSubAsmLink(this.rf.fpath, this.Frm, ref bchg, ref dp);
        // The flags returned by CheckSubAsmLink are ORed in, and bit 0x04 is added when the check
        // reported a change through bchg.
        this.rf.info |= bchg?4:0;
      }
      //--------------------
      // ビュー用の先がつなとフォルダ
      //--------------------
      fld_sw = "";
    }
    /// <summary>
    /// フォルダを追加する
    /// 最優先フォルダにすでにあれば
    /// 追加しない
    /// </summary>
    public bool AddFld(string fld, Find_Type_e typ)
    {
      // The return value is true only when the folder was new and went into one of the PRI, OPT or
      // USR lists.
      bool  berr = false;
      Find_Type_e t = Find_Type_e.PRI;
      //--------------------
      // すでに存在する？
      // 検出フォルダ以外なら
      //--------------------
      if (this.FindIndex(fld, ref t) == -1)
      {
        //------------------------------
        // 追加対象フォルダ？
        //------------------------------
        berr = true;
        // Comparison is case-insensitive because FindIndex upper-cases both sides. A folder
        // already in any list, or equal to rf.fld, is never added twice.
        switch (typ)
        {
          case Find_Type_e.PRI:   flds_pri.Add(fld); break;
          case Find_Type_e.OPT:   flds_opt.Add(fld); break;
          case Find_Type_e.USR:   flds_usr.Add(fld); break;
          default:  berr = false;
            break;
        }
        //----------------------------------
        // SWのフードは最初に追加したフォルダとする
        //----------------------------------
        if (this.fld_sw.Length == 0)
        {
          // The first folder ever accepted becomes fld_sw, so later additions do not change the
          // folder handed to SolidWorks.
          this.fld_sw = fld;
        }
      }
      //----------------------------------
      // 元のフォルダと同じフォルダだった
      //----------------------------------
      else if (t == Find_Type_e.ORG &&
               (this.rf.info & 0x10) == 0)
      {
        //----------------------------------
        // 追加データの種類で情報フラグを立てる
        //----------------------------------
        if (typ == Find_Type_e.PRI)
        {
          // Worked example: rf.fld is "C:\A" and AddFld("c:\a", PRI) is called. FindIndex returns
          // 0 with type ORG, so nothing is added and bit 0x02 is set, as long as bit 0x10 has not
          // been set yet.
          this.rf.info |= 0x02;
        }
        else if (typ == Find_Type_e.OPT)
        {
          // Once bit 0x10 is set, the else-if above no longer matches, so neither 0x02 nor 0x10 is
          // set by later matches on the original folder.
          this.rf.info |= 0x10;
        }
      }
      return berr;
    }
    /// <summary>
    /// すでに存在するリストのインデックス取得
    /// </summary>
    private int FindIndex(string fld, ref Find_Type_e typ)
    {
      // Upper-casing makes "c:\a" and "C:\A" count as the same folder.
      fld = fld.ToUpper();
      int i = 0;
      //----------------------------------
      // 現在のフォルダに重複するか
      //----------------------------------
      typ = Find_Type_e.ORG;
      if (this.rf.fld.ToUpper() != fld)
      {
        //----------------
        // 各リストを順に検索する
        //----------------
        typ = Find_Type_e.PRI;
        // The lists are searched in priority order PRI, OPT, USR. typ is left as USR even when
        // nothing is found and -1 is returned.
        i = this.flds_pri.FindIndex(x => x.ToUpper() == fld);
        if (i == -1)
        {
          typ = Find_Type_e.OPT;
          i = this.flds_opt.FindIndex(x => x.ToUpper() == fld);
          if (i == -1)
          {
            typ = Find_Type_e.USR;
            i = this.flds_usr.FindIndex(x => x.ToUpper() == fld);
          }
        }
      }
      return i;
    }
    /// <summary>
    /// リストはクリアする
    /// </summary>
    public void ClearFld(Find_Type_e typ)
    {
      switch (typ)
      {
        case Find_Type_e.PRI:   this.flds_pri.Clear(); break;
        case Find_Type_e.OPT:   this.flds_opt.Clear(); break;
        case Find_Type_e.USR:   this.flds_usr.Clear(); break;
      }
    }
    /// <summary>
    /// 表示リスト対象か
    /// </summary>
    public bool IsList(bool ball)
    {
      // With ball true, every entry is listed. Otherwise only entries that have a problem or a
      // rename are listed.
      bool  b = ball;
      if (!b)
      {
        //----------------
        // ファイルが変わっている／存在していない
        //----------------
        b = (!this.bexist || !this.bexist_org);
        // Reached only when both paths exist. The next tests are bit 0x08 in info and then a
        // rename.
        if (!b)
        {
          //----------------
          // リンク切れ
          //----------------
          b = ((this.rf.info & 0x08) == 0x08);
          if (!b)
          {
            //----------------
            // リネームされている
            //----------------
            b = this.rf.IsRename();
          }
        }
      }
      return b;
    }
    /// <summary>
    /// SWに指示する先
    /// </summary>
    public string FldUseSW
    {
      get 
      { 
        // With no folder added, the file's own folder is used, but only if the file exists.
        // Otherwise null is returned, meaning there is no folder to point SolidWorks at.
        if (this.fld_sw.Length == 0)
        {
          if (this.bexist)
          {
            return this.rf.fld;
          }
          return null;
        }
        return this.fld_sw; 
      }
    }
	}
  /// <summary>
  /// 検索用パラメータ
  /// </summary>
  internal class clsFindParam
  {
    public string path;
    public bool   bFollow;
    public bool   bFirstOnly;

    public clsFindParam(string _path,
                      bool _bFollow,
                      bool _bFirstOnly)
    {
      this.path = _path;
      this.bFollow = _bFollow;
      this.bFirstOnly = _bFirstOnly;
    }
  }

  /// <summary>
  /// メインクラス
  /// </summary>
	public class OpenAssemblyEx
	{
    public event CommandFinishedEventHandler CommandFinished;

    private SldWorks swApp;
    /// <summary>
    /// null means no choice has been stored or made yet. It is static, so the value is shared by
    /// every instance and reused on later runs.
    /// </summary>
    public static bool? bGetLastest; //boolか未設定

    //-------------------------
    // 履歴ファイル名
    //-------------------------
    private const string  APP_INI_NAME= "OpenAssemblyEx.ini";
    private const string  SEC_ENV     = "ENV";
    private const string  KEY_DEPTH   = "DEPTH";
    private const string  KEY_GETLAST = "GETLASTEST";
    private const string  APP_XML_NAME= "OpenAssemblyEx.xml";

    /// <summary>
    /// Static and shared. It is null when the constructor could not create it, and Run then skips
    /// every vault step.
    /// </summary>
    public static clsEPDMFind	cEf;
    /// <summary>
    /// コンストラクタ
    /// フィールドを初期化
    /// </summary>
    /// <param name="_swApp"></param>
    public OpenAssemblyEx(SldWorks _swApp)
		{
			this.swApp = _swApp;
			try
			{
			  cEf = new clsEPDMFind();
			}
			catch
			{
			  cEf = null;
			}
		}

    /// <summary>
    /// すべて非同期対応だが、大まかに3つの処理に分けており（本メソッド内）、
    /// それぞれの処理ごとに同期処理とする設計となっている
    /// </summary>
    /// <returns></returns>
		public bool Run()
		{
			// dret carries the outcome through all three phases. Its final value decides whether
			// the form is shown and whether the model is opened.
			DialogResult dret = DialogResult.Cancel;
			string strFileName = null;
			bool bstart = true;
			//--------------------
			// vault version
			//--------------------
			if (cEf != null && cEf.IsEPDM)
			{
			  bGetLastest = LoadGetLastest();
			  // The user is asked only when the INI file has no parseable value. Cancel sets
			  // bstart to false, which skips both the file dialog and the form.
			  if (!bGetLastest.HasValue)
			  {
			    switch (Message.ShowYesNoCancelMessage(APP.APP_NAME, APP.MSG_GETLAST))
			    {
			      case System.Windows.Forms.DialogResult.Yes:
			      {
			        bGetLastest = true;
			        break;
			      }
			      case System.Windows.Forms.DialogResult.No:
			      {
			        bGetLastest = false;
			        break;
			      }
			      case System.Windows.Forms.DialogResult.Cancel:
			      {
			        bstart = false;
			        break;
			      }
			    }
			  }
			}
			//--------------------------------
			// ファイルを選択させる
			//--------------------------------
			if (bstart)
			{
  			using (OpenFileDialog dlg = new OpenFileDialog())
        {
          dlg.Filter = APP.FIL_ASM;
          //----------------
          // OKならリストを表示
          // キャンセルなら終了
          //----------------
          dret = dlg.ShowDialog();
          if (dret == DialogResult.OK)
          {
            //--------------------
            // ファイルを決定
            //--------------------
            strFileName = dlg.FileName;
            //--------------------
            // 外部参照フォルダを登録しなおす
            //--------------------
            if (cEf != null)
            {
              // Vault information is fetched again on every run, before the chosen file is
              // examined.
              cEf.ReGetVInfos();
            }
						//--------------------
						// SWのプロジェクトパスを更新
						//--------------------
						swApp.SetCurrentWorkingDirectory(Path.GetDirectoryName(strFileName));
            //--------------------
            // ファイルの状態チェック
            //  1.開いているか
            //  2.リンク切れか
            //--------------------
            clsListCtrl lc = new clsListCtrl(this.swApp, strFileName, null, -1, null);
            // A missing file ends the run with Cancel, so neither the form nor OpenDoc6 is
            // reached.
            if (lc.cFc.ExistFile(strFileName))
            {
              bool bopen = lc.IsOpened(this.swApp, strFileName);
              //----------------
              // 作業用にアセンブリを
              // 開くが、結果リンク切れが確認できる場合も
              // あるのでこれは先に確認する
              // リンク対象部品で2Dや3Dリンクが切れているのが
              // 下にあれば開かないことがある
              //----------------
              int dp = 0;
              // bs stays false when the file is already open, so the broken-link prompt below is
              // shown only for files that were checked closed.
              bool bs = false;
              // The link check runs only on a closed file. It can itself set bopen and dp through
              // ref, and the result decides between the error below and the prompt.
              if (!bopen)
              {
                //--------------------
                // 情報フラグを取得
                //--------------------
                bs = ((lc.CheckSubAsmLink(strFileName, null, ref bopen, ref dp) & 0x08) != 0x08);
              }
              //--------------------
              // 対象選択時にすでに開かれていて
              // リンク切れもない場合はなにもすることはないので
              // エラーとする
              //--------------------
              if (bopen && (dp==0))
              {
                // Cancel here also stops the form and the final open.
                Message.ShowErrorMessage(APP.APP_NAME, APP.MSG_ERR_OPEN);
                dret = DialogResult.Cancel;
              }
              //--------------------
              // ［2020/09/01応急処置］
              // パーツリンク切れがなくなるまで繰り返す対応
              // リンク切れアセンブリを発見しても
              // すべて検出終わるまで開いた状態で保存しないという対策
              //--------------------
              if ((dret == DialogResult.OK) && bs)
              {
                // The Yes/No/Cancel answer replaces dret. Yes shows the form in the mode passed by
                // the Yes flag. No skips the form but still opens the model at the end. Cancel
                // does nothing more.
                dret = Message.ShowYesNoCancelMessage(APP.APP_NAME, APP.MSG_NO_BREAK);
              }
            }
            else
            {
              Message.ShowErrorMessage(APP.APP_NAME, APP.MSG_ERR_EXIST);
              dret = DialogResult.Cancel;
            }
          }
        }
				//--------------------
				// ファイルが開いている場合でも
				// YESが返ってくることがあるので
				// フォームを開くか判別不能
				//--------------------
        if (dret == DialogResult.OK || dret == DialogResult.Yes)
        {
          // The form runs modally, and its own DialogResult then decides whether the model is
          // opened.
          using (FrmMatchList frm = 
                      new FrmMatchList(strFileName, this.swApp, (dret == DialogResult.Yes)))
          {
            frm.FormClosed += frm_FormClosed;
            dret = frm.ShowDialog();
          }
        }
      }
      //--------------------
      // メイン処理終了を通知
      //--------------------
      EventArgs e = new EventArgs();
      // Raised on every path, including cancel, before the model is opened.
      CommandFinished(this, e);
      //--------------------
      // キャンセルとウィンドウ×印でフォームを閉じていなかったら
      // モデルを開く
      //--------------------
      if (dret == DialogResult.OK || dret == DialogResult.No)
      {
        int x = 0;
        int y = 0;
        // Opening happens only after the form has closed with OK, or after No at the broken-link
        // prompt. Error and warning codes come back in x and y and are not checked.
        swApp.OpenDoc6(strFileName, 2, 0, "", ref x, ref y);
      }
      // Every path returns true, so the caller cannot tell a cancel apart from a run that
      // finished.
      return true;
		}
    /// <summary>
    /// フォーム後始末
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void frm_FormClosed(object sender, FormClosedEventArgs e)
    {
      FrmMatchList frm = sender as FrmMatchList;
      // The handler removes itself, so the form keeps no reference back to this instance after it
      // closes.
      frm.FormClosed -= frm_FormClosed;
    }
    /// <summary>
    /// 環境取得フォルダ
    /// </summary>
    /// <returns></returns>
    private static string GetEnvFld()
    {
      AppFolder app = new AppFolder();
      return app.CreateCommandFolder(AppFolder.SWATCommand.OpenAssemblyEx);
    }
    /// <summary>
    /// 環境保存
    /// </summary>
    /// <param name="frm"></param>
    /// <returns></returns>
    internal static bool SaveEnv(FrmMatchList frm)
    {
      bool b = false;
      string fld = GetEnvFld();
      try
      {
        //----------------
        // INIファイル
        //----------------
        string fnini = Path.Combine(fld, APP_INI_NAME);
        // The depth is written from the form's numeric control. bool.ToString writes "True" or
        // "False", which LoadGetLastest reads back with bool.Parse.
        Utility.SetIniFileString(SEC_ENV, KEY_DEPTH  , frm.numDepth.Value.ToString(), fnini);
        Utility.SetIniFileString(SEC_ENV, KEY_GETLAST, frm.cbGetLast.Checked.ToString(), fnini);
        //----------------
        // XMLファイル
        //----------------
        string fnxml = Path.Combine(fld, APP_XML_NAME);
        // The INI file is written before the XML file, so if the XML write fails the INI file is
        // already updated while the method returns false.
        frm.dsFind.WriteXml(fnxml);
        b = true;
      }
      catch
      {
      }
      return b;
    }
    /// <summary>
    /// 環境取得
    /// </summary>
    /// <param name="frm"></param>
    /// <returns></returns>
    internal static bool LoadEnv(FrmMatchList frm)
    {
      bool b = false;
      string fld = GetEnvFld();
      try
      {
        //----------------
        // INIファイル
        //----------------
        string fnini = Path.Combine(fld, APP_INI_NAME);
        string str = Utility.GetIniFileString(SEC_ENV, KEY_DEPTH, fnini);
        // "Error" is the value this code treats as a missing key. When it appears, or the value
        // cannot be parsed, the depth control keeps its current value.
        if (str != "Error")
        {
          try
          {
            frm.numDepth.Value = decimal.Parse(str);
          }
          catch
          {
          }
        }
        //----------------
        // XMLファイル
        //----------------
        string fnxml = Path.Combine(fld, APP_XML_NAME);
        // The data set is cleared first, so with no XML file it ends up empty instead of keeping
        // old rows.
        frm.dsFind.Clear();
        if (File.Exists(fnxml))
        {
          frm.dsFind.ReadXml(fnxml);
        }

        b = true;
      }
      catch
      {
      }
      return b;
    }
    /// <summary>
    /// GetLastest
    /// </summary>
    internal static bool? LoadGetLastest()
    {
      bool? bget = null;
      string fld = GetEnvFld();
      try
      {
        //----------------
        // INIファイル
        //----------------
        string fnini = Path.Combine(fld, APP_INI_NAME);
        string str = Utility.GetIniFileString(SEC_ENV, KEY_GETLAST, fnini);
        if (str != "Error")
        {
          try
          {
            // Any parse failure leaves bget null, which makes Run ask the user again.
            bget = bool.Parse(str);
          }
          catch
          {
          }
        }
      }
      catch
      {
      }
      return bget;
    }
  }
}
