using Newtonsoft.Json;

namespace ZALRIZA.WebGIS.ArcGISServer
{
    /// <summary>
    /// Base for service descriptors. It joins the service URL with the access token.
    /// </summary>
    public class GeoRESTSvs
    {
        /// <summary>
        /// Service URL
        /// </summary>
        private string _ServiceUri;

        /// <summary>
        /// Service 名称
        /// </summary>
        private string _SvsName;

        /// <summary>
        /// 服务中文名称
        /// </summary>
        private string _SvsCnName;

        private EToken _Token;


        /// <summary>
        /// Every construction makes a fresh sign-in request. If GetIdToken returns an empty string,
        /// deserialising gives null and _Token stays null.
        /// </summary>
        public GeoRESTSvs(string SvsUrl)
        {
            //初始化Service URL
            _ServiceUri = SvsUrl;

            _Token = JsonConvert.DeserializeObject<EToken>(MapSvsAuthen.GetIdToken());
        }

        /// <summary>
        /// Leaves Token null; ServiceAuth then gives an empty token.
        /// </summary>
        public GeoRESTSvs()
        { }

        /// <summary>
        /// Service URL
        /// </summary>
        public string ServiceUri
        {
            get { return _ServiceUri; }
            set { _ServiceUri = value; }
        }

        /// <summary>
        /// Service 名称
        /// </summary>
        public string SvsName
        {
            get { return _SvsName; }
            set { _SvsName = value; }
        }

        /// <summary>
        /// Service 中文名称
        /// </summary>
        public string SvsNameCN
        {
            get { return _SvsCnName; }
            set { _SvsCnName = value; }
        }

        /// <summary>
        /// 访问令牌
        /// </summary>
        public EToken Token
        {
            get { return _Token; }
            set { _Token = value; }
        }

        /// <summary>
        /// 获取服务访问地址
        /// </summary>
        public string ServiceAuth
        {
            get { return _ServiceUri + "?token=" + _Token?.Token; }
        }
    }
}
