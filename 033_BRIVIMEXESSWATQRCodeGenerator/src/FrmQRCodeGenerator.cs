/*
 * Collects text for a QR code from the active SolidWorks document. On load it lists the document's
 * custom properties in a grid. The user then appends checked property values, or file paths picked
 * in FrmSelectFilePath, to one comma-separated text box. Each picker button opens a child form and
 * hides this one; the child's FormClosed handler unsubscribes itself, reads the child's public
 * result field, merges it into this form and shows this form again. Generating checks the text
 * length against a limit chosen by CalculateTextLength, then passes the text to FrmQRCodePaste and
 * hides this form until that form closes.
 */
namespace BRIVIMEX.ES.SWAT.QRCodeGenerator
{
    using BRIVIMEX.ES.SWAT.Common;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using Message = BRIVIMEX.ES.SWAT.Common.Message;

    public class FrmQRCodeGenerator : Form
    {
        /// <summary>
        /// Raised only through OnCommandFinished.
        /// </summary>
        public event CommandFinishedEventHandler CommandFinished;

        /// <summary>
        /// Name of the component whose properties fill the grid; set only when FrmSelectComponent
        /// returned at least one property.
        /// </summary>
        public string compName = "";
        /// <summary>
        /// Rows from FrmSelectComponent, each holding a property name at index 0 and its value at
        /// index 1; replaced by an empty list before each pick.
        /// </summary>
        private List<string[]> compPropList = new List<string[]>();
        private IContainer components;
        private Button btn_AddProperty;
        private Button btn_ClearText;
        private Button btn_End;
        private Button btn_GetFilePath;
        private Button btn_GetProperty;
        private Button btn_QRCodeGenerate;
        private CheckBox chk_AddPropertyName;
        public string qrCodeData;
        /// <summary>
        /// Application handle that is passed on to every child form this form opens.
        /// </summary>
        public SolidWorks.Interop.sldworks.SldWorks swApp;
        private DataGridView dgv_Property;
        private GroupBox groupBox1;
        private Label label1;
        private Label label2;
        private Label label3;
        private TextBox txt_QRCodeData;
        private Label txt_ModelDocName;

        public FrmQRCodeGenerator(SolidWorks.Interop.sldworks.SldWorks _swApp)
        {
            this.swApp = _swApp;
            this.InitializeComponent();
        }

        /// <summary>
        /// Joins the value column (index 3) of every checked row with commas and appends the result
        /// to the text box. When the name check box is on, each value is prefixed with its name
        /// column (index 2). Example: rows A=1 and C=3 checked with names on give "A,1,C,3"; if the
        /// box already holds "X", it becomes "X,A,1,C,3".
        /// </summary>
        private void btn_AddProperty_Click(object sender, EventArgs e)
        {
            string str = "";
            int num = 0;
            for (int i = 0; i < this.dgv_Property.RowCount; i++)
            {
                // Convert.ToBoolean turns a null cell into false, so a row that was never clicked
                // counts as unchecked.
                if (Convert.ToBoolean(this.dgv_Property.Rows[i].Cells[0].Value) == true)
                {
                    if (this.chk_AddPropertyName.Checked == true)
                    {
                        // A comma goes in only once something has already been collected, so the
                        // first checked row starts without one, wherever it is.
                        if ((i != 0) && (str != ""))
                        {
                            str = str + ",";
                        }
                        str = str + this.dgv_Property.Rows[i].Cells[2].Value + "," + this.dgv_Property.Rows[i].Cells[3].Value;
                    }
                    else
                    {
                        if ((i != 0) && (str != ""))
                        {
                            str = str + ",";
                        }
                        str = str + this.dgv_Property.Rows[i].Cells[3].Value;
                    }
                    num++;
                }
            }
            // With nothing checked, the text box is left unchanged and MSG_017 is shown.
            if (num > 0)
            {
                // A comma separates the new values from text already in the box, but is not added
                // to an empty box.
                if (this.txt_QRCodeData.Text == "")
                {
                    this.txt_QRCodeData.Text = this.txt_QRCodeData.Text + str;
                }
                else
                {
                    this.txt_QRCodeData.Text = this.txt_QRCodeData.Text + ",";
                    this.txt_QRCodeData.Text = this.txt_QRCodeData.Text + str;
                }
            }
            else
            {
                Message.ShowErrorMessage("エラー", BRIVIMEX.ES.SWAT.QRCodeGenerator.Properties.Resources.MSG_017);
            }
        }

