/*
 * Label setting with a visibility flag, a position string and a nested text style.
 */
namespace ObnoTo.WebUI.QMEChart.Data
{
    public class QMECLabel
    {
        public bool Show { get; set; }
        public string Position { get; set; }
        public QMECTextStyle TextStyle { get; set; }

    }
}
