/*
 * Logon message body backed by a string-to-string dictionary of logon fields.
 */
using System;
using System.Collections.Generic;

namespace obmeno.pricefeed.Pelvodex
{
    public class TxtMsgLogon : TxtMsgBody
    {
        private Dictionary<String, String> logonInfo = new Dictionary<string, string>();

        public TxtMsgLogon() : base()
        {           
        }
        public TxtMsgLogon(String a_string)
            : base()
        {       
        }

        public override void loadFromStringData(string a_string)
        {
        }
        /// <summary>
        /// Wraps the stored value in double quotes as is, e.g. value abc gives "abc"; the indexer
        /// throws KeyNotFoundException for an absent key, and a null value yields just two quotes.
        /// </summary>
        private String getString(String a_key)
        {
            return "\"" + this.logonInfo[a_key] + "\"";
        }
        public override string toStr()
        {
            String retval = "";
            return retval;
        }
        public override bool addContent(Object a_content)
        {
            return true;
        }
    }
}
