/*
 * Turns a client account into a web user. Pressing Enter in the account box looks up the account,
 * fills the read-only name, e-mail, login id and internet-trading fields, and proposes a user
 * code. The Generate button then checks that the code is free and builds a new USER dataset
 * holding a user row, a user-account link, any settings copied from a chosen user, and an access
 * row, then saves it. Generate reads the account row that Enter stores in m_cacc, so Enter must
 * succeed first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using lib.ui.control;
using lib.info;
using lib.common;
using obmeno.schema;
using obmeno.control;
using lib.ui.form;


namespace obmeno.ui
{
    /// <summary>
    /// Summary description for ViewUserWebClient.
    /// </summary>
    public class ViewUserWebClient : lib.ui.form.UIFunctionFormView
	{
        private UILabel uiLabel1;
        private TextBoxClient txtCacc;
        private UILabel lblCaccName;
        private UITextBox uiTextBox5;
        private UILabel uiLabel2;
        private UILabel uiLabel8;
        private UITextBox uiTextBox2;
        private UILabel uiLabel15;
        private UITextBox uiTextBox10;
        /// <summary>
        /// AutoCheck is off, so clicks never toggle it. It only shows the bound
        /// enable_internet_trading value.
        /// </summary>
        private UICheckBox uiCheckBox4;
        /// <summary>
        /// Holds the proposed user code, which the user can edit. Generate reads it trimmed.
        /// </summary>
        private UITextBox txtUser;
        protected UITabControl tabInfo;
        private TabPage pageUserGrp;
        private UIGrid uiGrid1;
        private UIButton uiButton2;
        private UIButton uiButton1;
        private UILabel uiLabel3;
        private UIButton btnGenerate;
        private UILabel uiLabel6;
        /// <summary>
        /// Its binding member is empty, so it is not filled from the loaded record. Its lookup key
        /// is USER.
        /// </summary>
        private UILookupTextBox txtDesktop;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        public ViewUserWebClient()
        {
            InitializeComponent();
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on the explicit Dispose path. On the finalizer path
            // (disposing false) other managed objects may already be finalized.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Base cleanup runs on both paths, after this form's own components are released.
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout grid_dim_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            this.uiLabel1 = new UILabel();
            this.txtCacc = new TextBoxClient();
            this.lblCaccName = new UILabel();
            this.uiTextBox5 = new UITextBox();
            this.uiLabel2 = new UILabel();
            this.uiLabel8 = new UILabel();
            this.uiTextBox2 = new UITextBox();
            this.uiLabel15 = new UILabel();
            this.uiTextBox10 = new UITextBox();
            this.uiCheckBox4 = new UICheckBox();
            this.txtUser = new UITextBox();
            this.tabInfo = new UITabControl();
            this.pageUserGrp = new TabPage();
            this.uiGrid1 = new UIGrid();
            this.uiButton2 = new UIButton();
            this.uiButton1 = new UIButton();
            this.uiLabel3 = new UILabel();
            this.btnGenerate = new UIButton();
            this.uiLabel6 = new UILabel();
            this.txtDesktop = new UILookupTextBox();
            this.tabInfo.SuspendLayout();
            this.pageUserGrp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // uiLabel1
            // 
            this.uiLabel1.Location = new System.Drawing.Point(8, 8);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(76, 23);
            this.uiLabel1.TabIndex = 6;
            this.uiLabel1.Text = "=ClientAcc";
            // 
            // txtCacc
            // 
            this.txtCacc.AcceptsReturn = true;
            this.txtCacc.activeOnly = false;
            this.txtCacc.labelName = this.lblCaccName;
            this.txtCacc.Location = new System.Drawing.Point(88, 8);
            this.txtCacc.Name = "txtCacc";
            this.txtCacc.Size = new System.Drawing.Size(80, 22);
            this.txtCacc.TabIndex = 5;
            this.txtCacc.Text = "";
            this.txtCacc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCacc_KeyDown);
            // 
            // lblCaccName
            // 
            this.lblCaccName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCaccName.Font = new System.Drawing.Font("PMingLiU", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(136)));
            this.lblCaccName.Location = new System.Drawing.Point(176, 8);
            this.lblCaccName.Name = "lblCaccName";
            this.lblCaccName.Size = new System.Drawing.Size(432, 32);
            this.lblCaccName.TabIndex = 7;
            this.lblCaccName.Text = "";
            this.lblCaccName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiTextBox5
            // 
            this.uiTextBox5.bindingDataMember = "email";
            this.uiTextBox5.Location = new System.Drawing.Point(88, 124);
            this.uiTextBox5.Name = "uiTextBox5";
            this.uiTextBox5.ReadOnly = true;
            this.uiTextBox5.Size = new System.Drawing.Size(520, 22);
            this.uiTextBox5.TabIndex = 52;
            this.uiTextBox5.TabStop = false;
            this.uiTextBox5.Tag = "CONTACT";
            this.uiTextBox5.Text = "";
            // 
            // uiLabel2
            // 
            this.uiLabel2.Location = new System.Drawing.Point(8, 96);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Size = new System.Drawing.Size(76, 23);
            this.uiLabel2.TabIndex = 49;
            this.uiLabel2.Text = "=Name";
            // 
            // uiLabel8
            // 
            this.uiLabel8.Location = new System.Drawing.Point(8, 124);
            this.uiLabel8.Name = "uiLabel8";
            this.uiLabel8.Size = new System.Drawing.Size(76, 23);
            this.uiLabel8.TabIndex = 51;
            this.uiLabel8.Tag = "CONTACT";
            this.uiLabel8.Text = "=Email";
            // 
            // uiTextBox2
            // 
            this.uiTextBox2.bindingDataMember = "name";
            this.uiTextBox2.Location = new System.Drawing.Point(88, 96);
            this.uiTextBox2.Name = "uiTextBox2";
            this.uiTextBox2.ReadOnly = true;
            this.uiTextBox2.Size = new System.Drawing.Size(520, 22);
            this.uiTextBox2.TabIndex = 50;
            this.uiTextBox2.TabStop = false;
            this.uiTextBox2.Text = "";
            // 
            // uiLabel15
            // 
            this.uiLabel15.Location = new System.Drawing.Point(292, 152);
            this.uiLabel15.Name = "uiLabel15";
            this.uiLabel15.Size = new System.Drawing.Size(64, 23);
            this.uiLabel15.TabIndex = 67;
            this.uiLabel15.Text = "=LoginId";
            // 
            // uiTextBox10
            // 
            this.uiTextBox10.bindingDataMember = "internet_login_id";
            this.uiTextBox10.Location = new System.Drawing.Point(360, 152);
            this.uiTextBox10.Name = "uiTextBox10";
            this.uiTextBox10.ReadOnly = true;
            this.uiTextBox10.Size = new System.Drawing.Size(108, 22);
            this.uiTextBox10.TabIndex = 66;
            this.uiTextBox10.TabStop = false;
            this.uiTextBox10.Text = "";
            // 
            // uiCheckBox4
            // 
            this.uiCheckBox4.AutoCheck = false;
            this.uiCheckBox4.bindingDataMember = "enable_internet_trading";
            this.uiCheckBox4.dataType = lib.info.DataType.BOOLEAN;
            this.uiCheckBox4.Location = new System.Drawing.Point(88, 152);
            this.uiCheckBox4.Name = "uiCheckBox4";
            this.uiCheckBox4.Size = new System.Drawing.Size(192, 24);
            this.uiCheckBox4.TabIndex = 65;
            this.uiCheckBox4.TabStop = false;
            this.uiCheckBox4.Text = "=InternetTrading";
            // 
            // txtUser
            // 
            this.txtUser.Location = new System.Drawing.Point(88, 36);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(80, 22);
            this.txtUser.TabIndex = 68;
            this.txtUser.Text = "";
            // 
            // tabInfo
            // 
            this.tabInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabInfo.Controls.Add(this.pageUserGrp);
            this.tabInfo.Location = new System.Drawing.Point(12, 180);
            this.tabInfo.Name = "tabInfo";
            this.tabInfo.SelectedIndex = 0;
            this.tabInfo.Size = new System.Drawing.Size(596, 160);
            this.tabInfo.TabIndex = 69;
            // 
            // pageUserGrp
            // 
            this.pageUserGrp.AutoScroll = true;
            this.pageUserGrp.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                    this.uiGrid1,
                                                    this.uiButton2,
                                                    this.uiButton1});
            this.pageUserGrp.Location = new System.Drawing.Point(4, 21);
            this.pageUserGrp.Name = "pageUserGrp";
            this.pageUserGrp.Size = new System.Drawing.Size(588, 135);
            this.pageUserGrp.TabIndex = 0;
            this.pageUserGrp.Text = "=BelongToUserGroup";
            // 
            // uiGrid1
            // 
            this.uiGrid1.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
            this.uiGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            grid_dim_Layout_0.LayoutString = "<GridEXLayoutData><RootTable><Caption>usergroup_member</Caption><Columns Colle" +
                "ction=\"true\"><Column0 ID=\"usergroup_code\"><Caption>usergroup_code</Caption><Dat" +
                "aMember>usergroup_code</DataMember><Key>usergroup_code</Key><Position>0</Positi" +
                "on><Selectable>False</Selectable><Width>234</Width></Column0><Column1 ID=\"name\"" +
                "><Caption>name</Caption><DataMember>name</DataMember><Key>name</Key><Position>" +
                "1</Position><Selectable>False</Selectable><Width>234</Width></Column1></Column" +
                "s><GroupCondition ID=\"\" /><Key>usergroup_member</Key></RootTable></GridEXLayout" +
                "Data>";
            this.uiGrid1.DesignTimeLayout = grid_dim_Layout_0;
            this.uiGrid1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.uiGrid1.gridAttribute.allowAddNew = false;
            this.uiGrid1.gridAttribute.allowEdit = false;
            this.uiGrid1.gridAttribute.cellSelectionMode = lib.ui.control.UIGridCellSelectionMode.ROW_INDEX_BASED;
            this.uiGrid1.Location = new System.Drawing.Point(8, 8);
            this.uiGrid1.Name = "uiGrid1";
            this.uiGrid1.Size = new System.Drawing.Size(572, 81);
            this.uiGrid1.TabIndex = 3;
            // 
            // uiButton2
            // 
            this.uiButton2.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.uiButton2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiButton2.imageName = "usergroup.ico+cancel.ico";
            this.uiButton2.imageSize = new System.Drawing.Size(24, 24);
            this.uiButton2.Location = new System.Drawing.Point(144, 93);
            this.uiButton2.Name = "uiButton2";
            this.uiButton2.Size = new System.Drawing.Size(136, 32);
            this.uiButton2.TabIndex = 2;
            this.uiButton2.Text = "=Btn.DelUserGrp";
            this.uiButton2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiButton1
            // 
            this.uiButton1.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.uiButton1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiButton1.imageName = "usergroup.ico";
            this.uiButton1.imageSize = new System.Drawing.Size(24, 24);
            this.uiButton1.Location = new System.Drawing.Point(8, 93);
            this.uiButton1.Name = "uiButton1";
            this.uiButton1.Size = new System.Drawing.Size(128, 32);
            this.uiButton1.TabIndex = 1;
            this.uiButton1.Text = "=Btn.AddUserGrp";
            this.uiButton1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiLabel3
            // 
            this.uiLabel3.Location = new System.Drawing.Point(8, 36);
            this.uiLabel3.Name = "uiLabel3";
            this.uiLabel3.Size = new System.Drawing.Size(76, 23);
            this.uiLabel3.TabIndex = 70;
            this.uiLabel3.Text = "=UserCode";
            // 
            // btnGenerate
            // 
            this.btnGenerate.imageSize = new System.Drawing.Size(24, 24);
            this.btnGenerate.Location = new System.Drawing.Point(88, 64);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(80, 28);
            this.btnGenerate.TabIndex = 71;
            this.btnGenerate.Text = "Btn.Generate";
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // uiLabel6
            // 
            this.uiLabel6.Location = new System.Drawing.Point(176, 36);
            this.uiLabel6.Name = "uiLabel6";
            this.uiLabel6.Size = new System.Drawing.Size(336, 23);
            this.uiLabel6.TabIndex = 91;
            this.uiLabel6.Text = "=UIViewUser.LoadDesktopFromUser";
            // 
            // txtDesktop
            // 
            this.txtDesktop.bindingDataMember = "";
            this.txtDesktop.Location = new System.Drawing.Point(516, 36);
            this.txtDesktop.lookupKey = "USER";
            this.txtDesktop.Name = "txtDesktop";
            this.txtDesktop.Size = new System.Drawing.Size(92, 22);
            this.txtDesktop.TabIndex = 92;
            this.txtDesktop.Text = "";
            // 
            // ViewUserWebClient
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                    this.uiLabel6,
                                                    this.txtDesktop,
                                                    this.btnGenerate,
                                                    this.uiLabel3,
                                                    this.tabInfo,
                                                    this.txtUser,
                                                    this.uiLabel15,
                                                    this.uiTextBox10,
                                                    this.uiCheckBox4,
                                                    this.uiTextBox5,
                                                    this.uiLabel2,
                                                    this.uiLabel8,
                                                    this.uiTextBox2,
                                                    this.lblCaccName,
                                                    this.uiLabel1,
                                                    this.txtCacc});
            this.Name = "ViewUserWebClient";
            this.Size = new System.Drawing.Size(620, 356);
            this.tabInfo.ResumeLayout(false);
            this.pageUserGrp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGrid1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>The account taken (its client account record), null until Enter takes one.</summary>
        private System.Data.DataRow m_cacc;

        /// <summary>The value of a column of a row, empty when the row has no such column.</summary>
        private static string valueOf(System.Data.DataRow a_row, string a_column)
        {
            // A missing column gives "". A DBNull cell also gives "", since DBNull.ToString
            // returns the empty string. So a short fallback row and null fields both read as
            // blank.
            return a_row.Table.Columns.Contains(a_column) ? a_row[a_column].ToString() : "";
        }

        /// <summary>
        /// Enter takes the account typed and shows its name, e-mail, internet login id and whether
        /// it trades on the internet; the user code offered is its internet login id, else its code.
        /// </summary>
        private void txtCacc_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
            {
                return;
            }
            // The account is cleared before the lookup. If the lookup then throws, Generate finds
            // m_cacc null and refuses, instead of acting on the previous account.
            m_cacc = null;
            System.Data.DataRow l_cacc = txtCacc.findClientInfo();
            if (l_cacc == null)
            {
                // Keeps the fields from being filled when no account matches the text typed.
                throw new lib.exception.AppException("Error.NotFound", "=ClientAcc");
            }
            lib.data.ParameterRow l_key = new lib.data.ParameterRow();
            l_key.addParameter("client_acc_id", l_cacc["client_acc_id"].ToString());
            System.Data.DataTable l_records = ClientInfo.CurrentDBEngine.retrieveControlDataSet("CLIENT_ACC", l_key).Tables["client_acc"];
            // The full record is fetched by id. If that fetch returns no rows, the row from
            // findClientInfo is used instead; valueOf copes with any columns it lacks.
            m_cacc = l_records.Rows.Count > 0 ? l_records.Rows[0] : l_cacc;
            uiTextBox2.Text = valueOf(m_cacc, "name");
            uiTextBox5.Text = valueOf(m_cacc, "email");
            uiTextBox10.Text = valueOf(m_cacc, "internet_login_id");
            // Set from code because AutoCheck is off. Only the exact value "Y" checks the box;
            // "N", "y" or blank leave it clear.
            uiCheckBox4.Checked = valueOf(m_cacc, "enable_internet_trading") == "Y";
            // If the login id is "web01", the user code offered is "web01". If the login id is
            // blank, the offer is the client_acc_code of the lookup row (not of m_cacc), for
            // example "C1001".
            txtUser.Text = uiTextBox10.Text.Length > 0 ? uiTextBox10.Text : valueOf(l_cacc, "client_acc_code");
        }

        /// <summary>
        /// Makes the web user of the account taken: a user of the code typed (web licence) named
        /// after the account and managing it alone, with the desktop (settings and shortcuts) of
        /// the user picked, if one is. A code that is in use already is refused.
        /// </summary>
        private void btnGenerate_Click(object sender, System.EventArgs e)
        {
            if (m_cacc == null)
            {
                // Guards Generate when Enter has not yet taken an account.
                throw new lib.exception.AppException("Error.NotFound", "=ClientAcc");
            }
            string l_user = txtUser.Text.Trim();
            if (l_user.Length == 0)
            {
                throw new lib.exception.AppException("Error.NullValue", "=UserCode");
            }
            lib.service.IDBEngine l_db = ClientInfo.CurrentDBEngine;
            lib.data.ParameterRow l_key = new lib.data.ParameterRow();
            l_key.addParameter("user_code", l_user);
            // A match in the users table for this code stops the save before anything is built.
            if (l_db.retrieveControlDataSet("USER", l_key).Tables["users"].Rows.Count > 0)
            {
                throw new lib.exception.AppException("Error.InvalidValue", "=UserCode", l_user);
            }
            System.Data.DataSet l_new = l_db.initControlDataSet("USER");
            // The arguments after the user code are column and value pairs that newRow applies.
            // The site comes from the current security session.
            l_new.Tables["users"].Rows.Add(newRow(l_new.Tables["users"], l_user, "site_id", AppInfo.CurrentSecuritySession.site_id,
                "user_name", valueOf(m_cacc, "name"), "license_type", "WEB", "pwd_never_expiry", "N"));
            l_new.Tables["user_cacc"].Rows.Add(newRow(l_new.Tables["user_cacc"], l_user, "client_acc_id", valueOf(m_cacc, "client_acc_id"),
                "client_acc_code", valueOf(m_cacc, "client_acc_code"), "name", valueOf(m_cacc, "name")));
            if (txtDesktop.Text.Trim().Length > 0)
            {
                lib.data.ParameterRow l_desktop = new lib.data.ParameterRow();
                l_desktop.addParameter("user_code", txtDesktop.Text.Trim());
                // Every table and row returned for the chosen user is copied. A blank desktop box
                // skips this step.
                System.Data.DataSet l_settings = l_db.retrieveControlDataSet("USER_SETTING", l_desktop);
                foreach (System.Data.DataTable l_table in l_settings.Tables)
                {
                    foreach (System.Data.DataRow l_row in l_table.Rows)
                    {
                        // Each settings table is matched by name to a table of the new dataset. A
                        // table name the USER dataset lacks would fail here.
                        System.Data.DataRow l_copy = l_new.Tables[l_table.TableName].NewRow();
                        foreach (System.Data.DataColumn l_column in l_table.Columns)
                        {
                            l_copy[l_column.ColumnName] = l_row[l_column];
                        }
                        // The copied rows keep all other column values, but their user_code is
                        // rewritten so they belong to the new user.
                        l_copy["user_code"] = l_user;
                        l_new.Tables[l_table.TableName].Rows.Add(l_copy);
                    }
                }
            }
            // A desktop copy may already supply the user_mts_info row. Otherwise a bare row is
            // added so the next line has a row 0 to set.
            if (l_new.Tables["user_mts_info"].Rows.Count == 0)
            {
                l_new.Tables["user_mts_info"].Rows.Add(newRow(l_new.Tables["user_mts_info"], l_user));
            }
            // a web user manages its own account only
            l_new.Tables["user_mts_info"].Rows[0]["access_all_cacc"] = "N";
            // Saves everything as one USER dataset: user, account link, copied settings and access
            // row.
            l_db.saveControlDataSet("USER", l_new, null, null);
            lib.util.ClientLib.showMessage(this, ClientInfo.msg("ViewUserWebClient.Generated", l_user, valueOf(m_cacc, "client_acc_code")));
        }

        /// <summary>A new row of a_table for user a_user with the given column, value pairs.</summary>
        private static System.Data.DataRow newRow(System.Data.DataTable a_table, string a_user, params string[] a_values)
        {
            System.Data.DataRow l_row = a_table.NewRow();
            l_row["user_code"] = a_user;
            // Values are read in pairs, and a trailing unpaired value is skipped. With
            // ("a","1","b","2","c"), columns a and b are set and "c" is skipped. A pair naming
            // user_code would overwrite the one set above.
            for (int i = 0; i + 1 < a_values.Length; i += 2)
            {
                l_row[a_values[i]] = a_values[i + 1];
            }
            return l_row;
        }
   }
}
