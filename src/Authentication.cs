/*
 * Signs in to a token service and returns the raw response text. GetAuthenToken RSA-encrypts the
 * user name and password with a fixed hex modulus through Encryption.RSAEncrypt. It builds a
 * form-encoded body from those hex values and fixed fields, then posts it through _ExeRequest to
 * the Provider URL. _ExeRequest writes the UTF-8 body, requires HTTP 200 and reads the reply. Any
 * failure reaches the caller as an empty string, not an exception.
 */
using System;
using System.IO;
using System.Net;
using System.Text;

namespace ZALRIZA.WebGIS.ArcGISServer
{
    public class Authentication
    {  
        /// <summary>
        /// 执行服务请求
        /// </summary>
        /// <param name="url"></param>
        /// <param name="method"></param>
        /// <param name="para"></param>
        /// <returns></returns>
        private static string _ExeRequest(string url, string method, string para)
        {
            var b = Encoding.UTF8.GetBytes(para);

            var req = (HttpWebRequest)WebRequest.Create(url);
            req.Method = method;
            // ContentLength is the UTF-8 byte count, not the character count, so "é" counts as 2.
            // It must be set before GetRequestStream opens the body.
            req.ContentLength = b.Length;
            req.ContentType = "application/x-www-form-urlencoded";

            using (Stream reqStream = req.GetRequestStream())
            {
                reqStream.Write(b, 0, b.Length);
            }
            //发送请求并获取服务返回
            using (var response = (HttpWebResponse)req.GetResponse())
            {
                // GetResponse already throws WebException for 4xx and 5xx replies, so this check
                // rejects other replies such as 204.
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    var errMessage = string.Format("POST failed. Received HTTP {0}", response.StatusCode);
                    throw new ApplicationException(errMessage);
                }

                try
                {
                    Stream resStream = response.GetResponseStream();

                    //对服务返回的流进行读取
                    StreamReader reader = new StreamReader(resStream, Encoding.UTF8);
                    String resStr = reader.ReadToEnd();
                    reader.Close();
                    resStream.Close();

                    return resStr;
                }
                catch (Exception)
                {
                    // A read failure gives the same empty string as a failed sign-in, so callers
                    // cannot tell the two apart.
                    return "";
                }
            }
        }

        /// <summary>
        /// 用户验证
        /// </summary>
        /// <param name="UserName"></param>
        /// <param name="Password"></param>
        /// <param name="Provider"></param>
        /// <returns></returns>
        public static string GetAuthenToken(string UserName, string Password, string Provider)
        {
            try
            {
                //执行REST服务请求
                var exponent = "10001";

                var modulus="a3c39c51c150e07111aab5aae3925f58fe1d96da958c7532139a42be494544df32f2f84b9fe37fe64273123ec58eef244f56cb6866b25815030de0787bdae73f";

                var user = Encryption.RSAEncrypt(exponent, modulus, UserName);

                var pwd =  Encryption.RSAEncrypt(exponent, modulus, Password);

                // user and pwd are lowercase hex, so they need no URL escaping in the form body.
                var reqstr = "username="+user + "&f=json&password="+pwd+"&client=7ae873dd3646206c4fb7bd012c13c120935ad6c64fb832da593b6bd3ed62877fc63ebc4b8e3009a43f443c9ae0d6db4d914b49efcb907a8360f8bcc39cdf1669&referer=&ip=&expiration=8bddd7d4773cab13b5635610a69e4b566fa085e2db486f25497e285711aa0e33db9e0ed63b27cc8032ee70c31a6eec6417da273ca44ab80a11da17308345d9f0&encrypted=true";

                return _ExeRequest(Provider, "POST", reqstr);
            }
            catch (Exception)
            {
                return "";
            }
        }
    }   
}
