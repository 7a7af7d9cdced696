/*
 * Encrypts strings with a passphrase and decrypts them back, producing Base64 text that carries
 * its own salt and IV. Each Encrypt derives a key with PBKDF2 from the passphrase and a fresh
 * random salt. It then encrypts the UTF-8 bytes with Rijndael in CBC mode and prefixes the salt
 * and IV to the ciphertext. Decrypt splits that layout apart and repeats the derivation, so both
 * sides must use the same passphrase, iteration count and key size.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Resto.Front.Api.CaterBookPlugin.Helpers
{
    public static class StringCipher
    {
        // This constant determines the number of iterations for the password bytes generation function.
        private const int DerivationIterations = 1000;
        /// <summary>
        /// Measured in bits. It sets the key length, the block size and the salt and IV lengths
        /// alike, each Keysize / 8 = 32 bytes.
        /// </summary>
        private const int Keysize = 256;
        /// <summary>
        /// Шифрует строку используя passphrase
        /// </summary>
        /// <param name="plainText">Строка</param>
        /// <param name="passPhrase">Пароль шифровки</param>
        public static string Encrypt(this string plainText, string passPhrase)
        {
            // A fresh salt and IV per call mean that encrypting the same text twice yields
            // different output.
            var saltStringBytes = Generate256BitsOfRandomEntropy();
            var ivStringBytes = Generate256BitsOfRandomEntropy();
            var plainTextBytes = Encoding.UTF8.GetBytes(plainText);
            using (var key = new Rfc2898DeriveBytes(passPhrase, saltStringBytes, DerivationIterations))
            {
                // Rfc2898DeriveBytes with this constructor uses HMAC-SHA1, here giving a 32-byte
                // key.
                var keyBytes = key.GetBytes(Keysize / 8);
                using (var symmetricKey = new RijndaelManaged())
                {
                    // A 256-bit block is a Rijndael option outside AES, which fixes blocks at 128
                    // bits. The 32-byte IV matches this block size.
                    symmetricKey.BlockSize = Keysize;
                    symmetricKey.Mode = CipherMode.CBC;
                    symmetricKey.Padding = PaddingMode.PKCS7;
                    using (var encryptor = symmetricKey.CreateEncryptor(keyBytes, ivStringBytes))
                    {
                        using (var memoryStream = new MemoryStream())
                        {
                            using (var cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write))
                            {
                                cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
                                cryptoStream.FlushFinalBlock();
                                // The output layout is bytes 0-31 salt, bytes 32-63 IV, then the
                                // ciphertext. For example, 10 plaintext bytes pad under PKCS7 to
                                // one 32-byte block, giving 96 bytes that Base64 writes as 128
                                // characters.
                                var cipherTextBytes = saltStringBytes;
                                cipherTextBytes = cipherTextBytes.Concat(ivStringBytes).ToArray();
                                cipherTextBytes = cipherTextBytes.Concat(memoryStream.ToArray()).ToArray();
                                memoryStream.Close();
                                cryptoStream.Close();
                                return Convert.ToBase64String(cipherTextBytes);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Расшифрует строку
        /// </summary>
        /// <param name="cipherText">Зашифрованная строка</param>
        /// <param name="passPhrase">Пароль шифровки</param>
        public static string Decrypt(this string cipherText, string passPhrase)
        {

            var cipherTextBytesWithSaltAndIv = Convert.FromBase64String(cipherText);
            // These slices at 32 and 64 bytes mirror the layout written by Encrypt.
            var saltStringBytes = cipherTextBytesWithSaltAndIv.Take(Keysize / 8).ToArray();
            var ivStringBytes = cipherTextBytesWithSaltAndIv.Skip(Keysize / 8).Take(Keysize / 8).ToArray();
            var cipherTextBytes = cipherTextBytesWithSaltAndIv.Skip((Keysize / 8) * 2).Take(cipherTextBytesWithSaltAndIv.Length - ((Keysize / 8) * 2)).ToArray();
            using (var key = new Rfc2898DeriveBytes(passPhrase, saltStringBytes, DerivationIterations))
            {
                var keyBytes = key.GetBytes(Keysize / 8);
                using (var symmetricKey = new RijndaelManaged())
                {
                    symmetricKey.BlockSize = Keysize;
                    symmetricKey.Mode = CipherMode.CBC;
                    symmetricKey.Padding = PaddingMode.PKCS7;
                    using (var decryptor = symmetricKey.CreateDecryptor(keyBytes, ivStringBytes))
                    {
                        using (var memoryStream = new MemoryStream(cipherTextBytes))
                        {
                            using (var cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read))
                            {
                                // Padding only adds bytes, so a buffer the size of the ciphertext
                                // can hold the plaintext. The returned count drops the unused
                                // tail.
                                var plainTextBytes = new byte[cipherTextBytes.Length];
                                var decryptedByteCount = cryptoStream.Read(plainTextBytes, 0, plainTextBytes.Length);
                                memoryStream.Close();
                                cryptoStream.Close();
                                return Encoding.UTF8.GetString(plainTextBytes, 0, decryptedByteCount);
                            }
                        }
                    }
                }
            }
        }

        private static byte[] Generate256BitsOfRandomEntropy()
        {
            // Takes 32 bytes from the cryptographic random generator, sized to Keysize / 8 for
            // both the salt and the IV.
            var randomBytes = new byte[32];
            using (var rngCsp = new RNGCryptoServiceProvider())
            {
                rngCsp.GetBytes(randomBytes);
            }
            return randomBytes;
        }
    }
}
