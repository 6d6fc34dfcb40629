// Stand-in for the RegistrationHelpers library (registration string encryption and the e-mail
// message model). Own code: AES-256-CBC with a key derived from this stand-in's passphrase.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace RegistrationHelpers
{
    public static class EncryptDecrypt
    {
        private const string Passphrase = "POPs stand-in registration passphrase";
        private static readonly byte[] Salt = Encoding.UTF8.GetBytes("RegistrationHelpers.Stub");

        /// <summary>Encrypts UTF-8 text; the output is base64 of a random IV followed by the cipher text.</summary>
        public static string Encrypt(string text)
        {
            using (Aes aes = CreateAes())
            {
                aes.GenerateIV();
                using (MemoryStream ms = new MemoryStream())
                {
                    ms.Write(aes.IV, 0, aes.IV.Length);
                    using (CryptoStream cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        byte[] plain = Encoding.UTF8.GetBytes(text ?? string.Empty);
                        cs.Write(plain, 0, plain.Length);
                    }
                    return Convert.ToBase64String(ms.ToArray());
                }
            }
        }

        /// <summary>Reverses Encrypt. Empty input gives an empty string.</summary>
        public static string Decrypt(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }
            byte[] data = Convert.FromBase64String(text);
            using (Aes aes = CreateAes())
            {
                byte[] iv = new byte[16];
                Array.Copy(data, iv, iv.Length);
                aes.IV = iv;
                using (MemoryStream ms = new MemoryStream(data, iv.Length, data.Length - iv.Length))
                using (CryptoStream cs = new CryptoStream(ms, aes.CreateDecryptor(), CryptoStreamMode.Read))
                using (StreamReader reader = new StreamReader(cs, Encoding.UTF8))
                {
                    return reader.ReadToEnd();
                }
            }
        }

        private static Aes CreateAes()
        {
            Aes aes = Aes.Create();
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            using (Rfc2898DeriveBytes kdf = new Rfc2898DeriveBytes(Passphrase, Salt, 10000))
            {
                aes.Key = kdf.GetBytes(32);
            }
            return aes;
        }
    }
}

namespace RegistrationHelpers.Models
{
    public enum EmailType
    {
        SetupEmail
    }

    public class EmailData
    {
        public EmailType EmailType { get; set; }
        public string Title { get; set; }
        public string Recipients { get; set; }
        public string[] Data { get; set; }
    }
}
