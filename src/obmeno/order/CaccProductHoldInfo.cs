/*
 * Serializable record of a product quantity held on a client account, with status, auto-generation
 * and expiry fields.
 */
using System;

namespace obmeno.order
{
	[Serializable]
    public class CaccProductHoldInfo
    {
        public string client_acc_id;
        public string product_id;
        public decimal qty;
        public string remark;
        public string create_user;

        public string status;
        public string auto_gen_type;
        public string auto_gen_tran_id;

        [System.Xml.Serialization.XmlIgnore]
        public DateTime expiryDate;

        /// <summary>
        /// XML output carries this string under the element name expiryDate, and the DateTime field
        /// above is skipped.
        /// </summary>
        [System.Xml.Serialization.XmlElement("expiryDate")]
        public string expiryDate_str { get; set; }

        public string override_hold;
        public string id;
    }
}
