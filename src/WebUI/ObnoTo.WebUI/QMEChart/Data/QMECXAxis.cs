using System.Collections.Generic;

namespace ObnoTo.WebUI.QMEChart.Data
{
    /// <summary>
    /// x轴对象
    /// </summary>
    public class QMECXAxis
    {
        /// <summary>
        /// Data starts as an empty list so callers can add labels without a null check. An empty
        /// list is left out of the serialized axis. BoundaryGap is a char array that is written raw
        /// and unquoted, so it carries script text.
        /// </summary>
        public QMECXAxis()
        {
            this.Data = new List<string>();
        }

        /// <summary>
        /// Written single-quoted and escaped, and omitted while null. Int members such as
        /// SplitNumber are written even at 0, because the serializer drops an int only at -1.
        /// </summary>
        public string Type { get; set; }
        /// <summary>
        /// x轴提示名称
        /// </summary>
        public string Name { get; set; }



        /// <summary>
        /// 分隔线
        /// </summary>
        public QMECSplitLine SplitLine { get; set; }

        /// <summary>
        /// x轴显示的内容
        /// </summary>
        public List<string> Data { get; set; }

        /// <summary>
        /// 留白策略
        /// </summary>
        public char[] BoundaryGap { get; set; }

        /// <summary>
        /// 是否开启刻度进行数值值
        /// </summary>
        public bool Scale { get; set; }

        /// <summary>
        /// 坐标轴刻度标签的相关设置
        /// </summary>
        public QMECAxisLabel AxisLabel { get; set; }

        /// <summary>
        /// 坐标轴的分割段数
        /// </summary>
        public int SplitNumber { get; set; }

        /// <summary>
        /// 强制设置坐标轴分割间隔。因为  splitNumber 是预估的值，实际根据策略计算出来的刻度可能无法达到想要的效果，这时候可以使用 interval 配合 min、max 强制设定刻度划分。默认为自动计算。
        /// </summary>
        public int interval { get; set; }

    }
}
