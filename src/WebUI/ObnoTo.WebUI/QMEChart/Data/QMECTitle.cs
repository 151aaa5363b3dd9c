namespace ObnoTo.WebUI.QMEChart.Data
{
    public class QMECTitle
    {
        public QMECTitle() {
            // Text starts empty rather than null; Subtext and X stay null until set.
            this.Text = "";
        }

        /// <summary>
        /// 标题文本
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// 子标题文本
        /// </summary>
        public string Subtext { get; set; }

        /// <summary>
        /// 标题x坐标默认值为left，可选center,right,number单位px
        /// </summary>
        public string X { get; set; }

    }
}
