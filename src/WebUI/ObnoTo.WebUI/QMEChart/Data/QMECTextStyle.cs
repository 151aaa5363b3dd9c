namespace ObnoTo.WebUI.QMEChart.Data
{
    /// <summary>
    /// 样式文本
    /// </summary>
    public class QMECTextStyle
    {

        /// <summary>
        ///  按照什么对齐
        /// </summary>
        public string align { get; set; }
        /// <summary>
        /// 字体大小  90px
        /// </summary>
        public string fontSize { get; set; }
        /// <summary>
        /// 字体加粗
        /// </summary>
        public string fontWeight { get; set; }
    }
}
