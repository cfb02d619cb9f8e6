/*
 * Provides the main CRS input form for one client, covering entity type and sub-type, addresses,
 * dates and TINs. BeforeOK validates in stages: first all missing mandatory fields are gathered
 * into one message, then dates are checked one at a time, then the rules of the chosen entity
 * sub-type, and finally the foreign TIN or the local TIN. Each stage cancels and returns on
 * failure, so a later stage runs only when every earlier one passes. RefreshControl sizes the
 * panel of the chosen entity type, defaults and clears the sub-type boxes, and mirrors Checked
 * into IsChecked, which RefreshSubID then reads to write the sub-type code into txtEntityCode.
 * btnAddCRS forwards its caption to the owner and, when no sequence number is set, acts on Remove,
 * Close or another caption, copying client data into the CRSCP table and the clone detail input.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;

using lib.common;
using lib.dao;
using lib.ui;
using lib.ui.appform;
using lib.util;

using DataSet = lib.dao.DataSet;
using Module = lib.ui.Module;

namespace obmeno.ui.view {
  public partial class ViewClientCRSInput : UIDetailDataRowInputView {
    /// <summary>
    /// These codes are compared against cbEntityType.Value in BeforeOK, RefreshSubID and
    /// RefreshControl.
    /// </summary>
    public class EntityType {
      public static string FI = "FI";
      public static string ACTIVE_NFE = "ACTIVE_NFE";
      public static string PASSIVE_NFE = "PASSIVE_NFE";
    }

    /// <summary>
    /// RefreshSubID writes one of these codes into txtEntityCode. BeforeOK compares txtEntityCode
    /// against SchemaRegistry.EntitySubType, not against these fields.
    /// </summary>
    public class EntitySubType {
      public static string FI_1 = "FI_1";
      public static string FI_2 = "FI_2";
      public static string ACTIVE_NFE_1 = "ACTIVE_NFE_1";
      public static string ACTIVE_NFE_2 = "ACTIVE_NFE_2";
      public static string ACTIVE_NFE_3 = "ACTIVE_NFE_3";
      public static string ACTIVE_NFE_4 = "ACTIVE_NFE_4";
      public static string PASSIVE_NFE_1 = "PASSIVE_NFE_1";
      public static string PASSIVE_NFE_2 = "PASSIVE_NFE_2";
    }

    public ViewClientCRSInput() {
      InitializeComponent();

      dsCountryInput.ActivateLookupType();

     // string.Equals with a null or non-string argument returns false, so an empty entity code
     // also disables Save. Only PASSIVE_NFE_1 with pmSpecialClosedAccount off leaves it enabled.
     if(pmSpecialClosedAccount || !EntitySubType.PASSIVE_NFE_1.Equals(txtEntityCode.Value)) {
       btnSave.Enabled=false;
     }
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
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
    private void InitializeComponent() {
      this.SuspendLayout();
      // 
      // pnlDetailInput
      // 
      this.pnlDetailInput.Size = new System.Drawing.Size(960, 350);
      // 
      // ViewClientCRSInput
      // 
      this.AcceptButton = null;
      this.BeforeOK+=new EventHandler(ViewClientAccCRSInput_BeforeOK);
      this.ProtectKeyFields+=new EventHandler(ViewClientAccCRSInput_ProtectKeyFields);
      this.FormLoad+=new EventHandler(ViewClientCRSDetailInput_Load);
      
      this.singleFormMode=true;
      this.ResumeLayout(false);

    }
    #endregion

		/// <summary>
		/// Setting Cancel stops the OK only when e is a CancelEventArgs. Each stage below returns
		/// right after cancelling, so later stages assume the earlier ones passed.
		/// </summary>
		private void ViewClientAccCRSInput_BeforeOK(object sender, EventArgs e) {
			CancelEventArgs cancelArgs = e as CancelEventArgs ?? new CancelEventArgs();
			var allErrors = new ArrayList();
      
			//if txtTIN is empty validate noTinReason
			if (txtTIN.Value==null || txtTIN.Value.ToString().Equals("")) {
				if (cbNoTINReason.Value==null || cbNoTINReason.Value.ToString().Equals("")) {
					allErrors.Add(lbTIN.Text ?? "");
					}
				}
			
			// Only null is tested for these fields, so an empty string passes this stage.
			if(cbPermanentCountry.Value==null) {
				allErrors.Add(lbPermanentCountry.Text??"");
				}
			
			if(txtPermanentCity.Value==null) {
				allErrors.Add(lbPermanentCity.Text??"");
				}
			
			if(txtPermanentAddress.Value==null) {
				allErrors.Add(lbPermanentAddress.Text??"");
				}
			
			if(cbRelationship.Value==null) {
				allErrors.Add(lbRelationship.Text??"");
				}
			
			if(cbTreatyCountry.Value==null) {
				allErrors.Add(lbTreatyCountry.Text??"");
				}
			
			// For missing City and Address, the message is ERR_MANDATORY_FIELDS_1ARG followed by
			// the lines "- City" and "- Address". The Replace then removes every "() : " in the
			// result.
			if(allErrors.Count!=0) {
				#region Display Error Message
				lib.util.StringBuilder message = new lib.util.StringBuilder();
				message.Append(MessageDisplay.ERR_MANDATORY_FIELDS_1ARG);

			  foreach(string fld in allErrors) {
			    message.Append(Environment.NewLine);
			    message.Append("- ");
			    message.Append(fld);
			  }

				DialogUtil.displayInvalid(message.ToString().Replace("() : ", ""));
				#endregion
				cancelArgs.Cancel=true;
				return;
				}

#region Invalid Dates
			// ValidateSQLDate returning anything other than DateTime.MinValue is treated as a
			// failure. Birth dates use MIN_BIRTHDATE as the lower bound, the other dates use
			// MIN_SQLDATE, and none has an upper bound.
			if(txtDOB.Value!=null && (lib.common.FormatValidator.ValidateSQLDate((DateTime)txtDOB.Value, DateUtil.MIN_BIRTHDATE, null)!=DateTime.MinValue)) {
				DialogUtil.displayInvalid(MessageDisplay.ERR_NOT_FILLED_CORRECTLY, lbDOB.Text);
				cancelArgs.Cancel=true;
				txtDOB.SelectAll();
				txtDOB.Focus();
				return;
				}
			if(txtNotificationDate.Value!=null && (lib.common.FormatValidator.ValidateSQLDate((DateTime)txtNotificationDate.Value, DateUtil.MIN_SQLDATE, null)!=DateTime.MinValue)) {
				DialogUtil.displayInvalid(MessageDisplay.ERR_NOT_FILLED_CORRECTLY, lbNotificationDate.Text);
				cancelArgs.Cancel=true;
				txtNotificationDate.SelectAll();
				txtNotificationDate.Focus();
				return;
				}
			if(txtIdValidThru.Value!=null && (lib.common.FormatValidator.ValidateSQLDate((DateTime)txtIdValidThru.Value, DateUtil.MIN_SQLDATE, null)!=DateTime.MinValue)) {
				DialogUtil.displayInvalid(MessageDisplay.ERR_NOT_FILLED_CORRECTLY, lbIdValidThru.Text);
				cancelArgs.Cancel=true;
				txtIdValidThru.SelectAll();
				txtIdValidThru.Focus();
				return;
				}
#endregion

			#region saving invalid Entities
			// The list is reused to collect the entity-rule failures. The message below only
			// checks whether the list is empty, not what it contains.
			allErrors.Clear();
			
			if(cbEntityType.Value!=null && cbEntityType.Value.Equals(EntityType.FI)) {
				//fi
				if(SchemaRegistry.EntitySubType.FI_1.Equals(txtEntityCode.Value)) {
					// These rules call Equals on each combo's Value, so every combo tested for the
					// active sub-type must hold a value, or the call throws.
					if(!cbCompanyFI.Value.Equals("Y")) {
						allErrors.Add(txtFI.Value.ToString().Trim());
						}
					}
				else if(SchemaRegistry.EntitySubType.FI_2.Equals(txtEntityCode.Value)) {
					// FI_2 fails only when accounts cannot be held while all four of investment
					// entity, depository, customer assets and customer accounts are "Y".
					if((!cbCanHoldAccounts.Value.Equals("Y") && cbInvestmentEntity.Value.Equals("Y") && cbDepository.Value.Equals("Y") && cbMaintainsCustomerAssets.Value.Equals("Y") && cbMaintainsCustomerAccounts.Value.Equals("Y"))) {
						allErrors.Add(txtFI.Value.ToString().Trim());
						}
					}
				}
			else if(cbEntityType.Value!=null && cbEntityType.Value.Equals(EntityType.ACTIVE_NFE)) {
				//active_nfe
				if(SchemaRegistry.EntitySubType.ACTIVE_NFE_1.Equals(txtEntityCode.Value)) {
					// ACTIVE_NFE_1 fails when the business is not active, or when either the
					// entity or its affiliates are listed in the US.
					if(!cbActiveBusiness.Value.Equals("Y") || cbListedInUS.Value.Equals("Y")||cbAffiliatesListedInUS.Value.Equals("Y")) {
						allErrors.Add(txtActiveBusiness.Value.ToString().Trim());
						}
					}
				else if(SchemaRegistry.EntitySubType.ACTIVE_NFE_2.Equals(txtEntityCode.Value)) {
					if(!cbGovernmentEntity.Value.Equals("Y")) {
						allErrors.Add(txtActiveBusiness.Value.ToString().Trim());
						}
					}
				else if(SchemaRegistry.EntitySubType.ACTIVE_NFE_3.Equals(txtEntityCode.Value)) {
					if(!cbPension.Value.Equals("Y")) {
						allErrors.Add(txtActiveBusiness.Value.ToString().Trim());
						}
					}
				else if(SchemaRegistry.EntitySubType.ACTIVE_NFE_4.Equals(txtEntityCode.Value)) {
					if(!cbIntlOrganization.Value.Equals("Y")) {
						allErrors.Add(txtActiveBusiness.Value.ToString().Trim());
						}
					}
				}
			else if(cbEntityType.Value!=null && cbEntityType.Value.Equals(EntityType.PASSIVE_NFE)) {
				//passive_nfe
				if(SchemaRegistry.EntitySubType.PASSIVE_NFE_1.Equals(txtEntityCode.Value)) {
					// PASSIVE_NFE_1 fails when the passive-business flag is "Y"; PASSIVE_NFE_2
					// fails when neither the entity nor its affiliates are listed in the US.
					if(cbPassiveBusiness.Value.Equals("Y")) {
						allErrors.Add(txtPassiveBusiness.Value.ToString().Trim());
						}
					}
				else if(SchemaRegistry.EntitySubType.PASSIVE_NFE_2.Equals(txtEntityCode.Value)){
					if(!cbListedInUS.Value.Equals("Y") && !cbAffiliatesListedInUS.Value.Equals("Y")) {
						allErrors.Add(txtPassiveBusiness.Value.ToString().Trim());
						}
					}
				
				// The controlling-person checks run for every passive sub-type. A US person needs
				// an SSN. For a person listed in the US, a missing TIN adds the control's name,
				// and a TIN given together with a no-TIN reason adds the TIN text.
				if(cbControllingPerson.Value.Equals("Y")) {
					if(cbControllingPersonUS.Value.Equals("Y")) {
						if(txtSSN.Value==null) {
							allErrors.Add(txtSSN.Name);
							}
						}
					if(cbControllingPersonListedInUS.Value.Equals("Y")) {
						if(txtTIN.Value==null) {
							allErrors.Add(txtTIN.Name);
							}
						else{
							if(cbNoTINReason.Value != null){
								allErrors.Add(txtTIN.Value.ToString().Trim());
								}
							}
						}
					}
				}
			
			if (allErrors.Count!=0) {
				var message = new lib.util.StringBuilder();
				// Only the {0} placeholder of the stock message is replaced. The entity type line
				// adds context, so a failing PASSIVE_NFE record reads "Entity Type selected is: "
				// followed by that combo's text.
				message.AppendLine(MessageDisplay.ERR_NOT_FILLED_CORRECTLY.Replace("{0}","Field(s) marked with * (highlighted)."));
				message.AppendLine("Entity Type selected is: "+cbEntityType.ValueAsString.ToString().Trim());
				DialogUtil.displayInvalid(message.ToString());
				cancelArgs.Cancel=true;
				return;
				}
			#endregion
			
			#region TIN issued by		

			
      #region FOREIGN TIN
				 // An additional TIN with a country is checked through ChkTINValidity, and any
				 // result containing "INVALID" rejects it. An additional TIN without a country is
				 // an error. The local TIN is checked only when the additional TIN box is empty.
				 if (!string.IsNullOrEmpty(txtAdditionalTIN.Text) && cbAddlTINCountry.Value!=null) {
			    if (ValidationHelper.ChkTINValidity("", cbAddlTINCountry.Value.ToString(), txtAdditionalTIN.Value.ToString()).IndexOf("INVALID") != -1) {
			      DialogUtil.displayInvalidValue(lbTIN2.Text, txtAdditionalTIN.Value);
			      cancelArgs.Cancel = true;
			      txtAdditionalTIN.Focus();
			      return;
			    }
			  } else if ((!string.IsNullOrEmpty(txtAdditionalTIN.Text) && cbAddlTINCountry.Value==null)) {
			    DialogUtil.displayInvalid(MessageDisplay.ERR_NOT_FILLED_CORRECTLY, lbTIN2.Text.Substring(0, lbTIN2.Text.Length - 1));
			    cancelArgs.Cancel = true;
			    txtAdditionalTIN.Focus();
			    return;
			  }
				#endregion

				#region PH TIN
			  else if (!string.IsNullOrEmpty(txtTIN.Text)) {
			    // cbIssuedBy must hold a value here, or ToString throws.
			    if (ValidationHelper.ChkTINValidity("", cbIssuedBy.Value.ToString(), txtTIN.Value.ToString()).IndexOf("INVALID") != -1) {
			      DialogUtil.displayInvalidValue(lbTIN.Text, txtTIN.Value);
			      cancelArgs.Cancel = true;
			      txtTIN.Focus();
			      return;
			    }
			  }
				#endregion
			#endregion
			// Focus returns to the form once every stage has passed.
			this.Focus();
			}

    private void ViewClientAccCRSInput_ProtectKeyFields(object sender, EventArgs e) {
      
      // Client number and entity code are locked so the key of an existing record cannot be
      // edited.
      txtClientNumber.Enabled=false;
      txtEntityCode.Enabled=false;
      
    }

	public override void initializeUI() {
		base.initializeUI();
		}

		private void ViewClientCRSDetailInput_Load(object sender, EventArgs e) {
      // Running RefreshControl on load sizes the panels and sets the sub-type boxes to match the
      // stored entity type.
      RefreshControl();
    }

    private void cbNoTINReason_Click(object sender, EventArgs e) {
    }

    private void cbEntityType_Click(object sender, EventArgs e) {
    }

    /// <summary>
    /// A timed-out session stops the handler before any grid or data work. The caption is forwarded
    /// to the owner first, and the rest runs only when txtSeqNo is blank.
    /// </summary>
    private void btnAddCRS_Click(object sender, EventArgs e) {
      IUIView activeView = OwnerView as IUIView;
      if(activeView!=null) {
        if(activeView.checkSessionTimeOut()) {
          return;
        }
      }
      //check session timeout
      if(OwnerView!=null && OwnerView is IUIView) {
        if (((IUIView)OwnerView).checkSessionTimeOut()) {
          return;
          }
        }

	    string buttonText=btnAddCRS.Text;
      (OwnerView as ViewClientCRSInput)?.ProcessGridFunction(buttonText);
      if (txtSeqNo.Text.Trim().Length==0) {
        string buttonCaption=btnAddCRS.Text.Trim();
        if(buttonCaption.Equals(ButtonText.CAPTION_REMOVE)) {
          DetailProcessor.performShowSearchView(this);
          } else if(buttonCaption.Equals(ButtonText.CAPTION_CLOSE)) {
            // Index 2 of AccessCode is read, so for "110" the "0" shows the no-edit notice before
            // the search view opens. A code shorter than three characters throws.
            if(ModuleUI.AccessCode.Substring(2, 1).Equals("0")) {
              DialogUtil.displayInformation(MessageDisplay.MSG_NO_EDIT_PERMISSION);
            }
            DetailProcessor.performShowSearchView(this);
          } else {
           // When owned by the CRSCP view, nothing is copied into the module tables.
           if(OwnerView is ViewCRSCP)return;
                   
              // The cast throws InvalidCastException if ModuleUI is not a SimpleModule.
              SimpleModule module = (SimpleModule) ModuleUI;
              Table chldCRSCP = module.DataSetCRSCP.Tables[0];
              Table parCRS = ModuleUI.DataSetMaster.Tables["ClientCRS"];
              // Update writes both the client number and the CRSID. Other captions write only the
              // client number, and only when the CRSCP table already has rows.
              if(buttonCaption.Equals(ButtonText.CAPTION_UPDATE)) {
                HelperDataSet.SetPropertyData(chldCRSCP,"ClientNumber",txtClientNumber.Value.ToString());
                HelperDataSet.SetPropertyData(chldCRSCP,"CRSID",txtCRSID.Value.ToString());
                }
              else if (chldCRSCP.Rows.Count>0) {
                string clientNumber = txtClientNumber.Value.ToString();
                for(int i=0; i<chldCRSCP.Rows.Count; i++) {
                  HelperDataSet.SetPropertyData(chldCRSCP,"ClientNumber",clientNumber);
                  
                  }
                }
              // Changes are carried from the first ClientCRS row, so that table needs at least one
              // row. AcceptChanges then marks the clone's data as unchanged.
              HelperDataSet.CarryOverChanges(parCRS.Rows[0],ModuleUI.CloneDetailInput.DataSource);
              ModuleUI.CloneDetailInput.AcceptChanges();
              
              }
            }
							
				}
    /// <summary>
    /// The first checked box of the selected type decides the code. For ACTIVE_NFE with boxes 2 and
    /// 3 checked, the result is ACTIVE_NFE_2. An unknown type or no checked box writes null.
    /// </summary>
    private void RefreshSubID() {
      string strEntitySubType = null;
      
        if (cbEntityType != null && cbEntityType.Value!=null) {
          if (cbEntityType.Value.ToString().Equals(EntityType.FI)) {
            if (cbFI1.IsChecked)
              strEntitySubType = EntitySubType.FI_1;
            else if (cbFI2.IsChecked)
              strEntitySubType = EntitySubType.FI_2;
          }else if (cbEntityType.Value.ToString().Equals(EntityType.ACTIVE_NFE)) {
            if (cbActiveNFE1.IsChecked)
              strEntitySubType = EntitySubType.ACTIVE_NFE_1;
            else if (cbActiveNFE2.IsChecked)
              strEntitySubType = EntitySubType.ACTIVE_NFE_2;
            else if (cbActiveNFE3.IsChecked)
              strEntitySubType = EntitySubType.ACTIVE_NFE_3;
            else if (cbActiveNFE4.IsChecked)
              strEntitySubType = EntitySubType.ACTIVE_NFE_4;
          }else if (cbEntityType.Value.ToString().Equals(EntityType.PASSIVE_NFE)) {
            if (cbPassiveNFE1.IsChecked)
              strEntitySubType = EntitySubType.PASSIVE_NFE_1;
            else if (cbPassiveNFE2.IsChecked)
              strEntitySubType = EntitySubType.PASSIVE_NFE_2;
          }
        }
      

      txtEntityCode.Value = strEntitySubType;
      
    }

    private void cbEntityType_ValueChanged(object sender, EventArgs e) {
    }

    /// <summary>
    /// Reads Checked and sets IsChecked, so it must run before RefreshSubID for the sub-type code
    /// to reflect the current boxes. The selected type's panel gets its full size and the other
    /// panels get their collapsed sizes.
    /// </summary>
    private void RefreshControl() {
      if (cbEntityType != null && cbEntityType.Value!=null) {
        if (cbEntityType.Value.ToString().Equals(EntityType.FI)) {
          pnlFI.Location.Offset(0, -6);
          pnlFI.Size = new Size(898, 52);

          pnlActiveNFE.Location.Offset(0, -150);
          pnlActiveNFE.Size = new Size(300, 135);

          pnlPassiveNFE.Location.Offset(0, -150);
          pnlPassiveNFE.Size = new Size(600, 189);

          // If no FI box is ticked, FI_1 becomes the default, so RefreshSubID always finds a
          // sub-type for FI.
          if (!cbFI1.Checked && !cbFI2.Checked) { cbFI1.Checked = true; }

          
          cbFI1.IsChecked = cbFI1.Checked;
          cbFI2.IsChecked = cbFI2.Checked;
          cbActiveNFE1.Checked = false;
          cbActiveNFE2.Checked = false;
          cbActiveNFE3.Checked = false;
          cbActiveNFE4.Checked = false;
          cbPassiveNFE1.Checked = false;
          cbPassiveNFE2.Checked = false;

        }else if (cbEntityType.Value.ToString().Equals(EntityType.ACTIVE_NFE)) {
          pnlFI.Location.Offset(0, -150);
          pnlFI.Size = new Size(300, 135);

          pnlActiveNFE.Location.Offset(0, -6);
          pnlActiveNFE.Size = new Size(778, 128);

          pnlPassiveNFE.Location.Offset(0, -150);
          pnlPassiveNFE.Size = new Size(600, 189);

          // ACTIVE_NFE falls back to its first box in the same way when none of the four is
          // ticked.
          if (!cbActiveNFE1.Checked && !cbActiveNFE2.Checked && !cbActiveNFE3.Checked && !cbActiveNFE4.Checked) {
            cbActiveNFE1.Checked = true;
          }
          cbFI1.IsChecked = false;
          cbFI2.IsChecked = false;
          cbActiveNFE1.IsChecked = cbActiveNFE1.Checked;
          cbActiveNFE2.IsChecked = cbActiveNFE2.Checked;
          cbActiveNFE3.IsChecked = cbActiveNFE3.Checked;
          cbActiveNFE4.IsChecked = cbActiveNFE4.Checked;
          cbPassiveNFE1.Checked = false;
          cbPassiveNFE2.Checked = false;
          
        }else if (cbEntityType.Value.ToString().Equals(EntityType.PASSIVE_NFE)) {
          pnlFI.Location.Offset(0, -150);
          pnlFI.Size = new Size(300, 135);

          pnlActiveNFE.Location.Offset(0, -150);
          pnlActiveNFE.Size = new Size(300, 135);

          pnlPassiveNFE.Location.Offset(0, -65);
          pnlPassiveNFE.Size = new Size(778, 184);

			// PASSIVE_NFE defaults to its first box as well.
			if(!cbPassiveNFE1.Checked && !cbPassiveNFE2.Checked) {cbPassiveNFE1.Checked=true;}
			
          
          cbFI1.IsChecked = false;
          cbFI2.IsChecked = false;
          cbActiveNFE1.Checked = false;
          cbActiveNFE2.Checked = false;
          cbActiveNFE3.Checked = false;
          cbActiveNFE4.Checked = false;

          cbPassiveNFE1.IsChecked = cbPassiveNFE1.Checked;
          cbPassiveNFE2.IsChecked = cbPassiveNFE2.Checked;
          
        }else
        {
          // With an unrecognized type, every panel collapses and every sub-type box is cleared.
          pnlFI.Location.Offset(0, -150);
          pnlFI.Size = new Size(300, 135);

          pnlActiveNFE.Location.Offset(0, -150);
          pnlActiveNFE.Size = new Size(300, 135);

          pnlPassiveNFE.Location.Offset(0, -150);
          pnlPassiveNFE.Size = new Size(300, 135);

          cbFI1.IsChecked = false;
          cbFI2.IsChecked = false;
          cbActiveNFE1.Checked = false;
          cbActiveNFE2.Checked = false;
          cbActiveNFE3.Checked = false;
          cbActiveNFE4.Checked = false;
          cbPassiveNFE1.Checked = false;
          cbPassiveNFE2.Checked = false;
        }
      }
    }

    private void cbCRSType_Validated(object sender, EventArgs e) {

    }

    private void cbCRSType_TextChanged(object sender, EventArgs e) {
    }

    private void ViewClientCRSInput_FormLoad(object sender, EventArgs e) {
      // Sets both the detail panel and the form to 568 by 350.
      this.pnlDetailInput.Size = new System.Drawing.Size(568, 350);
      this.Size=new Size(568, 350);
      
    }
  }
}
