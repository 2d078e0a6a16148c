/*
 * Checks the RSA helpers of Encryption. Ciphertext made from an XML public key opens with both
 * decrypt methods, and ciphertext from the built-in key decrypts to "" under another key.
 * Hex-modulus encryption gives hex that the matching key opens with PKCS#1 padding.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using Xunit;

namespace ZALRIZA.WebGIS.ArcGISServer.Tests
{
    public class EncryptionTests
    {
        private const string Text = "user name 用户";

        [Fact]
        public void XmlKeysRoundTripAndRejectForeignCiphertext()
        {
            using (var rsa = new RSACryptoServiceProvider(1024))
            {
                string publicKey = rsa.ToXmlString(false);
                string privateKey = rsa.ToXmlString(true);

                string cipher = Encryption.RSAEncryptReference(publicKey, Text);
                Assert.Equal(Text, Encryption.RSADecryptReference(privateKey, cipher));
                Assert.Equal(Text, Encryption.RSADecrypt(privateKey, cipher));

                string builtIn = Encryption.RSAEncryptReference(Text);
                // 128 bytes of ciphertext means a 1024-bit built-in key; the unrelated private key
                // yields "" instead of throwing.
                Assert.Equal(128, Convert.FromBase64String(builtIn).Length);
                Assert.Equal("", Encryption.RSADecrypt(privateKey, builtIn));
            }
        }

        [Fact]
        public void HexModulusEncryptsForThePrivateKeyAndRefusesTooLongContent()
        {
            using (var rsa = RSA.Create(512))
            {
                string modulus = Encryption.ToHexString(rsa.ExportParameters(false).Modulus);

                string cipher = Encryption.RSAEncrypt("10001", modulus, Text);
                byte[] plain = rsa.Decrypt(Convert.FromHexString(cipher), RSAEncryptionPadding.Pkcs1);
                Assert.Equal(Text, Encoding.UTF8.GetString(plain));

                // A 512-bit key spans 64 bytes and PKCS#1 padding leaves at most 53 for content,
                // so 54 ASCII bytes get "", while Text is only 16 UTF-8 bytes.
                Assert.Equal("", Encryption.RSAEncrypt("10001", modulus, new string('x', 54)));
            }
        }
    }
}
