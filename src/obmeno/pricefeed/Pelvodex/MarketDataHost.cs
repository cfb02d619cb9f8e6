/*
 * Holds one host name and port pair; the properties read and write the same two fields the
 * constructor sets, with no check on either value.
 */
namespace obmeno.pricefeed.Pelvodex {
    public class MarketDataHost {
        string host;
        int port;

        public string Host {
            get {
                return this.host;
            }
            set {
                this.host = value;
            }
        }
        public int Port {
            get {
                return this.port;
            }
            set {
                this.port = value;
            }
        }
        public MarketDataHost(string a_host, int a_port) {
            this.host = a_host;
            this.port = a_port;
        }
    }
}
