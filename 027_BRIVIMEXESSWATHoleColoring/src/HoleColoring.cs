/*
 * Opens the hole coloring window for the active SolidWorks part and keeps its settings between
 * sessions. Run checks that the active document is a part, builds FrmHoleMain, fills it through
 * LoadEnv, then shows the window modelessly and returns. When the window closes, the FormClosed
 * handler detaches itself and raises CommandFinished. LoadEnv and SaveEnv share one folder from
 * GetEnvFld: an INI file holds two check box states and the window size, and an XML file holds the
 * form's dsHole data set. LoadEnv reseeds TTYPE ids 1 to 5 when the XML cannot be read.
 */
using System.IO;
using System.Windows.Forms;
using System.Drawing;

using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using BRIVIMEX.ES.SWAT.Common;

namespace BRIVIMEX.ES.SWAT.HoleColoring
{
    public class HoleColoring
    {
        /// <summary>
        /// Raised after the window opened by Run has closed, because Run itself returns as soon as
        /// the window is shown; handlers receive the FormClosedEventArgs of that close.
        /// </summary>
        public event CommandFinishedEventHandler CommandFinished = null;

        #region ＳＷオブジェクト
        /// <summary>
        /// SolidWorksオブジェクト
        /// </summary>
        private SldWorks swApp = null;

        /// <summary>
        /// Window created by the most recent Run; each call replaces it.
        /// </summary>
        FrmHoleMain frmMain = null;
        #endregion

        #region 環境保存ファイル設定
        /// <summary>
        /// 環境ファイル名
        /// </summary>
        const string APP_INI_NAME = "HoleColoring.ini";
        const string APP_XML_NAME = "HoleColoring.xml";

        /// <summary>
        /// セクション名／キー名
        /// </summary>
        const string SEC_AUTO = "AUTO";
        /// <summary>
        /// Both check box states live in the AUTO section as "1" or "0".
        /// </summary>
        const string KEY_AUTO = "AUTO";
        const string KEY_REBUILD = "REBUILD";
        const string SEC_SIZE = "SIZE";
        const string KEY_WIDTH = "WIDTH";
        const string KEY_HEIGHT = "HEIGHT";
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public HoleColoring(SldWorks _swApp)
        {
            this.swApp = _swApp;
        }

        /// <summary>
        /// 実行(アクティブな部品の穴フィーチャー色付け画面を開く)
        /// </summary>
        /// <returns>true:画面を開いた(終了は CommandFinished で通知) false:部品が開かれていない</returns>
        public bool Run()
        {
            // The cast gives null both when no document is open and when the active one is not a
            // part; both cases show the same error and return false.
            PartDoc part = swApp.ActiveDoc as PartDoc;
            if (part == null)
            {
                Common.Message.ShowErrorMessage(Properties.Resources.APP_NAME, Properties.Resources.MSG_PART);
                return false;
            }
            frmMain = new FrmHoleMain((ModelDoc2)part);
            // Settings are loaded before Show so the saved size and check states are already in
            // place when the window first appears.
            LoadEnv(frmMain);
            // Show is modeless, so Run returns true at once; the close handler removes itself from
            // the form and raises CommandFinished.
            frmMain.FormClosed += frm_FormClosed;
            frmMain.Show();
            return true;
        }

        /// <summary>
        /// フォーム閉クローズ後の処理（終了処理）
        /// </summary>'
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frm_FormClosed(object sender, FormClosedEventArgs e)
        {
            ((FrmHoleMain)sender).FormClosed -= frm_FormClosed;
            //設定画面クローズイベント
            CommandFinished(this, e);

        }
        #region 環境ファイルの読込／保存
        /// <summary>
        /// Folder path that AppFolder gives for the HoleColoring command; both the INI and the XML
        /// file are read from and written to it.
        /// </summary>
        private static string GetEnvFld()
        {
            AppFolder appFolder = new AppFolder();
            return appFolder.CreateCommandFolder(AppFolder.SWATCommand.HoleColoring);
        }

        /// <summary>
        /// ini内容を保存する
        /// </summary>
        /// <param name="frm"></param>
        internal static bool SaveEnv(FrmHoleMain frm)
        {
            bool ret = false;
            string save_fld = GetEnvFld();
            try
            {
                //iniファイルのは常に形成先に上書きする
                string envfile = save_fld + @"\" + APP_INI_NAME;
                // Check boxes are written as "1" or "0"; LoadEnv treats anything except "0" as
                // checked.
                string s = frm.cbAuto.Checked ? "1" : "0";
                Utility.SetIniFileString(SEC_AUTO, KEY_AUTO, s, envfile);

                s = frm.cbRebuild.Checked ? "1" : "0";
                Utility.SetIniFileString(SEC_AUTO, KEY_REBUILD, s, envfile);

                s = frm.Size.Width.ToString();
                Utility.SetIniFileString(SEC_SIZE, KEY_WIDTH, s, envfile);
                s = frm.Size.Height.ToString();
                Utility.SetIniFileString(SEC_SIZE, KEY_HEIGHT, s, envfile);

                string xmlfile = save_fld + @"\" + APP_XML_NAME;
                // If this throws, the INI keys above have already been written, so new INI values
                // can sit beside the old XML; any exception makes the method return false.
                frm.dsHole.WriteXml(xmlfile);

                ret = true;
            }
            catch
            {
            }
            return ret;
        }

