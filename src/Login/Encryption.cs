/*
 * Turns strings into AES ciphertext under several fixed schemes, and back. Keys are the SHA-256 of
 * a key string. The applicant index methods also take the first 16 bytes of that same hash as the
 * IV, encrypt the ASCII bytes of the value, and then Base64 encode the result twice, so equal
 * inputs always give equal outputs. EncryptString and DecryptString are the single-Base64 pair
 * that ConvertEncryptString and Util's salted helpers build on. EncryptionSHA256 is a standalone
 * hex digest.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace ValreVio.Login
{
    /// <summary>
    /// Holds no state, so a new instance per call, as Util creates, behaves the same as a shared
    /// one.
    /// </summary>
    class Encryption
    {
        /// <summary>
        /// ConvertEncryptStringForApplicantIndex
        /// 지원자 아이디를 암호화 기법으로 변환시켜주는 함수
        /// </summary>
        public string ConvertEncryptStringForApplicantIndex(String value, string keyValue)
        {
            // The key is the full 32-byte SHA-256 digest of the key string's ASCII bytes, which
            // selects AES-256. Characters outside ASCII become '?' before hashing, so keys that
            // differ only in such characters give the same key.
            SHA256 mySHA256 = SHA256Managed.Create();
            byte[] encryptionKeyByValue = mySHA256.ComputeHash(Encoding.ASCII.GetBytes(keyValue));
            byte[] encryptionIVByValue = mySHA256.ComputeHash(Encoding.ASCII.GetBytes(keyValue));
            byte[] encryptionCVByValue = new byte[16];
            // The IV is the first 16 bytes of that same digest, since an AES block and its IV are
            // 16 bytes, so the IV depends only on keyValue.
            Array.Copy(encryptionIVByValue, 0, encryptionCVByValue, 0, 16);

            encryptionIVByValue = encryptionCVByValue;

            // Same key must be used in encryption and decryption    
            Aes aes = Aes.Create();
            aes.Mode = CipherMode.ECB;
            aes.KeySize = 256;
            aes.BlockSize = 128;
            aes.Padding = PaddingMode.PKCS7;
            aes.Key = encryptionKeyByValue;
            aes.IV = encryptionIVByValue;

            // Encrypt string    
            MemoryStream ms = new MemoryStream();
            ICryptoTransform encryptor = aes.CreateEncryptor();
            CryptoStream cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write);
            var originBuffer = Encoding.ASCII.GetBytes(value);
            cs.Write(originBuffer, 0, originBuffer.Length);
            // FlushFinalBlock writes the last block with PKCS7 padding, which is always 1 to 16
            // bytes; without it ms would lack that block. For example, a 5-character value gives
            // 16 cipher bytes and a 16-character value gives 32.
            cs.FlushFinalBlock();

            var encryptString = ms.ToArray();

            //// Release Resources    
            ms.Close();
            cs.Close();

            // The cipher bytes are Base64 encoded, and that text is Base64 encoded again. For
            // example, 16 cipher bytes give 24 characters, whose 24 UTF-8 bytes give a
            // 32-character result, while 32 cipher bytes give 44 and then 60 characters. Decoding
            // must undo both steps before decrypting.
            string MyEncryptedString = Convert.ToBase64String(encryptString, 0, encryptString.Length);
            MyEncryptedString = Convert.ToBase64String(Encoding.UTF8.GetBytes(MyEncryptedString));

            return MyEncryptedString;
        }

        /// <summary>
        /// ConvertEncryptStringForApplicantFinalIndex
        /// 지원자 아이디를 암호화 기법으로 변환시켜주는 함수
        /// </summary>
        public string ConvertEncryptStringForApplicantFinalIndex(String value, string keyValue)
        {
            SHA256 mySHA256 = SHA256Managed.Create();
            byte[] encryptionKeyByValue = mySHA256.ComputeHash(Encoding.ASCII.GetBytes(keyValue));
            byte[] encryptionIVByValue = mySHA256.ComputeHash(Encoding.ASCII.GetBytes(keyValue));
            byte[] encryptionCVByValue = new byte[16];
            Array.Copy(encryptionIVByValue, 0, encryptionCVByValue, 0, 16);

            encryptionIVByValue = encryptionCVByValue;

            // Same key must be used in encryption and decryption    
            Aes aes = Aes.Create();
            // Unlike ConvertEncryptStringForApplicantIndex, this uses CBC, chaining each block to
            // the one before it from the key-derived IV. The two methods therefore give different
            // outputs for the same value and key, yet each call with equal inputs returns the same
            // result.
            aes.Mode = CipherMode.CBC;
            aes.KeySize = 256;
            aes.BlockSize = 128;
            aes.Padding = PaddingMode.PKCS7;
            aes.Key = encryptionKeyByValue;
            aes.IV = encryptionIVByValue;

            // Encrypt string    
            MemoryStream ms = new MemoryStream();
            ICryptoTransform encryptor = aes.CreateEncryptor();
            CryptoStream cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write);
            var originBuffer = Encoding.ASCII.GetBytes(value);
            cs.Write(originBuffer, 0, originBuffer.Length);
            cs.FlushFinalBlock();

            var encryptString = ms.ToArray();

            //// Release Resources    
            ms.Close();
            cs.Close();

            string MyEncryptedString = Convert.ToBase64String(encryptString, 0, encryptString.Length);
            MyEncryptedString = Convert.ToBase64String(Encoding.UTF8.GetBytes(MyEncryptedString));

            return MyEncryptedString;
        }

        /// <summary>
        /// ConvertEncryptString
        /// 기존 암호화 기법으로 만들어준 코드
        /// </summary>
        public string ConvertEncryptString(string word, string keyword)
        {
            // The key is the SHA-256 of the ASCII keyword and the IV is 16 zero bytes. The result
            // is single Base64, so DecryptString with the same hash and a new byte[16] reverses
            // it.
            SHA256 mySHA256 = SHA256Managed.Create();
            var key = mySHA256.ComputeHash(Encoding.ASCII.GetBytes(keyword));
            var iv = new byte[16];
            return EncryptString(word, key, iv);
        }

        /// <summary>
        /// Hashes the message's Encoding.Default bytes and writes each of the 32 digest bytes as
        /// two lowercase hex digits, giving 64 characters; a byte of 10 becomes "0a".
        /// </summary>
        public string EncryptionSHA256(string message)
        {
            byte[] bytes = Encoding.Default.GetBytes(message);

            byte[] encryptionHash;
            string returnKey = string.Empty;

            using (SHA256 provider = SHA256.Create())
            {
                encryptionHash = provider.ComputeHash(bytes);
            }

            for (int i = 0; i < encryptionHash.Length; i++)
            {
                returnKey += encryptionHash[i].ToString("x2");
            }

            return returnKey;
        }

        /// <summary>
        /// ConvertEncryptStringForApplicantIndex2
        /// 지원자 아이디를 암호화 기법으로 변환시켜주는 함수
        /// </summary>
        public string ConvertEncryptStringForApplicantIndex2(String value, string keyValue)
        {
            SHA256 mySHA256 = SHA256Managed.Create();
            // Differs from ConvertEncryptStringForApplicantIndex only in encoding the key with
            // Encoding.Default instead of ASCII. The two agree unless keyValue has non-ASCII
            // characters, which ASCII would turn into '?'.
            byte[] encryptionKeyByValue = mySHA256.ComputeHash(Encoding.Default.GetBytes(keyValue));
            byte[] encryptionIVByValue = mySHA256.ComputeHash(Encoding.Default.GetBytes(keyValue));
            byte[] encryptionCVByValue = new byte[16];
            Array.Copy(encryptionIVByValue, 0, encryptionCVByValue, 0, 16);

            encryptionIVByValue = encryptionCVByValue;

            // Same key must be used in encryption and decryption    
            Aes aes = Aes.Create();
            
            aes.Mode = CipherMode.ECB;
            aes.KeySize = 256;
            aes.BlockSize = 128;
            aes.Padding = PaddingMode.PKCS7;
            aes.Key = encryptionKeyByValue;
            aes.IV = encryptionIVByValue;

            // Encrypt string    
            MemoryStream ms = new MemoryStream();
            ICryptoTransform encryptor = aes.CreateEncryptor();
            CryptoStream cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write);
            // The value itself is still read as ASCII, as in the other index methods.
            var originBuffer = Encoding.ASCII.GetBytes(value);
            cs.Write(originBuffer, 0, originBuffer.Length);
            cs.FlushFinalBlock();

            var encryptString = ms.ToArray();

            //// Release Resources    
            ms.Close();
            cs.Close();

            string MyEncryptedString = Convert.ToBase64String(encryptString, 0, encryptString.Length);
            MyEncryptedString = Convert.ToBase64String(Encoding.UTF8.GetBytes(MyEncryptedString));

            return MyEncryptedString;
        }

        /// <summary>
        /// Relies on Aes.Create defaults for everything but mode, key and IV: 128-bit blocks and
        /// PKCS7 padding. The key length picks the AES variant, so a 32-byte SHA-256 digest gives
        /// AES-256, and setting an IV that is not 16 bytes throws.
        /// </summary>
        public string EncryptString(string plainText, byte[] key, byte[] iv)
        {            
            Aes aes = Aes.Create(); 
            aes.Mode = CipherMode.CBC;
            aes.Key = key;
            aes.IV = iv;

            MemoryStream ms = new MemoryStream();
            ICryptoTransform transform = aes.CreateEncryptor();
            CryptoStream cryptoStream = new CryptoStream(ms, transform, CryptoStreamMode.Write);

            Byte[] originBuffer = Encoding.ASCII.GetBytes(plainText);

            cryptoStream.Write(originBuffer, 0, originBuffer.Length);

            // The padded final block reaches ms only here, so ToArray must come after it.
            cryptoStream.FlushFinalBlock();

            Byte[] encryptedBuffer = ms.ToArray();

            ms.Close();
            cryptoStream.Close();
          
            return Convert.ToBase64String(encryptedBuffer, 0, encryptedBuffer.Length);
        }


        /// <summary>
        /// Reverses EncryptString by Base64 decoding and letting the decryptor write plaintext into
        /// ms. Invalid Base64 throws FormatException, and a wrong key or IV usually fails the PKCS7
        /// padding check on FlushFinalBlock with CryptographicException. The finally closes the
        /// streams, but the exception still reaches the caller.
        /// </summary>
        public string DecryptString(string cipherText, byte[] key, byte[] iv) 
        {
            Aes aes = Aes.Create();
            aes.Mode = CipherMode.CBC;

            aes.Key = key;
            aes.IV = iv;

            MemoryStream ms = new MemoryStream();
            ICryptoTransform transform = aes.CreateDecryptor();
            CryptoStream cryptoStream = new CryptoStream(ms, transform, CryptoStreamMode.Write);

            string MyDecryptedString = string.Empty;

            try
            {
                Byte[] cipherBuffer = Convert.FromBase64String(cipherText);

                cryptoStream.Write(cipherBuffer, 0, cipherBuffer.Length);
                cryptoStream.FlushFinalBlock();
                Byte[] decryptedBuffer = ms.ToArray();

                // The bytes are read back as ASCII, matching the encoding EncryptString used for
                // its input.
                MyDecryptedString = Encoding.ASCII.GetString(decryptedBuffer, 0, decryptedBuffer.Length);

            }
            finally
            {
                ms.Close();
                cryptoStream.Close();
            }

            return MyDecryptedString;
        }
    }
}
