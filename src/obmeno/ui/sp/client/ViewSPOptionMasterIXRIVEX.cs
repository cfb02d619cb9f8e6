/*
 * Extends the option master view so that setting up the caption buttons also runs the
 * watchlist-removal handler once. The handler is called directly, with this view as sender and
 * null event data. Disposal frees the designer component container before the base view releases
 * its own resources.
 */
using lib.ui.control;
using obmeno.common;

namespace obmeno.ui.sp.client
{
    /// <summary>
    /// For IXRIVEX
    /// </summary>
    public class ViewSPOptionMasterIXRIVEX : ViewSPOptionMaster
    {
        #region [ Function ]
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ViewSPOptionMasterIXRIVEX()
            : base()
        {
        }
        #endregion

        #region [ Override Function ]
        /// <summary>
        /// The base caption buttons are added first, and the handler call follows unconditionally,
        /// so every call to this method ends with that handler having run once.
        /// </summary>
        public override void addCaptionButton()
        {
            base.addCaptionButton();

            // Clientの発注は、ウオッチ登録解除用の発注ページを開く
            this.miOpenWatchlistRemoveForm_Click(this, null);
        }
        #endregion

        #region [ Dispose ]
        /// <summary>
        /// The container is disposed only on the managed path, when disposing is true. The null
        /// check covers a view whose container was never created. The base call always runs last.
        /// </summary>
        protected override void Dispose(bool disposing)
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
        #endregion

        #region [ Component Designer generated code ]
        #region [ InitializeComponent ]
        /// <summary>
        /// コンポーネント デザイナ生成コード
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion
        #endregion
    }
}
