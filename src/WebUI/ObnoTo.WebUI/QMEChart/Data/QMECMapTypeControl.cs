/*
 * Holds one bool, China, which is false unless set.
 */
namespace ObnoTo.WebUI.QMEChart.Data
{
    public class QMECMapTypeControl
    {
        public bool China { get; set; }

    }
}
