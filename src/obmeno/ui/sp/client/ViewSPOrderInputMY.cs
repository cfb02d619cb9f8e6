using System.Windows.Forms;

using lib.ui.control;
using lib.client;
using lib.client.Business.Proxy;

using lib.util;

using obmeno.common;
using obmeno.order;


namespace obmeno.ui.sp.client
{
    /// <summary>
    /// For MY
    /// </summary>
    public class ViewSPOrderInputMY : ViewSPOrderInput
    {
        #region [ Function ]
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ViewSPOrderInputMY()
            : base()
        {
        }
        #endregion
    }
}
