/*
 * Pairs a Show flag and a type name list with a nested option object.
 */
using System.Collections.Generic;

namespace ObnoTo.WebUI.QMEChart.Data
{
    public class QMECMagicType
    {
        public bool Show { get; set; }
        public List<string> Type { get; set; }

        public QMECOption Option { get; set; }
    }
}
