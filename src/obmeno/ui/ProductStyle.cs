using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

using mts.connector;
using mts.connector.admin;

using lib.util;
using lib.util.constant;

namespace obmeno.ui
{
    /// <summary>保有产品的风格</summary>
    public class ProductStyle
    {
        /// <summary>当前风格</summary>
        public Janus.Windows.GridEX.GridEXFormatStyle currStyle;
        /// <summary>闪过</summary>
        public bool flashed;
        public System.Threading.Timer timer;
    }
}
