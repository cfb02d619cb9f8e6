/*
 * Keeps one option-chain grid row in step with live price quotes for a single strike, pairing a
 * call product and a put product with grid columns suffixed _c and _p. Callers construct it with
 * the strike, then attach the grid row and the underlying's instance through setData, and register
 * the product rows. After that, updatePriceQuoteData routes each incoming quote to the matching
 * side and writes its fields as text into this row, or for some fields into the underlying's row.
 * The read-only properties read those cells back, formatting numbers for display and returning
 * null when there is no row or no value.
 */
using obmeno.pricefeed;
using obmeno.ui.util;
using System;
using System.Data;

using Dapfor.Net.Ui;

using obmeno.control;
using lib.fdap;
using lib.util;

namespace obmeno.ui.sp
{
    public class OptionCalnoDorer
    {
        /// <summary>
        /// Product table rows for the call and put legs. They supply pro_id for matching quotes,
        /// plus the ex_assign column that decides which grid row receives some fields.
        /// </summary>
        DataRow call_pro_row;
        DataRow put_pro_row;
        private string _strike = "";
        /// <summary>
        /// Used only by calcIV_c and calcIV_p; while it is null, the implied volatility cells are
        /// written as empty strings.
        /// </summary>
        private obmeno.control.IOptionCalculator optionCalc;

        /// <summary>
        /// Instance for the chain's underlying row. Its gridRow receives high, low, vol, last and
        /// prev whenever a product's ex_assign is "2", so it must be set before such a quote
        /// arrives.
        /// </summary>
        private OptionCalnoDorer underlying;
        /// <summary>
        /// Cell store for every property below; all getters return null while it is null.
        /// </summary>
        private Row gridRow;
        /// <summary>
        /// These record the last value passed to the position setters; the position getters read
        /// the grid cell instead.
        /// </summary>
        private string _pos_c, _pos_p;

        /// <summary>
        /// The strike is kept exactly as given. It is parsed as a decimal only when a position is
        /// set, and matched as text by refreshGridRow.
        /// </summary>
        public OptionCalnoDorer(string a_strike)
        {
            this._strike = a_strike;
        }

        /// <summary>
        /// Must run before any quote is applied, because updatePriceQuoteData reads gridRow without
        /// a null check.
        /// </summary>
        public void setData(OptionCalnoDorer a_underlying, Row a_grid_row)
        {
            this.underlying = a_underlying;
            this.gridRow = a_grid_row;
        }

        /// <summary>
        /// Replaces gridRow with the row in its own first child table whose strike column equals
        /// this strike, so after the call the instance points one level down. It needs a row
        /// already attached by setData.
        /// </summary>
        internal void refreshGridRow()
        {
            this.gridRow = this.gridRow.getChildTable(0).findRow("strike", this.strike);
        }

        public void setCallProductId(DataRow a_pro_row)
        {
            this.call_pro_row = a_pro_row;
        }
        public string callProductId
        {
            get
            {
                // Null until setCallProductId; the option chain's underlying row has no put.
                return call_pro_row == null ? null : call_pro_row["pro_id"].ToString().Trim();
            }

        }
        /// <summary>
        /// Unlike callProductId, this has no null check and needs setCallProductId to have run with
        /// a row.
        /// </summary>
        public string callProductCode
        {
            get
            {
                return call_pro_row["pro_code"].ToString().Trim();
            }
        }
        /// <summary>
        /// Returns the literal "none" rather than null when no call row is set.
        /// </summary>
        public string callExchangeCode
        {
            get
            {
                if (call_pro_row == null) return "none";
                return call_pro_row.getString("ex_code");
            }
        }
        public void setPutProductId(DataRow a_pro_row)
        {
            this.put_pro_row = a_pro_row;
        }
        /// <summary>
        /// Null until setPutProductId. It is compared with each quote's product_id in
        /// updatePriceQuoteData.
        /// </summary>
        public string putProductId
        {
            get
            {
                return put_pro_row == null ? null : put_pro_row["pro_id"].ToString().Trim();
            }
        }

