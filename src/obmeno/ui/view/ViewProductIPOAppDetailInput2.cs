/*
 * Variant of the IPO application input form that also checks applicants for duplicate identity.
 * After the base setup, four identity fields call checkIDDuplicate whenever their validated value
 * changes. The check sends the form's applicant fields to the server with the duplicate-ID
 * function code and shows the returned message when the result code is not "0". BeforeOK is
 * overridden with an empty body, replacing the base behaviour.
 */
using System;
using System.Windows.Forms;
using lib.util;

using lib.ui;
using lib.ui.app;
using lib.ui.appform;
using lib.ui.control;
using lib.ui.form;
using lib.common;
using lib.data.dataentity;
using lib.data.dataset;
using lib.data.dao;
using lib.client;
using lib.events;

using obmeno.ui;
using obmeno.common.appsrv;
using obmeno.common.model;

namespace obmeno.ui.view
{
	public partial class ViewProductIPOAppDetailInput2 : ViewProductIPOAppDetailInput
	{
		public ViewProductIPOAppDetailInput2()
			: base()
		{
			InitializeComponent();
		}

		public override void initializeUI()
		{
			base.initializeUI();
			// The base initializeUI already ran, and the duplicate-check hooks are added only once
			// the main form exists.
			if (MainForm.IsMainFormInitialized() == false) return;
			this.txtIDNumber.ValidatedValueChanged += this.checkIDDuplicate;
			this.txtBirthday.ValidatedValueChanged += this.checkIDDuplicate;
			this.txtIDCard.ValidatedValueChanged += this.checkIDDuplicate;
			this.txtFixedPhone.ValidatedValueChanged += this.checkIDDuplicate;

		}

		/// <summary>
		/// Replaces the base handler without calling it, so the base's button enabling is not
		/// performed for this form.
		/// </summary>
		protected override void ViewProductIPOAppDetailInput_BeforeOK(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Sends the applicant's details for a duplicate ID check and shows the server's message
		/// when it reports a duplicate; any error is swallowed.
		/// </summary>
		private void checkIDDuplicate(object sender, EventArgs e)
		{
			#region

			try
			{
				// The cast assumes the validated-value event args; a different args type throws
				// and falls into the silent catch.
				var args = ((UIValidatedValueChangedEventArgs)e);

				// A field cleared to empty or whitespace triggers no check.
				if (args.LastValue == null || ((string)(args.LastValue)).Trim() == "")
					return;

				if (this.txtIDNumber.ValueText.Trim() == "")
					return;

				// At least one of ID card and birthday must be filled. For example, an ID number
				// and birthday with no ID card still run the check.
				if (txtIDCard.ValueText.Trim() == "" && txtBirthday.ValueText.Trim() == "")
					return;

                AppSrvMethodResult result =
                    ClassLoader.brokeractionresult_5("1", this.txtInstitutionName.ValueText,
                        this.txtBatchReference.ValueText, this.txtID.ValueText, foe.business.function.BaseFunction.E2E_PASSWORD,
                        this.txtCommissionCode.ValueText,
                        this.txtFirstName.ValueText, this.txtLastName.ValueText, this.txtIDNumber.ValueText,
                        this.txtIDCard.ValueText, this.txtBirthday.ValueDate, this.txtCellPhone.ValueText,
                        this.txtFixedPhone.ValueText,
                        SessionData.brokerInformation.d1, foe.business.function.BaseFunction.VALIDATE_ID_DUPLICATE);
				// "0" means no duplicate; any other code shows the server's tag4 text.
				if (!result.rs.ToString().Equals("0"))
				{
					MsgBox.ShowError(result.tag4.ToString());
				}
			}
			catch (AppException ex)
			{
			}
			catch (Exception ex2)
			{

			}
			#endregion

		}
		private string checkPhonePassword()
		{
			return null;
		}

		/// <summary>
		/// 取cacc,phone_password的下單帳號
		/// </summary>
		/// <returns>password</returns>
		private string getValidPhonePasswordCacc()
		{
			return null;
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ViewProductIPOAppDetailInput2
			// 
			this.ResumeLayout(false);

		}
	}
}
