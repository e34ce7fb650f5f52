/*
 * Modal picker that fills a drop-down list with the given table names and closes with OK only
 * after one is chosen. The caller reads the chosen name back from the public cmbBomTables.
 */
using System;
using System.Windows.Forms;

using BRIVIMEX.ES.SWAT.Common;
using Message = BRIVIMEX.ES.SWAT.Common.Message;

namespace BRIVIMEX.ES.SWAT.RegistBomProperty
{
    public partial class FrmSelectTables : Form
    {
        public FrmSelectTables(String[] names)
        {
            this.InitializeComponent();

            this.cmbBomTables.Items.Clear();
            for (int i = 0; i < names.Length; i++)
            {
                this.cmbBomTables.Items.Add(names[i]);
            }
            // Nothing is preselected, so the user must pick a table explicitly, and the OK check
            // for index -1 enforces this.
            this.cmbBomTables.SelectedIndex = -1;
        }

        private void FrmSelectTables_Load(object sender, EventArgs e)
        {
            this.TopMost = true;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (this.cmbBomTables.SelectedIndex.Equals(-1))
            {
                Message.ShowErrorMessage(RegistBomProperty.DLL_NAME, Properties.Resources.MSG_003);
                this.cmbBomTables.Focus();
                return;
            }

            // Setting DialogResult on a modal form closes it and makes ShowDialog return OK.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
    }
}
