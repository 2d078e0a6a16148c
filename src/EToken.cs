namespace ZALRIZA.WebGIS.ArcGISServer
{
    /// <summary>
    /// Token defaults to an empty string rather than null. Expires defaults to 0.
    /// </summary>
    public  class EToken
    {
        /// <summary>
        /// 有效token
        /// </summary>
        private string _token = "";

        /// <summary>
        /// 有效token
        /// </summary>
        public string Token
        {
            get { return _token; }
            set { _token = value; }
        }
        
        /// <summary>
        /// 有效期
        /// </summary>
        private long _expires;
 
        /// <summary>
        /// 有效期
        /// </summary>
        public long Expires
        {
            get { return _expires; }
            set { _expires = value; }
        }
    }
}
