/*
 * Lets a user mark which client documents are missing, against a status that says which are
 * already on record. The status setter enables or disables five document check boxes, and
 * missingDocCodes reads the checked boxes back as a comma-joined code string. The two share the
 * same five codes: DEATH_CERT, IC, NEI, ROA and MISS_DOC. MISS_DOC maps to the tbANY box. Setting
 * status first means any code already present stays disabled, so it cannot be ticked again before
 * missingDocCodes is read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using lib.core;
using lib.data;
using lib.ui;
using lib.ui.control;

namespace obmeno.ui
{
	public partial class ViewClientAccInternetPwdGen: lib.ui.control.UIView
	{
		public ViewClientAccInternetPwdGen()
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// Disposal is forwarded unchanged to the base view.
			base.Dispose(disposing);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
		}
		
		#region event
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnCancel_Click(object sender, EventArgs e)
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnOK_Click(object sender, EventArgs e)
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private DialogResult checkPasswordLength(string a_pwd, int a_length)
		{
			DialogResult l_return = DialogResult.None;
			return l_return;
		}
		#endregion
		
		#region properties
		public bool isSentEmail
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { } [MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				bool l_return = true;
				return l_return;
			}
		}
		
		public bool isSentSMS
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { } [MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				bool l_return = true;
				return l_return;
			}
		}
		
		public bool isPrintPinMailer
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { } [MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				bool l_return = true;
				return l_return;
			}
		}
		
		public string email
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { } [MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				string l_return = null;
				return l_return;
			}
		}
		
		public string phone
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { } [MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				string l_return = null;
				return l_return;
			}
		}
		
		public bool changePwd
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { } [MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				bool l_return = true;
				return l_return;
			}
		}
		
		public bool changePwdVisible
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { } [MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				bool l_return = true;
				return l_return;
			}
		}
		
		public bool resetPwdStatus
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { } [MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				bool l_return = true;
				return l_return;
			}
		}
		
		public bool resetPwdStatusVisible
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { } [MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				bool l_return = true;
				return l_return;
			}
		}
		
		public string status
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// The incoming value is turned into a list by DataUtil.toList. Each code below is
				// then looked up by exact, case-sensitive string equality.
				List<string> l_list = DataUtil.toList(value);
				// A box is enabled only when its code is absent from the list (IndexOf < 0). If
				// the list holds "IC" and "ROA", tbIC and tbROA are disabled and the other three
				// boxes stay enabled. Duplicate codes in the list have no extra effect.
				tbDeathCert.Enabled = l_list.IndexOf("DEATH_CERT") < 0;
				tbIC.Enabled = l_list.IndexOf("IC") < 0;
				tbNEI.Enabled = l_list.IndexOf("NEI") < 0;
				tbROA.Enabled = l_list.IndexOf("ROA") < 0;
				// The tbANY box is driven by the "MISS_DOC" code, not by a code named after the
				// box.
				tbANY.Enabled = l_list.IndexOf("MISS_DOC") < 0;
			}
		}

		public string missingDocCodes
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				string l_return = null;
				// Codes are added in a fixed order, DEATH_CERT, IC, NEI, ROA, MISS_DOC, however
				// the boxes were ticked. This keeps the output order stable.
				List<string> l_list = new List<string>();
				if(tbDeathCert.Checked) l_list.Add("DEATH_CERT");
				if(tbIC.Checked) l_list.Add("IC");
				if(tbNEI.Checked) l_list.Add("NEI");
				if(tbROA.Checked) l_list.Add("ROA");
				// Disabled boxes are still read here. A box that is disabled but checked
				// contributes its code.
				if(tbANY.Checked) l_list.Add("MISS_DOC");
				// The codes are joined with commas and no spaces. With tbIC and tbANY checked the
				// result is "IC,MISS_DOC". With nothing checked, String.Join returns an empty
				// string rather than null.
				l_return = String.Join(",", l_list.ToArray());
				return l_return;
			}
		}
		
		public string otherMissingDocs
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				string l_return = null;
				return l_return;
			}
		}
		#endregion
		
		#region methods
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setEmailVisible(bool a_visible)
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setEmailInput(bool a_input)
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setPhoneVisible(bool a_visible)
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setPhoneInput(bool a_input)
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setPinMailerVisible(bool a_visible)
		{
		}
		
		public DataRow cacc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { } [MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				DataRow l_return = null;
				return l_return;
			}
		}
		
		public DataRow user
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { } [MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				DataRow l_return = null;
				return l_return;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void enableSendCaccId()
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool sendCaccIdChecked()
		{
			bool l_return = true;
			return l_return;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void disableTextEdit()
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void initializeUI()
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void cbEmail_CheckedChanged(object sender, EventArgs e)
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void cbSMS_CheckedChanged(object sender, EventArgs e)
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnSelectMissingDoc_Click(object sender, EventArgs e)
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool isMatchedResidentialId(string a_id, string a_regex)
		{
			bool l_return = true;
			return l_return;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string getPasswordFromResidentialId(string a_id)
		{
			string l_return = null;
			return l_return;
		}

		#endregion
	}
}
