/*
 * Plain settings bag of int bounds, string positions and labels, and one flag.
 */
namespace ObnoTo.WebUI.QMEChart.Data
{
    /// <summary>
    /// 地图对象
    /// </summary>
    public class QMECDataRange
    {
        /// <summary>
        /// Min and Max are ints, so both read zero when never assigned.
        /// </summary>
        public int Min { get; set; }
        public int Max { get; set; }
        public string X { get; set; }
        public string Y { get; set; }
        public string Text_Min { get; set; }
        public string Text_Max { get; set; }
        public string Text { get; set; }
        public bool Calculable { get; set; }
    }
}
