/*
 * Holds a single Show flag, false until the caller sets it.
 */
namespace ObnoTo.WebUI.QMEChart.Data
{
    public class QMECMark
    {


        public bool Show { get; set; }

    }
}
