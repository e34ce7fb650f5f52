/*
 * Lets the user pick a destination folder and moves a list of files there, keeping each file's
 * path below the original copy folder. The constructor stores the starting folder, the file list
 * and the calling form. On Load the grid shows each file as name and folder, and the original
 * folder is read from the calling form. The browse button accepts a folder only once it passes the
 * shared network and drive checks. OK validates the destination, then rebuilds each path from the
 * grid and passes it to swFileCopy, which copies the file, sends the source to the recycle bin and
 * collects failures into one error message.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic.FileIO;
using BRIVIMEX.ES.SWAT.Common;
using Message = BRIVIMEX.ES.SWAT.Common.Message;

namespace BRIVIMEX.ES.SWAT.SearchForReference {
	//***********************************************
	/// <summary>
	/// コピーファイル移動
	/// </summary>
	//***********************************************
	public class FixMoveFiles : Form {
		private Form selMoveFiles;				//選択ファイル
		private ArrayList swMoveFiles;			//移動対象ファイル
		private string FilePath;				//指定パス
		private const int COLUMN_WIDTH = 200;				//Gridビューファイル名カラム幅
		private const int COLUMN_WIDTH_NARROW = 60;			//Gridビュー移動後カラム幅(使用しない)
		private const int ROW_HEIGHT_TALL = 42;				//Gridビュー行高さ(使用しない)
		private string orgCopyFolder;		//元格納先フォルダ
		private System.ComponentModel.IContainer components = null;
		private Button btnOK;
		private Button btnCancel;
		private DataGridView dgvFiles;
		private Button btnRef;
		private TextBox txtFilePath;
		private Label label1;
		private FolderBrowserDialog folderBrowserDialog1;
		/// <summary>
		/// Starts true and is set false in btnOK_Click when any file fails, which decides whether
		/// the error list is shown.
		/// </summary>
		private bool flg = true;

		public FixMoveFiles(string _FilePaht, ArrayList _swMoveFiles, Form _selMoveFiles) {
			FilePath = _FilePaht;
			swMoveFiles = _swMoveFiles;
			selMoveFiles = _selMoveFiles;
			InitializeComponent();
		}

		private void FixMoveFiles_Load(object sender, EventArgs e) {
			label1.Text = Properties.Resources.LBL_001; ;
			txtFilePath.Text = this.FilePath;
			SetMoveFiles();
			// swFileCopy strips this folder's length from each source path, so it must be read
			// here before OK can be pressed; the cast throws if the calling form is not a
			// SelectMoveFiles.
			orgCopyFolder = ((SelectMoveFiles)selMoveFiles).orgCopyFolder;
		}

		/// <summary>
		/// 移動対象ファイルをセットアップ
		/// </summary>
		private void SetMoveFiles() {
			DataTable dt = new DataTable();
			// The column names stay empty because the visible headers are set from resources
			// below.
			dt.Columns.Add(new DataColumn("", typeof(string)));
			dt.Columns.Add(new DataColumn("", typeof(string)));
			// ToArray(typeof(string)) throws if any list element is not a string.
			foreach (string item in (string[])swMoveFiles.ToArray(typeof(string))) {
				dt.Rows.Add(new object[] { Path.GetFileName(item), Path.GetDirectoryName(item) });
			}
			dgvFiles.DataSource = dt;

			// 列の設定(ファイル名、フォルダー)
			int col = 0;
			this.dgvFiles.Columns[col].Width = COLUMN_WIDTH;
			this.dgvFiles.Columns[col].Frozen = false;
			this.dgvFiles.Columns[col].ReadOnly = true;
			this.dgvFiles.Columns[col].SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvFiles.Columns[col].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			this.dgvFiles.Columns[col].DefaultCellStyle.BackColor = System.Drawing.Color.White;
			this.dgvFiles.Columns[col].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.dgvFiles.Columns[col++].HeaderText = Properties.Resources.DGV_001;

			this.dgvFiles.Columns[col].Width = COLUMN_WIDTH;
			this.dgvFiles.Columns[col].Frozen = false;
			this.dgvFiles.Columns[col].ReadOnly = true;
			this.dgvFiles.Columns[col].SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dgvFiles.Columns[col].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			this.dgvFiles.Columns[col].DefaultCellStyle.BackColor = System.Drawing.Color.White;
			this.dgvFiles.Columns[col].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.dgvFiles.Columns[col++].HeaderText = Properties.Resources.DGV_002;
		}

		private void btnRef_Click(object sender, EventArgs e) {
			CommonProcess cp;
			do {
				folderBrowserDialog1.SelectedPath = txtFilePath.Text;
				if (folderBrowserDialog1.ShowDialog() != DialogResult.OK) {
					return;
				}
				cp = new CommonProcess();
			} while (!cp.chkNetWorkPath(folderBrowserDialog1.SelectedPath) || !cp.chkDrive(folderBrowserDialog1.SelectedPath));
			txtFilePath.Text = folderBrowserDialog1.SelectedPath;
			FilePath = txtFilePath.Text;
		}

		private void btnCancel_Click(object sender, EventArgs e) {
			selMoveFiles.Show();
			this.Close();
		}

		/// <summary>
		/// SW使用ファイルコピー
		/// </summary>
		private bool swFileCopy(String fromCopy, ref StringBuilder sb) {
			// Each source path must start with orgCopyFolder. For example, with "C:\Org" and
			// "C:\Org\sub\a.txt", the tail is "\sub\a.txt" and the target "D:\New" gives
			// "D:\New\sub\a.txt". A path shorter than the folder makes Substring throw.
			int max = orgCopyFolder.Length;
			String tail = fromCopy.Substring(max);
			int flg = 0;
			String toCopy = txtFilePath.Text + tail;
			Directory.CreateDirectory(Path.GetDirectoryName(toCopy));
			FileInfo fileInfo = new FileInfo(fromCopy);
			if (!fileInfo.Exists) {
				sb.AppendLine("  " + fromCopy);
				return false;
			}
			try {
				// AllDialogs shows the shell's progress and overwrite prompts. A cancel throws,
				// and the catch records any failure in flg so that the source is not deleted.
				FileSystem.CopyFile(fromCopy, toCopy, UIOption.AllDialogs, UICancelOption.ThrowException);
			} catch {
				flg = 1;
			}
			// Success is judged by the destination existing, so a file already there counts as
			// copied even when the copy itself failed.
			if (!File.Exists(toCopy)) {
				sb.AppendLine("  " + fromCopy);
				return false;
			}
			if (flg == 0) {
				// The source is deleted only after a clean copy, which turns the copy into a move.
				FileSystem.DeleteFile(fromCopy, UIOption.OnlyErrorDialogs, RecycleOption.SendToRecycleBin);
			}
			return true;
		}

		/// <summary>
		/// 移動先指定 移動対象ファイルコピー処理実行
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e) {
			// 移動先指定不備チェック（3規制）
			if (!Directory.Exists(txtFilePath.Text)) {
				Message.ShowWarningMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_006);
				return;
			}
			if (txtFilePath.Text == "") {
				Message.ShowWarningMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_007);
				return;
			}
			// This is an exact string comparison, so case or a trailing backslash makes the two
			// paths differ.
			if (orgCopyFolder == txtFilePath.Text) {
				Message.ShowWarningMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_008);
				return;
			}

			CommonProcess commonProc = new CommonProcess();
			if (!commonProc.chkNetWorkPath(txtFilePath.Text)) {
				// Clearing the path forces a new choice through the browse button, because the
				// text box is read-only.
				txtFilePath.Text = "";
				return;
			}
			if (!commonProc.chkDrive(txtFilePath.Text)) {
				txtFilePath.Text = "";
				return;
			}

			StringBuilder sb = new StringBuilder();
			sb.AppendLine(Properties.Resources.MSG_009);
			for (int i = 0; i < dgvFiles.Rows.Count; i++) {
				// Cell 1 holds the folder and cell 0 holds the name, joined with a backslash, e.g.
				// "C:\Org\sub" and "a.txt" give "C:\Org\sub\a.txt".
				if (!swFileCopy(dgvFiles.Rows[i].Cells[1].Value.ToString() + "\\" + dgvFiles.Rows[i].Cells[0].Value.ToString(),ref sb)) {
					flg = false;
				}
			}
			if (!flg) {
				Message.ShowErrorMessage(Properties.Resources.DLL_NAME, sb.ToString());
			}
			Message.ShowOKMessage(Properties.Resources.DLL_NAME, Properties.Resources.MSG_010);
			this.Close();
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The path box is made read-only here, so the destination changes only through
		/// btnRef_Click or by being cleared in btnOK_Click.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FixMoveFiles));
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.dgvFiles = new DataGridView();
			this.btnRef = new Button();
			this.txtFilePath = new TextBox();
			this.label1 = new Label();
			this.folderBrowserDialog1 = new FolderBrowserDialog();
			((System.ComponentModel.ISupportInitialize)(this.dgvFiles)).BeginInit();
			this.SuspendLayout();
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
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// dgvFiles
			// 
			this.dgvFiles.AllowUserToAddRows = false;
			this.dgvFiles.AllowUserToDeleteRows = false;
			this.dgvFiles.AllowUserToResizeColumns = false;
			this.dgvFiles.AllowUserToResizeRows = false;
			resources.ApplyResources(this.dgvFiles, "dgvFiles");
			this.dgvFiles.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this.dgvFiles.BorderStyle = BorderStyle.Fixed3D;
			this.dgvFiles.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvFiles.Name = "dgvFiles";
			this.dgvFiles.RowHeadersVisible = false;
			this.dgvFiles.RowTemplate.Height = 21;
			// 
			// btnRef
			// 
			resources.ApplyResources(this.btnRef, "btnRef");
			this.btnRef.Name = "btnRef";
			this.btnRef.UseVisualStyleBackColor = true;
			this.btnRef.Click += new System.EventHandler(this.btnRef_Click);
			// 
			// txtFilePath
			// 
			this.txtFilePath.BackColor = System.Drawing.Color.White;
			this.txtFilePath.BorderStyle = BorderStyle.FixedSingle;
			resources.ApplyResources(this.txtFilePath, "txtFilePath");
			this.txtFilePath.Name = "txtFilePath";
			this.txtFilePath.ReadOnly = true;
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// FixMoveFiles
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.dgvFiles);
			this.Controls.Add(this.btnRef);
			this.Controls.Add(this.txtFilePath);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FixMoveFiles";
			this.Load += new System.EventHandler(this.FixMoveFiles_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgvFiles)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
