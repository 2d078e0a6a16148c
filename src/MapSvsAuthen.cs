/*
 * Reads the "GISService" connection string: ProviderName is the sign-in URL, and ConnectionString
 * holds the credentials. It passes the plain user name and password to
 * Authentication.GetAuthenToken, which encrypts them itself. It returns the response text, which
 * GeoRESTSvs deserializes into an EToken. Any exception is wrapped in ApplicationException with
 * the original as inner exception.
 */
using System;
using System.Configuration;

namespace ZALRIZA.WebGIS.ArcGISServer
{
    public class MapSvsAuthen
    {
        /// <summary>
        /// 获取access_token
        /// </summary>
        /// <returns></returns>
        public static string GetIdToken()
        {
            try
            {
                //执行对服务请求
                string ProviderName = ConfigurationManager.ConnectionStrings["GISService"].ProviderName;
                string ConStr = ConfigurationManager.ConnectionStrings["GISService"].ConnectionString;

                var exponent = "10001";

                var modulus = "a3c39c51c150e07111aab5aae3925f58fe1d96da958c7532139a42be494544df32f2f84b9fe37fe64273123ec58eef244f56cb6866b25815030de0787bdae73f";

                // Expects "name=value&name=value", e.g. "u=abc&p=xyz" splits to
                // ["u","abc","p","xyz"]. The password, last, may hold & or =; a user name that
                // holds either shifts these positions.
                string[] arrString= ConStr.Split(new[] { '&', '=' }, 4);

                // A string with fewer than four parts, such as "u=abc", makes arrString[3] throw
                // IndexOutOfRangeException.
                string UserName = arrString[1];
                string Password = arrString[3];

                var user = Encryption.RSAEncrypt(exponent, modulus, UserName);

                var pwd = Encryption.RSAEncrypt(exponent, modulus, Password);

                // An empty string from a failed sign-in comes back as is; it is not raised as an
                // error.
                return Authentication.GetAuthenToken(UserName, Password, ProviderName);
            }
            catch (Exception ex)
            {
                throw new ApplicationException("Sign-in with the GISService connection string failed: " + ex.Message, ex);
            }
        }

    }
}
