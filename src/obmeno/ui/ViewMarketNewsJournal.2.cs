/*
 * Shows today's news headers in a read-only grid, newest first. initializeUI runs the refresh
 * task, which loads the full list from the news service. It then points the broadcast receiver at
 * the main form's socket with a news filter, so pushed news tables are merged into the same
 * DataSet. Rows are keyed on id, so a merged row with a known id updates the existing row rather
 * than adding a second one. A double click fetches the story body and opens it in its own view.
 */
namespace obmeno.ui
{
    using lib.info;
    using lib.service;
    using lib.streaming;
    using lib.ui.appform;
    using lib.ui.control;
    using lib.ui.form;
    using lib.util;
    using obmeno.info;
    using obmeno.pricefeed;
    using obmeno.streaming;
    using obmeno.ui.finet;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class ViewMarketNewsJournal : UIFunctionFormView
    {
        /// <summary>
        /// Only a successful registration check is remembered; after a failed one, the check runs
        /// again on the next double click.
        /// </summary>
        private bool isFinetNewsRegistered;
        private MarketNewsJournalMessageFilter filter;
        private BroadcastReceiver broadcastReceiver;
        private UITaskAction taskRefresh;
        private UIGrid gridData;
        private System.Data.DataSet dataSet;
        private DataTable tableData;
        private DataColumn dataColumn1;
        private DataColumn dataColumn2;
        private DataColumn dataColumn3;
        private UIGridColumnStyle gsNewsTime;
        private UIGridColumnStyle gsHeader;
        private UIGridColumnStyle gsSrc;
        private DataColumn dataColumn4;
        private IContainer components;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ViewMarketNewsJournal()
        {
            this.InitializeComponent();
            this.init();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new Container();
            Janus.Windows.GridEX.GridEXLayout layout = new Janus.Windows.GridEX.GridEXLayout();
            this.broadcastReceiver = new BroadcastReceiver(this.components);
            this.taskRefresh = new UITaskAction(this.components);
            this.gridData = new UIGrid();
            this.tableData = new DataTable();
            this.dataColumn1 = new DataColumn();
            this.dataColumn2 = new DataColumn();
            this.dataColumn3 = new DataColumn();
            this.gsNewsTime = new UIGridColumnStyle(this.components);
            this.gsHeader = new UIGridColumnStyle(this.components);
            this.gsSrc = new UIGridColumnStyle(this.components);
            this.dataSet = new System.Data.DataSet();
            this.dataColumn4 = new DataColumn();
            this.gridData.BeginInit();
            this.tableData.BeginInit();
            this.dataSet.BeginInit();
            base.SuspendLayout();
            this.customTaskActions.actions.AddRange(new UITaskAction[] { this.taskRefresh });
            this.broadcastReceiver.MessageReceived += new BroadcastReceiverEventHandler(this.broadcastReceiver_MessageReceived);
            this.taskRefresh.imageName = "search.ico";
            this.taskRefresh.toolTipText = "=Btn.Refresh";
            this.taskRefresh.ActionPerformed += new EventHandler(this.taskRefresh_ActionPerformed);
            this.gridData.AlternatingRowFormatStyle.BackColor = Color.Lavender;
            this.gridData.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right;
            this.gridData.DataSource = this.tableData;
            layout.LayoutString = "<GridEXLayoutData><RootTable><Caption>news</Caption><Columns Collection=\"true\"><Column0 ID=\"news_source\"><Bound>False</Bound><Caption>news_source</Caption><DataMember>news_source</DataMember><Key>news_source</Key><Position>0</Position><Width>72</Width></Column0><Column1 ID=\"news_header\"><Caption>news_header</Caption><DataMember>news_header</DataMember><Key>news_header</Key><Position>1</Position><Width>513</Width></Column1><Column2 ID=\"news_time\"><Caption>news_time</Caption><DataMember>news_time</DataMember><DefaultGroupFormatString>d</DefaultGroupFormatString><EditType>CalendarCombo</EditType><FormatString>d</FormatString><Key>news_time</Key><Position>2</Position><Width>129</Width></Column2></Columns><GroupCondition ID=\"\" /><Key>news</Key></RootTable></GridEXLayoutData>";
            this.gridData.DesignTimeLayout = layout;
            this.gridData.gridAttribute.allowAddNew = false;
            this.gridData.gridAttribute.allowDelete = false;
            this.gridData.gridAttribute.allowEdit = false;
            this.gridData.gridAttribute.cellSelectionMode = UIGridCellSelectionMode.Row;
            this.gridData.gridAttribute.columnAutoResize = false;
            this.gridData.gridAttribute.columnStyles.AddRange(new UIGridColumnStyle[] { this.gsNewsTime, this.gsHeader, this.gsSrc });
            this.gridData.Location = new Point(4, 4);
            this.gridData.Name = "gridData";
            this.gridData.Size = new Size(740, 0x120);
            this.gridData.TabIndex = 1;
            this.gridData.RowClick += new MouseEventHandler(this.gridData_RowClick);
            this.gridData.LoadingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.gridData_LoadingRow);
            this.tableData.Columns.AddRange(new DataColumn[] { this.dataColumn1, this.dataColumn2, this.dataColumn3, this.dataColumn4 });
            this.tableData.Constraints.AddRange(new Constraint[] { new UniqueConstraint("Constraint1", new string[] { "id" }, true) });
            this.tableData.PrimaryKey = new DataColumn[] { this.dataColumn4 };
            this.tableData.TableName = "news";
            this.dataColumn1.ColumnName = "news_time";
            this.dataColumn1.DataType = typeof(DateTime);
            this.dataColumn2.ColumnName = "news_header";
            this.dataColumn3.ColumnName = "news_source";
            this.gsNewsTime.dataType = DataType.DateTime;
            this.gsNewsTime.formatString = "HH:mm:ss dd-MMM-yyyy";
            this.gsNewsTime.headerText = "=Time";
            this.gsNewsTime.key = "news_time";
            this.gsHeader.headerText = "=News";
            this.gsHeader.key = "news_header";
            this.gsSrc.headerText = "=Src";
            this.gsSrc.key = "news_source";
            this.dataSet.DataSetName = "NewDataSet";
            this.dataSet.Locale = new CultureInfo("zh-HK");
            this.dataSet.Tables.AddRange(new DataTable[] { this.tableData });
            this.dataColumn4.AllowDBNull = false;
            this.dataColumn4.ColumnName = "id";
            base.Controls.AddRange(new Control[] { this.gridData });
            base.Name = "ViewMarketNewsJournal";
            base.Size = new Size(0x2ec, 0x128);
            this.gridData.EndInit();
            this.tableData.EndInit();
            this.dataSet.EndInit();
            base.ResumeLayout(false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void init()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void initializeUI()
        {
            base.initializeUI();
            // The active main form and its socket connector must already exist when this view is
            // initialized.
            this.broadcastReceiver.socketReceiver = UIMainForm.activeMainForm.socketConnector;
            base.performTask(this.taskRefresh);
            this.filter = new MarketNewsJournalMessageFilter();
            this.broadcastReceiver.setFilter(this.filter);
            // Newest first, with id ordering rows that share a time.
            this.tableData.DefaultView.Sort = "news_time desc, id";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void taskRefresh_ActionPerformed(object sender, EventArgs e)
        {
            IMarketNewsService serverService = (IMarketNewsService) ObjectRepository.getServerService(MTSServiceNames.News);
            DataTable todayNews = serverService.getTodayNews();
            // Renaming the table makes Merge fill tableData instead of adding a second table.
            // Clear first removes headers the server no longer returns.
            todayNews.TableName = this.tableData.TableName;
            this.tableData.Clear();
            this.dataSet.Merge(todayNews);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void gridData_RowClick(object sender, MouseEventArgs e)
        {
            // Only a double click, meaning Clicks above 1, opens a story.
            if (e.Clicks > 1)
            {
                DataRow selectedRow = this.gridData.getSelectedRow();
                string newsId = selectedRow["id"].ToString();
                string newsSource = selectedRow["news_source"].ToString();
                bool showNews = true;
                // This source needs a registered user. isUserRegistered is given this view, and
                // its answer decides whether the story opens.
                if (newsSource == "FINET")
                {
                    if (!this.isFinetNewsRegistered)
                    {
                        this.isFinetNewsRegistered = FinetNewsLogin.isUserRegistered(this);
                        showNews = this.isFinetNewsRegistered;
                    }
                }
                if (showNews)
                {
                    IMarketNewsService serverService = (IMarketNewsService) ObjectRepository.getServerService(MTSServiceNames.News);
                    string newsHeader = selectedRow["news_header"].ToString();
                    // The body is fetched by id on each open, because the grid holds only headers.
                    string newsDetail = serverService.getNewsDetail(newsId);
                    ViewMarketNews news = new ViewMarketNews();
                    news.showForm(this, newsSource, newsHeader, newsDetail);
                }
            }
        }

        /// <summary>
        /// Shows the lookup text for the source, from ClientInfo.msg keyed Lookup.NEWS_DATA_SRC
        /// plus the code. The row's data keeps the raw code, which is what gridData_RowClick
        /// compares. Any failure goes to errHandle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void gridData_LoadingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            try
            {
                DataRowView dataRow = e.Row.DataRow as DataRowView;
                if (dataRow != null)
                {
                    e.Row.Cells["news_source"].Value = ClientInfo.msg("Lookup.NEWS_DATA_SRC." + dataRow["news_source"]);
                }
            }
            catch (Exception exception)
            {
                Library.errHandle(this, exception);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void broadcastReceiver_MessageReceived(object sender, BroadcastReceiverEventArgs e)
        {
            // Each broadcast carries a DataTable, and a null table is ignored.
            MarketNewsJournalMessage data = (MarketNewsJournalMessage) e.data;
            DataTable table = data.data;
            if (table != null)
            {
                table.TableName = this.tableData.TableName;
                this.dataSet.Merge(table);
                // AcceptChanges marks the merged rows as unchanged, so the set keeps no pending
                // edits.
                this.dataSet.AcceptChanges();
            }
        }
    }
}
