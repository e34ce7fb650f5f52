/*
 * Drives a capture of the SolidWorks view. A button click checks settings, moves the main form
 * off-screen, optionally waits on a countdown window, then grabs either the screen area under the
 * RectCapture frame or a full-view image the active model writes to a file. Around the grab, the
 * application's background preferences are set to a plain colour and restored afterwards. The
 * bitmap is kept in a field, can be shown in a preview window, and is saved to the configured
 * folder as PNG, JPG or BMP. Each step hands on to the next through a FormClosed handler, which is
 * called directly with a null sender when its window is turned off.
 */
namespace BRIVIMEX.ES.SWAT.CaptureImage
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Security;
    using System.Windows.Forms;
    using SolidWorks.Interop.sldworks;
    using SolidWorks.Interop.swconst;
    using BRIVIMEX.ES.SWAT.CaptureImage.Properties;

    public class FrmMain : Form
    {
        /// <summary>
        /// Preference IDs passed to the application's Get/SetUserPreferenceIntegerValue. The third
        /// constant is the value written to the background appearance setting while a grab runs.
        /// </summary>
        private const int PrefBackgroundAppearance = 305;
        private const int PrefViewportBackgroundColor = 99;
        private const int BackgroundAppearancePlain = 0;

        private Button btnConfig;
        private Button btnCapture;
        private Button btnCaptureFull;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Selection frame whose Bounds give the screen area for a normal capture. It is created on
        /// Load and closed with this form.
        /// </summary>
        private RectCapture objRect;
        /// <summary>
        /// Holds the grabbed image from objTimer_FormClosed until objPreview_FormClosed. It is null
        /// after a failed full-view grab.
        /// </summary>
        private Bitmap bmpCapture;
        /// <summary>
        /// True when the full-view button started the capture. It is set on click and read after
        /// the countdown.
        /// </summary>
        private bool bFull;
        /// <summary>
        /// Viewport colour used for a transparent PNG capture. MakeTransparent later keys out every
        /// pixel of exactly this colour, including any in the model itself.
        /// </summary>
        private Color pngTransColor = Color.FromArgb(230, 230, 230);

        public FrmMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The frame is a separate top-level form, so it is closed explicitly when this window
        /// closes.
        /// </summary>
        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            objRect.Close();
        }

        private void FrmMain_Load(object sender, EventArgs e)
        {
            // Settings are loaded before the frame is shown and before any capture reads them.
            CaptureImage.LoadEnv();
            objRect = new RectCapture();
            objRect.Show();
        }

        /// <summary>
        /// Runs when the settings window closes and shows again the forms that btnConfig_Click hid.
        /// </summary>
        private void objForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.Show();
            objRect.Show();
            this.Refresh();
        }

        #region Capture & Check & SpeedyHide
        private void btnCapture_Click(object sender, EventArgs e)
        {
            if (!CheckSetting())
            {
                CaptureImage.ShowWarn(this, Resources.MSG_002);
                return;
            }

            SpeedyHide(this, false);
            // Both capture buttons share this handler and are told apart by their text, so their
            // captions must differ.
            bFull = (sender as Button).Text.Equals(btnCaptureFull.Text);

            // A zero span skips the countdown window and goes on at once with a null sender.
            if ((int)CaptureImage.TimerSpan != 0)
            {
                FrmTimer objTimer = new FrmTimer();
                objTimer.FormClosed += new FormClosedEventHandler(objTimer_FormClosed);
                objTimer.Show(this);
            }
            else
            {
                objTimer_FormClosed(null, null);
            }
        }

        private void objTimer_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (sender != null)
            {
                // Closing the countdown any way other than reaching zero brings the main form back
                // and captures nothing. The frame has not been moved yet, so it needs no
                // restoring.
                if (!(sender as FrmTimer).DialogResult.Equals(DialogResult.OK))
                {
                    SpeedyHide(this, true);
                    return;
                }

                (sender as FrmTimer).Hide();
            }
            //如果有模型檔則抓出來working model
            ModelDoc2 sldMDoc = (ModelDoc2)CaptureImage.sldApp.ActiveDoc;
            // The current background settings are read first, so the finally block can put them
            // back whatever happens during the grab.
            swColorsBackgroundAppearance_e iOldBackgroundAppearance = (swColorsBackgroundAppearance_e)CaptureImage.sldApp.GetUserPreferenceIntegerValue(PrefBackgroundAppearance);
            int iOldBackgroundColor = CaptureImage.sldApp.GetUserPreferenceIntegerValue(PrefViewportBackgroundColor);
            // Bounds must be read before SpeedyHide moves the frame, because that move changes its
            // Top and Left.
            Rectangle capture = objRect.Bounds;
            SpeedyHide(objRect, false);

            bmpCapture = new Bitmap(capture.Width, capture.Height, PixelFormat.Format24bppRgb);

            using (Graphics gCapture = Graphics.FromImage(bmpCapture))
            {
                // A plain background gives the grab one flat colour. That colour is then the PNG
                // key colour, or the configured TransColor, or the user's own colour when
                // TransColor is empty.
                CaptureImage.sldApp.SetUserPreferenceIntegerValue(PrefBackgroundAppearance, BackgroundAppearancePlain);

                if ((CaptureImage.FileType.Equals(CaptureImage.enmFileType.PNG)) && CaptureImage.Transparent)
                {
                    CaptureImage.sldApp.SetUserPreferenceIntegerValue(PrefViewportBackgroundColor, ColorTranslator.ToOle(pngTransColor));
                }
                else if (!CaptureImage.TransColor.Equals(Color.Empty))
                {
                    CaptureImage.sldApp.SetUserPreferenceIntegerValue(PrefViewportBackgroundColor, ColorTranslator.ToOle(CaptureImage.TransColor));
                }
                if (sldMDoc != null)
                {
                    // The redraw puts the new background on screen before it is copied.
                    sldMDoc.GraphicsRedraw2();
                }

                try
                {
                    if (bFull)
                    {
                        // Full mode replaces bmpCapture with the image read back from the saved
                        // file. With no active document this gives null.
                        bmpCapture = GetFullImage(sldMDoc);
                    }
                    else
                    {
                        // Copies the screen pixels under the frame rectangle to the bitmap's
                        // top-left corner; the frame is already off-screen.
                        gCapture.CopyFromScreen(capture.X, capture.Y, 0, 0, capture.Size, CopyPixelOperation.SourceCopy);
                    }
                }
                finally
                {
                    // Restored even if the grab throws, then redrawn so the user's view returns to
                    // its old look.
                    CaptureImage.sldApp.SetUserPreferenceIntegerValue(PrefBackgroundAppearance, (int)iOldBackgroundAppearance);
                    CaptureImage.sldApp.SetUserPreferenceIntegerValue(PrefViewportBackgroundColor, iOldBackgroundColor);
                    if (sldMDoc != null)
                    {
                        sldMDoc.GraphicsRedraw2();
                    }
                }
            }

            // With preview off, saving proceeds directly through a null sender. A failed full-view
            // grab leaves no bitmap, so there is nothing to preview.
            if (CaptureImage.Preview && bmpCapture != null)
            {
                FrmPreview objPreview = new FrmPreview();
                objPreview.FormClosed += new FormClosedEventHandler(objPreview_FormClosed);
                objPreview.picMain.Image = bmpCapture;
                objPreview.Show(this);
            }
            else
            {
                objPreview_FormClosed(null, null);
            }
        }

        /// <summary>
        /// Saves unless the preview closed without OK or the grab gave no bitmap. A null sender
        /// means no preview was shown.
        /// </summary>
        private void objPreview_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (bmpCapture == null || (sender != null && !(sender as FrmPreview).DialogResult.Equals(DialogResult.OK)))
            {
                SpeedyHide(this, true);
                SpeedyHide(objRect, true);
                return;
            }

            // The name is the prefix plus the time as yyyyMMddHHmmss, with the extension added per
            // type. Two saves within the same second therefore get the same name.
            string fullPath = Path.Combine(CaptureImage.SavePath, CaptureImage.FilePrefix + DateTime.Now.ToString("yyyyMMddHHmmss"));

            switch (CaptureImage.FileType)
            {
                case CaptureImage.enmFileType.PNG:
                    // Transparency is applied only at save time, so the preview shows the opaque
                    // image.
                    if (CaptureImage.Transparent)
                    {
                        bmpCapture.MakeTransparent(pngTransColor);
                    }

                    bmpCapture.Save(fullPath + ".png", ImageFormat.Png);
                    break;
                case CaptureImage.enmFileType.JPG:
                    // Quality starts at 100 and stays there for any setting other than these three
                    // cases: NORMAL gives 70 and COMPRESSION gives 30.
                    int iQuality = 100;
                    switch (CaptureImage.SaveTypeJPG)
                    {
                        case CaptureImage.enmSaveTypeJPG.QUALITY:
                            iQuality = 100;
                            break;
                        case CaptureImage.enmSaveTypeJPG.NORMAL:
                            iQuality = 70;
                            break;
                        case CaptureImage.enmSaveTypeJPG.COMPRESSION:
                            iQuality = 30;
                            break;
                    }

                    // The single parameter slot carries the JPEG quality as a long.
                    EncoderParameters ep = new EncoderParameters();
                    ep.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)iQuality);

                    bmpCapture.Save(fullPath + ".jpg", GetJpgCodeInfo(), ep);
                    break;
                case CaptureImage.enmFileType.BMP:
                    bmpCapture.Save(fullPath + ".bmp", ImageFormat.Bmp);
                    break;
            }

            SpeedyHide(this, true);
            SpeedyHide(objRect, true);
        }

        /// <summary>
        /// Returns the first installed encoder whose MIME type is image/jpeg, or null when there is
        /// none.
        /// </summary>
        private ImageCodecInfo GetJpgCodeInfo()
        {
            ImageCodecInfo[] encoders = ImageCodecInfo.GetImageEncoders();
            foreach (ImageCodecInfo tempICI in encoders)
            {
                if (tempICI.MimeType.Equals("image/jpeg"))
                {
                    return tempICI;
                }
            }
            return null;
        }

        /// <summary>
        /// The main form and the frame stay hidden while the settings window is open.
        /// </summary>
        private void btnConfig_Click(object sender, EventArgs e)
        {
            FrmConfig objConfig = new FrmConfig();
            objConfig.FormClosed += new FormClosedEventHandler(objForm_FormClosed);
            this.Hide();
            objRect.Hide();
            objConfig.Show(this);
        }

        /// <summary>
        /// Moves a form off-screen and back by mirroring its position. With Top 100 and Height 50,
        /// hiding sets Top to -150, and showing sets it back to -(-150+50) = 100. Left is handled
        /// the same way with Width. Calls must come in hide/show pairs; a show without a matching
        /// hide sends the form off-screen.
        /// </summary>
        private void SpeedyHide(Form target, bool visible)
        {
            if (!visible)
            {
                target.Top = -(target.Height) - (target.Top);
                target.Left = -(target.Width) - (target.Left);
            }
            else
            {
                target.Top = -(target.Top + target.Height);
                target.Left = -(target.Left + target.Width);
            }
            target.Visible = visible;
        }

        /// <summary>
        /// Passes only when the save folder is non-empty and exists and the file type is not NONE.
        /// </summary>
        private bool CheckSetting()
        {
            if (CaptureImage.SavePath.Length.Equals(0) || !Directory.Exists(CaptureImage.SavePath))
            {
                return false;
            }

            if (CaptureImage.FileType.Equals(CaptureImage.enmFileType.NONE))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Has the model save itself as a temporary .TIF and copies the decoded image into a new
        /// Bitmap, so the stream can be closed. The .TIF is then deleted. Any exception, including
        /// one from a null document, is swallowed, and the method returns null.
        /// </summary>
        private Bitmap GetFullImage(SolidWorks.Interop.sldworks.ModelDoc2 sldMDoc)
        {
            Bitmap mlFull = null;
            string sFilePath = "";
            try
            {
                //產生的TIF和BMP無法用Memory Stream代替，因為傳回Bitmap會鎖住BMP Stream，無法關閉lock，所以還是會file io
                sFilePath = Path.GetTempFileName();
                sFilePath = Path.Combine(Path.GetDirectoryName(sFilePath), Path.GetFileNameWithoutExtension(sFilePath) + ".TIF");
                sldMDoc.SaveAs(sFilePath);
                FileStream objStream = new FileStream(sFilePath, FileMode.Open, FileAccess.Read);
                mlFull = new Bitmap(Image.FromStream(objStream));
                objStream.Close();
            }
            catch { }
            finally
            {
                if (File.Exists(sFilePath))
                {
                    File.Delete(sFilePath);
                }
            }

            return mlFull;
        }
        #endregion

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.btnConfig = new System.Windows.Forms.Button();
            this.btnCapture = new System.Windows.Forms.Button();
            this.btnCaptureFull = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnConfig
            // 
            resources.ApplyResources(this.btnConfig, "btnConfig");
            this.btnConfig.Name = "btnConfig";
            this.btnConfig.UseVisualStyleBackColor = true;
            this.btnConfig.Click += new System.EventHandler(this.btnConfig_Click);
            // 
            // btnCapture
            // 
            resources.ApplyResources(this.btnCapture, "btnCapture");
            this.btnCapture.Name = "btnCapture";
            this.btnCapture.UseVisualStyleBackColor = true;
            this.btnCapture.Click += new System.EventHandler(this.btnCapture_Click);
            // 
            // btnCaptureFull
            // 
            resources.ApplyResources(this.btnCaptureFull, "btnCaptureFull");
            this.btnCaptureFull.Name = "btnCaptureFull";
            this.btnCaptureFull.UseVisualStyleBackColor = true;
            this.btnCaptureFull.Click += new System.EventHandler(this.btnCapture_Click);
            // 
            // FrmMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCaptureFull);
            this.Controls.Add(this.btnCapture);
            this.Controls.Add(this.btnConfig);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMain";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMain_FormClosed);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
