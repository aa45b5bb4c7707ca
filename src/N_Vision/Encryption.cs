using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace N_Vision
{
    /// <summary>
    /// Reads and writes the program's encrypted files (license, Mix and module images, module
    /// fonts) and derives the license text of a user name. All files share one format: the AES
    /// (CBC, PKCS7) cipher text of the plain file, with the key material below.
    /// </summary>
    class Encryption
    {
        private static readonly byte[] key = Encoding.ASCII.GetBytes("N-Vision.Module.Layer.Key.2009.!");
        private static readonly byte[] iv = Encoding.ASCII.GetBytes("N-Vision.IV.0001");
        private static readonly Dictionary<string, byte[]> fontMemory = new Dictionary<string, byte[]>();

        #region Perform

        /// <summary>
        /// encrypts a text, giving the same Base64 text for the same input
        /// </summary>
        /// <param name="text">text to encrypt</param>
        /// <returns>Base64 of the cipher text</returns>
        public string EncryptText(string text)
        {
            return Convert.ToBase64String(transform(Encoding.UTF8.GetBytes(text), true));
        }

        /// <summary>
        /// encrypts a whole file into another
        /// </summary>
        /// <param name="inputFile">plain file</param>
        /// <param name="outputFile">encrypted file to write</param>
        public void EncryptFile(string inputFile, string outputFile)
        {
            File.WriteAllBytes(outputFile, transform(File.ReadAllBytes(inputFile), true));
        }

        /// <summary>
        /// decrypts a license file written by EncryptFile
        /// </summary>
        /// <param name="file">encrypted file</param>
        /// <returns>plain text of the file</returns>
        public string DecryptLic(string file)
        {
            return Encoding.UTF8.GetString(decryptFile(file));
        }

        /// <summary>
        /// decrypts an image file written by EncryptFile
        /// </summary>
        /// <param name="file">encrypted image file</param>
        /// <returns>image, independent of any stream</returns>
        public Image DecryptImage(string file)
        {
            using (MemoryStream ms = new MemoryStream(decryptFile(file)))
            using (Image img = Image.FromStream(ms))
            {
                return new Bitmap(img);
            }
        }

        /// <summary>
        /// decrypts a font file written by EncryptFile into a font collection
        /// </summary>
        /// <param name="file">encrypted TrueType font file</param>
        /// <returns>collection holding the font</returns>
        public PrivateFontCollection DecryptFontCollection(string file)
        {
            string fontKey = Path.GetFullPath(file);
            byte[] fontData;
            lock (fontMemory)
            {
                //GDI+ reads the font from this memory for as long as a collection uses it,
                //so each font file is decrypted once and kept pinned for all its collections
                if (!fontMemory.TryGetValue(fontKey, out fontData))
                {
                    fontData = decryptFile(file);
                    GCHandle.Alloc(fontData, GCHandleType.Pinned);
                    fontMemory.Add(fontKey, fontData);
                }
            }
            PrivateFontCollection pF = new PrivateFontCollection();
            pF.AddMemoryFont(Marshal.UnsafeAddrOfPinnedArrayElement(fontData, 0), fontData.Length);
            return pF;
        }
        #endregion

        private byte[] decryptFile(string file)
        {
            return transform(File.ReadAllBytes(file), false);
        }

        private byte[] transform(byte[] data, bool encrypt)
        {
            using (Aes aes = Aes.Create())
            using (ICryptoTransform cT = encrypt ? aes.CreateEncryptor(key, iv) : aes.CreateDecryptor(key, iv))
            {
                return cT.TransformFinalBlock(data, 0, data.Length);
            }
        }
    }
}
