/*
 * Encrypts a file to disk, or decrypts one into memory, with AES, deriving the key from a text
 * secret through CreateAes. The encrypted file is the IV followed by the ciphertext, so
 * DecryptFile reads the IV back before decrypting the rest.
 */
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace WelreLix.Lib.EncDecLib
{
    /// <summary>
    /// 檔案加解密: AES, the key is the SHA-256 of the secret key and a random IV leads the file.
    /// </summary>
    public static class EncDec
    {
        static Aes CreateAes(string sKey)
        {
            Aes aes = Aes.Create();
            // SHA-256 gives a 32-byte key, so AES-256 is used; a null key hashes the same as an
            // empty one.
            using (SHA256 sha = SHA256.Create())
                aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(sKey ?? ""));
            return aes;
        }

        public static void EncryptFile(string sSourceFile, string sDestFile, string sKey)
        {
            using (Aes aes = CreateAes(sKey))
            using (FileStream input = File.OpenRead(sSourceFile))
            using (FileStream output = File.Create(sDestFile))
            {
                // Aes.Create makes a random IV, and it is written unencrypted at the start so that
                // decryption can recover it.
                output.Write(aes.IV, 0, aes.IV.Length);
                using (CryptoStream crypto = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    input.CopyTo(crypto);
            }
        }

        public static Stream DecryptFile(string sSourceFile, string sKey)
        {
            MemoryStream result = new MemoryStream();
            using (Aes aes = CreateAes(sKey))
            using (FileStream input = File.OpenRead(sSourceFile))
            {
                byte[] iv = new byte[aes.IV.Length];
                input.Read(iv, 0, iv.Length);
                aes.IV = iv;
                using (CryptoStream crypto = new CryptoStream(input, aes.CreateDecryptor(), CryptoStreamMode.Read))
                    crypto.CopyTo(result);
            }
            // The stream is rewound so the caller reads from the start; the caller owns it and
            // disposes it.
            result.Position = 0;
            return result;
        }
    }
}
