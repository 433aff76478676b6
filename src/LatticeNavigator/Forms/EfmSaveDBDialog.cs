/*
 * A modal dialog that collects where and how to save either a whole context or a single data
 * table: the storage type, a file, folder or server database, login details and table names.
 * GetContextInfo and GetTableInfo each build an instance, show or hide the context-only controls,
 * preselect the storage type from the caller's ref value and show the dialog modally. Afterwards
 * they copy the fields into out parameters, map the combo text back to FrmTypeEnum and dispose the
 * dialog. The m_Context flag set by the entry point decides the default file names whenever the
 * storage type changes. OK stays enabled only while the database box is non-empty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using LANRERIA.DataPersistor;
using System.IO;

namespace LatticeNavigator.Forms {
	/// <summary>
	/// Summary description for EfmSaveDBDialog.
	/// </summary>
	public class EfmSaveDBDialog : System.Windows.Forms.Form {
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.ComboBox cmbUloziste;
		private System.Windows.Forms.Panel paKontext;
		private System.Windows.Forms.Label lblRelace;
		private System.Windows.Forms.Label lblAtributy;
		private System.Windows.Forms.Label lblKontext;
		private System.Windows.Forms.GroupBox grpPojmenov;
		private System.Windows.Forms.TextBox edRelace;
		private System.Windows.Forms.TextBox edAtributy;
		private System.Windows.Forms.TextBox edKontext;
		private System.Windows.Forms.Label lblTypV;
		private System.Windows.Forms.Label lblServer;
		private System.Windows.Forms.Button btnSoubor;
		private System.Windows.Forms.TextBox edDatabase;
		private System.Windows.Forms.Label lblDatabase;
		private System.Windows.Forms.TextBox edServer;
		private System.Windows.Forms.GroupBox grpLogin;
		private System.Windows.Forms.TextBox edUserName;
		private System.Windows.Forms.Label lblUsername;
		private System.Windows.Forms.TextBox edPassword;
		private System.Windows.Forms.Label lblPassword;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.CheckBox chkMSSQL2000;
		private System.Windows.Forms.TextBox edObj;
		private System.Windows.Forms.Label lblObj;
		private System.Windows.Forms.CheckBox chkSlozky;
		private System.Windows.Forms.TextBox edTruthVal;
		private System.Windows.Forms.Label lblTruthVal;
		private System.Windows.Forms.Button btnParams;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
		/// <summary>
		/// The four maps are stored by GetContextInfo and only passed on to
		/// fmSaveSettings.ShowExportParams by the Settings button; GetTableInfo leaves them null
		/// and hides that button.
		/// </summary>
		private Hashtable m_objMap;
		private Hashtable m_atrMap;
		private Hashtable m_relMap;
		private Hashtable m_tvMap;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.CheckBox chkSrcData;
		private System.Windows.Forms.TextBox edSourceData;
		/// <summary>
		/// Must be set before the storage combo gets its data source, because
		/// cmbUloziste_SelectedIndexChanged reads it to choose between the "context.*" and "data.*"
		/// default file names.
		/// </summary>
		private bool m_Context = false;
		
		public EfmSaveDBDialog() {
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();
			// edDatabase is still empty here, so OK starts disabled until a storage type fills in
			// a default name or the user enters one.
			this.VisibleOK();
		}

		/// <summary>
		/// The out values are filled from the controls whatever the user pressed, so the caller
		/// must check the returned DialogResult before using them. typ is both input (the
		/// preselected type) and output (the type chosen); a combo text outside the four handled
		/// names throws ArgumentException, and the finally block still disposes the dialog.
		/// </summary>
		public static DialogResult GetContextInfo(Form own,
			out string tblObjectName, out string tblAtributesName, out string tblRelationName, 
			ref FrmTypeEnum typ, out bool msSql2000, out string database,
			out string serverName, out string user, out string heslo,
			out string tlbContext, out string tlbData, out string tlbTruthVal, out bool data, out bool slozky,
			Hashtable objMap, Hashtable atrMap, Hashtable relMap, Hashtable tvMap)
		{
			EfmSaveDBDialog dlg = new EfmSaveDBDialog();
			try {
				dlg.m_Context = true;
				dlg.Text = "Context save properties";
				dlg.edAtributy.Visible = true;
				dlg.lblAtributy.Visible = true;
				dlg.edRelace.Visible = true;
				dlg.lblRelace.Visible = true;
				dlg.grpPojmenov.Text = "Name table of context";
				dlg.lblKontext.Text = "Context";
				dlg.chkSlozky.Visible = true;
				dlg.chkSrcData.Visible = true;
				dlg.edSourceData.Visible = true;
				dlg.btnParams.Visible = true;
				dlg.lblObj.Visible = true;
				dlg.edObj.Visible = true;
				dlg.lblTruthVal.Visible = true;
				dlg.edTruthVal.Visible = true;
				dlg.edAtributy.Visible = true;
				dlg.lblAtributy.Visible = true;
				dlg.lblRelace.Visible = true;
				dlg.edRelace.Visible = true;
				dlg.chkSlozky.Checked = false;
				// chkSlozky is already unchecked by the designer, so setting Checked to false
				// raises no CheckedChanged; calling the handler directly is what actually disables
				// the element-name boxes.
				dlg.chkSlozky_CheckedChanged(null, null);
				dlg.chkSrcData.Checked = false;
				dlg.chkSrcData_CheckedChanged(null, null);
				dlg.m_objMap = objMap;
				dlg.m_atrMap = atrMap;
				dlg.m_relMap = relMap;
				dlg.m_tvMap = tvMap;
				dlg.cmbUloziste.DataSource = Enum.GetNames(typeof(FrmTypeEnum));
				// FindString matches the first item that starts with the given text, ignoring
				// case, so typ's own name is found unless an earlier enum name begins with it.
				dlg.cmbUloziste.SelectedIndex = dlg.cmbUloziste.FindString( typ.ToString());
				DialogResult res = dlg.ShowDialog(own);
				data = dlg.chkSrcData.Checked;
				slozky = dlg.chkSlozky.Checked;
		
				tblObjectName = dlg.edObj.Text;
				tblAtributesName = dlg.edAtributy.Text;
				tblRelationName = dlg.edRelace.Text;
				tlbContext = dlg.edKontext.Text;
				tlbData = dlg.edSourceData.Text;
				tlbTruthVal = dlg.edTruthVal.Text;
				database = dlg.edDatabase.Text;
				serverName = dlg.edServer.Text;
				user = dlg.edUserName.Text;
				heslo = dlg.edPassword.Text;
				msSql2000 = dlg.chkMSSQL2000.Checked;
				// Only these four names are mapped back; any other name in the enum list ends in
				// the exception below.
				if (dlg.cmbUloziste.Text == FrmTypeEnum.Excel_XML.ToString()) {
					typ = FrmTypeEnum.Excel_XML;
				}else if(dlg.cmbUloziste.Text == FrmTypeEnum.Access_MDB.ToString()){
					typ = FrmTypeEnum.Access_MDB;
				}else if(dlg.cmbUloziste.Text == FrmTypeEnum.Text_CSV.ToString()){
					typ = FrmTypeEnum.Text_CSV;
				} else if (dlg.cmbUloziste.Text == FrmTypeEnum.MSSQL.ToString()) {
					typ = FrmTypeEnum.MSSQL;
				}else{
					// chybný typ
					throw new ArgumentException( 
						"Chybný typ položky: "+dlg.cmbUloziste.Text);
				}
				return res;
			}finally {
				if (dlg != null) {
					dlg.Dispose();
				}
			}
		}

		/// <summary>
		/// Same flow as GetContextInfo, but it returns only one table name and hides every
		/// context-only control, so m_Context stays false and the default files are named "data.*".
		/// </summary>
		public static DialogResult GetTableInfo(Form own,
			out string tblDataName, 
			ref FrmTypeEnum typ, out bool msSql2000, out string database,
			out string serverName, out string user, out string heslo) 
		{
			EfmSaveDBDialog dlg = new EfmSaveDBDialog();
			try {
				dlg.m_Context = false;
				dlg.Text = "Properties for saving data table";
				dlg.grpPojmenov.Text = "Name of data table";
				dlg.lblKontext.Text = "Data table";
				// Replaces the designer's "Context" default so the single name box starts with
				// "Data".
				dlg.edKontext.Text = "Data";
				dlg.chkSlozky.Visible = false;
				dlg.chkSrcData.Visible = false;
				dlg.edSourceData.Visible = false;
				dlg.btnParams.Visible = false;
				dlg.lblObj.Visible = false;
				dlg.edObj.Visible = false;
				dlg.lblTruthVal.Visible = false;
				dlg.edTruthVal.Visible = false;
				dlg.edAtributy.Visible = false;
				dlg.lblAtributy.Visible = false;
				dlg.lblRelace.Visible = false;
				dlg.edRelace.Visible = false;
				dlg.cmbUloziste.DataSource = Enum.GetNames(typeof(FrmTypeEnum));
				int result = dlg.cmbUloziste.FindString(typ.ToString());
				dlg.cmbUloziste.SelectedIndex = result;
				DialogResult res = dlg.ShowDialog(own);
				tblDataName = dlg.edKontext.Text;
				database = dlg.edDatabase.Text;
				serverName = dlg.edServer.Text;
				user = dlg.edUserName.Text;
				heslo = dlg.edPassword.Text;
				msSql2000 = dlg.chkMSSQL2000.Checked;
				if (dlg.cmbUloziste.Text == FrmTypeEnum.Excel_XML.ToString()) {
					typ = FrmTypeEnum.Excel_XML;
				}else if(dlg.cmbUloziste.Text == FrmTypeEnum.Access_MDB.ToString()){
					typ = FrmTypeEnum.Access_MDB;
				}else if(dlg.cmbUloziste.Text == FrmTypeEnum.Text_CSV.ToString()){
					typ = FrmTypeEnum.Text_CSV;
				} else if (dlg.cmbUloziste.Text == FrmTypeEnum.MSSQL.ToString()) {
					typ = FrmTypeEnum.MSSQL;
				}else{
					// chybný typ
					throw new ArgumentException( 
						"Chybný typ položky: "+dlg.cmbUloziste.Text);
				}
				return res;
			}finally {
				if (dlg != null) {
					dlg.Dispose();
				}
			}
		}

		/// <summary>
		/// Reconfigures the location and login controls for the chosen type. Each file type
		/// overwrites edDatabase with a default ("context.xls", "data.mdb" and so on), so a path
		/// typed earlier is lost on switching. CSV and MSSQL reset it to empty, which disables OK
		/// until a folder or database is given. The file types also clear edServer; MSSQL leaves it
		/// as it was.
		/// </summary>
		private void cmbUloziste_SelectedIndexChanged(object sender, System.EventArgs e) {
			if (this.cmbUloziste.Text == FrmTypeEnum.Excel_XML.ToString()) {
				this.grpLogin.Enabled = false;
				this.lblServer.Enabled = false;
				this.edServer.Enabled = false;
				this.edServer.Clear();
				this.lblDatabase.Text = "File for store";
				this.edDatabase.Text = (m_Context ? "context.xls" : "data.xls");
				this.btnSoubor.Visible = true;
				this.openFileDialog.DefaultExt = "*.xls";
				this.openFileDialog.FileName = this.edDatabase.Text;
				// The file picker opens next to the executable. CheckFileExists is false in the
				// designer, so a new file name can be chosen.
				this.openFileDialog.InitialDirectory = Path.GetDirectoryName(Application.ExecutablePath);
				this.openFileDialog.Title = "Select file store";
				this.openFileDialog.Filter = "Excel files *.xls|*.xls";
				this.chkMSSQL2000.Enabled = false;
			}else if(this.cmbUloziste.Text == FrmTypeEnum.Access_MDB.ToString()){
				this.grpLogin.Enabled = true;
				this.lblServer.Enabled = false;
				this.edServer.Enabled = false;
				this.edServer.Clear();
				this.lblDatabase.Text = "File store";
				this.edDatabase.Text = (m_Context ? "context.mdb" : "data.mdb");
				this.btnSoubor.Visible = true;
				this.openFileDialog.DefaultExt = "*.mdb";
				this.openFileDialog.FileName = this.edDatabase.Text;
				this.openFileDialog.InitialDirectory = Path.GetDirectoryName(Application.ExecutablePath);
				this.openFileDialog.Title = "Select file store";
				this.openFileDialog.Filter = "Access database file *.mdb|*.mdb";
				this.chkMSSQL2000.Enabled = false;
			}else if(this.cmbUloziste.Text == FrmTypeEnum.Text_CSV.ToString()){
				this.grpLogin.Enabled = false;
				this.lblServer.Enabled = false;
				this.edServer.Enabled = false;
				this.edServer.Clear();
				this.lblDatabase.Text = "File store";
				this.edDatabase.Text = "";
				this.btnSoubor.Visible = true;
				// CSV picks a folder, not a file, so the folder browser is prepared instead of
				// openFileDialog.
				this.folderBrowserDialog.SelectedPath = Path.GetDirectoryName(Application.ExecutablePath);
				this.chkMSSQL2000.Enabled = false;
			}else if(this.cmbUloziste.Text == FrmTypeEnum.MSSQL.ToString()){
				this.chkMSSQL2000.Enabled = true;
				this.grpLogin.Enabled = true;
				this.lblServer.Enabled = true;
				this.edServer.Enabled = true;
				this.lblDatabase.Text = "Database on server";
				this.edDatabase.Text = "";
				this.btnSoubor.Visible = false;
			}
			// edDatabase may have just changed, so the OK state must be rechecked.
			this.VisibleOK();
		}

		/// <summary>
		/// For CSV it shows the folder browser and otherwise the file dialog prepared by the type
		/// handler. Cancelling either one clears the box, so the VisibleOK call below then disables
		/// OK.
		/// </summary>
		private void btnSoubor_Click(object sender, System.EventArgs e) {
			if (this.cmbUloziste.Text == FrmTypeEnum.Text_CSV.ToString()) {
				if (this.folderBrowserDialog.ShowDialog(this) == DialogResult.OK) {
					this.edDatabase.Text = this.folderBrowserDialog.SelectedPath;
				} else {
					this.edDatabase.Clear();
				}
			}else{
				
				if (this.openFileDialog.ShowDialog(this) == DialogResult.OK) {
					this.edDatabase.Text = this.openFileDialog.FileName;
				}else{
					this.edDatabase.Clear();
				}
			}
			this.VisibleOK();
		}

		/// <summary>
		/// The only check is that edDatabase is non-empty; server, login and table names are not
		/// checked. For example, MSSQL with server "srv" but an empty database keeps OK disabled.
		/// </summary>
		private void VisibleOK() {
			if (this.edDatabase.Text.Length > 0) {
				this.btnOK.Enabled = true;
			}else{
				this.btnOK.Enabled = false;
			}
		}

		/// <summary>
		/// Hooked to the Leave event of the combo and several text boxes, so typing a database name
		/// enables OK only once focus leaves that box.
		/// </summary>
		private void EdLeave(object sender, System.EventArgs e) {
			this.VisibleOK();		
		}

		private void chkSrcData_CheckedChanged(object sender, System.EventArgs e) {
			if (this.chkSrcData.Checked) {
				this.edSourceData.Enabled = true;
			}else{
				this.edSourceData.Enabled = false;
			}
		}

		/// <summary>
		/// Enables the per-element table names (objects, attributes, relations, truth values) only
		/// while element export is ticked.
		/// </summary>
		private void chkSlozky_CheckedChanged(object sender, System.EventArgs e) {
			if (this.chkSlozky.Checked) {
				this.lblObj.Enabled = true;
				this.edObj.Enabled = true;
				this.lblTruthVal.Enabled = true;
				this.edTruthVal.Enabled = true;
				this.edAtributy.Enabled = true;
				this.lblAtributy.Enabled = true;
				this.lblRelace.Enabled = true;
				this.edRelace.Enabled = true;
			}else{
				this.lblObj.Enabled = false;
				this.edObj.Enabled = false;
				this.lblTruthVal.Enabled = false;
				this.edTruthVal.Enabled = false;
				this.edAtributy.Enabled = false;
				this.lblAtributy.Enabled = false;
				this.lblRelace.Enabled = false;
				this.edRelace.Enabled = false;
			}
		}

		private void btnParams_Click(object sender, System.EventArgs e) {
			// The maps are passed in the order objects, attributes, truth values, relations, which
			// differs from the order of the fields.
			fmSaveSettings.ShowExportParams(this, m_objMap, m_atrMap, m_tvMap, m_relMap);
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.cmbUloziste = new System.Windows.Forms.ComboBox();
            this.paKontext = new System.Windows.Forms.Panel();
            this.grpPojmenov = new System.Windows.Forms.GroupBox();
            this.edSourceData = new System.Windows.Forms.TextBox();
            this.chkSrcData = new System.Windows.Forms.CheckBox();
            this.chkSlozky = new System.Windows.Forms.CheckBox();
            this.edTruthVal = new System.Windows.Forms.TextBox();
            this.lblTruthVal = new System.Windows.Forms.Label();
            this.edObj = new System.Windows.Forms.TextBox();
            this.lblObj = new System.Windows.Forms.Label();
            this.edRelace = new System.Windows.Forms.TextBox();
            this.edAtributy = new System.Windows.Forms.TextBox();
            this.edKontext = new System.Windows.Forms.TextBox();
            this.lblKontext = new System.Windows.Forms.Label();
            this.lblRelace = new System.Windows.Forms.Label();
            this.lblAtributy = new System.Windows.Forms.Label();
            this.lblTypV = new System.Windows.Forms.Label();
            this.lblServer = new System.Windows.Forms.Label();
            this.btnSoubor = new System.Windows.Forms.Button();
            this.edDatabase = new System.Windows.Forms.TextBox();
            this.lblDatabase = new System.Windows.Forms.Label();
            this.edServer = new System.Windows.Forms.TextBox();
            this.grpLogin = new System.Windows.Forms.GroupBox();
            this.edPassword = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.edUserName = new System.Windows.Forms.TextBox();
            this.lblUsername = new System.Windows.Forms.Label();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.chkMSSQL2000 = new System.Windows.Forms.CheckBox();
            this.btnParams = new System.Windows.Forms.Button();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.paKontext.SuspendLayout();
            this.grpPojmenov.SuspendLayout();
            this.grpLogin.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(272, 286);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(353, 286);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // cmbUloziste
            // 
            this.cmbUloziste.FormattingEnabled = true;
            this.cmbUloziste.Location = new System.Drawing.Point(13, 156);
            this.cmbUloziste.Name = "cmbUloziste";
            this.cmbUloziste.Size = new System.Drawing.Size(78, 21);
            this.cmbUloziste.TabIndex = 2;
            this.cmbUloziste.Leave += new System.EventHandler(this.EdLeave);
            this.cmbUloziste.SelectedIndexChanged += new System.EventHandler(this.cmbUloziste_SelectedIndexChanged);
            // 
            // paKontext
            // 
            this.paKontext.Controls.Add(this.grpPojmenov);
            this.paKontext.Location = new System.Drawing.Point(8, 9);
            this.paKontext.Name = "paKontext";
            this.paKontext.Size = new System.Drawing.Size(424, 123);
            this.paKontext.TabIndex = 3;
            // 
            // grpPojmenov
            // 
            this.grpPojmenov.Controls.Add(this.edSourceData);
            this.grpPojmenov.Controls.Add(this.chkSrcData);
            this.grpPojmenov.Controls.Add(this.chkSlozky);
            this.grpPojmenov.Controls.Add(this.edTruthVal);
            this.grpPojmenov.Controls.Add(this.lblTruthVal);
            this.grpPojmenov.Controls.Add(this.edObj);
            this.grpPojmenov.Controls.Add(this.lblObj);
            this.grpPojmenov.Controls.Add(this.edRelace);
            this.grpPojmenov.Controls.Add(this.edAtributy);
            this.grpPojmenov.Controls.Add(this.edKontext);
            this.grpPojmenov.Controls.Add(this.lblKontext);
            this.grpPojmenov.Controls.Add(this.lblRelace);
            this.grpPojmenov.Controls.Add(this.lblAtributy);
            this.grpPojmenov.Location = new System.Drawing.Point(4, 3);
            this.grpPojmenov.Name = "grpPojmenov";
            this.grpPojmenov.Size = new System.Drawing.Size(416, 117);
            this.grpPojmenov.TabIndex = 3;
            this.grpPojmenov.TabStop = false;
            this.grpPojmenov.Text = "Names of export parts";
            // 
            // edSourceData
            // 
            this.edSourceData.Location = new System.Drawing.Point(209, 33);
            this.edSourceData.Name = "edSourceData";
            this.edSourceData.Size = new System.Drawing.Size(100, 20);
            this.edSourceData.TabIndex = 12;
            this.edSourceData.Text = "Data";
            // 
            // chkSrcData
            // 
            this.chkSrcData.AutoSize = true;
            this.chkSrcData.Location = new System.Drawing.Point(118, 35);
            this.chkSrcData.Name = "chkSrcData";
            this.chkSrcData.Size = new System.Drawing.Size(84, 17);
            this.chkSrcData.TabIndex = 11;
            this.chkSrcData.Text = "Source data";
            this.chkSrcData.UseVisualStyleBackColor = true;
            this.chkSrcData.CheckedChanged += new System.EventHandler(this.chkSrcData_CheckedChanged);
            // 
            // chkSlozky
            // 
            this.chkSlozky.AutoSize = true;
            this.chkSlozky.Location = new System.Drawing.Point(6, 59);
            this.chkSlozky.Name = "chkSlozky";
            this.chkSlozky.Size = new System.Drawing.Size(119, 17);
            this.chkSlozky.TabIndex = 10;
            this.chkSlozky.Text = "Elements of context";
            this.chkSlozky.UseVisualStyleBackColor = true;
            this.chkSlozky.CheckedChanged += new System.EventHandler(this.chkSlozky_CheckedChanged);
            // 
            // edTruthVal
            // 
            this.edTruthVal.Location = new System.Drawing.Point(312, 91);
            this.edTruthVal.Name = "edTruthVal";
            this.edTruthVal.Size = new System.Drawing.Size(100, 20);
            this.edTruthVal.TabIndex = 9;
            this.edTruthVal.Text = "TruthValues";
            // 
            // lblTruthVal
            // 
            this.lblTruthVal.Location = new System.Drawing.Point(309, 74);
            this.lblTruthVal.Name = "lblTruthVal";
            this.lblTruthVal.Size = new System.Drawing.Size(91, 14);
            this.lblTruthVal.TabIndex = 8;
            this.lblTruthVal.Text = "Truth values";
            // 
            // edObj
            // 
            this.edObj.Location = new System.Drawing.Point(3, 91);
            this.edObj.Name = "edObj";
            this.edObj.Size = new System.Drawing.Size(100, 20);
            this.edObj.TabIndex = 7;
            this.edObj.Text = "Objects";
            // 
            // lblObj
            // 
            this.lblObj.AutoSize = true;
            this.lblObj.Location = new System.Drawing.Point(2, 76);
            this.lblObj.Name = "lblObj";
            this.lblObj.Size = new System.Drawing.Size(43, 13);
            this.lblObj.TabIndex = 6;
            this.lblObj.Text = "Objects";
            // 
            // edRelace
            // 
            this.edRelace.Location = new System.Drawing.Point(209, 91);
            this.edRelace.Name = "edRelace";
            this.edRelace.Size = new System.Drawing.Size(100, 20);
            this.edRelace.TabIndex = 5;
            this.edRelace.Text = "Relations";
            this.edRelace.Leave += new System.EventHandler(this.EdLeave);
            // 
            // edAtributy
            // 
            this.edAtributy.Location = new System.Drawing.Point(106, 91);
            this.edAtributy.Name = "edAtributy";
            this.edAtributy.Size = new System.Drawing.Size(100, 20);
            this.edAtributy.TabIndex = 4;
            this.edAtributy.Text = "Attributes";
            this.edAtributy.Leave += new System.EventHandler(this.EdLeave);
            // 
            // edKontext
            // 
            this.edKontext.Location = new System.Drawing.Point(6, 33);
            this.edKontext.Name = "edKontext";
            this.edKontext.Size = new System.Drawing.Size(100, 20);
            this.edKontext.TabIndex = 3;
            this.edKontext.Text = "Context";
            this.edKontext.Leave += new System.EventHandler(this.EdLeave);
            // 
            // lblKontext
            // 
            this.lblKontext.AutoSize = true;
            this.lblKontext.Location = new System.Drawing.Point(6, 17);
            this.lblKontext.Name = "lblKontext";
            this.lblKontext.Size = new System.Drawing.Size(43, 13);
            this.lblKontext.TabIndex = 0;
            this.lblKontext.Text = "Context";
            // 
            // lblRelace
            // 
            this.lblRelace.AutoSize = true;
            this.lblRelace.Location = new System.Drawing.Point(208, 75);
            this.lblRelace.Name = "lblRelace";
            this.lblRelace.Size = new System.Drawing.Size(51, 13);
            this.lblRelace.TabIndex = 2;
            this.lblRelace.Text = "Relations";
            // 
            // lblAtributy
            // 
            this.lblAtributy.AutoSize = true;
            this.lblAtributy.Location = new System.Drawing.Point(103, 75);
            this.lblAtributy.Name = "lblAtributy";
            this.lblAtributy.Size = new System.Drawing.Size(51, 13);
            this.lblAtributy.TabIndex = 1;
            this.lblAtributy.Text = "Attributes";
            // 
            // lblTypV
            // 
            this.lblTypV.AutoSize = true;
            this.lblTypV.Location = new System.Drawing.Point(15, 138);
            this.lblTypV.Name = "lblTypV";
            this.lblTypV.Size = new System.Drawing.Size(31, 13);
            this.lblTypV.TabIndex = 4;
            this.lblTypV.Text = "Type";
            // 
            // lblServer
            // 
            this.lblServer.AutoSize = true;
            this.lblServer.Location = new System.Drawing.Point(94, 142);
            this.lblServer.Name = "lblServer";
            this.lblServer.Size = new System.Drawing.Size(38, 13);
            this.lblServer.TabIndex = 5;
            this.lblServer.Text = "Server";
            // 
            // btnSoubor
            // 
            this.btnSoubor.Location = new System.Drawing.Point(375, 196);
            this.btnSoubor.Name = "btnSoubor";
            this.btnSoubor.Size = new System.Drawing.Size(53, 23);
            this.btnSoubor.TabIndex = 6;
            this.btnSoubor.Text = "File";
            this.btnSoubor.UseVisualStyleBackColor = true;
            this.btnSoubor.Click += new System.EventHandler(this.btnSoubor_Click);
            // 
            // edDatabase
            // 
            this.edDatabase.Location = new System.Drawing.Point(13, 199);
            this.edDatabase.Name = "edDatabase";
            this.edDatabase.Size = new System.Drawing.Size(356, 20);
            this.edDatabase.TabIndex = 7;
            this.edDatabase.Leave += new System.EventHandler(this.EdLeave);
            // 
            // lblDatabase
            // 
            this.lblDatabase.AutoSize = true;
            this.lblDatabase.Location = new System.Drawing.Point(13, 183);
            this.lblDatabase.Name = "lblDatabase";
            this.lblDatabase.Size = new System.Drawing.Size(53, 13);
            this.lblDatabase.TabIndex = 8;
            this.lblDatabase.Text = "Database";
            // 
            // edServer
            // 
            this.edServer.Location = new System.Drawing.Point(97, 157);
            this.edServer.Name = "edServer";
            this.edServer.Size = new System.Drawing.Size(327, 20);
            this.edServer.TabIndex = 9;
            this.edServer.Leave += new System.EventHandler(this.EdLeave);
            // 
            // grpLogin
            // 
            this.grpLogin.Controls.Add(this.edPassword);
            this.grpLogin.Controls.Add(this.lblPassword);
            this.grpLogin.Controls.Add(this.edUserName);
            this.grpLogin.Controls.Add(this.lblUsername);
            this.grpLogin.Location = new System.Drawing.Point(8, 225);
            this.grpLogin.Name = "grpLogin";
            this.grpLogin.Size = new System.Drawing.Size(420, 52);
            this.grpLogin.TabIndex = 10;
            this.grpLogin.TabStop = false;
            this.grpLogin.Text = "Login";
            // 
            // edPassword
            // 
            this.edPassword.Location = new System.Drawing.Point(266, 17);
            this.edPassword.Name = "edPassword";
            this.edPassword.PasswordChar = '*';
            this.edPassword.Size = new System.Drawing.Size(148, 20);
            this.edPassword.TabIndex = 3;
            this.edPassword.Leave += new System.EventHandler(this.EdLeave);
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(207, 20);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(53, 13);
            this.lblPassword.TabIndex = 2;
            this.lblPassword.Text = "Password";
            // 
            // edUserName
            // 
            this.edUserName.Location = new System.Drawing.Point(70, 17);
            this.edUserName.Name = "edUserName";
            this.edUserName.Size = new System.Drawing.Size(128, 20);
            this.edUserName.TabIndex = 1;
            this.edUserName.Leave += new System.EventHandler(this.EdLeave);
            // 
            // lblUsername
            // 
            this.lblUsername.AutoSize = true;
            this.lblUsername.Location = new System.Drawing.Point(9, 20);
            this.lblUsername.Name = "lblUsername";
            this.lblUsername.Size = new System.Drawing.Size(60, 13);
            this.lblUsername.TabIndex = 0;
            this.lblUsername.Text = "User Name";
            // 
            // openFileDialog
            // 
            this.openFileDialog.CheckFileExists = false;
            this.openFileDialog.FileName = "openFileDialog";
            // 
            // chkMSSQL2000
            // 
            this.chkMSSQL2000.AutoSize = true;
            this.chkMSSQL2000.Location = new System.Drawing.Point(138, 140);
            this.chkMSSQL2000.Name = "chkMSSQL2000";
            this.chkMSSQL2000.Size = new System.Drawing.Size(90, 17);
            this.chkMSSQL2000.TabIndex = 11;
            this.chkMSSQL2000.Text = "MSSQL 2000";
            this.chkMSSQL2000.UseVisualStyleBackColor = true;
            // 
            // btnParams
            // 
            this.btnParams.Location = new System.Drawing.Point(8, 286);
            this.btnParams.Name = "btnParams";
            this.btnParams.Size = new System.Drawing.Size(75, 23);
            this.btnParams.TabIndex = 12;
            this.btnParams.Text = "Settings";
            this.btnParams.UseVisualStyleBackColor = true;
            this.btnParams.Click += new System.EventHandler(this.btnParams_Click);
            // 
            // EfmSaveDBDialog
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(435, 316);
            this.Controls.Add(this.btnParams);
            this.Controls.Add(this.chkMSSQL2000);
            this.Controls.Add(this.grpLogin);
            this.Controls.Add(this.edServer);
            this.Controls.Add(this.lblDatabase);
            this.Controls.Add(this.edDatabase);
            this.Controls.Add(this.btnSoubor);
            this.Controls.Add(this.lblServer);
            this.Controls.Add(this.lblTypV);
            this.Controls.Add(this.paKontext);
            this.Controls.Add(this.cmbUloziste);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EfmSaveDBDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Save properties";
            this.paKontext.ResumeLayout(false);
            this.grpPojmenov.ResumeLayout(false);
            this.grpPojmenov.PerformLayout();
            this.grpLogin.ResumeLayout(false);
            this.grpLogin.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

	}
}
