/*
 * Static helpers for hashing, reversible Base64 text encoding, and symmetric encryption of files
 * and strings. GenerateRandomSalt stores a random salt in the shared SaltValue, and the
 * one-argument GetHashText reads it from there. The two-argument overload takes the salt
 * explicitly, so a stored salt can be supplied again to recompute a hash for comparison.
 * EncryptFile and DecryptFile set up the key the same way, keep a fixed 54-byte prefix unchanged,
 * and join the prefix and the transformed remainder with Combine. EncryptString and DecryptString
 * derive key and IV from the password in the same order, so one reverses the other only when both
 * get the same password.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Security;
using System.Security.Cryptography;

namespace ZENMETOR.Util
{
    public static class EncryptDecrypt
    {
        /// <summary>
        /// Shared by every caller in the process and empty until GenerateRandomSalt runs; the
        /// one-argument GetHashText reads it directly.
        /// </summary>
        private static string m_SaltValue = "";
        /// <summary>
        /// Eight random bytes encode to a 12-character Base64 string: two full 3-byte groups plus a
        /// 2-byte remainder, padded with one '='.
        /// </summary>
        private const int SALTSIZE = 8;
        /// <summary>
        /// Number of PBKDF2 output bytes; 25 bytes encode to 36 Base64 characters ending in '==',
        /// because one byte is left over after eight 3-byte groups.
        /// </summary>
        private const int HASHSIZE = 25;

        public static string SaltValue // read-only property
        {
            get { return m_SaltValue; }
            private set { m_SaltValue = value; }
        }

        /// <summary>
        /// Replaces SaltValue with fresh bytes from the cryptographic RNG and must run before the
        /// one-argument GetHashText. A hash made with an earlier salt can then only be recomputed
        /// through the two-argument overload, using that earlier salt.
        /// </summary>
        public static void GenerateRandomSalt()
        {
            RNGCryptoServiceProvider provider = new RNGCryptoServiceProvider();
            byte[] byteSalt = new byte[SALTSIZE];
            provider.GetBytes(byteSalt);
            SaltValue = Convert.ToBase64String(byteSalt);
        }

        /// <summary>
        /// PBKDF2 over strText with 10000 iterations (Rfc2898DeriveBytes, HMAC-SHA1 by default).
        /// The salt is the characters of the Base64 SaltValue converted through Encoding.Default.
        /// Rfc2898DeriveBytes rejects salts shorter than 8 bytes, so calling this before
        /// GenerateRandomSalt throws ArgumentException.
        /// </summary>
        public static string GetHashText(string strText)
        {
            Rfc2898DeriveBytes pbkdf2 = new Rfc2898DeriveBytes(strText, Encoding.Default.GetBytes(SaltValue), 10000);
            return Convert.ToBase64String(pbkdf2.GetBytes(HASHSIZE));
        }

        /// <summary>
        /// Same derivation with a caller-supplied salt string, which must encode to at least 8
        /// bytes. Equal text and salt always give the same 36-character result, so passing a stored
        /// SaltValue reproduces a stored hash.
        /// </summary>
        public static string GetHashText(string strText, string strSalt)
        {
            Rfc2898DeriveBytes pbkdf2 = new Rfc2898DeriveBytes(strText, Encoding.Default.GetBytes(strSalt), 10000);
            return Convert.ToBase64String(pbkdf2.GetBytes(HASHSIZE));
        }

        /// <summary>
        /// Uses no key. The text's UTF-16 little-endian bytes are Base64-encoded, so "ab" becomes 4
        /// bytes and then 8 characters; GetDecryptText reverses it.
        /// </summary>
        public static string GetEncryptText(string originalText)
        {
            return Convert.ToBase64String(Encoding.Unicode.GetBytes(originalText));
        }

        /// <summary>
        /// Nothing here catches errors, so input that is not valid Base64 throws FormatException to
        /// the caller.
        /// </summary>
        public static string GetDecryptText(string encryptedText)
        {
            byte[] byteText = Convert.FromBase64String(encryptedText);
            return Encoding.Unicode.GetString(byteText); 
        }

        /// <summary>
        /// Encrypts everything after the first 54 bytes with DES and writes the unchanged prefix
        /// followed by the ciphertext to sOutputFilename. Every failure is caught and reported only
        /// through the false return and sMsg. Such failures include a key that does not encode to
        /// exactly 8 ASCII bytes, a missing input file, or a file shorter than 54 bytes.
        /// </summary>
        public static bool EncryptFile(string sInputFilename, string sOutputFilename, string sKey, out string sMsg)
        {
            bool isComplete = true;

            try
            {
                DESCryptoServiceProvider DES = new DESCryptoServiceProvider();
                //A 64 bit key and IV is required for this provider.
                //Set secret key For DES algorithm.
                DES.Key = ASCIIEncoding.ASCII.GetBytes(sKey);
                //Set initialization vector.
                DES.IV = ASCIIEncoding.ASCII.GetBytes(sKey);
                // The default PKCS7 padding always adds at least one byte and rounds up to a
                // multiple of 8: 100 content bytes become 104, and 96 also become 104.
                DES.Mode = CipherMode.ECB;


                FileStream fsInput = new FileStream(sInputFilename,
                                 FileMode.Open,
                                 FileAccess.Read);

                //Create variables to store result bytes arrays 
                MemoryStream ms = new MemoryStream();
                // SetLength grows the stream's internal buffer to the file size, so GetBuffer
                // returns an array that the file can be read into directly.
                ms.SetLength(fsInput.Length);

                //Read file content into the input stream array (contains the original unencrypted image bytes).
                fsInput.Read(ms.GetBuffer(), 0, (int)fsInput.Length);       
                fsInput.Close();
                byte[] header = new byte[54];
                // For a file shorter than 54 bytes this length is negative and the allocation
                // throws; the catch then turns that into a false result.
                byte[] headerContent = new byte[ms.Length - 54]; 
                //First 54 bytes is a header which we don't need to encrypt in case of a bitmap image.
                for (int i = 0; i < ms.Length; i++)
                {
                    if (i < 54) header[i] = ms.ToArray()[i];
                    else headerContent[i - 54] = ms.ToArray()[i];
                }

                //Apply encryption
                byte[] headerContentByteEncrypted = DES.CreateEncryptor().TransformFinalBlock(headerContent, 0, headerContent.Length);
                // The output grows only by the padding, 1 to 8 bytes, over the input size.
                byte[] resultBytes = Combine(header, headerContentByteEncrypted);
                File.WriteAllBytes(sOutputFilename, resultBytes);

                sMsg = "Encryption succedded !!!";

                ms.Close();
            }
            catch
            {
                isComplete = false;
                sMsg = "Encryption failed !!!";
            }

            return isComplete;
        }

        /// <summary>
        /// Mirror of EncryptFile that keeps the first 54 bytes, decrypts the rest with the same key
        /// rules, and returns the result in image instead of writing a file. A decryption error
        /// such as invalid padding is caught; image then stays null and false is returned.
        /// </summary>
        public static bool DecryptFile(string sInputFilename, string sKey, out string sMsg, out byte[] image)
        {
            bool isComplete = true;

            // Set before the try because an out parameter must be assigned on every path,
            // including the catch.
            image = null;
            try
            {
                DESCryptoServiceProvider DES = new DESCryptoServiceProvider();
                //A 64 bit key and IV is required for this provider.
                //Set secret key For DES algorithm.
                DES.Key = ASCIIEncoding.ASCII.GetBytes(sKey);
                //Set initialization vector.
                DES.IV = ASCIIEncoding.ASCII.GetBytes(sKey);
                DES.Mode = CipherMode.ECB;

                FileStream fsInput = new FileStream(sInputFilename,
                                 FileMode.Open,
                                 FileAccess.Read);

                //Create variables to store result bytes arrays 
                MemoryStream ms = new MemoryStream();
                ms.SetLength(fsInput.Length);

                //Read file content into the input stream array (contains the encrypted image bytes).
                fsInput.Read(ms.GetBuffer(), 0, (int)fsInput.Length);
                fsInput.Close();
                
                byte[] header = new byte[54];
                // After the 54-byte split, the remainder must be a whole number of 8-byte blocks
                // or TransformFinalBlock throws.
                byte[] headerContent = new byte[ms.Length - 54];
                
                //First 54 bytes is a header which we don't need to encrypt in case of a bitmap image.
                for (int i = 0; i < ms.Length; i++)
                {
                    if (i < 54) header[i] = ms.ToArray()[i];
                    else headerContent[i - 54] = ms.ToArray()[i];
                }

                //Apply decryption
                byte[] headerContentByteDecrypted = DES.CreateDecryptor().TransformFinalBlock(headerContent, 0, headerContent.Length);
                image = Combine(header, headerContentByteDecrypted);

                sMsg = "Decryption succeeded !!!";
            }
            catch
            {
                isComplete = false;
                sMsg = "Decryption failed !!!";
            }

            return isComplete;
        }

        /// <summary>
        /// Builds a new array holding first then second; 54 and 104 bytes give 158. Either array
        /// may be empty, but a null argument throws.
        /// </summary>
        public static byte[] Combine(byte[] first, byte[] second)
        {
            byte[] bytes = new byte[first.Length + second.Length];
            Buffer.BlockCopy(first, 0, bytes, 0, first.Length);
            Buffer.BlockCopy(second, 0, bytes, first.Length, second.Length);
            return bytes;
        }

        /// <summary>
        /// Encrypt a string with a given key
        /// </summary>
        /// <param name="InputText"></param>
        /// <param name="KeyPassword"></param>
        /// <returns></returns>
        public static string EncryptString(string InputText, string KeyPassword)
        {
            try
            {
                RijndaelManaged RijndaelCipher = new RijndaelManaged();

                UnicodeEncoding UE = new UnicodeEncoding();
                byte[] PlainText = UE.GetBytes(InputText);

                // The salt is the ASCII digits of the password's length: "secret" (6 characters)
                // gives the single byte for '6'. DecryptString builds it the same way.
                byte[] Salt = Encoding.ASCII.GetBytes(KeyPassword.Length.ToString());

                PasswordDeriveBytes SecretKey = new PasswordDeriveBytes(KeyPassword, Salt);

                // PasswordDeriveBytes continues its output across calls: the first 32 bytes become
                // the key and the next 16 the IV. DecryptString must make the calls in the same
                // order.
                ICryptoTransform Encryptor = RijndaelCipher.CreateEncryptor(SecretKey.GetBytes(32), SecretKey.GetBytes(16));

                MemoryStream memoryStream = new MemoryStream();

                CryptoStream cs = new CryptoStream(memoryStream, Encryptor, CryptoStreamMode.Write);

                cs.Write(PlainText, 0, PlainText.Length);

                // Writes the padded last block into memoryStream; without it, ToArray would lack
                // the final block.
                cs.FlushFinalBlock();

                byte[] CipherBytes = memoryStream.ToArray();

                memoryStream.Close();

                cs.Close();

                return Convert.ToBase64String(CipherBytes);
            }
            catch (Exception e)
            {
                // Any failure, including a null InputText or KeyPassword, returns the exception's
                // message text as the result instead of Base64.
                return e.Message;
            }
        }

        public static string DecryptString(string InputText, string KeyPassword)
        {
            // Empty input returns an empty result at once; a null InputText throws here, outside
            // the try.
            if (InputText.Length == 0)
            {
                return "";
            }

            string decrypted = "";
            try
            {
                RijndaelManaged RijndaelCipher = new RijndaelManaged();

                byte[] EncryptedData = Convert.FromBase64String(InputText);
                // Must match EncryptString's salt and GetBytes order exactly, or decryption fails
                // and the result is "".
                byte[] Salt = Encoding.ASCII.GetBytes(KeyPassword.Length.ToString());

                PasswordDeriveBytes SecretKey = new PasswordDeriveBytes(KeyPassword, Salt);

                //Creates a symmetric Rijndael decryptor object.
                ICryptoTransform Decryptor = RijndaelCipher.CreateDecryptor(SecretKey.GetBytes(32), SecretKey.GetBytes(16));
                MemoryStream memoryStream = new MemoryStream(EncryptedData);
                //Defines the cryptographics stream for decryption.THe stream contains decrpted data
                CryptoStream cs = new CryptoStream(memoryStream, Decryptor, CryptoStreamMode.Read);

                // Plaintext is never longer than its ciphertext, so this buffer is large enough;
                // DecryptedCount bounds the bytes decoded below.
                byte[] PlainText = new byte[EncryptedData.Length];

                int DecryptedCount = 0;

                RijndaelCipher.Padding = PaddingMode.ANSIX923;

                DecryptedCount = cs.Read(PlainText, 0, PlainText.Length);

                memoryStream.Close();

                cs.Close();

                decrypted = Encoding.Unicode.GetString(PlainText, 0, DecryptedCount);
            }
            catch
            {
                // Bad Base64, a wrong password and corrupt data all end here with "", the same
                // result as empty input.
                decrypted = "";
            }
            return decrypted;
        }
    }


}
