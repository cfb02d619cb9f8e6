namespace obmeno.interfaces
{
    // In the document:
    // the data type of the new additional fields are changed to "string" type by the client, so implement accordingly

    public interface IProLogin2FAController
    {
        /// <summary>
        /// Echo-style test call taking and returning a string.
        /// </summary>
        string test(string test);

        /// <summary>
        /// Key exchange steps, each keyed by client account id; all but the first take their input
        /// as a JSON string.
        /// </summary>
        string getRSAKey(string client_acc_id);

        /// <summary>
        /// Returns an int status rather than a string result.
        /// </summary>
        int sendClientRSAKey(string client_acc_id, string jsonInputData);

        /// <summary>
        /// Returns several keys as a string array.
        /// </summary>
        string[] getEncryptionKeys(string client_acc_id, string jsonInputData);

        string getServerSecret(string client_acc_id, string jsonInputData);

        /// <summary>
        /// Returns an int status, like sendClientRSAKey.
        /// </summary>
        int sendSecret(string client_acc_id, string jsonInputData);

        string getProtectedServerSecret(string client_acc_id, string jsonInputData);

        string validate2FABindingInfo(string client_acc_id, string jsonInputData);

        /// <summary>
        /// Sends a code that verify2FAVerificationCode then checks.
        /// </summary>
        string send2FAVerificationCode(string client_acc_id, string jsonInputData);

        string verify2FAVerificationCode(string client_acc_id, string jsonInputData);

    }
}
