/*
 * Toolbox setting with a visibility flag, orientation, X and Y placement, and a nested feature
 * object; none are initialised, so Feature starts null.
 */
namespace ObnoTo.WebUI.QMEChart.Data
{
    /// <summary>
    /// 工具箱，每个图表最多仅有一个工具箱。可以通过数组内的 'type'，在内置的工具功能之间切换。
    /// </summary>
    public class QMECToolbox
    {
        public bool Show { get; set; }
        public string Orient { get; set; }
        public string X { get; set; }
        public string Y { get; set; }

        public QMECFeature Feature { get; set; }

    }
}
