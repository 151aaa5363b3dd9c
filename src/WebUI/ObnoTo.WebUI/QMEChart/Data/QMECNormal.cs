/*
 * Groups area, line, label and label line styles, and none are created here.
 */
namespace ObnoTo.WebUI.QMEChart.Data
{
    public class QMECNormal
    {
        /// <summary>
        /// 对象 
        /// </summary>
        public QMECAreaStyle AreaStyle { get; set; }
        /// <summary>
        /// Uses the same line style type as the axis pointer.
        /// </summary>
        public QMECLineStyle LineStyle { get; set; }
        /// <summary>
        /// 对象
        /// </summary>
        public QMECLabel Label { get; set; }
        public QMECLabelLine LabelLine { get; set; }
    }
}
