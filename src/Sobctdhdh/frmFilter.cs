/*
 * A report filter dialog with two date ranges and fields for order number, customer, customer
 * group and unit. The constructor builds the controls and hooks Load only when Public.isRun is
 * true. Load wires the OK and Cancel buttons, sets the status panel and fills default values. OK
 * runs DirMain.ShowReport only when Filterlib.CheckEmptyField returns true. The "..." buttons open
 * Selectlib lookups for their text boxes, and the template combo copies a title from
 * reportlib.dtReports.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using FA.Form.Control;
using FA.Global;
using FA.Form;

namespace Sobctdhdh
{
	public class frmFilter : FAForm
	{
		#region Declare
        private FAButton btnOk;
        private FAButton btnCancel;
		public FATabControl tabreports;
		public FATabPage tabPage1;
		public FALabel lblMau_bc;
		public FALabel lblTitle;		
		public FACombo cboMau_Bao_Cao;
		public FATextBox txtTitle;
        public StatusBarPanel pnContent;
        public FALabel lblOrig_date;
        public FADateTime txtOrig_date1;
        public FALabel lblPlan_date;
        public FADateTime txtPlan_date1;
        public FALabel lblSo_po;
        public FATextBox txtSo_po;
        public FALabel lblMa_kh;
        public FATextBox txtMa_kh;
        public FAButton btnMa_kh;
        public FALabel lblNh_kh1;
        public FATextBox txtNh_kh1;
        public FAButton btnNh_kh1;
        public FALabel lblMa_dvcs;
        public FATextBox txtMa_dvcs;
        public FAButton btnMa_dvcs;
        public FADateTime txtOrig_date2;
        public FADateTime txtPlan_date2;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion
		#region Init
		public frmFilter()
		{
			InitializeComponent();
			// When Public.isRun is false, this_Load never runs, so the OK and Cancel handlers, the
			// defaults and pnContent are all left unset.
			if (Public.isRun){				
                this.Load += new System.EventHandler(this_Load);
			}
		}
        protected override void Dispose(bool disposing) {
            if (disposing){
                if (components != null){
                    components.Dispose();
                }
            }
            base.Dispose( disposing);
        }
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            C1.Win.C1List.Style captionStyle = new C1.Win.C1List.Style();
            C1.Win.C1List.Style evenRowStyle = new C1.Win.C1List.Style();
            C1.Win.C1List.Style footerStyle = new C1.Win.C1List.Style();
            C1.Win.C1List.Style headingStyle = new C1.Win.C1List.Style();
            C1.Win.C1List.Style highLightRowStyle = new C1.Win.C1List.Style();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFilter));
            FA.Form.Control.FAList listItem = new FA.Form.Control.FAList();
            C1.Win.C1List.Style oddRowStyle = new C1.Win.C1List.Style();
            FA.Form.Control.FAList selectItem = new FA.Form.Control.FAList();
            C1.Win.C1List.Style selectedStyle = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style = new C1.Win.C1List.Style();
            this.btnOk = new FA.Form.Control.FAButton();
            this.btnCancel = new FA.Form.Control.FAButton();
            this.tabreports = new FA.Form.Control.FATabControl();
            this.tabPage1 = new FA.Form.Control.FATabPage();
            this.txtPlan_date2 = new FA.Form.Control.FADateTime();
            this.txtOrig_date2 = new FA.Form.Control.FADateTime();
            this.cboMau_Bao_Cao = new FA.Form.Control.FACombo();
            this.txtTitle = new FA.Form.Control.FATextBox();
            this.lblMau_bc = new FA.Form.Control.FALabel();
            this.lblTitle = new FA.Form.Control.FALabel();
            this.lblOrig_date = new FA.Form.Control.FALabel();
            this.txtOrig_date1 = new FA.Form.Control.FADateTime();
            this.lblPlan_date = new FA.Form.Control.FALabel();
            this.txtPlan_date1 = new FA.Form.Control.FADateTime();
            this.lblSo_po = new FA.Form.Control.FALabel();
            this.txtSo_po = new FA.Form.Control.FATextBox();
            this.lblMa_kh = new FA.Form.Control.FALabel();
            this.txtMa_kh = new FA.Form.Control.FATextBox();
            this.btnMa_kh = new FA.Form.Control.FAButton();
            this.lblNh_kh1 = new FA.Form.Control.FALabel();
            this.txtNh_kh1 = new FA.Form.Control.FATextBox();
            this.btnNh_kh1 = new FA.Form.Control.FAButton();
            this.lblMa_dvcs = new FA.Form.Control.FALabel();
            this.txtMa_dvcs = new FA.Form.Control.FATextBox();
            this.btnMa_dvcs = new FA.Form.Control.FAButton();
            this.tabreports.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboMau_Bao_Cao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMau_bc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOrig_date)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrig_date1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPlan_date)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPlan_date1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSo_po)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSo_po)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMa_kh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa_kh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNh_kh1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNh_kh1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMa_dvcs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa_dvcs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrig_date2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPlan_date2)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
            this.btnOk.Location = new System.Drawing.Point(8, 247);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(88, 24);
            this.btnOk.TabIndex = 1;
            this.btnOk.Tag = "#L=001#";
            this.btnOk.Text = "&Nhan";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(104, 247);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Tag = "#L=002#";
            this.btnCancel.Text = "&Huy";
            // 
            // tabreports
            // 
            this.tabreports.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
                        | AnchorStyles.Left) 
                        | AnchorStyles.Right)));
            this.tabreports.Controls.Add(this.tabPage1);
            this.tabreports.Location = new System.Drawing.Point(0, 1);
            this.tabreports.Name = "tabreports";
            this.tabreports.SelectedIndex = 0;
            this.tabreports.Size = new System.Drawing.Size(506, 240);
            this.tabreports.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.txtPlan_date2);
            this.tabPage1.Controls.Add(this.txtOrig_date2);
            this.tabPage1.Controls.Add(this.cboMau_Bao_Cao);
            this.tabPage1.Controls.Add(this.txtTitle);
            this.tabPage1.Controls.Add(this.lblMau_bc);
            this.tabPage1.Controls.Add(this.lblTitle);
            this.tabPage1.Controls.Add(this.lblOrig_date);
            this.tabPage1.Controls.Add(this.txtOrig_date1);
            this.tabPage1.Controls.Add(this.lblPlan_date);
            this.tabPage1.Controls.Add(this.txtPlan_date1);
            this.tabPage1.Controls.Add(this.lblSo_po);
            this.tabPage1.Controls.Add(this.txtSo_po);
            this.tabPage1.Controls.Add(this.lblMa_kh);
            this.tabPage1.Controls.Add(this.txtMa_kh);
            this.tabPage1.Controls.Add(this.btnMa_kh);
            this.tabPage1.Controls.Add(this.lblNh_kh1);
            this.tabPage1.Controls.Add(this.txtNh_kh1);
            this.tabPage1.Controls.Add(this.btnNh_kh1);
            this.tabPage1.Controls.Add(this.lblMa_dvcs);
            this.tabPage1.Controls.Add(this.txtMa_dvcs);
            this.tabPage1.Controls.Add(this.btnMa_dvcs);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(498, 214);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Tag = "#L=100#";
            this.tabPage1.Text = "Dieu kien loc";
            // 
            // cboMau_Bao_Cao
            // 
            this.cboMau_Bao_Cao.AddItemSeparator = ';';
            this.cboMau_Bao_Cao.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
            this.cboMau_Bao_Cao.Caption = "";
            this.cboMau_Bao_Cao.CaptionHeight = 17;
            this.cboMau_Bao_Cao.CaptionStyle = captionStyle;
            this.cboMau_Bao_Cao.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboMau_Bao_Cao.ColumnCaptionHeight = 17;
            this.cboMau_Bao_Cao.ColumnFooterHeight = 17;
            this.cboMau_Bao_Cao.ContentHeight = 18;
            this.cboMau_Bao_Cao.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cboMau_Bao_Cao.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cboMau_Bao_Cao.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
            this.cboMau_Bao_Cao.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cboMau_Bao_Cao.EditorHeight = 18;
            this.cboMau_Bao_Cao.EvenRowStyle = evenRowStyle;
            this.cboMau_Bao_Cao.FooterStyle = footerStyle;
            this.cboMau_Bao_Cao.HeadingStyle = headingStyle;
            this.cboMau_Bao_Cao.HighLightRowStyle = highLightRowStyle;
            this.cboMau_Bao_Cao.Images.Add(((System.Drawing.Image)(resources.GetObject("cboMau_Bao_Cao.Images"))));
            this.cboMau_Bao_Cao.ItemHeight = 15;
            this.cboMau_Bao_Cao.ItemsString = null;
            listItem.Display = "Mau chuan";
            listItem.Value = "001";
            this.cboMau_Bao_Cao.List = new FA.Form.Control.FAList[] {
        listItem};
            this.cboMau_Bao_Cao.Location = new System.Drawing.Point(120, 158);
            this.cboMau_Bao_Cao.MatchEntryTimeout = ((long)(2000));
            this.cboMau_Bao_Cao.MaxDropDownItems = ((short)(5));
            this.cboMau_Bao_Cao.MaxLength = 32767;
            this.cboMau_Bao_Cao.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cboMau_Bao_Cao.Name = "cboMau_Bao_Cao";
            this.cboMau_Bao_Cao.OddRowStyle = oddRowStyle;
            this.cboMau_Bao_Cao.OldValue = null;
            this.cboMau_Bao_Cao.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cboMau_Bao_Cao.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cboMau_Bao_Cao.RowSubDividerColor = System.Drawing.Color.DarkGray;
            selectItem.Display = "Mau chuan";
            selectItem.Value = "001";
            this.cboMau_Bao_Cao.select = selectItem;
            this.cboMau_Bao_Cao.SelectedStyle = selectedStyle;
            this.cboMau_Bao_Cao.Size = new System.Drawing.Size(366, 24);
            this.cboMau_Bao_Cao.Style = style;
            this.cboMau_Bao_Cao.TabIndex = 19;
            this.cboMau_Bao_Cao.Text = "cboMau_bao_cao";
            this.cboMau_Bao_Cao.SelectedValueChanged += new System.EventHandler(this.cboMau_Bao_Cao_SelectedValueChanged);
            this.cboMau_Bao_Cao.PropBag = resources.GetString("cboMau_Bao_Cao.PropBag");
            // 
            // txtTitle
            // 
            this.txtTitle.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
            this.txtTitle.AttachInGrid = false;
            this.txtTitle.BorderColor = System.Drawing.Color.Gray;
            this.txtTitle.Items = null;
            this.txtTitle.Location = new System.Drawing.Point(120, 182);
            this.txtTitle.MaxLength = 0;
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.OldValue = null;
            this.txtTitle.PostValidation.Validation = C1.Win.C1Input.PostValidationTypeEnum.PostValidatingEvent;
            this.txtTitle.PreValidation.Inherit = ((C1.Win.C1Input.PreValidationInheritFlags)(224));
            this.txtTitle.PreValidation.Validation = C1.Win.C1Input.PreValidationTypeEnum.PreValidatingEvent;
            this.txtTitle.Size = new System.Drawing.Size(366, 20);
            this.txtTitle.TabIndex = 20;
            this.txtTitle.Tag = null;
            // 
            // lblMau_bc
            // 
            this.lblMau_bc.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
            this.lblMau_bc.AutoSize = true;
            this.lblMau_bc.Location = new System.Drawing.Point(11, 162);
            this.lblMau_bc.Name = "lblMau_bc";
            this.lblMau_bc.Size = new System.Drawing.Size(65, 15);
            this.lblMau_bc.TabIndex = 9;
            this.lblMau_bc.Tag = "#L=003#";
            this.lblMau_bc.Value = "Mau bao cao";
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(11, 186);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(43, 15);
            this.lblTitle.TabIndex = 10;
            this.lblTitle.Tag = "#L=004#";
            this.lblTitle.Value = "Tieu de";
            // 
            // lblOrig_date
            // 
            this.lblOrig_date.AutoSize = true;
            this.lblOrig_date.Location = new System.Drawing.Point(10, 13);
            this.lblOrig_date.Name = "lblOrig_date";
            this.lblOrig_date.Size = new System.Drawing.Size(27, 15);
            this.lblOrig_date.TabIndex = 21;
            this.lblOrig_date.Tag = "#L=005#";
            this.lblOrig_date.Value = "Orig Date";
            // 
            // txtOrig_date1
            // 
            this.txtOrig_date1.AttachInGrid = false;
            this.txtOrig_date1.EmptyAsNull = true;
            this.txtOrig_date1.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.txtOrig_date1.Location = new System.Drawing.Point(120, 10);
            this.txtOrig_date1.Name = "txtOrig_date1";
            this.txtOrig_date1.OldValue = null;
            this.txtOrig_date1.Size = new System.Drawing.Size(116, 20);
            this.txtOrig_date1.TabIndex = 1;
            this.txtOrig_date1.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // lblPlan_date
            // 
            this.lblPlan_date.AutoSize = true;
            this.lblPlan_date.Location = new System.Drawing.Point(10, 38);
            this.lblPlan_date.Name = "lblPlan_date";
            this.lblPlan_date.Size = new System.Drawing.Size(27, 15);
            this.lblPlan_date.TabIndex = 22;
            this.lblPlan_date.Tag = "#L=006#";
            this.lblPlan_date.Value = "Plan Date";
            // 
            // txtPlan_date1
            // 
            this.txtPlan_date1.AttachInGrid = false;
            this.txtPlan_date1.EmptyAsNull = true;
            this.txtPlan_date1.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.txtPlan_date1.Location = new System.Drawing.Point(120, 35);
            this.txtPlan_date1.Name = "txtPlan_date1";
            this.txtPlan_date1.OldValue = null;
            this.txtPlan_date1.Size = new System.Drawing.Size(116, 20);
            this.txtPlan_date1.TabIndex = 1;
            this.txtPlan_date1.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // lblSo_po
            // 
            this.lblSo_po.AutoSize = true;
            this.lblSo_po.Location = new System.Drawing.Point(10, 63);
            this.lblSo_po.Name = "lblSo_po";
            this.lblSo_po.Size = new System.Drawing.Size(27, 15);
            this.lblSo_po.TabIndex = 23;
            this.lblSo_po.Tag = "#L=007#";
            this.lblSo_po.Value = "Số Order";
            // 
            // txtSo_po
            // 
            this.txtSo_po.AttachInGrid = false;
            this.txtSo_po.BorderColor = System.Drawing.Color.Gray;
            this.txtSo_po.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSo_po.Items = null;
            this.txtSo_po.Location = new System.Drawing.Point(120, 60);
            this.txtSo_po.MaxLength = 0;
            this.txtSo_po.Name = "txtSo_po";
            this.txtSo_po.OldValue = null;
            this.txtSo_po.PostValidation.Validation = C1.Win.C1Input.PostValidationTypeEnum.PostValidatingEvent;
            this.txtSo_po.PreValidation.Inherit = ((C1.Win.C1Input.PreValidationInheritFlags)(224));
            this.txtSo_po.PreValidation.Validation = C1.Win.C1Input.PreValidationTypeEnum.PreValidatingEvent;
            this.txtSo_po.Size = new System.Drawing.Size(241, 20);
            this.txtSo_po.TabIndex = 1;
            // 
            // lblMa_kh
            // 
            this.lblMa_kh.AutoSize = true;
            this.lblMa_kh.Location = new System.Drawing.Point(10, 88);
            this.lblMa_kh.Name = "lblMa_kh";
            this.lblMa_kh.Size = new System.Drawing.Size(27, 15);
            this.lblMa_kh.TabIndex = 24;
            this.lblMa_kh.Tag = "#L=008#";
            this.lblMa_kh.Value = "Mã khách hàng";
            // 
            // txtMa_kh
            // 
            this.txtMa_kh.AttachInGrid = false;
            this.txtMa_kh.BorderColor = System.Drawing.Color.Gray;
            this.txtMa_kh.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMa_kh.Items = null;
            this.txtMa_kh.Location = new System.Drawing.Point(120, 85);
            this.txtMa_kh.MaxLength = 0;
            this.txtMa_kh.Name = "txtMa_kh";
            this.txtMa_kh.OldValue = null;
            this.txtMa_kh.PostValidation.Validation = C1.Win.C1Input.PostValidationTypeEnum.PostValidatingEvent;
            this.txtMa_kh.PreValidation.Inherit = ((C1.Win.C1Input.PreValidationInheritFlags)(224));
            this.txtMa_kh.PreValidation.Validation = C1.Win.C1Input.PreValidationTypeEnum.PreValidatingEvent;
            this.txtMa_kh.Size = new System.Drawing.Size(241, 20);
            this.txtMa_kh.TabIndex = 1;
            // 
            // btnMa_kh
            // 
            this.btnMa_kh.FlatAppearance.BorderSize = 0;
            this.btnMa_kh.FlatStyle = FlatStyle.Popup;
            this.btnMa_kh.Location = new System.Drawing.Point(370, 85);
            this.btnMa_kh.Name = "btnMa_kh";
            this.btnMa_kh.Size = new System.Drawing.Size(25, 20);
            this.btnMa_kh.TabIndex = 2;
            this.btnMa_kh.TabStop = false;
            this.btnMa_kh.Tag = "";
            this.btnMa_kh.Text = "...";
            this.btnMa_kh.Click += new System.EventHandler(this.btnMa_kh_Click);
            // 
            // lblNh_kh1
            // 
            this.lblNh_kh1.AutoSize = true;
            this.lblNh_kh1.Location = new System.Drawing.Point(10, 113);
            this.lblNh_kh1.Name = "lblNh_kh1";
            this.lblNh_kh1.Size = new System.Drawing.Size(27, 15);
            this.lblNh_kh1.TabIndex = 25;
            this.lblNh_kh1.Tag = "#L=009#";
            this.lblNh_kh1.Value = "Nhóm KH1";
            // 
            // txtNh_kh1
            // 
            this.txtNh_kh1.AttachInGrid = false;
            this.txtNh_kh1.BorderColor = System.Drawing.Color.Gray;
            this.txtNh_kh1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNh_kh1.Items = null;
            this.txtNh_kh1.Location = new System.Drawing.Point(120, 110);
            this.txtNh_kh1.MaxLength = 0;
            this.txtNh_kh1.Name = "txtNh_kh1";
            this.txtNh_kh1.OldValue = null;
            this.txtNh_kh1.PostValidation.Validation = C1.Win.C1Input.PostValidationTypeEnum.PostValidatingEvent;
            this.txtNh_kh1.PreValidation.Inherit = ((C1.Win.C1Input.PreValidationInheritFlags)(224));
            this.txtNh_kh1.PreValidation.Validation = C1.Win.C1Input.PreValidationTypeEnum.PreValidatingEvent;
            this.txtNh_kh1.Size = new System.Drawing.Size(241, 20);
            this.txtNh_kh1.TabIndex = 3;
            // 
            // btnNh_kh1
            // 
            this.btnNh_kh1.FlatAppearance.BorderSize = 0;
            this.btnNh_kh1.FlatStyle = FlatStyle.Popup;
            this.btnNh_kh1.Location = new System.Drawing.Point(370, 110);
            this.btnNh_kh1.Name = "btnNh_kh1";
            this.btnNh_kh1.Size = new System.Drawing.Size(25, 20);
            this.btnNh_kh1.TabIndex = 4;
            this.btnNh_kh1.TabStop = false;
            this.btnNh_kh1.Tag = "";
            this.btnNh_kh1.Text = "...";
            this.btnNh_kh1.Click += new System.EventHandler(this.btnNh_kh1_Click);
            // 
            // lblMa_dvcs
            // 
            this.lblMa_dvcs.AutoSize = true;
            this.lblMa_dvcs.Location = new System.Drawing.Point(10, 138);
            this.lblMa_dvcs.Name = "lblMa_dvcs";
            this.lblMa_dvcs.Size = new System.Drawing.Size(27, 15);
            this.lblMa_dvcs.TabIndex = 26;
            this.lblMa_dvcs.Tag = "#L=010#";
            this.lblMa_dvcs.Value = "Mã đvcs";
            // 
            // txtMa_dvcs
            // 
            this.txtMa_dvcs.AttachInGrid = false;
            this.txtMa_dvcs.BorderColor = System.Drawing.Color.Gray;
            this.txtMa_dvcs.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMa_dvcs.Items = null;
            this.txtMa_dvcs.Location = new System.Drawing.Point(120, 135);
            this.txtMa_dvcs.MaxLength = 0;
            this.txtMa_dvcs.Name = "txtMa_dvcs";
            this.txtMa_dvcs.OldValue = null;
            this.txtMa_dvcs.PostValidation.Validation = C1.Win.C1Input.PostValidationTypeEnum.PostValidatingEvent;
            this.txtMa_dvcs.PreValidation.Inherit = ((C1.Win.C1Input.PreValidationInheritFlags)(224));
            this.txtMa_dvcs.PreValidation.Validation = C1.Win.C1Input.PreValidationTypeEnum.PreValidatingEvent;
            this.txtMa_dvcs.Size = new System.Drawing.Size(241, 20);
            this.txtMa_dvcs.TabIndex = 5;
            // 
            // btnMa_dvcs
            // 
            this.btnMa_dvcs.FlatAppearance.BorderSize = 0;
            this.btnMa_dvcs.FlatStyle = FlatStyle.Popup;
            this.btnMa_dvcs.Location = new System.Drawing.Point(370, 135);
            this.btnMa_dvcs.Name = "btnMa_dvcs";
            this.btnMa_dvcs.Size = new System.Drawing.Size(25, 20);
            this.btnMa_dvcs.TabIndex = 6;
            this.btnMa_dvcs.TabStop = false;
            this.btnMa_dvcs.Tag = "";
            this.btnMa_dvcs.Text = "...";
            this.btnMa_dvcs.Click += new System.EventHandler(this.btnMa_dvcs_Click);
            // 
            // txtOrig_date2
            // 
            this.txtOrig_date2.AttachInGrid = false;
            this.txtOrig_date2.EmptyAsNull = true;
            this.txtOrig_date2.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.txtOrig_date2.Location = new System.Drawing.Point(242, 10);
            this.txtOrig_date2.Name = "txtOrig_date2";
            this.txtOrig_date2.OldValue = null;
            this.txtOrig_date2.Size = new System.Drawing.Size(119, 20);
            this.txtOrig_date2.TabIndex = 27;
            this.txtOrig_date2.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // txtPlan_date2
            // 
            this.txtPlan_date2.AttachInGrid = false;
            this.txtPlan_date2.EmptyAsNull = true;
            this.txtPlan_date2.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.txtPlan_date2.Location = new System.Drawing.Point(242, 35);
            this.txtPlan_date2.Name = "txtPlan_date2";
            this.txtPlan_date2.OldValue = null;
            this.txtPlan_date2.Size = new System.Drawing.Size(119, 20);
            this.txtPlan_date2.TabIndex = 28;
            this.txtPlan_date2.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // frmFilter
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(500, 295);
            this.Controls.Add(this.tabreports);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Name = "frmFilter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "";
            this.Text = "Form1";
            this.tabreports.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboMau_Bao_Cao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMau_bc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOrig_date)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrig_date1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPlan_date)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPlan_date1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSo_po)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSo_po)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMa_kh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa_kh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNh_kh1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNh_kh1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMa_dvcs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa_dvcs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOrig_date2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPlan_date2)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
        #endregion
		#region Event
        private void this_Load(object sender, System.EventArgs e) {
            //Hien thong tin user dang dang nhap o thanh trang thai
            pnContent = Public.AddStb(this);
			//Click OK
            btnOk.Click +=new EventHandler(btnOk_Click);
            //Click Cancel
            btnCancel.Click +=new EventHandler(btnCancel_Click);
            //Dien gia tri mac dinh
            txtOrig_date1.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            // Each range runs from the first of the current month to now. On 15 March, for
            // example, both ranges are 1 March to 15 March.
            txtOrig_date2.Value = DateTime.Now;
            txtPlan_date1.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            txtPlan_date2.Value = DateTime.Now;
            txtMa_dvcs.Value = Session.DfUnit;
        }
        private void btnOk_Click(object sender, System.EventArgs e) {
            if (!Filterlib.CheckEmptyField(this, tabreports)){
                return;
            }
            // pnContent is set in this_Load. This handler is attached there too, so the panel
            // always exists by the time OK is clicked.
            pnContent.Text = Options.Str("m_process");
            DirMain.ShowReport(); //Goi report
        }
        /// <summary>
        /// btnCancel is also the form's CancelButton and has DialogResult.Cancel, so Esc takes this
        /// path as well.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e) {
            Close();
        }
		#endregion		
        
        private void cboMau_Bao_Cao_SelectedValueChanged(object sender, EventArgs e)
        {
            if (Public.M_LAN =="V")
            {
                // The combo's SelectedIndex picks the row, so dtReports rows must be in the same
                // order as the combo list. When M_LAN is "V" the title comes from rep_title,
                // otherwise from rep_title2.
                txtTitle.Value = Public.Get_String(reportlib.dtReports.Rows[cboMau_Bao_Cao.SelectedIndex]["rep_title"]);
            }
            else
            {
                txtTitle.Value = Public.Get_String(reportlib.dtReports.Rows[cboMau_Bao_Cao.SelectedIndex]["rep_title2"]);
            }
        }

        private void btnMa_kh_Click(object sender, EventArgs e)
        {
            // Each lookup passes the text box to fill, a condition and a table name. The customer
            // and unit lookups use the always-true condition "1 = 1".
            new Selectlib(txtMa_kh, "1 = 1", "dmkh");
        }

        private void btnNh_kh1_Click(object sender, EventArgs e)
        {
            new Selectlib(txtNh_kh1, "loai_nh = 1", "dmnhkh");
        }

        private void btnMa_dvcs_Click(object sender, EventArgs e)
        {
            new Selectlib(txtMa_dvcs, "1 = 1", "dmdvcs");
        }
    }
}
