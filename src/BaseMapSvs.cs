using System.Collections.Generic;

namespace ZALRIZA.WebGIS.ArcGISServer
{
    /// <summary>
    /// Groups a basemap, its usable extent, a gallery and the initial layers. Each of these is null
    /// until assigned.
    /// </summary>
    public class BaseMapSvs
    {

        /// <summary>
        /// 底图
        /// </summary>
        private GeoRESTSvs _BaseMap;

        /// <summary>
        /// 可用范围 min_LeftDownX,min_LeftDownY,max_RightTopX,max_RightTopY
        /// </summary>
        private Extent _Extent;


        /// <summary>
        /// 底图库
        /// </summary>
        private List<GeoRESTSvs> _BasemapGallery;

        /// <summary>
        /// 初始化显示图层
        /// </summary>
        private List<GeoRESTSvs> _InitLayers;


        /// <summary>
        /// 构造函数
        /// </summary>
        public BaseMapSvs() { }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="bmap"></param>
        public BaseMapSvs(GeoRESTSvs bmap)
        {

            _BaseMap = bmap;
        }

        /// <summary>
        /// 底图
        /// </summary>
        public GeoRESTSvs BaseMap
        {
            get { return _BaseMap; }
            set { _BaseMap = value; }
        }

        /// <summary>
        /// 初始化图层
        /// </summary>
        public List<GeoRESTSvs> InitLayers
        {
            get { return _InitLayers; }
            set { _InitLayers = value; }
        }

        /// <summary>
        /// 可用范围
        /// </summary>
        public Extent Extent
        {
            get { return _Extent; }
            set { _Extent = value; }
        }

        /// <summary>
        /// 底图库
        /// </summary>
        /// <returns></returns>
        public List<GeoRESTSvs> BasemapGallery
        {
            get { return _BasemapGallery; }
            set { _BasemapGallery = value; }
        }

    }
}
