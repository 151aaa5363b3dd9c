namespace ObnoTo.WebUI.QMEChart.Data
{
    /// <summary>
    /// 坐标轴刻度标签
    /// </summary>
    public class QMECAxisLabel
    {

        /// <summary>
        /// Margin is a string, so its text is not checked as a number.
        /// </summary>
        public string margin { get; set; }

        /// <summary>
        /// interval and rotate below are plain ints, so unset ones are 0.
        /// </summary>
        public QMECTextStyle textStyle { get; set; }

        /// <summary>
        /// 动态改变刻度值 Formatter 属性可以用来格式化坐标轴刻度显示的文本
        /// </summary>
        public string Formatter { get; set; }

        /// <summary>
        /// 标签显示间隔
        /// </summary>
        public int interval { get; set; }

        /// <summary>
        /// 横轴标签相对于轴线的旋转角度
        /// </summary>
        public int rotate { get; set; }
    }
}
