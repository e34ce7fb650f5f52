using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BRIVIMEX.ES.SWAT.DesignTableEditSupport.Properties;
using CM = BRIVIMEX.ES.SWAT.Common.Message;

namespace BRIVIMEX.ES.SWAT.DesignTableEditSupport
{
    /// <summary>
    /// 一覧からひとつ選ぶダイアログ(コンフィグ・フィーチャ等の削除と一括編集の共通)
    /// </summary>
    public class ListSelect : Form
    {
        /// <summary>選択肢の一覧</summary>
        protected ListBox lstItem;
        /// <summary>オプション(文言がなければ表示しない)</summary>
        protected CheckBox chkOption;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="title"> タイトル </param>
        /// <param name="items"> 選択肢 </param>
        /// <param name="option"> オプションの文言(null なら出さない) </param>
        protected ListSelect( string title, List<ListItem> items, string option )
        {
            this.Text = title;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(300, 270);

            this.lstItem = new ListBox { Name = "lstItem" };
            this.lstItem.SetBounds(12, 12, 276, 184);
            this.lstItem.Items.AddRange(items.ToArray());
            this.chkOption = new CheckBox { Name = "chkOption", Text = option, Visible = (option != null) };
            this.chkOption.SetBounds(12, 204, 276, 24);
            var btnOK = new Button { Name = "btnOK", Text = "OK" };
            btnOK.SetBounds(132, 236, 75, 23);
            btnOK.Click += this.btnOK_Click;
            var btnCancel = new Button { Name = "btnCancel", Text = "キャンセル", DialogResult = DialogResult.Cancel };
            btnCancel.SetBounds(213, 236, 75, 23);

            this.Controls.AddRange(new Control[] { this.lstItem, this.chkOption, btnOK, btnCancel });
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
        }

        /// <summary>選択した項目</summary>
        protected ListItem SelectedItem
        {
            get { return (ListItem)this.lstItem.SelectedItem; }
        }

        /// <summary>
        /// OKボタン押下時(未選択なら閉じない)
        /// </summary>
        private void btnOK_Click( object sender, EventArgs e )
        {
            if (this.lstItem.SelectedItem == null)
            {
                CM.ShowWarningMessage(DesignTableEditSupport.APP_NAME, Resources.MSG_006);
                return;
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
