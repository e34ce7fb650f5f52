/*
 * Shows a settings dialog that edits the static capture settings kept on CaptureImage. On Load,
 * InitScreen fills the combo boxes with fixed choices. LoadSetting then copies the current
 * CaptureImage values into the controls. Choosing a file type rebuilds the save-type list and
 * switches the transparency and colour controls on or off. The BgColor field carries the chosen
 * colour between the colour dialog, the clear button and saving. OK runs SaveSetting, which checks
 * the prefix, writes every value back to CaptureImage and calls SaveEnv; Cancel closes without
 * writing anything.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BRIVIMEX.ES.SWAT.CaptureImage.Properties;

namespace BRIVIMEX.ES.SWAT.CaptureImage
{
    public class FrmConfig : Form
    {
        #region コンボボックスアイテム
        /// <summary>
        /// One combo box entry: ToString supplies the shown text, and each item sets just the enum
        /// field its list uses. Because it is a struct, setting SelectedItem to a copy still finds
        /// the stored item: ComboBox matches items with Equals, which compares the struct's fields.
        /// </summary>
        private struct sctComboboxItem
        {
            public CaptureImage.enmFileType FileType;
            public CaptureImage.enmSaveTypeJPG SaveTypeJPG;
            public CaptureImage.enmTimer TimerSpan;
            private string Name;

            /// <summary>
            /// The fields this constructor does not set are filled with defaults (NONE, QUALITY,
            /// NONE); callers then set the one that matters with an object initializer.
            /// </summary>
            public sctComboboxItem(string nm)
            {
                Name = nm;
                FileType = CaptureImage.enmFileType.NONE;
                SaveTypeJPG = CaptureImage.enmSaveTypeJPG.QUALITY;
                TimerSpan = CaptureImage.enmTimer.NONE;
            }

            public override string ToString()
            {
                return Name;
            }
        }
        #endregion
        #region コントロール
        private IContainer components = null;
        private GroupBox groupBox1;
        private Label label4;
        private TextBox txtPrefix;
        private Label label3;
        private Label label2;
        private Button btnPathRef;
        private TextBox txtPath;
        private Label label1;
        private GroupBox groupBox2;
        private CheckBox cbxPreview;
        private ComboBox cmbTimerSpan;
        private Label label8;
        private GroupBox groupBox3;
        private Button btnColorRef;
        private Label label7;
        private CheckBox cbxTransparent;
        private ComboBox cmbSaveType;
        private ComboBox cmbFileType;
        private Label label6;
        private Label label5;
        private Button btnCancel;
        private Button btnOK;
        private ColorDialog cdlMain;
        private FolderBrowserDialog fbdTarget;
        private Button btnClear;
        private Panel pnlBgc;
        #endregion
        #region フィールド
        /// <summary>
        /// Color.Empty means no colour is chosen, and the preview panel then shows
        /// SystemColors.Control.
        /// </summary>
        private Color BgColor = Color.Empty;
        #endregion
        #region コンストラクタ
        public FrmConfig()
        {
            InitializeComponent();
        }
        #endregion
        #region イベント
        private void FrmConfig_Load(object sender, EventArgs e)
        {
            // Order matters: the items must exist before LoadSetting can select the stored ones.
            InitScreen();
            LoadSetting();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // When validation fails the form stays open so the user can correct the input.
            if (SaveSetting())
            {
                Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnColorRef_Click(object sender, EventArgs e)
        {
            // 前回の設定色
            cdlMain.Color = BgColor;
            // ダイアログ実行
            if (cdlMain.ShowDialog(this) == DialogResult.OK)
            {
                // 背景色更新
                BgColor = cdlMain.Color;
            }
            // 空ならコントロール
            if (BgColor == Color.Empty)
            {
                pnlBgc.BackColor = SystemColors.Control;
                return;
            }
            // 画像保存色
            pnlBgc.BackColor = BgColor;
        }

        private void btnPathRef_Click(object sender, EventArgs e)
        {
            // The folder dialog starts at whatever path is typed, so an edited path is kept as the
            // starting point.
            fbdTarget.SelectedPath = txtPath.Text;
            fbdTarget.ShowNewFolderButton = true;
            fbdTarget.Description = Resources.MSG_003;
            if (fbdTarget.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            txtPath.Text = fbdTarget.SelectedPath;
        }

        private void cmbFileType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 未選択なら抜ける
            if (cmbFileType.SelectedIndex.Equals(-1))
            {
                return;
            }
            // ファイル形式（設定前提となっているGIFは除外）
            switch (((sctComboboxItem)cmbFileType.SelectedItem).FileType)
            {
                // PNG
                case CaptureImage.enmFileType.PNG:
                    // 未使用
                    cmbSaveType.Items.Clear();
                    // PNG has no save options, so a single "-" placeholder fills the list.
                    cmbSaveType.Items.Add("-");
                    cmbSaveType.SelectedIndex = 0;
                    // 背景透明化設定
                    cbxTransparent.Enabled = true;
                    // Reads the stored CaptureImage.Transparent, not the checkbox, so switching to
                    // JPG and back to PNG restores the saved setting. Setting Checked also raises
                    // cbxTransparent_CheckedChanged.
                    cbxTransparent.Checked = CaptureImage.Transparent;
                    // With PNG, a transparent background turns off the colour buttons.
                    btnColorRef.Enabled = !cbxTransparent.Checked;
                    btnClear.Enabled = btnColorRef.Enabled;
                    break;
                // JPG
                case CaptureImage.enmFileType.JPG:
                    // クオリティ設定
                    cmbSaveType.Items.Clear();
                    cmbSaveType.Items.Add(new sctComboboxItem(Resources.CMB_001)
                    {
                        SaveTypeJPG = CaptureImage.enmSaveTypeJPG.QUALITY
                    });
                    cmbSaveType.Items.Add(new sctComboboxItem(Resources.CMB_002)
                    {
                        SaveTypeJPG = CaptureImage.enmSaveTypeJPG.NORMAL
                    });
                    cmbSaveType.Items.Add(new sctComboboxItem(Resources.CMB_003)
                    {
                        SaveTypeJPG = CaptureImage.enmSaveTypeJPG.COMPRESSION
                    });
                    // 背景透明化なし
                    cbxTransparent.Enabled = false;
                    cbxTransparent.Checked = false;
                    // 画像保存色
                    btnColorRef.Enabled = true;
                    btnClear.Enabled = btnColorRef.Enabled;
                    // クオリティNULL
                    cmbSaveType.SelectedIndex = -1;
                    // Selects the stored JPG option; if no item matches, the list stays without a
                    // selection.
                    foreach (sctComboboxItem jpg in cmbSaveType.Items)
                    {
                        if (jpg.SaveTypeJPG.Equals(CaptureImage.SaveTypeJPG))
                        {
                            cmbSaveType.SelectedItem = jpg;
                            break;
                        }
                    }
                    break;
                // BMP
                case CaptureImage.enmFileType.BMP:
                    // 未使用
                    cmbSaveType.Items.Clear();
                    // BMP, like PNG, uses the placeholder, but transparency is forced off as it is
                    // for JPG.
                    cmbSaveType.Items.Add("-");
                    cmbSaveType.SelectedIndex = 0;
                    // 背景透明化なし
                    cbxTransparent.Enabled = false;
                    cbxTransparent.Checked = false;
                    // 画像保存色
                    btnColorRef.Enabled = true;
                    btnClear.Enabled = btnColorRef.Enabled;
                    break;
            }
        }

        private void cbxTransparent_CheckedChanged(object sender, EventArgs e)
        {
            // Checking only resets the panel preview. BgColor is kept and is still saved as
            // TransColor.
            if(cbxTransparent.Checked)
            {
                pnlBgc.BackColor = SystemColors.Control;
            }
            // Null while LoadSetting sets the checkbox before it selects a file type; the button
            // states are set later by the file-type handler.
            if (cmbFileType.SelectedItem == null)
            {
                return;
            }
            // ファイル形式でPNGの場合のみ
            if (((sctComboboxItem)cmbFileType.SelectedItem).FileType == CaptureImage.enmFileType.PNG)
            {
                btnColorRef.Enabled = !cbxTransparent.Checked;
                btnClear.Enabled = btnColorRef.Enabled;
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Clearing returns to the no-colour state, so the panel always falls back to the
            // control colour.
            BgColor = Color.Empty;
            // 空ならコントロール
            if (BgColor == Color.Empty)
            {
                pnlBgc.BackColor = SystemColors.Control;
                return;
            }
            // 画像保存色
            pnlBgc.BackColor = BgColor;
        }
        #endregion
        #region プライベートメソッド
        /// <summary>
        /// 保存
        /// </summary>
        /// <returns></returns>
        private bool SaveSetting()
        {
            // チェック
            if (Regex.IsMatch(txtPrefix.Text, @"(\\|/|:|\*|\?|""|<|>|\|)"))
            {
                CaptureImage.ShowWarn(this, Resources.MSG_001);
                return false;
            }
            // The path is only trimmed and is not checked for existence here.
            CaptureImage.SavePath = txtPath.Text.Trim();
            CaptureImage.FilePrefix = txtPrefix.Text.Trim();
            // 背景透明化
            CaptureImage.Transparent = cbxTransparent.Checked;
            // 透明色・保存色
            CaptureImage.TransColor = BgColor;
            // プレビュー
            CaptureImage.Preview = cbxPreview.Checked;
            // ファイル形式
            if (cmbFileType.SelectedItem != null)
            {
                // With no file type selected, the previous CaptureImage.FileType stays as it was.
                CaptureImage.FileType =
                    ((sctComboboxItem)cmbFileType.SelectedItem).FileType;
            }
            // ファイル形式種類(JPGの場合のみ)
            if (CaptureImage.FileType == CaptureImage.enmFileType.JPG)
            {
                // The JPG option is read only when the effective type is JPG; for PNG or BMP the
                // "-" placeholder is never cast.
                CaptureImage.SaveTypeJPG = 
                    ((sctComboboxItem)cmbSaveType.SelectedItem).SaveTypeJPG;
            }
            // タイマー
            if (cmbTimerSpan.SelectedItem != null)
            {
                // With no timer selected, the previous TimerSpan stays as it was.
                CaptureImage.TimerSpan =
                    ((sctComboboxItem)cmbTimerSpan.SelectedItem).TimerSpan;
            }
            // 保存
            CaptureImage.SaveEnv();
            // Reached only after SaveEnv has run, and tells btnOK_Click to close the dialog.
            return true;
        }

        /// <summary>
        /// 設定の読込
        /// </summary>
        private void LoadSetting()
        {
            // Copies the static settings into the controls; nothing is written back until
            // SaveSetting runs.
            txtPath.Text = CaptureImage.SavePath;
            txtPrefix.Text = CaptureImage.FilePrefix;
            cbxTransparent.Checked = CaptureImage.Transparent;
            BgColor = CaptureImage.TransColor;
            // 空ならコントロール
            if (BgColor == Color.Empty)
            {
                // Same empty-colour rule as the colour buttons: no stored colour shows the control
                // colour.
                pnlBgc.BackColor = SystemColors.Control;
            }
            else
            {
                // 画像保存色
                pnlBgc.BackColor = BgColor;
            }
            cbxPreview.Checked = CaptureImage.Preview;

            // ファイル形式
            foreach (sctComboboxItem fileType in cmbFileType.Items)
            {
                // Selecting the match raises cmbFileType_SelectedIndexChanged, which builds the
                // save-type list for that type. A stored type with no item here leaves both lists
                // empty.
                if (fileType.FileType.Equals(CaptureImage.FileType))
                {
                    cmbFileType.SelectedItem = fileType;
                    break;
                }
            }
            // タイマー
            foreach (sctComboboxItem timer in cmbTimerSpan.Items)
            {
                // A stored TimerSpan with no matching item leaves the timer list unselected.
                if (timer.TimerSpan.Equals(CaptureImage.TimerSpan))
                {
                    cmbTimerSpan.SelectedItem = timer;
                    break;
                }
            }
        }

        /// <summary>
        /// 初期画面情報の設定
        /// </summary>
        private void InitScreen()
        {
            // Layout is suspended while the lists are rebuilt, and the finally block resumes it
            // even if adding items throws.
            cmbFileType.SuspendLayout();
            cmbSaveType.SuspendLayout();
            cmbTimerSpan.SuspendLayout();
            try
            {
                // ファイル形式
                cmbFileType.Items.Clear();
                cmbFileType.Items.Add(new sctComboboxItem(Resources.CMB_004)
                {
                    FileType = CaptureImage.enmFileType.PNG
                });
                cmbFileType.Items.Add(new sctComboboxItem(Resources.CMB_005)
                {
                    FileType = CaptureImage.enmFileType.JPG
                });
                cmbFileType.Items.Add(new sctComboboxItem(Resources.CMB_006)
                {
                    FileType = CaptureImage.enmFileType.BMP
                });
                // The lists start without a selection, so LoadSetting alone decides what is shown.
                cmbFileType.SelectedIndex = -1;
                // 保存形式
                cmbSaveType.Items.Clear();
                cmbSaveType.SelectedIndex = -1;
                // タイマー
                cmbTimerSpan.Items.Clear();
                // The four timer entries map to the enmTimer values NONE, THREE, SIX and NINE,
                // with display text from resources.
                cmbTimerSpan.Items.Add(new sctComboboxItem(Resources.CMB_007)
                {
                    TimerSpan = CaptureImage.enmTimer.NONE
                });
                cmbTimerSpan.Items.Add(new sctComboboxItem(Resources.CMB_008)
                {
                    TimerSpan = CaptureImage.enmTimer.THREE
                });
                cmbTimerSpan.Items.Add(new sctComboboxItem(Resources.CMB_009)
                {
                    TimerSpan = CaptureImage.enmTimer.SIX
                });
                cmbTimerSpan.Items.Add(new sctComboboxItem(Resources.CMB_010)
                {
                    TimerSpan = CaptureImage.enmTimer.NINE
                });
                cmbTimerSpan.SelectedIndex = -1;
            }
            finally
            {
                cmbFileType.ResumeLayout();
                cmbSaveType.ResumeLayout();
                cmbTimerSpan.ResumeLayout();
            }
        }

        #endregion

        private void pnlBgc_Paint(object sender, PaintEventArgs e)
        {

        }

        #region デザイナ
        /// <summary>
        /// Releases the designer component container only on explicit disposal, then lets Form free
        /// its own resources.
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
        /// Builds the controls, applies their text, position and size from the form's resources,
        /// and wires the handlers. cmbSaveType, cmbTimerSpan and cbxPreview get no handlers; their
        /// values are only read in SaveSetting.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmConfig));
            this.groupBox1 = new GroupBox();
            this.label4 = new Label();
            this.txtPrefix = new TextBox();
            this.label3 = new Label();
            this.label2 = new Label();
            this.btnPathRef = new Button();
            this.txtPath = new TextBox();
            this.label1 = new Label();
            this.groupBox2 = new GroupBox();
            this.cmbSaveType = new ComboBox();
            this.cmbFileType = new ComboBox();
            this.label6 = new Label();
            this.label5 = new Label();
            this.groupBox3 = new GroupBox();
            this.btnClear = new Button();
            this.pnlBgc = new Panel();
            this.btnColorRef = new Button();
            this.label7 = new Label();
            this.cbxTransparent = new CheckBox();
            this.label8 = new Label();
            this.cmbTimerSpan = new ComboBox();
            this.cbxPreview = new CheckBox();
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.cdlMain = new ColorDialog();
            this.fbdTarget = new FolderBrowserDialog();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtPrefix);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.btnPathRef);
            this.groupBox1.Controls.Add(this.txtPath);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // txtPrefix
            // 
            resources.ApplyResources(this.txtPrefix, "txtPrefix");
            this.txtPrefix.Name = "txtPrefix";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // btnPathRef
            // 
            resources.ApplyResources(this.btnPathRef, "btnPathRef");
            this.btnPathRef.Name = "btnPathRef";
            this.btnPathRef.UseVisualStyleBackColor = true;
            this.btnPathRef.Click += new EventHandler(this.btnPathRef_Click);
            // 
            // txtPath
            // 
            resources.ApplyResources(this.txtPath, "txtPath");
            this.txtPath.Name = "txtPath";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.cmbSaveType);
            this.groupBox2.Controls.Add(this.cmbFileType);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // cmbSaveType
            // 
            resources.ApplyResources(this.cmbSaveType, "cmbSaveType");
            this.cmbSaveType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSaveType.FormattingEnabled = true;
            this.cmbSaveType.Name = "cmbSaveType";
            // 
            // cmbFileType
            // 
            resources.ApplyResources(this.cmbFileType, "cmbFileType");
            this.cmbFileType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbFileType.FormattingEnabled = true;
            this.cmbFileType.Name = "cmbFileType";
            this.cmbFileType.SelectedIndexChanged += new EventHandler(this.cmbFileType_SelectedIndexChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.btnClear);
            this.groupBox3.Controls.Add(this.pnlBgc);
            this.groupBox3.Controls.Add(this.btnColorRef);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.cbxTransparent);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // btnClear
            // 
            resources.ApplyResources(this.btnClear, "btnClear");
            this.btnClear.Name = "btnClear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            // 
            // pnlBgc
            // 
            resources.ApplyResources(this.pnlBgc, "pnlBgc");
            this.pnlBgc.BorderStyle = BorderStyle.Fixed3D;
            this.pnlBgc.Name = "pnlBgc";
            this.pnlBgc.Paint += new PaintEventHandler(this.pnlBgc_Paint);
            // 
            // btnColorRef
            // 
            resources.ApplyResources(this.btnColorRef, "btnColorRef");
            this.btnColorRef.Name = "btnColorRef";
            this.btnColorRef.UseVisualStyleBackColor = true;
            this.btnColorRef.Click += new EventHandler(this.btnColorRef_Click);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // cbxTransparent
            // 
            resources.ApplyResources(this.cbxTransparent, "cbxTransparent");
            this.cbxTransparent.Name = "cbxTransparent";
            this.cbxTransparent.UseVisualStyleBackColor = true;
            this.cbxTransparent.CheckedChanged += new EventHandler(this.cbxTransparent_CheckedChanged);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // cmbTimerSpan
            // 
            resources.ApplyResources(this.cmbTimerSpan, "cmbTimerSpan");
            this.cmbTimerSpan.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbTimerSpan.FormattingEnabled = true;
            this.cmbTimerSpan.Name = "cmbTimerSpan";
            // 
            // cbxPreview
            // 
            resources.ApplyResources(this.cbxPreview, "cbxPreview");
            this.cbxPreview.Name = "cbxPreview";
            this.cbxPreview.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // fbdTarget
            // 
            resources.ApplyResources(this.fbdTarget, "fbdTarget");
            // 
            // FrmConfig
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.cbxPreview);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cmbTimerSpan);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmConfig";
            this.Load += new EventHandler(this.FrmConfig_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
