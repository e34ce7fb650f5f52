/*
 * Counts down once per second from CaptureImage.TimerSpan and closes with DialogResult OK at zero.
 * Closing it any other way leaves a result other than OK.
 */
namespace BRIVIMEX.ES.SWAT.CaptureImage
{
    using System;
    using System.Windows.Forms;

    public partial class FrmTimer : Form
    {
        private int timerMax;

        public FrmTimer()
        {
            InitializeComponent();
        }

        private void FrmTimer_Load(object sender, EventArgs e)
        {
            timerMax = (int)CaptureImage.TimerSpan;
            lblCountDown.Text = timerMax.ToString();
            timSecond.Interval = 1000;
            timSecond.Enabled = true;
        }

        private void timSecond_Tick(object sender, EventArgs e)
        {
            timerMax--;
            lblCountDown.Text = timerMax.ToString();

            // With TimerSpan 3, the label shows 2, 1 and then 0, and the window closes after about
            // three seconds.
            if (timerMax.Equals(0))
            {
                timSecond.Enabled = false;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
    }
}
