/*
 * RSA helpers in two styles. The *Reference methods take XML keys, from the fields or an argument,
 * and use PKCS#1 v1.5 padding with UTF-8 plaintext and Base64 ciphertext. RSAEncrypt instead
 * builds a public key from a hex modulus and returns lowercase hex; this is the form the sign-in
 * code sends. FromHex and ToHexString convert between hex text and bytes. Each call makes its own
 * provider and shares nothing but the two key fields.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace ZALRIZA.WebGIS.ArcGISServer
{
    public class Encryption
    {
        /// <summary>
        /// RSA 公钥格式
        /// </summary>
        private static string PublicKey="<RSAKeyValue><Modulus>5m9m14XH3oqLJ8bNGw9e4rGpXpcktv9MSkHSVFVMjHbfv+SJ5v0ubqQxa5YjLN4vc49z7SVju8s0X4gZ6AzZTn06jzWOgyPRV54Q4I0DCYadWW4Ze3e+BOtwgVU1Og3qHKn8vygoj40J6U85Z/PTJu3hN1m75Zr195ju7g9v4Hk=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";
        /// <summary>
        /// RSA 私钥格式
        /// </summary>
        private static string PrivateKey = "<RSAKeyValue>PRIVATE_KEY_PLACEHOLDER</RSAKeyValue>";


        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        public  static string RSAEncryptReference(string content)
        {
            RSACryptoServiceProvider rsaProvider = new RSACryptoServiceProvider();
            rsaProvider.FromXmlString(PublicKey); //加载公钥
            // Passing false selects PKCS#1 v1.5 padding. Plaintext may be at most the key size in
            // bytes minus 11, and longer content throws CryptographicException.
            byte[] resultBytes = rsaProvider.Encrypt(Encoding.UTF8.GetBytes(content), false);//对明文进行加密
            return Convert.ToBase64String(resultBytes);
        }

        public static string RSAEncryptReference(string  publickey,string content)
        {
            RSACryptoServiceProvider rsaProvider = new RSACryptoServiceProvider();
            rsaProvider.FromXmlString(publickey); //加载公钥
            byte[] resultBytes = rsaProvider.Encrypt(Encoding.UTF8.GetBytes(content), false);//对明文进行加密
            return Convert.ToBase64String(resultBytes);
        }
        /// <summary>
        /// 解密
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        public static string RSADecryptReference(string content)
        {
            RSACryptoServiceProvider rsaProvider = new RSACryptoServiceProvider();
            rsaProvider.FromXmlString(PrivateKey);//加载私钥

            // Non-Base64 content throws FormatException, and a wrong key throws
            // CryptographicException. Neither is caught here.
            byte[] resultBytes = rsaProvider.Decrypt(Convert.FromBase64String(content),false);
            return Encoding.UTF8.GetString(resultBytes);
        }


        public static string RSADecryptReference(string privatekey, string content)
        {
            RSACryptoServiceProvider rsaProvider = new RSACryptoServiceProvider();
            rsaProvider.FromXmlString(privatekey);//加载私钥

            byte[] resultBytes = rsaProvider.Decrypt(Convert.FromBase64String(content), false);
            return Encoding.UTF8.GetString(resultBytes);
        }
        
        /// <summary>
        /// 转为16进制字符串
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public static string ToHexString(byte[] bytes)
        {
            string hexString = string.Empty;
            // A null array yields an empty string, the same result as an empty array.
            if (bytes != null)
            {
                StringBuilder strB = new StringBuilder();

                for (int i = 0; i < bytes.Length; i++)
                {
                    // "x2" writes two lowercase digits per byte, so byte 10 becomes "0a". The
                    // output is always twice the input length.
                    strB.Append(bytes[i].ToString("x2"));
                }
                hexString = strB.ToString();
            }
            return hexString;
        }

        /// <summary>
        /// RSA加密
        /// </summary>
        /// <param name="cryptionExponent"></param>
        /// <param name="modulus"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        public static string RSAEncrypt(string cryptionExponent, string modulus, string content)
        {
                RSAParameters parameter;
                RSACryptoServiceProvider rsa;
                byte[] encryData;
                try
                {
                    parameter = new RSAParameters();
                    // The exponent is fixed at big-endian bytes 1,0,1, which is 65537.
                    parameter.Exponent = new byte[3] { 1, 0, 1 };
                    parameter.Modulus = FromHex(modulus);

                    rsa = new RSACryptoServiceProvider();
                    rsa.ImportParameters(parameter);

                    // The modulus length sets the key size: 128 hex digits give a 64-byte key,
                    // which takes at most 53 bytes of UTF-8 content. Longer content throws and
                    // returns "".
                    encryData = rsa.Encrypt(Encoding.UTF8.GetBytes(content), false);
                    return ToHexString(encryData);
                }
                catch (CryptographicException)
                {
                    // Only CryptographicException is caught. Errors from FromHex on a bad modulus
                    // reach the caller.
                    return "";
                }
                
        }

        /// <summary>
        /// 16进制转为byte数组
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        private static byte[] FromHex(string hex)
        {
            var result = new System.Collections.Generic.List<byte>();
            // The loop reads two digits per byte and keeps leading zeros, so "00ff" gives [0,255].
            // An odd length, such as "a3c", fails on the last Substring. A non-hex digit makes
            // Convert.ToByte throw FormatException.
            for (var i = 0; i < hex.Length; i += 2)
                result.Add(Convert.ToByte(hex.Substring(i, 2), 16));
            return result.ToArray();

        }

        public static string RSADecrypt(string privatekey,string content)
        {
            try
            {
                RSACryptoServiceProvider oRSA = new RSACryptoServiceProvider();
                oRSA.FromXmlString(privatekey);//加载私钥

                byte[] resultBytes = oRSA.Decrypt(Convert.FromBase64String(content), false);
                return Encoding.UTF8.GetString(resultBytes);
            }
            catch (CryptographicException)
            {
                // Unlike RSADecryptReference, this returns "" on a crypto failure. A bad Base64
                // string still throws.
                return "";
            }
        }
    }
}
