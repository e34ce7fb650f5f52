/*
 * A form for choosing one kind of design-table item (a dimension, state, tolerance, custom
 * property, global variable, hole, thread, or a fixed token such as color, comment, description or
 * parent) and building the text name for it. On load it reads the SolidWorks model to fill the
 * property and variable drop-downs and to find the equation folder's name. Object-based kinds are
 * picked in a separate SelectObject window per button, whose Committed event copies the chosen
 * name back into a read-only text box. OK checks that the active kind has a value, raises
 * Committed, then closes, and closing shows the owner again and raises Finished. ItemName,
 * ItemName_OtherLang, Type and DimensionType are computed from the controls each time they are
 * read.
 */
namespace BRIVIMEX.ES.SWAT.DesignTableEditSupport
{
    using BRIVIMEX.ES.SWAT.DesignTableEditSupport.Properties;
    using BRIVIMEX.ES.SWAT.Common;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Message = BRIVIMEX.ES.SWAT.Common.Message;

    public class AddItemSelect : Form
    {
        /// <summary>
        /// Property name removed from the list built by GetAllPrpNames. The match is exact and
        /// case-sensitive, so a differently cased spelling stays in the list.
        /// </summary>
        private const string BOM_COUNT = "UNIT_OF_MEASURE";
        /// <summary>
        /// Hidden by the constructor and shown again in AddItemSelect_FormClosed, so only one of
        /// the two windows is visible at a time.
        /// </summary>
        private Form owner;
        /// <summary>
        /// Chooses which language's token strings ItemName uses. ItemName_OtherLang uses the
        /// opposite choice.
        /// </summary>
        private bool isJapanese;
        private SolidWorks.Interop.sldworks.ModelDoc2 swModel;
        /// <summary>
        /// Set only by dso_Committed from the dimension selection. It keeps its last value even if
        /// a different kind is chosen afterwards.
        /// </summary>
        private int dimensionType;
        private IContainer components;
        private RadioButton rdoDimension;
        private RadioButton rdoState;
        private RadioButton rdoTolerance;
        private RadioButton rdoDescription;
        private RadioButton rdoParent;
        private RadioButton rdoPrp;
        private RadioButton rdoComment;
        private RadioButton rdoColor;
        private Button btnOK;
        private Button btnClose;
        private GroupBox gbDimention;
        private TextBox txtDimensionName;
        private Label label1;
        private Button btnDimensionSelect;
        private GroupBox gbState;
        private TextBox txtStateName;
        private Label label2;
        private Button btnStateSelect;
        private GroupBox gbTolerance;
        private TextBox txtToleranceName;
        private Label label3;
        private Button btnToleranceSelect;
        private GroupBox gbColor;
        private Label label5;
        private GroupBox gbComment;
        private Label label6;
        private GroupBox gbDescription;
        private Label label7;
        private GroupBox gbPrp;
        private ComboBox cmbPrp;
        private Label label8;
        private GroupBox gbParent;
        private Label label9;
        private GroupBox gbPartNumber;
        private Label label4;
        private RadioButton rdoHole;
        private RadioButton rdoVariable;
        private RadioButton rdoThread;
        private GroupBox gbHole;
        private TextBox txtHoleName;
        private Label label10;
        private Button btnHoleSelect;
        private GroupBox gbVariable;
        private ComboBox cmbVariable;
        private Label label11;
        private GroupBox gbThread;
        private TextBox txtThreadName;
        private Label label12;
        private Button btnThreadSelect;
        /// <summary>
        /// Name of the first feature of type "EqnFolder", found in AddItemSelect_Load. It stays
        /// empty if the model has no such feature, so a variable item then ends with a bare "@".
        /// </summary>
        private string eqnFldName = "";
        /// <summary>
        /// Raised by btnOK_Click after validation passes and before the form closes, so listeners
        /// can still read the item properties from live controls.
        /// </summary>
        public event CommitEventHandler Committed;
        /// <summary>
        /// Raised from FormClosed, which runs whether the form is closed by OK, by Close or by the
        /// window's close box.
        /// </summary>
        public event FinishEventHandler Finished;

        /// <summary>
        /// The owner is hidden before InitializeComponent, so it stays hidden for the whole life of
        /// this form and is restored only when the form closes.
        /// </summary>
        public AddItemSelect(Form _owner, bool _isJapanese, SolidWorks.Interop.sldworks.ModelDoc2 _swModel)
        {
            this.owner = _owner;
            this.isJapanese = _isJapanese;
            this.swModel = _swModel;
            this.owner.Visible = false;
            this.InitializeComponent();
        }

        /// <summary>
        /// Restores the owner's visibility before raising Finished, so Finished listeners see the
        /// owner visible again.
        /// </summary>
        private void AddItemSelect_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.owner.Visible = true;
            this.OnFinish(e);
        }

