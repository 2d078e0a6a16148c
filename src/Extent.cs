namespace ZALRIZA.WebGIS.ArcGISServer
{
    /// <summary>
    /// Holds the lower-left and upper-right corners. Nothing checks that the left-down values are
    /// smaller than the right-up values.
    /// </summary>
    public class Extent
    {
        /// <summary>
        /// 左下 X坐标
        /// </summary>
        private double _LeftDown_X;
        
        /// <summary>
        /// 左下 Y坐标
        /// </summary>
        private double _LeftDown_Y;
        
        /// <summary>
        /// 右上 X坐标
        /// </summary>
        private double _RightUp_X;
        
        /// <summary>
        /// 右上 Y坐标
        /// </summary>
        private double _RightUp_Y;
        
        /// <summary>
        /// 空间参照系
        /// </summary>
        private string _SpatialReference;

        /// <summary>
        /// 左下 X坐标
        /// </summary>
        public double LeftDown_X
        {
            get { return _LeftDown_X; }
            set { _LeftDown_X = value; }
        }
        
        /// <summary>
        /// 左下 Y坐标
        /// </summary>
        public double LeftDown_Y
        {
            get { return _LeftDown_Y; }
            set { _LeftDown_Y = value; }
        }
        
        /// <summary>
        /// 右上 X坐标
        /// </summary>
        public double RightUp_X
        {
            get { return _RightUp_X; }
            set { _RightUp_X = value; }
        }
        
        /// <summary>
        /// 右上 Y坐标
        /// </summary>
        public double RightUp_Y
        {
            get { return _RightUp_Y; }
            set { _RightUp_Y = value; }
        }
        
        /// <summary>
        /// 空间参照系
        /// </summary>
        public string SpatialReference
        {
            get { return _SpatialReference; }
            set { _SpatialReference = value; }
        }

        /// <summary>
        /// 获取Extent字符串
        /// </summary>
        /// <returns></returns>
        public string GetExtentStr()
        {
            return "[" + _LeftDown_X.ToString() + "," + _LeftDown_Y + "," + _RightUp_X + "," + _RightUp_Y + "]";

        }
    }
}