        private void btn_ClearText_Click(object sender, EventArgs e)
        {
            this.txt_QRCodeData.Clear();
        }

        private void btn_End_Click(object sender, EventArgs e)
        {
            // Closes only after the user confirms with OK.
            if (Message.ShowOKCancelMessage("終了", BRIVIMEX.ES.SWAT.QRCodeGenerator.Properties.Resources.MSG_016) == DialogResult.OK)
            {
                base.Close();
            }
        }

        private void btn_GetFilePath_Click(object sender, EventArgs e)
        {
            // The picker form shares swApp; this form hides while it is open and is shown again by
            // frm_SFPFormClosed.
            FrmSelectFilePath path = new FrmSelectFilePath(this.swApp);
            path.FormClosed += new FormClosedEventHandler(this.frm_SFPFormClosed);
            this.Visible = false;
            path.Show();
        }

        private void btn_GetProperty_Click(object sender, EventArgs e)
        {
            // Clearing both first means a pick that returns no properties leaves compPropList
            // empty, which frm_SCFormClosed reads as nothing picked.
            this.compPropList = new List<string[]>();
            this.compName = "";
            FrmSelectComponent component = new FrmSelectComponent(this.swApp);
            component.FormClosed += new FormClosedEventHandler(this.frm_SCFormClosed);
            this.Visible = false;
            component.Show();
        }

