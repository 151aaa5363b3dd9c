/*
 * Wraps a single label object for the highlighted state.
 */
namespace ObnoTo.WebUI.QMEChart.Data
{
    /// <summary>
    /// 高亮状态的扇区和标签样式
    /// </summary>
    public class QMECEmphasis
    {
        public QMECLabel Label { get; set; }
    }
}
