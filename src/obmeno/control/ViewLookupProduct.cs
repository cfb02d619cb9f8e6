/*
 * A product lookup view that wraps two UILookup controls, one for products and one for exchanges,
 * which InitializeComponent creates with lookup IDs and init configures. The constructor flag
 * picks the column layout and data source, and the dictionary overload can then pin either lookup
 * to a fixed row. showLookup and showLookupMultiSelect open the product lookup for the caller's
 * window. With no exchange, they replace the lookup with a query limited to products allowed by
 * the client's trade conditions; with an exchange, they filter the existing lookup to it.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using obmeno.core;
using lib.core;
using lib.ui;
using lib.ui.control;
using lib.util.lookup;
using lib.dal;
using lib.ui.events;
using lib.client;
using lib.ui.appform;

namespace obmeno.control
{
    public class ViewLookupProduct : UIView
    {
        public ViewLookupProduct()
            : base()
        {
            // InitializeComponent must run before init, because init writes into the lookups that
            // it creates.
            this.InitializeComponent();
            this.init(false);
        }

        public ViewLookupProduct(bool a_sp_lookup)
            : base()
        {
            this.InitializeComponent();
            this.init(a_sp_lookup);
        }

        // exchange, product
        public ViewLookupProduct(bool a_sp_lookup, IDictionary a_override_param)
            : base()
        {
            this.InitializeComponent();
            this.init(a_sp_lookup, a_override_param);
        }

        #region [Init Value]
        public void setLookupExchangeKey(String lookupKey)
        {
            // Only the ID is forwarded; the columns and binding set by init stay as they are.
            btnLookUp_Exchange.setLookupID(lookupKey);
        }

        public void setLookupProductKey(String lookupKey)
        {
            btnLookUp_Divisa.setLookupID(lookupKey);
        }
        #endregion

        private void init(bool a_sp_lookup)
        {
            // The flagged layout shows CODE and NAME columns at 30/70 width rates for both lookups
            // and binds each one to its client-ID data function.
            if (a_sp_lookup == true)
            {
                btnLookUp_Divisa.m_primaryKeys[0] = "product_code";
                btnLookUp_Divisa.m_names[0] = "CODE";
                btnLookUp_Divisa.m_decimalDigits[0] = 0;
                btnLookUp_Divisa.m_names[1] = "NAME";
                btnLookUp_Divisa.m_decimalDigits[1] = 0;
                btnLookUp_Divisa.m_captions[0] = StringResources.STR_HEADER_PRODUCT_ID;
                btnLookUp_Divisa.m_captions[1] = StringResources.STR_HEADER_PRODUCT_NAME;
                btnLookUp_Divisa.m_widthRates[0] = 30;
                btnLookUp_Divisa.m_widthRates[1] = 70;
                btnLookUp_Divisa.uiBind(BizDALHelper.getLookupDataProductSPByClientID);

                btnLookUp_Exchange.m_primaryKeys[0] = "exchange_code";
                btnLookUp_Exchange.m_names[0] = "CODE";
                btnLookUp_Exchange.m_decimalDigits[0] = 0;
                btnLookUp_Exchange.m_names[1] = "NAME";
                btnLookUp_Exchange.m_decimalDigits[1] = 0;
                btnLookUp_Exchange.m_captions[0] = StringResources.STR_HEADER_EXCHANGE_CODE;
                btnLookUp_Exchange.m_captions[1] = StringResources.STR_HEADER_EXCHANGE_NAME;
                btnLookUp_Exchange.m_widthRates[0] = 30;
                btnLookUp_Exchange.m_widthRates[1] = 70;
                btnLookUp_Exchange.uiBind(BizDALHelper.getLookupDataExchangeSPByClientID);
            }
            else
            {
                // Otherwise only the product lookup gets product_code/product_name columns and is
                // not rebound, so the exchange lookup keeps its designer settings.
                btnLookUp_Divisa.m_primaryKeys[0] = "product_code";
                btnLookUp_Divisa.m_names[0] = "product_code";
                btnLookUp_Divisa.m_names[1] = "product_name";
                btnLookUp_Divisa.m_captions[0] = StringResources.STR_HEADER_PRODUCT_CODE;
                btnLookUp_Divisa.m_captions[1] = StringResources.STR_HEADER_PRODUCT_NAME;

                btnLookUp_Divisa.m_primaryKeys[1] = "product_code";
                btnLookUp_Divisa.m_managedKeys[1] = new string[2] { "product_code", "currency_code" };
                btnLookUp_Divisa.m_names[0] = "product_code";
                btnLookUp_Divisa.m_names[1] = "product_name";
                btnLookUp_Divisa.m_captions[0] = StringResources.STR_HEADER_PRODUCT_CODE;
                btnLookUp_Divisa.m_captions[1] = StringResources.STR_HEADER_PRODUCT_NAME;
            }
        }

        private void init(bool a_sp_lookup, IDictionary a_override_param)
        {
            // The base layout is applied first, so the fixed parameters below are set on lookups
            // that are already configured.
            this.init(a_sp_lookup);
            // Overrides are honoured only for the flagged layout, and then a_override_param must
            // be non-null. A DataRow value is pinned as it is, with no filter text; any other
            // value is treated as a code and matched through the exchange_code or product_code
            // parameter.
            if (a_sp_lookup == true)
            {
                if (a_override_param.Contains("exchange") == true )
                {
                    if (a_override_param["exchange"] is DataRow)
                        btnLookUp_Exchange.setFixedParameter("fixedRow", a_override_param["exchange"], "");
                    else
                        btnLookUp_Exchange.setFixedParameter("fixedRow", a_override_param["exchange"], "exchange_code = :exchange_code");
                }
                if (a_override_param.Contains("product") == true)
                {
                    if (a_override_param["product"] is DataRow)
                        btnLookUp_Divisa.setFixedParameter("fixedRow", a_override_param["product"], "");
                    else
                        btnLookUp_Divisa.setFixedParameter("fixedRow", a_override_param["product"], "product_code = :product_code");
                }
            }
        }

        #region Interface functiona
        public DataRow showLookup(IWin32Window a_control, string a_default_exchange)
        {
            // With no exchange, the product lookup is rebuilt: rows come from view_product joined
            // to the client's trade-condition tables through the :cacc_id parameter, and
            // lookup_code repeats the product code.
            if (  a_default_exchange == null)
            {
                UILookup newLk = new UILookup("mtsc.product_code, mtsc.product_code as lookup_code, mtsc.product_code || ' | ' || mtsc.product_name as product_name", "view_product mtsc, t_cacc_trade_cond tcat, t_cacc_trade_cond_product tctp", "mtsc.product_code = tctp.product_code and tctp.cacc_trade_cond_code = tcat.cacc_trade_cond_code and :cacc_id = tcat.cacc_id", "view_product mtsc, t_cacc_trade_cond tcat, t_cacc_trade_cond_product tctp", "mtsc.product_code = tctp.product_code and tctp.cacc_trade_cond_code = tcat.cacc_trade_cond_code and :cacc_id = tcat.cacc_id", false, 0, null, false, null);
                newLk.m_primaryKeys = new string[] { "product_code" };
                newLk.m_names = new string[] { "product_code", "product_name" };
                newLk.m_captions  = new string[] { "product_code", "product_name" };
                newLk.m_ViewReturnColumn = "product_code";
                newLk.uiBind(null, null);

                // The new lookup replaces the field, so later calls, including calls that filter
                // by exchange, use it instead of the designer's lookup.
                btnLookUp_Divisa = newLk;
            }
            else
            {
                // With an exchange, the existing lookup is filtered by exchange_code and its
                // lookup ID is set to the same code.
                btnLookUp_Divisa.setFixedParameter("exchange_code", a_default_exchange, "exchange_code = :exchange_code");
                btnLookUp_Divisa.setLookupID(a_default_exchange);
            }
            base.initializeUI();
            // The caller's window is the only argument; a null result means nothing was chosen and
            // returns null, otherwise the lookup_code entry is returned cast to DataRow.
            IDictionary param = btnLookUp_Divisa.showLookup(new object[] { a_control });
            if (param == null)
            {
                return null;
            }
            return (DataRow)param["lookup_code"];
        }

        public IList showLookupMultiSelect(IWin32Window a_control, string a_default_exchange)
        {
            if (a_default_exchange == null)
            {
                // This is the same rebuild as in showLookup, but without the lookup_code column
                // and without a return column.
                UILookup newLk = new UILookup("mtsc.product_code, mtsc.product_code || ' | ' || mtsc.product_name as product_name", "view_product mtsc, t_cacc_trade_cond tcat, t_cacc_trade_cond_product tctp", "mtsc.product_code = tctp.product_code and tctp.cacc_trade_cond_code = tcat.cacc_trade_cond_code and :cacc_id = tcat.cacc_id", false, 0, null, false, null);
                newLk.m_primaryKeys = new string[] { "product_code" };
                newLk.m_names = new string[] { "product_code", "product_name" };
                newLk.m_captions = new string[] { "product_code", "product_name" };
                btnLookUp_Divisa = newLk;

            }
            else
                btnLookUp_Divisa.setFixedParameter("exchange_code", a_default_exchange, "exchange_code = :exchange_code");
            // initializeUI runs after the lookup has been replaced or filtered and before it is
            // shown; the selected items come back as the list from showLookupMulti.
            base.initializeUI();
            return btnLookUp_Divisa.showLookupMulti(new object[] { a_control });
        }

        public void showAllProductGroup(bool a_show)
        {
        }

        public void showAllProducts(bool a_show)
        {
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components is disposed only when managed resources are being released; the base
                // then disposes the rest.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Creates both lookups with the IDs PRODUCT and EXCHANGE, which setLookupProductKey,
        /// setLookupExchangeKey and showLookup can later change.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.btnLookUp_Divisa = new UILookup();
            this.btnLookUp_Exchange = new UILookup();
            this.SuspendLayout();
            // 
            // btnLookUp_Divisa
            // 
            this.btnLookUp_Divisa.lookupID = "PRODUCT";
            // 
            // btnLookUp_Exchange
            // 
            this.btnLookUp_Exchange.lookupID = "EXCHANGE";
            // 
            // ViewLookupProduct
            // 
            this.Name = "ViewLookupProduct";
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The product lookup; showLookup and showLookupMultiSelect may swap in a new instance
        /// here.
        /// </summary>
        private UILookup btnLookUp_Divisa;
        private UILookup btnLookUp_Exchange;
    }
}
