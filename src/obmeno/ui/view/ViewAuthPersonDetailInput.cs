/*
 * Edits one authorized person row in the input box. On every row change the auth id is enabled
 * only while a new row is entered. On ATPHK a further row-change handler appends a txt_comb column
 * to the shared AuthorizedPerson table once. BeforeOK cancels an ATPHK save whose comment is
 * longer than 150 characters. initializeUI sets up controls per platform: a linking behavior on
 * ATPHK, and elsewhere a combined text column for the beneficiary name search plus the decimal
 * checkbox state.
 */
namespace obmeno.ui.view
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using lib.ui;
	using lib.ui.appform;
	using lib.ui.control;
	using System.Data;
	using lib.common;

	// ======================================================================================================
	// ClassName	: ViewAuthPersonDetailInput
	// Description	: View of the Input Box for UIDetailDataRowInputView instance.
	// ======================================================================================================
	public partial class ViewAuthPersonDetailInput : UIDetailDataRowInputView
	{
		private System.ComponentModel.IContainer components = null;

		// ----------------------------------------------------------------
		public ViewAuthPersonDetailInput()
		{
	      // Both branches build the same controls. ATPHK additionally attaches the column setup
	      // and a second, identical key-field lock.
	      base.lib_mode = "";
		     
		     // Handlers run in the order they are added, so on ATPHK each row change runs the key
		     // lock, then the txt_comb check, then the lock again.
		     if( Global.platform_cfg == Global.PLATFORM_CFG_ATPHK )
		     {
				InitializeComponent();
				this.DataRowChanged += new System.EventHandler(this.ViewAuthPersonDetailInput_ProtectKeyFields);
				// BeforeOK is attached on every platform, but its length check only acts on ATPHK.
				this.BeforeOK       += new System.EventHandler(this.ViewAuthPersonDetailInput_BeforeOK);
				this.DataRowChanged	+= new EventHandler(this.ViewAuthPersonDetailInput_DataRowChanged);
				this.DataRowChanged += new System.EventHandler(this.ViewAuthPersonDetailInput_ProtectKeyFields_1);
         } else {
         InitializeComponent();
		      this.DataRowChanged += new System.EventHandler(this.ViewAuthPersonDetailInput_ProtectKeyFields);
		      this.BeforeOK       += new System.EventHandler(this.ViewAuthPersonDetailInput_BeforeOK);
		     }
		}
		
      // ----------------------------------------------------------------
      public override void initializeUI()
      {
	     if (Global.platform_cfg == Global.PLATFORM_CFG_ATPHK)
	     {
	        // The linking behavior is set only on ATPHK, and the other branch leaves it unchanged.
	        this.gridEX2.LinkingBehavior = 2560;
         
	     } else {
		   // The combined text column feeds the name search of the beneficiary box outside ATPHK.
		   globalUtil.appendColumn(gridEX1.getDataSource() as DataView, "txt_comb", 	"txt_comb", typeof(System.String), "prefix_code + firstname + surname + remark");
		   			
		   // The beneficiary box finds rows through the txt_comb alias, so it relies on the column
		   // appended just above.
		   txtBenPrefix1.RowAlias = new string[] { "txt_comb" };

           //---------------------------------------------------
           // In A/E, decimal should not be zero
           //---------------------------------------------------
		   cbxDecimal.Enabled = Global.utlGetLayCode("COUNTRY_CODE", (string)Global.utlGetKeyValue("CompanyCodeMap")[Global.platform_cfg.Substring(0,2)]).Equals("HK") ? false :true;
		   		
	     }
      }
		// ----------------------------------------------------------------
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		// ----------------------------------------------------------------
		private void InitializeComponent()
		{
			this.initializeControls();
			this.gridEX1.AccessibilityDescription = embedded.atp_ui.__Global.acc_desc__InputPanel;
			// 
            // ViewAuthPersonDetailInput
            // 
			this.ClientSize = new System.Drawing.Size(468, 219);
			this.Name = "ViewAuthPersonDetailInput";

		}

		// ----------------------------------------------------------------
		private void ViewAuthPersonDetailInput_ProtectKeyFields(object sender, System.EventArgs e)
		{
		  // For an existing row the auth id is disabled, so its key cannot be changed after
		  // creation.
		  if (isNewMode())
		  {
		    txtAuthID.Enabled = true;
      } else
      {
		    txtAuthID.Enabled = false;
      }
		}

		// ----------------------------------------------------------------
		private void ViewAuthPersonDetailInput_BeforeOK(object sender, System.EventArgs e)
		{
         // On ATPHK a comment longer than 150 characters cancels the save without a message.
         if(Global.platform_cfg == Global.PLATFORM_CFG_ATPHK)
			if (this.txtComment.Text.Length > 150)
			{
				// The test counts characters in the text box, so a comment of exactly 150
				// characters still saves.
				cancelSave();
			}

		}

		// ----------------------------------------------------------------
		private void ViewAuthPersonDetailInput_DataRowChanged(object sender, System.EventArgs e)
		{
			// The combined column is added to the shared table only once. Its type depends on CT
			// mode.
			if (globalData.appDataSet.Tables[globalData.RealmPrefix + "AuthorizedPerson"].Columns.Contains("txt_comb") == false)
			{
				// The column name is looked up in the table named with globalData.RealmPrefix, so
				// the Contains check and the append both act on that realm's table.
				globalUtil.appendColumn(globalData.appDataSet.Tables[globalData.RealmPrefix + "AuthorizedPerson"],
					"txt_comb", globalData.method_CT ? typeof(System.String) : typeof(System.Byte[]), "firstname + surname");
			}
		}

		// ----------------------------------------------------------------
		private void ViewAuthPersonDetailInput_ProtectKeyFields_1(object sender, EventArgs e)
		{
			// This applies the same rule as the first lock, and on ATPHK both handlers run on each
			// row change.
			if (isNewMode())
			{
				txtAuthID.Enabled = true;
			}
			else
			{
				txtAuthID.Enabled = false;
			}
		}

	}
}
