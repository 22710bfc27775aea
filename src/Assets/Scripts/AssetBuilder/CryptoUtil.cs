/**
 * CryptoUtil
 * ************/

using System.IO;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// 加密资源（Lua包、资源包）的解密：AES-256-CBC，PKCS7填充，密钥为key的SHA-256，数据前16字节为IV
/// </summary>
public static class CryptoUtil
{
    public static byte[] Decrypt(byte[] data, string key)
    {
        using (Aes aes = Aes.Create())
        using (SHA256 sha = SHA256.Create())
        {
            aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(key ?? string.Empty));
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            byte[] iv = new byte[16];
            // Data shorter than 16 bytes makes this copy throw.
            System.Array.Copy(data, iv, iv.Length);
            aes.IV = iv;
            using (ICryptoTransform decryptor = aes.CreateDecryptor())
            {
                // Decrypts everything after the IV. The remaining length must be a multiple of 16,
                // and a wrong key usually fails the PKCS7 padding check with a
                // CryptographicException.
                return decryptor.TransformFinalBlock(data, iv.Length, data.Length - iv.Length);
            }
        }
    }
}
