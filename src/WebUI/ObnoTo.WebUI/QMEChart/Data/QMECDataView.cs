/*
 * Data view setting with two flags, visibility and read-only, both false by default.
 */
namespace ObnoTo.WebUI.QMEChart.Data
{
    public class QMECDataView
    {
        public bool Show { get; set; }
        public bool ReadOnly { get; set; }
    }
}
