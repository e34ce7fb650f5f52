using System.Windows.Forms;

namespace BRIVIMEX.ES.SWAT.ExtractOutline
{
    /// <summary>
    /// Outline settings: endpoint stretch and force join, each with its range. frmOutline fills
    /// the controls and reads them back after OK.
    /// </summary>
    public partial class frmOutlineConfig : Form
    {
        public CheckBox cbxStretch;
        public NumericUpDown nudStretch;
        public CheckBox cbxMerge;
        public NumericUpDown nudMerge;
        private Button btnOK;
        private Button btnCancel;

        public frmOutlineConfig()
        {
            InitializeComponent();
        }

        #region Designer

        private void InitializeComponent()
        {
            this.cbxStretch = new System.Windows.Forms.CheckBox();
            this.nudStretch = new System.Windows.Forms.NumericUpDown();
            this.cbxMerge = new System.Windows.Forms.CheckBox();
            this.nudMerge = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudStretch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMerge)).BeginInit();
            this.SuspendLayout();
            // 
            // cbxStretch
            // 
            this.cbxStretch.Location = new System.Drawing.Point(12, 12);
            this.cbxStretch.Name = "cbxStretch";
            this.cbxStretch.Size = new System.Drawing.Size(160, 20);
            this.cbxStretch.Text = "端点を延長して結ぶ";
            // 
            // nudStretch
            // 
            this.nudStretch.DecimalPlaces = 4;
            this.nudStretch.Increment = new decimal(new int[] { 1, 0, 0, 262144 });
            this.nudStretch.Location = new System.Drawing.Point(180, 12);
            this.nudStretch.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudStretch.Name = "nudStretch";
            this.nudStretch.Size = new System.Drawing.Size(90, 20);
            // 
            // cbxMerge
            // 
            this.cbxMerge.Location = new System.Drawing.Point(12, 40);
            this.cbxMerge.Name = "cbxMerge";
            this.cbxMerge.Size = new System.Drawing.Size(160, 20);
            this.cbxMerge.Text = "近い端点を強制結合";
            // 
            // nudMerge
            // 
            this.nudMerge.DecimalPlaces = 4;
            this.nudMerge.Increment = new decimal(new int[] { 1, 0, 0, 262144 });
            this.nudMerge.Location = new System.Drawing.Point(180, 40);
            this.nudMerge.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudMerge.Name = "nudMerge";
            this.nudMerge.Size = new System.Drawing.Size(90, 20);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(84, 76);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 26);
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(180, 76);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 26);
            this.btnCancel.Text = "キャンセル";
            // 
            // frmOutlineConfig
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(284, 114);
            this.Controls.Add(this.cbxStretch);
            this.Controls.Add(this.nudStretch);
            this.Controls.Add(this.cbxMerge);
            this.Controls.Add(this.nudMerge);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOutlineConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "設定";
            ((System.ComponentModel.ISupportInitialize)(this.nudStretch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMerge)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
