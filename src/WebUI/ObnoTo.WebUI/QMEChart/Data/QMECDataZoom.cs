/*
 * Data zoom setting carrying one flag, Show, which defaults to false.
 */
namespace ObnoTo.WebUI.QMEChart.Data
{
    public class QMECDataZoom
    {
        public bool Show { get; set; }
    }
}
