/*
 * Pairs a name with a value, both stored as strings.
 */
namespace ObnoTo.WebUI.QMEChart.Data
{
    public class QMECFunnelData
    {
        public string Value { get; set; }
        public string Name { get; set; }

    }
}
