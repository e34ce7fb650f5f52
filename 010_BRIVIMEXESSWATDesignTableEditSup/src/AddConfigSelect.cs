using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BRIVIMEX.ES.SWAT.DesignTableEditSupport.Properties;
using CM = BRIVIMEX.ES.SWAT.Common.Message;

namespace BRIVIMEX.ES.SWAT.DesignTableEditSupport
{
    /// <summary>
    /// コンフィグ追加ダイアログ。モデルのコンフィグ(デザインテーブルにないもの)を選ぶか、新しい名前を入力する。
    /// 新しいコンフィグには親(参照元)を指定できる
    /// </summary>
    public class AddConfigSelect : Form
    {
        private List<string> modelConfigs;
        private List<string> tableConfigs;
        private ComboBox cmbConfigName;
        private CheckBox chkReference;
        private ComboBox cmbParent;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="modelConfigs"> モデル情報のコンフィグ名 </param>
        /// <param name="tableConfigs"> デザインテーブルのコンフィグ名 </param>
        public AddConfigSelect( List<string> modelConfigs, List<string> tableConfigs )
        {
            this.modelConfigs = modelConfigs;
            this.tableConfigs = tableConfigs;

            this.Text = "コンフィグ追加";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(300, 150);

            var lblConfigName = new Label { Text = "コンフィグ名" };
            lblConfigName.SetBounds(12, 15, 90, 20);
            this.cmbConfigName = new ComboBox { Name = "cmbConfigName" };
            this.cmbConfigName.SetBounds(108, 12, 180, 20);
            foreach (string name in modelConfigs)
            {
                if (!tableConfigs.Contains(name))
                {
                    this.cmbConfigName.Items.Add(name);
                }
            }
            this.chkReference = new CheckBox { Name = "chkReference", Text = "親コンフィグ" };
            this.chkReference.SetBounds(12, 50, 90, 20);
            this.cmbParent = new ComboBox { Name = "cmbParent", DropDownStyle = ComboBoxStyle.DropDownList };
            this.cmbParent.SetBounds(108, 50, 180, 20);
            foreach (string name in modelConfigs)
            {
                this.cmbParent.Items.Add(name);
            }
            foreach (string name in tableConfigs)
            {
                if (!this.cmbParent.Items.Contains(name))
                {
                    this.cmbParent.Items.Add(name);
                }
            }

            var btnOK = new Button { Name = "btnOK", Text = "OK" };
            btnOK.SetBounds(132, 115, 75, 23);
            btnOK.Click += this.btnOK_Click;
            var btnCancel = new Button { Name = "btnCancel", Text = "キャンセル", DialogResult = DialogResult.Cancel };
            btnCancel.SetBounds(213, 115, 75, 23);

            this.Controls.AddRange(new Control[] { lblConfigName, this.cmbConfigName, this.chkReference, this.cmbParent, btnOK, btnCancel });
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
        }

        /// <summary>コンフィグ名</summary>
        public string ConfigName
        {
            get { return this.cmbConfigName.Text.Trim(); }
        }

        /// <summary>モデルにあるコンフィグか</summary>
        public bool IsModelConfig
        {
            get { return this.modelConfigs.Contains(this.ConfigName); }
        }

        /// <summary>親を指定したか(モデルにあるコンフィグには指定しない)</summary>
        public bool IsReferenceConfig
        {
            get { return !this.IsModelConfig && this.chkReference.Checked && this.cmbParent.SelectedItem != null; }
        }

        /// <summary>親コンフィグ名</summary>
        public string ParentConfigName
        {
            get { return this.cmbParent.Text; }
        }

        /// <summary>
        /// OKボタン押下時。名前が空か、デザインテーブルに同じ名前(大文字小文字を区別しない)があれば閉じない
        /// </summary>
        private void btnOK_Click( object sender, EventArgs e )
        {
            if (this.ConfigName.Length == 0)
            {
                CM.ShowWarningMessage(DesignTableEditSupport.APP_NAME, Resources.MSG_004);
                return;
            }
            if (this.tableConfigs.Exists(name => name.ToUpper().Equals(this.ConfigName.ToUpper())))
            {
                CM.ShowWarningMessage(DesignTableEditSupport.APP_NAME, Resources.MSG_005);
                return;
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
