/*
 * Pairs a name with a value, both kept as text.
 */
namespace ObnoTo.WebUI.QMEChart.Data
{
    public class QMECGaugeData
    {
        public string Value { get; set; }
        public string Name { get; set; }
    }
}
