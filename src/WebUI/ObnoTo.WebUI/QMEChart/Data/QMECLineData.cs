/*
 * Wraps a list of points, and the list stays null until assigned.
 */
using System.Collections.Generic;

namespace ObnoTo.WebUI.QMEChart.Data
{
    public class QMECLineData
    {
        public List<QMECPoint> Point { get; set; }
    }
}
