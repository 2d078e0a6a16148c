/*
 * A GeoRESTSvs for a feature layer to be drawn. It adds a symbol image, a fill colour, a label
 * field and a popup InfoTemplate. LayerName and LayerCnName hold no data of their own; they read
 * and write the base SvsName and SvsNameCN. Its constructor runs the base URL constructor, which
 * fetches a token through MapSvsAuthen.GetIdToken. Building one therefore needs the GISService
 * connection string and a reachable sign-in service.
 */
namespace ZALRIZA.WebGIS.ArcGISServer
{
    public class FeatureLayerSvs : GeoRESTSvs
    {
        /// <summary>
        /// 符号图片地址
        /// </summary>
        private string _SymbolPicSrc;

        /// <summary>
        /// 简单表面符号颜色（弱保护区、自来水厂保护区、水源区均用白色表示，水质好3、中3、差3，用橙色显示）
        /// </summary>
        private string _SimpleFillSymbolColor;

        /// <summary>
        /// 标签字段名称
        /// </summary>
        private string _LabelField;

        /// <summary>
        /// 信息模板
        /// </summary>
        private InfoTemplate _oInfoTemplate;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="url">服务请求地址</param>
        public FeatureLayerSvs(string url) : base(url) { ServiceUri = url; }

        /// <summary>
        /// 符号图片地址
        /// </summary>
        public string SymbolPicSrc
        {
            get { return _SymbolPicSrc; }
            set { _SymbolPicSrc = value; }
        }

        /// <summary>
        /// 简单表面符号颜色（弱保护区、自来水厂保护区、水源区均用白色表示，水质好3、中3、差3，用橙色显示）
        /// </summary>
        public string SimpleFillSymbolColor
        {
            get { return _SimpleFillSymbolColor; }
            set { _SimpleFillSymbolColor = value; }
        }

        /// <summary>
        /// 标签字段名称
        /// </summary>
        public string LabelField
        {
            get { return _LabelField; }
            set { _LabelField = value; }
        }

        /// <summary>
        /// 信息模板
        /// </summary>
        public InfoTemplate InfoTemplate
        {
            get { return _oInfoTemplate; }
            set { _oInfoTemplate = value; }
        }

        /// <summary>
        /// 专题图层名称
        /// </summary>
        public string LayerName
        {
            // Setting LayerName changes SvsName, and SvsName changes LayerName.
            get { return SvsName; }
            set { SvsName = value; }
        }

        /// <summary>
        /// 专题图层中文名称
        /// </summary>
        public string LayerCnName
        {
            get { return SvsNameCN; }
            set { SvsNameCN = value; }
        }
    }
}
