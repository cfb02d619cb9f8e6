/*
 * Provides the dialog for one CRS detail row that holds the entity classification, the TIN and its
 * issuing country, and an additional foreign TIN. The constructor wires BeforeOK, ProtectKeyFields
 * and FormLoad before calling registerEvents. BeforeOK runs an else-if chain of checks, so at most
 * one problem is reported per OK, and a valid TIN is written back in its normalized form. Typing a
 * TIN forces the entity combo to PASSIVE_NFE. Choosing any other entity resets the issuing country
 * to AppModule.CRS_PH and clears the additional TIN fields. The add button releases the lock and
 * passes its caption to the owning ViewClientCRSInput.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using lib.common;
using lib.dao;
using lib.ui;
using lib.ui.appform;
using lib.util;
using obmeno.ui.helper;

using DataSet = lib.dao.DataSet;
using Module = lib.ui.Module;
using lib.srv;

namespace obmeno.ui.view{
	public partial class ViewClientCRSDetailInput : UIDetailDataRowInputView	{

		public ViewClientCRSDetailInput()	{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

      // Undocking keeps pnlForm at its designed size and position instead of filling the dialog.
      pnlForm.Dock=DockStyle.None;
			BeforeOK+=new EventHandler(ViewClientAccCRSDetailInput_BeforeOK);
			ProtectKeyFields+=new EventHandler(ViewClientAccCRSDetailInput_ProtectKeyFields);
			this.FormLoad+=new EventHandler(ViewClientCRSDetailInput_FormLoad);
			registerEvents();
		}

		protected override void Dispose( bool disposing ) {
			if(disposing)
				if(components != null)
					components.Dispose();
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
      this.SuspendLayout();
      // 
      // pnlDetailInput
      // 
      this.pnlDetailInput.Size = new System.Drawing.Size(568, 238);
      // 
      // ViewClientCRSDetailInput
      // 
      
      this.ResumeLayout(false);

    }
		#endregion

		/// <summary>
		/// Three code values, each equal to its own field name.
		/// </summary>
		public class NoTINReason
		{
			public static string A = "A";
			public static string B = "B";
			public static string C = "C";
		}
    /// <summary>
    /// Setting Cancel stops the OK only when e really is a CancelEventArgs; otherwise the flag
    /// lands on a new local instance. The checks form an else-if chain, so the first failing one is
    /// the only one reported.
    /// </summary>
    private void ViewClientAccCRSDetailInput_BeforeOK(object sender, EventArgs e) {
      CancelEventArgs cancelArgs = e as CancelEventArgs ?? new CancelEventArgs();
      ArrayList allErrors = new ArrayList();

      // An entity chosen in cbName needs an issuing country; an empty string counts as missing.
      if (cbName.Value != null && cbName.Value.ToString().Length > 0
        && (cbIssuedBy.Value == null || cbIssuedBy.Value.ToString().Length == 0)) {
        DialogUtil.displayInvalid(MessageDisplay.ERR_REQUIRED_NOADVICEMSG, lbIssuedBy.Text);
        cancelArgs.Cancel = true;
        cbIssuedBy.Focus();

      }
      else if (cbAddlTINCountry.Value!=null && !cbAddlTINCountry.Value.Equals(cbIssuedBy.Value)
        && (txtAdditionalTIN.Value==null || txtAdditionalTIN.Value.Equals(string.Empty))) {
        DialogUtil.displayInvalid(MessageDisplay.ERR_REQUIRED_NOADVICEMSG, lbForeignTIN.Text);
        cancelArgs.Cancel = true;
        txtAdditionalTIN.Focus();

      }
      else if (txtTIN.Value!=null && !txtTIN.Value.Equals(string.Empty)) {
        // TIN.Create checks the value against the issuing country; an empty ErrorMessage means
        // success, and the normalized TINValue replaces what was typed.
        TIN tin = TIN.Create(txtTIN.Value, cbIssuedBy.Value);

        if (string.IsNullOrEmpty(tin.ErrorMessage)) {
          txtTIN.Value = tin.TINValue;

        } else {
          // Substring drops the label's last character, so a label of "TIN:" is shown as "TIN"; an
          // empty label would make the length negative and throw.
          DialogUtil.displayInvalid(MessageDisplay.ERR_NOT_FILLED_CORRECTLY, lbTIN.Text.Substring(0, lbTIN.Text.Length - 1));
          cancelArgs.Cancel = true;
        }
      }
    }

		private void RefreshControl() {
		}

    private void btnAddCRSDetail_Click(object sender, EventArgs e) {
      // OwnerView must be a ViewClientCRSInput; otherwise the as-cast yields null and the call
      // throws NullReferenceException.
      ReleaseLock();
      (OwnerView as ViewClientCRSInput).ProcessGridFunction(btnAddCRSDetail.Text);
      
    }

    private void ViewClientCRSDetailInput_Load(object sender, EventArgs e) {
    }

    private void ViewClientAccCRSDetailInput_ProtectKeyFields(object sender, EventArgs e) {
    }

    public override void initializeUI() {
      base.initializeUI();
      
      // DisableSpaces is applied after the base initialization so it acts on the fully set up
      // txtTIN.
      this.DisableSpaces(this.txtTIN);
    }


    private void btnCancel_Click(object sender, EventArgs e) {

    }

    private void cbName_Validated(object sender, EventArgs e) {
      // The TIN label turns red when no entity is chosen or the entity is FI, and black for every
      // other entity. A non-empty Text with a null Value would throw at ToString.
      if (!string.IsNullOrEmpty(cbName.Text) && !AppModule.EntityType.FI.Equals(cbName.Value.ToString())) {
        lbTIN.ForeColor = Color.Black;

      }else{
        lbTIN.ForeColor = Color.Red;

      }
    }

    private void txtTIN_Validated(object sender, EventArgs e) {
    }

    private void ViewClientCRSDetailInput_FormLoad(object sender, EventArgs e) {
    }

    private void txtTIN_TextChanged(object sender, EventArgs e) {
      // Any non-empty TIN sets the entity combo's text to PASSIVE_NFE.
      if(txtTIN.Text!=null && !txtTIN.Text.Equals(string.Empty)) {
        cbName.Text=AppModule.EntityType.PASSIVE_NFE;

      }
    }

    private void cbName_SelectedIndexChanged(object sender, EventArgs e) {
      // Any entity other than PASSIVE_NFE puts the issuing country back to AppModule.CRS_PH and
      // clears both additional TIN fields; a null Value leaves them untouched.
      if(cbName.Value!=null && !cbName.Value.Equals(AppModule.EntityType.PASSIVE_NFE)) {
        cbIssuedBy.Value=AppModule.CRS_PH;
        cbAddlTINCountry.Value=null;
        txtAdditionalTIN.Value=null;


      }
    }

	}
}
