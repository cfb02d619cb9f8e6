using System.Data;
using obmeno.pricefeed;

namespace obmeno.veltevel.oapi
{
    /// <summary>
    /// Controls exchange market data sessions, each selected by its code.
    /// </summary>
    public interface IOAPIController
    {
        /// <summary>
        /// init data
        /// </summary>
        /// <returns></returns>
        System.Data.DataTable initSetting();

        /// <summary>
        /// 啟動OAPI
        /// </summary>
        /// <param name="a_code">oapi code</param>
        /// <param name="a_option">啟動選項</param>
        void startOAPI(string a_code, OAPIStartupOption a_option);

        /// <summary>
        /// 關閉OAPI
        /// </summary>
        /// <param name="a_code">oapi a_code</param>
        void stopOAPI(string a_code);

        /// <summary>
        /// 查詢DataTable信息
        /// </summary>
        /// <param name="a_code">oapi code</param>
        /// <returns></returns>
        DataTable findOAPIInfo(string a_code);

        /// <summary>
        /// 發送行情請求
        /// </summary>
        /// <param name="a_product_id"></param>
        void sendQuoteRequest(string a_product_id);

        #region mange session for oapi login
        /// <summary>
        /// a_new_password is taken on login as well as in changePwd.
        /// </summary>
        void login(string a_oapi_code, string a_user, string a_password, string a_new_password);
        void logout(string a_oapi_code);
        void changePwd(string a_oapi_code, string a_old_password, string a_new_password);
        #endregion

        /// <summary>
        /// Loads price quotes for one exchange from the database.
        /// </summary>
        void loadPriceQuoteDataFromDb(string a_exchange);
        /// <summary>
        /// Refreshes only the listed quote fields for the exchange.
        /// </summary>
        void refreshPriceQuoteFromDb(string a_exchange, PQField[] a_fields);
    }

    /// <summary>
    /// Values 0 to 9 match the numeric suffix of each member name.
    /// </summary>
    public enum OAPIFacility
    {
        E0=0,
        E1=1,
        E2=2,
        E3=3,
        E4=4,
        E5=5,
        E6=6,
        E7=7,
        E8=8,
        E9=9
    }
}
