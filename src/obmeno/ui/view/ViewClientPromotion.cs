/*
 * Shows client_promotion query results in a grid below a top panel of labels and a refresh button.
 * retrieveData runs two retrieve calls on the data object, for the from date and then the client
 * account, between Begin and End. setData instead binds a DataTable and builds the grid columns
 * from it. A row click reads the current client id, replaces the grid source with the result of
 * removeSort and moves the grid back to that client's row. The refresh button handler and getCalls
 * do no work of their own.
 */
using Dapfor.Net;
using Dapfor.Net.Data;
using Dapfor.Net.Defines;
using Dapfor.Net.Dbo;
using Dapfor.Net.Interfaces;
using Dapfor.Net.Ui;
using lib.ui.control;
using lib.ui.defines;
using obmeno.common.defines;
using System;
using System.Data;

namespace obmeno.ui.view
{
    /// <summary>
    /// Promotion query view over client_promotion: the labels sit in a top panel and the grid fills
    /// the remaining space.
    /// </summary>
    public class ViewClientPromotion : UIView
    {
        /// <summary>
        /// plMain is anchored on all four sides and holds both panels; panel docks to the top and
        /// gridPanel fills what is left below it.
        /// </summary>
        UIPanel plMain;
        UILabel lbPromotionType;
        UILabel lbFromDate;
        UILabel lbToDate;
        UILabel lbDefaultLvrPct;
        UILabel lbProductDiscount;
        UILabel lbClientAccID;
        UIPanel gridPanel;
        /// <summary>
        /// The only grid here, used by setData, retrieveData's results display and the row-click
        /// handler.
        /// </summary>
        UIGridLib gridData;
        UIPanel panel;
        /// <summary>
        /// Its Click event is wired in InitializeComponent to btnRefresh_Click, which has an empty
        /// body.
        /// </summary>
        UIButton btnRefresh;

