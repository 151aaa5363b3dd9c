namespace ObnoTo.WebUI.QMEChart.Data
{
    /// <summary>
    /// 序列 线条 标记样式常规
    /// </summary>
    public class QMECItemStyle
    {
        /// <summary>
        /// Style for the normal state, paired with Emphasis for highlight.
        /// </summary>
        public QMECNormal Normal { get; set; }
        /// <summary>
        /// 高亮状态的扇区和标签样式
        /// </summary>
        public QMECEmphasis Emphasis { get; set; }
    }
}
