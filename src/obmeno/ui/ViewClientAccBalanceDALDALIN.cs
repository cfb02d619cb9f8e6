/*
 * Hosts a balance view made of two stacked grids: a summary grid, exposed through the grid
 * property, and an after-sales statement grid below it. retrieveBalance passes this view and an
 * account id to a gateway controller, which does the filling, so the view itself holds no
 * retrieval logic.
 */
using System.Windows.Forms;
using lib.ui.control;
using lib.ui;
using obmeno.control;
using obmeno.core;
using lib.core;
using lib.dal;
using obmeno.order;

namespace obmeno.ui
{
    /// <summary>
    /// Gateway balance view showing a summary grid above an after-sales statement grid.
    /// </summary>
    public partial class ViewClientAccBalanceDALDALIN : UIView
    {
        public ViewClientAccBalanceDALDALIN()
            : base()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Only the summary grid is exposed; the statement grid stays private.
        /// </summary>
        public UIGrid grid
        {
            get { return this.uiGridExRecordDescribe;}
        }


        /// <summary>
        /// Fills this view through the gateway controller for the given client account.
        /// </summary>
        public void retrieveBalance(string a_cacc_id )
        {
            // A new controller is made on every call, so nothing in this class carries over
            // between retrievals.
            GatewayBalanceRetrieveControllerDALDALIN controller = new GatewayBalanceRetrieveControllerDALDALIN();

            controller.retrieveBalance(this, a_cacc_id);
        }


