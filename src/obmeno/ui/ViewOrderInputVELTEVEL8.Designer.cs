namespace obmeno.ui
{
    public partial class ViewOrderInputVELTEVEL8
    {
        #region Fields
        /// <summary>The screen's own debug log (debugOut).</summary>
        private lib.util.DebugLog mo_logger = new lib.util.DebugLog();
        /// <summary>The step the screen is at, shown before each debug message.</summary>
        private string m_status;
        #endregion
    }
}
