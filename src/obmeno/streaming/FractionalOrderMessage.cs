/*
 * Serializable streaming message that accumulates order rows in a DataTable. The first addData
 * call creates the table with six string columns, and each call appends one row in column order,
 * so data stays null until a row has been added.
 */
using lib.streaming;
using System;
using System.Data;

namespace obmeno.streaming {
    [Serializable]
    public class FractionalOrderMessage : lib.streaming.StreamingMessage {
        private DataTable _data = null;

        public DataTable data {
            get { return _data; }
        }

        public void addData(
            string a_client_acc_id,
            string a_order_no,
            string a_bs_flag,
            string a_product_id,
            string a_order_amount,
            string a_qty
        ) {
            // The table is built lazily, so a message with no rows carries no table.
            if (_data == null) {
                _data = new DataTable();
                _data.Columns.Add("client_acc_id", typeof(string));
                _data.Columns.Add("order_no", typeof(string));
                _data.Columns.Add("bs_flag", typeof(string));
                _data.Columns.Add("product_id", typeof(string));
                _data.Columns.Add("order_amt", typeof(string));
                _data.Columns.Add("qty", typeof(string));
            }
            _data.Rows.Add(new object[] {
                a_client_acc_id,
                a_order_no,
                a_bs_flag,
                a_product_id,
                a_order_amount,
                a_qty
            });
        }
    }
}
