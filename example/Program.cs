/*
 * Signs in once through the configured connection and prints the raw reply. It then builds a map
 * service and a feature layer and prints each one's ServiceAuth, which is the service URL joined
 * to its token as "?token=". Last, it assembles a basemap with a two-entry gallery, both layers as
 * initial layers and an extent, and prints that extent's corner string.
 */
using System;
using System.Collections.Generic;
using ZALRIZA.WebGIS.ArcGISServer;

namespace ZALRIZA.WebGIS.Example
{
    /// <summary>
    /// Signs in through App.config's "GISService" and builds the services of a small map.
    /// </summary>
    public class Program
    {
        public static void Main()
        {
            Console.WriteLine("Sign-in reply: " + MapSvsAuthen.GetIdToken());

            var roads = new MapService("http://127.0.0.1:8399/services/roads");
            roads.LayerName = "roads";
            roads.LayerCnName = "道路";
            Console.WriteLine("Map service:   " + roads.ServiceAuth);

            var wells = new FeatureLayerSvs("http://127.0.0.1:8399/services/wells/0");
            wells.LayerName = "wells";
            wells.LayerCnName = "水井";
            wells.LabelField = "NAME";
            wells.InfoTemplate = new InfoTemplate { Title = "${NAME}", Content = "Depth: ${DEPTH} m" };
            Console.WriteLine("Feature layer: " + wells.ServiceAuth);

            var baseMap = new BaseMapSvs(new GeoRESTSvs("http://127.0.0.1:8399/services/streets"));
            baseMap.BasemapGallery = new List<GeoRESTSvs> { baseMap.BaseMap, new GeoRESTSvs("http://127.0.0.1:8399/services/imagery") };
            baseMap.InitLayers = new List<GeoRESTSvs> { roads, wells };
            baseMap.Extent = new Extent { LeftDown_X = 113.7, LeftDown_Y = 22.4, RightUp_X = 114.6, RightUp_Y = 22.9 };
            // Prints "[113.7,22.4,114.6,22.9]": lower-left X and Y, then upper-right X and Y.
            Console.WriteLine("Basemap extent: " + baseMap.Extent.GetExtentStr());
        }
    }
}
