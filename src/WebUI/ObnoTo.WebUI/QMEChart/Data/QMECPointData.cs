/*
 * Wraps a list of points under the Point property, which starts null.
 */
using System.Collections.Generic;

namespace ObnoTo.WebUI.QMEChart.Data
{
    public class QMECPointData
    {
        public List<QMECPoint> Point { get; set; }
    }
}
