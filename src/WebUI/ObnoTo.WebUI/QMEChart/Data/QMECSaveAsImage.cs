/*
 * Holds a single Show flag that defaults to false.
 */
namespace ObnoTo.WebUI.QMEChart.Data
{
    /// <summary>
    /// 保存图片
    /// </summary>
    public class QMECSaveAsImage
    {

        public bool Show { get; set; }

    }
}
