/*
 * Lays out the same clone form as the client-account clone view, without the margin-limit
 * checkbox: read-only CACC and Part ID boxes above editable clone investor, participant and CACC
 * boxes. The constructor wires Save, Cancel and the Load event, and Cancel closes the parent form
 * view held in m_parent_control_form_view.
 */
using System;
using System.ComponentModel;

using Janus.Windows.GridEX;

using Dapfor.Net.Ui;

using lib.ui.control;
using lib.ui.appform;
using lib.ui.message;
using lib.ui.setting;
using lib.ui.resources;
using lib.control.validator;
using lib.control;
using lib.ui.behavioral;
using lib.control.editor.customEditControl;
using System.Windows.Forms;

using obmeno.common.DapforBusinessData;
using obmeno.common;

namespace obmeno.ui
{
    public partial class ViewClientAccCloneSimple : UIView
    {

        public ViewClientAccCloneSimple()
        {
            InitializeComponent();

            this.btnSave.Click += this.btnSave_Click;
            this.btnCancel.Click += this.btnCancel_Click;
            // ViewClientAccCloneSimple_Load runs when the view is first loaded, after the
            // constructor has finished.
            this.Load += this.ViewClientAccCloneSimple_Load;
        }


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
            this.pnlInvestor.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCloneInvestor
            // 
            this.lblCloneInvestor.AutoSize = true;
            this.lblCloneInvestor.BackColor = System.Drawing.Color.Transparent;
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
            this.lblClonePartId.BackColor = System.Drawing.Color.Transparent;
            this.lblClonePartId.DisplayHint = null;
            this.lblClonePartId.Location = new System.Drawing.Point(9, 201);
            this.lblClonePartId.Name = "lblClonePartId";
            this.lblClonePartId.Size = new System.Drawing.Size(125, 17);
            this.lblClonePartId.TabIndex = 0;
            this.lblClonePartId.Text = "Clone Participant ID: ";
            // 
            // lblCloneClientAcc
            // 
            this.lblCloneClientAcc.AutoSize = true;
            this.lblCloneClientAcc.BackColor = System.Drawing.Color.Transparent;
            this.lblCloneClientAcc.DisplayHint = null;
            this.lblCloneClientAcc.Location = new System.Drawing.Point(41, 235);
            this.lblCloneClientAcc.Name = "lblCloneClientAcc";
            this.lblCloneClientAcc.Size = new System.Drawing.Size(103, 17);
            this.lblCloneClientAcc.TabIndex = 37;
            this.lblCloneClientAcc.Text = "CloneCACC ID: ";
            // 
            // txtCloneInvestor
            // 
            this.txtCloneInvestor.Location = new System.Drawing.Point(146, 166);
            this.txtCloneInvestor.Name = "txtCloneInvestor";
            this.txtCloneInvestor.Size = new System.Drawing.Size(254, 23);
            this.txtCloneInvestor.TabIndex = 3;
            // 
            // txtClonePartId
            // 
            this.txtClonePartId.Location = new System.Drawing.Point(146, 200);
            this.txtClonePartId.Name = "txtClonePartId";
            this.txtClonePartId.Size = new System.Drawing.Size(254, 23);
            this.txtClonePartId.TabIndex = 4;
            // 
            // txtCloneClientAcc
            // 
            this.txtCloneClientAcc.Location = new System.Drawing.Point(146, 234);
            this.txtCloneClientAcc.Name = "txtCloneClientAcc";
            this.txtCloneClientAcc.Size = new System.Drawing.Size(254, 23);
            this.txtCloneClientAcc.TabIndex = 38;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(142, 290);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(244, 290);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // pnlInvestor
            // 
            this.pnlInvestor.Controls.Add(this.lblPartId);
            this.pnlInvestor.Controls.Add(this.lblClientAcc);
            this.pnlInvestor.Controls.Add(this.txtPartId);
            this.pnlInvestor.Controls.Add(this.txtClientAcc);
            this.pnlInvestor.Controls.Add(this.txtCloneClientAcc);
            this.pnlInvestor.Controls.Add(this.lblCloneClientAcc);
            this.pnlInvestor.Controls.Add(this.txtClonePartId);
            this.pnlInvestor.Controls.Add(this.lblClonePartId);
            this.pnlInvestor.Controls.Add(this.txtCloneInvestor);
            this.pnlInvestor.Controls.Add(this.lblCloneInvestor);
            this.pnlInvestor.Location = new System.Drawing.Point(18, 30);
            this.pnlInvestor.Name = "pnlInvestor";
            this.pnlInvestor.Size = new System.Drawing.Size(491, 250);
            this.pnlInvestor.TabIndex = 0;
            // 
            // lblPartId
            // 
            this.lblPartId.AutoSize = true;
            this.lblPartId.BackColor = System.Drawing.Color.Transparent;
            this.lblPartId.DisplayHint = null;
            this.lblPartId.Location = new System.Drawing.Point(66, 59);
            this.lblPartId.Name = "lblPartId";
            this.lblPartId.Size = new System.Drawing.Size(65, 17);
            this.lblPartId.TabIndex = 39;
            this.lblPartId.Text = "Part ID: ";
            // 
            // lblClientAcc
            // 
            this.lblClientAcc.AutoSize = true;
            this.lblClientAcc.BackColor = System.Drawing.Color.Transparent;
            this.lblClientAcc.DisplayHint = null;
            this.lblClientAcc.Location = new System.Drawing.Point(72, 26);
            this.lblClientAcc.Name = "lblClientAcc";
            this.lblClientAcc.Size = new System.Drawing.Size(60, 17);
            this.lblClientAcc.TabIndex = 40;
            this.lblClientAcc.Text = "CACC ID: ";
            // 
            // txtPartId
            // 
            this.txtPartId.Location = new System.Drawing.Point(146, 58);
            this.txtPartId.Name = "txtPartId";
            this.txtPartId.ReadOnly = true;
            this.txtPartId.Size = new System.Drawing.Size(254, 23);
            this.txtPartId.TabIndex = 42;
            // 
            // txtClientAcc
            // 
            this.txtClientAcc.Location = new System.Drawing.Point(146, 25);
            this.txtClientAcc.Name = "txtClientAcc";
            this.txtClientAcc.ReadOnly = true;
            this.txtClientAcc.Size = new System.Drawing.Size(254, 23);
            this.txtClientAcc.TabIndex = 41;
            // 
            // ViewClientAccCloneSimple
            // 
            this.Controls.Add(this.pnlInvestor);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Name = "ViewClientAccCloneSimple";
            this.Size = new System.Drawing.Size(527, 337);
            this.pnlInvestor.ResumeLayout(false);
            this.pnlInvestor.PerformLayout();
            this.ResumeLayout(false);

        }

        private void btnSave_Click(object sender, EventArgs e)
        {
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.m_parent_control_form_view.close();
        }

        private void ViewClientAccCloneSimple_Load(object sender, EventArgs e)
        {
        }
    }
}
