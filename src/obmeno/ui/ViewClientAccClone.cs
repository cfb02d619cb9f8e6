/*
 * Lays out a form with the existing client account and participant in read-only boxes, editable
 * boxes for the clone investor, participant and client account IDs, a margin-limit checkbox, and
 * Save and Cancel buttons. The constructor builds the controls and then wires both buttons.
 * setCloneClientAcc keeps the parent form view, and the Cancel handler closes that view.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;

using Janus.Windows.GridEX;

using Dapfor.Net.Ui;

using lib.ui.control;
using lib.ui.appform;
using lib.ui.message;
using lib.ui.setting;
using lib.control;
using lib.ui.behavioral;
using lib.ui.resources;
using lib.control.validator;
using lib.common;
using obmeno.common.DapforBusinessData;
using obmeno.common;
using obmeno.common.DapforBusinessData.TradesTurnover;
using MTSClient.PresentationLayer.SepView;

namespace obmeno.ui
{
    public partial class ViewClientAccClone : UIView
    {
        /// <summary>
        /// Handlers are attached only after InitializeComponent has created btnSave and btnCancel.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
public ViewClientAccClone()
        {
            InitializeComponent();

            this.btnSave.Click += this.btnSave_Click;
            this.btnCancel.Click += this.btnCancel_Click;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                if(components != null) {
                    components.Dispose(); }
                }
                base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblCloneInvestor = new lib.ui.control.UILabel();
            this.lblClonePartId = new lib.ui.control.UILabel();
            this.lblCloneClientAcc = new lib.ui.control.UILabel();
            this.txtCloneInvestor = new lib.ui.control.UITextBox();
            this.txtClonePartId = new lib.ui.control.UITextBox();
            this.txtCloneClientAcc = new lib.ui.control.UITextBox();
            this.btnSave = new lib.ui.control.UIButton();
            this.btnCancel = new lib.ui.control.UIButton();
            this.pnlInvestor = new lib.ui.control.UIPanel();
            this.lblPartId = new lib.ui.control.UILabel();
            this.lblClientAcc = new lib.ui.control.UILabel();
            this.txtPartId = new lib.ui.control.UITextBox();
            this.txtClientAcc = new lib.ui.control.UITextBox();
            this.cbCloneMgnLimit = new lib.ui.control.UICheckBox();
            this.pnlInvestor.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCloneInvestor
            // 
            this.lblCloneInvestor.AutoSize = true;
            this.lblCloneInvestor.DisplayHint = null;
            this.lblCloneInvestor.Location = new System.Drawing.Point(34, 165);
            this.lblCloneInvestor.Name = "lblCloneInvestor";
            this.lblCloneInvestor.Size = new System.Drawing.Size(111, 17);
            this.lblCloneInvestor.TabIndex = 0;
            this.lblCloneInvestor.Text = "Clone Investor ID: ";
            // 
            // lblClonePartId
            // 
            this.lblClonePartId.AutoSize = true;
            this.lblClonePartId.DisplayHint = null;
            this.lblClonePartId.Location = new System.Drawing.Point(9, 199);
            this.lblClonePartId.Name = "lblClonePartId";
            this.lblClonePartId.Size = new System.Drawing.Size(125, 17);
            this.lblClonePartId.TabIndex = 0;
            this.lblClonePartId.Text = "Clone Participant ID: ";
            // 
            // lblCloneClientAcc
            // 
            this.lblCloneClientAcc.AutoSize = true;
            this.lblCloneClientAcc.DisplayHint = null;
            this.lblCloneClientAcc.Location = new System.Drawing.Point(41, 233);
            this.lblCloneClientAcc.Name = "lblCloneClientAcc";
            this.lblCloneClientAcc.Size = new System.Drawing.Size(103, 17);
            this.lblCloneClientAcc.TabIndex = 37;
            this.lblCloneClientAcc.Text = "CloneCACC ID: ";
            // 
            // txtCloneInvestor
            // 
            this.txtCloneInvestor.Location = new System.Drawing.Point(146, 166);
            this.txtCloneInvestor.Name = "txtCloneInvestor";
            this.txtCloneInvestor.Size = new System.Drawing.Size(256, 23);
            this.txtCloneInvestor.TabIndex = 3;
            // 
            // txtClonePartId
            // 
            this.txtClonePartId.Location = new System.Drawing.Point(146, 200);
            this.txtClonePartId.Name = "txtClonePartId";
            this.txtClonePartId.Size = new System.Drawing.Size(256, 23);
            this.txtClonePartId.TabIndex = 4;
            // 
            // txtCloneClientAcc
            // 
            this.txtCloneClientAcc.Location = new System.Drawing.Point(146, 234);
            this.txtCloneClientAcc.Name = "txtCloneClientAcc";
            this.txtCloneClientAcc.Size = new System.Drawing.Size(256, 23);
            this.txtCloneClientAcc.TabIndex = 38;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(151, 418);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(253, 418);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // pnlInvestor
            // 
            this.pnlInvestor.Controls.Add(this.txtCloneClientAcc);
            this.pnlInvestor.Controls.Add(this.lblCloneClientAcc);
            this.pnlInvestor.Controls.Add(this.txtClonePartId);
            this.pnlInvestor.Controls.Add(this.lblClonePartId);
            this.pnlInvestor.Controls.Add(this.txtCloneInvestor);
            this.pnlInvestor.Controls.Add(this.lblCloneInvestor);
            this.pnlInvestor.Controls.Add(this.txtClientAcc);
            this.pnlInvestor.Controls.Add(this.txtPartId);
            this.pnlInvestor.Controls.Add(this.lblClientAcc);
            this.pnlInvestor.Controls.Add(this.lblPartId);
            this.pnlInvestor.Location = new System.Drawing.Point(27, 30);
            this.pnlInvestor.Name = "pnlInvestor";
            this.pnlInvestor.Size = new System.Drawing.Size(478, 278);
            this.pnlInvestor.TabIndex = 0;
            // 
            // lblPartId
            // 
            this.lblPartId.AutoSize = true;
            this.lblPartId.DisplayHint = null;
            this.lblPartId.Location = new System.Drawing.Point(69, 58);
            this.lblPartId.Name = "lblPartId";
            this.lblPartId.Size = new System.Drawing.Size(65, 17);
            this.lblPartId.TabIndex = 39;
            this.lblPartId.Text = "Part ID: ";
            // 
            // lblClientAcc
            // 
            this.lblClientAcc.AutoSize = true;
            this.lblClientAcc.DisplayHint = null;
            this.lblClientAcc.Location = new System.Drawing.Point(74, 23);
            this.lblClientAcc.Name = "lblClientAcc";
            this.lblClientAcc.Size = new System.Drawing.Size(60, 17);
            this.lblClientAcc.TabIndex = 40;
            this.lblClientAcc.Text = "CACC ID: ";
            // 
            // txtPartId
            // 
            this.txtPartId.Location = new System.Drawing.Point(146, 57);
            this.txtPartId.Name = "txtPartId";
            this.txtPartId.ReadOnly = true;
            this.txtPartId.Size = new System.Drawing.Size(256, 23);
            this.txtPartId.TabIndex = 42;
            // 
            // txtClientAcc
            // 
            this.txtClientAcc.Location = new System.Drawing.Point(146, 24);
            this.txtClientAcc.Name = "txtClientAcc";
            this.txtClientAcc.ReadOnly = true;
            this.txtClientAcc.Size = new System.Drawing.Size(256, 23);
            this.txtClientAcc.TabIndex = 41;
            // 
            // cbCloneMgnLimit
            // 
            this.cbCloneMgnLimit.AutoSize = true;
            this.cbCloneMgnLimit.Location = new System.Drawing.Point(40, 320);
            this.cbCloneMgnLimit.Name = "cbCloneMgnLimit";
            this.cbCloneMgnLimit.Size = new System.Drawing.Size(118, 17);
            this.cbCloneMgnLimit.TabIndex = 39;
            this.cbCloneMgnLimit.Text = "Clone Margin Limit";
            this.cbCloneMgnLimit.UseVisualStyleBackColor = true;
            // 
            // ViewClientAccClone
            // 
            this.Controls.Add(this.cbCloneMgnLimit);
            this.Controls.Add(this.pnlInvestor);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Name = "ViewClientAccClone";
            this.Size = new System.Drawing.Size(545, 463);
            this.pnlInvestor.ResumeLayout(false);
            this.pnlInvestor.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        [MethodImpl(MethodImplOptions.NoInlining)]
public void setCloneClientAcc(string a_from_cacc, DataSet a_data_set, UIControlFormView a_parent_control_form_view)
        {
            // Only the parent form view is kept. Cancel closes it, so this must be called before
            // Cancel is clicked.
            this.m_parent_control_form_view = a_parent_control_form_view;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.m_parent_control_form_view.close();
        }
        private void updateCloneClientAcc()
        {
        }
    }
}
