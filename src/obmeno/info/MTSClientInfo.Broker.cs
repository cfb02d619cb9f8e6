using System.Collections;
using System.Data;
using System.Drawing;
using Janus.Windows.GridEX;
using lib.util;

namespace obmeno.info
{
    /// <summary>
    /// The brokers of the VELTEVEL broker queue (table velteVel_brokers: broker_num, value_1 the
    /// name, value_2 the name in Chinese, quote_color the colour its broker number shows in), read
    /// once per broker number.
    /// </summary>
    public partial class MTSClientInfo
    {
        private static Hashtable s_velteVelBrokerByNum = new Hashtable();

        /// <summary>The broker of a broker number; null for an unknown one.</summary>
        public static DataRow findVelteVelBrokerNum(string a_broker_num)
        {
            if (Library.isEmpty(a_broker_num))
            {
                return null;
            }
            lock (s_velteVelBrokerByNum)
            {
                if (!s_velteVelBrokerByNum.ContainsKey(a_broker_num))
                {
                    s_velteVelBrokerByNum[a_broker_num] = retrieveRow("FindVelteVelBrokerNum", "broker_num", a_broker_num);
                }
                return (DataRow)s_velteVelBrokerByNum[a_broker_num];
            }
        }

        /// <summary>Forgets the brokers read, so that their colours are read again.</summary>
        public static void refreshBrokerQuoteColor()
        {
            lock (s_velteVelBrokerByNum)
            {
                s_velteVelBrokerByNum.Clear();
            }
        }

        /// <summary>The style of a broker number's cell in its broker's colour; null when the broker has none.</summary>
        public static GridEXFormatStyle findVelteVelBrokerQuoteColor(string a_broker_num)
        {
            DataRow l_broker = findVelteVelBrokerNum(a_broker_num);
            if (l_broker == null || Library.isEmpty(l_broker["quote_color"]))
            {
                return null;
            }
            GridEXFormatStyle l_style = new GridEXFormatStyle();
            l_style.Key = "broker_" + a_broker_num;
            l_style.BackColor = Color.FromName(l_broker["quote_color"].ToString());
            return l_style;
        }
    }
}
