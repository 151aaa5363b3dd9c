/*
 * Tooltip setting whose constructor presets Trigger to "axis"; the formatter and axis pointer stay
 * null until assigned.
 */
namespace ObnoTo.WebUI.QMEChart.Data
{
    public class QMECTooltip
    {
        public QMECTooltip() {
            this.Trigger = "axis";
        }

        /// <summary>
        /// 触发类型
        /// </summary>
        public string Trigger { get; set; }

        /// <summary>
        /// 图表悬浮文字
        /// </summary>
        public string Formatter { get; set; }

        /// <summary>
        /// An int, so it is zero unless set.
        /// </summary>
        public int ShowDelay { get; set; }
        public QMECAxisPointer AxisPointer { get; set; }
    }
}
