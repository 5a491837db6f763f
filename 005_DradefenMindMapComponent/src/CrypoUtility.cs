/*
 * Encrypts and decrypts strings with AES under one static key and IV, carrying the ciphertext as
 * Base64 text. EncryptForHttpPost replaces null or empty input with a resource string and then
 * calls EncryptRijndaelManaged. DecryptRijndaelManaged reverses this by Base64-decoding and
 * reading the decrypted bytes back as text. Both directions read the same two fields, so text only
 * decrypts with the key and IV it was encrypted with.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Windows;

namespace Dradefen.MindMap.Component {
    public class CrypoUtility {
        #region Rijndael AES

        // Placeholder key material (24-byte key, 16-byte IV).
        static private byte[] AESLegalKey = new byte[24];
        static private byte[] AESLegalIV = new byte[16];

        static public string EncryptForHttpPost(string value) {
            if (String.IsNullOrEmpty(value)) {
                // Null or empty input is swapped for the
                // MyResources.Language.ADD_QUOTE_FORESKIN755 text before encryption.
                return EncryptRijndaelManaged(MyResources.Language.ADD_QUOTE_FORESKIN755);
            }

            return EncryptRijndaelManaged(value);
        }
        static public string EncryptRijndaelManaged(string value) {
            // Empty input maps to empty output, matching the shortcut in DecryptRijndaelManaged,
            // so an empty string round-trips unchanged.
            if (value == String.Empty) {
                return String.Empty;
            }
            // Create a new instance of the AesMAnaged
            // class.  This generates a new key and initialization 
            // vector (IV).
            AesManaged aesAlg = new AesManaged();

            MemoryStream msEncrypt = new MemoryStream();
            CryptoStream csEncrypt = new CryptoStream(msEncrypt, aesAlg.CreateEncryptor(AESLegalKey, AESLegalIV), CryptoStreamMode.Write);

            // Create the streams used for encryption.
            // Write all data to the stream.
            StreamWriter swEncrypt = new StreamWriter(csEncrypt);
            swEncrypt.Write(value);
            // Flush pushes the writer's buffered characters into the CryptoStream, and
            // FlushFinalBlock then pads and writes the last block; without it the final block
            // would be missing from msEncrypt.
            swEncrypt.Flush();
            csEncrypt.FlushFinalBlock();

            msEncrypt.Flush();

            // GetBuffer returns the whole backing array, which can be longer than the data, so
            // only Length bytes are encoded.
            return System.Convert.ToBase64String(msEncrypt.GetBuffer(), 0, (int)msEncrypt.Length);
        }
        static public string DecryptRijndaelManaged(string value) {
            if (value == String.Empty) {
                return String.Empty;
            }
            using (AesManaged aesAlg = new AesManaged())
            using (MemoryStream msEncrypt = new MemoryStream(System.Convert.FromBase64String(value)))
            using (CryptoStream csEncrypt = new CryptoStream(msEncrypt, aesAlg.CreateDecryptor(AESLegalKey, AESLegalIV), CryptoStreamMode.Read))
            using (StreamReader srEncrypt = new StreamReader(csEncrypt)) {
                return srEncrypt.ReadToEnd();
            }
        }
        #endregion
    }
}
