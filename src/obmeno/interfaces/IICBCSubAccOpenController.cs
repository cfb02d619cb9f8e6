/*
 * Declares how sub-accounts are opened and read back, in a plain form and a _Fut form. Each form
 * has two openSubAcct overloads, a writeCustomOSA that takes a full message, and a parameterless
 * readOSA that returns a string.
 */
namespace obmeno.interfaces
{
    public interface IICBCSubAccOpenController
    {
        // 证券账户开户
        string openSubAcct(string main_account, string ccy, string english_name);
        /// <summary>
        /// Same as the overload above, with client_acc_id added in front.
        /// </summary>
        string openSubAcct(string client_acc_id, string main_account, string ccy, string english_name);

        void writeCustomOSA(string full_msg);

        // 查询开户结果
        string readOSA();

        // Fut
        string openSubAcct_Fut(string main_account, string ccy, string english_name);
        string openSubAcct_Fut(string client_acc_id, string main_account, string ccy, string english_name);

        void writeCustomOSA_Fut(string full_msg);

        // 查询开户结果
        string readOSA_Fut();
    }
}
