/*
 * Pie slice entry that pairs a name with a value kept as a string.
 */
namespace ObnoTo.WebUI.QMEChart.Data
{
    public class QMECPieData
    {
        public string Value { get; set; }

        public string Name { get; set; }
    }
}
