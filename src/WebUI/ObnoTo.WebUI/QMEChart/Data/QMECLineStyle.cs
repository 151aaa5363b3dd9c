namespace ObnoTo.WebUI.QMEChart.Data
{
    /// <summary>
    /// Width is an int, so an unset line style has width 0.
    /// </summary>
    public class QMECLineStyle
    {

        /// <summary>
        /// 类型 ： solid / dotted / dashed
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// 线宽
        /// </summary>
        public int Width { get; set; }
    }
}
