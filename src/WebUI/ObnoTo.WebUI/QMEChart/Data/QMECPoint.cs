/*
 * One point record mixing string name and type, a double value, and int axis values.
 */
namespace ObnoTo.WebUI.QMEChart.Data
{
    public class QMECPoint
    {


        public string Type { get; set; }
        public string Name { get; set; }
        public double Value { get; set; }


        public int XAxis { get; set; }
        public int YAxis { get; set; }
        public int SymbolSize { get; set; }




    }
}
