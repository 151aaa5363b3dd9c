/*
 * Legend setting with entry names, a layout orientation, and X and Y placement strings; none are
 * initialised, so Data starts null.
 */
using System.Collections.Generic;

namespace ObnoTo.WebUI.QMEChart.Data
{
    /// <summary>
    /// 图例
    /// </summary>
    public class QMECLegend
    {
        public List<string> Data { get; set; }

        /// <summary>
        /// 图例列表的布局朝向。可选为：'horizontal' | 'vertical'
        /// </summary>  
        public string Orient { get; set; }

        public string X { get; set; }

        public string Y { get; set; }
    }
}
