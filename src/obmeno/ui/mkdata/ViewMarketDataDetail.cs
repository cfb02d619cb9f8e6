/*
 * Keeps one product's market data on screen and passes updates to subclasses. initializeUI must
 * run first: it creates the receiver and subscribes to it, and until then setProduct returns
 * without effect. setProduct runs when Enter is pressed in the product code box, or when a caller
 * invokes it. It unregisters every product, clears the display and registers the new one. Each
 * message from the receiver is posted with BeginInvoke to the overridable distributeMarketData.
 * createGrid builds the read-only, unsorted grids that subclasses lay out, and Dispose releases
 * the receiver.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using lib.ui.control;
using lib.ui.form;
using lib.client;
using Dapfor.Net.Data;
using obmeno.pricefeed.Pelvodex;
using lib.util;
using Janus.Windows.GridEX;


namespace obmeno.ui.mkdata
{
    /// <summary>
    /// Base panel for market data detail views; subclasses override the virtual layout, theme,
    /// sorting and data hooks they use. The product (exchange and product code, Enter) is registered
    /// with the feed through the panel's receiver, whose market data go to distributeMarketData on the
    /// panel's thread.
    /// </summary>
    public class ViewMarketDataDetail : UIFunctionFormView
    {
        /// <summary>
        /// Null until initializeUI runs and again after Dispose; setProduct checks for that.
        /// </summary>
        protected MarketDataReceiver marketDataReceiver;
        protected System.Windows.Forms.Panel panelProduct;
        protected UILabel lblProduct;
        protected UITextBox txtExchangeCode;
        protected UITextBox txtProductCode;

        public ViewMarketDataDetail()
        {
            InitializeComponent();
        }

        public override void initializeUI()
        {
            this.marketDataReceiver = new MarketDataReceiver();
            // Subscribing here rather than in the constructor means no data arrive before
            // initializeUI has run.
            this.marketDataReceiver.MessageReceived += new MarketDataReceiverEventHandler(this.marketDataReceiver_MessageReceived);
        }

        /// <summary>Shows the product's market data: the former product's are cleared and the feed is asked for the new one.</summary>
        public virtual void setProduct(string a_exchange, string a_product_code)
        {
            if (this.marketDataReceiver == null)
            {
                // A product change requested before initializeUI or after Dispose is silently
                // ignored.
                return;
            }
            // Every registration is dropped, not just the last product's, so this receiver ends up
            // registered for only the product below.
            this.marketDataReceiver.unregisterAllProducts();
            // Clearing before registering keeps the previous product's values off the screen while
            // the new product's first data are awaited.
            this.clearMarketData();
            this.marketDataReceiver.registerProductCode(a_exchange, a_product_code);
        }

        private void txtProductCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Both codes are trimmed and upper-cased, so " hk " is sent as "HK".
                setProduct(this.txtExchangeCode.Text.Trim().ToUpper(), this.txtProductCode.Text.Trim().ToUpper());
            }
        }

        /// <summary>Enter in the product code shows the product rather than moving the focus on.</summary>
        public override bool isFocusNextKey(Keys a_keyData)
        {
            // Returns false only for Enter in the product code box, so txtProductCode_KeyDown can
            // show the product; every other key follows the base rule.
            return !(a_keyData == Keys.Enter && this.txtProductCode.Focused) && base.isFocusNextKey(a_keyData);
        }

        /// <summary>The feed's data arrive on the connector's thread; the panel takes them on its own.</summary>
        private void marketDataReceiver_MessageReceived(object a_sender, MarketDataReceiverEventArgs a_e)
        {
            // Null data is dropped, and so are messages arriving after disposal or before the
            // window handle exists, because BeginInvoke needs a live handle.
            if (a_e.data == null || this.IsDisposed || !this.IsHandleCreated)
            {
                return;
            }
            // BeginInvoke does not wait, so the feed's thread is never held up by grid filling,
            // and the updates run in the order they were posted.
            this.BeginInvoke(new Action<MarketData>(this.distributeMarketData), a_e.data);
        }

        public Color BorderColor
        {
            get { return new Color(); }
            set
            {
            }
        }

        public int CustSnapshotInterval
        {
            get { return 0; }
            set
            {
            }
        }

        public void setInputForm(obmeno.ui.mkdata.ViewMarketData a_input_form)
        {
        }

        public void setInputForm2(obmeno.ui.mkdata.ViewFundFlowAnalysis a_input_form)
        {

        }

        public void setInputForm3(obmeno.ui.mkdata.ViewIndexConstituents a_input_form)
        {

        }

        protected virtual void ViewMarketData_ProductChanged(object sender, EventArgs e)
        {
        }

        public virtual void clearMarketData()
        {
        }

        public virtual void distributeMarketData(obmeno.pricefeed.Pelvodex.MarketData a_data)
        {
        }

        public virtual void SubmitSnapshot()
        {
        }

        public TimerProcess getTimer()
        {
            return null;
        }

        public virtual void distributeHsiMarketData(obmeno.pricefeed.Pelvodex.MarketData a_data)
        {
        }

        public virtual void setLayoutCaptionSetting(String a_font_family, Decimal a_font_size, String a_font_color, String a_back_color)
        {
        }

        public virtual void setLayoutDataSetting(String a_font_family, Decimal a_font_size, String a_font_color, String a_back_color)
        {
        }

        public virtual void setLayoutBackColorSetting(String a_panel_1_back_color, String a_panel_2_back_color, String a_panel_3_back_color, String a_panel_4_back_color)
        {
        }

        public virtual void setLayoutTheme(XmlNode a_theme_node)
        {
        }

        public virtual void setLayoutAdditionalSetting(String a_xml)
        {
        }

        public virtual void repaintLayout()
        {
        }

        public virtual void resizeLayout()
        {
        }

        public virtual void refreshListing()
        {
        }

        public virtual void updateSorting(SortSettings a_sorting)
        {
        }

        protected String removeByteSize(String a_str)
        {
            return null;
        }

        protected String getProductPriceSpread(DataTable a_psTable, decimal a_nominal)
        {
            return null;
        }

        protected void debugOut(string l_msg)
        {
        }

        protected void updateLabel(UILabel a_lbl, string a_value)
        {
            // Plain setters that the subclasses share for label text and colour.
            a_lbl.Text = a_value;
        }

        protected void updateLabel(UILabel a_lbl, Color a_color)
        {
            a_lbl.ForeColor = a_color;
        }

        /// <summary>A grid of one header whose columns show the fields (the feeder's Field ids) under their captions.</summary>
        protected static lib.ui.control.UIGrid2 createGrid(string a_name, string[] a_fields, string[] a_captions)
        {
            lib.ui.control.UIGrid2 l_grid = new lib.ui.control.UIGrid2();
            Dapfor.Net.Ui.Header l_header = new Dapfor.Net.Ui.Header();
            // Captions are read at the same index as fields, so a captions array shorter than
            // fields throws IndexOutOfRangeException.
            for (int i = 0; i < a_fields.Length; i++)
            {
                // The column id is the row's Field attribute id, and the caption text becomes the
                // column's Name.
                Dapfor.Net.Ui.Column l_column = new Dapfor.Net.Ui.Column(a_fields[i]);
                l_column.Name = a_captions[i];
                l_header.Columns.Add(l_column);
            }
            l_grid.Headers.Add(l_header);
            l_grid.Name = a_name;
            // The grid is read-only and unsorted, so rows stay in the order they are added, which
            // is the order of the feed's levels.
            l_grid.gridAttribute.allowAddNew = false;
            l_grid.gridAttribute.allowDelete = false;
            l_grid.gridAttribute.allowEdit = false;
            l_grid.Sort.Enabled = false;
            return l_grid;
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
        }

        protected override void Dispose(bool disposing)
        {
            // The receiver is disposed only on a managed Dispose and then set to null, so
            // setProduct sees it as gone.
            if (disposing && this.marketDataReceiver != null)
            {
                this.marketDataReceiver.Dispose();
                this.marketDataReceiver = null;
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelProduct = new System.Windows.Forms.Panel();
            this.lblProduct = new UILabel();
            this.txtExchangeCode = new UITextBox();
            this.txtProductCode = new UITextBox();
            this.panelProduct.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblProduct
            // 
            this.lblProduct.AutoSize = true;
            this.lblProduct.Location = new System.Drawing.Point(3, 6);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Text = "Product";
            // 
            // txtExchangeCode
            // 
            this.txtExchangeCode.Location = new System.Drawing.Point(60, 3);
            this.txtExchangeCode.Name = "txtExchangeCode";
            this.txtExchangeCode.Size = new System.Drawing.Size(60, 20);
            this.txtExchangeCode.TabIndex = 0;
            // 
            // txtProductCode
            // 
            this.txtProductCode.Location = new System.Drawing.Point(124, 3);
            this.txtProductCode.Name = "txtProductCode";
            this.txtProductCode.Size = new System.Drawing.Size(80, 20);
            this.txtProductCode.TabIndex = 1;
            this.txtProductCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtProductCode_KeyDown);
            // 
            // panelProduct
            // 
            this.panelProduct.Controls.Add(this.lblProduct);
            this.panelProduct.Controls.Add(this.txtExchangeCode);
            this.panelProduct.Controls.Add(this.txtProductCode);
            this.panelProduct.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelProduct.Name = "panelProduct";
            this.panelProduct.Size = new System.Drawing.Size(300, 27);
            // the panels of one product show it
            this.panelProduct.Visible = false;
            // 
            // ViewMarketDataDetail
            // 
            this.Controls.Add(this.panelProduct);
            this.panelProduct.ResumeLayout(false);
            this.panelProduct.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