        /// <summary>
        /// Dimension is checked first, which raises rdoItemType_CheckedChanged and sets which group
        /// boxes are visible.
        /// </summary>
        private void AddItemSelect_Load(object sender, EventArgs e)
        {
            // item type
            this.rdoDimension.Checked = true;

            // prp
            string[] prps = this.GetAllPrpNames(this.swModel);
            // With no properties the combo is disabled and empty, so choosing the property kind
            // leaves cmbPrp.Text empty and btnOK_Click rejects it.
            if (prps.Length > 0)
            {
                this.cmbPrp.Items.AddRange(prps);
                this.cmbPrp.SelectedIndex = 0;
            }
            else
            {
                this.cmbPrp.Enabled = false;
            }

            // variable
            SolidWorks.Interop.sldworks.EquationMgr feqm = null;
            feqm = this.swModel.GetEquationMgr();
            int EquationCounter = feqm.GetCount();
            // Only equations flagged as global variables are added. Other equations are skipped.
            for (int i = 0; i < EquationCounter; i++)
            {
                if (feqm.get_GlobalVariable(i))
                {
                    string ss1 = feqm.get_Equation(i).Trim();
                    // Extracts the quoted name on the left of "=": for "\"Width\" = 20" the three
                    // steps give "\"Width\" ", then "Width\" ", then "Width".
                    ss1 = ss1.Substring(0, ss1.IndexOf("="));
                    ss1 = ss1.Substring(ss1.IndexOf("\"") + 1);
                    ss1 = ss1.Substring(0, ss1.LastIndexOf("\""));
                    cmbVariable.Items.Add(ss1);
                }
            }
            // The same rule as the property combo: an empty list disables the combo, and
            // btnOK_Click then rejects the variable kind.
            if (cmbVariable.Items.Count > 0)
            {
                cmbVariable.SelectedIndex = 0;
            }
            else
            {
                cmbVariable.Enabled = false;
            }

            // folder name
            for (SolidWorks.Interop.sldworks.Feature swFeat = (SolidWorks.Interop.sldworks.Feature)this.swModel.FirstFeature(); swFeat != null; swFeat = (SolidWorks.Interop.sldworks.Feature)swFeat.GetNextFeature())
            {
                if (swFeat.GetTypeName().Equals("EqnFolder"))
                {
                    eqnFldName = swFeat.Name;
                    break;
                }
            }
        }

        /// <summary>
        /// Closing without OK raises no Committed event. FormClosed still raises Finished.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Each click creates a new SelectObject window bound to the dimension kind. Its handlers
        /// are removed again in dso_Finished.
        /// </summary>
        private void btnDimensionSelect_Click(object sender, EventArgs e)
        {
            SelectObject so = new SelectObject(this, SelectObject.ObjectType.Dimension, this.swModel);
            so.Committed += new CommitEventHandler(this.dso_Committed);
            so.Finished += new FinishEventHandler(this.dso_Finished);
            so.Show(this);
        }

        /// <summary>
        /// Same pattern as the dimension button, using the hole kind and the hso_ handlers.
        /// </summary>
        private void btnHoleSelect_Click(object sender, EventArgs e)
        {
            SelectObject so = new SelectObject(this, SelectObject.ObjectType.Hole, this.swModel);
            so.Committed += new CommitEventHandler(this.hso_Committed);
            so.Finished += new FinishEventHandler(this.hso_Finished);
            so.Show(this);
        }

