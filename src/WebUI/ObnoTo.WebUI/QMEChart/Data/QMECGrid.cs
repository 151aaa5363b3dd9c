/*
 * Four nullable ints, where null means unset.
 */
namespace ObnoTo.WebUI.QMEChart.Data
{
    /// <summary>
    /// echart grid 配置
    /// </summary>
    public class QMECGrid
    {
        /// <summary>
        /// Null differs from zero, which is a real setting.
        /// </summary>
        public int? X { get; set; }
        public int? Y { get; set; }
        public int? Height { get; set; }
        public int? Width { get; set; }
    }
}
