using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Text;
using System.Security.Cryptography;

namespace FirstIntstall   
{
        /// <summary>
        /// Reads and writes text files through Crypto, so every file handled here holds Base64
        /// ciphertext rather than plain text.
        /// </summary>
        public class FileReader
        {
            /// <summary>
            /// The executable's folder is the shared secret, so files saved from one install folder
            /// decrypt only from that same folder. Moving the install leaves earlier files
            /// unreadable.
            /// </summary>
            static string key = Path.GetDirectoryName(Application.ExecutablePath);
            public static void readkey()
            {

            }

            /// <summary>
            /// An empty text makes EncryptStringAES throw, so an empty file can never be saved this
            /// way.
            /// </summary>
            public static void SaveFile(string path, string text)
            {
                string EText = Crypto.EncryptStringAES(text, key);
                File.WriteAllText(path, EText);

            }

            /// <summary>
            /// Joins the lines with CRLF and no trailing break, so {"a", "b"} becomes "a\r\nb". An
            /// empty array throws at the last-element access.
            /// </summary>
            public static void SaveFile(string path, string[] lines)
            {
                string text = "";
                for (int i = 0; i < lines.Length - 1; i++)
                {
                    text += lines[i] + "\r\n";
                }
                text += lines[lines.Length - 1];

                string EText = Crypto.EncryptStringAES(text, key);
                File.WriteAllText(path, EText);

            }


            /// <summary>
            /// An empty file makes DecryptStringAES throw, as does a file not written through
            /// SaveFile.
            /// </summary>
            public static string LoadFiles(string path)
            {
                string EText = File.ReadAllText(path);
                string text = Crypto.DecryptStringAES(EText, key);
                return text;



            }

            /// <summary>
            /// Splits on CRLF only and drops empty lines, so "a\r\n\r\nb" yields {"a", "b"} and
            /// indexes no longer match line numbers. A bare "\n" stays inside its line.
            /// </summary>
            public static string[] LoadFilesLines(string path)
            {
                string EText = File.ReadAllText(path);
                string text = Crypto.DecryptStringAES(EText, key);
                string[] lines = text.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                List<string> list = new List<string>();
                list.AddRange(lines);
                int i = list.Count;
                for (int k = i - 1; k >= 0; k--)
                {
                    if (list[k] == String.Empty)
                        list.RemoveAt(k);
                }
                return list.ToArray();



            }
            /// <summary>
            /// Both methods must derive the key and IV identically. Changing the salt, the order of
            /// the GetBytes calls or the sizes makes every existing file undecryptable.
            /// </summary>
            public class Crypto
        {
            #region AES (Rijndael) Encryption and Decryption of Strings

            /// <summary>
            /// Encrypts string with AES/Rijndael.
            /// </summary>
            /// <param name="plainText">Message to be encrypted</param>
            /// <param name="sharedSecret">Password the encryption key is derived from.</param>
            /// <returns>Encrypted string from the given string</returns>
            public static string EncryptStringAES(string plainText, string sharedSecret)
            {
                // Empty text is rejected as well as null, even though the exception type names
                // only null.
                if (string.IsNullOrEmpty(plainText))
                {
                    throw new ArgumentNullException("plainText");
                }

                if (string.IsNullOrEmpty(sharedSecret))
                {
                    throw new ArgumentNullException("sharedSecret");
                }

                string outStr = null;                       // Encrypted string to return
                RijndaelManaged rDel = null;                // RijndaelManaged object used to encrypt the data.

                try
                {
                    // generate the key from the shared secret and the salt
                    Rfc2898DeriveBytes key = new Rfc2898DeriveBytes(sharedSecret, _salt);

                    // Create a RijndaelManaged object
                    rDel = new RijndaelManaged();
                    // Key and IV come in sequence from one PBKDF2 stream. With the default 256-bit
                    // key and 128-bit block, the first 32 bytes form the key and the next 16 form
                    // the IV.
                    rDel.Key = key.GetBytes(rDel.KeySize / 8);
                    rDel.IV = key.GetBytes(rDel.BlockSize / 8);

                    // Create an encryptor to perform the stream transform.


                    ICryptoTransform encryptor = rDel.CreateEncryptor(rDel.Key, rDel.IV);
                    using (MemoryStream msEncrypt = new MemoryStream())
                    {
                        using (CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                        {
                            using (StreamWriter swEncrypt = new StreamWriter(csEncrypt))
                            {

                                //Write all data to the stream.
                                swEncrypt.Write(plainText);
                            }
                        }
                        // This must run after the writer and CryptoStream are disposed. Disposing
                        // flushes the final padded block, and reading earlier would lose it.
                        outStr = Convert.ToBase64String(msEncrypt.ToArray());
                    }
                }
                finally
                {
                    // Clear the RijndaelManaged object.
                    if (rDel != null)
                        rDel.Clear();
                }

                // Return the encrypted bytes from the memory stream.
                return outStr;
            }

            /// <summary>
            /// Decrypts a string with AES/Rijndael
            /// </summary>
            /// <param name="cipherText">Text to be decrypted</param>
            /// <param name="sharedSecret">Password to perform decryption</param>
            /// <returns>Decrypted string</returns>
            public static string DecryptStringAES(string cipherText, string sharedSecret)
            {
                if (string.IsNullOrEmpty(cipherText))
                    throw new ArgumentNullException("cipherText");
                if (string.IsNullOrEmpty(sharedSecret))
                    throw new ArgumentNullException("sharedSecret");

                // Declare the RijndaelManaged object
                // used to decrypt the data.
                RijndaelManaged rijAlg = null;

                // Declare the string used to hold
                // the decrypted text.
                string plaintext = null;

                try
                {
                    // generate the key from the shared secret and the salt
                    Rfc2898DeriveBytes key = new Rfc2898DeriveBytes(sharedSecret, _salt);

                    // Create a RijndaelManaged object
                    // with the specified key and IV.
                    rijAlg = new RijndaelManaged();
                    // Mirrors the encrypt side: key bytes first, then IV bytes, from the same
                    // secret and salt.
                    rijAlg.Key = key.GetBytes(rijAlg.KeySize / 8);
                    rijAlg.IV = key.GetBytes(rijAlg.BlockSize / 8);

                    // Create a decrytor to perform the stream transform.
                    ICryptoTransform decryptor = rijAlg.CreateDecryptor(rijAlg.Key, rijAlg.IV);

                    // The decryption will be done using the cipher text from the string
                    byte[] cipher = Convert.FromBase64String(cipherText);

                    // Create the streams used for decryption.
                    using (MemoryStream msDecrypt = new System.IO.MemoryStream(cipher))
                    {
                        // Non-Base64 input has already thrown a FormatException above. A wrong
                        // secret or salt usually surfaces while reading as a
                        // CryptographicException from the padding check.
                        using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                        {
                            using (StreamReader srDecrypt = new System.IO.StreamReader(csDecrypt))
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
                    if (rijAlg != null)
                        rijAlg.Clear();
                }



                return plaintext;
            }

            #endregion

            private static byte[] _salt = Encoding.ASCII.GetBytes("PLACEHOLDER_SALT");
        }
    }
}