        /// <summary>
        /// Refuses empty text, then compares the text's length with the limit from
        /// CalculateTextLength. Only text within the limit is handed to FrmQRCodePaste, and any
        /// exception on the way shows a general system error.
        /// </summary>
        private void btn_QRCodeGenerate_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.txt_QRCodeData.Text == "")
                {
                    Message.ShowErrorMessage("エラー", BRIVIMEX.ES.SWAT.QRCodeGenerator.Properties.Resources.MSG_014);
                }
                else
                {
                    int num = 0;
                    num = this.CalculateTextLength(this.txt_QRCodeData.Text);
                    // Example: "AB-1" gets the limit 154 (0x9a) and its 4 characters pass; 80
                    // characters that include kanji exceed 75 (0x4b) and show MSG_015.
                    if (this.txt_QRCodeData.TextLength <= num)
                    {
                        FrmQRCodePaste paste = new FrmQRCodePaste(this.swApp, this.txt_QRCodeData.Text);
                        paste.FormClosed += new FormClosedEventHandler(this.frm_QRCPFormClosed);
                        this.Visible = false;
                        paste.Show();
                    }
                    else
                    {
                        Message.ShowErrorMessage("エラー", BRIVIMEX.ES.SWAT.QRCodeGenerator.Properties.Resources.MSG_015);
                    }
                }
            }
            catch (Exception)
            {
                Message.ShowErrorMessage("システムエラー", "システムエラーが発生しました");
            }
        }

        /// <summary>
        /// Chooses a character limit from the kind of text. It returns 288 (0x120) for only digits
        /// and spaces, 154 (0x9a) when every character matches the regular expression and takes one
        /// Shift_JIS byte, and 75 (0x4b) otherwise. Example: "123 456" gives 288, "AB-1" gives 154,
        /// and "AB 1" gives 75 because the space is outside the expression's character class.
        /// </summary>
        private int CalculateTextLength(string text)
        {
            bool digitsOnly = true;
            for (int i = 0; i < text.Length; i++)
            {
                char ch = text[i];
                // A space does not end the digits-only case, so "12 34" keeps the largest limit.
                if ((('0' > ch) || (ch > '9')) && (ch != ' '))
                {
                    digitsOnly = false;
                }
            }
            if (digitsOnly)
            {
                return 0x120;
            }
            // Matches ASCII letters, digits, the punctuation ranges ! to /, : to @, [ to ` and {
            // to ~, and the yen sign; a space or any other character fails the match.
            bool asciiOnly = System.Text.RegularExpressions.Regex.IsMatch(text, "^[a-zA-Z0-9!-/:-@¥[-`{-~]+$");
            System.Text.Encoding encoding = System.Text.Encoding.GetEncoding("Shift_JIS");
            bool singleByteOnly = false;
            // The byte count can equal the character count only if every character takes one byte
            // in Shift_JIS, since none takes fewer. A single double-byte character leaves singleByteOnly
            // false.
            if (encoding.GetByteCount(text) == text.Length)
            {
                singleByteOnly = true;
            }
            if (asciiOnly && singleByteOnly)
            {
                return 0x9a;
            }
            return 0x4b;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only unsubscribes and shows this form again; nothing is read back from FrmQRCodePaste.
        /// </summary>
        private void frm_QRCPFormClosed(object sender, FormClosedEventArgs e)
        {
            ((FrmQRCodePaste)sender).FormClosed -= new FormClosedEventHandler(this.frm_QRCPFormClosed);
            this.Visible = true;
        }

        /// <summary>
        /// Copies the picker's property list if it returned one, and takes its component name only
        /// when that list is non-empty. It then rebuilds the grid with numbered rows; an empty or
        /// null result leaves the grid and the name label as they were.
        /// </summary>
        private void frm_SCFormClosed(object sender, FormClosedEventArgs e)
        {
            FrmSelectComponent component = (FrmSelectComponent)sender;
            if (component.retPropertyList != null)
            {
                this.compPropList = component.retPropertyList;
            }
            if (this.compPropList.Count > 0)
            {
                this.compName = component.retCompName;
            }
            component.FormClosed -= new FormClosedEventHandler(this.frm_SCFormClosed);
            this.Visible = true;
            if (this.compPropList.Count > 0)
            {
                this.dgv_Property.Rows.Clear();
                this.txt_ModelDocName.Text = this.compName;
                for (int i = 0; i < this.compPropList.Count; i++)
                {
                    // Each row gets an unchecked box, a 1-based number, the name from index 0 and
                    // the value from index 1, matching the column layout set on load.
                    this.dgv_Property.Rows.Add(new object[] { false, this.func_ValueToString(i + 1), this.compPropList[i][0], this.compPropList[i][1] });
                }
            }
        }

        /// <summary>
        /// Appends the returned path to the text box, after a comma when the box already has text,
        /// and shows this form again.
        /// </summary>
        private void frm_SFPFormClosed(object sender, FormClosedEventArgs e)
        {
            FrmSelectFilePath path = (FrmSelectFilePath)sender;
            path.FormClosed -= new FormClosedEventHandler(this.frm_SFPFormClosed);
            if (this.txt_QRCodeData.Text == "")
            {
                this.txt_QRCodeData.Text = path.retFilePath;
            }
            else
            {
                this.txt_QRCodeData.Text = this.txt_QRCodeData.Text + "," + path.retFilePath;
            }
            this.Visible = true;
        }

        /// <summary>
        /// Reads every custom property name for the given configuration and fills three parallel
        /// lists: the names, the text from Get5's first output and the resolved value. Any
        /// exception returns false with all three lists replaced by empty ones, so a caller never
        /// sees partly filled lists.
        /// </summary>
        private bool func_GetPropertyValue(SolidWorks.Interop.sldworks.ModelDoc2 swModel, string configName, out List<string> prpName, out List<string> prpText, out List<string> prpValue)
        {
            bool flag = true;
            prpName = new List<string>();
            prpText = new List<string>();
            prpValue = new List<string>();
            try
            {
                SolidWorks.Interop.sldworks.CustomPropertyManager manager = swModel.Extension.get_CustomPropertyManager(configName);
                foreach (object propName in manager.GetNames())
                {
                    string str = string.Empty;
                    string resolvedValue = string.Empty;
                    bool pwasResolved = false;
                    manager.Get5(this.func_ValueToString(propName), false, out str, out resolvedValue, out pwasResolved);
                    prpName.Add(this.func_ValueToString(propName));
                    prpText.Add(str);
                    prpValue.Add(resolvedValue);
                }
                manager = null;
            }
            catch
            {
                flag = false;
                prpName = new List<string>();
                prpText = new List<string>();
                prpValue = new List<string>();
            }
            return flag;
        }

        /// <summary>
        /// Builds one entry per property returned by GetAll3 for an empty configuration name: a
        /// 1-based number string, the name, and the value from the values array turned into a
        /// string. When no manager comes back, the list is empty.
        /// </summary>
        private List<string[]> GetUserPropertyFromDraw(SolidWorks.Interop.sldworks.ModelDoc2 swModel)
        {
            List<string[]> list = new List<string[]>();
            SolidWorks.Interop.sldworks.ModelDocExtension extension = swModel.Extension;
            object pFieldNameOut = null;
            string[] strArray;
            object pFieldTypesOut = null;
            object pFieldValuesOut = null;
            object[] objArray;
            object pResolvedValOut = null;
            object pLinkToConfig = null;
            int num = 0;
            SolidWorks.Interop.sldworks.CustomPropertyManager manager = extension.get_CustomPropertyManager("");
            if (manager != null)
            {
                var propMgr = manager;
                object resolvedValues = pResolvedValOut;
                object linkToConfig = pLinkToConfig;
                num = propMgr.GetAll3(ref pFieldNameOut, ref pFieldTypesOut, ref pFieldValuesOut, ref resolvedValues, ref linkToConfig);
                strArray = (string[])pFieldNameOut;
                objArray = (object[])pFieldValuesOut;
                // The count returned by GetAll3 bounds the loop over the name and value arrays.
                for (int i = 0; i < num; i++)
                {
                    string[] item = new string[3];
                    item[0] = this.func_ValueToString(i + 1);
                    item[1] = strArray[i];
                    item[2] = this.func_ValueToString(objArray[i]);
                    list.Add(item);
                }
            }
            return list;
        }

        /// <summary>
        /// Fills the grid from the active document only when that document's type code is 3. With
        /// no active document it shows MSG_012 and closes the form; with any other type it shows
        /// MSG_013 and closes the form.
        /// </summary>
        private void FrmQRCodeGenerator_Load(object sender, EventArgs e)
        {
            List<string[]> list = new List<string[]>();
            var model = this.swApp.ActiveDoc as SolidWorks.Interop.sldworks.ModelDoc2;
            if (model != null)
            {
                if (model.GetType() == 3)
                {
                    list = this.GetUserPropertyFromDraw(model);
                    // Without the extra new-row line, RowCount equals the number of properties,
                    // which btn_AddProperty_Click loops over.
                    this.dgv_Property.AllowUserToAddRows = false;
                    // The check box column becomes column 0; setting ColumnCount to 4 then adds
                    // three text columns for number, name and value, the indices the click
                    // handlers read.
                    DataGridViewCheckBoxColumn dataGridViewColumn = new DataGridViewCheckBoxColumn();
                    this.dgv_Property.Columns.Add(dataGridViewColumn);
                    this.dgv_Property.ColumnCount = 4;
                    this.dgv_Property.Columns[0].HeaderText = "選択";
                    this.dgv_Property.Columns[1].HeaderText = "No";
                    this.dgv_Property.Columns[2].HeaderText = "プロパティ名";
                    this.dgv_Property.Columns[3].HeaderText = "評価値";
                    this.dgv_Property.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                    this.dgv_Property.Columns[0].Width = 40;
                    this.dgv_Property.Columns[1].Width = 40;
                    this.dgv_Property.Columns[2].Width = 150;
                    int num = list.Count;
                    for (int i = 0; i < num; i++)
                    {
                        this.dgv_Property.Rows.Add(new object[] { false, list[i][0], list[i][1], list[i][2] });
                    }
                    // The label shows only the file name from the document's path.
                    this.txt_ModelDocName.Text = Path.GetFileName(model.GetPathName());
                }
                else
                {
                    Message.ShowErrorMessage("エラー", BRIVIMEX.ES.SWAT.QRCodeGenerator.Properties.Resources.MSG_013);
                    this.Close();
                }
            }
            else
            {
                Message.ShowErrorMessage("エラー", BRIVIMEX.ES.SWAT.QRCodeGenerator.Properties.Resources.MSG_012);
                this.Close();
            }
        }
        /// <summary>
        /// Turns null into an empty string and anything else into its ToString text.
        /// </summary>
        private string func_ValueToString(object value)
        {
            string str;
            if (value == null)
            {
                str = "";
            }
            else
            {
                str = value.ToString();
            }
            return str;
        } 

        /// <summary>
        /// Designer layout: sizes and texts come from the form's resources, the six button Click
        /// events and the form's Load event are wired here, and the window stays on top. The name
        /// check box has no handler; its state is read only when properties are added.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmQRCodeGenerator));
            this.dgv_Property = new DataGridView();
            this.label1 = new Label();
            this.groupBox1 = new GroupBox();
            this.txt_ModelDocName = new Label();
            this.btn_GetProperty = new Button();
            this.btn_AddProperty = new Button();
            this.chk_AddPropertyName = new CheckBox();
            this.btn_GetFilePath = new Button();
            this.label2 = new Label();
            this.txt_QRCodeData = new TextBox();
            this.btn_ClearText = new Button();
            this.btn_QRCodeGenerate = new Button();
            this.btn_End = new Button();
            this.label3 = new Label();
            ((ISupportInitialize)this.dgv_Property).BeginInit();
            this.groupBox1.SuspendLayout();
            base.SuspendLayout();
            resources.ApplyResources(this.dgv_Property, "dgv_Property");
            this.dgv_Property.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Property.Name = "dgv_Property";
            this.dgv_Property.RowHeadersVisible = false;
            this.dgv_Property.RowTemplate.Height = 0x15;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.txt_ModelDocName);
            this.groupBox1.Controls.Add(this.btn_GetProperty);
            this.groupBox1.Controls.Add(this.btn_AddProperty);
            this.groupBox1.Controls.Add(this.chk_AddPropertyName);
            this.groupBox1.Controls.Add(this.btn_GetFilePath);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            resources.ApplyResources(this.txt_ModelDocName, "txt_ModelDocName");
            this.txt_ModelDocName.Name = "txt_ModelDocName";
            resources.ApplyResources(this.btn_GetProperty, "btn_GetProperty");
            this.btn_GetProperty.Name = "btn_GetProperty";
            this.btn_GetProperty.UseVisualStyleBackColor = true;
            this.btn_GetProperty.Click += new EventHandler(this.btn_GetProperty_Click);
            resources.ApplyResources(this.btn_AddProperty, "btn_AddProperty");
            this.btn_AddProperty.Name = "btn_AddProperty";
            this.btn_AddProperty.UseVisualStyleBackColor = true;
            this.btn_AddProperty.Click += new EventHandler(this.btn_AddProperty_Click);
            resources.ApplyResources(this.chk_AddPropertyName, "chk_AddPropertyName");
            this.chk_AddPropertyName.Name = "chk_AddPropertyName";
            this.chk_AddPropertyName.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.btn_GetFilePath, "btn_GetFilePath");
            this.btn_GetFilePath.Name = "btn_GetFilePath";
            this.btn_GetFilePath.UseVisualStyleBackColor = true;
            this.btn_GetFilePath.Click += new EventHandler(this.btn_GetFilePath_Click);
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            resources.ApplyResources(this.txt_QRCodeData, "txt_QRCodeData");
            this.txt_QRCodeData.Name = "txt_QRCodeData";
            resources.ApplyResources(this.btn_ClearText, "btn_ClearText");
            this.btn_ClearText.Name = "btn_ClearText";
            this.btn_ClearText.UseVisualStyleBackColor = true;
            this.btn_ClearText.Click += new EventHandler(this.btn_ClearText_Click);
            resources.ApplyResources(this.btn_QRCodeGenerate, "btn_QRCodeGenerate");
            this.btn_QRCodeGenerate.Name = "btn_QRCodeGenerate";
            this.btn_QRCodeGenerate.UseVisualStyleBackColor = true;
            this.btn_QRCodeGenerate.Click += new EventHandler(this.btn_QRCodeGenerate_Click);
            resources.ApplyResources(this.btn_End, "btn_End");
            this.btn_End.Name = "btn_End";
            this.btn_End.UseVisualStyleBackColor = true;
            this.btn_End.Click += new EventHandler(this.btn_End_Click);
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            resources.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.label3);
            base.Controls.Add(this.btn_End);
            base.Controls.Add(this.btn_QRCodeGenerate);
            base.Controls.Add(this.btn_ClearText);
            base.Controls.Add(this.txt_QRCodeData);
            base.Controls.Add(this.dgv_Property);
            base.Controls.Add(this.groupBox1);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FrmQRCodeGenerator";
            base.TopMost = true;
            base.Load += new EventHandler(this.FrmQRCodeGenerator_Load);
            ((ISupportInitialize)this.dgv_Property).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Raises CommandFinished with this form as sender when anything has subscribed.
        /// </summary>
        protected void OnCommandFinished(EventArgs e)
        {
            if (this.CommandFinished != null)
            {
                this.CommandFinished(this, e);
            }
        }
    }
}