        /// <summary>
        /// ユーザ設定のini内容を読み込む
        /// </summary>
        /// <param name="frm"></param>
        internal static bool LoadEnv(FrmHoleMain frm)
        {
            bool ret = false;
            string save_fld = GetEnvFld();
            try
            {
                //ini
                string envfile = save_fld + @"\" + APP_INI_NAME;
                if (File.Exists(envfile))
                {
                    string str = Utility.GetIniFileString(SEC_AUTO, KEY_AUTO, envfile);
                    // The text "Error" is treated as having no stored value, so the check box
                    // keeps the state the form gave it.
                    if (str != "Error")
                    {
                        // Any stored text other than "0" checks the box, e.g. "1".
                        frm.cbAuto.Checked = !(str == "0");
                    }
                    str = Utility.GetIniFileString(SEC_AUTO, KEY_REBUILD, envfile);
                    if (str != "Error")
                    {
                        frm.cbRebuild.Checked = !(str == "0");
                    }

                    Size size = new Size();
                    // Parse failures are caught here so that a bad size does not stop the XML
                    // below from loading.
                    try
                    {
                        str = Utility.GetIniFileString(SEC_SIZE, KEY_WIDTH, envfile);
                        if (str != "Error")
                        {
                            size.Width = int.Parse(str);
                            str = Utility.GetIniFileString(SEC_SIZE, KEY_HEIGHT, envfile);
                            if (str != "Error")
                            {
                                size.Height = int.Parse(str);
                                // The size is applied only when both width and height were read; a
                                // width on its own is parsed but dropped.
                                frm.Size = size;                        //フォームのサイズ反映
                            }
                        }
                    } catch
                    {}
                }
                //xml
                string xmlfile = save_fld + @"\" + APP_XML_NAME;
                // Clearing first makes a successful read replace the form's rows instead of adding
                // to them.
                frm.dsHole.Clear();
                bool b = false;
                if (File.Exists(xmlfile))
                {
                    try
                    {
                        frm.dsHole.ReadXml(xmlfile);
                        // Names stored in the XML are overwritten with resource strings for ids 1
                        // to 5, so the names shown follow the current resources; rows with other
                        // ids keep their stored names.
                        foreach (DsHole.TTYPERow r in frm.dsHole.TTYPE.Rows)
                        {
                            switch(r.id)
                            {
                                case 1:
                                    r.Name = Properties.Resources.TYPE_1;
                                    break;
                                case 2:
                                    r.Name = Properties.Resources.TYPE_2;
                                    break;
                                case 3:
                                    r.Name = Properties.Resources.TYPE_3;
                                    break;
                                case 4:
                                    r.Name = Properties.Resources.TYPE_4;
                                    break;
                                case 5:
                                    r.Name = Properties.Resources.TYPE_5;
                                    break;
                            }
                            r.EndEdit();
                        }
                        b = true;
                    }
                    catch
                    {
                    }
                }
                // Reached when the XML is missing or reading it threw. The second Clear discards
                // any rows a partial read left, then TTYPE rows with ids 1 to 5 are seeded. These
                // ids line up with clsHoleTypeInfo.HoleKinds_e, which IsMatch compares with a
                // filter row's Type_id.
                if (!b)
                {
                    frm.dsHole.Clear();
                    DsHole.TTYPERow row = frm.dsHole.TTYPE.NewTTYPERow();
                    row.id = 1;
                    row.Name = Properties.Resources.TYPE_1;
                    frm.dsHole.TTYPE.Rows.Add(row);
                    row = frm.dsHole.TTYPE.NewTTYPERow();
                    row.id = 2;
                    row.Name = Properties.Resources.TYPE_2;
                    frm.dsHole.TTYPE.Rows.Add(row);
                    row = frm.dsHole.TTYPE.NewTTYPERow();
                    row.id = 3;
                    row.Name = Properties.Resources.TYPE_3;
                    frm.dsHole.TTYPE.Rows.Add(row);
                    row = frm.dsHole.TTYPE.NewTTYPERow();
                    row.id = 4;
                    row.Name = Properties.Resources.TYPE_4;
                    frm.dsHole.TTYPE.Rows.Add(row);
                    row = frm.dsHole.TTYPE.NewTTYPERow();
                    row.id = 5;
                    row.Name = Properties.Resources.TYPE_5;
                    frm.dsHole.TTYPE.Rows.Add(row);
               }
               // True even when the XML fell back to defaults; false only when the outer block
               // threw.
               ret = true;
            }
            catch
            {
            }
            return ret;
        }
        #endregion
    }

}
