using System;
using System.Drawing;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using BRIVIMEX.ES.SWAT.LineAttributeConvert.Properties;

namespace BRIVIMEX.ES.SWAT.LineAttributeConvert
{
    /// <summary>
    /// 線属性一括変更のメインメニュー(タスクペーンに表示する)
    /// </summary>
    public class FrmMain : TaskPanelForm
    {
        #region メンバー
        //対象の図面
        private DrawingDoc swDraw;

        //線種ボタン(既定, LineKind1～7)の表示名と線種名
        private static readonly string[] LINE_KIND_TEXT = { "既定", "実線", "破線", "想像線", "一点鎖線", "中心線", "ステッチ線", "太細一点鎖線" };
        private static readonly string[] LINE_KIND_NAME = { "Default", "Solid", "Dashed", "Phantom", "Chain", "Center", "Stitch", "ThinThickChain" };

        //線幅ボタン(既定, LineWidth1～8)の表示名。線幅の値は -1(既定)、0～7(細い順)
        private static readonly string[] LINE_WIDTH_TEXT = { "既定", "細線", "標準", "太線", "太線2", "太線3", "太線4", "太線5", "太線6" };
        #endregion

        #region イベント
        //処理終了通知イベント
        public event CommandFinishedEventHandler CommandFinished;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// メインメニューのコンストラクタです。
        /// </summary>
        /// <param name="swApp">SLDWORKSオブジェクト</param>
        /// <param name="swModel">対象の図面ドキュメント</param>
        public FrmMain(SldWorks swApp, ModelDoc2 swModel)
        {
            swDraw = (DrawingDoc)swModel;
            InitializeComponent();
        }
        #endregion

        #region イベント処理
        /// <summary>
        /// 線種ボタン: 選択中の要素の線種を変更します。
        /// </summary>
        private void btnLineKind_Click(object sender, EventArgs e)
        {
            swDraw.SetLineStyle((string)((Control)sender).Tag);
        }

        /// <summary>
        /// 線幅ボタン: 選択中の要素の線幅を変更します。
        /// </summary>
        private void btnLineWidth_Click(object sender, EventArgs e)
        {
            swDraw.SetLineWidth((int)((Control)sender).Tag);
        }

        /// <summary>
        /// 線色ボタン: 選んだ色を選択中の要素の線色にします。
        /// </summary>
        private void btnLineColor_Click(object sender, EventArgs e)
        {
            using (ColorDialog dlg = new ColorDialog())
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    swDraw.SetLineColor(ColorTranslator.ToWin32(dlg.Color));
                }
            }
        }

        /// <summary>
        /// 閉じるボタン
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 画面を閉じたら処理終了を通知します。
        /// </summary>
        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (CommandFinished != null)
            {
                CommandFinished(this, EventArgs.Empty);
            }
        }
        #endregion

        #region 画面作成
        /// <summary>
        /// 線種・線幅・線色のボタンを並べます。
        /// </summary>
        private void InitializeComponent()
        {
            FlowLayoutPanel pnlMain = new FlowLayoutPanel();
            pnlMain.SuspendLayout();
            this.SuspendLayout();
            pnlMain.Dock = DockStyle.Fill;
            pnlMain.FlowDirection = FlowDirection.TopDown;
            pnlMain.WrapContents = false;
            pnlMain.AutoScroll = true;

            //線種
            AddTitle(pnlMain, Resources.LineKind, "線種");
            Image[] kinds = { Resources.LineKindDef, Resources.LineKind1, Resources.LineKind2, Resources.LineKind3, Resources.LineKind4, Resources.LineKind5, Resources.LineKind6, Resources.LineKind7 };
            for (int i = 0; i < kinds.Length; i++)
            {
                AddButton(pnlMain, "btnLineKind" + i, kinds[i], LINE_KIND_TEXT[i], LINE_KIND_NAME[i], btnLineKind_Click);
            }

            //線幅
            AddTitle(pnlMain, Resources.LineWidth, "線幅");
            Image[] widths = { Resources.LineWidthDef, Resources.LineWidth1, Resources.LineWidth2, Resources.LineWidth3, Resources.LineWidth4, Resources.LineWidth5, Resources.LineWidth6, Resources.LineWidth7, Resources.LineWidth8 };
            for (int i = 0; i < widths.Length; i++)
            {
                AddButton(pnlMain, "btnLineWidth" + i, widths[i], LINE_WIDTH_TEXT[i], i - 1, btnLineWidth_Click);
            }

            //線色
            AddTitle(pnlMain, Resources.LineColor, "線色");
            AddButton(pnlMain, "btnLineColor", Resources.LineColor, "色の選択...", null, btnLineColor_Click);

            AddButton(pnlMain, "btnClose", null, "閉じる", null, btnClose_Click);

            this.Controls.Add(pnlMain);
            this.ClientSize = new Size(200, 640);
            this.Name = "FrmMain";
            this.Text = "線属性一括変更";
            this.FormClosed += new FormClosedEventHandler(this.FrmMain_FormClosed);
            pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 見出しを追加します。
        /// </summary>
        private static void AddTitle(Control parent, Image image, string text)
        {
            Label lbl = new Label();
            lbl.Image = image;
            lbl.ImageAlign = ContentAlignment.MiddleLeft;
            lbl.Text = "     " + text;
            lbl.TextAlign = ContentAlignment.MiddleLeft;
            lbl.Size = new Size(180, 20);
            parent.Controls.Add(lbl);
        }

        /// <summary>
        /// ボタンを追加します。値は Tag に持たせます。
        /// </summary>
        private static void AddButton(Control parent, string name, Image image, string text, object value, EventHandler click)
        {
            LineSetButton btn = new LineSetButton();
            btn.Name = name;
            btn.Image = image;
            btn.Text = text;
            btn.TextImageRelation = TextImageRelation.ImageBeforeText;
            btn.ImageAlign = ContentAlignment.MiddleLeft;
            btn.TextAlign = ContentAlignment.MiddleLeft;
            btn.Size = new Size(180, 24);
            btn.Tag = value;
            btn.Click += click;
            parent.Controls.Add(btn);
        }
        #endregion
    }
}
