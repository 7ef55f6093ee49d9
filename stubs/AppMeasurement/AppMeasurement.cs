// Stand-in for the web analytics AppMeasurement class that MainWnd.TrackDownload fills in and
// calls: it keeps the values set on it and sends nothing anywhere.
namespace com.omniture
{
    public class AppMeasurement
    {
        public string account { get; set; }
        public string charSet { get; set; }
        public string currencyCode { get; set; }
        public bool debugTracking { get; set; }
        public string eVar11 { get; set; }
        public string eVar12 { get; set; }
        public string eVar13 { get; set; }
        public string eVar20 { get; set; }
        public string events { get; set; }
        public string linkTrackEvents { get; set; }
        public string linkTrackVars { get; set; }
        public string pageName { get; set; }
        public string pageURL { get; set; }
        public string trackingServer { get; set; }
        public string visitorNamespace { get; set; }

        /// <summary>Would report the page view to the tracking server; this stand-in reports nothing.</summary>
        public void track()
        {
        }
    }
}
