/*
 * Holds one lowercase show flag, which is false by default.
 */
namespace ObnoTo.WebUI.QMEChart.Data
{
    public class QMECSplitLine
    {

        /// <summary>
        /// 是否显示
        /// </summary>
        public bool show { get; set; }
    }
}
