/*
 * Checks that files and texts come back from Encryption unchanged: a text file through EncryptFile
 * and DecryptLic, a PNG through EncryptFile and DecryptImage, a module font through
 * DecryptFontCollection, and the repeatability of EncryptText.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace N_Vision.Tests
{
    public class EncryptionTests
    {
        readonly Encryption eC = new Encryption();

        [Fact]
        public void FileRoundTripsThroughEncryptFileAndDecryptLic()
        {
            string plain = Path.GetTempFileName(), secret = Path.GetTempFileName();
            File.WriteAllText(plain, "Some User\r\nKEY\r\nMACHINE\r\n");
            eC.EncryptFile(plain, secret);
            // The cipher file read as text must not contain the plain name.
            Assert.DoesNotContain("Some User", File.ReadAllText(secret));
            Assert.Equal("Some User\r\nKEY\r\nMACHINE\r\n", eC.DecryptLic(secret));
        }

        [Fact]
        public void EncryptTextIsStablePerNameAndDiffersBetweenNames()
        {
            // A fixed key and IV give identical output from separate instances.
            Assert.Equal(eC.EncryptText("Alice"), new Encryption().EncryptText("Alice"));
            // The first 12 Base64 characters cover the first 9 bytes of the first cipher block,
            // and changing one letter changes that whole block.
            Assert.NotEqual(eC.EncryptText("Alice").Substring(0, 12), eC.EncryptText("alice").Substring(0, 12));
            // One character is padded to a full 16-byte block, which is 24 Base64 characters.
            Assert.True(eC.EncryptText("A").Length >= 12);
        }

        [Fact]
        public void ImageAndFontComeBackThroughTheirDecryptMethods()
        {
            string plain = Path.GetTempFileName(), secret = Path.GetTempFileName();
            using (Bitmap b = new Bitmap(3, 2))
            {
                b.SetPixel(2, 1, Color.Red);
                // PNG is lossless, so the red pixel can be compared exactly.
                b.Save(plain, ImageFormat.Png);
            }
            eC.EncryptFile(plain, secret);
            using (Bitmap back = (Bitmap)eC.DecryptImage(secret))
            {
                Assert.Equal(new Size(3, 2), back.Size);
                Assert.Equal(Color.Red.ToArgb(), back.GetPixel(2, 1).ToArgb());
            }
            // The font is read from Modules/Default under the startup path, so that encrypted file
            // has to be present next to the test binaries.
            using (PrivateFontCollection pF = eC.DecryptFontCollection(Path.Combine(Application.StartupPath, "Modules", "Default", "1f.nvt")))
            {
                Assert.StartsWith("DejaVu", pF.Families[0].Name);
            }
        }
    }
}
