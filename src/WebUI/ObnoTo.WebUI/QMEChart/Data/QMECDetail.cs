namespace ObnoTo.WebUI.QMEChart.Data
{
    /// <summary>
    /// Formatter text for a series detail; QMECSerie.Detail holds this type.
    /// </summary>
    public class QMECDetail
    {

        /// <summary>
        /// 动态改变刻度值 Formatter 属性可以用来格式化坐标轴刻度显示的文本
        /// </summary>
        public string Formatter { get; set; }
    }
}
