/*
 * Shows the grabbed bitmap. DialogResult is set to OK only on Save, and the main form's close
 * handler uses that to decide whether to write the file.
 */
namespace BRIVIMEX.ES.SWAT.CaptureImage
{
    using System;
    using System.Windows.Forms;

    public partial class FrmPreview : Form
    {
        public FrmPreview()
        {
            InitializeComponent();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