        #region PriceQuote
        /// <summary>
        /// Applies one quote to whichever legs share its product_id and returns true if at least
        /// one matched. If call and put carry the same id, both sides are written. When neither
        /// matches, nothing changes and the result is false.
        /// </summary>
        public bool updatePriceQuoteData(PriceQuoteData a_data)
        {
            int idx_data_add = 0;
            string field_value;
            string ex_assign;
            if (this.callProductId == a_data.product_id)
            {
                ex_assign = call_pro_row["ex_assign"].ToString();
                // A position cell that is null, or holds something other than a string, counts as
                // no position, and the seven market columns are cleared. Otherwise the text is
                // parsed by Convert.ToInt32: "3" keeps the quote, "0" clears it, and a non-integer
                // string such as "1.5" throws FormatException.
                if (((this.gridRow.getValue("pos_c") as string) == null) || Convert.ToInt32(this.gridRow.getValue("pos_c")) == 0)
                {
                    foreach (string f in new string[] { "high", "low", "vol", "bid", "bid_v", "ask", "ask_v" })
                    {
                        this.gridRow.setValue(f + "_c", null);
                    }
                }
                else
                {
                    // getField yields "n/a" for a field the quote lacks, so that text is written
                    // into the cell. Only a field that is present with a null value is skipped.
                    field_value = this.getField(a_data, PQField.high);
                    if (field_value != null)
                    {
                        // With ex_assign "2", high, low and volume go to the underlying's row.
                        // Bid, ask and their sizes below always stay on this row.
                        if (ex_assign == "2")
                            this.underlying.gridRow.setValue("high_c", field_value);
                        else
                            this.gridRow.setValue("high_c", field_value);
                    }
                    field_value = this.getField(a_data, PQField.low);
                    if (field_value != null)
                    {
                        if (ex_assign == "2")
                            this.underlying.gridRow.setValue("low_c", field_value);
                        else
                            this.gridRow.setValue("low_c", field_value);
                    }
                    field_value = this.getField(a_data, PQField.vol);
                    if (field_value != null)
                    {
                        if (ex_assign == "2")
                            this.underlying.gridRow.setValue("vol_c", field_value);
                        else
                            this.gridRow.setValue("vol_c", field_value);
                    }
                    field_value = this.getField(a_data, PQField.bid);
                    if (field_value != null)
                        this.gridRow.setValue("bid_c", field_value);
                    field_value = this.getField(a_data, PQField.bid_v);
                    if (field_value != null)
                        this.gridRow.setValue("bid_v_c", field_value);
                    field_value = this.getField(a_data, PQField.ask);
                    if (field_value != null)
                        this.gridRow.setValue("ask_c", field_value);
                    field_value = this.getField(a_data, PQField.ask_v);
                    if (field_value != null)
                        this.gridRow.setValue("ask_v_c", field_value);
                }
                // last and prev are written regardless of position and even when null. A quote
                // that carries the field with a null value therefore clears the cell.
                if (ex_assign == "2")
                {
                    this.underlying.gridRow.setValue("last_c", this.getField(a_data, PQField.last));
                    this.underlying.gridRow.setValue("prev_c", this.getField(a_data, PQField.prev));
                }
                else
                {
                    this.gridRow.setValue("last_c", this.getField(a_data, PQField.last));
                    this.gridRow.setValue("prev_c", this.getField(a_data, PQField.prev));
                }

                // The presence of bid_vol only triggers the calculation; the implied volatility is
                // computed from the bid price. The result always goes to this row, never the
                // underlying's.
                if(a_data.getValue(PQField.bid_vol)!=null)
                {
                    this.gridRow.setValue("bid_vol_c", this.calcIV_c(a_data.getValue(PQField.bid)));
                }
                if (a_data.getValue(PQField.ask_vol) != null)
                {
                    this.gridRow.setValue("ask_vol_c", this.calcIV_c(a_data.getValue(PQField.ask)));
                }

                // Marks a match; the put branch below still runs for the same quote.
                idx_data_add = 1;
            }

            // Mirrors the call branch, using the _p columns and put_pro_row's ex_assign.
            if (this.putProductId == a_data.product_id)
            {
                ex_assign = put_pro_row["ex_assign"].ToString();
                if (((this.gridRow.getValue("pos_p") as string) == null) || Convert.ToInt32(this.gridRow.getValue("pos_p")) == 0)
                {
                    foreach (string f in new string[] { "high", "low", "vol", "bid", "bid_v", "ask", "ask_v" })
                    {
                        this.gridRow.setValue(f + "_p", null);
                    }
                }
                else
                {
                    field_value = this.getField(a_data, PQField.high);
                    if (field_value != null)
                    {
                        if (ex_assign == "2")
                            this.underlying.gridRow.setValue("high_p", field_value);
                        else
                            this.gridRow.setValue("high_p", field_value);
                    }
                    field_value = this.getField(a_data, PQField.low);
                    if (field_value != null)
                    {
                        if (ex_assign == "2")
                            this.underlying.gridRow.setValue("low_p", field_value);
                        else
                            this.gridRow.setValue("low_p", field_value);
                    }
                    field_value = this.getField(a_data, PQField.vol);
                    if (field_value != null)
                    {
                        if (ex_assign == "2")
                            this.underlying.gridRow.setValue("vol_p", field_value);
                        else
                            this.gridRow.setValue("vol_p", field_value);
                    }
                    field_value = this.getField(a_data, PQField.bid);
                    if (field_value != null)
                        this.gridRow.setValue("bid_p", field_value);
                    field_value = this.getField(a_data, PQField.bid_v);
                    if (field_value != null)
                        this.gridRow.setValue("bid_v_p", field_value);
                    field_value = this.getField(a_data, PQField.ask);
                    if (field_value != null)
                        this.gridRow.setValue("ask_p", field_value);
                    field_value = this.getField(a_data, PQField.ask_v);
                    if (field_value != null)
                        this.gridRow.setValue("ask_v_p", field_value);
                }

                if (ex_assign == "2")
                {
                    this.underlying.gridRow.setValue("last_p", this.getField(a_data, PQField.last));
                    this.underlying.gridRow.setValue("prev_p", this.getField(a_data, PQField.prev));
                }
                else
                {
                    this.gridRow.setValue("last_p", this.getField(a_data, PQField.last));
                    this.gridRow.setValue("prev_p", this.getField(a_data, PQField.prev));
                }
                if (a_data.getValue(PQField.bid_vol) != null)
                {
                    this.gridRow.setValue("bid_vol_p", this.calcIV_p(a_data.getValue(PQField.bid)));
                }
                if (a_data.getValue(PQField.ask_vol) != null)
                {
                    this.gridRow.setValue("ask_vol_p", this.calcIV_p(a_data.getValue(PQField.ask)));
                }

                idx_data_add = 1;
            }
            return idx_data_add > 0? true : false ;
        }
        /// <summary>
        /// There are three outcomes: "n/a" when the quote has no such field, null when it has the
        /// field with a null value, and otherwise the value's text with surrounding spaces trimmed.
        /// </summary>
        private string getField(PriceQuoteData a_data, PQField a_field)
        {
            if (a_data.hasField(a_field))
            {
                return (a_data.getValue(a_field) == null) ? null : a_data.getValue(a_field).ToString().Trim();
            }
            return "n/a";
        }
        #endregion
        public string strike { get { return this._strike; } }
        /// <summary>
        /// A numeric cell such as 1234.5m is shown as "1,234.5", with up to five decimals. A string
        /// cell, which is what the setter stores, comes back unchanged, because numeric format
        /// patterns do not apply to strings.
        /// </summary>
        public string pos_c
        {
            get
            {
                return this.gridRow == null ? null : this.gridRow.getValue("pos_c") == null ? null : String.Format("{0:#,##0.#####}", this.gridRow.getValue("pos_c"));
            }
            set
            {
                // Setting a position before a row is attached is silently ignored.
                if (this.gridRow == null)
                {
                    return;
                }
                // Rewrites the strike cell in normalised decimal form before writing the position,
                // so "025.50" becomes "25.50". A strike that does not parse as a decimal throws
                // here, and the position is not written.
                string c_strike = Convert.ToDecimal(this._strike).ToString();
                this.gridRow.setValue("strike", c_strike);
                this._pos_c = value;
                // value is a string, so the format pattern leaves it as passed; the cell holds
                // exactly the setter's input.
                this.gridRow.setValue("pos_c", value == null ? null : String.Format("{0:#,##0.#####}", value));
            }
        }
        public string open_cont_c
        {
            get
            {
                // The value is converted to double first, so 12345 shows as "12,345" and a
                // fractional count is rounded to a whole number. Non-numeric text throws.
                return this.gridRow == null ? null : this.gridRow.getValue("open_cont_c") == null ? null : String.Format("{0:#,##0}", Convert.ToDouble(this.gridRow.getValue("open_cont_c")));
            }
        }
        public string vega_c
        {
            get
            {
                // Numeric cells show up to three decimals, so 0.12345 becomes "0.123". The same
                // 0.### pattern is used for the other Greeks and for high, low, last and prev.
                return this.gridRow == null ? null : this.gridRow.getValue("vega_c") == null ? null : String.Format("{0:0.###}", this.gridRow.getValue("vega_c"));
            }
        }
        public string theta_c
        {
            get
            {
                return this.gridRow == null ? null : this.gridRow.getValue("theta_c") == null ? null : String.Format("{0:0.###}", this.gridRow.getValue("theta_c"));
            }
        }
        public string gamma_c
        {
            get
            {
                return this.gridRow == null ? null : this.gridRow.getValue("gamma_c") == null ? null : String.Format("{0:0.###}", this.gridRow.getValue("gamma_c"));
            }
        }
        public string delta_c
        {
            get
            {
                return this.gridRow == null ? null : this.gridRow.getValue("delta_c") == null ? null : String.Format("{0:0.###}", this.gridRow.getValue("delta_c"));
            }
        }
        /// <summary>
        /// Returns an empty string when there is no calculator, when there is no expiry date, when
        /// the result is reported as "failed", or on any exception, including a price that
        /// decimal.Parse rejects such as null.
        /// </summary>
        private string calcIV_c(string a_price)
        {
            if (this.optionCalc == null) return "";
            if (this.optionCalc.expiryDate == null) return "";
            try
            {
                StockOptionPricingValue iv = this.optionCalc.impliedVol(decimal.Parse(a_price), false);
                if (iv.getResult() == "failed") return "";
                return formatVolatility(iv.getResultDouble());
            }
            catch (Exception ex)
            {
            }
            return "";
        }
        /// <summary>
        /// Identical to calcIV_c, including the false argument passed to impliedVol.
        /// </summary>
        private string calcIV_p(string a_price)
        {
            if (this.optionCalc == null) return "";
            if (this.optionCalc.expiryDate == null) return "";
            try
            {
                StockOptionPricingValue iv = this.optionCalc.impliedVol(decimal.Parse(a_price), false);
                if (iv.getResult() == "failed") return "";
                return formatVolatility(iv.getResultDouble());
            }
            catch (Exception ex)
            {
            }
            return "";
        }
        /// <summary>
        /// Prefers the underlying's last call price, falls back to its last put price, and is null
        /// when there is no underlying.
        /// </summary>
        private string underlying_last
        {
            get
            {
                if (this.underlying == null) return null;
                return this.underlying.last_c != null ? this.underlying.last_c : (this.underlying.last_p != null ? this.underlying.last_p : null);
            }
        }
        public string VolumeCall
        {
            get
            {
                return this.gridRow == null ? null : this.gridRow.getValue("vol_c") == null ? null : String.Format("{0:#,###}", Convert.ToDouble(this.gridRow.getValue("vol_c")));
            }
        }
        public string LowCall
        {
            get
            {
                return this.gridRow == null ? null : this.gridRow.getValue("low_c") == null ? null : String.Format("{0:0.###}", this.gridRow.getValue("low_c"));
            }
        }
        public string high_c
        {
            get
            {
                return this.gridRow == null ? null : this.gridRow.getValue("high_c") == null ? null : String.Format("{0:0.###}", this.gridRow.getValue("high_c"));
            }
        }
        public string last_c
        {
            get
            {
                return this.gridRow == null ? null : this.gridRow.getValue("last_c") == null ? null : String.Format("{0:0.###}", this.gridRow.getValue("last_c"));
            }
        }
        public string prev_c
        {
            get
            {
                return this.gridRow == null ? null : this.gridRow.getValue("prev_c") == null ? null : String.Format("{0:0.###}", this.gridRow.getValue("prev_c"));
            }
        }
        public string BidVolumeCall
        {
            get
            {
                // The cell is cast to string, which matches the implied volatility text that
                // updatePriceQuoteData writes; a cell of any other type fails the cast.
                return this.gridRow == null ? null : this.gridRow.getValue("bid_vol_c") == null ? null : String.Format("{0}", ((string)this.gridRow.getValue("bid_vol_c")));
            }
        }
        public string BidCall
        {
            get
            {
                // Returned as trimmed text with no numeric formatting, so the price shows exactly
                // as the feed sent it.
                return this.gridRow == null ? null : this.gridRow.getValue("bid_c") == null ? null : this.gridRow.getValue("bid_c").ToString().Trim();
            }
        }
        /// <summary>
        /// Treats "" and "0" as no volatility and returns "". Any other text is handed to
        /// NumberExtention.Percent.
        /// </summary>
        private string formatVolatility(string a_volatility)
        {
            if (a_volatility == "" || a_volatility=="0") return "";
            return obmeno.ui.util.NumberExtention.Percent(a_volatility);
        }
        public string BidVolumeCallSize
        {
            get
            {
                // The #,0 pattern keeps zero visible as "0" and groups thousands, so 1500 shows as
                // "1,500".
                return this.gridRow == null ? null : this.gridRow.getValue("bid_v_c") == null ? null : String.Format("{0:#,0}", Convert.ToDouble(this.gridRow.getValue("bid_v_c")));
            }
        }
        public string AskCall
        {
            get
            {
                return this.gridRow == null ? null : this.gridRow.getValue("ask_c") == null ? null : this.gridRow.getValue("ask_c").ToString().Trim();
            }
        }
        public string AskVolumeCallSize
        {
            get
            {
                return this.gridRow == null ? null : this.gridRow.getValue("ask_v_c") == null ? null : String.Format("{0:#,0}", Convert.ToDouble(this.gridRow.getValue("ask_v_c")));
            }
        }
        public string AskVolumeCall
        {
            get
            {
                return this.gridRow == null ? null : this.gridRow.getValue("ask_vol_c") == null ? null : String.Format("{0}", ((string)this.gridRow.getValue("ask_vol_c")));
            }
        }
        /// <summary>
        /// Put counterpart of pos_c. Its setter also rewrites the shared strike cell.
        /// </summary>
        public string pos_p
        {
            get
            {
                return this.gridRow == null ? null : this.gridRow.getValue("pos_p") == null ? null : String.Format("{0:#,##0.#####}", this.gridRow.getValue("pos_p"));
            }
            set
            {
                if (this.gridRow == null)
                {
                    return;
                }
                string c_strike = Convert.ToDecimal(this._strike).ToString();
                this.gridRow.setValue("strike", c_strike);
                this._pos_p = value;
                this.gridRow.setValue("pos_p", value == null ? null : String.Format("{0:#,##0.#####}", value));
            }
        }
        public string open_cont_p
        {
            get
            {
                // Same conversion as open_cont_c: the value is rounded to a whole number and
                // grouped by thousands.
                return this.gridRow == null ? null : this.gridRow.getValue("open_cont_p") == null ? null : String.Format("{0:#,##0}", Convert.ToDouble(this.gridRow.getValue("open_cont_p")));
            }
        }
        public string vega_p
        {
            get
            {
                return this.gridRow == null ? null : this.gridRow.getValue("vega_p") == null ? null : String.Format("{0:0.###}", this.gridRow.getValue("vega_p"));
            }
        }
        public string theta_p
        {
            get
            {
                return this.gridRow == null ? null : this.gridRow.getValue("theta_p") == null ? null : String.Format("{0:0.###}", this.gridRow.getValue("theta_p"));
            }
        }
        public string gamma_p
        {
            get
            {
                return this.gridRow == null ? null : this.gridRow.getValue("gamma_p") == null ? null : String.Format("{0:0.###}", this.gridRow.getValue("gamma_p"));
            }
        }
        public string delta_p
        {
            get
            {
                return this.gridRow == null ? null : this.gridRow.getValue("delta_p") == null ? null : String.Format("{0:0.###}", this.gridRow.getValue("delta_p"));
            }
        }
        public string VolumePut
        {
            get
            {
                // Same formatting as VolumeCall, so a zero volume prints as an empty string.
                return this.gridRow == null ? null : this.gridRow.getValue("vol_p") == null ? null : String.Format("{0:#,###}", Convert.ToDouble(this.gridRow.getValue("vol_p")));
            }
        }
        public string LowPut
        {
            get
            {
                return this.gridRow == null ? null : this.gridRow.getValue("low_p") == null ? null : String.Format("{0:0.###}", this.gridRow.getValue("low_p"));
            }
        }
        public string high_p
        {
            get
            {
                return this.gridRow == null ? null : this.gridRow.getValue("high_p") == null ? null : String.Format("{0:0.###}", this.gridRow.getValue("high_p"));
            }
        }
        public string last_p
        {
            get
            {
                return this.gridRow == null ? null : this.gridRow.getValue("last_p") == null ? null : String.Format("{0:0.###}", this.gridRow.getValue("last_p"));
            }
        }
        public string prev_p
        {
            get
            {
                return this.gridRow == null ? null : this.gridRow.getValue("prev_p") == null ? null : String.Format("{0:0.###}", this.gridRow.getValue("prev_p"));
            }
        }
        public string BidVolumePut
        {
            get
            {
                // Like BidVolumeCall, this expects the string that calcIV_p produced.
                return this.gridRow == null ? null : this.gridRow.getValue("bid_vol_p") == null ? null : String.Format("{0}", ((string)this.gridRow.getValue("bid_vol_p")));
            }
        }
        public string BidPut
        {
            get
            {
                return this.gridRow == null ? null : this.gridRow.getValue("bid_p") == null ? null : this.gridRow.getValue("bid_p").ToString().Trim();
            }
        }
        public string BidVolumePutSize
        {
            get
            {
                // Zero prints as "0", and thousands are grouped using the current culture's
                // separator.
                return this.gridRow == null ? null : this.gridRow.getValue("bid_v_p") == null ? null : String.Format("{0:#,0}", Convert.ToDouble(this.gridRow.getValue("bid_v_p")));
            }
        }
        public string AskPut
        {
            get
            {
                return this.gridRow == null ? null : this.gridRow.getValue("ask_p") == null ? null : this.gridRow.getValue("ask_p").ToString().Trim();
            }
        }
        public string AskVolumePutSize
        {
            get
            {
                return this.gridRow == null ? null : this.gridRow.getValue("ask_v_p") == null ? null : String.Format("{0:#,0}", Convert.ToDouble(this.gridRow.getValue("ask_v_p")));
            }
        }
        public string AskVolumePut
        {
            get
            {
                // Returns the put ask-side implied volatility text as stored, or null when the row
                // or the value is missing.
                return this.gridRow == null ? null : this.gridRow.getValue("ask_vol_p") == null ? null : String.Format("{0}", ((string)this.gridRow.getValue("ask_vol_p")));
            }
        }
    }
}
