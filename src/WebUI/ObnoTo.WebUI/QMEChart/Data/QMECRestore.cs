/*
 * Holds one Show flag, false unless a caller sets it.
 */
namespace ObnoTo.WebUI.QMEChart.Data
{
    public class QMECRestore
    {


        public bool Show { get; set; }

    }
}