        /// <summary>
        /// Checks only the currently checked kind. Color, comment, description and parent need no
        /// input, so they always pass to the commit branch.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (this.rdoDimension.Checked && this.txtDimensionName.Text.Equals(""))
            {
                Message.ShowWarningMessage(DesignTableEditSupport.APP_NAME, Resources.MSG_008);
                this.btnDimensionSelect.Focus();
            }
            else if (this.rdoState.Checked && this.txtStateName.Text.Equals(""))
            {
                Message.ShowWarningMessage(DesignTableEditSupport.APP_NAME, Resources.MSG_009);
                this.btnStateSelect.Focus();
            }
            else if (this.rdoTolerance.Checked && this.txtToleranceName.Text.Equals(""))
            {
                Message.ShowWarningMessage(DesignTableEditSupport.APP_NAME, Resources.MSG_008);
                this.btnToleranceSelect.Focus();
            }
            else if (this.rdoPrp.Checked && this.cmbPrp.Text.Equals(""))
            {
                Message.ShowWarningMessage(DesignTableEditSupport.APP_NAME, Resources.MSG_010);
                this.cmbPrp.Focus();
            }
            else if (this.rdoHole.Checked && this.txtHoleName.Text.Equals(""))
            {
                Message.ShowWarningMessage(DesignTableEditSupport.APP_NAME, Resources.MSG_037);
                this.txtHoleName.Focus();
            }
            else if (this.rdoVariable.Checked && this.cmbVariable.Text.Equals(""))
            {
                Message.ShowWarningMessage(DesignTableEditSupport.APP_NAME, Resources.MSG_038);
                this.cmbVariable.Focus();
            }
            else if (this.rdoThread.Checked && this.txtThreadName.Text.Equals(""))
            {
                Message.ShowWarningMessage(DesignTableEditSupport.APP_NAME, Resources.MSG_039);
                this.txtThreadName.Focus();
            }
            else
            {
                // Commit comes before Close so that the item properties are read while the
                // controls still hold the user's choice. Close then raises FormClosed, and
                // Finished, after Committed.
                this.OnCommit(e);
                this.Close();
            }
        }

        /// <summary>
        /// Same pattern as the dimension button, using the state kind and the sso_ handlers.
        /// </summary>
        private void btnStateSelect_Click(object sender, EventArgs e)
        {
            SelectObject so = new SelectObject(this, SelectObject.ObjectType.State, this.swModel);
            so.Committed += new CommitEventHandler(this.sso_Committed);
            so.Finished += new FinishEventHandler(this.sso_Finished);
            so.Show(this);
        }

        /// <summary>
        /// Same pattern as the dimension button, using the thread kind and the thso_ handlers.
        /// </summary>
        private void btnThreadSelect_Click(object sender, EventArgs e)
        {
            SelectObject so = new SelectObject(this, SelectObject.ObjectType.Thread, this.swModel);
            so.Committed += new CommitEventHandler(this.thso_Committed);
            so.Finished += new FinishEventHandler(this.thso_Finished);
            so.Show(this);
        }

        /// <summary>
        /// Same pattern as the dimension button, using the tolerance kind and the tso_ handlers.
        /// </summary>
        private void btnToleranceSelect_Click(object sender, EventArgs e)
        {
            SelectObject so = new SelectObject(this, SelectObject.ObjectType.Tolerance, this.swModel);
            so.Committed += new CommitEventHandler(this.tso_Committed);
            so.Finished += new FinishEventHandler(this.tso_Finished);
            so.Show(this);
        }

        /// <summary>
        /// Besides the name, this copies the dimension type from the selection window.
        /// DimensionType reports it later.
        /// </summary>
        private void dso_Committed(object sender, EventArgs e)
        {
            this.txtDimensionName.Text = ((SelectObject)sender).ObjectName;
            this.dimensionType = ((SelectObject)sender).DimensionType;
        }

        /// <summary>
        /// Removes both handlers from the finished selection window, so this form no longer
        /// receives its events.
        /// </summary>
        private void dso_Finished(object sender, EventArgs e)
        {
            ((SelectObject)sender).Committed -= new CommitEventHandler(this.dso_Committed);
            ((SelectObject)sender).Finished -= new FinishEventHandler(this.dso_Finished);
        }

        /// <summary>
        /// Merges the custom property names of every configuration, keeping the first spelling seen
        /// of names that differ only in case. For example, "Material" in one configuration and
        /// "MATERIAL" in another give one entry, "Material".
        /// </summary>
        private string[] GetAllPrpNames(SolidWorks.Interop.sldworks.ModelDoc2 swModel)
        {
            List<string> lstPrpNames = new List<string>();
            string[] cfgNames = (string[])swModel.GetConfigurationNames();
            foreach (string cfgName in cfgNames)
            {
                SolidWorks.Interop.sldworks.Configuration swCfg = (SolidWorks.Interop.sldworks.Configuration)swModel.GetConfigurationByName(cfgName);
                string[] prpNames = (string[])swCfg.CustomPropertyManager.GetNames();
                // A configuration without custom properties can give null here, and it is skipped.
                if (prpNames != null)
                {
                    foreach (string prpName in prpNames)
                    {
                        if (!lstPrpNames.Exists(name => name.ToUpper().Equals(prpName.ToUpper())))
                        {
                            lstPrpNames.Add(prpName);
                        }
                    }
                }
            }
            lstPrpNames.RemoveAll(name => name.Equals(BOM_COUNT));

            // Converts the list to the array type that ComboBox.Items.AddRange accepts.
            string[] valuesArray = new string[lstPrpNames.Count];
            lstPrpNames.CopyTo(valuesArray, 0);
            return valuesArray;
        }

        /// <summary>
        /// Only the name is copied. Unlike the dimension selection, no type is kept.
        /// </summary>
        private void hso_Committed(object sender, EventArgs e)
        {
            this.txtHoleName.Text = ((SelectObject)sender).ObjectName;
        }

        /// <summary>
        /// Removes both handlers from the finished hole selection window.
        /// </summary>
        private void hso_Finished(object sender, EventArgs e)
        {
            ((SelectObject)sender).Committed -= new CommitEventHandler(this.hso_Committed);
            ((SelectObject)sender).Finished -= new FinishEventHandler(this.hso_Finished);
        }

        /// <summary>
        /// Disposes the designer component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds all controls, with text and layout from the form's resources. Every item-type
        /// radio button shares rdoItemType_CheckedChanged, and the name text boxes are read-only,
        /// so names arrive only from the selection windows. It also hooks Load and FormClosed and
        /// makes the form top-most with a fixed border.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AddItemSelect));
            this.rdoDimension = new RadioButton();
            this.rdoState = new RadioButton();
            this.rdoTolerance = new RadioButton();
            this.rdoDescription = new RadioButton();
            this.rdoParent = new RadioButton();
            this.rdoPrp = new RadioButton();
            this.rdoComment = new RadioButton();
            this.rdoColor = new RadioButton();
            this.btnOK = new Button();
            this.btnClose = new Button();
            this.gbDimention = new GroupBox();
            this.txtDimensionName = new TextBox();
            this.btnDimensionSelect = new Button();
            this.label1 = new Label();
            this.gbState = new GroupBox();
            this.txtStateName = new TextBox();
            this.btnStateSelect = new Button();
            this.label2 = new Label();
            this.gbTolerance = new GroupBox();
            this.txtToleranceName = new TextBox();
            this.btnToleranceSelect = new Button();
            this.label3 = new Label();
            this.gbColor = new GroupBox();
            this.label5 = new Label();
            this.gbComment = new GroupBox();
            this.label6 = new Label();
            this.gbDescription = new GroupBox();
            this.label7 = new Label();
            this.gbPrp = new GroupBox();
            this.cmbPrp = new ComboBox();
            this.label8 = new Label();
            this.gbParent = new GroupBox();
            this.label9 = new Label();
            this.gbPartNumber = new GroupBox();
            this.label4 = new Label();
            this.rdoHole = new RadioButton();
            this.rdoVariable = new RadioButton();
            this.rdoThread = new RadioButton();
            this.gbHole = new GroupBox();
            this.txtHoleName = new TextBox();
            this.label10 = new Label();
            this.btnHoleSelect = new Button();
            this.gbVariable = new GroupBox();
            this.cmbVariable = new ComboBox();
            this.label11 = new Label();
            this.gbThread = new GroupBox();
            this.txtThreadName = new TextBox();
            this.label12 = new Label();
            this.btnThreadSelect = new Button();
            this.gbDimention.SuspendLayout();
            this.gbState.SuspendLayout();
            this.gbTolerance.SuspendLayout();
            this.gbColor.SuspendLayout();
            this.gbComment.SuspendLayout();
            this.gbDescription.SuspendLayout();
            this.gbPrp.SuspendLayout();
            this.gbParent.SuspendLayout();
            this.gbPartNumber.SuspendLayout();
            this.gbHole.SuspendLayout();
            this.gbVariable.SuspendLayout();
            this.gbThread.SuspendLayout();
            base.SuspendLayout();
            resources.ApplyResources(this.rdoDimension, "rdoDimension");
            this.rdoDimension.Name = "rdoDimension";
            this.rdoDimension.UseVisualStyleBackColor = true;
            this.rdoDimension.CheckedChanged += new EventHandler(this.rdoItemType_CheckedChanged);
            resources.ApplyResources(this.rdoState, "rdoState");
            this.rdoState.Name = "rdoState";
            this.rdoState.UseVisualStyleBackColor = true;
            this.rdoState.CheckedChanged += new EventHandler(this.rdoItemType_CheckedChanged);
            resources.ApplyResources(this.rdoTolerance, "rdoTolerance");
            this.rdoTolerance.Name = "rdoTolerance";
            this.rdoTolerance.UseVisualStyleBackColor = true;
            this.rdoTolerance.CheckedChanged += new EventHandler(this.rdoItemType_CheckedChanged);
            resources.ApplyResources(this.rdoDescription, "rdoDescription");
            this.rdoDescription.Name = "rdoDescription";
            this.rdoDescription.UseVisualStyleBackColor = true;
            this.rdoDescription.CheckedChanged += new EventHandler(this.rdoItemType_CheckedChanged);
            resources.ApplyResources(this.rdoParent, "rdoParent");
            this.rdoParent.Name = "rdoParent";
            this.rdoParent.UseVisualStyleBackColor = true;
            this.rdoParent.CheckedChanged += new EventHandler(this.rdoItemType_CheckedChanged);
            resources.ApplyResources(this.rdoPrp, "rdoPrp");
            this.rdoPrp.Name = "rdoPrp";
            this.rdoPrp.UseVisualStyleBackColor = true;
            this.rdoPrp.CheckedChanged += new EventHandler(this.rdoItemType_CheckedChanged);
            resources.ApplyResources(this.rdoComment, "rdoComment");
            this.rdoComment.Name = "rdoComment";
            this.rdoComment.UseVisualStyleBackColor = true;
            this.rdoComment.CheckedChanged += new EventHandler(this.rdoItemType_CheckedChanged);
            resources.ApplyResources(this.rdoColor, "rdoColor");
            this.rdoColor.Name = "rdoColor";
            this.rdoColor.UseVisualStyleBackColor = true;
            this.rdoColor.CheckedChanged += new EventHandler(this.rdoItemType_CheckedChanged);
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.gbDimention.Controls.Add(this.txtDimensionName);
            this.gbDimention.Controls.Add(this.btnDimensionSelect);
            this.gbDimention.Controls.Add(this.label1);
            resources.ApplyResources(this.gbDimention, "gbDimention");
            this.gbDimention.Name = "gbDimention";
            this.gbDimention.TabStop = false;
            resources.ApplyResources(this.txtDimensionName, "txtDimensionName");
            this.txtDimensionName.Name = "txtDimensionName";
            this.txtDimensionName.ReadOnly = true;
            this.txtDimensionName.TabStop = false;
            resources.ApplyResources(this.btnDimensionSelect, "btnDimensionSelect");
            this.btnDimensionSelect.Name = "btnDimensionSelect";
            this.btnDimensionSelect.UseVisualStyleBackColor = true;
            this.btnDimensionSelect.Click += new EventHandler(this.btnDimensionSelect_Click);
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.gbState.Controls.Add(this.txtStateName);
            this.gbState.Controls.Add(this.btnStateSelect);
            this.gbState.Controls.Add(this.label2);
            resources.ApplyResources(this.gbState, "gbState");
            this.gbState.Name = "gbState";
            this.gbState.TabStop = false;
            resources.ApplyResources(this.txtStateName, "txtStateName");
            this.txtStateName.Name = "txtStateName";
            this.txtStateName.ReadOnly = true;
            this.txtStateName.TabStop = false;
            resources.ApplyResources(this.btnStateSelect, "btnStateSelect");
            this.btnStateSelect.Name = "btnStateSelect";
            this.btnStateSelect.UseVisualStyleBackColor = true;
            this.btnStateSelect.Click += new EventHandler(this.btnStateSelect_Click);
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.gbTolerance.Controls.Add(this.txtToleranceName);
            this.gbTolerance.Controls.Add(this.btnToleranceSelect);
            this.gbTolerance.Controls.Add(this.label3);
            resources.ApplyResources(this.gbTolerance, "gbTolerance");
            this.gbTolerance.Name = "gbTolerance";
            this.gbTolerance.TabStop = false;
            resources.ApplyResources(this.txtToleranceName, "txtToleranceName");
            this.txtToleranceName.Name = "txtToleranceName";
            this.txtToleranceName.ReadOnly = true;
            this.txtToleranceName.TabStop = false;
            resources.ApplyResources(this.btnToleranceSelect, "btnToleranceSelect");
            this.btnToleranceSelect.Name = "btnToleranceSelect";
            this.btnToleranceSelect.UseVisualStyleBackColor = true;
            this.btnToleranceSelect.Click += new EventHandler(this.btnToleranceSelect_Click);
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.gbColor.Controls.Add(this.label5);
            resources.ApplyResources(this.gbColor, "gbColor");
            this.gbColor.Name = "gbColor";
            this.gbColor.TabStop = false;
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = Color.FromArgb(0, 0xc0, 0);
            this.label5.Name = "label5";
            this.gbComment.Controls.Add(this.label6);
            resources.ApplyResources(this.gbComment, "gbComment");
            this.gbComment.Name = "gbComment";
            this.gbComment.TabStop = false;
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = Color.FromArgb(0, 0xc0, 0);
            this.label6.Name = "label6";
            this.gbDescription.Controls.Add(this.label7);
            resources.ApplyResources(this.gbDescription, "gbDescription");
            this.gbDescription.Name = "gbDescription";
            this.gbDescription.TabStop = false;
            resources.ApplyResources(this.label7, "label7");
            this.label7.ForeColor = Color.FromArgb(0, 0xc0, 0);
            this.label7.Name = "label7";
            this.gbPrp.Controls.Add(this.cmbPrp);
            this.gbPrp.Controls.Add(this.label8);
            resources.ApplyResources(this.gbPrp, "gbPrp");
            this.gbPrp.Name = "gbPrp";
            this.gbPrp.TabStop = false;
            resources.ApplyResources(this.cmbPrp, "cmbPrp");
            this.cmbPrp.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbPrp.FormattingEnabled = true;
            this.cmbPrp.Name = "cmbPrp";
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            this.gbParent.Controls.Add(this.label9);
            resources.ApplyResources(this.gbParent, "gbParent");
            this.gbParent.Name = "gbParent";
            this.gbParent.TabStop = false;
            resources.ApplyResources(this.label9, "label9");
            this.label9.ForeColor = Color.FromArgb(0, 0xc0, 0);
            this.label9.Name = "label9";
            this.gbPartNumber.Controls.Add(this.label4);
            resources.ApplyResources(this.gbPartNumber, "gbPartNumber");
            this.gbPartNumber.Name = "gbPartNumber";
            this.gbPartNumber.TabStop = false;
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = Color.FromArgb(0, 0xc0, 0);
            this.label4.Name = "label4";
            resources.ApplyResources(this.rdoHole, "rdoHole");
            this.rdoHole.Name = "rdoHole";
            this.rdoHole.UseVisualStyleBackColor = true;
            this.rdoHole.CheckedChanged += new EventHandler(this.rdoItemType_CheckedChanged);
            resources.ApplyResources(this.rdoVariable, "rdoVariable");
            this.rdoVariable.Name = "rdoVariable";
            this.rdoVariable.UseVisualStyleBackColor = true;
            this.rdoVariable.CheckedChanged += new EventHandler(this.rdoItemType_CheckedChanged);
            resources.ApplyResources(this.rdoThread, "rdoThread");
            this.rdoThread.Name = "rdoThread";
            this.rdoThread.UseVisualStyleBackColor = true;
            this.rdoThread.CheckedChanged += new EventHandler(this.rdoItemType_CheckedChanged);
            this.gbHole.Controls.Add(this.txtHoleName);
            this.gbHole.Controls.Add(this.label10);
            this.gbHole.Controls.Add(this.btnHoleSelect);
            resources.ApplyResources(this.gbHole, "gbHole");
            this.gbHole.Name = "gbHole";
            this.gbHole.TabStop = false;
            resources.ApplyResources(this.txtHoleName, "txtHoleName");
            this.txtHoleName.Name = "txtHoleName";
            this.txtHoleName.ReadOnly = true;
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            resources.ApplyResources(this.btnHoleSelect, "btnHoleSelect");
            this.btnHoleSelect.Name = "btnHoleSelect";
            this.btnHoleSelect.UseVisualStyleBackColor = true;
            this.btnHoleSelect.Click += new EventHandler(this.btnHoleSelect_Click);
            this.gbVariable.Controls.Add(this.cmbVariable);
            this.gbVariable.Controls.Add(this.label11);
            resources.ApplyResources(this.gbVariable, "gbVariable");
            this.gbVariable.Name = "gbVariable";
            this.gbVariable.TabStop = false;
            resources.ApplyResources(this.cmbVariable, "cmbVariable");
            this.cmbVariable.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbVariable.FormattingEnabled = true;
            this.cmbVariable.Name = "cmbVariable";
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            this.gbThread.Controls.Add(this.txtThreadName);
            this.gbThread.Controls.Add(this.label12);
            this.gbThread.Controls.Add(this.btnThreadSelect);
            resources.ApplyResources(this.gbThread, "gbThread");
            this.gbThread.Name = "gbThread";
            this.gbThread.TabStop = false;
            resources.ApplyResources(this.txtThreadName, "txtThreadName");
            this.txtThreadName.Name = "txtThreadName";
            this.txtThreadName.ReadOnly = true;
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            resources.ApplyResources(this.btnThreadSelect, "btnThreadSelect");
            this.btnThreadSelect.Name = "btnThreadSelect";
            this.btnThreadSelect.UseVisualStyleBackColor = true;
            this.btnThreadSelect.Click += new EventHandler(this.btnThreadSelect_Click);
            resources.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.gbThread);
            base.Controls.Add(this.gbVariable);
            base.Controls.Add(this.gbHole);
            base.Controls.Add(this.btnClose);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.rdoVariable);
            base.Controls.Add(this.rdoThread);
            base.Controls.Add(this.rdoHole);
            base.Controls.Add(this.rdoColor);
            base.Controls.Add(this.rdoComment);
            base.Controls.Add(this.rdoPrp);
            base.Controls.Add(this.rdoParent);
            base.Controls.Add(this.rdoDescription);
            base.Controls.Add(this.rdoTolerance);
            base.Controls.Add(this.rdoState);
            base.Controls.Add(this.rdoDimension);
            base.Controls.Add(this.gbPartNumber);
            base.Controls.Add(this.gbPrp);
            base.Controls.Add(this.gbDescription);
            base.Controls.Add(this.gbComment);
            base.Controls.Add(this.gbColor);
            base.Controls.Add(this.gbTolerance);
            base.Controls.Add(this.gbParent);
            base.Controls.Add(this.gbDimention);
            base.Controls.Add(this.gbState);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "AddItemSelect";
            base.ShowInTaskbar = false;
            base.TopMost = true;
            base.FormClosed += new FormClosedEventHandler(this.AddItemSelect_FormClosed);
            base.Load += new EventHandler(this.AddItemSelect_Load);
            this.gbDimention.ResumeLayout(false);
            this.gbDimention.PerformLayout();
            this.gbState.ResumeLayout(false);
            this.gbState.PerformLayout();
            this.gbTolerance.ResumeLayout(false);
            this.gbTolerance.PerformLayout();
            this.gbColor.ResumeLayout(false);
            this.gbColor.PerformLayout();
            this.gbComment.ResumeLayout(false);
            this.gbComment.PerformLayout();
            this.gbDescription.ResumeLayout(false);
            this.gbDescription.PerformLayout();
            this.gbPrp.ResumeLayout(false);
            this.gbPrp.PerformLayout();
            this.gbParent.ResumeLayout(false);
            this.gbParent.PerformLayout();
            this.gbPartNumber.ResumeLayout(false);
            this.gbPartNumber.PerformLayout();
            this.gbHole.ResumeLayout(false);
            this.gbHole.PerformLayout();
            this.gbVariable.ResumeLayout(false);
            this.gbVariable.PerformLayout();
            this.gbThread.ResumeLayout(false);
            this.gbThread.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Raises Committed with this form as sender, and only if someone has subscribed.
        /// </summary>
        protected void OnCommit(EventArgs e)
        {
            if (this.Committed != null)
            {
                this.Committed(this, e);
            }
        }

        /// <summary>
        /// Raises Finished with this form as sender, and only if someone has subscribed.
        /// </summary>
        protected void OnFinish(EventArgs e)
        {
            if (this.Finished != null)
            {
                this.Finished(this, e);
            }
        }

        /// <summary>
        /// Runs for both the button being unchecked and the one being checked, and recomputes every
        /// group box each time so that exactly the checked kind's group is visible.
        /// </summary>
        private void rdoItemType_CheckedChanged(object sender, EventArgs e)
        {
            this.gbDimention.Visible = this.rdoDimension.Checked;
            this.gbState.Visible = this.rdoState.Checked;
            this.gbTolerance.Visible = this.rdoTolerance.Checked;
            // No radio button belongs to this group, so it is always hidden.
            this.gbPartNumber.Visible = false;
            this.gbColor.Visible = this.rdoColor.Checked;
            this.gbComment.Visible = this.rdoComment.Checked;
            this.gbDescription.Visible = this.rdoDescription.Checked;
            this.gbPrp.Visible = this.rdoPrp.Checked;
            this.gbParent.Visible = this.rdoParent.Checked;
            this.gbHole.Visible = this.rdoHole.Checked;
            this.gbVariable.Visible = this.rdoVariable.Checked;
            this.gbThread.Visible = this.rdoThread.Checked;
        }

        /// <summary>
        /// Copies the selected state name into the read-only text box that btnOK_Click validates.
        /// </summary>
        private void sso_Committed(object sender, EventArgs e)
        {
            this.txtStateName.Text = ((SelectObject)sender).ObjectName;
        }

        /// <summary>
        /// Removes both handlers from the finished state selection window.
        /// </summary>
        private void sso_Finished(object sender, EventArgs e)
        {
            ((SelectObject)sender).Committed -= new CommitEventHandler(this.sso_Committed);
            ((SelectObject)sender).Finished -= new FinishEventHandler(this.sso_Finished);
        }

        /// <summary>
        /// Copies the selected thread name into the read-only text box that btnOK_Click validates.
        /// </summary>
        private void thso_Committed(object sender, EventArgs e)
        {
            this.txtThreadName.Text = ((SelectObject)sender).ObjectName;
        }

        /// <summary>
        /// Removes both handlers from the finished thread selection window.
        /// </summary>
        private void thso_Finished(object sender, EventArgs e)
        {
            ((SelectObject)sender).Committed -= new CommitEventHandler(this.thso_Committed);
            ((SelectObject)sender).Finished -= new FinishEventHandler(this.thso_Finished);
        }

        /// <summary>
        /// Copies the selected tolerance name into the read-only text box that btnOK_Click
        /// validates.
        /// </summary>
        private void tso_Committed(object sender, EventArgs e)
        {
            this.txtToleranceName.Text = ((SelectObject)sender).ObjectName;
        }

        /// <summary>
        /// Removes both handlers from the finished tolerance selection window.
        /// </summary>
        private void tso_Finished(object sender, EventArgs e)
        {
            ((SelectObject)sender).Committed -= new CommitEventHandler(this.tso_Committed);
            ((SelectObject)sender).Finished -= new FinishEventHandler(this.tso_Finished);
        }

        /// <summary>
        /// Builds the name as a "$" token in the language set by isJapanese, plus "@" and the
        /// selected object for object-based kinds. For example, with English and state "Default"
        /// the result is "$STATE@Default". A dimension gives the bare selected name, and if no
        /// button is checked the result is "".
        /// </summary>
        public string ItemName
        {
            get
            {
                // Empty by default, which is returned when no item-type button is checked.
                string itmNm = "";
                if (this.rdoDimension.Checked)
                {
                    itmNm = this.txtDimensionName.Text;
                }
                else if (this.rdoState.Checked)
                {
                    if (this.isJapanese)
                    {
                        itmNm = "$状態";
                    }
                    else
                    {
                        itmNm = "$STATE";
                    }
                    itmNm = itmNm + "@" + this.txtStateName.Text;
                }
                else if (this.rdoTolerance.Checked)
                {
                    if (this.isJapanese)
                    {
                        itmNm = "$公差";
                    }
                    else
                    {
                        itmNm = "$TOLERANCE";
                    }
                    itmNm = itmNm + "@" + this.txtToleranceName.Text;
                }
                else if (this.rdoColor.Checked)
                {
                    if (this.isJapanese)
                    {
                        itmNm = "$色";
                    }
                    else
                    {
                        itmNm = "$COLOR";
                    }
                }
                else if (this.rdoComment.Checked)
                {
                    if (this.isJapanese)
                    {
                        itmNm = "$ｺﾒﾝﾄ";
                    }
                    else
                    {
                        itmNm = "$COMMENT";
                    }
                }
                else if (this.rdoDescription.Checked)
                {
                    if (this.isJapanese)
                    {
                        itmNm = "$ﾕｰｻﾞｰ_注記";
                    }
                    else
                    {
                        itmNm = "$DESCRIPTION";
                    }
                }
                else if (this.rdoPrp.Checked)
                {
                    // Both languages use the same token here.
                    if (this.isJapanese)
                    {
                        itmNm = "$PRP";
                    }
                    else
                    {
                        itmNm = "$PRP";
                    }
                    itmNm = itmNm + "@" + this.cmbPrp.Text;
                }
                else if (this.rdoParent.Checked)
                {
                    if (this.isJapanese)
                    {
                        itmNm = "$親";
                    }
                    else
                    {
                        itmNm = "$PARENT";
                    }
                }
                else if (this.rdoHole.Checked)
                {
                    if (this.isJapanese)
                    {
                        itmNm = "$HW-ｻｲｽﾞ";
                    }
                    else
                    {
                        itmNm = "$HW-SIZE";
                    }
                    itmNm = itmNm + "@" + this.txtHoleName.Text;
                }
                else if (this.rdoVariable.Checked)
                {
                    if (this.isJapanese)
                    {
                        itmNm = "$値";
                    }
                    else
                    {
                        itmNm = "$VALUE";
                    }
                    // A variable has two parts after the token: the variable name and then the
                    // equation folder's name. For example, with English, variable "Width" and
                    // folder "Equations" the result is "$VALUE@Width@Equations".
                    itmNm = itmNm + "@" + cmbVariable.Text + "@" + eqnFldName;

                }
                else if (this.rdoThread.Checked)
                {
                    if (this.isJapanese)
                    {
                        itmNm = "$ねじ山_寸法ﾃｷｽﾄ";
                    }
                    else
                    {
                        itmNm = "$THREAD_CALLOUT";
                    }
                    itmNm = itmNm + "@" + this.txtThreadName.Text;
                }
                return itmNm;
            }
        }

        /// <summary>
        /// Maps the checked radio button to an item type. It falls back to Dimension when none is
        /// checked.
        /// </summary>
        public AbstractItem.ItemType Type
        {
            get
            {
                AbstractItem.ItemType itmType = AbstractItem.ItemType.Dimension;
                if (this.rdoDimension.Checked)
                {
                    itmType = AbstractItem.ItemType.Dimension;
                }
                else if (this.rdoState.Checked)
                {
                    itmType = AbstractItem.ItemType.State;
                }
                else if (this.rdoTolerance.Checked)
                {
                    itmType = AbstractItem.ItemType.Tolerance;
                }
                else if (this.rdoColor.Checked)
                {
                    itmType = AbstractItem.ItemType.Color;
                }
                else if (this.rdoComment.Checked)
                {
                    itmType = AbstractItem.ItemType.Comment;
                }
                else if (this.rdoDescription.Checked)
                {
                    itmType = AbstractItem.ItemType.Description;
                }
                else if (this.rdoPrp.Checked)
                {
                    itmType = AbstractItem.ItemType.Prp;
                }
                else if (this.rdoParent.Checked)
                {
                    itmType = AbstractItem.ItemType.Parent;
                }
                else if (this.rdoHole.Checked)
                {
                    itmType = AbstractItem.ItemType.Hole;
                }
                else if (this.rdoVariable.Checked)
                {
                    itmType = AbstractItem.ItemType.Variable;
                }
                else if (this.rdoThread.Checked)
                {
                    itmType = AbstractItem.ItemType.Thread;
                }
                return itmType;
            }
        }

        public string ItemName_OtherLang
        {
            get
            {
                string itmNm = "";
                if (this.rdoDimension.Checked)
                {
                    itmNm = this.txtDimensionName.Text;
                }
                else if (this.rdoState.Checked)
                {
                    if (!this.isJapanese)
                    {
                        itmNm = "$状態";
                    }
                    else
                    {
                        itmNm = "$STATE";
                    }
                    itmNm = itmNm + "@" + this.txtStateName.Text;
                }
                else if (this.rdoTolerance.Checked)
                {
                    if (!this.isJapanese)
                    {
                        itmNm = "$公差";
                    }
                    else
                    {
                        itmNm = "$TOLERANCE";
                    }
                    itmNm = itmNm + "@" + this.txtToleranceName.Text;
                }
                else if (this.rdoColor.Checked)
                {
                    if (!this.isJapanese)
                    {
                        itmNm = "$色";
                    }
                    else
                    {
                        itmNm = "$COLOR";
                    }
                }
                else if (this.rdoComment.Checked)
                {
                    if (!this.isJapanese)
                    {
                        itmNm = "$ｺﾒﾝﾄ";
                    }
                    else
                    {
                        itmNm = "$COMMENT";
                    }
                }
                else if (this.rdoDescription.Checked)
                {
                    if (!this.isJapanese)
                    {
                        itmNm = "$ﾕｰｻﾞｰ_注記";
                    }
                    else
                    {
                        itmNm = "$DESCRIPTION";
                    }
                }
                else if (this.rdoPrp.Checked)
                {
                    if (!this.isJapanese)
                    {
                        itmNm = "$PRP";
                    }
                    else
                    {
                        itmNm = "$PRP";
                    }
                    itmNm = itmNm + "@" + this.cmbPrp.Text;
                }
                else if (this.rdoParent.Checked)
                {
                    if (!this.isJapanese)
                    {
                        itmNm = "$親";
                    }
                    else
                    {
                        itmNm = "$PARENT";
                    }
                }
                else if (this.rdoHole.Checked)
                {
                    if (!isJapanese)
                    {
                        itmNm = "$HW-ｻｲｽﾞ";
                    }
                    else
                    {
                        itmNm = "$HW-SIZE";
                    }
                    itmNm = itmNm + "@" + this.txtHoleName.Text;
                }
                else if (this.rdoVariable.Checked)
                {
                    if (!isJapanese)
                    {
                        itmNm = "$値";
                    }
                    else
                    {
                        itmNm = "$VALUE";
                    }
                    // The variable name comes before the folder name, as in ItemName.
                    itmNm = itmNm + "@" + cmbVariable.Text + "@" + eqnFldName;
                }
                else if (this.rdoThread.Checked)
                {
                    if (!isJapanese)
                    {
                        itmNm = "$ねじ山_寸法ﾃｷｽﾄ";
                    }
                    else
                    {
                        itmNm = "$THREAD_CALLOUT";
                    }
                    itmNm = itmNm + "@" + this.txtThreadName.Text;
                }
                return itmNm;
            }
        }

        /// <summary>
        /// The dimension type from the latest dimension selection, or 0 if none has been made. It
        /// is not cleared when another kind is chosen.
        /// </summary>
        public int DimensionType
        {
            get
            {
                return dimensionType;
            }
        }
    }
}