        /// <summary>
        /// Only the designer container is disposed here; the grids sit in the control tree and are
        /// disposed with it by the base.
        /// </summary>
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Both group boxes dock to the top: the 320 px summary, a 9 px divider and the 130 px
        /// statement box stack to exactly the 459 px view height.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout gridEXLayout2 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
            this.uiView1 = new lib.ui.control.UIView();
            this.uiGroupBoxDataGrid2 = new lib.ui.control.UIGroupBox();
            this.detailGridGridEx = new lib.ui.control.UIGridEx();
            this.uiDividerHorizontal1 = new lib.ui.control.UIDividerHorizontal();
            this.uiGroupBoxDataGrid1 = new lib.ui.control.UIGroupBox();
            this.uiGridExRecordDescribe = new obmeno.control.OBMENOGrid();
            this.uiView1.SuspendLayout();
            this.uiGroupBoxDataGrid2.SuspendLayout();
            this.uiGroupBoxDataGrid1.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiView1
            // 
            this.uiView1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.uiView1.Controls.Add(this.uiGroupBoxDataGrid2);
            this.uiView1.Controls.Add(this.uiDividerHorizontal1);
            this.uiView1.Controls.Add(this.uiGroupBoxDataGrid1);
            this.uiView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiView1.Location = new System.Drawing.Point(0, 0);
            this.uiView1.Name = "uiView1";
            this.uiView1.Size = new System.Drawing.Size(800, 459);
            this.uiView1.TabIndex = 81;
            // 
            // uiGroupBoxDataGrid2
            // 
            this.uiGroupBoxDataGrid2.Controls.Add(this.detailGridGridEx);
            this.uiGroupBoxDataGrid2.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiGroupBoxDataGrid2.Location = new System.Drawing.Point(0, 329);
            this.uiGroupBoxDataGrid2.Name = "uiGroupBoxDataGrid2";
            this.uiGroupBoxDataGrid2.Size = new System.Drawing.Size(800, 130);
            this.uiGroupBoxDataGrid2.TabIndex = 13;
            this.uiGroupBoxDataGrid2.TabStop = false;
            this.uiGroupBoxDataGrid2.text = "After Sales Statement";
            // 
            // detailGridGridEx
            // 
            this.detailGridGridEx.ActiveRowBorderStyle = Janus.Windows.GridEX.ActiveRowBorderStyle.None;
            gridEXLayout2.Key = "GridEX";
            this.detailGridGridEx.DesignTimeLayout = gridEXLayout2;
            this.detailGridGridEx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.detailGridGridEx.FilteredTile.TileBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(226)))), ((int)(((byte)(242)))));
            this.detailGridGridEx.FilteringTile.TileBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(226)))), ((int)(((byte)(242)))));
            this.detailGridGridEx.gridFont = new System.Drawing.Font("", 9F);
            this.detailGridGridEx.GroupByBoxInfoText = "";
            this.detailGridGridEx.GroupByBoxVisible = false;
            this.detailGridGridEx.initialized = false;
            this.detailGridGridEx.Location = new System.Drawing.Point(3, 16);
            this.detailGridGridEx.LockMethod = lib.ui.LockMethod.EditAll;
            this.detailGridGridEx.Name = "detailGridGridEx";
            this.detailGridGridEx.referenceColumns = null;
            this.detailGridGridEx.Size = new System.Drawing.Size(794, 111);
            this.detailGridGridEx.SortKeysOnUnbound = true;
            this.detailGridGridEx.TabIndex = 0;
            this.detailGridGridEx.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
            this.detailGridGridEx.TextAfterSpecialAction = "";
            this.detailGridGridEx.TextBeforeSpecialAction = "";
            this.detailGridGridEx.textManager = null;
            this.detailGridGridEx.UpdatedCellFormatStyle.BackColor = System.Drawing.Color.Yellow;
            // 
            // uiDividerHorizontal1
            // 
            this.uiDividerHorizontal1.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiDividerHorizontal1.Location = new System.Drawing.Point(0, 320);
            this.uiDividerHorizontal1.Name = "uiDividerHorizontal1";
            this.uiDividerHorizontal1.Size = new System.Drawing.Size(800, 9);
            this.uiDividerHorizontal1.TabIndex = 12;
            // 
            // uiGroupBoxDataGrid1
            // 
            this.uiGroupBoxDataGrid1.Controls.Add(this.uiGridExRecordDescribe);
            this.uiGroupBoxDataGrid1.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiGroupBoxDataGrid1.Location = new System.Drawing.Point(0, 0);
            this.uiGroupBoxDataGrid1.Name = "uiGroupBoxDataGrid1";
            this.uiGroupBoxDataGrid1.Size = new System.Drawing.Size(800, 320);
            this.uiGroupBoxDataGrid1.TabIndex = 11;
            this.uiGroupBoxDataGrid1.TabStop = false;
            this.uiGroupBoxDataGrid1.text = "Summary";
            // 
            // uiGridExRecordDescribe
            // 
            this.uiGridExRecordDescribe.ActiveRowBorderStyle = Janus.Windows.GridEX.ActiveRowBorderStyle.None;
            gridEXLayout1.Key = "GridEX_ClientAccount";
            this.uiGridExRecordDescribe.DesignTimeLayout = gridEXLayout1;
            this.uiGridExRecordDescribe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGridExRecordDescribe.FilteredTile.TileBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(226)))), ((int)(((byte)(242)))));
            this.uiGridExRecordDescribe.FilteringTile.TileBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(226)))), ((int)(((byte)(242)))));
            this.uiGridExRecordDescribe.gridFont = new System.Drawing.Font("", 9F);
            this.uiGridExRecordDescribe.GroupByBoxInfoText = "";
            this.uiGridExRecordDescribe.GroupByBoxVisible = false;
            this.uiGridExRecordDescribe.initialized = false;
            this.uiGridExRecordDescribe.Location = new System.Drawing.Point(3, 16);
            this.uiGridExRecordDescribe.LockMethod = lib.ui.LockMethod.EditAll;
            this.uiGridExRecordDescribe.Name = "uiGridExRecordDescribe";
            this.uiGridExRecordDescribe.referenceColumns = null;
            this.uiGridExRecordDescribe.Size = new System.Drawing.Size(794, 301);
            this.uiGridExRecordDescribe.SortKeysOnUnbound = true;
            this.uiGridExRecordDescribe.TabIndex = 0;
            this.uiGridExRecordDescribe.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
            this.uiGridExRecordDescribe.TextAfterSpecialAction = "";
            this.uiGridExRecordDescribe.TextBeforeSpecialAction = "";
            this.uiGridExRecordDescribe.textManager = null;
            this.uiGridExRecordDescribe.UpdatedCellFormatStyle.BackColor = System.Drawing.Color.Yellow;
            // 
            // ViewClientAccBalanceDALDALIN
            // 
            this.Controls.Add(this.uiView1);
            this.Name = "ViewClientAccBalanceDALDALIN";
            this.Size = new System.Drawing.Size(800, 459);
            this.uiView1.ResumeLayout(false);
            this.uiGroupBoxDataGrid2.ResumeLayout(false);
            this.uiGroupBoxDataGrid1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private OBMENOGrid uiGridExRecordDescribe;
        private lib.ui.control.UIView uiView1;
        private lib.ui.control.UIDividerHorizontal uiDividerHorizontal1;
        private lib.ui.control.UIGroupBox uiGroupBoxDataGrid2;
        private lib.ui.control.UIGridEx detailGridGridEx;
        private lib.ui.control.UIGroupBox uiGroupBoxDataGrid1;
    }
}
