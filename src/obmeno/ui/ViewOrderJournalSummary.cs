/*
 * A summary view that shows a grid of order-journal totals, with a button bar, and takes data from
 * its parent. orderRefresh rebinds the whole grid on the UI thread. orderUpdate stamps
 * LastRefresh, logs the timestamps of the old row, the new row and the parent, then queues an
 * OrderUpdateArgs snapshot to the thread pool. SummaryKeyList holds rules (SummaryKey plus its
 * Condition list) that map a journal row to summary row names, and getChanges diffs the matches of
 * a before row and an after row. Grid rows whose "값" is zero or null are drawn bold white on gray.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;

using lib.ui.form;
using lib.ui.component;
using lib.ui.event_args;
using lib.client;
using lib.util;

using obmeno.common;
using obmeno.ui.component;
using obmeno.ui.event_args;
using System.Windows.Forms;
using obmeno.ui.Properties;
using obmeno.common.page;

namespace obmeno.ui
{
    public partial class ViewOrderJournalSummary : UIFunctionFormView
    {
        /// <summary>
        /// Set by orderUpdate to Util.currentTimestamp before the work item is queued; the same
        /// value travels in OrderUpdateArgs.ts.
        /// </summary>
        public long LastRefresh { get; set; } = 0;

        #region 생성자
        public ViewOrderJournalSummary()
            : base()
        {
            InitializeComponent();
            init();
        }

        /// <summary>
        /// Builds the form through the parameterless constructor first, then registers it with the
        /// given container.
        /// </summary>
        public ViewOrderJournalSummary(IContainer container)
            : this()
        {
            container.Add(this);
        }

        /// <summary>
        /// Does not chain to this(), so it must call InitializeComponent and init itself, in that
        /// order, because init uses the buttons that InitializeComponent creates.
        /// </summary>
        public ViewOrderJournalSummary(string a_orderBookFuncCode)
        {
            _orderBookFuncCode = a_orderBookFuncCode;
            InitializeComponent();
            init();
        }

        public ViewOrderJournalSummary(string a_orderBookFuncCode, string a_nonStandard)
        {
            _orderBookFuncCode = a_orderBookFuncCode;
            _nonStandard       = a_nonStandard;
            InitializeComponent();
            init();
        }
        #endregion

        #region 초기화
        /// <summary>
        /// Needs InitializeComponent to have run first, since it touches the buttons; only Config
        /// and Export get permission key bindings.
        /// </summary>
        private void init()
        {
            // 용도에 맞게 커스텀화 한 부분입니다. 수정 및 변경시 주의 하시기 바랍니다.
            setGlobalFormHotKey(false);
            this.setGlobalFontColor(lib.ui.UIGlobalSetting.FontColor.MTSColor);
            this.setGlobalGridHeaderColor(lib.ui.UIGlobalSetting.FontColor.MTSColor);

            btnConfig.setGlobalHotKey();
            btnExport.setGlobalHotKey();
            btnRefresh.setGlobalHotKey();
            btnSelectAll.setGlobalHotKey();
            btnUnSelectAll.setGlobalHotKey();
            


            btnConfig.setPermissionKeyBinding();
            btnExport.setPermissionKeyBinding();

            this.MdiFormActivate += ViewOrderJournalSummary_MdiFormActivate;
        }
        #endregion

        #region 함수
        public void setTitle(string a_subTitle)
        {
            
        }

        private void debugOut(object a_msg, params object[] a_params)
        {
            Util.debugOut(a_msg, a_params);
        }
        #endregion

        #region 이벤트
        private void ViewOrderJournalSummary_Load(object sender, EventArgs e)
        {



        }


        private void ViewOrderJournalSummary_MdiFormActivate(object sender, EventArgs e)
        {
            
        }

        private void ViewOrderJournal_FormClosed(object sender, EventArgs e)
        {
            gridSummary.Dispose();
        }

        /// <summary>
        /// Skips group, header and total rows. A DBNull "값" counts as 0, so empty records are
        /// highlighted too, and any other value goes through Convert.ToDecimal.
        /// </summary>
        private void gridSummary_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            if (e.Row.RowType != Janus.Windows.GridEX.RowType.Record)
                return;

            object cellValue = e.Row.Cells["값"].Value;
            decimal val = cellValue is DBNull ? 0 : Convert.ToDecimal(cellValue);
            if (val == 0)
            {
                e.Row.RowStyle.FontBold = Janus.Windows.GridEX.TriState.True;
                e.Row.RowStyle.ForeColor = System.Drawing.Color.White;
                e.Row.RowStyle.BackColor = System.Drawing.Color.Gray;
            }
        }
        #endregion

        /// <summary>
        /// Snapshot handed to the thread-pool callback. With a null before and a non-null after it
        /// is a refresh; with both set it is an update; with both null it is neither.
        /// </summary>
        class OrderUpdateArgs
        {
            public long ts;
            public DataRow before;
            public DataRow after;
            public DataTable dt;

            public bool refresh { get { return (before == null && after != null); } }
            public bool update { get { return (before != null && after != null); } }

            public OrderUpdateArgs(long a_ts, DataRow a_before, DataRow a_after, DataTable a_dt)
            {
                ts     = a_ts;
                before = a_before;
                after  = a_after;
                dt     = a_dt;
            }
        }

        /// <summary>
        /// From Parent 
        /// </summary>
        /// <param name="a_dt"></param>
        public void orderRefresh(DataTable a_dt)
        {
            // Invoke runs the binding on the grid's UI thread and blocks the caller until it
            // finishes; the empty data member binds the table itself.
            gridSummary.Invoke(new Action(() => gridSummary.SetDataBinding(a_dt, "")));
        }

        /// <summary>
        /// Reads this.Parent.Tag, so the control must have a parent when this is called; a null row
        /// or a non-DateTime value falls back to DateTime.MinValue.
        /// </summary>
        public void orderUpdate(DataRow a_before, DataRow a_after)
        {
            long l = Util.currentTimestamp;
            LastRefresh = l;

            DateTime dta = this.Parent.Tag as DateTime? ?? DateTime.MinValue;
            // Builds a 17-digit sortable string: 14 digits of date and time plus 3 zero-padded
            // milliseconds.
            string ts = dta.ToString("yyyyMMddHHmmss") + dta.Millisecond.ToString("D3");
            DateTime dtb = a_before?["timestamp"] as DateTime? ?? DateTime.MinValue;
            string bs = dtb.ToString("yyyyMMddHHmmss") + dtb.Millisecond.ToString("D3");
            DateTime dta2 = a_after?["timestamp"] as DateTime? ?? DateTime.MinValue;
            string as2 = dta2.ToString("yyyyMMddHHmmss") + dta2.Millisecond.ToString("D3");


            debugOut($"INFO B ~ A => {bs} ~ {as2} ({ts})");
            // The grid's DataSource is captured now, as a DataTable or null, so the callback sees
            // the table that was bound when the call was queued.
            ThreadPool.QueueUserWorkItem(orderUpdateCallback, new OrderUpdateArgs(l, a_before, a_after, gridSummary.DataSource as DataTable));
        }

        void orderUpdateCallback(object state)
        {

        }

        static bool Equals(string str1, string str2)
        {
            return true;
        }

        static bool NotEquals(string str1, string str2)
        {
            return true;
        }

        /// <summary>
        /// Entries are kept in the order they are added, and several entries share a row name, so
        /// lookups by row always return the first such entry.
        /// </summary>
        class SummaryKeyList
        {
            public SummaryKeyList(List<string> _nonStandard)
            {
                list.Add(new SummaryKey("전주문", "주문 수",     "주문변경", SummaryKeyCompare.EQUAL, "신규"));
                list.Add(new SummaryKey("전주문", "체결 건 수",  "체결유무", SummaryKeyCompare.EQUAL, "예")  .AddCondition("종류", SummaryKeyCompare.NOT_EQUAL, "무상증자/배당"));
                list.Add(new SummaryKey("전주문", "체결 주 수",  "체결유무", SummaryKeyCompare.EQUAL, "예")  .AddCondition("종류", SummaryKeyCompare.NOT_EQUAL, "무상증자/배당"));
                list.Add(new SummaryKey("전주문", "체결 건 수",  "체결잔량", SummaryKeyCompare.EQUAL, "0")   .AddCondition("종류", SummaryKeyCompare.NOT_EQUAL, "무상증자/배당"));

                list.Add(new SummaryKey("배당"  , "대상 건 수",  "체결유무", SummaryKeyCompare.EQUAL, "예")  .AddCondition("종류", SummaryKeyCompare.EQUAL, "무상증자/배당").AddCondition("계약구분", SummaryKeyCompare.EQUAL, "커스텀 A").AddCondition("체결잔량", SummaryKeyCompare.NOT_EQUAL, "0"));
                list.Add(new SummaryKey("배당"  , "대상 주 수",  "체결유무", SummaryKeyCompare.EQUAL, "예")  .AddCondition("종류", SummaryKeyCompare.EQUAL, "무상증자/배당").AddCondition("계약구분", SummaryKeyCompare.EQUAL, "커스텀 A").AddCondition("체결잔량", SummaryKeyCompare.NOT_EQUAL, "0"));
                list.Add(new SummaryKey("배당"  , "체결 건 수",  "체결유무", SummaryKeyCompare.EQUAL, "예")  .AddCondition("종류", SummaryKeyCompare.EQUAL, "무상증자/배당").AddCondition("계약구분", SummaryKeyCompare.EQUAL, "커스텀 A").AddCondition("체결잔량", SummaryKeyCompare.EQUAL, "0"));
                list.Add(new SummaryKey("배당"  , "체결 주 수",  "체결유무", SummaryKeyCompare.EQUAL, "예")  .AddCondition("종류", SummaryKeyCompare.EQUAL, "무상증자/배당").AddCondition("계약구분", SummaryKeyCompare.EQUAL, "커스텀 A").AddCondition("체결잔량", SummaryKeyCompare.EQUAL, "0"));
                list.Add(new SummaryKey("배당"  , "기업행동 수",  "체결유무", SummaryKeyCompare.EQUAL, "예")  .AddCondition("종류", SummaryKeyCompare.EQUAL, "무상증자/배당").AddCondition("계약구분", SummaryKeyCompare.EQUAL, "커스텀 A"));

                // LUX-FX is checked first, so if both names are present only the LUX-FX rows are
                // added.
                if (_nonStandard != null && _nonStandard.Contains("LUX-FX"))
                {
                    list.Add(new SummaryKey("장전환"   , "체결 건 수", "체결유무", SummaryKeyCompare.EQUAL, "예"));
                    list.Add(new SummaryKey("장전환"   , "체결 주 수", "체결유무", SummaryKeyCompare.EQUAL, "예"));
                    list.Add(new SummaryKey("시간외장", "체결 건 수", "체결유무", SummaryKeyCompare.EQUAL, "예"));
                    list.Add(new SummaryKey("시간외장", "체결 주 수", "체결유무", SummaryKeyCompare.EQUAL, "예"));
                    list.Add(new SummaryKey("주문 기준", "주문 수", "주문변경", SummaryKeyCompare.EQUAL, "신규"));
                    list.Add(new SummaryKey("주문 기준", "체결 건 수", "체결잔량", SummaryKeyCompare.EQUAL, "0"));
                    list.Add(new SummaryKey("주문 기준", "체결 주 수", "체결잔량", SummaryKeyCompare.EQUAL, "0"));
                }
                else if (_nonStandard != null && _nonStandard.Contains("Luxor-FX"))
                {
                    list.Add(new SummaryKey("미처리 주문", "미처리 건 수", "체결잔량", SummaryKeyCompare.EQUAL, "0"));
                    list.Add(new SummaryKey("미처리 주문", "미처리 주 수", "체결잔량", SummaryKeyCompare.EQUAL, "0"));
                    list.Add(new SummaryKey("미전송 주문/체결", "미전송 건 수", "전송변경", SummaryKeyCompare.NOT_EQUAL, "전송완료"));
                    list.Add(new SummaryKey("취소원주문", "취소원주문 건 수", "취소여부", SummaryKeyCompare.EQUAL, "예"));
                    list.Add(new SummaryKey("긴급취소", "긴급취소 건 수", "긴급처리", SummaryKeyCompare.EQUAL, "예"));
                }

            }
            public List<SummaryKey> list { get; } = new List<SummaryKey>();
            /// <summary>
            /// Returns one row name for each matching entry, so duplicates are normal: a plain new
            /// order with 체결유무 "예" and 체결잔량 "0" yields "전주문" four times.
            /// </summary>
            public List<string> getMatchKeys(DataRow a_row) => list.Where(x => x.match(a_row)).Select(x => x.row).ToList();

            /// <summary>
            /// Returns null when no entry has that row name.
            /// </summary>
            public string getItemName(string a_key)
            {
                var item = list.Find(x => x.row == a_key);
                return item == null ? null : item.column;
            }

            /// <summary>
            /// Keys are added if found after but not before, and subtracted if found before but not
            /// after. A key present on both sides is dropped, even when it matched a different
            /// number of entries. A null before counts as no matches. A null after fails in
            /// getMatchKeys.
            /// </summary>
            public string getChanges(DataRow a_before, DataRow a_after, out List<string> out_add, out List<string> out_subtract)
            {
                List<string> matchKeysB = a_before == null ? new List<string>() : getMatchKeys(a_before);
                List<string> matchKeysA = getMatchKeys(a_after);
                List<string> ma = matchKeysA.Where(x => !matchKeysB.Contains(x)).ToList();
                List<string> mb = matchKeysB.Where(x => !matchKeysA.Contains(x)).ToList();
                out_add = ma;
                out_subtract = mb;

                string add      = String.Join(" & ", ma.Select(x => gl(x)));
                string subtract = String.Join(" & ", mb.Select(x => gl(x)));
                // The inner join can leave empty halves, such as "X & ". Splitting on '&',
                // trimming and dropping blanks removes them. Example: before null, after with 주문변경
                // "신규", 종류 "보통", 체결유무 "아니오". Then ma is ["전주문"] and the result is "주문 수", the 증가
                // culture text and "(주문 수)".
                string result   = String.Join(" & ", String.Join(" & ", add == "" ? "" : add + Util.GetCultureString("이(가) 증가") + "(" + String.Join(", ", ma.Select(x => gm(x))) + ")"
                                                    , subtract == "" ? "" : subtract + Util.GetCultureString("이(가) 감소") + "(" + String.Join(", ", mb.Select(x => gm(x))) + ")").Split('&').Select(x => x.Trim()).Where(x => x != ""));

                return result;
            }

            /// <summary>
            /// Maps a row name to the column of its first entry, or returns the name itself when no
            /// entry has it; gm does the same lookup.
            /// </summary>
            string gl(string r)
            {
                var item = list.Find(x => x.row == r);
                return (item == null ? r : item.column);
            }

            string gm(string r)
            {
                var item = list.Find(x => x.row == r);
                return (item == null ? r : item.column);
            }
        }

        /// <summary>
        /// A named summary cell, set by row and column, and the column conditions a journal row
        /// must meet to be counted in it.
        /// </summary>
        class SummaryKey
        {
            public string row;
            public string column;

            /// <summary>
            /// A key built only with this constructor has no conditions, so match accepts every
            /// row.
            /// </summary>
            public SummaryKey(string a_row, string a_column)
            {
                this.row    = a_row;
                this.column = a_column;
            }
            public SummaryKey(string a_row, string a_column, string a_dataColumn, SummaryKeyCompare a_dataCompare, string a_dataValue)
                : this(a_row, a_column)
            {
                condi.Add(new Condition(a_dataColumn, a_dataCompare, a_dataValue));
            }
            public void AddCondition(Condition a_condition)
            {
                condi.Add(a_condition);
            }

            /// <summary>
            /// Returns this so that conditions can be chained onto a new SummaryKey inside a list
            /// initializer.
            /// </summary>
            public SummaryKey AddCondition(string a_dataColumn, SummaryKeyCompare a_dataCompare, string a_dataValue)
            {
                AddCondition(new Condition(a_dataColumn, a_dataCompare, a_dataValue));
                return this;
            }

            List<Condition> condi = new List<Condition>();
            /// <summary>
            /// All conditions must hold (AND). Each compares the cell's ToString() with the stored
            /// value by exact ordinal match, so DBNull compares as an empty string. A column
            /// missing from the row throws from the DataRow indexer.
            /// </summary>
            public bool match(DataRow a_row)
            {
                foreach (var c in condi)
                {
                    bool equal = a_row[c.dataColumn].ToString().Equals(c.dataValue);
                    // NOT_EQUAL fails on a match, and every other comparison value fails on a
                    // mismatch.
                    if (c.dataCompare == SummaryKeyCompare.NOT_EQUAL ? equal : !equal)
                        return false;
                }

                return true;
            }

            public class Condition
            {
                public string dataColumn;
                public SummaryKeyCompare dataCompare;
                public string dataValue;

                public Condition(string a_dataColumn, SummaryKeyCompare a_dataCompare, string a_dataValue)
                {
                    dataColumn = a_dataColumn;
                    dataCompare = a_dataCompare;
                    dataValue = a_dataValue;
                }
            }
        }

        class SummaryItem
        {
            public SummaryItem(DataRow a_dr, string a_column)
            {

            }

            public void updateDataRow()
            {

            }
        }
        #region 자동 생성된 코드

        /// <summary>
        /// Passes disposal straight to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnRefresh = new lib.ui.control.UIButton();
            this.btnSelectAll = new lib.ui.control.UIButton();
            this.btnUnSelectAll = new lib.ui.control.UIButton();
            this.btnExport = new lib.ui.control.UIButton();
            this.btnConfig = new lib.ui.control.UIButton();
            this.gridSummary = new lib.ui.control.UIGrid();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.btnRefresh);
            this.panelButtons.Controls.Add(this.btnSelectAll);
            this.panelButtons.Controls.Add(this.btnUnSelectAll);
            this.panelButtons.Controls.Add(this.btnExport);
            this.panelButtons.Controls.Add(this.btnConfig);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelButtons.Height = 30;
            this.panelButtons.Name = "panelButtons";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Text = "&Refresh";
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Text = "Select &All";
            // 
            // btnUnSelectAll
            // 
            this.btnUnSelectAll.Name = "btnUnSelectAll";
            this.btnUnSelectAll.Text = "&Unselect All";
            // 
            // btnExport
            // 
            this.btnExport.Name = "btnExport";
            this.btnExport.Text = "E&xport";
            // 
            // btnConfig
            // 
            this.btnConfig.Name = "btnConfig";
            this.btnConfig.Text = "&Config";
            // 
            // gridSummary
            // 
            this.gridSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSummary.Name = "gridSummary";
            this.gridSummary.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.gridSummary_FormattingRow);
            // 
            // ViewOrderJournalSummary
            // 
            this.Controls.Add(this.gridSummary);
            this.Controls.Add(this.panelButtons);
            this.Name = "ViewOrderJournalSummary";
            this.Size = new System.Drawing.Size(600, 300);
            this.Load += new System.EventHandler(this.ViewOrderJournalSummary_Load);
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Set only by the constructors that take a function code; null when the form is built
        /// through the parameterless constructor.
        /// </summary>
        private string _orderBookFuncCode;
        private string _nonStandard;
        private System.Windows.Forms.FlowLayoutPanel panelButtons;
        private lib.ui.control.UIButton btnRefresh;
        private lib.ui.control.UIButton btnSelectAll;
        private lib.ui.control.UIButton btnUnSelectAll;
        private lib.ui.control.UIButton btnExport;
        private lib.ui.control.UIButton btnConfig;
        private lib.ui.control.UIGrid gridSummary;
 
        #endregion
    }
}
