/*
 * Disconnect message body carrying one text field, disconnMsg, which starts empty and changes only
 * through its property.
 */
using System;

namespace obmeno.pricefeed.Pelvodex
{
    public class TxtMsgDisconnect : TxtMsgBody
    {
        private String _disconnMsg = "";
        public TxtMsgDisconnect() : base()
        {
            
        }
        public TxtMsgDisconnect(String a_string) : base()
        {        
        }
        /// <summary>
        /// Plain get and set over _disconnMsg with no null check, so assigning null makes the
        /// getter return null.
        /// </summary>
        public  String disconnMsg
        {
            get { return _disconnMsg; }
            set { _disconnMsg = value; }
        }
        public override void loadFromStringData(string a_string)
        {     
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
