using System.Collections.Generic;

namespace ObnoTo.WebUI.QMEChart.Data
{
    /// <summary>
    /// One series for any chart type; members a type does not use stay null, or false for the
    /// bools.
    /// </summary>
    public class QMECSerie
    {
        /// <summary>
        /// 横向/纵向 轴
        /// </summary>
        public string Cate { get; set; }
        /// <summary>
        /// 子轴
        /// </summary>
        public string[] SubCate { get; set; }

        /// <summary>
        /// Name, Type and Stack are free strings with no fixed set of values.
        /// </summary>
        public string Name { get; set; }
        public string Type { get; set; }
        public string Stack { get; set; }

        /// <summary>
        /// 拖拽
        /// </summary>
        public bool Roam { get; set; }

        /// <summary>
        /// Smooth and Roam above are plain bools and are false unless set.
        /// </summary>
        public bool Smooth { get; set; }

        /// <summary>
        /// line  /bar 数据项
        /// </summary>
        public string[] Data { get; set; }

        /// <summary>
        /// BarWidth is a string, like Width, X and SymbolSize, so none are parsed here.
        /// </summary>
        public string BarWidth { get; set; }

        /// <summary>
        /// 饼图 外径 比例 
        /// </summary>
        public string Radius { get; set; }

        /// <summary>
        /// 饼图 内径 比例 
        /// </summary>
        public string Radius_Min { get; set; }

        /// <summary>
        /// 饼图 外径 比例 
        /// </summary>
        public string Radius_Max { get; set; }

        /// <summary>
        /// 饼图 水平位置
        /// </summary>
        public string Center_X { get; set; }

        /// <summary>
        /// 饼图垂直位置
        /// </summary>
        public string Center_Y { get; set; }

        /// <summary>
        /// 饼图位置
        /// </summary>
        public string Center { get; set; }


        /// <summary>
        /// PieData, RadarData and GaugeData below are plain strings, while FunData is a typed list.
        /// </summary>
        public QMECItemStyle ItemStyle { get; set; }

        /// <summary>
        /// Map 地图类型
        /// </summary>
        public string MapType { get; set; }

        /// <summary>
        /// 对象 markPoint 标记点
        /// </summary>
        public QMECMarkPoint MarkPoint { get; set; }

        /// <summary>
        /// 对象 markLine 标线
        /// </summary>
        public QMECMarkLine MarkLine { get; set; }

        /// <summary>
        /// 饼图系列数据
        /// </summary>
        public string PieData { get; set; }

        /// <summary>
        /// 雷达图系列数据
        /// </summary>
        public string RadarData { get; set; }

        /// <summary>
        /// 详细信息
        /// </summary>
        public QMECDetail Detail { get; set; }
        /// <summary>
        /// 仪表盘数据
        /// </summary>
        public string GaugeData { get; set; }

        /// <summary>
        /// 对象List  坐标数据可视化
        /// </summary>
        public List<double[]> DataListArr { get; set; }

        /// <summary>
        /// 字符 样点标记图形大小
        /// </summary>
        public string SymbolSize { get; set; }
        /// <summary>
        /// Width is a string, like the pie radius and center values above.
        /// </summary>
        public string Width { get; set; }

        /// <summary>
        /// 对象 漏斗数据
        /// </summary>
        public List<QMECFunnelData> FunData { get; set; }
        public string X { get; set; }

        public string Sort { get; set; }

        /// <summary>
        /// yAxisIndex is a string, unlike the int axis indexes in QMECPoint.
        /// </summary>
        public string yAxisIndex { get; set; }
    }
}