        public ViewClientPromotion()
            : base("client_promotion", SQLCommandType.Query)
        {
            // The controls are created here, while handlers that use the data object's binder are
            // attached later in initializeUI.
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended on the panels and the view while controls are added and resumed at
        /// the end, and gridData's setup runs between BeginInit and EndInit.
        /// </summary>
        private void InitializeComponent()
        {
            this.plMain = new lib.ui.control.UIPanel();
            this.lbClientAccID = new lib.ui.control.UILabel();
            this.lbProductDiscount = new lib.ui.control.UILabel();
            this.lbDefaultLvrPct = new lib.ui.control.UILabel();
            this.lbToDate = new lib.ui.control.UILabel();
            this.lbFromDate = new lib.ui.control.UILabel();
            this.lbPromotionType = new lib.ui.control.UILabel();
            this.panel = new lib.ui.control.UIPanel();
            this.btnRefresh = new lib.ui.control.UIButton();
            this.gridData = new lib.ui.control.UIGridLib();
            this.gridPanel = new lib.ui.control.UIPanel();
            this.plMain.SuspendLayout();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridData)).BeginInit();
            this.gridPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // plMain
            // 
            this.plMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.plMain.Controls.Add(this.gridPanel);
            this.plMain.Controls.Add(this.panel);
            this.plMain.ControlSelection = true;
            this.plMain.Name = "plMain";
            this.plMain.PanelType = lib.ui.defines.UIPanelConst.TYPE_NONE;
            this.plMain.ResourceColumn = null;
            this.plMain.TabOrderColumn = null;
            // 
            // lbClientAccID
            // 
            this.lbClientAccID.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left);
            this.lbClientAccID.AutoSize = true;
            this.lbClientAccID.Location = new System.Drawing.Point(208, 12);
            this.lbClientAccID.Name = "lbClientAccID";
            this.lbClientAccID.ResourceColumn = null;
            this.lbClientAccID.Size = new System.Drawing.Size(63, 12);
            this.lbClientAccID.TabOrderColumn = null;
            this.lbClientAccID.Text = "客户代码：";
            // 
            // lbProductDiscount
            // 
            this.lbProductDiscount.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left);
            this.lbProductDiscount.AutoSize = true;
            this.lbProductDiscount.Location = new System.Drawing.Point(208, 36);
            this.lbProductDiscount.Name = "lbProductDiscount";
            this.lbProductDiscount.ResourceColumn = null;
            this.lbProductDiscount.Size = new System.Drawing.Size(63, 12);
            this.lbProductDiscount.TabOrderColumn = null;
            this.lbProductDiscount.Text = "产品折扣：";
            // 
            // lbDefaultLvrPct
            // 
            this.lbDefaultLvrPct.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left);
            this.lbDefaultLvrPct.AutoSize = true;
            this.lbDefaultLvrPct.Location = new System.Drawing.Point(208, 59);
            this.lbDefaultLvrPct.Name = "lbDefaultLvrPct";
            this.lbDefaultLvrPct.ResourceColumn = null;
            this.lbDefaultLvrPct.Size = new System.Drawing.Size(63, 12);
            this.lbDefaultLvrPct.TabOrderColumn = null;
            this.lbDefaultLvrPct.Text = "默认LVR：";
            // 
            // lbToDate
            // 
            this.lbToDate.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left);
            this.lbToDate.AutoSize = true;
            this.lbToDate.Location = new System.Drawing.Point(9, 35);
            this.lbToDate.Name = "lbToDate";
            this.lbToDate.ResourceColumn = null;
            this.lbToDate.Size = new System.Drawing.Size(65, 12);
            this.lbToDate.TabOrderColumn = null;
            this.lbToDate.Text = "截止日期：";
            // 
            // lbFromDate
            // 
            this.lbFromDate.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left);
            this.lbFromDate.AutoSize = true;
            this.lbFromDate.Location = new System.Drawing.Point(209, 12);
            this.lbFromDate.Name = "lbFromDate";
            this.lbFromDate.ResourceColumn = null;
            this.lbFromDate.Size = new System.Drawing.Size(65, 12);
            this.lbFromDate.TabOrderColumn = null;
            this.lbFromDate.Text = "起始日期：";
            // 
            // lbPromotionType
            // 
            this.lbPromotionType.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left);
            this.lbPromotionType.AutoSize = true;
            this.lbPromotionType.Location = new System.Drawing.Point(9, 12);
            this.lbPromotionType.Name = "lbPromotionType";
            this.lbPromotionType.ResourceColumn = null;
            this.lbPromotionType.Size = new System.Drawing.Size(65, 12);
            this.lbPromotionType.TabOrderColumn = null;
            this.lbPromotionType.Text = "促销类型：";
            // 
            // panel
            // 
            this.panel.Controls.Add(this.btnRefresh);
            this.panel.Controls.Add(this.lbClientAccID);
            this.panel.Controls.Add(this.lbProductDiscount);
            this.panel.Controls.Add(this.lbDefaultLvrPct);
            this.panel.Controls.Add(this.lbToDate);
            this.panel.Controls.Add(this.lbFromDate);
            this.panel.Controls.Add(this.lbPromotionType);
            this.panel.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel.Name = "panel";
            this.panel.PanelType = lib.ui.defines.UIPanelConst.TYPE_NONE;
            this.panel.ResourceColumn = null;
            this.panel.Size = new System.Drawing.Size(806, 76);
            this.panel.TabOrderColumn = null;
            // 
            // btnRefresh
            // 
            this.btnRefresh.class_name = "lib.ui.control.UIButton";
            this.btnRefresh.ImageKey = "btn_reload_16.png";
            this.btnRefresh.ImageList = getImageList();
            this.btnRefresh.Location = new System.Drawing.Point(11, 55);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.ResourceColumn = null;
            this.btnRefresh.Size = new System.Drawing.Size(88, 22);
            this.btnRefresh.TabOrderColumn = null;
            this.btnRefresh.Text = "重新查询";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // gridData
            // 
            this.gridData.ClipCellsToDisplayArea = false;
            this.gridData.Location = new System.Drawing.Point(14, 12);
            this.gridData.Name = "gridData";
            this.gridData.RightToLeftExtension = null;
            this.gridData.ShowRowsBorders = 1;
            this.gridData.Size = new System.Drawing.Size(780, 381);
            this.gridData.SlimTe = null;
            this.gridData.TabIndex = 2;
            this.gridData.RowClick += new System.Windows.Forms.MouseEventHandler(this.gridData_RowClick);
            // 
            // gridPanel
            // 
            this.gridPanel.Controls.Add(this.gridData);
            this.gridPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridPanel.Name = "gridPanel";
            this.gridPanel.PanelType = lib.ui.defines.UIPanelConst.TYPE_NONE;
            this.gridPanel.ResourceColumn = null;
            this.gridPanel.Size = new System.Drawing.Size(806, 406);
            this.gridPanel.TabOrderColumn = null;
            // 
            // ViewClientPromotion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.class_name = "obmeno.ui.view.ViewClientPromotion";
            this.Controls.Add(this.plMain);
            this.Name = "ViewClientPromotion";
            this.plMain.ResumeLayout(false);
            this.plMain.PerformLayout();
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridData)).EndInit();
            this.gridPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        public override void initializeUI()
        {
            base.initializeUI();

            // InitializeComponent already hooks RowClick to this handler, so adding it here as
            // well means it runs twice per click if both are used.
            gridData.RowClick += new System.Windows.Forms.MouseEventHandler(this.gridData_RowClick);

            // Sets both the validator and the error listener on the account field, so invalid
            // input is reported through the data object's error listener.
            ep.Binder.HeaderPanel.get(EP.CLIENT_ACC_ID).validateListener = validatorListener;
            ep.Binder.HeaderPanel.get(EP.CLIENT_ACC_ID).setErrorListener(dboUIAction.errorListener);
        }

        /// <summary>
        /// The two retrieve calls run between Begin and End; the finally block makes sure End runs
        /// even if a retrieve throws.
        /// </summary>
        public void retrieveData(DateTime from_date, string client_acc_id)
        {
            try
            {
                Begin(true);
                dbo.retrieve(EP.FROM_DATE, from_date);
                // The client id is retrieved after the from date, on the same data object.
                dbo.retrieve(EP.CLIENT_ACC_ID, client_acc_id);
            }
            finally
            {
                End();
            }
        }

        /// <summary>
        /// Clears the rows, binds the new table, then builds the columns from that table, so the
        /// columns match the table passed in.
        /// </summary>
        public void setData(DataTable a_table)
        {
            gridData.DeleteSelected();
            gridData.Source = a_table;
            gridData.AddDataColumns(); 
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {

        }

        public DataTable getCalls()
        {
            // Returns null on every call; no table is built.
            return null;
        }

        private void debugOut(Object a_msg, params Object[] a_param)
        {
        }

        void gridData_RowClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // An empty grid has no current row to read, so the click is ignored.
            if (gridData.GetTotalRows() <= 0)
            {
                return;
            }

            // The client id is read before sorting is removed, then used to find the same row
            // again in the unsorted source.
            string lsClient = gridData.GetValue("client_acc_id").ToString();

            gridData.Source = Dapfor.Net.Util.DatasourceUtil.removeSort((DataTable)gridData.Source);
            gridData.Row = Dapfor.Net.Util.DatasourceUtil.findRow((DataTable)gridData.Source, "client_acc_id", lsClient);
        }
    }
}
