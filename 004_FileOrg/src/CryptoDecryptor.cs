/*
 * Builds a decryption transform for one of four symmetric ciphers chosen by a CryptoAlgorithm
 * value. The constructor fixes the algorithm and optionally an IV, and SetKey supplies a
 * passphrase whose ASCII bytes become the key. Each CreateDecryptor call creates a new provider
 * and overrides its key and IV only where the caller set them. It then returns that provider's
 * decryptor, so set the key and algorithm before the call.
 */
using System;
using System.Text;
using System.Security.Cryptography;

public sealed class CryptoDecryptor
{
    private CryptoAlgorithm type;
    private byte[] iv;
    /// <summary>
    /// True only after the constructor that takes an IV; otherwise the provider keeps the IV it
    /// generated itself.
    /// </summary>
    private bool useIV;
    private String passphrase = String.Empty;

    public CryptoDecryptor(CryptoAlgorithm type)
    {
        this.type = type;
    }
    public CryptoDecryptor(CryptoAlgorithm type, byte[] iv)
    {
        this.type = type;
        this.iv = iv;
        this.useIV = true;
    }
    /// <summary>
    /// Get algorithm to use.
    /// </summary>
    /// <returns>CryptoAlgorithm: The cryptography algorithm used during decryption</returns>
    public CryptoAlgorithm GetAlgorithm()
    {
        return this.type;
    }

    /// <summary>
    /// Set the algorithm to use.
    /// </summary>
    /// <param name="type">CryptoAlgorithm: The cryptography algorithm to use during decryption</param>
    public void SetAlgorithm(CryptoAlgorithm type)
    {
        this.type = type;
    }

    /// <summary>
    /// Set the personal key.
    /// </summary>
    /// <param name="Key">String: The personal key.</param>
    public void SetKey(String Key)
    {
        // Null is stored as given, but CreateDecryptor then throws when it reads the passphrase
        // length.
        passphrase = Key;
    }

    /// <summary>
    /// Retreive a symmetric algorithm for cryptography to use.
    /// </summary>
    /// <returns>ICryptoTransform: An ICryptoTransform based on the algorithm.</returns>
    public ICryptoTransform CreateDecryptor()
    {
        byte[] keyByte;
        bool useKey;
        if (passphrase.Length > 0)
        {
            useKey = true;
        }
        else
        {
            useKey = false;
        }
        // Each character becomes one byte, so the passphrase length must be a key size the cipher
        // accepts, or the Key setter throws CryptographicException. For example, eight characters
        // give the 8-byte key DES needs, while TripleDES takes 16 or 24 and Rijndael 16, 24 or 32.
        // Non-ASCII characters are encoded as '?'.
        keyByte = Encoding.ASCII.GetBytes(this.passphrase);

        switch (type)
        {
            case CryptoAlgorithm.DES:
                {
                    DES crypt = new DESCryptoServiceProvider();
                    if (useKey)
                    {
                        crypt.Key = keyByte;
                    }
                    if (useIV)
                    {
                        // The IV length must equal the block size: 8 bytes for DES, RC2 and
                        // TripleDES, and 16 for Rijndael by default.
                        crypt.IV = this.iv;
                    }
                    return crypt.CreateDecryptor();
                }
            case CryptoAlgorithm.Rc2:
                {
                    RC2 crypt = new RC2CryptoServiceProvider();
                    if (useKey)
                    {
                        crypt.Key = keyByte;
                    }
                    if (useIV)
                    {
                        crypt.IV = this.iv;
                    }
                    return crypt.CreateDecryptor();
                }
            case CryptoAlgorithm.Rijndael:
                {
                    Rijndael crypt = new RijndaelManaged();
                    if (useKey)
                    {
                        crypt.Key = keyByte;
                    }
                    if (useIV)
                    {
                        crypt.IV = this.iv;
                    }
                    return crypt.CreateDecryptor();
                }
            case CryptoAlgorithm.TripleDes:
                {
                    TripleDES crypt = new TripleDESCryptoServiceProvider();
                    if (useKey)
                    {
                        crypt.Key = keyByte;
                    }
                    if (useIV)
                    {
                        crypt.IV = this.iv;
                    }
                    return crypt.CreateDecryptor();
                }
            default:
                {
                    // Reached for any enum value that has no case, such as an integer cast to
                    // CryptoAlgorithm.
                    throw new CryptographicException("The algorithm " + type + " is unknown.");
                }
        }
    }
}
