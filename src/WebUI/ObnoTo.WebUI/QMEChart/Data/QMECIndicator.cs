/*
 * Pairs a text label with an int Max that defaults to zero.
 */
namespace ObnoTo.WebUI.QMEChart.Data
{
    public class QMECIndicator
    {
        public string Text { get; set; }
        public int Max { get; set; }
    }
}
