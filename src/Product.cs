namespace TalteLio
{
    /// <summary>
    /// The product's name, version and links, shown in titles and opened by About, Buy, Support and Help.
    /// </summary>
    public class Product
    {
        /// <summary>
        /// In this form pd_title is the caption of every message box it shows.
        /// </summary>
        public string pd_title { get; set; }
        public string pd_version { get; set; }
        public string pd_about_url { get; set; }
        public string pd_buyurl { get; set; }
        public string pd_support_url { get; set; }
        public string pd_helpurl { get; set; }
    }
}
