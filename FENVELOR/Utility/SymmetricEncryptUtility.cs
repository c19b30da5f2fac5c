/*
 * Encrypts and decrypts text with TripleDES, turning UTF-8 strings into Base64 and back. Key and
 * IV live in static properties shared by every instance. PublicKeyInstance loads them once from
 * the S_KEY and S_IV app settings and hands out a new object on each access.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;


namespace FENVELOR.Utility
{
    public class SymmetricEncryptUtility : IDisposable
    {
        /// <summary>
        /// Provider defaults apply: CBC mode with PKCS7 padding.
        /// </summary>
        TripleDESCryptoServiceProvider _tDESalg = new TripleDESCryptoServiceProvider();

        /// <summary>
        /// 对称加密公钥
        /// </summary>
        public static byte[] KEY
        {
            get;
            set;
        }

        /// <summary>
        /// 对称加密密钥
        /// </summary>
        public static byte[] IV
        {
            get;
            set;
        }

        public string EncryptText(string data)
        {
            string result;
            using (MemoryStream mStream = new MemoryStream())
            {
                using (CryptoStream ctStream = new CryptoStream(mStream, _tDESalg.CreateEncryptor(KEY, IV), CryptoStreamMode.Write))
                {
                    byte[] toEncryptBytes = Encoding.UTF8.GetBytes(data);
                    ctStream.Write(toEncryptBytes, 0, toEncryptBytes.Length);
                    // FlushFinalBlock writes the padded last block before the buffer is read. For
                    // abc, 3 bytes are padded to one 8-byte block, so the result is 12 Base64
                    // characters.
                    ctStream.FlushFinalBlock();
                    result = Convert.ToBase64String(mStream.ToArray());

                    ctStream.Close();
                    mStream.Close();

                    return result;
                }
            }
        }

        public string DecryptText(string data)
        {
            string result;
            // Input that isn't valid Base64 throws FormatException here, before any decryption.
            byte[] toDecryptBytes = Convert.FromBase64String(data);

            using (MemoryStream mStream = new MemoryStream(toDecryptBytes))
            {
                using (CryptoStream ctStream = new CryptoStream(mStream, _tDESalg.CreateDecryptor(KEY, IV), CryptoStreamMode.Read))
                {
                    // Padding makes the plaintext no longer than the ciphertext, so a buffer of
                    // the ciphertext's length is enough. Only the bytesRead bytes are decoded.
                    byte[] inBuffer = new byte[toDecryptBytes.Length];
                    int bytesRead = ctStream.Read(inBuffer, 0, inBuffer.Length);

                    result = Encoding.UTF8.GetString(inBuffer, 0, bytesRead);
                    ctStream.Close();
                    mStream.Close();

                    return result;
                }
            }
        }

        public void Dispose()
        {
            _tDESalg.Clear();
            _tDESalg.Dispose();
        }

        /// <summary>
        /// 通用公钥
        /// </summary>
        public static byte[] SymmetricPublicKey
        {
            get
            {
                if (KEY == null)
                {
                    string key = ConfigHelper.GetAppConfig("S_KEY");
                    if (string.IsNullOrEmpty(key))
                    {
                        throw new Exception("web.config appsettings not foud S_KEY set.");
                    }

                    // S_KEY must decode to 16 or 24 bytes and S_IV to 8, the sizes TripleDES
                    // accepts; otherwise CreateEncryptor and CreateDecryptor throw.
                    KEY = Convert.FromBase64String(key);
                }
                return KEY;
            }
        }

        /// <summary>
        /// 通过密钥
        /// </summary>
        public static byte[] SymmetricPublicIV
        {
            get
            {
                if (IV == null)
                {
                    string iv = ConfigHelper.GetAppConfig("S_IV");
                    if (string.IsNullOrEmpty(iv))
                    {
                        throw new Exception("web.config appsettings not foud S_IV set.");
                    }

                    IV = Convert.FromBase64String(iv);
                }
                return IV;
            }
        }

        /// <summary>
        /// 对称加密公钥实例
        /// </summary>
        public static SymmetricEncryptUtility PublicKeyInstance
        {
            get
            {
                // Reading this property builds a new object each time, while the key and IV are
                // loaded only once and then reused.
                return new SymmetricEncryptUtility(SymmetricPublicKey, SymmetricPublicIV);
            }

        }

        public SymmetricEncryptUtility(byte[] key, byte[] iv)
        {
            // The constructor overwrites the static KEY and IV. Building an instance with other
            // values therefore changes them for every instance, including those from
            // PublicKeyInstance.
            KEY = key;
            IV = iv;
        }
    }
}
