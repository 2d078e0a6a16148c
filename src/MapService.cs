/*
 * A GeoRESTSvs for a map service. LayerName and LayerCnName act as aliases of the base SvsName and
 * SvsNameCN. Like the base constructor, its constructor fetches a token through
 * MapSvsAuthen.GetIdToken.
 */
namespace ZALRIZA.WebGIS.ArcGISServer
{
    public class MapService : GeoRESTSvs
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="url">服务请求地址</param>
        public MapService(string url) : base(url) { ServiceUri = url; }

        /// <summary>
        /// 图层名称
        /// </summary>
        public string LayerName
        {
            get { return SvsName; }
            set { SvsName = value; }
        }

        /// <summary>
        /// 图层中文名称
        /// </summary>
        public string LayerCnName
        {
            get { return SvsNameCN; }
            set { SvsNameCN = value; }
        }
    }
}
