namespace ZALRIZA.WebGIS.ArcGISServer
{
    /// <summary>
    /// Title and content for a feature popup. Both are null until assigned.
    /// </summary>
    public class InfoTemplate
    {
        /// <summary>
        /// 标题
        /// </summary>
        private string _Title;
        /// <summary>
        /// 模板内容
        /// </summary>
        private string _Content;

        /// <summary>
        /// 标题
        /// </summary>
        public string Title
        {
            get { return _Title; }
            set { _Title = value; }
        }

        /// <summary>
        /// 模板内容
        /// </summary>
        public string Content
        {
            get { return _Content; }
            set { _Content = value; }
        }
    }
}
