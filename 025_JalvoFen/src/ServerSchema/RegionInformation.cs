namespace JalvoFen.ServerSchema
{
    /// <summary>
    /// Endpoints and identifiers for one server region.
    /// </summary>
    public class RegionInformation
    {
        public string Name { get; set; }

        public string Id { get; set; }

        //id specifically for the connect region window
        public string ConnectionId { get; set; }

        //api url
        public string ServerBaseUrl { get; set; }

        //map webui url
        public string MapsWebsiteUrl { get; set; }

        //news webui url
        public string NewsSiteUrl { get; set; }

        //dashboard webui url
        public string DashboardSiteUrl { get; set; }

        /// <summary>
        /// A second dashboard address, kept beside DashboardSiteUrl.
        /// </summary>
        public string DashboardNewSiteUrl { get; set; }

        public string GraphicChartWebsiteUrl { get; set; }
        //Non mobile api url
        public string ServerBaseOnlineUrl { get; set; }
    }
}
