/*
 * Pairs a name with an int array of values that is null until set.
 */
namespace ObnoTo.WebUI.QMEChart.Data
{
    public class QMECRadarData
    {
        public int[] Value { get; set; }
        public string Name { get; set; }
    }
}
