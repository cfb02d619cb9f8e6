/*
 * Lays out a fixed-size view with three keypads side by side, each under a caption label, plus two
 * wide labels and two buttons along the top.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using lib.ui.control;
using obmeno.control;

namespace obmeno.ui
{
	public class ViewKioskOrderUpdate : lib.ui.control.UIView
	{
		private obmeno.control.PanelKeyPad panelKeyPad2;
		private lib.ui.control.UILabel lblPrice;
		private lib.ui.control.UILabel uiLabel1;
		private obmeno.control.PanelKeyPad panelKeyPad1;
		private lib.ui.control.UILabel uiLabel2;
		private lib.ui.control.UILabel uiLabel3;
		private lib.ui.control.UILabel uiLabel4;
		private obmeno.control.PanelKeyPad panelKeyPad3;
		private lib.ui.control.UIButton uiButton3;
		private lib.ui.control.UIButton uiButton1;

		private System.ComponentModel.Container components = null;

		public ViewKioskOrderUpdate()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Child controls are released by base.Dispose, since components stays null here.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Layout stays suspended until every control is positioned and added.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelKeyPad2 = new obmeno.control.PanelKeyPad();
			this.lblPrice = new lib.ui.control.UILabel();
			this.uiLabel1 = new lib.ui.control.UILabel();
			this.panelKeyPad1 = new obmeno.control.PanelKeyPad();
			this.uiLabel2 = new lib.ui.control.UILabel();
			this.uiLabel3 = new lib.ui.control.UILabel();
			this.uiLabel4 = new lib.ui.control.UILabel();
			this.panelKeyPad3 = new obmeno.control.PanelKeyPad();
			this.uiButton3 = new lib.ui.control.UIButton();
			this.uiButton1 = new lib.ui.control.UIButton();
			this.SuspendLayout();
			// 
			// panelKeyPad2
			// 
			this.panelKeyPad2.Location = new System.Drawing.Point(12, 116);
			this.panelKeyPad2.Name = "panelKeyPad2";
			this.panelKeyPad2.Size = new System.Drawing.Size(232, 196);
			this.panelKeyPad2.TabIndex = 1;
			this.panelKeyPad2.Tag = "";
			// 
			// lblPrice
			// 
			this.lblPrice.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(136)));
			this.lblPrice.Location = new System.Drawing.Point(12, 88);
			this.lblPrice.Name = "lblPrice";
			this.lblPrice.Size = new System.Drawing.Size(232, 23);
			this.lblPrice.TabIndex = 2;
			this.lblPrice.Text = "=Price";
			this.lblPrice.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// uiLabel1
			// 
			this.uiLabel1.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(136)));
			this.uiLabel1.Location = new System.Drawing.Point(248, 88);
			this.uiLabel1.Name = "uiLabel1";
			this.uiLabel1.Size = new System.Drawing.Size(228, 23);
			this.uiLabel1.TabIndex = 4;
			this.uiLabel1.Text = "=Qty";
			this.uiLabel1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// panelKeyPad1
			// 
			this.panelKeyPad1.Location = new System.Drawing.Point(248, 116);
			this.panelKeyPad1.Name = "panelKeyPad1";
			this.panelKeyPad1.Size = new System.Drawing.Size(228, 196);
			this.panelKeyPad1.TabIndex = 3;
			this.panelKeyPad1.Tag = "";
			// 
			// uiLabel2
			// 
			this.uiLabel2.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(136)));
			this.uiLabel2.Location = new System.Drawing.Point(104, 20);
			this.uiLabel2.Name = "uiLabel2";
			this.uiLabel2.Size = new System.Drawing.Size(424, 23);
			this.uiLabel2.TabIndex = 5;
			this.uiLabel2.Text = "=Stock";
			this.uiLabel2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// uiLabel3
			// 
			this.uiLabel3.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(136)));
			this.uiLabel3.Location = new System.Drawing.Point(104, 56);
			this.uiLabel3.Name = "uiLabel3";
			this.uiLabel3.Size = new System.Drawing.Size(424, 23);
			this.uiLabel3.TabIndex = 6;
			this.uiLabel3.Text = "=Client";
			this.uiLabel3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// uiLabel4
			// 
			this.uiLabel4.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(136)));
			this.uiLabel4.Location = new System.Drawing.Point(480, 88);
			this.uiLabel4.Name = "uiLabel4";
			this.uiLabel4.Size = new System.Drawing.Size(228, 23);
			this.uiLabel4.TabIndex = 10;
			this.uiLabel4.Text = "=Pwd";
			this.uiLabel4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// panelKeyPad3
			// 
			this.panelKeyPad3.Location = new System.Drawing.Point(480, 116);
			this.panelKeyPad3.Name = "panelKeyPad3";
			this.panelKeyPad3.Size = new System.Drawing.Size(228, 196);
			this.panelKeyPad3.TabIndex = 9;
			this.panelKeyPad3.Tag = "";
			// 
			// uiButton3
			// 
			this.uiButton3.imageSize = new System.Drawing.Size(24, 24);
			this.uiButton3.Location = new System.Drawing.Point(664, 12);
			this.uiButton3.Name = "uiButton3";
			this.uiButton3.Size = new System.Drawing.Size(116, 64);
			this.uiButton3.TabIndex = 11;
			this.uiButton3.Text = "uiButton3";
			// 
			// uiButton1
			// 
			this.uiButton1.imageSize = new System.Drawing.Size(24, 24);
			this.uiButton1.Location = new System.Drawing.Point(536, 12);
			this.uiButton1.Name = "uiButton1";
			this.uiButton1.Size = new System.Drawing.Size(116, 64);
			this.uiButton1.TabIndex = 12;
			this.uiButton1.Text = "uiButton1";
			// 
			// ViewKioskOrderUpdate
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.uiButton1,
																		  this.uiButton3,
																		  this.uiLabel4,
																		  this.panelKeyPad3,
																		  this.uiLabel3,
																		  this.uiLabel2,
																		  this.uiLabel1,
																		  this.panelKeyPad1,
																		  this.lblPrice,
																		  this.panelKeyPad2});
			this.Name = "ViewKioskOrderUpdate";
			this.Size = new System.Drawing.Size(788, 312);
			this.ResumeLayout(false);

		}
	}
}
