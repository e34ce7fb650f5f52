using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

using BRIVIMEX.ES.SWAT.RegistMaterial.Properties;
using Message = BRIVIMEX.ES.SWAT.Common.Message;

namespace BRIVIMEX.ES.SWAT.RegistMaterial
{
    /// <summary>
    /// 材料シートと登録先の材料ライブラリを指定するフォーム
    /// </summary>
    public partial class FrmRegistMaterial : BRIVIMEX.ES.SWAT.Common.BaseForm
    {
        #region :: 定数 ::

        // 材料シートの2列目以降の物性(材料ライブラリでの名前):
        // 密度、弾性係数、ポアソン比、剛性率、熱膨張係数、熱伝導率、比熱、引張強さ、降伏応力
        private static readonly string[] PROPERTIES = { "DENS", "EX", "NUXY", "GXY", "ALPX", "KX", "C", "SIGXT", "SIGYLD" };

        #endregion

        #region :: コンストラクタ ::

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FrmRegistMaterial()
        {
            InitializeComponent();
        }

        #endregion

        #region :: イベント ::

        /// <summary>
        /// 材料シートを選択する
        /// </summary>
        private void btnSheet_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter = Resources.SHEET_FILTER;
                if (ofd.ShowDialog(this) == DialogResult.OK) txtSheet.Text = ofd.FileName;
            }
        }

        /// <summary>
        /// 登録先の材料ライブラリを選択する(新しいファイル名も可)
        /// </summary>
        private void btnLibrary_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.Filter = Resources.LIBRARY_FILTER;
                sfd.OverwritePrompt = false;
                if (sfd.ShowDialog(this) == DialogResult.OK) txtLibrary.Text = sfd.FileName;
            }
        }

        /// <summary>
        /// 材料シートの各行(1行目は見出し)を、材料ライブラリの分類に登録する。同じ名前の材料は置き換える
        /// </summary>
        private void btnRun_Click(object sender, EventArgs e)
        {
            if (!File.Exists(txtSheet.Text))
            {
                Message.ShowErrorMessage(RegistMaterial.APP_NAME, Resources.MSG_001);
                return;
            }
            if (txtLibrary.Text.Length == 0 || !Directory.Exists(Path.GetDirectoryName(Path.GetFullPath(txtLibrary.Text))))
            {
                Message.ShowErrorMessage(RegistMaterial.APP_NAME, Resources.MSG_002);
                return;
            }
            if (txtClass.Text.Trim().Length == 0)
            {
                Message.ShowErrorMessage(RegistMaterial.APP_NAME, Resources.MSG_003);
                return;
            }

            // 材料シートを読む(数値でない物性があれば、何も登録しない)
            List<XElement> materials = new List<XElement>();
            string[] lines = File.ReadAllLines(txtSheet.Text, Encoding.GetEncoding("SHIFT-JIS"));
            for (int i = 1; i < lines.Length; i++)
            {
                string[] cells = lines[i].Split(',');
                if (cells[0].Trim().Length == 0) continue;
                XElement props = new XElement("physicalproperties");
                for (int c = 1; c < cells.Length && c <= PROPERTIES.Length; c++)
                {
                    if (cells[c].Trim().Length == 0) continue;
                    double value;
                    if (!double.TryParse(cells[c], NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                    {
                        Message.ShowErrorMessage(RegistMaterial.APP_NAME, string.Format(Resources.MSG_004, i + 1, lines[0].Split(',')[c]));
                        return;
                    }
                    props.Add(new XElement(PROPERTIES[c - 1], new XAttribute("value", value.ToString("R", CultureInfo.InvariantCulture))));
                }
                materials.Add(new XElement("material", new XAttribute("name", cells[0].Trim()), props));
            }

            // 材料ライブラリ(なければ新しく作る)の分類に加える
            XDocument library = File.Exists(txtLibrary.Text) ? XDocument.Load(txtLibrary.Text) : new XDocument(new XElement("materials"));
            XElement classification = library.Root.Elements("classification").FirstOrDefault(x => (string)x.Attribute("name") == txtClass.Text.Trim());
            if (classification == null)
            {
                classification = new XElement("classification", new XAttribute("name", txtClass.Text.Trim()));
                library.Root.Add(classification);
            }
            foreach (XElement material in materials)
            {
                classification.Elements("material").Where(x => (string)x.Attribute("name") == (string)material.Attribute("name")).Remove();
                classification.Add(material);
            }
            library.Save(txtLibrary.Text);

            Message.ShowOKMessage(RegistMaterial.APP_NAME, string.Format(Resources.MSG_005, materials.Count));
        }

        /// <summary>
        /// 閉じる
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion
    }
}
