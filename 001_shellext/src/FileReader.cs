using System;
using System.IO;
using Microsoft.Win32;
using LogicNP.EZShellExtensions;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using ContextMenu;


namespace shellext
{
    /// <summary>
    /// Reads and writes files encrypted with Crypto, keyed on DeskBand1.AppliactionFolder. A file
    /// written under one folder value cannot be read back when that value differs.
    /// </summary>
    public class FileReader
    {
        /// <summary>
        /// Captured once, when the type is initialized.
        /// </summary>
        private static string key = DeskBand1.AppliactionFolder;
        public static void readkey()
        {

        }
        /// <summary>
        /// Empty text throws ArgumentNullException from EncryptStringAES.
        /// </summary>
        public static void SaveFile(string path, string text)
        {

            string textforcrypt = shellext.FileReader.Crypto.EncryptStringAES(text, key);
            File.WriteAllText(path, textforcrypt);
        }
        /// <summary>
        /// Joins the lines with "\r\n" and no trailing newline, so LoadFilesLines splits them back
        /// into the same lines, minus any empty ones.
        /// </summary>
        public static void SaveFile(string path, string[] lines)
        {
            string Forcrypt = "";
            for (int i = 0; i < lines.Length - 1; i++)
            {
                Forcrypt += lines[i] + "\r\n";
            }
            Forcrypt += lines[lines.Length - 1];
            string forwrite = shellext.FileReader.Crypto.EncryptStringAES(Forcrypt, key);
            File.WriteAllText(path, forwrite);
        }
        public static string LoadFiles(string path)
        {
            string read = File.ReadAllText(path);
            string result = shellext.FileReader.Crypto.DecryptStringAES(read, key);
            return result;
        }
        /// <summary>
        /// Decrypts, then splits only on "\r\n", so a lone "\n" stays inside a line. Blank lines
        /// never become entries.
        /// </summary>
        public static string[] LoadFilesLines(string path)
        {
            ContextMenuExtension9.WrteText(key);
            string read = File.ReadAllText(path);
            string result = shellext.FileReader.Crypto.DecryptStringAES(read, key);
            var lines = result.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            var lineslist = new List<string>();
            lineslist.AddRange(lines);
            int lastIndex = lineslist.Count - 1;
            ContextMenuExtension9.WrteText("OK 2 " + (lines.Length > 0 ? lines[0] : ""));
            for (int i = lastIndex; i >= 0; i--)
            {
                if (lineslist[i] == string.Empty)
                    lineslist.RemoveAt(i);
            }
            ContextMenuExtension9.WrteText(lineslist.Count.ToString());
            return lineslist.ToArray();
        }

        public class Crypto
        {
            /// <summary>
            /// Changing the salt makes every existing file undecryptable.
            /// </summary>
            private static byte[] _salt = Encoding.ASCII.GetBytes("o6806642kbM7c5");
            public static string EncryptStringAES(string plainText, string sharedSecret)
            {
                // Empty input is rejected before any key derivation.
                if (string.IsNullOrEmpty(plainText))
                    throw new ArgumentNullException("plainText");
                if (string.IsNullOrEmpty(sharedSecret))
                    throw new ArgumentNullException("sharedSecret");

                string outStr = null;                       // Encrypted string to return
                RijndaelManaged aesAlg = null;              // RijndaelManaged object used to encrypt the data.

                try
                {
                    // generate the key from the shared secret and the salt
                    Rfc2898DeriveBytes key = new Rfc2898DeriveBytes(sharedSecret, _salt);

                    // Create a RijndaelManaged object
                    aesAlg = new RijndaelManaged();
                    // Key bytes are taken first (KeySize/8 = 32 at the default 256 bits), then IV
                    // bytes (BlockSize/8 = 16). DecryptStringAES must draw them in the same order
                    // from a fresh derivation.
                    aesAlg.Key = key.GetBytes(aesAlg.KeySize / 8);
                    // Create an encryptor to perform the stream transform.
                    aesAlg.IV = key.GetBytes(aesAlg.BlockSize / 8);
                    ICryptoTransform encryptor = aesAlg.CreateEncryptor(aesAlg.Key, aesAlg.IV);

                    // Create the streams used for encryption.
                    using (MemoryStream msEncrypt = new MemoryStream())
                    {
                        using (CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                        using (StreamWriter swEncrypt = new StreamWriter(csEncrypt))
                        {
                            //Write all data to the stream.
                            swEncrypt.Write(plainText);
                        }
                        // Read only after the CryptoStream is disposed, which writes the final
                        // padded block. Base64 lets the result be stored with File.WriteAllText.
                        outStr = Convert.ToBase64String(msEncrypt.ToArray());
                    }
                }
                finally
                {
                    // Clear the RijndaelManaged object.
                    if (aesAlg != null)
                        aesAlg.Clear();
                }

                // Return the encrypted bytes from the memory stream.
                return outStr;
            }
            public static string DecryptStringAES(string cipherText, string sharedSecret)
            {
                // An empty file passed to LoadFiles or LoadFilesLines throws here.
                if (string.IsNullOrEmpty(cipherText))
                    throw new ArgumentNullException("cipherText");
                if (string.IsNullOrEmpty(sharedSecret))
                    throw new ArgumentNullException("sharedSecret");

                // Declare the RijndaelManaged object
                // used to decrypt the data.
                RijndaelManaged aesAlg = null;

                // Declare the string used to hold
                // the decrypted text.
                string plaintext = null;

                try
                {
                    // generate the key from the shared secret and the salt
                    Rfc2898DeriveBytes key = new Rfc2898DeriveBytes(sharedSecret, _salt);

                    // Create the streams used for decryption.                
                    byte[] bytes = Convert.FromBase64String(cipherText);
                    // Text that is not Base64 throws FormatException. A different secret normally
                    // fails with a CryptographicException on padding.
                    using (MemoryStream msDecrypt = new MemoryStream(bytes))
                    {
                        // Create a RijndaelManaged object
                        // with the specified key and IV.
                        aesAlg = new RijndaelManaged();
                        aesAlg.Key = key.GetBytes(aesAlg.KeySize / 8);
                        aesAlg.IV = key.GetBytes(aesAlg.BlockSize / 8);

                        // Create a decrytor to perform the stream transform.
                        ICryptoTransform decryptor = aesAlg.CreateDecryptor(aesAlg.Key, aesAlg.IV);

                        // Create the streams used for decryption.                
                        using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                        {

                            using (StreamReader srDecrypt = new StreamReader(csDecrypt))
                            {
                                // Read the decrypted bytes from the decrypting stream
                                // and place them in a string.
                                plaintext = srDecrypt.ReadToEnd();
                            }
                        }
                    }
                }
                finally
                {
                    // Clear the RijndaelManaged object.
                    if (aesAlg != null)
                        aesAlg.Clear();
                }

                return plaintext;
            }
        }
    }
}
