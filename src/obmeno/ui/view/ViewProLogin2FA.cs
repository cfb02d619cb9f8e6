/*
 * A function-form view whose constructor and load, submit, link and cancel handlers have empty
 * bodies. The encryption, hashing and machine-id helpers return null for any input. Only Dispose
 * does work, and it defers to the base class.
 */
using System;
using System.Security.Cryptography;
using System.Windows.Forms;
using lib.ui.form;

namespace obmeno.ui.view
{
    public class ViewProLogin2FA : UIFunctionFormView
    {
        public ViewProLogin2FA()
        {
        }

        private void ViewProLogin2FA_FormLoad(object sender, EventArgs e)
        {
        }

        private void init()
        {
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns null whatever text and key are passed.
        /// </summary>
        private string RSAEncrypt(string text, string RSAPublicKey)
        {
            return null;
        }

        private string RSADecrypt(string encryptedText, string RSAPrivateKey)
        {
            return null;
        }

        private string idFileHash()
        {
            return null;
        }

        /// <summary>
        /// Returns null for any hasher and input.
        /// </summary>
        private string GetMd5Hash(MD5 md5Hash, string input)
        {
            return null;
        }

        private string AESEncrypt(string text, byte[] AESKey, byte[] AESIV)
        {
            return null;
        }

        private string AESDecrypt(string encryptedText, byte[] AESKey, byte[] AESIV)
        {
            return null;
        }

        private string getMachineId()
        {
            return null;
        }

        private void lb_link_Click(object sender, EventArgs e)
        {
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
        }

        #region Overriden Method
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }
        #endregion
    }
}
