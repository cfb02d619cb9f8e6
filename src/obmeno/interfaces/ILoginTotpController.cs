/*
 * Declares per-account TOTP operations: check activation, get a new URI, then activate or verify a
 * passcode.
 */
namespace obmeno.interfaces
{
    public interface ILoginTotpController
    {
        bool CheckHasActivatedTotp(string client_acc_id);
        string GetNewTotpUri(string client_acc_id);
        string ActivateTotp(string client_acc_id, string passcode);
        string VerifyTotp(string client_acc_id, string passcode);
    }
}
