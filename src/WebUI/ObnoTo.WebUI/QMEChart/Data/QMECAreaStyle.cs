/*
 * Holds one string setting, Type, which stays null until set.
 */
namespace ObnoTo.WebUI.QMEChart.Data
{
    public class QMECAreaStyle
    {

        /// <summary>
        /// default
        /// </summary>
        public string Type { get; set; }
    }
}
