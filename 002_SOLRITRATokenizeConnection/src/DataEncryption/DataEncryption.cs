/*
 * Encrypts text under a key string and decrypts it back. CreateAlgorithm turns the key string into
 * cipher key bytes, Encrypt puts a fresh IV in front of the ciphertext and Base64-encodes both,
 * and Decrypt splits that IV off again. Both sides must pass the same key string and the same bAES
 * flag, because the flag picks the algorithm and also sets how many IV bytes Decrypt expects.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace SOLRITRA.DataEncryption
{
    /// <summary>
    /// Symmetric encryption of text: AES when bAES is true, else Triple DES. The cipher key is the
    /// SHA-256 hash of the key string; a random IV is written before the ciphertext and the whole
    /// is returned as Base64.
    /// </summary>
    public class DataEncryption
    {
        public string Encrypt(string sText, string sKey, bool bAES)
        {
            using (SymmetricAlgorithm oAlgorithm = CreateAlgorithm(sKey, bAES))
            using (MemoryStream oStream = new MemoryStream())
            {
                oAlgorithm.GenerateIV();
                oStream.Write(oAlgorithm.IV, 0, oAlgorithm.IV.Length);
                // Disposing the CryptoStream at the end of this block writes the final padded
                // block into oStream, so ToArray must come after the block closes.
                using (CryptoStream oCrypto = new CryptoStream(oStream, oAlgorithm.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    byte[] abText = Encoding.UTF8.GetBytes(sText);
                    oCrypto.Write(abText, 0, abText.Length);
                }
                return Convert.ToBase64String(oStream.ToArray());
            }
        }

        public string Decrypt(string sText, string sKey, bool bAES)
        {
            byte[] abData = Convert.FromBase64String(sText);
            using (SymmetricAlgorithm oAlgorithm = CreateAlgorithm(sKey, bAES))
            {
                // The IV is one block long: 16 bytes for AES's 128-bit block, 8 bytes for Triple
                // DES's 64-bit block.
                int nIVLength = oAlgorithm.BlockSize / 8;
                byte[] abIV = new byte[nIVLength];
                Array.Copy(abData, abIV, nIVLength);
                oAlgorithm.IV = abIV;
                using (ICryptoTransform oDecryptor = oAlgorithm.CreateDecryptor())
                {
                    byte[] abText = oDecryptor.TransformFinalBlock(abData, nIVLength, abData.Length - nIVLength);
                    return Encoding.UTF8.GetString(abText);
                }
            }
        }

        private SymmetricAlgorithm CreateAlgorithm(string sKey, bool bAES)
        {
            SymmetricAlgorithm oAlgorithm = bAES ? Aes.Create() : TripleDES.Create();
            byte[] abHash = SHA256.HashData(Encoding.UTF8.GetBytes(sKey));
            // Takes the leading bytes of the 32-byte hash: all 32 for AES's default 256-bit key,
            // 24 for Triple DES's 192-bit key.
            byte[] abKey = new byte[oAlgorithm.KeySize / 8];
            Array.Copy(abHash, abKey, abKey.Length);
            oAlgorithm.Key = abKey;
            return oAlgorithm;
        }
    }
}
