using System;
using System.Data;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using lib.core;
using lib.ui.events;
using lib.ui.control;
using lib.client;
using lib.client.misc;
using lib.streaming;
using mts.client;
using mts.client.alert;
using mts.client.font;
using obmeno.order;
using mts.client.misc;
using System.Diagnostics;
using lib.misc;
using lib.ui;
using lib.ui.dockpanel.core;
using lib.ui.misc.sound;
using Newtonsoft.Json;

namespace obmeno.ui {
    public partial class ViewOrders : lib.ui.control.UIView
    {
		#region Component Designer generated code
        UIDockPanel pnlFilter;
        private UIGrid gridOrder;
        private lib.client.misc.version version1;
        UIDockPanel pnlFilterItems;
        GridEXLayout gridOrderLayout;
        UIDockPanel pnlValueFilter;
        UITextBox tbSymbolFilter;
        static GridEXLayout gridOrderSource;
        GridEXLayout gridOrderDesign;
        UITimer timerDataDisplay;
        UITimer timerConnectingBlink;
        private IContainer components;
        public obmeno.control.ContextMenuPrice contextMenuPrice;
        public obmeno.control.ContextMenuQty contextMenuQty;
        public UIContextMenu contextMenu;
        private lib.streaming.BroadcastReceiver broadcastReceiver;

