/*
 * Asks for a start row index and four text values for X, Y, Z and fillet, which default to row 2
 * and "B" through "E". The caller sets CoordType and FilletFlg before showing the form. Load
 * copies the stored values into the boxes, relabels them for the coordinate system, and hides the
 * fillet row when FilletFlg is false. OK passes every trimmed text to ClassCheck.CheckInputData
 * and stores them only on success; the read-only properties return whatever is stored when the
 * dialog closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BRIVIMEX.ES.SWAT.Sketch3DPoint
{
    public class FrmStartPositionInput : Form
    {
        #region 画面コンポーネント
        private FrmMain.CoordSystem _coordType;
        /// <summary>
        /// Decides whether the fillet box is shown and whether its text is stored on OK; it is
        /// assigned through FilletFlg before Load.
        /// </summary>
        private bool _filletFlg;
        private IContainer components;
        private TextBox txtZcoord;
        private TextBox txtYcoord;
        private TextBox txtXcoord;
        private TextBox txtStart;
        private Label lblZcoord;
        private Label lblYcoord;
        private Label lblXcoord;
        private Label lblStart;
        private Button btnCancel;
        private Button btnOK;
        private TextBox txtFillet;
        private Label lblFillet;
        #endregion

        #region プロパティ
        /// <summary>   
        /// 配置の開始行
        /// </summary>
        public int StartRowIndex
        {
            get
            {
                return _startRowIndex;
            }
        }
        /// <summary>    
        /// X座標
        /// </summary>
        public string XCoord
        {
            get
            {
                return _xCoord;
            }
        }
        /// <summary>    
        /// Y座標
        /// </summary>
        public string YCoord
        {
            get
            {
                return _yCoord;
            }
        }
        /// <summary>    
        /// Z座標
        /// </summary>
        public string ZCoord
        {
            get
            {
                return _zCoord;
            }
        }
        /// <summary>    
        /// フィレット
        /// </summary>
        public string Fillet
        {
            get
            {
                return _Fillet;
            }
        }
        /// <summary>   
        ///  座標系
        /// </summary>
        public FrmMain.CoordSystem CoordType
        {
            set
            {
                _coordType = value;
            }
        }
        /// <summary>  
        /// フィレットをリンクするかどうか
        /// </summary>
        public bool FilletFlg
        {
            set
            {
                _filletFlg = value;
            }
        }
        #endregion

        #region メンバ変数
        // 座標値
        private int _startRowIndex = -1;
        private string _xCoord = string.Empty;
        private string _yCoord = string.Empty;
        private string _zCoord = string.Empty;
        private string _Fillet = string.Empty;
        #endregion

        #region 定数
        /// <summary>
        /// Suffix appended to each coordinate label in Load.
        /// </summary>
        private readonly string LBL_SUFFIX_RETU = Properties.Resources.LBL_SUFFIX_RETU;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 開始行指定画面を初期化します
        /// </summary>
        public FrmStartPositionInput()
        {
            InitializeComponent();

            // These defaults fill the boxes on load and are what the properties return if the
            // dialog is cancelled, because Cancel leaves them unchanged.
            _startRowIndex = 2;

            _xCoord = "B";
            _yCoord = "C";
            _zCoord = "D";
            _Fillet = "E";
        }
        #endregion

        #region 画面イベント
        /// <summary>
        /// 開始行指定画面をロードする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmStartPositionInput_Load(object sender, EventArgs e)
        {
            txtStart.Text = _startRowIndex.ToString();
            txtXcoord.Text = _xCoord;
            txtYcoord.Text = _yCoord;
            txtZcoord.Text = _zCoord;
            // Without fillet linking, the fillet value is emptied, so Fillet returns an empty
            // string whichever button closes the dialog.
            if (!_filletFlg)
            {
                _Fillet = string.Empty;
            }
            txtFillet.Text = _Fillet;

            // Keeps the dialog above other windows.
            this.TopMost = true;

            if (_coordType.Equals(FrmMain.CoordSystem.Rect))
            {
                lblXcoord.Text = FrmMain.RECT_X_NAME + LBL_SUFFIX_RETU;
                lblYcoord.Text = FrmMain.RECT_Y_NAME + LBL_SUFFIX_RETU;
                lblZcoord.Text = FrmMain.RECT_Z_NAME + LBL_SUFFIX_RETU;
            }
            else
            {
                lblXcoord.Text = FrmMain.POLAR_X_NAME + LBL_SUFFIX_RETU;
                lblYcoord.Text = FrmMain.POLAR_Y_NAME + LBL_SUFFIX_RETU;
                lblZcoord.Text = FrmMain.POLAR_Z_NAME + LBL_SUFFIX_RETU;
            }

            if (_filletFlg)
            {
                lblFillet.Visible = true;
                txtFillet.Visible = true;
            }
            else
            {
                lblFillet.Visible = false;
                txtFillet.Visible = false;
                // Shrinks the form by 25 pixels to close the space left by the hidden fillet row.
                this.Height -= 25;
            }
        }

        /// <summary>
        /// テキストボックスがフォーカスを取得するとき、テキストボックス全体を選択する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBox_GetFocused(object sender, EventArgs e)
        {
            // Selecting all the text on click or double-click lets typing replace the old value;
            // any exception is swallowed.
            try
            {
                ((TextBox)sender).SelectAll();
            }
            catch
            {

            }
        }

        /// <summary>
        /// キャンセルボタンを押して、開始位置指定画面を閉じる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// ＯＫボタンを押して、開始位置指定画面を閉じる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The fillet text and the flag go to CheckInputData together, so the hidden, empty
            // fillet box is still passed when no fillet is linked.
            if (ClassCheck.CheckInputData(txtStart.Text.Trim(), txtXcoord.Text.Trim(), txtYcoord.Text.Trim(), txtZcoord.Text.Trim(), txtFillet.Text.Trim(), _filletFlg))
            {
                // int.Parse runs only after CheckInputData has accepted the start text. On
                // rejection nothing is stored, and None keeps the dialog open.
                _startRowIndex = int.Parse(txtStart.Text.Trim());

                _xCoord = txtXcoord.Text.Trim();
                _yCoord = txtYcoord.Text.Trim();
                _zCoord = txtZcoord.Text.Trim();
                if (_filletFlg)
                {
                    _Fillet = txtFillet.Text.Trim();
                }

                this.DialogResult = DialogResult.OK;
            }
            else
            {
                this.DialogResult = DialogResult.None;
            }
        }
        #endregion

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// Disposes the designer-created components along with the form.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmStartPositionInput));
            this.txtZcoord = new System.Windows.Forms.TextBox();
            this.txtYcoord = new System.Windows.Forms.TextBox();
            this.txtXcoord = new System.Windows.Forms.TextBox();
            this.txtStart = new System.Windows.Forms.TextBox();
            this.lblZcoord = new System.Windows.Forms.Label();
            this.lblYcoord = new System.Windows.Forms.Label();
            this.lblXcoord = new System.Windows.Forms.Label();
            this.lblStart = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.txtFillet = new System.Windows.Forms.TextBox();
            this.lblFillet = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtZcoord
            // 
            resources.ApplyResources(this.txtZcoord, "txtZcoord");
            this.txtZcoord.Name = "txtZcoord";
            this.txtZcoord.Click += new System.EventHandler(this.txtBox_GetFocused);
            this.txtZcoord.DoubleClick += new System.EventHandler(this.txtBox_GetFocused);
            // 
            // txtYcoord
            // 
            resources.ApplyResources(this.txtYcoord, "txtYcoord");
            this.txtYcoord.Name = "txtYcoord";
            this.txtYcoord.Click += new System.EventHandler(this.txtBox_GetFocused);
            this.txtYcoord.DoubleClick += new System.EventHandler(this.txtBox_GetFocused);
            // 
            // txtXcoord
            // 
            resources.ApplyResources(this.txtXcoord, "txtXcoord");
            this.txtXcoord.Name = "txtXcoord";
            this.txtXcoord.Click += new System.EventHandler(this.txtBox_GetFocused);
            this.txtXcoord.DoubleClick += new System.EventHandler(this.txtBox_GetFocused);
            // 
            // txtStart
            // 
            resources.ApplyResources(this.txtStart, "txtStart");
            this.txtStart.Name = "txtStart";
            this.txtStart.Click += new System.EventHandler(this.txtBox_GetFocused);
            this.txtStart.DoubleClick += new System.EventHandler(this.txtBox_GetFocused);
            // 
            // lblZcoord
            // 
            resources.ApplyResources(this.lblZcoord, "lblZcoord");
            this.lblZcoord.Name = "lblZcoord";
            // 
            // lblYcoord
            // 
            resources.ApplyResources(this.lblYcoord, "lblYcoord");
            this.lblYcoord.Name = "lblYcoord";
            // 
            // lblXcoord
            // 
            resources.ApplyResources(this.lblXcoord, "lblXcoord");
            this.lblXcoord.Name = "lblXcoord";
            // 
            // lblStart
            // 
            resources.ApplyResources(this.lblStart, "lblStart");
            this.lblStart.Name = "lblStart";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtFillet
            // 
            resources.ApplyResources(this.txtFillet, "txtFillet");
            this.txtFillet.Name = "txtFillet";
            this.txtFillet.Click += new System.EventHandler(this.txtBox_GetFocused);
            this.txtFillet.DoubleClick += new System.EventHandler(this.txtBox_GetFocused);
            // 
            // lblFillet
            // 
            resources.ApplyResources(this.lblFillet, "lblFillet");
            this.lblFillet.Name = "lblFillet";
            // 
            // FrmStartPositionInput
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtFillet);
            this.Controls.Add(this.lblFillet);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.txtZcoord);
            this.Controls.Add(this.txtYcoord);
            this.Controls.Add(this.txtXcoord);
            this.Controls.Add(this.txtStart);
            this.Controls.Add(this.lblZcoord);
            this.Controls.Add(this.lblYcoord);
            this.Controls.Add(this.lblXcoord);
            this.Controls.Add(this.lblStart);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmStartPositionInput";
            this.Load += new System.EventHandler(this.FrmStartPositionInput_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
