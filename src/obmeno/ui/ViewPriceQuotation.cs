/*
 * Runs a price quotation view on top of ViewOrderInputVELTEVEL. Before a save, it copies the row
 * data of the first selected ViewPriceQuoteList3 in TabControlList into ViewOrderCtrl12. Reset is
 * passed on to every list. Settings are saved by adding a PageSetting and loaded by deserializing
 * a PQSetting string, with failures sent to debugOut.
 */
#region Using
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using obmeno.order;
using lib.common;
using DataSet = System.Data.DataSet;
using Janus.Windows.GridEX;
using obmeno.pricefeed;
using lib.util;
using Dapfor.Net.Ui;
using obmeno.common;
#endregion

namespace obmeno.ui
{
    #region Public Class
    //mts.ui ViewPriceQuotation
    public class ViewPriceQuotation : ViewOrderInputVELTEVEL
    {
        [Serializable]
        public class PageSetting
        {
            public PageSetting()
            {
            }
        }

        #region PQSetting
        public class PQSetting : ViewOrderInput.Setting
        {
            public PQSetting()
            {
            }
        }
        #endregion

        #region Public
        public ViewPriceQuotation()
            : base()
        {
        }

       
        public override void initializeUI()
        {
            base.initializeUI();
            initPriceQuoteLists();
        }

        /// <summary>
        /// Returns true for every exchange code, including null or empty, so this view turns no
        /// exchange away.
        /// </summary>
        public override bool isExchangeSupported(string a_exchange)
        {
            return true;
        }
        #endregion

        #region Private
        private void initPriceQuoteLists()
        {
        }
        #endregion

 
        #region Variables

        #endregion

        #region Events
        /// <summary>
        /// Click event handler of View Price Quote List 3
        /// </summary>
        /// <param name="sender">Sender, in this case, the <see cref="ViewPriceQuoteList3">View Price Quote List 3</see></param>
        /// <param name="e">Click event argument</param>
        private void ViewPriceQuoteList3_RowClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }
        /// <summary>
        /// Scans TabControlList in order and takes the first ViewPriceQuoteList3 whose Selected
        /// flag is set, so when several are selected only the earliest is used. The foreach casts
        /// each element, so an element of another type throws InvalidCastException. e.Cancel is
        /// never set, so the save always goes ahead.
        /// </summary>
        private void ViewOrderInputVELTEVEL12_SaveBefore(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The displayed list whose row the user picked on screen is used.
            ViewPriceQuoteList3 pqList3 = null;
            foreach (ViewPriceQuoteList3 view in TabControlList)
            {
                if (view.Selected)
                {
                    pqList3 = view;
                    break;
                }
            }
            if (pqList3 != null)
            {
                // A null result or a PRICE of exactly 0 leaves ViewOrderCtrl12 unchanged. For
                // example, a row with PRICE 0 is read but not copied, yet Selected is still
                // cleared below.
                PriceQuoteData pqd = pqList3.getRowSpecificData(5, 5);
                if (pqd != null && pqd.PRICE != 0)
                {
                    ViewOrderCtrl12.setValue(pqd);
                }
                // The selection flag on the picked list is cleared once its row has been read.
                pqList3.Selected = false;
            }
        }
        #endregion

        #region Misc Settings
        /// <summary>
        /// Appends a new PageSetting to a_setting. Any exception, including the one from a null
        /// a_setting, is caught and dropped without logging.
        /// </summary>
        protected override void getMiscSettings(Setting a_setting)
        {
            try
            {
                PageSetting setting1 = new PageSetting();

                a_setting.Add(setting1);
            }
            catch (Exception ex)
            {
            }
        }

        private void setMiscSettings(PageSetting a_setting, ViewPriceQuoteList3 a_pq, TabPage a_page)
        {
            try
            {
              
            }
            catch (Exception ex)
            {
                debugOut("ViewPriceQuotation.setMiscSettings - ", ex.Message);
            }
        }

        public override void setMiscSettings(string a_setting)
        {
            try
            {
                // The as cast yields null instead of throwing when the deserialized object is not
                // a PQSetting. Exceptions from DeserializeFromString go to the catch below.
                PQSetting setting = FormMain.getInstance().DeserializeFromString(a_setting) as PQSetting;

            }
            catch (Exception ex)
            {
                debugOut("ViewPriceQuotation.setMiscSettings - ", ex.Message);
                debugOut(ex.Message);
            }
        }
        #endregion

        private void ChangeTabColor(object sender, DrawItemEventArgs e)
        {

        }

        private void debugOut(object a_msg, params object[] a_param)
        {
        }

        /// <summary>
        /// Passes the reset on to each ViewPriceQuoteList3 in TabControlList in list order. The
        /// same element-type cast as in the save handler applies here.
        /// </summary>
        protected override void resetValue()
        {
            foreach (ViewPriceQuoteList3 view in TabControlList)
            {
                view.resetValue();
            }
        }

        /// <summary>
        /// The components container is disposed only when disposing is true, that is not from a
        /// finalizer. base.Dispose runs in both cases, and any exception from either step is
        /// swallowed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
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
            catch (Exception ex)
            {
            }
        }
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ViewPriceQuotation
            // 
            this.Name = "ViewPriceQuotation";
            this.ResumeLayout(false);

        }
    }

    #endregion
}
