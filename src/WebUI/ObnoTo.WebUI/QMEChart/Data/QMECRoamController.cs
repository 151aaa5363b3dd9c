/*
 * Settings with a Show flag, a string X and a nested map type control.
 */
namespace ObnoTo.WebUI.QMEChart.Data
{
    /// <summary>
    /// 漫游控制器
    /// </summary>
    public class QMECRoamController
    {
        /// <summary>
        /// 是否显示
        /// </summary>
        public bool Show { get; set; }

        public string X { get; set; }


        /// <summary>
        /// That nested object holds only the China flag.
        /// </summary>
        public QMECMapTypeControl MapTypeControl { get; set; }
    }
}