		//Required by the Windows.Forms Class Composition Designer
		[System.Diagnostics.DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		//Required by the Windows.Forms Class Composition Designer
		private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.contextMenuPrice = new obmeno.control.ContextMenuPrice(this.components);
            this.contextMenuQty = new obmeno.control.ContextMenuQty(this.components);
            this.contextMenu = new lib.ui.control.UIContextMenu(this.components);
            this.contextMenu.Popup += new System.EventHandler(this.contextMenu_Popup);
            this.broadcastReceiver = new lib.streaming.BroadcastReceiver(this.components);
            this.broadcastReceiver.MessageReceived += new lib.streaming.BroadcastReceiverEventHandler(this.broadcastReceiver_MessageReceived);
            this.broadcastReceiver.Reconnected += new lib.streaming.BroadcastReceiverEventHandler(this.broadcastReceiver_Reconnected);
            this.broadcastReceiver.Reconnecting += new lib.streaming.BroadcastReceiverEventHandler(this.broadcastReceiver_Reconnecting);
            this.broadcastReceiver.Disconnected += new lib.streaming.BroadcastReceiverEventHandler(this.broadcastReceiver_Disconnected);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewOrders));
            this.pnlFilter = new lib.ui.dockpanel.core.UIDockPanel();
            this.pnlValueFilter = new lib.ui.dockpanel.core.UIDockPanel();
            this.tbSymbolFilter = new lib.ui.control.UITextBox();
            this.pnlFilterItems = new lib.ui.dockpanel.core.UIDockPanel();
            this.gridOrder = new lib.ui.control.UIGrid();
            this.version1 = new lib.client.misc.version();
            this.gridOrderLayout = new Janus.Windows.GridEX.GridEXLayout();
            ViewOrders.gridOrderSource = new Janus.Windows.GridEX.GridEXLayout();
            this.gridOrderDesign = new Janus.Windows.GridEX.GridEXLayout();
            this.timerDataDisplay = new lib.ui.control.UITimer(this.components);
            this.timerConnectingBlink = new lib.ui.control.UITimer(this.components);
            this.pnlFilter.SuspendLayout();
            this.pnlValueFilter.SuspendLayout();
            this.pnlFilterItems.SuspendLayout();
            this.gridOrder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.version1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridOrderLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ViewOrders.gridOrderSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridOrderDesign)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlFilter
            // 
            this.pnlFilter.Controls.Add(this.pnlValueFilter);
            this.pnlFilter.Controls.Add(this.pnlFilterItems);
            this.pnlFilter.DivideWidth = 190;
            this.pnlFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFilter.Location = new System.Drawing.Point(0, 0);
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new System.Drawing.Size(891, 417);
            this.pnlFilter.TabIndex = 0;
            // 
            // pnlValueFilter
            // 
            this.pnlValueFilter.Controls.Add(this.tbSymbolFilter);
            this.pnlValueFilter.DisplayPanelContent = true;
            this.pnlValueFilter.DivideWidth = 25;
            this.pnlValueFilter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlValueFilter.Location = new System.Drawing.Point(0, 196);
            this.pnlValueFilter.Name = "pnlValueFilter";
            this.pnlValueFilter.PanelContentVisible = false;
            this.pnlValueFilter.Size = new System.Drawing.Size(891, 221);
            this.pnlValueFilter.TabIndex = 1;
            // 
            // tbSymbolFilter
            // 
            this.tbSymbolFilter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbSymbolFilter.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbSymbolFilter.Location = new System.Drawing.Point(13, 33);
            this.tbSymbolFilter.Name = "tbSymbolFilter";
            this.tbSymbolFilter.Size = new System.Drawing.Size(240, 21);
            this.tbSymbolFilter.TabIndex = 0;
            this.tbSymbolFilter.WatermarkText = null;
            // 
            // pnlFilterItems
            // 
            this.pnlFilterItems.Controls.Add(this.gridOrder);
            this.pnlFilterItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFilterItems.Location = new System.Drawing.Point(0, 0);
            this.pnlFilterItems.Name = "pnlFilterItems";
            this.pnlFilterItems.Size = new System.Drawing.Size(891, 196);
            this.pnlFilterItems.TabIndex = 0;
            // 
            // gridOrder
            // 
            this.gridOrder.AllowDrop = true;
            this.gridOrder.AutoEditOnKeyPress = true;
            this.gridOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridOrder.DynamicFiltering = true;
            this.gridOrder.EmptyText = lib.client.LanguageClient.translation.getLabel("uview_orders_emptytext", ((System.Collections.Generic.IDictionary<string, string>)(null)));
            this.gridOrder.enableAutoSaveLayout = true;
            this.gridOrder.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.MoveToNextCell;
            this.gridOrder.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridOrder.GroupByBoxVisible = false;
            this.gridOrder.handleDock = true;
            this.gridOrder.handleDragAndDrop = true;
            this.gridOrder.handleDragAndDropColor = null;
            this.gridOrder.handleDragAndDropContainerKey = null;
            this.gridOrder.handleDragAndDropKey = null;
            this.gridOrder.LoadingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.gridOrder_LoadingRow);
            this.gridOrder.ApplyingFilter += new System.ComponentModel.CancelEventHandler(this.gridOrder_ApplyingFilter);
            this.gridOrder.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridOrder_MouseDown);
            this.gridOrder.EditingCell += new Janus.Windows.GridEX.EditingCellEventHandler(this.gridOrder_EditingCell);
            this.gridOrder.RowClick += new System.Windows.Forms.MouseEventHandler(this.gridOrder_RowClick);
            this.gridOrder.SelectionChanged += new System.EventHandler(this.gridOrder_SelectionChanged);
            // 
            // gridOrderLayout
            // 
            this.gridOrderLayout.FilterRowButtonStyle = Janus.Windows.GridEX.FilterRowButtonStyle.ConditionOperatorDropDown;
            this.gridOrderLayout.GroupByBoxInfoText = null;
            this.gridOrderLayout.GroupByBoxInfoTextFormatString = null;
            this.gridOrderLayout.Key = null;
            this.gridOrderLayout.LayoutString = resources.GetString("gridOrderLayout.LayoutString");
            this.gridOrder.DesignTimeLayout = this.gridOrderLayout;
            // 
            // gridOrderSource
            // 
            ViewOrders.gridOrderSource.FilterRowButtonStyle = Janus.Windows.GridEX.FilterRowButtonStyle.ConditionOperatorDropDown;
            ViewOrders.gridOrderSource.GroupByBoxInfoText = null;
            ViewOrders.gridOrderSource.GroupByBoxInfoTextFormatString = null;
            ViewOrders.gridOrderSource.Key = "";
            ViewOrders.gridOrderSource.LayoutString = resources.GetString("gridOrderSource.LayoutString");
            // 
            // gridOrderDesign
            // 
            this.gridOrderDesign.FilterRowButtonStyle = Janus.Windows.GridEX.FilterRowButtonStyle.ConditionOperatorDropDown;
            this.gridOrderDesign.GroupByBoxInfoText = null;
            this.gridOrderDesign.GroupByBoxInfoTextFormatString = null;
            this.gridOrderDesign.Key = "";
            this.gridOrderDesign.LayoutString = resources.GetString("gridOrderDesign.LayoutString");
            // 
            // timerDataDisplay
            // 
            this.timerDataDisplay.Interval = 500;
            // 
            // ViewOrders
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.pnlFilter);
            this.Name = "ViewOrders";
            this.Size = new System.Drawing.Size(891, 417);
            this.pnlFilter.ResumeLayout(false);
            this.pnlValueFilter.ResumeLayout(false);
            this.pnlFilterItems.ResumeLayout(false);
            this.gridOrder.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.version1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridOrderLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ViewOrders.gridOrderSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridOrderDesign)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
