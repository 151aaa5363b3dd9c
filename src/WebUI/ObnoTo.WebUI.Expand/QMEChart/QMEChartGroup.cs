/*
 * Empty class with no members, so it holds no settings.
 */
namespace ObnoTo.WebUI.Expand.QMEChart
{
    public class QMEChartGroup
    {
    }
}
