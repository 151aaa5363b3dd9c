using System.Collections.Generic;

namespace ObnoTo.WebUI.QMEChart.Data
{
    public class QMECYAxis
    {

        /// <summary>
        /// Data and AxisLabel start non-null, so GetYAxisConfig can set AxisLabel.Formatter on a
        /// fresh axis without checking for null.
        /// </summary>
        public QMECYAxis() {
            this.Data = new List<string>();
            this.AxisLabel = new QMECAxisLabel();
        }

        public string Type { get; set; }

        /// <summary>
        /// 坐标轴类型，阶梯划分时有效，'logarithmic'：对数坐标轴，这时需要指定 log 的底数，默认为 10。'log'为它的简写。
        /// </summary>
        public int LogLabelBase { get; set; }

        /// <summary>
        /// 坐标轴类型，阶梯划分时有效，坐标轴分割段数，需要注意的是这个分割段数只是个预估值，最后实际显示的段数会在这个基础上根据分割后坐标轴刻度显示的易读程度作调整。
        /// 对象中的data数组为指定分割线，如果没有指定该参数或者为0，则坐标轴根据阶梯自动分割。
        /// </summary>
        public int SplitNumber { get; set; }

        /// <summary>
        /// 坐标轴名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 类型为 'category' 的 y 轴中，可以设置文本标签与相应刻度项匹配的data数组。
        /// </summary>
        public List<string> Data { get; set; }

        /// <summary>
        /// 不强制从0开始，该功能慎用
        /// </summary>
        public bool Scale { get; set; }

        /// <summary>
        /// A label object with nothing set still serializes as axisLabel : {}, because nested
        /// objects with no members come back as {}.
        /// </summary>
        public QMECAxisLabel AxisLabel { get; set; }
    }
}
