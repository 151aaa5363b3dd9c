using System.Collections.Generic;
using ObnoTo.WebUI.QMEChart.Data;

namespace ObnoTo.WebUI.QMEChart.Data
{
    public class QMECData
    {
        public List<QMECLineData> MarkLinePoint { get; set; }
    }
}
