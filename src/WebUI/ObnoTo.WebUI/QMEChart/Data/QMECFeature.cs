/*
 * Groups six optional sub-objects; nothing here creates them.
 */
namespace ObnoTo.WebUI.QMEChart.Data
{
    public class QMECFeature
    {
        /// <summary>
        /// Every property stays null until assigned, so readers must check before use.
        /// </summary>
        public QMECMark Mark { get; set; }
        public QMECDataView DataView { get; set; }
        public QMECMagicType MagicType { get; set; }
        public QMECRestore Restore { get; set; }

        public QMECSaveAsImage SaveAsImage { get; set; }

        public QMECDataZoom DataZoom { get; set; }

    }
}
