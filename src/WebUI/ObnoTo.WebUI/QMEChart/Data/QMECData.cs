/*
 * Holds a list of line data entries under the MarkLinePoint property.
 */
using System.Collections.Generic;

namespace ObnoTo.WebUI.QMEChart.Data
{
    public class QMECData
    {
        public List<QMECLineData> MarkLinePoint { get; set; }
    }
}
