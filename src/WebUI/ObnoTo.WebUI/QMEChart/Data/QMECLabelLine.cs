/*
 * Holds one flag, Show, which is false unless set.
 */
namespace ObnoTo.WebUI.QMEChart.Data
{
    public class QMECLabelLine
    {

        public bool Show { get; set; }

    }
}
