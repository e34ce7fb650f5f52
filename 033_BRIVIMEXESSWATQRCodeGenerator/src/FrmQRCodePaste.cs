namespace BRIVIMEX.ES.SWAT.QRCodeGenerator
{
    using DotNetBarcode;
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Windows.Forms;
    using Message = BRIVIMEX.ES.SWAT.Common.Message;

    /// <summary>
    /// QRコード貼り付け画面。渡された文字列のQRコードを表示し、指定したサイズと位置で図面のシートに貼り付けます。
    /// </summary>
    public class FrmQRCodePaste : Form
    {
        private Button btn_Cancel;
        private Button btn_Paste;
        private Label label1;
        private Label label2;
        private Label label3;
        private PictureBox pic_QRCode;
        /// <summary>
        /// QRコードの画像
        /// </summary>
        private Bitmap qrImage;
        public SolidWorks.Interop.sldworks.SldWorks swApp;
        private TextBox txt_Size;
        private TextBox txt_X;
        private TextBox txt_Y;

        public FrmQRCodePaste(SolidWorks.Interop.sldworks.SldWorks _swApp, string qrText)
        {
            this.swApp = _swApp;
            this.InitializeComponent();
            this.qrImage = new DotNetBarcode().QRCodeImage(qrText, 300);
            this.pic_QRCode.Image = this.qrImage;
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// QRコードの画像を Resources\QR.jpg(アドインのフォルダー)に保存し、スケッチ画像として図面の現在のシートに
        /// 貼り付けて閉じます。サイズ(正の数)と位置(mm)が数値でなければエラーを表示し、画面はそのままです。
        /// </summary>
        private void btn_Paste_Click(object sender, EventArgs e)
        {
            double size;
            double x;
            double y;
            if (!double.TryParse(this.txt_Size.Text, out size) || (size <= 0.0)
                || !double.TryParse(this.txt_X.Text, out x) || !double.TryParse(this.txt_Y.Text, out y))
            {
                Message.ShowErrorMessage("エラー", BRIVIMEX.ES.SWAT.QRCodeGenerator.Properties.Resources.MSG_018);
                return;
            }
            try
            {
                SolidWorks.Interop.sldworks.ModelDoc2 model = (SolidWorks.Interop.sldworks.ModelDoc2)this.swApp.ActiveDoc;
                string picPath = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(FrmQRCodePaste).Assembly.Location), BRIVIMEX.ES.SWAT.QRCodeGenerator.Properties.Resources.QR_PIC));
                Directory.CreateDirectory(Path.GetDirectoryName(picPath));
                this.qrImage.Save(picPath, ImageFormat.Jpeg);
                SolidWorks.Interop.sldworks.SketchPicture picture = model.SketchManager.InsertSketchPicture(picPath);
                if (picture == null)
                {
                    Message.ShowErrorMessage("エラー", BRIVIMEX.ES.SWAT.QRCodeGenerator.Properties.Resources.MSG_020);
                    return;
                }
                // サイズと位置は mm で入力、図面へは m で渡す
                picture.SetSize(size / 1000.0, size / 1000.0, true);
                picture.SetOrigin(x / 1000.0, y / 1000.0);
                Message.ShowOKMessage("貼り付け完了", BRIVIMEX.ES.SWAT.QRCodeGenerator.Properties.Resources.MSG_019);
                base.Close();
            }
            catch (Exception)
            {
                Message.ShowErrorMessage("エラー", BRIVIMEX.ES.SWAT.QRCodeGenerator.Properties.Resources.MSG_020);
            }
        }

        private void InitializeComponent()
        {
            this.pic_QRCode = new PictureBox();
            this.label1 = new Label();
            this.txt_Size = new TextBox();
            this.label2 = new Label();
            this.txt_X = new TextBox();
            this.label3 = new Label();
            this.txt_Y = new TextBox();
            this.btn_Paste = new Button();
            this.btn_Cancel = new Button();
            ((System.ComponentModel.ISupportInitialize)this.pic_QRCode).BeginInit();
            base.SuspendLayout();
            this.pic_QRCode.BorderStyle = BorderStyle.FixedSingle;
            this.pic_QRCode.Location = new Point(12, 12);
            this.pic_QRCode.Name = "pic_QRCode";
            this.pic_QRCode.Size = new Size(220, 220);
            this.pic_QRCode.SizeMode = PictureBoxSizeMode.Zoom;
            this.label1.Location = new Point(12, 245);
            this.label1.Name = "label1";
            this.label1.Size = new Size(80, 20);
            this.label1.Text = "サイズ(mm)";
            this.txt_Size.Location = new Point(100, 242);
            this.txt_Size.Name = "txt_Size";
            this.txt_Size.Size = new Size(80, 20);
            this.txt_Size.Text = "30";
            this.label2.Location = new Point(12, 271);
            this.label2.Name = "label2";
            this.label2.Size = new Size(80, 20);
            this.label2.Text = "X位置(mm)";
            this.txt_X.Location = new Point(100, 268);
            this.txt_X.Name = "txt_X";
            this.txt_X.Size = new Size(80, 20);
            this.txt_X.Text = "0";
            this.label3.Location = new Point(12, 297);
            this.label3.Name = "label3";
            this.label3.Size = new Size(80, 20);
            this.label3.Text = "Y位置(mm)";
            this.txt_Y.Location = new Point(100, 294);
            this.txt_Y.Name = "txt_Y";
            this.txt_Y.Size = new Size(80, 20);
            this.txt_Y.Text = "0";
            this.btn_Paste.Location = new Point(12, 328);
            this.btn_Paste.Name = "btn_Paste";
            this.btn_Paste.Size = new Size(105, 28);
            this.btn_Paste.Text = "貼り付け";
            this.btn_Paste.UseVisualStyleBackColor = true;
            this.btn_Paste.Click += new EventHandler(this.btn_Paste_Click);
            this.btn_Cancel.Location = new Point(127, 328);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new Size(105, 28);
            this.btn_Cancel.Text = "キャンセル";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new EventHandler(this.btn_Cancel_Click);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(244, 368);
            base.Controls.Add(this.pic_QRCode);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.txt_Size);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.txt_X);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.txt_Y);
            base.Controls.Add(this.btn_Paste);
            base.Controls.Add(this.btn_Cancel);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FrmQRCodePaste";
            base.Text = "QRコード貼り付け";
            base.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)this.pic_QRCode).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
