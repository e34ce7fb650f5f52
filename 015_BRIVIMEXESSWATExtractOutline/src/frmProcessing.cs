using System.Windows.Forms;

namespace BRIVIMEX.ES.SWAT.ExtractOutline
{
    /// <summary>
    /// Progress window shown while the outline preview is analyzed and drawn.
    /// </summary>
    public partial class frmProcessing : Form
    {
        private Label lblMessage;

        public frmProcessing()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the step now running and repaints at once, since the work runs on the UI thread.
        /// </summary>
        public void ShowMessage(string message)
        {
            lblMessage.Text = message;
            this.Refresh();
        }

        #region Designer

        private void InitializeComponent()
        {
            this.lblMessage = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(12, 20);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(276, 20);
            // 
            // frmProcessing
            // 
            this.ClientSize = new System.Drawing.Size(300, 60);
            this.ControlBox = false;
            this.Controls.Add(this.lblMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmProcessing";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = ExtractOutline.APP_NAME;
            this.ResumeLayout(false);
        }

        #endregion
    }
}
