using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BRIVIMEX.ES.SWAT.LineAttributeConvert
{
    /// <summary>
    /// フォーカスで枠線が表示されないボタンコントロール
    /// </summary>
    public class LineSetButton : Button
    {
        /// <summary>
        /// コントロール初期化
        /// </summary>
        public LineSetButton()
        {
            // Both constructors must call InitializeComponent, because that is where the Paint
            // handler is attached.
            InitializeComponent();
        }
        /// <summary>
        /// コントロール初期化
        /// </summary>
        /// <param name="container"></param>
        public LineSetButton(IContainer container)
        {
            // Adding the button to the container means it is disposed together with that
            // container.
            container.Add(this);

            InitializeComponent();
        }
        /// <summary>
        /// フォーカスの枠線非表示
        /// </summary>
        protected override bool ShowFocusCues
        {
            // Returning false keeps Windows Forms from drawing the dotted focus rectangle, even
            // when focus arrives by keyboard.
            get { return false; }
        }
        /// <summary>
        /// 描画ハンドのきれいにするため　　枠はいらない
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LineSetButton_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, new Rectangle(Left, Top, Width, Height), Color.Transparent, ButtonBorderStyle.None);
        }
        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // LineSetButton
            // 
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.LineSetButton_Paint);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
