/*
 * Dialog that asks for the axis of a revolve. On load it clears the axis text and enables
 * selection on swModel's selection manager, so swModel must be set before the form loads. OK
 * refuses an empty axis text; otherwise it raises Committed and then closes, so subscribers read
 * RevolveSketch and the axis properties while the form is still open. Cancel only closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

using BRIVIMEX.ES.SWAT.Common;
using BRIVIMEX.ES.SWAT.Convert2Dto3D.Properties;
using Message = BRIVIMEX.ES.SWAT.Common.Message;

namespace BRIVIMEX.ES.SWAT.Convert2Dto3D
{
    public partial class InputAxis : Form
    {
        #region クラスレベル変数
        /// <summary>
        /// Figure 変数
        /// </summary>
        private Form owner;
        private SldWorks swApp;
        /// <summary>
        /// Document whose selection manager is enabled on load.
        /// </summary>
        private ModelDoc2 swModel;
        private PartDoc swPart;
        /// <summary>
        /// Sketch handed out through RevolveSketch; this form only reads it.
        /// </summary>
        private Sketch swSketch;
        private Feature swAxisFeat;
        /// <summary>
        /// Axis coordinates returned through AxisPoint as the same array reference, so callers
        /// share it with this form.
        /// </summary>
        private double[] swAxisPoint;
        private Edge swAxisEdge;
        private SketchSegment swAxisSktch;

        #endregion

        #region Public プロパティ
        /// <summary>
        /// Revolve 用にのスケッチ取得
        /// </summary>
        public Sketch RevolveSketch
        {
            get { return swSketch; }
        }

        /// <summary>
        /// 中心軸の平面
        /// </summary>
        public Feature AxisFeat
        {
            get { return swAxisFeat; }
        }

        /// <summary>
        /// 中心軸の平面の座標値
        /// </summary>
        public double[] AxisPoint
        {
            get { return swAxisPoint; }
        }

        /// <summary>
        /// 中心軸のエッジ
        /// </summary>
        public Edge AxisEdge
        {
            get { return swAxisEdge; }
        }

        /// <summary>
        /// 中心軸のスケッチ
        /// </summary>
        public SketchSegment AxisSktch
        {
            get { return swAxisSktch; }
        }

        #endregion

        #region 公開イベント（呼び出し元に通知するイベント）
        /// <summary>
        /// ユーザの決定アクションを処理するイベント
        /// </summary>
        public event CommitEventHandler Committed;

        /// <summary>
        /// 更新処理を処理するイベント
        /// </summary>
        public event FinishEventHandler Finished;

        #endregion

        #region フォームイベント
        /// <summary>
        /// フォームロード時
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void InputAxis_Load(object sender, EventArgs e)
        {
            // 中心軸の初期化
            txtAxis.Text = string.Empty;

            // ビューあたりの要素選択を可能する
            ISelectionMgr swSelMgr = swModel.SelectionManager as SelectionMgr;
            // Allows entity selection through this manager while the form is open.
            swSelMgr.EnableSelection = true;
        }

        /// <summary>
        /// キャンセルボタンクリック時
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// ＯＫボタンクリック時
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // 指定情報の妥当性をチェックする
            if (String.IsNullOrEmpty(txtAxis.Text))
            {
                // Only the read-only axis text is checked: an empty box warns and keeps the form
                // open, and the reference fields themselves are not checked.
                Message.ShowWarningMessage(Convert2Dto3D.APP_NAME, Resources.MSG_025);
                return;
            }

            // 回転処理を実行する
            this.OnCommit(e);
            // フォームを閉じる
            this.Close();
        }

        /// <summary>
        /// ユーザの決定アクションを処理するイベント
        /// </summary>
        /// <param name="e">決定アクションイベント データ</param>
        protected void OnCommit(EventArgs e)
        {
            if (this.Committed != null)
            {   // 呼び出し元クラスにユーザの決定アクションを処理するイベントを設定過程で登録されていたら
                // Handlers run before btnOK_Click closes the form, so they can still read the axis
                // properties.
                this.Committed(this, e);    // 呼び出し元クラスのイベントハンドラを呼び出す
            }
        }

        /// <summary>
        /// 情報の更新を処理するイベント
        /// </summary>
        /// <param name="e">情報の更新を処理するイベント データ</param>
        protected void OnFinish(EventArgs e)
        {
            if (this.Finished != null)
            {   // 呼び出し元クラスに情報の更新処理を行うイベントを設定過程で登録されていたら
                this.Finished(this, e);    // 呼び出し元クラスのイベントハンドラを呼び出す
            }
        }

        #endregion

        #region コードで生成された処理
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose call, not from the
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InputAxis));
            this.label1 = new System.Windows.Forms.Label();
            this.txtAxis = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtAxis
            // 
            resources.ApplyResources(this.txtAxis, "txtAxis");
            this.txtAxis.BackColor = System.Drawing.SystemColors.Window;
            this.txtAxis.Name = "txtAxis";
            this.txtAxis.ReadOnly = true;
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
            // InputAxis
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.txtAxis);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InputAxis";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.InputAxis_FormClosed);
            this.Load += new System.EventHandler(this.InputAxis_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Read-only, so only code can fill the text that OK checks.
        /// </summary>
        private System.Windows.Forms.TextBox txtAxis;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        #endregion
    }
}
