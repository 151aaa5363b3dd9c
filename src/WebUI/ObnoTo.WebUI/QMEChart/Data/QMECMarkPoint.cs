/*
 * Mark point setting holding a list of points and a type string.
 */
using System.Collections.Generic;

namespace ObnoTo.WebUI.QMEChart.Data
{
    public class QMECMarkPoint
    {
        public List<QMECPoint> Data { get; set; }
        public string Type { get; set; }
    }
}
