/*
 * Declares a two-factor flow built on reference numbers: getRefNum issues a RefNum, which the
 * preview, check and validate calls then take along with caccID.
 */
namespace obmeno.interfaces
{
    public interface ILogin2FAController
    {
        string getRefNum(string caccID, string theSolicitor);

        bool Preview2FA_Auth_Status(string RefNum, string caccID);

        string[] Preview2FA_Auth_Success();

        bool Check2FA_Auth_Status(string RefNum, string caccID);

        /* Web 2FA DB Function */
        void Validate_2FA_Auth(string RefNum, string caccID);
        void purgeExpired_Auth();

    }
}
