/*
 * An inductor element with a DC resistance, a nullable saturation current rating and an RMS
 * current rating; InductorColumns lists the three property names in order.
 */
namespace MelviDor.PartsLibrary.Elements
{
    public class Inductor : Element
    {
        public static readonly string[] InductorColumns = new string[] {
            "InductorDCR", "InductorSATCurrentRating", "InductorRMSCurrentRating" };

        public decimal InductorDCR { get; set; }
        public decimal? InductorSATCurrentRating { get; set; }
        public decimal InductorRMSCurrentRating { get; set; }
    }
}
