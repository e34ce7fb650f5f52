namespace BRIVIMEX.ES.SWAT.CaptureImage
{
    partial class RectCapture
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RectCapture));
            this.pnl5 = new System.Windows.Forms.Panel();
            this.pnl2 = new System.Windows.Forms.Panel();
            this.pnl8 = new System.Windows.Forms.Panel();
            this.pnl6 = new System.Windows.Forms.Panel();
            this.pnl4 = new System.Windows.Forms.Panel();
            this.pnl1 = new System.Windows.Forms.Panel();
            this.pnl9 = new System.Windows.Forms.Panel();
            this.pnl3 = new System.Windows.Forms.Panel();
            this.pnl7 = new System.Windows.Forms.Panel();
            this.pnl0 = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // pnl5
            // 
            resources.ApplyResources(this.pnl5, "pnl5");
            this.pnl5.BackColor = System.Drawing.Color.Lavender;
            this.pnl5.Cursor = System.Windows.Forms.Cursors.NoMove2D;
            this.pnl5.Name = "pnl5";
            this.pnl5.MouseLeave += new System.EventHandler(this.pnls_MouseLeave);
            this.pnl5.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnl5_MouseMove);
            this.pnl5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnls_MouseDown);
            this.pnl5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnls_MouseUp);
            this.pnl5.MouseEnter += new System.EventHandler(this.pnls_MouseEnter);
            // 
            // pnl2
            // 
            resources.ApplyResources(this.pnl2, "pnl2");
            this.pnl2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnl2.Cursor = System.Windows.Forms.Cursors.SizeNS;
            this.pnl2.Name = "pnl2";
            this.pnl2.MouseLeave += new System.EventHandler(this.pnls_MouseLeave);
            this.pnl2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnl2_MouseMove);
            this.pnl2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnls_MouseDown);
            this.pnl2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnls_MouseUp);
            this.pnl2.MouseEnter += new System.EventHandler(this.pnls_MouseEnter);
            // 
            // pnl8
            // 
            resources.ApplyResources(this.pnl8, "pnl8");
            this.pnl8.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnl8.Cursor = System.Windows.Forms.Cursors.SizeNS;
            this.pnl8.Name = "pnl8";
            this.pnl8.MouseLeave += new System.EventHandler(this.pnls_MouseLeave);
            this.pnl8.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnl8_MouseMove);
            this.pnl8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnls_MouseDown);
            this.pnl8.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnls_MouseUp);
            this.pnl8.MouseEnter += new System.EventHandler(this.pnls_MouseEnter);
            // 
            // pnl6
            // 
            resources.ApplyResources(this.pnl6, "pnl6");
            this.pnl6.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnl6.Cursor = System.Windows.Forms.Cursors.SizeWE;
            this.pnl6.Name = "pnl6";
            this.pnl6.MouseLeave += new System.EventHandler(this.pnls_MouseLeave);
            this.pnl6.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnl6_MouseMove);
            this.pnl6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnls_MouseDown);
            this.pnl6.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnls_MouseUp);
            this.pnl6.MouseEnter += new System.EventHandler(this.pnls_MouseEnter);
            // 
            // pnl4
            // 
            resources.ApplyResources(this.pnl4, "pnl4");
            this.pnl4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnl4.Cursor = System.Windows.Forms.Cursors.SizeWE;
            this.pnl4.Name = "pnl4";
            this.pnl4.MouseLeave += new System.EventHandler(this.pnls_MouseLeave);
            this.pnl4.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnl4_MouseMove);
            this.pnl4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnls_MouseDown);
            this.pnl4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnls_MouseUp);
            this.pnl4.MouseEnter += new System.EventHandler(this.pnls_MouseEnter);
            // 
            // pnl1
            // 
            resources.ApplyResources(this.pnl1, "pnl1");
            this.pnl1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnl1.Cursor = System.Windows.Forms.Cursors.SizeNESW;
            this.pnl1.Name = "pnl1";
            this.pnl1.MouseLeave += new System.EventHandler(this.pnls_MouseLeave);
            this.pnl1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnl1_MouseMove);
            this.pnl1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnls_MouseDown);
            this.pnl1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnls_MouseUp);
            this.pnl1.MouseEnter += new System.EventHandler(this.pnls_MouseEnter);
            // 
            // pnl9
            // 
            resources.ApplyResources(this.pnl9, "pnl9");
            this.pnl9.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnl9.Cursor = System.Windows.Forms.Cursors.SizeNESW;
            this.pnl9.Name = "pnl9";
            this.pnl9.MouseLeave += new System.EventHandler(this.pnls_MouseLeave);
            this.pnl9.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnl9_MouseMove);
            this.pnl9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnls_MouseDown);
            this.pnl9.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnls_MouseUp);
            this.pnl9.MouseEnter += new System.EventHandler(this.pnls_MouseEnter);
            // 
            // pnl3
            // 
            resources.ApplyResources(this.pnl3, "pnl3");
            this.pnl3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnl3.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
            this.pnl3.Name = "pnl3";
            this.pnl3.MouseLeave += new System.EventHandler(this.pnls_MouseLeave);
            this.pnl3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnl3_MouseMove);
            this.pnl3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnls_MouseDown);
            this.pnl3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnls_MouseUp);
            this.pnl3.MouseEnter += new System.EventHandler(this.pnls_MouseEnter);
            // 
            // pnl7
            // 
            this.pnl7.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnl7.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
            resources.ApplyResources(this.pnl7, "pnl7");
            this.pnl7.Name = "pnl7";
            this.pnl7.MouseLeave += new System.EventHandler(this.pnls_MouseLeave);
            this.pnl7.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnl7_MouseMove);
            this.pnl7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnls_MouseDown);
            this.pnl7.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnls_MouseUp);
            this.pnl7.MouseEnter += new System.EventHandler(this.pnls_MouseEnter);
            // 
            // pnl0
            // 
            this.pnl0.BackColor = System.Drawing.Color.Transparent;
            this.pnl0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl0.Cursor = System.Windows.Forms.Cursors.NoMove2D;
            resources.ApplyResources(this.pnl0, "pnl0");
            this.pnl0.Name = "pnl0";
            // 
            // RectCapture
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ControlBox = false;
            this.Controls.Add(this.pnl2);
            this.Controls.Add(this.pnl5);
            this.Controls.Add(this.pnl3);
            this.Controls.Add(this.pnl1);
            this.Controls.Add(this.pnl6);
            this.Controls.Add(this.pnl8);
            this.Controls.Add(this.pnl4);
            this.Controls.Add(this.pnl9);
            this.Controls.Add(this.pnl7);
            this.Controls.Add(this.pnl0);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "RectCapture";
            this.Opacity = 0.5;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.TransparencyKey = System.Drawing.Color.LightSteelBlue;
            this.Resize += new System.EventHandler(this.RectCapture_Resize);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnl5;
        private System.Windows.Forms.Panel pnl7;
        private System.Windows.Forms.Panel pnl9;
        private System.Windows.Forms.Panel pnl3;
        private System.Windows.Forms.Panel pnl1;
        private System.Windows.Forms.Panel pnl4;
        private System.Windows.Forms.Panel pnl6;
        private System.Windows.Forms.Panel pnl8;
        private System.Windows.Forms.Panel pnl2;
        private System.Windows.Forms.Panel pnl0;
    }
}
