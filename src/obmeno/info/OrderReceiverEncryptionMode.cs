/*
 * Lower-case string codes that select Blowfish or AES-256 encryption for the order receiver.
 */
#region Using


#endregion

namespace obmeno.info
{
    public class OrderReceiverEncryptionMode
    {
        public const string BLOWFISH = "blowfish";

        public const string AES256 = "aes256";

    }
}
