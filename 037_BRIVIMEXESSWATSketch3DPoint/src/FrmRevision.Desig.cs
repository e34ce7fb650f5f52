/*
 * Collects one 3D point as three numbers in a modal dialog, in rectangular or polar form as chosen
 * by the caller through CoordType. Load resets the three boxes to "0" and relabels them for that
 * system. OK asks ClassCheck.unit for the SolidWorks length unit and passes it to
 * CheckRevisionValue, which validates the boxes and writes the resulting strings into _xCoord,
 * _yCoord and _zCoord. The XCoord, YCoord and ZCoord getters parse those strings, so they are
 * meant to be read after ShowDialog returns. A failed check sets DialogResult to None, which keeps
 * the dialog open for correction.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BRIVIMEX.ES.SWAT.Sketch3DPoint
{
    public class FrmRevision : Form
    {
        #region フィールド
        /// <summary>
        /// SolidWorks application handle, used here only to query its length unit when OK is
        /// pressed.
        /// </summary>
        private SolidWorks.Interop.sldworks.SldWorks _swApp;
        /// <summary>
        /// Selects the labels, the IME mode and the validation branch; it must be set through
        /// CoordType before the form loads, because Load reads it.
        /// </summary>
        private FrmMain.CoordSystem _coordType;
        private IContainer components;
        private TextBox txtZcoord;
        private TextBox txtYcoord;
        private TextBox txtXcoord;
        private Label lblZcoord;
        private Label lblYcoord;
        private Label lblXcoord;
        private Button btnOK;
        private Button btnCancel;
        private GroupBox groupBox1;
        #endregion

        #region プロパティ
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
        #endregion

        #region 変数
        //X,Y,Z座標値
        private string _xCoord = string.Empty;
        private string _yCoord = string.Empty;
        private string _zCoord = string.Empty;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary> 
        /// <param name="swApp"></param>
        public FrmRevision(SolidWorks.Interop.sldworks.SldWorks swApp)
        {
            InitializeComponent();
            _swApp = swApp;
        }
        #endregion

        #region XYZ座標値プロパティ
        /// <summary>
        /// An empty stored value is replaced by "0" before parsing, so the getter yields 0 before
        /// OK or after Cancel. double.Parse uses the current culture, which matches the ToString
        /// calls in CheckRevisionValue that write converted values.
        /// </summary>
        public double XCoord
        {
            get
            {
                if (string.IsNullOrEmpty(_xCoord))
                {
                    _xCoord = "0";
                }
                return double.Parse(_xCoord);
            }
        }
        public double YCoord
        {
            get
            {
                if (string.IsNullOrEmpty(_yCoord))
                {
                    _yCoord = "0";
                }
                return double.Parse(_yCoord);
            }
        }
        public double ZCoord
        {
            get
            {
                if (string.IsNullOrEmpty(_zCoord))
                {
                    _zCoord = "0";
                }
                return double.Parse(_zCoord);
            }
        }
        #endregion

        #region イベント
        /// <summary>
        /// ロードイベント(フォームが初めて開いた時)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmRevision_Load(object sender, EventArgs e)
        {
            // Each box starts at "0" on load, so a box the user never edits passes through as zero
            // rather than as empty.
            txtXcoord.Text = "0";
            txtYcoord.Text = "0";
            txtZcoord.Text = "0";

            // Keeps the dialog above other windows.
            this.TopMost = true;

            if (_coordType.Equals(FrmMain.CoordSystem.Rect))
            {
                #region ラベル設定
                lblXcoord.Text = FrmMain.RECT_X_NAME;
                lblYcoord.Text = FrmMain.RECT_Y_NAME;
                lblZcoord.Text = FrmMain.RECT_Z_NAME;
                #endregion

                #region IME_OFF
                // Disable stops the user from switching the IME on in these boxes. The polar
                // branch uses Off, which only starts the boxes with the IME off.
                txtXcoord.ImeMode = System.Windows.Forms.ImeMode.Disable;
                txtYcoord.ImeMode = System.Windows.Forms.ImeMode.Disable;
                txtZcoord.ImeMode = System.Windows.Forms.ImeMode.Disable;
                #endregion
            }
            else
            {
                #region ラベル設定
                lblXcoord.Text = FrmMain.POLAR_X_NAME;
                lblYcoord.Text = FrmMain.POLAR_Y_NAME;
                lblZcoord.Text = FrmMain.POLAR_Z_NAME;
                #endregion

                #region IME_OFF
                txtXcoord.ImeMode = System.Windows.Forms.ImeMode.Off;
                txtYcoord.ImeMode = System.Windows.Forms.ImeMode.Off;
                txtZcoord.ImeMode = System.Windows.Forms.ImeMode.Off;
                #endregion
            }
        }
        /// <summary>
        /// ニーズ回数指定画面にてキャンセルボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Clearing the stored texts makes all three getters return 0 after a cancel.
            _xCoord = string.Empty;
            _yCoord = string.Empty;
            _zCoord = string.Empty;

            // The designer also gives btnCancel DialogResult.Cancel, so the modal dialog closes
            // the same way either way.
            this.DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// ニーズ回数指定画面にてＯＫボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Overwritten through the out parameter of ClassCheck.unit; the unit code goes to the
            // limit checks and to the polar X check.
            int linearUnitType = 0;

            //SolidWorks の長さ単位系の取得処理
            ClassCheck.unit(_swApp, out linearUnitType);

            //ニーズ回数指定画面入力値チェック
            if (!CheckRevisionValue(linearUnitType))
            {
                // None keeps a modal dialog open after the click, so the user can correct the box
                // that CheckRevisionValue focused.
                this.DialogResult = DialogResult.None;
                return;
            }

            this.DialogResult = DialogResult.OK;
        }
        #endregion

        #region  入力値チェック
        /// <summary>
        /// ニーズ回数指定画面入力値チェック
        /// </summary>                    
        /// <param name="linearUnitType">単位系</param>
        private bool CheckRevisionValue(int linearUnitType)
        {
            string tmpErr = string.Empty;
            double ret = 0;

            // The rectangular branch checks X, then Y, then Z and stops at the first failure with
            // focus on that box. An empty box gets its own warning (MSG_051, MSG_052 or MSG_053).
            // A non-empty box that fails CheckCellValue or CheckRevisionLimit returns false with
            // no message from this method.
            if (_coordType.Equals(FrmMain.CoordSystem.Rect)) //直角座標系
            {
                #region  X座標
                // The trimmed text is stored before it is checked, so _xCoord holds whatever was
                // typed even when validation fails.
                _xCoord = txtXcoord.Text.Trim();
                if (!string.IsNullOrEmpty(_xCoord))
                {
                    if (!ClassCheck.CheckCellValue(_xCoord)                             //半角数値チェック
                        || !ClassCheck.CheckRevisionLimit(linearUnitType, _xCoord))     //ニーズ回数制限チェック
                    {
                        txtXcoord.Focus();
                        return false;
                    }
                }
                else
                {
                    Common.Message.ShowWarningMessage("SWAT", Properties.Resources.MSG_051);
                    txtXcoord.Focus();
                    return false;
                }
                #endregion
                #region Y座標
                _yCoord = txtYcoord.Text.Trim();
                if (!string.IsNullOrEmpty(_yCoord))
                {
                    if (!ClassCheck.CheckCellValue(_yCoord)                             //半角数値チェック
                        || !ClassCheck.CheckRevisionLimit(linearUnitType, _yCoord))     //ニーズ回数制限チェック
                    {
                        txtYcoord.Focus();
                        return false;
                    }
                }
                else
                {
                    Common.Message.ShowWarningMessage("SWAT", Properties.Resources.MSG_052);
                    txtYcoord.Focus();
                    return false;
                }
                #endregion
                #region Z座標
                _zCoord = txtZcoord.Text.Trim();
                if (!string.IsNullOrEmpty(_zCoord))
                {
                    if (!ClassCheck.CheckCellValue(_zCoord)                             //半角数値チェック
                        || !ClassCheck.CheckRevisionLimit(linearUnitType, _zCoord))     //ニーズ回数制限チェック
                    {
                        txtZcoord.Focus();
                        return false;
                    }
                }
                else
                {
                    Common.Message.ShowWarningMessage("SWAT", Properties.Resources.MSG_053);
                    txtZcoord.Focus();
                    return false;
                }
                #endregion
            }
            else　//極座標系
            {
                // In the polar branch, all three texts are stored first, and then
                // CheckInputCoordMinus gives each one a sign flag.
                _xCoord = txtXcoord.Text.Trim();
                _yCoord = txtYcoord.Text.Trim();
                _zCoord = txtZcoord.Text.Trim();

                bool plusX = false;
                bool plusY = false;
                bool plusZ = false;

                plusX = ClassCheck.CheckInputCoordMinus(_xCoord);
                plusY = ClassCheck.CheckInputCoordMinus(_yCoord);
                plusZ = ClassCheck.CheckInputCoordMinus(_zCoord);

                // When a flag is set, the first character is dropped so the checks see an unsigned
                // value. The sign is restored after conversion by multiplying by -1. For example,
                // if the flag is true for "-45", the text "45" is checked and "-45" is stored.
                if (plusX)
                {
                    _xCoord = _xCoord.Substring(1);
                }
                if (plusY)
                {
                    _yCoord = _yCoord.Substring(1);
                }
                if (plusZ)
                {
                    _zCoord = _zCoord.Substring(1);
                }

                #region  入力チェック

                #region X
                // X is always checked with AngleRev, whatever the polar variant. It keeps its
                // typed text unless the sign flag forces a parse and a negation.
                if (!ClassCheck.CheckInputCoordPolarX(_xCoord, linearUnitType, ClassCheck.CheckType.AngleRev, ref tmpErr))
                {
                    txtXcoord.Focus();
                    return false;
                }
                #endregion

                if (plusX)
                {
                    // The TryParse result is not checked; if the text does not parse, ret stays 0
                    // before it is negated.
                    double.TryParse(_xCoord, out ret);

                    ret = ret * -1;

                    _xCoord = ret.ToString();
                }

                ClassCheck.CheckType checkType = new ClassCheck.CheckType();
                // PolarAngle checks Y and Z as angles; any other non-rectangular system checks
                // them as radians.
                if (_coordType.Equals(FrmMain.CoordSystem.PolarAngle))
                {
                    checkType = ClassCheck.CheckType.AngleRev;
                }
                else
                {
                    checkType = ClassCheck.CheckType.RadianRev;
                }

                #region Y
                if (!ClassCheck.CheckInputCoordPolarY(_yCoord, checkType, ref tmpErr))
                {
                    txtYcoord.Focus();
                    return false;
                }
                // PolarXYToNum turns the validated Y text into a number. If the conversion fails,
                // the box gets focus and the input is rejected.
                if (!FrmMain.PolarXYToNum(_yCoord, out ret))
                {
                    txtYcoord.Focus();
                    return false;
                }
                if (plusY)
                {
                    ret = ret * -1;
                }

                // The converted value is stored, not the typed text, so YCoord later parses this
                // string.
                _yCoord = ret.ToString();

                #endregion

                #region Z
                if (!ClassCheck.CheckInputCoordPolarZ(_zCoord, checkType, ref tmpErr))
                {
                    txtZcoord.Focus();
                    return false;
                }
                if (!FrmMain.PolarXYToNum(_zCoord, out ret))
                {
                    txtZcoord.Focus();
                    return false;
                }
                if (plusZ)
                {
                    ret = ret * -1;
                }

                _zCoord = ret.ToString();
                #endregion
                #endregion
            }
            // Reached only when every box in the active branch has passed.
            return true;
        }
        #endregion

        #region 画面構造をデザイン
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

        /// <summary>
        /// 「ニーズ回数指定」の画面構造をデザインします
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRevision));
            this.txtZcoord = new System.Windows.Forms.TextBox();
            this.txtYcoord = new System.Windows.Forms.TextBox();
            this.txtXcoord = new System.Windows.Forms.TextBox();
            this.lblZcoord = new System.Windows.Forms.Label();
            this.lblYcoord = new System.Windows.Forms.Label();
            this.lblXcoord = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtZcoord
            // 
            resources.ApplyResources(this.txtZcoord, "txtZcoord");
            this.txtZcoord.Name = "txtZcoord";
            // 
            // txtYcoord
            // 
            resources.ApplyResources(this.txtYcoord, "txtYcoord");
            this.txtYcoord.Name = "txtYcoord";
            // 
            // txtXcoord
            // 
            resources.ApplyResources(this.txtXcoord, "txtXcoord");
            this.txtXcoord.Name = "txtXcoord";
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
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.lblXcoord);
            this.groupBox1.Controls.Add(this.lblYcoord);
            this.groupBox1.Controls.Add(this.lblZcoord);
            this.groupBox1.Controls.Add(this.txtZcoord);
            this.groupBox1.Controls.Add(this.txtXcoord);
            this.groupBox1.Controls.Add(this.txtYcoord);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // FrmRevision
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmRevision";
            this.Load += new System.EventHandler(this.FrmRevision_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
