/*
 * Lower-case "blowfish" and "aes256" codes, the same values as the order receiver's modes, used
 * here for remoting encryption.
 */
#region Using


#endregion

namespace obmeno.info
{
    public class RemotingEncryptionMode
    {
        public const string BLOWFISH = "blowfish";

        public const string AES256 = "aes256";

    }
}
