/*
 * Generates the HTML and JavaScript fragments that place ECharts charts on a page, and builds the
 * option literals those charts load. CreateEchart joins three fragments: a sized div; a script
 * declaring a global GetEchartData loader that POSTs to an action and passes the evaluated
 * response to setOption; and a script that loads the ECharts modules through require, initialises
 * the chart on the div, applies a theme and starts the first load. On the server side, the
 * CovertDataTo methods group a data list, read by reflection, into series or point lists.
 * QMECHelper then dispatches a chart model to a Create builder, which writes option text through
 * the reflection serialisers ConvertModelToJson, ConvertListToJson and GetSerie. The static
 * defaults for the chart variable name, height and theme are shared by every caller in the
 * process.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Web;
using System.Linq;
using System.Reflection;
using ObnoTo.WebUI.QMEChart.Data;
using ObnoTo.Common.Util;
/**
 * 数据可视化图表库
 */
namespace ObnoTo.WebUI.QMEChart
{
    /// <summary>
    /// Holds no state apart from the static defaults below, which no method here assigns. Each
    /// method builds and returns a string or a list, but several write default parts back into the
    /// configuration objects passed to them, so those objects change as a side effect.
    /// </summary>
    public static class QMEChartHelper
    {
        #region 属性、字段
        /// <summary>
        /// Event names bound through the chart's on() call in CreateMainFunction. ToString yields
        /// 'click' or 'dblclick', and that text is written straight into the script as the event
        /// name, so member names must match the chart library's event names. The value none means
        /// no handler is attached.
        /// </summary>
        public enum echartEventEnum
        {
            none, click, dblclick
        }
        /// <summary>
        /// 默认EChart对象
        /// </summary>
        private volatile static string defaultECObj = "myEChart";
        /// <summary>
        /// Container height in pixels. It is used by the CreateEchart overloads that take no
        /// height, and by the config overload when the configuration's Height is 0.
        /// </summary>
        private volatile static int defaultHeight = 400;
        /// <summary>
        /// Theme name used whenever no style is given. Because the field is public and static,
        /// assigning it changes the theme emitted by every later call in the process, including the
        /// six-argument CreateMainFunction overload and the fallback in the config overload.
        /// </summary>
        public volatile static string defaultStyle = "macarons";
        /// <summary>
        /// 默认主题切换方法
        /// </summary>
        private volatile static string defaultChangeFun = "defaultChangeFun";
        #endregion
        #region 创建
        /// <summary>
        /// 普通echart
        /// </summary>
        /// <param name="panelID"></param>
        /// <param name="action">异步加载图表数据URL</param>
        /// <param name="typeArr"></param>
        /// <param name="chartObj">Chart对象</param>
        /// <returns></returns>
        public static string CreateEchart(string panelID, string action, string[] typeArr, string chartObj)
        {
            // The fragment order matters. The div comes first, so the element with panelID exists
            // before the main script's require callback looks it up. The data script supplies the
            // global GetEchartData that the callback calls. The theme falls back to defaultStyle
            // through the shorter overload chains.
            return QMEChartHelper.CreateMainDiv(panelID, defaultHeight)
                + GetEchartData(action, chartObj)
                + QMEChartHelper.CreateMainFunction(panelID, typeArr, chartObj, action);
        }
        /// <summary>
        /// 普通echart
        /// </summary>
        /// <param name="panelID"></param>
        /// <param name="action">异步加载图表数据URL</param>
        /// <param name="typeArr"></param>
        /// <param name="chartObj">Chart对象</param>
        /// <returns></returns>
        public static string CreateEchart(string panelID, string action, string[] typeArr, string chartObj, int height)
        {
            // Same assembly as the first overload, but with the caller's height in pixels instead
            // of defaultHeight; 300, for example, gives style="height:300px" on the container.
            return QMEChartHelper.CreateMainDiv(panelID, height)
                + GetEchartData(action, chartObj)
                + QMEChartHelper.CreateMainFunction(panelID, typeArr, chartObj, action);
        }
        /// <summary>
        /// 普通echart
        /// </summary>
        /// <param name="panelID"></param>
        /// <param name="action">异步加载图表数据URL</param>
        /// <param name="typeArr"></param>
        /// <param name="chartObj">Chart对象</param>
        /// <returns></returns>
        public static string CreateEchart(string panelID, string action, string[] typeArr, string chartObj, int height,string style)
        {
            // The style argument picks the theme module that the main script loads
            // ('themes/theme/' + style). No event handler is bound because the event type passed
            // is none.
            return QMEChartHelper.CreateMainDiv(panelID, height)
                + GetEchartData(action, chartObj,style)
                + QMEChartHelper.CreateMainFunction(panelID, typeArr, chartObj, action, echartEventEnum.none, null, style);
        }
        /// <summary>
        /// 普通echart
        /// </summary>
        /// <param name="panelID"></param>
        /// <param name="action">异步加载图表数据URL</param>
        /// <param name="typeArr"></param>
        /// <param name="chartObj">Chart对象</param>
        /// <returns></returns>
        public static string CreateEchart(string panelID, string action, string[] typeArr, string chartObj,int height,echartEventEnum eventType,string functionName)
        {
            // Binds eventType to functionName on the chart and keeps defaultStyle as the theme.
            // Both values must be set for the binding to be emitted, as CreateMainFunction checks.
            return QMEChartHelper.CreateMainDiv(panelID, height)
                + GetEchartData(action, chartObj)
                + QMEChartHelper.CreateMainFunction(panelID, typeArr, chartObj, action,eventType,functionName);
        }

        /// <summary>
        /// 普通echart
        /// </summary>
        /// <param name="panelID"></param>
        /// <param name="action">异步加载图表数据URL</param>
        /// <param name="typeArr"></param>
        /// <param name="chartObj">Chart对象</param>
        /// <returns></returns>
        public static string CreateEchart(string panelID, string action, string[] typeArr, string chartObj, int height,string chartStyle, echartEventEnum eventType, string functionName)
        {
            // The most complete positional overload: explicit height, theme and event binding. The
            // data loader gets no success callback, because the three-argument GetEchartData
            // passes an empty one.
            return QMEChartHelper.CreateMainDiv(panelID, height)
                + GetEchartData(action, chartObj, chartStyle)
                + QMEChartHelper.CreateMainFunction(panelID, typeArr, chartObj, action, eventType, functionName, chartStyle);
        }

        /// <summary>
        /// 创建Echart
        /// </summary>
        /// <param name="config"></param>
        /// <returns></returns>
        public static string CreateEchart(QMEChartConfig config)
        {
            // A Height of 0 is treated as unset. Both fallbacks are written into the config object
            // itself, so after the call the caller's object holds Height 400 and the default theme
            // name.
            if (config.Height == 0)
            {
                config.Height = defaultHeight;
            }
            if (string.IsNullOrEmpty(config.ChartStyle))
            {
                config.ChartStyle = QMEChartHelper.defaultStyle;
            }
            // Among the CreateEchart overloads, only this one forwards SuccessBackFuntion. Script
            // code that runs after each successful data load can therefore be attached only
            // through QMEChartConfig, or by calling the four-argument GetEchartData directly.
            return QMEChartHelper.CreateMainDiv(config.PanelID, config.Height)
                + QMEChartHelper.GetEchartData(config.Action, config.ChartObj, config.ChartStyle,config.SuccessBackFuntion)
                + QMEChartHelper.CreateMainFunction(config.PanelID, config.ChartTypes, config.ChartObj, config.Action, config.EventType, config.EventFunctionName, config.ChartStyle);
        }
        #endregion
        #region QMECHelper
        /// <summary>
        /// QMECharHelper类 快速生成Echart格式字符串
        /// </summary>
        /// <param name="qmEChart">ChartType之一</param>
        /// <returns>Chart格式Json串</returns>
        [Obsolete("后续没有标准化，采用CreateEchart")]
        public static string QMECHelper<ModelT>(object qmEChart)
        {
            // Chooses a builder first by the object's runtime type and then by its subtype string.
            // An unrecognised type or subtype leaves the result as "", so callers get an empty
            // string rather than an exception.
            string result = "";
            if (qmEChart is QMEChartLine)
            {
                QMEChartLine chart = qmEChart as QMEChartLine;
                switch (chart.LineType)
                {
                    case "line1":
                        result = QMEChartHelper.CreateLine1(chart);
                        break;
                    case "line2":
                        result = QMEChartHelper.CreateLine2(chart);
                        break;
                    case "line3":
                        result = QMEChartHelper.CreateLine3(chart);
                        break;
                    case "line4":
                        result = QMEChartHelper.CreateLine4(chart);
                        break;
                    default:
                        break;
                }
            }
            else if (qmEChart is QMEChartBar)
            {
                // The bar builders serialise the chart's Series list. For bar3 and bar4 that list
                // comes from CovertDataToSeries, which first points the category field at
                // YAxisField before grouping.
                QMEChartBar chart = qmEChart as QMEChartBar;
                switch (chart.BarType)
                {
                    case "bar1":
                        result = QMEChartHelper.CreateBar1(chart);
                        break;
                    case "bar2":
                        result = QMEChartHelper.CreateBar2(chart);
                        break;
                    case "bar3":
                        result = QMEChartHelper.CreateBar3(chart);
                        break;
                    case "bar4":
                        result = QMEChartHelper.CreateBar4(chart);
                        break;
                    default:
                        break;
                }

            }
            else if (qmEChart is QMEChartPie)
            {
                // The pie builders read slice values from PieData and the series shape from Serie.
                // Both pie variants create a default Serie when none is set.
                QMEChartPie chart = qmEChart as QMEChartPie;
                switch (chart.PieType)
                {
                    case "pie1":
                        result = QMEChartHelper.CreatePie1(chart);
                        break;
                    case "pie2":
                        result = QMEChartHelper.CreatePie2(chart);
                        break;
                    default:
                        break;
                }
            }
            else if (qmEChart is QMEChartMap)
            {
                // map1 is the only map variant; besides the series it emits dataRange and
                // roamController sections.
                QMEChartMap chart = qmEChart as QMEChartMap;
                switch (chart.MapType)
                {
                    case "map1":
                        result = QMEChartHelper.CreateMap1(chart);
                        break;
                    default:
                        break;
                }
            }
            else if (qmEChart is QMEChartRadar)
            {
                // radar1 rebuilds the polar indicators and the series object from DataList on
                // every call.
                QMEChartRadar chart = qmEChart as QMEChartRadar;
                switch (chart.RadarType)
                {
                    case "radar1":
                        result = QMEChartHelper.CreateRadar1(chart);
                        break;
                    default:
                        break;
                }

            }
            else if (qmEChart is QMEChartGauge)
            {
                // gauge1 uses the caller's Serie as given. With Serie null, GetSerie returns ""
                // and the option gets an empty series array.
                QMEChartGauge chart = qmEChart as QMEChartGauge;
                switch (chart.GaugeType)
                {
                    case "gauge1":
                        result = QMEChartHelper.CreateGauge1(chart);
                        break;
                    default:
                        break;
                }

            }
            else if (qmEChart is QMEChartFunnel)
            {
                // funnel1 writes the FunData list of each series out as that series' data array.
                QMEChartFunnel chart = qmEChart as QMEChartFunnel;
                switch (chart.FunnelType)
                {
                    case "funnel1":
                        result = QMEChartHelper.CreateFunnel1(chart);
                        break;
                    default:
                        break;
                }
            }
            else if (qmEChart is QMEChartScatter)
            {
                QMEChartScatter chart = qmEChart as QMEChartScatter;
                switch (chart.ScatterType)
                {
                    // scatter1 expects [x, y] pairs. scatter2 expects [x, y, size] triples and a
                    // symbolSize function. Each matches what FillDataToSerieScatter produces for
                    // that type string.
                    case "scatter1":
                        result = QMEChartHelper.CreateScatter1(chart);
                        break;
                    case "scatter2":
                        result = QMEChartHelper.CreateScatter2(chart);
                        break;
                    default:
                        break;
                }
            }
            return result;
        }

        #endregion
        /// <summary>
        /// 从Action获取Echart格式Json
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static string GetEchartData(string url)
        {
            // Overload chain: a URL alone uses defaultECObj as the chart variable name, then
            // defaultStyle, then an empty success callback.
            return GetEchartData(url, defaultECObj);
        }

        /// <summary>
        /// 从Action获取Echart格式Json
        /// </summary>
        /// <param name="url"></param>
        /// <param name="chartObj"></param>
        /// <returns></returns>
        public static string GetEchartData(string url, string chartObj)
        {
            return GetEchartData(url, chartObj, defaultStyle);
        }

        /// <summary>
        /// An empty successBackFunction adds nothing to the generated success handler.
        /// </summary>
        public static string GetEchartData(string url, string chartObj, string style)
        {
            return GetEchartData(url, chartObj, style, "");
        }

        /// <summary>
        /// 从Action获取Echart格式Json
        /// </summary>
        /// <param name="url"></param>
        /// <param name="chartObj"></param>
        /// <param name="style"></param>
        /// <param name="successBackFunction"></param>
        /// <returns></returns>
        public static string GetEchartData(string url, string chartObj, string style,string successBackFunction)
        {
            // Emits a script declaring a page-level JavaScript function GetEchartData(url,
            // chartObj, ps). The main script calls it with the chart instance, and page code can
            // call it again to reload the chart with request parameters. Every CreateEchart call
            // emits this script again. The declaration executed last is the one all later calls
            // use, which matters when charts on one page pass different success callbacks.
            StringBuilder reStr = new StringBuilder();

            reStr.Append("<script type='text/javascript'>");
            // In the generated JavaScript, chartObj is a parameter holding the chart instance at
            // call time, and ps is an array of {key, value} objects.
            reStr.Append("  function GetEchartData(url, chartObj, ps){");
            // Loose comparison: in JavaScript an empty array equals '', so the [] passed by the
            // main script skips query building entirely.
            reStr.Append("     if (ps != null && ps != '')");
            reStr.Append("     {");
            reStr.Append("         var psStr = '';");
            reStr.Append("         for (var i = 0; i < ps.length; i++)");
            reStr.Append("         {");
            // Entries with an empty key or a null value are skipped. Since undefined != null is
            // false, undefined values are skipped as well.
            reStr.Append("             if (ps[i].key != '' && ps[i].value != null)");
            reStr.Append("             {");
            // Example: ps [{key:'a',value:1},{key:'b',value:'x'}] gives psStr '&a=1&b=x'.
            reStr.Append("                 psStr = psStr + '&' + ps[i].key + '=' + ps[i].value;");
            reStr.Append("             }");
            reStr.Append("         }");
            reStr.Append("         if (psStr != '')");
            reStr.Append("         {");
            // substring(1) drops the leading '&', so the example above requests url + '?a=1&b=x'.
            reStr.Append("             url = url + '?' + psStr.substring(1, psStr.length);");
            reStr.Append("         }");
            reStr.Append("     }");
            // POST with dataType 'html' makes jQuery pass the raw response text to success without
            // parsing it.
            reStr.Append("     $.ajax({");
            reStr.Append("         type : 'POST',");
            reStr.Append("         url : url,");
            reStr.Append("         dataType : 'html',");
            reStr.Append("         success : function(data){");
            // The option text built by the Create builders uses unquoted keys, single-quoted
            // strings and raw functions. That is JavaScript literal syntax, not JSON, so the
            // response has to be evaluated rather than parsed.
            reStr.Append("             eval(\"var dataStr=\" + data + \";\");");//将json对象字符串转换成json对象
            reStr.Append("             chartObj.hideLoading();");
            // Calling clear() before setOption makes each load replace the previous option instead
            // of merging into it, so series dropped from the response also disappear from the
            // chart.
            reStr.Append("             chartObj.clear();");
            reStr.Append("             chartObj.setOption(dataStr);");

            // The callback text is inserted verbatim after setOption. It runs once per successful
            // load, with the new option already applied, and can refer to the local variables data
            // and dataStr.
            if(!string.IsNullOrEmpty(successBackFunction))
            {
                // Adds the statement terminator when it is missing, so 'afterLoad()' becomes
                // 'afterLoad();' inside the handler.
                if (successBackFunction.Substring(successBackFunction.Length - 1) != ";")
                {
                    successBackFunction += ";";
                }
                reStr.Append("             " + successBackFunction);
            }

            reStr.Append("         },");
            // On a failed request only _closeProgress is called, and the chart keeps whatever
            // option it already had.
            reStr.Append("         error: function(err){_closeProgress();}");
            reStr.Append("         });");
            reStr.Append("  }");
            reStr.Append("</script>");

            return reStr.ToString();
        }
        #region CreateMainDiv echart主容器
        /// <summary>
        /// echart主容器div
        /// </summary>
        /// <param name="panelId"></param>
        /// <returns></returns>
        public static string CreateMainDiv(string panelId, int height)
        {
            // panelId is written unchanged as the element id and must match the id given to
            // CreateMainFunction. Only the height is set: ('chart1', 300) gives <div id="chart1"
            // style="height:300px"></div>, and the width is left to the page's layout.
            return "<div id=\"" + panelId + "\" style=\"height:" + height.ToString() + "px\"></div>";
        }
        #endregion
        #region 获取Echart主函数
        /// <summary>
        /// No event binding and the default theme.
        /// </summary>
        public static string CreateMainFunction(string panelId, string[] typeArr, string chartObj, string action)
        {
            return CreateMainFunction(panelId, typeArr, chartObj, action, echartEventEnum.none, null);
        }
        public static string CreateMainFunction(string panelId, string[] typeArr, string chartObj, string action, echartEventEnum eventType, string functionName)
        {
            return CreateMainFunction(panelId, typeArr, chartObj, action, eventType, functionName, defaultStyle);
        }
        /// <summary>
        /// 创建主函数
        /// </summary>
        /// <param name="panelId"></param>
        /// <param name="typeArr">图表类型名称[如"line","bar"]</param>
        /// <returns></returns>
        public static string CreateMainFunction(
            string panelId, 
            string[] typeArr, 
            string chartObj, 
            string action, 
            echartEventEnum eventType,
            string functionName,
            string style)
        {
            // Builds the module list for require. 'echarts' always comes first, and each non-empty
            // type adds a chart module: {"line", "", "bar"} gives
            // 'echarts','echarts/chart/line','echarts/chart/bar'. A null or empty array loads only
            // the core module.
            string chartTypes = "'echarts'";

            if (typeArr != null && typeArr.Length > 0)
            {
                foreach (var s in typeArr)
                {
                    if (!string.IsNullOrEmpty(s))
                    {
                        chartTypes = chartTypes + ",'echarts/chart/" + s + "'";
                    }
                }
            }

            StringBuilder reStr = new StringBuilder();
            reStr.Append("<script type='text/javascript'>");
            // Declares the chart variable at page scope under the given name, so SetOption,
            // CreateStyleSelector and GetGaugeData scripts can reach the chart through the same
            // name. The variable stays undefined until the asynchronous require callback below
            // assigns it.
            reStr.Append("     var " + chartObj + ";");
            reStr.Append("     require([");
            reStr.Append("     " + chartTypes + "],");
            reStr.Append(" function (ec) {");
            // ec is the core module, because it is first in the require list. init binds the chart
            // to the div with this id, which CreateMainDiv produces.
            reStr.Append("          " + chartObj + " = ec.init(document.getElementById('" + panelId + "'));");//创建对象
            //加载 主题
            reStr.Append("          var ecConfig = require('echarts/config');");
            // The theme module loads through its own asynchronous require, so setTheme can run
            // before or after the data request completes. style must name a module under
            // themes/theme, such as the names offered by CreateStyleSelector.
            reStr.Append("          require(['themes/theme/" + style + "'], function (tarTheme) { " + chartObj + ".setTheme(tarTheme);});");
      
            // A handler is emitted only with both a real event type and a function name; none, or
            // a null or empty name, emits nothing.
            if(eventType!=echartEventEnum.none&&!string.IsNullOrEmpty(functionName))
            {
                // The handler forwards the chart's event parameters to a page-level function. For
                // example, a functionName of onPick with click emits chartObj.on('click',
                // function(param){onPick(param);}).
                reStr.Append("     " + chartObj + ".on('" + eventType.ToString() + "', function(param){" + functionName + "(param);});");
            }
      
            // The first data load starts only after the modules are loaded and the chart exists.
            // action is written inside double quotes, and [] means no extra request parameters.
            reStr.Append("          GetEchartData(\"" + action + "\", " + chartObj + ", []);");//设置数据
            reStr.Append("          });");
            reStr.Append("</script>");

            return reStr.ToString();
        }

        /// <summary>
        /// Applies a literal option once the document is ready. chartObj must already hold an
        /// initialised chart when the ready handler runs, and option must be JavaScript literal
        /// text such as the Create builders produce.
        /// </summary>
        public static string SetOption(string option, string chartObj)
        {
            return "<script type='text/javascript'>$(function(){" + chartObj + ".setOption(" + option + ");});</script>";
        }

        #endregion

        #region 切换主题
        /// <summary>
        /// 切换主题
        /// </summary>
        /// <param name="selectorId">选择器ID</param>
        /// <param name="chartObj">chart对象</param>
        /// <returns></returns>
        public static string CreateStyleSelector(string selectorId, string chartObj)
        {
            // Uses defaultChangeFun as the generated function name. A second selector on the same
            // page built with this overload redeclares the same functions.
            return CreateStyleSelector(selectorId, chartObj, defaultChangeFun);
        }
        /// <summary>
        /// 切换主题
        /// </summary>
        /// <param name="selectorId"></param>
        /// <param name="chartObj"></param>
        /// <param name="changeFun">执行的函数方法名（必须）</param>
        /// <returns></returns>
        public static string CreateStyleSelector(string selectorId, string chartObj, string changeFun)
        {
            // Emits a labelled select and a script that fills it with theme names, loads the
            // chosen theme through require and applies it to the chart after a short delay. The
            // select element's id and a page-level jQuery variable both use selectorId + "Obj", so
            // selectorId must form a valid JavaScript identifier.
            StringBuilder reStr = new StringBuilder();
            reStr.Append("<div style=\" text-align:center; \">");
            reStr.Append("<span ><font size=\"3\" color=\"red\" style=\"font-weight:bold;\">切换主题:</font></span>");
            reStr.Append("<select id=\"" + selectorId + "Obj\"></select>");
            reStr.Append("<script type='text/javascript'>");
            // enVersion records whether the URL fragment carries '-en'. Each later write to the
            // fragment keeps that suffix, and the suffix is stripped before the fragment is
            // compared with theme names.
            reStr.Append("     var enVersion = location.hash.indexOf('-en') != -1;");
            reStr.Append("     var hash = location.hash.replace('-en', '');");
            reStr.Append("     var curTheme;");
            reStr.Append("var " + selectorId + "Obj = $('#" + selectorId + "Obj');");
            reStr.Append("if (" + selectorId + "Obj) {");
            reStr.Append("    " + selectorId + "Obj.html(");
            // Fourteen options, with macarons preselected. Each option's value is its visible
            // text, which changeFun passes on as the theme module name.
            reStr.Append(" '     <option selected=\"true\" name=\"macarons\">macarons</option>'");
            reStr.Append(" + '     <option name=\"infographic\">infographic</option>'");
            reStr.Append(" + '     <option name=\"shine\">shine</option>'");
            reStr.Append(" + '     <option name=\"dark\">dark</option>'");
            reStr.Append(" + '     <option name=\"blue\">blue</option>'");
            reStr.Append(" + '     <option name=\"green\">green</option>'");
            reStr.Append(" + '     <option name=\"red\">red</option>'");
            reStr.Append(" + '     <option name=\"gray\">gray</option>'");
            reStr.Append(" + '     <option name=\"helianthus\">helianthus</option>'");
            reStr.Append(" + '     <option name=\"roma\">roma</option>'");
            reStr.Append(" + '     <option name=\"mint\">mint</option>'");
            reStr.Append(" + '     <option name=\"macarons2\">macarons2</option>'");
            reStr.Append(" + '     <option name=\"sakura\">sakura</option>'");
            reStr.Append(" + '     <option name=\"default\">default</option>'");
            reStr.Append("    );");
            // On change, the newly selected text is passed to the generated function.
            reStr.Append("    $(" + selectorId + "Obj).on('change', function () {");
            reStr.Append("            " + changeFun + "($(this).val());");
            reStr.Append("        });");
            // changeFun becomes one function name and refreshTheme + changeFun a second, so
            // changeFun must be a valid identifier and unique on the page.
            reStr.Append("    function " + changeFun + "(value) {");
            reStr.Append("            var theme = value;");
            // This showLoading is paired with the hideLoading in the refresh function, which runs
            // only after the theme is ready.
            reStr.Append("            "+ chartObj + ".showLoading();");
            reStr.Append("            $(" + selectorId + "Obj).val(theme);");
            // 'default' loads no module: an empty theme object is applied, and the fragment keeps
            // only the language suffix.
            reStr.Append("            if (theme != 'default') {");
            reStr.Append("                window.location.hash = value + (enVersion ? '-en' : '');");
            // Theme modules load asynchronously. The loaded theme is stored in curTheme, which the
            // refresh function shares, before the delayed refresh applies it.
            reStr.Append("                require(['themes/theme/' + theme], function (tarTheme) {");
            reStr.Append("                    curTheme = tarTheme;");
            // The theme is applied 500 ms after the module arrives, not immediately.
            reStr.Append("                    setTimeout(refreshTheme" + changeFun + ", 500);");
            reStr.Append("                })");
            reStr.Append("            }");
            reStr.Append("            else {");
            reStr.Append("                window.location.hash = enVersion ? '-en' : '';");
            reStr.Append("                curTheme = {};");
            reStr.Append("                setTimeout(refreshTheme" + changeFun + ", 500);");
            reStr.Append("            }");
            reStr.Append("        }");
            // Reads curTheme, so it has to run after changeFun sets it; both paths in changeFun
            // schedule it through setTimeout after the assignment.
            reStr.Append("        function refreshTheme" + changeFun + "() {");
            reStr.Append("            " + chartObj + ".hideLoading();");
            reStr.Append("            " + chartObj + ".setTheme(curTheme);");
            reStr.Append("        }");
            // On first run, tries to select the option named by the fragment. When no option
            // matches, jQuery's val() returns something other than the requested name, so the
            // select falls back to macarons and writes that into the fragment. Only the select and
            // the fragment change here; the chart theme changes only through the change handler.
            reStr.Append("        if ($(" + selectorId + "Obj).val(hash.replace('-en', '')).val() != hash.replace('-en', '')) {");
            reStr.Append("            $(" + selectorId + "Obj).val('macarons');");
            reStr.Append("            hash = 'macarons' + (enVersion ? '-en' : '');");
            reStr.Append("            window.location.hash = hash;");
            reStr.Append("        }");
            reStr.Append("}");
            reStr.Append("</script>");
            reStr.Append("</div>");

            return reStr.ToString();
        }
        #endregion

        #region 创建刷新按钮
        /// <summary>
        /// 创建刷新按钮
        /// </summary>
        /// <param name="refreshFunction">chart刷新方法</param>
        /// <returns></returns>
        public static string CreateRefresh(string refreshFunction, string chartObj)
        {
            // Emits a centred button whose onclick calls refreshFunction() with no arguments, so
            // refreshFunction must be a page-level function.
            StringBuilder reStr = new StringBuilder();
            reStr.Append("<div style=\" text-align:center; \">");
            reStr.Append("<button type=\"button\" class=\"btn btn-sm btn-success\" onclick=\"" + refreshFunction + "()\">刷 新</button>");
            reStr.Append("</div>");
            return reStr.ToString();
        }
        #endregion
        #region 仪表盘刷新方法
        /// <param name="action">仪表盘刷新URL</param>
        /// <param name="timeTicketName"></param>
        /// <returns></returns>
        public static string GetGaugeData(string action, int doTime, string timeTicketName)
        {
            // Uses defaultECObj as the chart variable name.
            return GetGaugeData(defaultECObj, action, doTime, timeTicketName);
        }
        /// <param name="chartObj"></param>
        /// <param name="action"></param>
        /// <param name="timeTicketName"></param>
        /// <returns></returns>
        public static string GetGaugeData(string chartObj, string action, int doTime, string timeTicketName)
        {
            // Emits a polling script that POSTs to action every doTime milliseconds and copies the
            // returned value into the first data point of the first series.
            StringBuilder reStr = new StringBuilder();
            reStr.Append("<script type='text/javascript'>");
            // Redeclaring a var keeps any value it already holds. clearInterval therefore stops a
            // timer started by an earlier script that used the same timeTicketName before the new
            // one starts. With a fresh name it receives undefined and does nothing.
            reStr.Append("     var " + timeTicketName + ";");
            reStr.Append("     clearInterval(" + timeTicketName + ");");
            reStr.Append("     " + timeTicketName + " = setInterval(function () {");
            reStr.Append("     $.ajax({             ");
            reStr.Append("        type: 'POST', ");
            // action is written inside single quotes, so it must not contain one itself.
            reStr.Append("        url: '" + action + "', ");
            reStr.Append("        success: function (data) { ");
            reStr.Append("            var option = " + chartObj + ".getOption();");
            // No dataType is given, so jQuery decides how to read the response from its
            // Content-Type. data.value is defined only when the action answers with JSON such as
            // {"value": 72}. The chart's option must already contain series[0].data[0].
            reStr.Append("            option.series[0].data[0].value = data.value;");
            // true makes setOption replace the option rather than merge it, so the whole chart is
            // redrawn with the changed value.
            reStr.Append("            " + chartObj + ".setOption(option, true);");
            reStr.Append("        }");
            reStr.Append("     });");
            // doTime is in milliseconds; 2000 polls every two seconds.
            reStr.Append("     }, " + doTime + ");");
            reStr.Append("</script>");
            return reStr.ToString();
        }
        #endregion
        #region Private Method
        /// <summary>
        /// bool.ToString gives 'True' or 'False', which is lowered to the JavaScript literal. A
        /// null chart defaults to true.
        /// </summary>
        private static string GetCalculable(QMEChartBase chart)
        {
            if (chart != null)
            {
                return chart.Calculable.ToString().ToLower();
            }
            else
            {
                return "true";
            }
        }
        /// <summary>
        /// Serialises each serie through the field-filtered ConvertModelToJson, drops series whose
        /// filtered result is empty, and joins the rest into a JavaScript array. A null or empty
        /// list, or one where every serie yields nothing, becomes "[]", so the option always gets a
        /// series array.
        /// </summary>
        private static string GetSeries_Data(List<QMECSerie> serieList, List<string> fieldList)
        {
            if (serieList != null && serieList.Count > 0)
            {
                List<string> reList = new List<string>();
                foreach (var item in serieList)
                {
                    string re = ConvertModelToJson(item, fieldList);
                    if(!string.IsNullOrEmpty(re))
                    {
                        reList.Add(re);
                    }
                }
                if (reList.Count > 0)
                {
                    return "[" + string.Join(",", reList.ToArray()) + "]";
                }
            }

            return "[]";
        }

        /// <summary>
        /// Convert.ToString turns null into "". HttpUtility.JavaScriptStringEncode escapes quotes,
        /// backslashes and control characters but adds no surrounding quotes, so every caller wraps
        /// the result in single quotes itself.
        /// </summary>
        private static object EncodeJavaScriptString(object value)
        {
            string valueStr = Convert.ToString(value);
            valueStr = HttpUtility.JavaScriptStringEncode(valueStr);
            return valueStr;
        }

        /// <summary>
        /// ListData转为Json
        /// </summary>
        /// <param name="dataList"></param>
        /// <returns></returns>
        private static string ConvertListToJson(object dataList)
        {
            // Serialises a list of model objects into a JavaScript array of object literals. Count
            // and the indexer are read through reflection, so dataList must expose both, as
            // List<T> does. Each item's properties become key : value pairs with the first letter
            // lowered, in reflection order. Strings are quoted and encoded, ints and doubles are
            // written only when non-zero, and nested QMEC lists and objects recurse. Other types,
            // such as bool and arrays, are left out. Example: an item with Text "A" and Max 0
            // gives {text : 'A'}.
            StringBuilder reStr = new StringBuilder();
            Type t = dataList.GetType();
            // A type without a Count property makes GetProperty return null, and the GetValue call
            // on it then throws.
            int l = Convert.ToInt32(t.GetProperty("Count").GetValue(dataList, null));
            for (int i = 0; i < l; i++)
            {
                // The indexer is reached through the property named Item, which is the name C#
                // gives indexers by default.
                object item = t.GetProperty("Item").GetValue(dataList, new object[] { i });//对每个对象
                Type itemType = item.GetType();
                List<string> keyValArr = new List<string>();
                foreach (PropertyInfo p in itemType.GetProperties())
                {//对每个属性
                    object pv = p.GetValue(item, null);
                    if (pv == null) continue;

                    // Type tests compare the lowered full type name of the runtime value, not the
                    // declared property type.
                    if (pv.GetType().ToString().ToLower() == "system.string")
                    {//1.String类型
                        // Strings are written even when empty, because this loop skips only nulls,
                        // so an empty Text gives text : ''.
                        keyValArr.Add(string.Format("{0} : '{1}'", QMEChartHelper.FirstToLower(p.Name), EncodeJavaScriptString(pv)));
                        continue;
                    }
                    else if (pv.GetType().ToString().ToLower().EndsWith("system.int32"))
                    {//2.int类型
                        // 0 counts as unset here, so a genuine zero cannot be written from a list
                        // item: the key is left out and the chart uses its own default.
                        if ((int)pv != 0)
                        {
                            keyValArr.Add(string.Format("{0} : {1}", QMEChartHelper.FirstToLower(p.Name), pv));
                        }
                        continue;
                    }
                    else if (pv.GetType().ToString().ToLower().EndsWith("system.double"))
                    {//3.double类型
                        if ((double)pv != 0)
                        {
                            keyValArr.Add(string.Format("{0} : {1}", QMEChartHelper.FirstToLower(p.Name), pv));
                        }
                        continue;
                    }
                    else if (pv.GetType().ToString().ToLower().IndexOf("system.collections.generic.list") > -1
                        && pv.GetType().ToString().ToLower().IndexOf("qmec") > -1)
                    {//4.List类型
                        string tempKey = QMEChartHelper.FirstToLower(p.Name);
                        // isQuote wraps the nested array in an extra pair of brackets.
                        // canParseType 0 writes the array raw under the property's own lowered
                        // name.
                        bool isQuote = false;
                        int canParseType = 0;//暂时仅1：数组；2：字符串
                        if (pv.GetType().ToString().ToLower().IndexOf("system.collections.generic.list") > -1
                            && pv.GetType().ToString().ToLower().IndexOf("qmecpoint") > -1
                            && p.Name.ToLower() == "linedata")
                        {
                            //折线图数据
                            isQuote = true;
                            // A QMECPoint list held in LineData is renamed to data and
                            // double-bracketed: an inner result [{...},{...}] becomes
                            // [[{...},{...}]].
                            tempKey = "data";
                            canParseType = 1;
                        }
                        else if (pv.GetType().ToString().ToLower().IndexOf("system.collections.generic.list") > -1
                            && pv.GetType().ToString().ToLower().IndexOf("qmecfunneldata") > -1
                            && p.Name.ToLower() == "fundata")
                        {
                            //漏斗图数据
                            isQuote = false;
                            // A QMECFunnelData list held in FunData is renamed to data and written
                            // inside single quotes by case 2, that is, as a string holding the
                            // array text.
                            tempKey = "data";
                            canParseType = 2;
                        }


                        pv = ConvertListToJson(pv);
                        // An empty nested list yields "", and the key is left out.
                        if (pv == null || string.IsNullOrEmpty(pv.ToString())) continue;

                        if (isQuote)
                        {
                            pv = "[" + pv + "]";
                        }

                        switch (canParseType)
                        {
                            case 1:
                                keyValArr.Add(string.Format("{0} : {1}", QMEChartHelper.FirstToLower(tempKey), pv));
                                break;
                            case 2:
                                keyValArr.Add(string.Format("{0} : '{1}'", QMEChartHelper.FirstToLower(tempKey), pv));
                                break;
                            default:
                                keyValArr.Add(string.Format("{0} : {1}", QMEChartHelper.FirstToLower(tempKey), pv));
                                break;
                        }
                        continue;
                    }
                    else if (pv.GetType().ToString().ToLower().IndexOf("qmec") > -1)
                    {//5.需解析的对象类型
                        // Any other value whose type name contains 'qmec' is written as a nested
                        // object. ConvertModelToJson returns "{}" for a model with nothing to
                        // write, so the key still appears.
                        pv = ConvertModelToJson(pv);
                        if (pv != null && !string.IsNullOrEmpty(pv.ToString()))
                        {
                            keyValArr.Add(string.Format("{0} : {1}", QMEChartHelper.FirstToLower(p.Name), pv));
                        }
                        continue;
                    }
                }

                // Each item becomes an object literal even when none of its properties qualified,
                // giving {}.
                reStr.Append("{" + string.Join(",", keyValArr.ToArray()) + "}");
                // Commas go between items only, so three items give {..},{..},{..}.
                if (i < l - 1)
                {
                    reStr.Append(",");
                }
            }

            string resultData = reStr.ToString();

            // Only a non-empty result is bracketed. An empty list returns "", which callers test
            // in order to leave the key out.
            if (!string.IsNullOrEmpty(resultData))
            {
                resultData = "[" + resultData + "]";
            }
            if (resultData.EndsWith(","))
            {
                return resultData.Substring(0, resultData.Length - 1);
            }

            return resultData;
        }

        /// <summary>
        /// Lowers only the first character: 'LineData' becomes 'lineData', and bool text 'True'
        /// becomes 'true'. The argument needs at least one character, because Substring(0, 1)
        /// throws on an empty string.
        /// </summary>
        private static string FirstToLower(string propertyName)
        {
            return propertyName.Substring(0, 1).ToLower() + propertyName.Substring(1, propertyName.Length - 1);
        }
        /// <summary>
        /// Joins array elements without adding quotes, so each element is written as raw
        /// JavaScript. An int array {1, 2} gives [1,2]. String elements must already be valid
        /// expressions, like the pre-quoted SubCate entries from FillDataToSerie. Any other type
        /// gives "".
        /// </summary>
        private static string ConvertArrayToString(object value)
        {
            if (value.GetType().ToString().ToLower().IndexOf("system.string[]") > -1)
            {
                return "[" + string.Join(",", (string[])value) + "]";
            }
            else if (value.GetType().ToString().ToLower().IndexOf("system.int32[]") > -1)
            {
                return "[" + string.Join(",", (int[])value) + "]";
            }

            return "";
        }
        /// <summary>
        /// Serialises one series object for the pie, radar and gauge builders. Placeholder
        /// properties steer the output. Radius and Center become two-element arrays built from
        /// their _Min/_Max and _X/_Y companions. A PieData, RadarData or GaugeData property adds a
        /// data key built from the separate data list. Other properties are written by type:
        /// strings quoted, ints as numbers (0 included), bools lowered and QMEC objects
        /// recursively. Anything else is skipped.
        /// </summary>
        private static string GetSerie(QMECSerie serie, object data)
        {
            if (serie == null) return "";

            Type t = serie.GetType();
            List<string> keyValArr = new List<string>();
            foreach (PropertyInfo p in t.GetProperties())
            {
                object pv = p.GetValue(serie, null);
                // Null and empty-string properties are skipped entirely. That is why builders set
                // placeholders such as Center = "Auto" or PieData = "Auto": a non-empty value
                // makes the loop visit the property, so its special case can run.
                if (pv == null || string.IsNullOrEmpty(pv.ToString())) continue;

                if (serie.GetType().ToString().ToLower().IndexOf("QMECSerie".ToLower()) > -1)
                {
                    // The companion values are used by the Radius case and are never written under
                    // their own names.
                    if (p.Name.ToLower() == "radius_min" || p.Name.ToLower() == "radius_max")
                    {
                        continue;
                    }
                    else if (p.Name.ToLower() == "radius")
                    {
                        // The companions are read by name through BindHelper.GetPropertyValue and
                        // compared by their string forms.
                        object rd_min = BindHelper.GetPropertyValue(serie, "Radius_Min");
                        object rd_max = BindHelper.GetPropertyValue(serie, "Radius_Max");
                        string min = rd_min == null ? "" : rd_min.ToString();
                        string max = rd_max == null ? "" : rd_max.ToString();
                        // Both bounds are required; if either is missing, no radius key is
                        // written. CreatePie2's 55% and 70% give radius : ['55%', '70%'].
                        if (string.IsNullOrEmpty(min) || string.IsNullOrEmpty(max))
                        {
                            continue;
                        }
                        else
                        {
                            keyValArr.Add(string.Format("{0} : ['{1}', '{2}']", QMEChartHelper.FirstToLower(p.Name), min, max));
                            continue;
                        }
                    }
                    else if (p.Name.ToLower() == "center_x" || p.Name.ToLower() == "center_y")
                    {
                        continue;
                    }
                    else if (p.Name.ToLower() == "center")
                    {
                        object cx = BindHelper.GetPropertyValue(serie, "Center_X");
                        object cy = BindHelper.GetPropertyValue(serie, "Center_Y");
                        string x = cx == null ? "" : cx.ToString();
                        string y = cy == null ? "" : cy.ToString();
                        // Both coordinates are required. CreatePie1's 50% and 60% give center :
                        // ['50%', '60%'].
                        if (string.IsNullOrEmpty(x) || string.IsNullOrEmpty(y))
                        {
                            continue;
                        }
                        else
                        {
                            keyValArr.Add(string.Format("{0} : ['{1}', '{2}']", QMEChartHelper.FirstToLower(p.Name), x, y));
                            continue;
                        }

                    }
                    // The data list's Count is read by reflection for every visited property, with
                    // 0 for a null list. A non-null data argument must expose a Count property.
                    Type dataType = data == null ? null : data.GetType();
                    int count = data == null ? 0 : Convert.ToInt32(dataType.GetProperty("Count").GetValue(data, null));
                    // For PieData, RadarData or GaugeData, a data key is added from the separate
                    // list when that list has items. The property is not skipped afterwards, so
                    // its string placeholder also reaches the string branch below and is written
                    // under its own name, for example pieData : 'Auto'.
                    if (p.Name.ToLower() == "piedata" || p.Name.ToLower() == "radardata" || p.Name.ToLower() == "gaugedata")
                    {
                        if (data != null && count > 0)
                        {
                            keyValArr.Add(string.Format("{0} : {1}", "data", GetSeries_ObjectData(data)));
                        }
                    }
                }

                //来源是字符串
                if (pv.GetType().ToString().ToLower().EndsWith("system.string"))
                {
                    // Strings are encoded before quoting, so a quote or backslash inside a series
                    // name comes out escaped.
                    keyValArr.Add(string.Format("{0} : '{1}'", QMEChartHelper.FirstToLower(p.Name), EncodeJavaScriptString(pv)));
                    continue;
                }

                //来源是int类型
                if (pv.GetType().ToString().ToLower().EndsWith("system.int32"))
                {
                    // No sentinel applies in this method: an int 0 is written as 0.
                    keyValArr.Add(string.Format("{0} : {1}", QMEChartHelper.FirstToLower(p.Name), pv));
                    continue;
                }

                //来源是bool类型
                if (pv.GetType().ToString().ToLower().EndsWith("system.boolean"))
                {
                    // bools become the literals true and false.
                    keyValArr.Add(string.Format("{0} : {1}", QMEChartHelper.FirstToLower(p.Name), QMEChartHelper.FirstToLower(pv.ToString())));
                    continue;
                }

                //需解析的对象类型
                if (pv.GetType().ToString().ToLower().IndexOf("qmec".ToLower()) > -1)
                {
                    pv = ConvertModelToJson(pv);
                    if (!string.IsNullOrEmpty(pv.ToString()))
                    {
                        keyValArr.Add(string.Format("{0} : {1}", QMEChartHelper.FirstToLower(p.Name), pv));
                    }
                    continue;
                }
            }

            // An empty serie returns "", and the builders then write series:[] for it.
            if (keyValArr.Count <= 0) return string.Empty;

            return "{" + string.Join(",", keyValArr.ToArray()) + "}";
        }
        /// <summary>
        /// 对象对象转为Json串
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string ConvertModelToJson(object obj)
        {
            if (obj == null) return "";

            Type t = obj.GetType();
            List<string> keyValArr = new List<string>();
            foreach (PropertyInfo p in t.GetProperties())
            {
                object pv = p.GetValue(obj, null);
                // Null values and empty strings are skipped before any branch is tried.
                if (pv == null || string.IsNullOrEmpty(pv.ToString())) continue;

                if (obj.GetType().ToString().ToLower().IndexOf("QMECDataRange".ToLower()) > -1)
                {
                    // Text_Min and Text_Max are used by the Text placeholder and never written
                    // under their own names.
                    if (p.Name.ToLower() == "Text_Min".ToLower() || p.Name.ToLower() == "Text_Max".ToLower())
                    {
                        continue;
                    }
                    else if (p.Name.ToLower() == "Text".ToLower())
                    {
                        object t_min = BindHelper.GetPropertyValue(obj, "Text_Min");
                        object t_max = BindHelper.GetPropertyValue(obj, "Text_Max");
                        // A null Text_Min falls back to '高' and a null Text_Max to '低'. The pair
                        // is written with Text_Max first, so CreateMap1's values give text : ['高',
                        // '低'].
                        string min = t_min == null ? "高" : t_min.ToString();
                        string max = t_max == null ? "低" : t_max.ToString();
                        if (string.IsNullOrEmpty(min) || string.IsNullOrEmpty(max))
                        {
                            continue;
                        }
                        else
                        {
                            keyValArr.Add(string.Format("{0} : ['{1}', '{2}']", QMEChartHelper.FirstToLower(p.Name), max, min));
                            continue;
                        }
                    }
                }

                if (t.ToString().ToLower().IndexOf("QMECMapTypeControl".ToLower()) > -1
                    && p.Name.ToLower() == "china")
                {
                    // The key is written in quotes and the bool is lowered, giving 'china' : true.
                    keyValArr.Add(string.Format("'{0}' : {1}", QMEChartHelper.FirstToLower(p.Name), QMEChartHelper.FirstToLower(pv.ToString())));
                }
                else if (t.ToString().ToLower().IndexOf("QMECTooltip".ToLower()) > -1
                    && p.Name.ToLower() == "formatter")
                {
                    // A tooltip formatter is written raw, not quoted, so it can be function
                    // source. Plain templates must carry their own quotes, as CreatePie1's does.
                    // FirstToLower still applies, so a formatter that begins with an upper-case
                    // letter has that letter lowered.
                    keyValArr.Add(string.Format("{0} : {1}", QMEChartHelper.FirstToLower(p.Name), QMEChartHelper.FirstToLower(pv.ToString())));
                }
                else if (pv.GetType().ToString().ToLower().IndexOf("system.collections.generic.list") > -1
                       && pv.GetType().ToString().ToLower().IndexOf("system.string") > -1)
                {//1.链表string类型
                    if (pv == null || string.IsNullOrEmpty(pv.ToString()))
                    {
                        continue;
                    }
                    StringBuilder reStr = new StringBuilder();
                    int j = 0;
                    foreach (string item in (List<string>)pv)
                    {
                        // Empty items are skipped, and each kept item is encoded and
                        // single-quoted, so legend names {"A", "B"} give ['A','B'].
                        if (!string.IsNullOrEmpty(item))
                        {
                            reStr.Append("'" + EncodeJavaScriptString(item) + "'");
                            if (j < ((List<string>)pv).Count - 1)
                            {
                                reStr.Append(",");
                            }
                        }
                        j++;
                    }
                    // A list whose items are all empty produces no key.
                    string value = reStr.ToString();
                    if (!string.IsNullOrEmpty(value))
                    {
                        value = "[" + value + "]";
                        keyValArr.Add(string.Format("{0} : {1}", QMEChartHelper.FirstToLower(p.Name), value));
                    }

                }
                else if (pv.GetType().ToString().ToLower().EndsWith("system.string"))
                {//2.string类型
                    keyValArr.Add(string.Format("{0} : '{1}'", QMEChartHelper.FirstToLower(p.Name), EncodeJavaScriptString(pv)));
                }
                else if (pv.GetType().ToString().ToLower().EndsWith("system.char[]"))
                {
                    keyValArr.Add(string.Format("{0} : {1}", QMEChartHelper.FirstToLower(p.Name), new string((char[])pv)));
                }
                else if (pv.GetType().ToString().ToLower().EndsWith("system.int32"))
                {//3.int类型
                    // -1 marks an int as unset here. 0 is written, so ShowDelay = 0 gives
                    // showDelay : 0, while -1 is left out.
                    if (pv != null && (int)pv != -1)
                    {
                        keyValArr.Add(string.Format("{0} : {1}", QMEChartHelper.FirstToLower(p.Name), pv));
                    }
                }
                else if (pv.GetType().ToString().ToLower().EndsWith("system.double"))
                {//4.double类型
                    keyValArr.Add(string.Format("{0} : {1}", QMEChartHelper.FirstToLower(p.Name), pv));
                }
                else if (pv.GetType().ToString().ToLower().EndsWith("system.boolean"))
                {//5.bool类型
                    keyValArr.Add(string.Format("{0} : {1}", QMEChartHelper.FirstToLower(p.Name), QMEChartHelper.FirstToLower(pv.ToString())));
                }
                else if (pv.GetType().ToString().ToLower() == "system.string[]"
                    || pv.GetType().ToString().ToLower() == "system.int32[]")
                {//6.string数组类型
                    pv = ConvertArrayToString(pv);
                    keyValArr.Add(string.Format("{0} : {1}", QMEChartHelper.FirstToLower(p.Name), pv));
                }
                else if (pv.GetType().ToString().ToLower().IndexOf("system.collections.generic.list") > -1
                    && pv.GetType().ToString().ToLower().IndexOf("qmec") > -1)
                {//7.其他链表list类型
                    // Every nested QMEC list is written under the key data, whatever the property
                    // is called. A QMECPoint list in LineData is wrapped once more, giving data :
                    // [[...]].
                    string tempKey = "data";
                    bool isQuote = false;
                    if (pv.GetType().ToString().ToLower().IndexOf("qmecpoint") > -1
                        && p.Name.ToLower() == "linedata")
                    {
                        //折线图数据
                        isQuote = true;
                    }
                    // ConvertListToJson returns "" for an empty list, so the key is then left out.
                    pv = ConvertListToJson(pv);
                    if (pv != null && !string.IsNullOrEmpty(pv.ToString()))
                    {
                        if (isQuote)
                        {
                            pv = "[" + pv + "]";
                        }
                        keyValArr.Add(string.Format("{0} : {1}", tempKey, pv));
                    }
                }
                else if (pv.GetType().ToString().ToLower().IndexOf("qmec") > -1)
                {//8.需解析的对象类型
                    // Nested models recurse, for example Feature inside Toolbox or AxisPointer
                    // inside Tooltip.
                    pv = ConvertModelToJson(pv);
                    if (pv != null && !string.IsNullOrEmpty(pv.ToString()))
                    {
                        keyValArr.Add(string.Format("{0} : {1}", QMEChartHelper.FirstToLower(p.Name), pv));
                    }
                }

            }

            if (keyValArr.Count <= 0) return "{}";

            return "{" + string.Join(",", keyValArr.ToArray()) + "}";
        }
        /// <summary>
        /// 对象对象转为Json串
        /// </summary>
        /// <param name="model"></param>
        /// <param name="fieldList">需要解析的字段清单，名称首字母为小写</param>
        /// <returns></returns>
        private static string ConvertModelToJson(object model, List<string> fieldList)
        {
            List<string> keyValArr = new List<string>();
            Type t = model.GetType();
            // The model's type needs a public parameterless constructor, or
            // Activator.CreateInstance throws.
            object obj = Activator.CreateInstance(t);//创建赋值类型对象（后面取默认值）
            PropertyInfo[] rPropertyInfo = t.GetProperties();

            foreach (PropertyInfo p in rPropertyInfo)
            {
                //首字母转为小写
                string lowerName = FirstToLower(p.Name);

                //是否在字段清单内
                bool isInFieldList = false;
                foreach (string field in fieldList)
                {
                    if (field.ToLower() == lowerName.ToLower())
                    {
                        isInFieldList = true;
                        break;
                    }
                }
                // Properties outside the list are skipped before their values are read.
                if (!isInFieldList) continue;

                //从当前属性实例中取值
                object pv = p.GetValue(model, null);
                if (pv == null || string.IsNullOrEmpty(pv.ToString())) continue;

                if (obj.GetType().ToString().ToLower().IndexOf("QMECDataRange".ToLower()) > -1)
                {
                    if (p.Name.ToLower() == "Text_Min".ToLower() || p.Name.ToLower() == "Text_Max".ToLower())
                    {
                        continue;
                    }
                    else if (p.Name.ToLower() == "Text".ToLower())
                    {
                        object t_min = BindHelper.GetPropertyValue(obj, "Text_Min");
                        object t_max = BindHelper.GetPropertyValue(obj, "Text_Max");
                        string min = t_min == null ? "高" : t_min.ToString();
                        string max = t_max == null ? "低" : t_max.ToString();
                        if (string.IsNullOrEmpty(min) || string.IsNullOrEmpty(max))
                        {
                            continue;
                        }
                        else
                        {
                            keyValArr.Add(string.Format("{0} : ['{1}', '{2}']", QMEChartHelper.FirstToLower(p.Name), max, min));
                            continue;
                        }
                    }
                }



                // The china key is quoted here as in the public overload.
                if (t.ToString().ToLower().IndexOf("QMECMapTypeControl".ToLower()) > -1
                    && p.Name.ToLower() == "china")
                {
                    keyValArr.Add(string.Format("'{0}' : {1}", QMEChartHelper.FirstToLower(p.Name), QMEChartHelper.FirstToLower(pv.ToString())));
                }
                else
                {
                    if (pv.GetType().ToString().ToLower().IndexOf("system.collections.generic.list") > -1
                      && pv.GetType().ToString().ToLower().IndexOf("system.string") > -1)
                    {//1.链表string类型
                        if (pv == null || string.IsNullOrEmpty(pv.ToString())) continue;
                        StringBuilder reStr = new StringBuilder();
                        int j = 0;
                        foreach (string item in (List<string>)pv)
                        {
                            if (!string.IsNullOrEmpty(item))
                            {
                                reStr.Append("'" + EncodeJavaScriptString(item) + "'");
                                if (j < ((List<string>)pv).Count - 1)
                                {
                                    reStr.Append(",");
                                }
                            }
                            j++;
                        }
                        string value = reStr.ToString();
                        if (!string.IsNullOrEmpty(value))
                        {
                            value = "[" + value + "]";
                            keyValArr.Add(string.Format("{0} : {1}", QMEChartHelper.FirstToLower(p.Name), value));
                        }

                    }
                    else if (pv.GetType().ToString().ToLower().EndsWith("system.string"))
                    {//2.String类型
                        // symbolSize is written raw, so function source such as
                        // FillDataToSerieScatter's becomes a real JavaScript function. Other
                        // strings are encoded and quoted.
                        if (p.Name.ToLower() == "symbolsize")
                        {
                            keyValArr.Add(string.Format("{0} : {1}", QMEChartHelper.FirstToLower(p.Name), pv));
                        }
                        else
                        {
                            keyValArr.Add(string.Format("{0} : '{1}'", QMEChartHelper.FirstToLower(p.Name), EncodeJavaScriptString(pv)));
                        }
                    }
                    else if (pv.GetType().ToString().ToLower().EndsWith("system.char[]"))
                    {
                        keyValArr.Add(string.Format("{0} : {1}", QMEChartHelper.FirstToLower(p.Name), new string((char[])pv)));
                    }
                    else if (pv.GetType().ToString().ToLower().EndsWith("system.int32"))
                    {//3.int类型
                        // No sentinel in this variant: every int is written, 0 included.
                        keyValArr.Add(string.Format("{0} : {1}", QMEChartHelper.FirstToLower(p.Name), pv));
                    }
                    else if (pv.GetType().ToString().ToLower().EndsWith("system.double"))
                    {//4.double类型
                        keyValArr.Add(string.Format("{0} : {1}", QMEChartHelper.FirstToLower(p.Name), pv));
                    }
                    else if (pv.GetType().ToString().ToLower().EndsWith("system.boolean"))
                    {//5.bool类型
                        keyValArr.Add(string.Format("{0} : {1}", QMEChartHelper.FirstToLower(p.Name), QMEChartHelper.FirstToLower(pv.ToString())));
                    }
                    if (pv.GetType().ToString().ToLower() == "system.string[]"
                        || pv.GetType().ToString().ToLower() == "system.int32[]")
                    {//6.string数组类型
                        pv = ConvertArrayToString(pv);
                        keyValArr.Add(string.Format("{0} : {1}", QMEChartHelper.FirstToLower(p.Name), pv));
                    }
                    else if (pv.GetType().ToString().ToLower().IndexOf("system.collections.generic.list") > -1
                        && pv.GetType().ToString().ToLower().IndexOf("qmec") > -1)
                    {//7.其他链表list类型
                        // Nested QMEC lists are written under data; for example, a FunData list of
                        // QMECFunnelData gives data : [{...},...].
                        string tempKey = "data";
                        pv = ConvertListToJson(pv);
                        if (pv != null && !string.IsNullOrEmpty(pv.ToString()))
                        {
                            keyValArr.Add(string.Format("{0} : {1}", tempKey, pv));
                        }
                    }
                    else if (pv.GetType().ToString().ToLower().IndexOf("system.collections.generic.list") > -1
                        && pv.GetType().ToString().ToLower().IndexOf("system.double[]") > -1 && p.Name.ToLower() == "datalistarr")
                    {
                        string tempKey = "data";
                        List<double[]> dblLists = (List<double[]>)pv;
                        List<string> resultList = new List<string>();
                        foreach (var dblList in dblLists)
                        {
                            List<string> dblValues = new List<string>();
                            foreach (var dblValue in dblList)
                            {
                                dblValues.Add(dblValue.ToString());
                            }
                            resultList.Add("[" + string.Join(",", dblValues.ToArray()) + "]");
                        }
                        keyValArr.Add(string.Format("{0} : {1}", tempKey, "[" + string.Join(",", resultList.ToArray()) + "]"));
                    }
                    else if (pv.GetType().ToString().ToLower().IndexOf("qmec") > -1)
                    {//8.需解析的对象类型
                        // Nested models recurse through the public overload, so their own
                        // properties are not filtered by fieldList.
                        pv = ConvertModelToJson(pv);
                        if (pv != null && !string.IsNullOrEmpty(pv.ToString()))
                        {
                            keyValArr.Add(string.Format("{0} : {1}", QMEChartHelper.FirstToLower(p.Name), pv));
                        }
                    }
                }

            }

            if (keyValArr.Count <= 0) return string.Empty;
            return "{" + string.Join(",", keyValArr.ToArray()) + "}";
        }
        /// <summary>
        /// Builds the data array for pie, gauge and radar series. The branch is chosen from the
        /// list's own type name, so the list must be a generic list of QMECPieData, QMECGaugeData
        /// or QMECRadarData. When no branch adds an item, the result is "".
        /// </summary>
        private static string GetSeries_ObjectData(object dataList)
        {
            Type t = dataList.GetType();
            int l = Convert.ToInt32(t.GetProperty("Count").GetValue(dataList, null));

            List<string> reList = new List<string>();
            for (int i = 0; i < l; i++)
            {
                object item = t.GetProperty("Item").GetValue(dataList, new object[] { i });//对每个对象
                if (t.ToString().ToLower().IndexOf("QMECPieData".ToLower()) > -1 || t.ToString().ToLower().IndexOf("QMECGaugeData".ToLower()) > -1)
                {
                    // Value is written raw, so it must be numeric text; Name is encoded and
                    // quoted. Value "35" with Name "A" gives { value:35, name:'A' }.
                    reList.Add("{ value:" + BindHelper.GetPropertyValue(item, "Value") + ", name:'" + EncodeJavaScriptString(BindHelper.GetPropertyValue(item, "Name")) + "' }");
                }

                if (t.ToString().ToLower().IndexOf("QMECRadarData".ToLower()) > -1)
                {
                    // Radar items are serialised whole: a Name string and an int[] Value come out
                    // as name : 'A' and value : [8,5].
                    object reObj = QMEChartHelper.ConvertModelToJson(item);
                    reList.Add(reObj.ToString());
                }
            }
            if (reList.Count <= 0) return string.Empty;

            return "[" + string.Join(",", reList.ToArray()) + "]";
        }
        #endregion
        #region 其他辅助方法

        /// <summary>
        /// 枚举Category
        /// </summary>
        /// <param name="dataList"></param>
        /// <param name="findField"></param>
        /// <returns></returns>
        public static List<string> StatisticsCategory(object dataList, string findField)
        {
            if (dataList == null) return null;

            List<string> reList = new List<string>();
            Type t = dataList.GetType();
            // dataList must expose Count and an Item indexer, as a List<T> does.
            int l = Convert.ToInt32(t.GetProperty("Count").GetValue(dataList, null));
            for (int i = 0; i < l; i++)
            {
                object item = t.GetProperty("Item").GetValue(dataList, new object[] { i });//数据源每个对象
                // findField is read from each row by name through BindHelper.GetPropertyValue.
                object fieldValue = BindHelper.GetPropertyValue(item, findField);
                if (fieldValue != null)
                {
                    // The duplicate check scans the result list for every row, so the cost grows
                    // with rows times distinct values.
                    if (reList.Count(p => p == fieldValue.ToString()) <= 0)
                    {
                        reList.Add(fieldValue.ToString());
                    }
                }
            }
            return reList;
        }

        /// <summary>
        /// DataList转为Series
        /// </summary>
        /// <param name="qmEChart"></param>
        /// <returns></returns>
        public static List<QMECSerie> CovertDataToSeries(object qmEChart)
        {
            List<QMECSerie> eChartSerieList = new List<QMECSerie>();
            if (qmEChart is QMEChartLine)
            {
                QMEChartLine chart = qmEChart as QMEChartLine;
                if (chart.DataList != null)
                {
                    eChartSerieList = QMEChartHelper.FillDataToSerie(eChartSerieList,
                        chart.DataList,
                        chart.LineType,
                        chart.LegendField,
                        chart.XAxisField,
                        chart.ValueField,
                        chart.StackField,
                        chart.CateField,
                        chart.SubCateField);
                }
            }
            else if (qmEChart is QMEChartBar)
            {
                QMEChartBar chart = qmEChart as QMEChartBar;
                if (chart.DataList != null)
                {
                    // Horizontal bars (bar3, bar4) take their categories from YAxisField. Copying
                    // it into XAxisField makes FillDataToSerie index by it. The change is written
                    // into the chart object and persists after the call.
                    if ("bar3" == chart.BarType || "bar4" == chart.BarType)
                    {
                        chart.XAxisField = chart.YAxisField;
                    }
                    eChartSerieList = QMEChartHelper.FillDataToSerie(eChartSerieList,
                        chart.DataList,
                        chart.BarType,
                        chart.LegendField,
                        chart.XAxisField,
                        chart.ValueField,
                        chart.StackField,
                        chart.CateField,
                        chart.SubCateField);
                }
            }
            else if (qmEChart is QMEChartMap)
            {
                QMEChartMap chart = qmEChart as QMEChartMap;
                if (chart.DataList != null)
                {
                    // Map rows are grouped by LegendField, and StackField supplies the region name
                    // for each data point.
                    eChartSerieList = QMEChartHelper.FillDataToSerie(eChartSerieList,
                        chart.DataList,
                        chart.MapType,
                        chart.LegendField,
                        chart.StackField,
                        chart.ValueField);
                }
            }

            return eChartSerieList;
        }


        /// <summary>
        /// DataList转为PieData
        /// </summary>
        /// <param name="qmEChart"></param>
        /// <returns></returns>
        public static List<QMECPieData> CovertDataToPieData(object qmEChart)
        {
            List<QMECPieData> eChartPieDataList = new List<QMECPieData>();
            if (qmEChart is QMEChartPie)
            {
                QMEChartPie chart = qmEChart as QMEChartPie;
                if (chart.DataList != null)
                {
                    eChartPieDataList = QMEChartHelper.FillDataToPieData(eChartPieDataList,
                        chart.DataList,
                        chart.PieType,
                        chart.LegendField,
                        chart.ValueField);
                }
            }

            return eChartPieDataList;
        }


        /// <summary>
        /// DataList转为QMECFunnelData
        /// </summary>
        /// <param name="qmEChart"></param>
        /// <returns></returns>
        public static List<QMECFunnelData> CovertDataToFunnelData(object qmEChart)
        {
            // Turns a funnel chart's DataList into one QMECFunnelData per distinct legend value.
            // Values of repeated names are summed as integers.
            List<QMECFunnelData> eChartFunnelDataList = new List<QMECFunnelData>();
            if (qmEChart is QMEChartFunnel)
            {
                QMEChartFunnel chart = qmEChart as QMEChartFunnel;
                if (chart.DataList != null)
                {
                    eChartFunnelDataList = QMEChartHelper.FillDataToFunnel(eChartFunnelDataList,
                        chart.DataList,
                        chart.FunnelType,
                        chart.LegendField,
                        chart.ValueField);
                }
            }

            return eChartFunnelDataList;
        }

        /// <summary>
        /// 散点图数据转换
        /// </summary>
        /// <param name="qmEChart"></param>
        /// <returns></returns>
        public static List<QMECSerie> CovertDataToScatterData(object qmEChart)
        {
            List<QMECSerie> eChartSerieList = new List<QMECSerie>();
            if (qmEChart is QMEChartScatter)
            {
                QMEChartScatter chart = qmEChart as QMEChartScatter;
                if (chart.DataList != null)
                {
                    eChartSerieList = QMEChartHelper.FillDataToSerieScatter(eChartSerieList,
                        chart.DataList,
                        chart.ScatterType,
                        chart.LegendField,
                        chart.XAxisField,
                        chart.YAxisField,
                        chart.DiameterField);
                }
            }

            return eChartSerieList;
        }
        /// <summary>
        /// DataList转为QMECRadarData
        /// </summary>
        /// <param name="qmEChart"></param>
        /// <returns></returns>
        public static List<QMECRadarData> CovertDataToRadarData(object qmEChart)
        {
            List<QMECRadarData> eChartRadarDataList = new List<QMECRadarData>();
            if (qmEChart is QMEChartRadar)
            {
                QMEChartRadar chart = qmEChart as QMEChartRadar;
                if (chart.DataList != null)
                {
                    eChartRadarDataList = QMEChartHelper.FillDataToRadar(eChartRadarDataList,
                        chart.DataList,
                        chart.RadarType,
                        chart.LegendField,
                        chart.XAxisField,
                        chart.ValueField);
                }
            }

            return eChartRadarDataList;
        }



        /// <summary>
        /// DTO.QMECArea 转为 QMECSerie
        /// </summary>
        /// <param name="serieList"></param>
        /// <param name="dataList"></param>
        /// <returns></returns>
        public static List<QMECSerie> FillDataToSerie(List<QMECSerie> serieList, object dataList, string type, string LegendField, string XAxisField, string ValueField, string StackField, string CateField, string SubCateField)
        {
            serieList = new List<QMECSerie>();
            if (dataList != null)
            {
                // Computed from the same list and field as the indexes looked up below, so every
                // category met in a row has a slot.
                List<string> cate = StatisticsCategory(dataList, XAxisField);



                Type t = dataList.GetType();
                int l = Convert.ToInt32(t.GetProperty("Count").GetValue(dataList, null));
                for (int i = 0; i < l; i++)
                {
                    //数据源每个对象
                    object item = t.GetProperty("Item").GetValue(dataList, new object[] { i });
                    object dLegend = BindHelper.GetPropertyValue(item, LegendField);
                    object dCate = BindHelper.GetPropertyValue(item, XAxisField);
                    object dValue = BindHelper.GetPropertyValue(item, ValueField);

                    object dCateNew = null;
                    string cateNew = "";

                    object dSubCate = null;
                    string subCate = "";

                    object dStack = null;
                    string stack = "";

                    // A row missing the legend, category or value is skipped here. Its category
                    // still has a slot from StatisticsCategory, and that slot stays null in every
                    // series.
                    if (dLegend != null && dCate != null && dValue != null)
                    {
                        string temLegend = dLegend.ToString();
                        string tempCate = dCate.ToString();
                        string tempValue = dValue.ToString();

                        // The stack, category and sub-category fields are optional; an empty field
                        // name leaves the value as "".
                        if(!string.IsNullOrEmpty(StackField))
                        {
                            dStack = BindHelper.GetPropertyValue(item, StackField);
                            if (dStack != null)
                            {
                                stack = dStack.ToString();
                            }
                        }

                        if (!string.IsNullOrEmpty(CateField))
                        {
                            dCateNew = BindHelper.GetPropertyValue(item, CateField);
                            if (dCateNew != null)
                            {
                                cateNew = dCateNew.ToString();
                            }
                        }

                        if (!string.IsNullOrEmpty(SubCateField))
                        {
                            dSubCate = BindHelper.GetPropertyValue(item, SubCateField);
                            if (dSubCate != null)
                            {
                                subCate = dSubCate.ToString();
                            }
                        }

                        // Cate and Stack come from the first row of each legend only; later rows
                        // for that legend fill only Data and SubCate.
                        QMECSerie serie = serieList.Find(p => p.Name == temLegend);
                        if (serie == null)
                        {
                            // line1 is plain, line2 stacked, line3 smooth with a filled area,
                            // line4 stacked with a filled area. bar1 is plain with Smooth set,
                            // bar2 stacked, bar3 plain, and bar4 stacked with labels placed inside
                            // right.
                            switch (type)
                            {
                                case "line1":
                                    serie = new QMECSerie
                                    {
                                        Cate = cateNew,
                                        SubCate = new string[cate.Count],
                                        Name = temLegend,
                                        Type = "line",
                                        Data = new string[cate.Count]
                                    };

                                    break;
                                case "line2":
                                    serie = new QMECSerie
                                    {
                                        Cate = cateNew,
                                        SubCate = new string[cate.Count],
                                        Name = temLegend,
                                        Type = "line",
                                        Stack = stack,
                                        Data = new string[cate.Count]
                                    };

                                    break;
                                case "line3":
                                    serie = new QMECSerie
                                    {
                                        Cate = cateNew,
                                        SubCate = new string[cate.Count],
                                        Name = temLegend,
                                        Type = "line",
                                        Smooth = true,
                                        ItemStyle = new QMECItemStyle
                                        {
                                            Normal = new QMECNormal { AreaStyle = new QMECAreaStyle { Type = "default" } }
                                        },
                                        Data = new string[cate.Count]
                                    };

                                    break;
                                case "line4":
                                    serie = new QMECSerie
                                    {
                                        Cate = cateNew,
                                        SubCate = new string[cate.Count],
                                        Name = temLegend,
                                        Type = "line",
                                        Stack = stack,
                                        ItemStyle = new QMECItemStyle
                                        {
                                            Normal = new QMECNormal { AreaStyle = new QMECAreaStyle { Type = "default" } }
                                        },
                                        Data = new string[cate.Count]
                                    };
                                    break;
                                case "bar1":
                                    serie = new QMECSerie
                                    {
                                        Cate = cateNew,
                                        SubCate = new string[cate.Count],
                                        Name = temLegend,
                                        Type = "bar",
                                        Smooth = true,
                                        Data = new string[cate.Count]
                                    };

                                    break;
                                case "bar2":
                                    serie = new QMECSerie
                                    {
                                        Cate = cateNew,
                                        SubCate = new string[cate.Count],
                                        Name = temLegend,
                                        Type = "bar",
                                        Stack = stack,
                                        Data = new string[cate.Count]
                                    };

                                    break;
                                case "bar3":
                                    serie = new QMECSerie
                                    {
                                        Cate = cateNew,
                                        SubCate = new string[cate.Count],
                                        Name = temLegend,
                                        Type = "bar",
                                        Data = new string[cate.Count]
                                    };

                                    break;
                                case "bar4":
                                    serie = new QMECSerie
                                    {
                                        Cate = cateNew,
                                        SubCate = new string[cate.Count],
                                        Name = temLegend,
                                        Type = "bar",
                                        Stack = stack,
                                        ItemStyle = new QMECItemStyle
                                        {
                                            Normal = new QMECNormal { Label = new QMECLabel { Show = true, Position = "insideRight" } }
                                        },
                                        Data = new string[cate.Count]
                                    };
                                    break;
                                default:
                                    break;
                            }

                            serieList.Add(serie);
                        }

                        // Data holds the raw value string, which ConvertArrayToString writes
                        // unquoted later, so values must be numeric text.
                        var index = cate.IndexOf(tempCate);
                        serie.Data[index] = tempValue;
                        // SubCate is stored already single-quoted and encoded, because
                        // ConvertArrayToString adds no quotes; a sub-category x becomes 'x' in the
                        // output array.
                        serie.SubCate[index] = "'" + EncodeJavaScriptString(subCate) + "'";
                    }
                }
            }
            return serieList;
        }
        /// <summary>
        /// DTO.QMECPie 转为 QMECPieData
        /// </summary>
        /// <param name="serieList"></param>
        /// <param name="dataList"></param>
        /// <returns></returns>
        public static List<QMECPieData> FillDataToPieData(List<QMECPieData> serieList, object dataList, string type, string LegendField, string ValueField)
        {
            serieList = new List<QMECPieData>();
            if (dataList != null)
            {
                Type t = dataList.GetType();
                int l = Convert.ToInt32(t.GetProperty("Count").GetValue(dataList, null));
                for (int i = 0; i < l; i++)
                {
                    //数据源每个对象
                    object item = t.GetProperty("Item").GetValue(dataList, new object[] { i });
                    object dLegend = BindHelper.GetPropertyValue(item, LegendField);
                    object dValue = BindHelper.GetPropertyValue(item, ValueField);

                    if (dLegend != null && dValue != null)
                    {
                        string temLegend = dLegend.ToString();
                        string tempValue = dValue.ToString();

                        QMECPieData serie = serieList.Find(p => p.Name == temLegend);
                        if (serie == null)
                        {
                            serie = new QMECPieData
                            {
                                Name = temLegend,
                                Value = tempValue,
                            };
                            serieList.Add(serie);
                        }

                        // Overwritten on every row, so for a repeated name the last row's value
                        // remains; nothing is summed.
                        serie.Value = tempValue;
                    }
                }
            }
            return serieList;
        }
        /// <summary>
        /// DTO.QMECFunnelData 转为 QMECFunnelData
        /// </summary>
        /// <param name="serieList"></param>
        /// <param name="dataList"></param>
        /// <returns></returns>
        public static List<QMECFunnelData> FillDataToFunnel(List<QMECFunnelData> serieList, object dataList, string type, string LegendField, string ValueField)
        {
            // Builds one QMECFunnelData per distinct legend value from rows that have both a
            // legend and a value.
            serieList = new List<QMECFunnelData>();
            if (dataList != null)
            {
                Type t = dataList.GetType();
                int l = Convert.ToInt32(t.GetProperty("Count").GetValue(dataList, null));
                for (int i = 0; i < l; i++)
                {
                    //数据源每个对象
                    object item = t.GetProperty("Item").GetValue(dataList, new object[] { i });
                    object dLegend = BindHelper.GetPropertyValue(item, LegendField);
                    object dValue = BindHelper.GetPropertyValue(item, ValueField);

                    if (dLegend != null && dValue != null)
                    {
                        string temLegend = dLegend.ToString();
                        string tempValue = dValue.ToString();

                        QMECFunnelData serie = serieList.Find(p => p.Name == temLegend);
                        if (serie == null)
                        {
                            serie = new QMECFunnelData
                            {
                                Name = temLegend,
                                Value = tempValue,
                            };
                            serieList.Add(serie);
                        }
                        else
                        {
                            // Repeated names are summed: (A, 3) then (A, 4) give A = "7".
                            // Convert.ToInt32 parses strings, so non-integer text such as "3.5"
                            // throws FormatException.
                            serie.Value = (Convert.ToInt32(serie.Value) + Convert.ToInt32(tempValue)).ToString();
                        }
                    }
                }
            }
            return serieList;
        }

        /// <summary>
        /// DTO.QMECRadar 转为 QMECRadarData
        /// </summary>
        /// <param name="serieList"></param>
        /// <param name="dataList"></param>
        /// <returns></returns>
        public static List<QMECRadarData> FillDataToRadar(List<QMECRadarData> serieList, object dataList, string type, string legendField, string xAxisField, string valueField)
        {
            serieList = new List<QMECRadarData>();
            if (dataList != null)
            {
                List<string> axis = StatisticsCategory(dataList, xAxisField);



                Type t = dataList.GetType();
                int l = Convert.ToInt32(t.GetProperty("Count").GetValue(dataList, null));
                for (int i = 0; i < l; i++)
                {
                    //数据源每个对象
                    object item = t.GetProperty("Item").GetValue(dataList, new object[] { i });
                    object dLegend = BindHelper.GetPropertyValue(item, legendField);
                    object dValue = BindHelper.GetPropertyValue(item, valueField);
                    object dxAxis = BindHelper.GetPropertyValue(item, xAxisField);

                    if (dLegend != null && dxAxis != null && dValue != null)
                    {
                        string temLegend = dLegend.ToString();
                        string temValue = dValue.ToString();
                        string temAxis = dxAxis.ToString();

                        QMECRadarData serie = serieList.Find(p => p.Name == temLegend);
                        if (serie == null)
                        {
                            serie = new QMECRadarData
                            {
                                Name = temLegend,
                                Value = new int[axis.Count]
                            };
                            serieList.Add(serie);
                        }
                        var index = axis.IndexOf(temAxis);
                        serie.Value[index] = Convert.ToInt32(temValue);
                    }
                }
            }
            return serieList;
        }

        /// <summary>
        /// DTO.QMECMap 转为 QMECSerie
        /// </summary>
        /// <param name="serieList"></param>
        /// <param name="dataList"></param>
        /// <returns></returns>
        public static List<QMECSerie> FillDataToSerie(List<QMECSerie> serieList, object dataList, string type, string LegendField, string StackField, string ValueField)
        {
            serieList = new List<QMECSerie>();
            if (dataList != null)
            {
                Type t = dataList.GetType();
                int l = Convert.ToInt32(t.GetProperty("Count").GetValue(dataList, null));
                for (int i = 0; i < l; i++)
                {
                    //数据源每个对象
                    object item = t.GetProperty("Item").GetValue(dataList, new object[] { i });
                    object dLegend = BindHelper.GetPropertyValue(item, LegendField);
                    object dStack = BindHelper.GetPropertyValue(item, StackField);
                    object dValue = BindHelper.GetPropertyValue(item, ValueField);


                    // Rows need all three fields. The region name is encoded, while the value is
                    // inserted raw and must be numeric text.
                    if (dLegend != null && dStack != null && dValue != null)
                    {
                        string temLegend = dLegend.ToString();
                        string tempValue = dValue.ToString();
                        string tempStack = dStack.ToString();


                        QMECSerie serie = serieList.Find(p => p.Name == temLegend);
                        if (serie == null)
                        {
                            serie = new QMECSerie
                            {
                                Name = temLegend,
                                Type = "map",
                                MapType = "china",
                                ItemStyle = new QMECItemStyle
                                {
                                    Normal = new QMECNormal
                                    {
                                        Label = new QMECLabel { Show = true }
                                    },
                                    Emphasis = new QMECEmphasis
                                    {
                                        Label = new QMECLabel { Show = true }
                                    }
                                },
                                Data = new string[l]
                            };
                            serieList.Add(serie);
                        }


                        // Filled at the row index i, not a per-series counter, which is why empty
                        // slots remain until the compaction below.
                        serie.Data[i] = "{name: '" + EncodeJavaScriptString(tempStack) + "',value:" + tempValue + "}";
                    }
                }
            }

            // Removes the unused slots, so each series lists only its own points, in row order.
            foreach (var item in serieList)
            {
                List<string> data = new List<string>();
                foreach (var areaData in item.Data)
                {
                    if (!string.IsNullOrEmpty(areaData))
                    {
                        data.Add(areaData);
                    }
                }
                item.Data = data.ToArray();
            }

            return serieList;
        }

        /// <summary>
        /// DTO.QMECScatter 转为 QMECSerie（散点图）
        /// </summary>
        /// <param name="serieList"></param>
        /// <param name="dataList"></param>
        /// <param name="legendField"></param>
        /// <param name="xField"></param>
        /// <param name="yField"></param>
        /// <param name="diameterField"></param>
        /// <returns></returns>
        public static List<QMECSerie> FillDataToSerieScatter(List<QMECSerie> serieList, object dataList, string type, string legendField, string xField, string yField, string diameterField)
        {
            serieList = new List<QMECSerie>();
            if (dataList != null)
            {
                Type t = dataList.GetType();
                //Count 获取对象个数
                int l = Convert.ToInt32(t.GetProperty("Count").GetValue(dataList, null));

                for (int i = 0; i < l; i++)
                {
                    //dataList使用游标获取对象
                    object item = t.GetProperty("Item").GetValue(dataList, new object[] { i });
                    object dLegend = BindHelper.GetPropertyValue(item, legendField);
                    object dX = BindHelper.GetPropertyValue(item, xField);
                    object dValue = BindHelper.GetPropertyValue(item, yField);

                    object dDiameter = null;

                    // The size field is read only for types other than scatter1.
                    if (type != "scatter1")
                    {
                        if (!string.IsNullOrEmpty(diameterField))
                        {
                            dDiameter = BindHelper.GetPropertyValue(item, diameterField);
                        }
                    }

                    if (dLegend != null && dX != null && dValue != null)
                    {
                        string temLegend = dLegend.ToString();
                        string tempX = dX.ToString();
                        string temValue = dValue.ToString();

                        string tempDiameter = "0";

                        if (type != "scatter1" && dDiameter != null)
                        {
                            tempDiameter = dDiameter.ToString();
                        }

                        // Points are appended in row order within each legend's series.
                        QMECSerie serie = serieList.Find(p => p.Name == temLegend);
                        if (serie == null)
                        {
                            if (type == "scatter1")
                            {
                                serie = new QMECSerie
                                {
                                    Name = temLegend,
                                    Type = "scatter",
                                    DataListArr = new List<double[]> { new double[] { Convert.ToDouble(tempX), Convert.ToDouble(temValue) } },
                                };
                            }
                            else
                            {
                                // The symbol size comes from the third element: a size of 40 gives
                                // Math.round(40 / 5) = 8. The field-filtered serialiser writes
                                // SymbolSize raw, so this text becomes a function in the option.
                                serie = new QMECSerie
                                {
                                    Name = temLegend,
                                    Type = "scatter",
                                    SymbolSize = "function (value){return Math.round(value[2] / 5);}",
                                    DataListArr = new List<double[]> { new double[] { Convert.ToDouble(tempX), Convert.ToDouble(temValue), Convert.ToDouble(tempDiameter) } },
                                };
                            }

                            serieList.Add(serie);
                        }
                        else
                        {

                            if (type == "scatter1")
                            {
                                serie.DataListArr.Add(new double[] { Convert.ToDouble(tempX), Convert.ToDouble(temValue) });
                            }
                            else
                            {
                                serie.DataListArr.Add(new double[] { Convert.ToDouble(tempX), Convert.ToDouble(temValue), Convert.ToDouble(tempDiameter) });
                            }
                        }
                    }
                }
            }
            return serieList;
        }
        #endregion
        #region Echart快速创建静态方法
        #region Line相关
        /// <summary>
        /// Builds the option literal for a basic line chart. Parts are appended in the order base
        /// config, tooltip, legend, toolbox, calculable, xAxis, yAxis, series, and the parts
        /// written here end with a comma. A missing tooltip, legend or xAxis is created with
        /// defaults and stored on chartConfig. Legend.Data and XAxis.Data are replaced by distinct
        /// values from DataList whenever DataList is set. Series are serialised from
        /// chartConfig.Series, filtered to the listed fields.
        /// </summary>
        public static string CreateLine1(QMEChartLine chartConfig)
        {
            if (chartConfig == null) return "";
            StringBuilder reStr = new StringBuilder();
            reStr.Append("{");

            //BaseConfig
            reStr.Append(chartConfig.GetChartBaseConfig());

            //1.Tooltip
            if (chartConfig.HaveTooltip)
            {
                if (chartConfig.Tooltip == null)
                {
                    // Defaults are stored on chartConfig, so a second call with the same object
                    // reuses them and skips this block. An axis trigger shows one tooltip for all
                    // series at a category.
                    chartConfig.Tooltip = new QMECTooltip() { Trigger = "axis" };
                }
                reStr.Append("   tooltip:" + ConvertModelToJson(chartConfig.Tooltip) + ",");
            }

            //2.Legend
            if (chartConfig.HaveLegend)
            {
                if (chartConfig.Legend == null)
                {
                    chartConfig.Legend = new QMECLegend();
                }

                if (chartConfig.DataList != null)
                {
                    // Legend entries are the distinct LegendField values, which match the series
                    // names FillDataToSerie creates from the same field.
                    chartConfig.Legend.Data = StatisticsCategory(chartConfig.DataList, chartConfig.LegendField);
                }
                reStr.Append("	  legend:" + ConvertModelToJson(chartConfig.Legend) + ",");
            }

            //3.ToolBox
            reStr.Append(chartConfig.GetToolboxConfig(new List<string> { "line", "bar" }));

            //4.Calculable
            reStr.Append("	  calculable:" + GetCalculable(chartConfig) + ",");

            //5.XAxis
            if (chartConfig.HaveXAxis)
            {
                if (chartConfig.XAxis == null)
                {
                    chartConfig.XAxis = new QMECXAxis() { Data = new List<string>() };
                    chartConfig.XAxis.Type = "category";
                    // The char[] is written raw, giving boundaryGap : false in the option.
                    chartConfig.XAxis.BoundaryGap = "false".ToCharArray();
                }

                if (chartConfig.DataList != null)
                {
                    // Axis labels follow the same distinct-value order that FillDataToSerie uses
                    // for its Data slots, which keeps each value under its own category.
                    chartConfig.XAxis.Data = StatisticsCategory(chartConfig.DataList, chartConfig.XAxisField);
                }
                // The single axis is wrapped in [ ] so that xAxis is an array of axes.
                reStr.Append("	  xAxis:[" + ConvertModelToJson(chartConfig.XAxis) + "],");
            }

            //6.YAxis
            reStr.Append(chartConfig.GetYAxisConfig());

            //7.Series
            List<string> series = new List<string>();
            // Only these series fields are written; each name is compared, ignoring case, with the
            // lowered-first property names.
            series.Add("name");
            series.Add("type");
            series.Add("stack");
            series.Add("data");
            series.Add("markPoint");
            series.Add("markLine");
            series.Add("ItemStyle");
            reStr.Append("	  series: 	" + QMEChartHelper.GetSeries_Data(chartConfig.Series, series));

            // Nothing follows series, so it is written without a trailing comma and closes the
            // object.
            reStr.Append("}");

            return reStr.ToString();
        }

        /// <summary>
        /// Stacked line variant: the same layout as CreateLine1, with stack and tiled toggles in
        /// the toolbox and no markPoint or markLine series fields.
        /// </summary>
        public static string CreateLine2(QMEChartLine chartConfig)
        {
            if (chartConfig == null) return "";
            StringBuilder reStr = new StringBuilder();
            reStr.Append("{");

            //BaseConfig
            reStr.Append(chartConfig.GetChartBaseConfig());

            //1.Tooltip
            if (chartConfig.HaveTooltip)
            {
                if (chartConfig.Tooltip == null)
                {
                    chartConfig.Tooltip = new QMECTooltip() { Trigger = "axis" };
                }
                reStr.Append("   tooltip:" + ConvertModelToJson(chartConfig.Tooltip) + ",");
            }

            //2.Legend
            if (chartConfig.HaveLegend)
            {
                if (chartConfig.Legend == null)
                {
                    chartConfig.Legend = new QMECLegend();
                }

                if (chartConfig.DataList != null)
                {
                    chartConfig.Legend.Data = StatisticsCategory(chartConfig.DataList, chartConfig.LegendField);
                }
                reStr.Append("	  legend:" + ConvertModelToJson(chartConfig.Legend) + ",");
            }

            //3.ToolBox
            reStr.Append(chartConfig.GetToolboxConfig(new List<string> { "line", "bar", "stack", "tiled" }));

            //4.Calculable
            reStr.Append("	  calculable:" + GetCalculable(chartConfig) + ",");

            //5.XAxis
            if (chartConfig.HaveXAxis)
            {
                if (chartConfig.XAxis == null)
                {
                    chartConfig.XAxis = new QMECXAxis() { Data = new List<string>() };
                    chartConfig.XAxis.Type = "category";
                    chartConfig.XAxis.BoundaryGap = "false".ToCharArray();
                }

                if (chartConfig.DataList != null)
                {
                    chartConfig.XAxis.Data = StatisticsCategory(chartConfig.DataList, chartConfig.XAxisField);
                }
                reStr.Append("	  xAxis:[" + ConvertModelToJson(chartConfig.XAxis) + "],");
            }

            //6.YAxis
            reStr.Append(chartConfig.GetYAxisConfig());

            //7.Series
            List<string> series = new List<string>();
            series.Add("name");
            series.Add("type");
            series.Add("stack");
            series.Add("data");
            series.Add("ItemStyle");
            reStr.Append("	  series: 	" + QMEChartHelper.GetSeries_Data(chartConfig.Series, series));

            reStr.Append("}");

            return reStr.ToString();
        }

        /// <summary>
        /// Smooth area variant: series include smooth and itemStyle, which FillDataToSerie sets for
        /// line3.
        /// </summary>
        public static string CreateLine3(QMEChartLine chartConfig)
        {
            if (chartConfig == null) return "";
            StringBuilder reStr = new StringBuilder();
            reStr.Append("{");

            //BaseConfig
            reStr.Append(chartConfig.GetChartBaseConfig());

            //1.Tooltip
            if (chartConfig.HaveTooltip)
            {
                if (chartConfig.Tooltip == null)
                {
                    chartConfig.Tooltip = new QMECTooltip() { Trigger = "axis" };
                }
                reStr.Append("   tooltip:" + ConvertModelToJson(chartConfig.Tooltip) + ",");
            }

            //2.Legend
            if (chartConfig.HaveLegend)
            {
                if (chartConfig.Legend == null)
                {
                    chartConfig.Legend = new QMECLegend();
                }

                if (chartConfig.DataList != null)
                {
                    chartConfig.Legend.Data = StatisticsCategory(chartConfig.DataList, chartConfig.LegendField);
                }
                reStr.Append("	  legend:" + ConvertModelToJson(chartConfig.Legend) + ",");
            }

            //3.ToolBox
            reStr.Append(chartConfig.GetToolboxConfig(new List<string> { "line", "bar", "stack", "tiled" }));

            //4.Calculable
            reStr.Append("	  calculable:" + GetCalculable(chartConfig) + ",");

            //5.XAxis
            if (chartConfig.HaveXAxis)
            {
                if (chartConfig.XAxis == null)
                {
                    chartConfig.XAxis = new QMECXAxis() { Data = new List<string>() };
                    chartConfig.XAxis.Type = "category";
                    chartConfig.XAxis.BoundaryGap = "false".ToCharArray();
                }

                if (chartConfig.DataList != null)
                {
                    chartConfig.XAxis.Data = StatisticsCategory(chartConfig.DataList, chartConfig.XAxisField);
                }
                reStr.Append("	  xAxis:[" + ConvertModelToJson(chartConfig.XAxis) + "],");
            }

            //6.YAxis
            reStr.Append(chartConfig.GetYAxisConfig());

            //7.Series
            List<string> series = new List<string>();
            series.Add("name");
            series.Add("type");
            series.Add("smooth");
            series.Add("itemStyle");
            series.Add("data");
            reStr.Append("	  series:" + QMEChartHelper.GetSeries_Data(chartConfig.Series, series));

            reStr.Append("}");

            return reStr.ToString();
        }

        /// <summary>
        /// Stacked area variant: series include stack and itemStyle, as FillDataToSerie builds them
        /// for line4.
        /// </summary>
        public static string CreateLine4(QMEChartLine chartConfig)
        {
            if (chartConfig == null) return "";
            StringBuilder reStr = new StringBuilder();
            reStr.Append("{");

            //BaseConfig
            reStr.Append(chartConfig.GetChartBaseConfig());

            //1.Tooltip
            if (chartConfig.HaveTooltip)
            {
                if (chartConfig.Tooltip == null)
                {
                    chartConfig.Tooltip = new QMECTooltip() { Trigger = "axis" };
                }
                reStr.Append("   tooltip:" + ConvertModelToJson(chartConfig.Tooltip) + ",");
            }

            //2.Legend
            if (chartConfig.HaveLegend)
            {
                if (chartConfig.Legend == null)
                {
                    chartConfig.Legend = new QMECLegend();
                }

                if (chartConfig.DataList != null)
                {
                    chartConfig.Legend.Data = StatisticsCategory(chartConfig.DataList, chartConfig.LegendField);
                }
                reStr.Append("	  legend:" + ConvertModelToJson(chartConfig.Legend) + ",");
            }

            //3.ToolBox
            reStr.Append(chartConfig.GetToolboxConfig(new List<string> { "line", "bar", "stack", "tiled" }));

            //4.Calculable
            reStr.Append("	  calculable:" + GetCalculable(chartConfig) + ",");

            //5.XAxis
            if (chartConfig.HaveXAxis)
            {
                if (chartConfig.XAxis == null)
                {
                    chartConfig.XAxis = new QMECXAxis() { Data = new List<string>() };
                    chartConfig.XAxis.Type = "category";
                    chartConfig.XAxis.BoundaryGap = "false".ToCharArray();
                }

                if (chartConfig.DataList != null)
                {
                    chartConfig.XAxis.Data = StatisticsCategory(chartConfig.DataList, chartConfig.XAxisField);
                }
                reStr.Append("	  xAxis:[" + ConvertModelToJson(chartConfig.XAxis) + "],");
            }

            //6.YAxis
            reStr.Append(chartConfig.GetYAxisConfig());

            //7.Series
            List<string> series = new List<string>();
            series.Add("name");
            series.Add("type");
            series.Add("stack");
            series.Add("data");
            series.Add("itemStyle");
            reStr.Append("	  series: 	" + GetSeries_Data(chartConfig.Series, series));


            reStr.Append("}");

            return reStr.ToString();
        }
        #endregion

        #region Bar相关
        /// <summary>
        /// Vertical bar chart. It differs from the line builders in boundaryGap true, which leaves
        /// half a category of space at each axis end, and in writing the cate, subcate and
        /// yAxisIndex series fields.
        /// </summary>
        public static string CreateBar1(QMEChartBar chartConfig)
        {
            if (chartConfig == null) return "";
            StringBuilder reStr = new StringBuilder();
            reStr.Append("{");

            //BaseConfig
            reStr.Append(chartConfig.GetChartBaseConfig());

            //1.Tooltip
            if (chartConfig.HaveTooltip)
            {
                if (chartConfig.Tooltip == null)
                {
                    chartConfig.Tooltip = new QMECTooltip() { Trigger = "axis" };
                }
                reStr.Append("   tooltip:" + ConvertModelToJson(chartConfig.Tooltip) + ",");
            }

            //2.Legend
            if (chartConfig.HaveLegend)
            {
                if (chartConfig.Legend == null)
                {
                    chartConfig.Legend = new QMECLegend();
                }

                if (chartConfig.DataList != null)
                {
                    chartConfig.Legend.Data = StatisticsCategory(chartConfig.DataList, chartConfig.LegendField);
                }
                reStr.Append("	  legend:" + ConvertModelToJson(chartConfig.Legend) + ",");
            }

            //3.ToolBox
            reStr.Append(chartConfig.GetToolboxConfig(new List<string> { "line", "bar" }));

            //4.Calculable
            reStr.Append("	  calculable:" + GetCalculable(chartConfig) + ",");

            //5.XAxis
            if (chartConfig.HaveXAxis)
            {
                if (chartConfig.XAxis == null)
                {
                    chartConfig.XAxis = new QMECXAxis() { Data = new List<string>() };
                    chartConfig.XAxis.Type = "category";
                    chartConfig.XAxis.BoundaryGap = "true".ToCharArray();
                }

                if (chartConfig.DataList != null)
                {
                    chartConfig.XAxis.Data = StatisticsCategory(chartConfig.DataList, chartConfig.XAxisField);
                }
                reStr.Append("	  xAxis:[" + ConvertModelToJson(chartConfig.XAxis) + "],");
            }

            //6.YAxis
            reStr.Append(chartConfig.GetYAxisConfig());

            //7.Series
            List<string> series = new List<string>();
            // cate and subcate carry FillDataToSerie's Cate string and pre-quoted SubCate array
            // into each series object.
            series.Add("cate");
            series.Add("subcate");
            series.Add("name");
            series.Add("type");
            series.Add("data");
            series.Add("markPoint");
            series.Add("markLine");
            series.Add("yAxisIndex");
            series.Add("ItemStyle");
            reStr.Append("	  series:" + GetSeries_Data(chartConfig.Series, series));

            reStr.Append("}");

            return reStr.ToString();
        }

        /// <summary>
        /// Horizontal bar chart. The x axis defaults to a value axis and takes no category data
        /// from DataList, and GetYAxisConfig(true) is used instead of the plain y axis.
        /// </summary>
        public static string CreateBar3(QMEChartBar chartConfig)
        {
            if (chartConfig == null) return "";
            StringBuilder reStr = new StringBuilder();
            reStr.Append("{");

            //BaseConfig
            reStr.Append(chartConfig.GetChartBaseConfig());

            //1.Tooltip
            if (chartConfig.HaveTooltip)
            {
                if (chartConfig.Tooltip == null)
                {
                    chartConfig.Tooltip = new QMECTooltip() { Trigger = "axis" };
                }
                reStr.Append("   tooltip:" + ConvertModelToJson(chartConfig.Tooltip) + ",");
            }

            //2.Legend
            if (chartConfig.HaveLegend)
            {
                if (chartConfig.Legend == null)
                {
                    chartConfig.Legend = new QMECLegend();
                }

                if (chartConfig.DataList != null)
                {
                    chartConfig.Legend.Data = StatisticsCategory(chartConfig.DataList, chartConfig.LegendField);
                }
                reStr.Append("	  legend:" + ConvertModelToJson(chartConfig.Legend) + ",");
            }

            //3.ToolBox
            reStr.Append(chartConfig.GetToolboxConfig(new List<string> { "line", "bar" }));

            //4.Calculable
            reStr.Append("	  calculable:" + GetCalculable(chartConfig) + ",");

            //5.XAxis
            if (chartConfig.HaveXAxis)
            {
                if (chartConfig.XAxis == null)
                {
                    chartConfig.XAxis = new QMECXAxis() { Data = new List<string>() };
                    chartConfig.XAxis.Type = "value";
                    // The char[] form writes the array raw, giving boundaryGap : [0,0.01].
                    chartConfig.XAxis.BoundaryGap = "[0,0.01]".ToCharArray();
                }
                reStr.Append("	  xAxis:[" + ConvertModelToJson(chartConfig.XAxis) + "],");
            }

            //6.YAxis
            reStr.Append(chartConfig.GetYAxisConfig(true));

            //7.Series
            List<string> series = new List<string>();
            series.Add("name");
            series.Add("type");
            series.Add("data");
            series.Add("ItemStyle");
            reStr.Append("	  series:" + GetSeries_Data(chartConfig.Series, series));

            reStr.Append("}");

            return reStr.ToString();
        }

        /// <summary>
        /// Stacked vertical bars, with a shadow axis pointer in the default tooltip; series include
        /// barWidth and stack.
        /// </summary>
        public static string CreateBar2(QMEChartBar chartConfig)
        {
            if (chartConfig == null) return "";
            StringBuilder reStr = new StringBuilder();
            reStr.Append("{");

            //BaseConfig
            reStr.Append(chartConfig.GetChartBaseConfig());

            //1.Tooltip
            if (chartConfig.HaveTooltip)
            {
                if (chartConfig.Tooltip == null)
                {
                    // A shadow axis pointer highlights the whole category band under the cursor.
                    chartConfig.Tooltip = new QMECTooltip()
                    {
                        Trigger = "axis",
                        AxisPointer = new QMECAxisPointer() { Type = "shadow" }
                    };
                }
                reStr.Append("   tooltip:" + ConvertModelToJson(chartConfig.Tooltip) + ",");
            }

            //2.Legend
            if (chartConfig.HaveLegend)
            {
                if (chartConfig.Legend == null)
                {
                    chartConfig.Legend = new QMECLegend();
                }

                if (chartConfig.DataList != null)
                {
                    chartConfig.Legend.Data = StatisticsCategory(chartConfig.DataList, chartConfig.LegendField);
                }
                reStr.Append("	  legend:" + ConvertModelToJson(chartConfig.Legend) + ",");
            }

            //3.ToolBox
            reStr.Append(chartConfig.GetToolboxConfig(new List<string> { "line", "bar", "stack", "tiled" }));

            //4.Calculable
            reStr.Append("	  calculable:" + GetCalculable(chartConfig) + ",");

            //5.XAxis
            if (chartConfig.HaveXAxis)
            {
                if (chartConfig.XAxis == null)
                {
                    chartConfig.XAxis = new QMECXAxis() { Data = new List<string>() };
                    chartConfig.XAxis.Type = "category";
                    chartConfig.XAxis.BoundaryGap = "true".ToCharArray();
                }
                if (chartConfig.DataList != null)
                {
                    chartConfig.XAxis.Data = StatisticsCategory(chartConfig.DataList, chartConfig.XAxisField);
                }
                reStr.Append("	  xAxis:[" + ConvertModelToJson(chartConfig.XAxis) + "],");
            }

            //6.YAxis
            reStr.Append(chartConfig.GetYAxisConfig());

            //7.Series
            List<string> series = new List<string>();
            series.Add("name");
            series.Add("type");
            series.Add("data");
            series.Add("markLine");
            series.Add("barWidth");
            series.Add("stack");
            series.Add("ItemStyle");
            reStr.Append("	   series:" + GetSeries_Data(chartConfig.Series, series));

            reStr.Append("}");

            return reStr.ToString();
        }

        /// <summary>
        /// Stacked horizontal bars: a value x axis and GetYAxisConfig(true), with itemStyle
        /// carrying the inside-right labels that FillDataToSerie sets for bar4.
        /// </summary>
        public static string CreateBar4(QMEChartBar chartConfig)
        {
            if (chartConfig == null) return "";
            StringBuilder reStr = new StringBuilder();
            reStr.Append("{");

            //BaseConfig
            reStr.Append(chartConfig.GetChartBaseConfig());

            //1.Tooltip
            if (chartConfig.HaveTooltip)
            {
                if (chartConfig.Tooltip == null)
                {
                    chartConfig.Tooltip = new QMECTooltip()
                    {
                        Trigger = "axis",
                        AxisPointer = new QMECAxisPointer() { Type = "shadow" }
                    };
                }
                reStr.Append("   tooltip:" + ConvertModelToJson(chartConfig.Tooltip) + ",");
            }

            //2.Legend
            if (chartConfig.HaveLegend)
            {
                if (chartConfig.Legend == null)
                {
                    chartConfig.Legend = new QMECLegend();
                }

                if (chartConfig.DataList != null)
                {
                    chartConfig.Legend.Data = StatisticsCategory(chartConfig.DataList, chartConfig.LegendField);
                }
                reStr.Append("	  legend:" + ConvertModelToJson(chartConfig.Legend) + ",");
            }

            //3.ToolBox
            reStr.Append(chartConfig.GetToolboxConfig(new List<string> { "line", "bar", "stack", "tiled" }));

            //4.Calculable
            reStr.Append("	  calculable:" + GetCalculable(chartConfig) + ",");

            //5.XAxis
            if (chartConfig.HaveXAxis)
            {
                if (chartConfig.XAxis == null)
                {
                    chartConfig.XAxis = new QMECXAxis() { Data = new List<string>() };
                    chartConfig.XAxis.Type = "value";
                }
                reStr.Append("	  xAxis:[" + ConvertModelToJson(chartConfig.XAxis) + "],");
            }

            //6.YAxis
            reStr.Append(chartConfig.GetYAxisConfig(true));

            //7.Series
            List<string> series = new List<string>();
            series.Add("name");
            series.Add("type");
            series.Add("data");
            series.Add("itemStyle");
            series.Add("stack");
            reStr.Append("	  series:" + GetSeries_Data(chartConfig.Series, series));

            reStr.Append("}");

            return reStr.ToString();
        }
        #endregion

        #region Pie相关
        /// <summary>
        /// Pie chart built from PieData rather than Series. A missing Serie is created with
        /// placeholders: Center "Auto" with Center_X and Center_Y gives center : ['50%', '60%'],
        /// and PieData "Auto" adds the data array from chartConfig.PieData. The toolbox, when
        /// enabled, comes last without a trailing comma.
        /// </summary>
        public static string CreatePie1(QMEChartPie chartConfig)
        {
            if (chartConfig == null) return "";
            StringBuilder reStr = new StringBuilder();
            reStr.Append("{");

            //BaseConfig
            reStr.Append(chartConfig.GetChartBaseConfig());

            //1.Tooltip
            if (chartConfig.HaveTooltip)
            {
                if (chartConfig.Tooltip == null)
                {
                    // The formatter carries its own single quotes because ConvertModelToJson
                    // writes tooltip formatters raw.
                    chartConfig.Tooltip = new QMECTooltip() { Trigger = "item", Formatter = "'{a} <br/>{b} : {c} ({d}%)'" };
                }
                reStr.Append("   tooltip:" + ConvertModelToJson(chartConfig.Tooltip) + ",");
            }

            //2.Legend
            if (chartConfig.HaveLegend)
            {
                if (chartConfig.Legend == null)
                {
                    chartConfig.Legend = new QMECLegend() { Orient = "vertical", X = "left" };
                }

                if (chartConfig.DataList != null)
                {
                    chartConfig.Legend.Data = StatisticsCategory(chartConfig.DataList, chartConfig.LegendField);
                }
                reStr.Append("	  legend:" + ConvertModelToJson(chartConfig.Legend) + ",");
            }

            //4.Calculable
            reStr.Append("	  calculable:" + GetCalculable(chartConfig) + ",");

            //6.Series
            if (chartConfig.Serie == null)
            {
                chartConfig.Serie = new QMECSerie();
                chartConfig.Serie.PieData = "Auto";
                chartConfig.Serie.Name = chartConfig.SerieName;
                chartConfig.Serie.Radius = "55%";
                chartConfig.Serie.Type = "pie";
                chartConfig.Serie.Center_X = "50%";
                chartConfig.Serie.Center_Y = "60%";
                chartConfig.Serie.Center = "Auto";
            }
            reStr.Append("	  series:[");
            reStr.Append(GetSerie(chartConfig.Serie, chartConfig.PieData));
            reStr.Append("],");

            //5.ToolBox
            if (chartConfig.HaveToolBox)
            {
                if (chartConfig.Toolbox == null)
                {
                    chartConfig.Toolbox = new QMECToolbox()
                    {
                        Feature = new QMECFeature
                        {
                            Mark = new QMECMark(),
                            MagicType = new QMECMagicType()
                            {
                                Type = new List<string>(),
                                Option = new QMECOption()
                                {
                                    Funnel = new QMECFunnel()
                                }
                            },
                            Restore = new QMECRestore(),
                            SaveAsImage = new QMECSaveAsImage()
                        }
                    };

                    chartConfig.Toolbox.Show = true;
                    chartConfig.Toolbox.Feature.Mark.Show = true;
                    chartConfig.Toolbox.Feature.MagicType.Show = true;
                    chartConfig.Toolbox.Feature.MagicType.Type.Add("pie");
                    chartConfig.Toolbox.Feature.MagicType.Type.Add("funnel");
                    chartConfig.Toolbox.Feature.MagicType.Option.Funnel.X = "25%";
                    chartConfig.Toolbox.Feature.MagicType.Option.Funnel.Width = "50%";
                    chartConfig.Toolbox.Feature.MagicType.Option.Funnel.FunnelAlign = "left";
                    // The funnel Max for the toolbox's funnel view is the largest PieData value:
                    // 10, 35 and 20 give "35". Values go through Convert.ToInt32, so non-integer
                    // text throws, and with no data Max stays "0".
                    int max = 0;
                    // A null PieData is iterated as an empty list.
                    foreach (QMECPieData item in chartConfig.PieData ?? new List<QMECPieData>())
                    {
                        if (item.Value != null)
                        {
                            int iValue = Convert.ToInt32(item.Value);
                            if (iValue > max)
                            {
                                max = iValue;
                            }
                        }
                    }
                    chartConfig.Toolbox.Feature.MagicType.Option.Funnel.Max = max.ToString();
                    chartConfig.Toolbox.Feature.Restore.Show = true;
                    chartConfig.Toolbox.Feature.SaveAsImage.Show = true;
                }
                reStr.Append("	  toolbox:" + ConvertModelToJson(chartConfig.Toolbox));
            }

            reStr.Append("}");

            return reStr.ToString();
        }

        /// <summary>
        /// Ring variant of the pie. A missing Serie gets Radius_Min 55% and Radius_Max 70% with the
        /// Radius placeholder, which GetSerie writes as radius : ['55%', '70%']; no center is set.
        /// The toolbox defaults match CreatePie1's.
        /// </summary>
        public static string CreatePie2(QMEChartPie chartConfig)
        {
            if (chartConfig == null) return "";
            StringBuilder reStr = new StringBuilder();
            reStr.Append("{");

            //BaseConfig
            reStr.Append(chartConfig.GetChartBaseConfig());

            //1.Tooltip
            if (chartConfig.HaveTooltip)
            {
                if (chartConfig.Tooltip == null)
                {
                    chartConfig.Tooltip = new QMECTooltip() { Trigger = "item", Formatter = "'{a} <br/>{b} : {c} ({d}%)'" };
                }
                reStr.Append("   tooltip:" + ConvertModelToJson(chartConfig.Tooltip) + ",");
            }

            //2.Legend
            if (chartConfig.HaveLegend)
            {
                if (chartConfig.Legend == null)
                {
                    chartConfig.Legend = new QMECLegend() { Orient = "vertical", X = "left" };
                }

                if (chartConfig.DataList != null)
                {
                    chartConfig.Legend.Data = StatisticsCategory(chartConfig.DataList, chartConfig.LegendField);
                }
                reStr.Append("	  legend:" + ConvertModelToJson(chartConfig.Legend) + ",");
            }

            //4.Calculable
            reStr.Append("	  calculable:" + GetCalculable(chartConfig) + ",");

            //6.Series
            if (chartConfig.Serie == null)
            {
                chartConfig.Serie = new QMECSerie();
                chartConfig.Serie.Name = chartConfig.SerieName;
                chartConfig.Serie.Radius_Min = "55%";
                chartConfig.Serie.Radius_Max = "70%";
                chartConfig.Serie.Radius = "Auto";
                chartConfig.Serie.Type = "pie";
                chartConfig.Serie.PieData = "Auto";
            }
            reStr.Append("	  series:[");
            reStr.Append(GetSerie(chartConfig.Serie, chartConfig.PieData));
            reStr.Append("],");

            //5.ToolBox
            if (chartConfig.HaveToolBox)
            {
                if (chartConfig.Toolbox == null)
                {
                    chartConfig.Toolbox = new QMECToolbox()
                    {
                        Feature = new QMECFeature
                        {
                            Mark = new QMECMark(),
                            MagicType = new QMECMagicType()
                            {
                                Type = new List<string>(),
                                Option = new QMECOption()
                                {
                                    Funnel = new QMECFunnel()
                                }
                            },
                            Restore = new QMECRestore(),
                            SaveAsImage = new QMECSaveAsImage()
                        }
                    };

                    chartConfig.Toolbox.Show = true;
                    chartConfig.Toolbox.Feature.Mark.Show = true;
                    chartConfig.Toolbox.Feature.MagicType.Show = true;
                    chartConfig.Toolbox.Feature.MagicType.Type.Add("pie");
                    chartConfig.Toolbox.Feature.MagicType.Type.Add("funnel");
                    chartConfig.Toolbox.Feature.MagicType.Option.Funnel.X = "25%";
                    chartConfig.Toolbox.Feature.MagicType.Option.Funnel.Width = "50%";
                    chartConfig.Toolbox.Feature.MagicType.Option.Funnel.FunnelAlign = "left";
                    int max = 0;
                    foreach (QMECPieData item in chartConfig.PieData ?? new List<QMECPieData>())
                    {
                        if (item.Value != null)
                        {
                            int iValue = Convert.ToInt32(item.Value);
                            if (iValue > max)
                            {
                                max = iValue;
                            }
                        }
                    }
                    chartConfig.Toolbox.Feature.MagicType.Option.Funnel.Max = max.ToString();
                    chartConfig.Toolbox.Feature.Restore.Show = true;
                    chartConfig.Toolbox.Feature.SaveAsImage.Show = true;
                    chartConfig.Calculable = true;
                }
                reStr.Append("	  toolbox:" + ConvertModelToJson(chartConfig.Toolbox));
            }

            reStr.Append("}");

            return reStr.ToString();
        }
        #endregion

        #region Map相关
        /// <summary>
        /// Map chart with no axes. Its parts are tooltip, legend, dataRange, toolbox,
        /// roamController and series, each switched on by its Have flag. A missing dataRange is
        /// computed from DataList: sums of ValueField grouped by StackField supply Min and Max, and
        /// the Text placeholder turns Text_Max and Text_Min into the text pair.
        /// </summary>
        public static string CreateMap1(QMEChartMap chartConfig)
        {
            if (chartConfig == null) return "";
            StringBuilder reStr = new StringBuilder();
            reStr.Append("{");

            //BaseConfig
            reStr.Append(chartConfig.GetChartBaseConfig());

            //1.Tooltip
            if (chartConfig.HaveTooltip)
            {
                if (chartConfig.Tooltip == null)
                {
                    chartConfig.Tooltip = new QMECTooltip() { Trigger = "item" };
                }
                reStr.Append("   tooltip:" + ConvertModelToJson(chartConfig.Tooltip) + ",");
            }

            //2.Legend
            if (chartConfig.HaveLegend)
            {
                if (chartConfig.Legend == null)
                {
                    chartConfig.Legend = new QMECLegend() { Orient = "vertical", X = "left" };
                }

                if (chartConfig.DataList != null)
                {
                    chartConfig.Legend.Data = StatisticsCategory(chartConfig.DataList, chartConfig.LegendField);
                }
                reStr.Append("	  legend:" + ConvertModelToJson(chartConfig.Legend) + ",");
            }

            //3.DataRange
            if (chartConfig.HaveDataRange)
            {
                if (chartConfig.dataRange == null)
                {
                    chartConfig.dataRange = new QMECDataRange();
                    // GetDataRangeInList makes one pass over DataList for each bound; a null
                    // DataList gives 0 for both. Regions are keyed by StackField, the field
                    // FillDataToSerie also uses for region names.
                    chartConfig.dataRange.Min = GetDataRangeInList(chartConfig.DataList, "min", chartConfig.StackField, chartConfig.ValueField);
                    chartConfig.dataRange.Max = GetDataRangeInList(chartConfig.DataList, "max", chartConfig.StackField, chartConfig.ValueField);
                    chartConfig.dataRange.X = "left";
                    chartConfig.dataRange.Y = "bottom";
                    chartConfig.dataRange.Text_Min = "低";
                    chartConfig.dataRange.Text_Max = "高";
                    // "Auto" is a placeholder, so ConvertModelToJson visits Text and writes text :
                    // ['高', '低'] from the two labels above.
                    chartConfig.dataRange.Text = "Auto";
                    chartConfig.dataRange.Calculable = true;
                }
                reStr.Append("	  dataRange:" + ConvertModelToJson(chartConfig.dataRange) + ",");
            }

            //4.ToolBox
            if (chartConfig.HaveToolBox)
            {
                if (chartConfig.Toolbox == null)
                {
                    chartConfig.Toolbox = new QMECToolbox()
                    {
                        Feature = new QMECFeature
                        {
                            Restore = new QMECRestore(),
                            SaveAsImage = new QMECSaveAsImage()
                        }
                    };

                    chartConfig.Toolbox.Show = true;
                    chartConfig.Toolbox.Orient = "vertical";
                    chartConfig.Toolbox.X = "right";
                    chartConfig.Toolbox.Y = "center";
                    chartConfig.Toolbox.Feature.Restore.Show = true;
                    chartConfig.Toolbox.Feature.SaveAsImage.Show = true;
                }
                reStr.Append("	  toolbox:" + ConvertModelToJson(chartConfig.Toolbox) + ",");
            }

            if (chartConfig.HaveRoamController)
            {
                if (chartConfig.RoamController == null)
                {
                    chartConfig.RoamController = new QMECRoamController()
                    {
                        MapTypeControl = new QMECMapTypeControl()
                    };

                    chartConfig.RoamController.Show = true;
                    chartConfig.RoamController.X = "right";
                    // Serialised as 'china' : true by the special case in ConvertModelToJson.
                    chartConfig.RoamController.MapTypeControl.China = true;
                }
                reStr.Append("	  roamController:" + ConvertModelToJson(chartConfig.RoamController) + ",");
            }


            //5.XAxis[地图不需要XAxis]


            //6.Series
            List<string> series = new List<string>();
            // The map series' ItemStyle is selected by the lower-case name, because field matching
            // ignores case.
            series.Add("name");
            series.Add("type");
            series.Add("mapType");
            series.Add("roam");
            series.Add("itemstyle");
            series.Add("data");
            reStr.Append("	  series:" + GetSeries_Data(chartConfig.Series, series));


            reStr.Append("}");

            return reStr.ToString();
        }

        /// <summary>
        /// 获取数据集子对象中最大或最小值
        /// </summary>
        /// <param name="dataList"></param>
        /// <param name="findField"></param>
        /// <returns></returns>
        public static int GetDataRangeInList(object dataList, string type, string findField, string valueField)
        {
            if (dataList == null) return 0;

            Dictionary<string, int> dics = new Dictionary<string, int>();

            Type t = dataList.GetType();
            int l = Convert.ToInt32(t.GetProperty("Count").GetValue(dataList, null));
            for (int i = 0; i < l; i++)
            {
                object item = t.GetProperty("Item").GetValue(dataList, new object[] { i });//数据源每个对象
                object dLegend = BindHelper.GetPropertyValue(item, findField);
                object dValue = BindHelper.GetPropertyValue(item, valueField);


                if (dLegend != null && dValue != null)
                {
                    string temLegend = dLegend.ToString();
                    string tempValue = dValue.ToString();

                    if (!dics.ContainsKey(temLegend))
                    {
                        dics.Add(temLegend, Convert.ToInt32(tempValue));
                    }
                    else
                    {
                        dics[temLegend] = dics[temLegend] + Convert.ToInt32(tempValue);
                    }
                }
            }

            // min starts at int.MaxValue when there are sums and at 0 otherwise. max starts at 0,
            // so if every sum is negative the result is 0.
            int result = "min" == type.ToLower() && dics.Count > 0 ? int.MaxValue : 0;
            foreach (var item in dics)
            {
                int value = item.Value;
                if ("max" == type.ToLower() && value > result)
                    result = value;
                if ("min" == type.ToLower() && value < result)
                    result = value;
            }

            return result;

        }
        #endregion

        #region Radar相关
        /// <summary>
        /// Radar chart. The polar indicators are rebuilt from DataList on every call, and Serie is
        /// always replaced by a new radar series named after Title.Text, so Title must be set. The
        /// RadarData placeholder makes GetSerie write the data array from chartConfig.RadarData.
        /// </summary>
        public static string CreateRadar1(QMEChartRadar chartConfig)
        {
            if (chartConfig == null) return "";
            StringBuilder reStr = new StringBuilder();
            reStr.Append("{");

            //BaseConfig
            reStr.Append(chartConfig.GetChartBaseConfig());

            //1.Legend
            if (chartConfig.HaveLegend)
            {
                if (chartConfig.Legend == null)
                {
                    chartConfig.Legend = new QMECLegend() { Orient = "vertical", X = "right", Y = "bottom" };
                }

                if (chartConfig.DataList != null)
                {
                    chartConfig.Legend.Data = StatisticsCategory(chartConfig.DataList, chartConfig.LegendField);
                }
                reStr.Append("	  legend:" + ConvertModelToJson(chartConfig.Legend) + ",");
            }

            //2.Polar
            if (chartConfig.DataList != null)
            {
                // Polar is overwritten whenever DataList is set; without a DataList, an existing
                // Polar is serialised as given.
                chartConfig.Polar = CreatePolarData(chartConfig.DataList, chartConfig.XAxisField, chartConfig.ValueField);
            }

            // Each polar object writes its Indicator list as indicator : [{text : 'speed',max :
            // 60}, ...]. Because this serialiser skips zeros, an indicator with Max 0 loses its
            // max key.
            reStr.Append("	  polar:" + ConvertListToJson(chartConfig.Polar) + ",");

            //3.ToolBox
            reStr.Append(chartConfig.GetToolboxConfig());

            //4.calculable
            reStr.Append("	  calculable:" + GetCalculable(chartConfig) + ",		");

            //6.Series
            reStr.Append("	  series:[");
            chartConfig.Serie = new QMECSerie();
            chartConfig.Serie.Name = chartConfig.Title.Text;
            chartConfig.Serie.Type = "radar";
            chartConfig.Serie.RadarData = "Auto";
            reStr.Append(GetSerie(chartConfig.Serie, chartConfig.RadarData));
            reStr.Append("]");

            reStr.Append("}");

            return reStr.ToString();
        }
        /// <summary>
        /// 创建雷达图形
        /// </summary>
        /// <param name="dataList"></param>
        /// <param name="legendField"></param>
        /// <param name="valueField"></param>
        /// <returns></returns>
        public static List<QMECPolar> CreatePolarData(object dataList, string legendField, string valueField)
        {
            if (dataList == null) return null;

            Dictionary<string, int> dics = new Dictionary<string, int>();

            Type t = dataList.GetType();
            int l = Convert.ToInt32(t.GetProperty("Count").GetValue(dataList, null));
            for (int i = 0; i < l; i++)
            {
                object item = t.GetProperty("Item").GetValue(dataList, new object[] { i });//数据源每个对象
                object dLegend = BindHelper.GetPropertyValue(item, legendField);
                object dValue = BindHelper.GetPropertyValue(item, valueField);


                if (dLegend != null && dValue != null)
                {
                    string temLegend = dLegend.ToString();
                    string tempValue = dValue.ToString();

                    if (!dics.ContainsKey(temLegend))
                    {
                        dics.Add(temLegend, Convert.ToInt32(tempValue));
                    }
                    else if (Convert.ToInt32(dValue) > dics[temLegend])
                    {
                        dics[temLegend] = Convert.ToInt32(dValue);
                    }
                }
            }

            List<QMECPolar> reList = new List<QMECPolar>();
            List<QMECIndicator> inds = new List<QMECIndicator>();
            foreach (var item in dics)
            {
                // Max is 1.2 times the base, truncated by the int cast: 50 gives 60, and 47 gives
                // 56.
                inds.Add(new QMECIndicator { Text = item.Key, Max = (int)(item.Value * 1.2) });
            }
            reList.Add(
            new QMECPolar()
            {
                Indicator = inds
            });
            return reList;
        }
        #endregion

        #region Gauge相关
        /// <summary>
        /// Gauge chart. Serie is not created here, so with Serie null the series array is empty.
        /// With a GaugeData placeholder on Serie, GetSerie writes data from chartConfig.GaugeData,
        /// giving the series[0].data[0] point that GetGaugeData later updates.
        /// </summary>
        public static string CreateGauge1(QMEChartGauge chartConfig)
        {
            if (chartConfig == null) return "";
            StringBuilder reStr = new StringBuilder();
            reStr.Append("{");

            //BaseConfig
            reStr.Append(chartConfig.GetChartBaseConfig());

            //1.Tooltip
            if (chartConfig.HaveTooltip)
            {
                if (chartConfig.Tooltip == null)
                {
                    // A quoted template, because tooltip formatters are written raw.
                    chartConfig.Tooltip = new QMECTooltip() { Formatter = "'{a} <br/>{b} : {c}%'" };
                }
                reStr.Append("   tooltip:" + ConvertModelToJson(chartConfig.Tooltip) + ",");
            }

            //2.ToolBox
            reStr.Append(chartConfig.GetToolboxConfig());

            //3.Series
            reStr.Append("	  series:[");
            reStr.Append(GetSerie(chartConfig.Serie, chartConfig.GaugeData));
            reStr.Append("]");

            reStr.Append("}");

            return reStr.ToString();
        }
        #endregion

        #region Scatter相关
        /// <summary>
        /// Scatter chart with [x, y] points. The defaults give a crossed, dashed axis pointer, a
        /// tooltip function and cm/kg axis labels. The series write DataListArr as nested numeric
        /// arrays under data.
        /// </summary>
        public static string CreateScatter1(QMEChartScatter chartConfig)
        {
            if (chartConfig == null) return "";
            StringBuilder reStr = new StringBuilder();
            reStr.Append("{");

            //BaseConfig
            reStr.Append(chartConfig.GetChartBaseConfig());

            //1.Tooltip
            if (chartConfig.HaveTooltip)
            {
                if (chartConfig.Tooltip == null)
                {
                    chartConfig.Tooltip = new QMECTooltip()
                    {
                        AxisPointer = new QMECAxisPointer() { LineStyle = new QMECLineStyle() }
                    };
                    chartConfig.Tooltip.Trigger = "axis";
                    // ShowDelay 0 is written, because ConvertModelToJson treats only -1 as an
                    // unset int.
                    chartConfig.Tooltip.ShowDelay = 0;
                    // Function source, written raw as the tooltip formatter. A value with more
                    // than one element prints both coordinates; anything else prints the name and
                    // the value.
                    chartConfig.Tooltip.Formatter = "function (params) {if (params.value.length > 1) {return params.seriesName + ' :<br/>'"
                                    + "+ params.value[0] + 'cm ' + params.value[1] + 'kg ';}"
                                    + "else {return params.seriesName + ' :<br/>'"
                                    + " + params.name + ' : ' + params.value + 'kg ';}}";
                    chartConfig.Tooltip.AxisPointer.Show = true;
                    chartConfig.Tooltip.AxisPointer.Type = "cross";
                    chartConfig.Tooltip.AxisPointer.LineStyle.Type = "dashed";
                    chartConfig.Tooltip.AxisPointer.LineStyle.Width = 1;
                }
                reStr.Append("   tooltip:" + ConvertModelToJson(chartConfig.Tooltip) + ",");
            }

            //2.Legend
            if (chartConfig.HaveLegend)
            {
                if (chartConfig.Legend == null)
                {
                    chartConfig.Legend = new QMECLegend();
                }

                if (chartConfig.DataList != null)
                {
                    chartConfig.Legend.Data = StatisticsCategory(chartConfig.DataList, chartConfig.LegendField);
                }
                reStr.Append("	  legend:" + ConvertModelToJson(chartConfig.Legend) + ",");
            }

            //3.ToolBox
            reStr.Append(chartConfig.GetToolboxConfig());

            //4.XAxis
            if (chartConfig.HaveXAxis)
            {
                if (chartConfig.XAxis == null)
                {
                    chartConfig.XAxis = new QMECXAxis()
                    {
                        AxisLabel = new QMECAxisLabel()
                    };
                    chartConfig.XAxis.Type = "value";
                    chartConfig.XAxis.Scale = true;
                    // Axis label formatters are ordinary string properties and are written quoted,
                    // unlike the tooltip formatter.
                    chartConfig.XAxis.AxisLabel.Formatter = "{value} cm";
                }
                reStr.Append("	  xAxis:[" + ConvertModelToJson(chartConfig.XAxis) + "],");
            }

            //5.YAxis
            if (chartConfig.HaveYAxis)
            {
                if (chartConfig.YAxis == null)
                {
                    chartConfig.YAxis = new QMECYAxis()
                    {
                        AxisLabel = new QMECAxisLabel()
                    };
                    chartConfig.YAxis.Type = "value";
                    chartConfig.YAxis.Scale = true;
                    chartConfig.YAxis.AxisLabel.Formatter = "{value} kg";
                }
                reStr.Append("	  yAxis:[" + ConvertModelToJson(chartConfig.YAxis) + "],");
            }

            //6.Series
            List<string> series = new List<string>();
            series.Add("name");
            series.Add("type");
            series.Add("DataListArr");
            series.Add("markPoint");
            series.Add("markLine");
            series.Add("ItemStyle");
            reStr.Append("	  series:" + GetSeries_Data(chartConfig.Series, series));

            reStr.Append("}");

            return reStr.ToString();
        }

        /// <summary>
        /// Bubble variant for [x, y, size] points. It has no tooltip formatter and four split
        /// segments per axis, and it lists symbolSize among the series fields so that
        /// FillDataToSerieScatter's size function reaches the option.
        /// </summary>
        public static string CreateScatter2(QMEChartScatter chartConfig)
        {
            if (chartConfig == null) return "";
            StringBuilder reStr = new StringBuilder();
            reStr.Append("{");

            //BaseConfig
            reStr.Append(chartConfig.GetChartBaseConfig());

            //1.Tooltip
            if (chartConfig.HaveTooltip)
            {
                if (chartConfig.Tooltip == null)
                {
                    chartConfig.Tooltip = new QMECTooltip()
                    {
                        AxisPointer = new QMECAxisPointer() { LineStyle = new QMECLineStyle() }
                    };
                    chartConfig.Tooltip.Trigger = "axis";
                    chartConfig.Tooltip.ShowDelay = 0;
                    chartConfig.Tooltip.AxisPointer.Show = true;
                    chartConfig.Tooltip.AxisPointer.Type = "cross";
                    chartConfig.Tooltip.AxisPointer.LineStyle.Type = "dashed";
                    chartConfig.Tooltip.AxisPointer.LineStyle.Width = 1;
                }
                reStr.Append("   tooltip:" + ConvertModelToJson(chartConfig.Tooltip) + ",");
            }

            //2.Legend
            if (chartConfig.HaveLegend)
            {
                if (chartConfig.Legend == null)
                {
                    chartConfig.Legend = new QMECLegend();
                }

                if (chartConfig.DataList != null)
                {
                    chartConfig.Legend.Data = StatisticsCategory(chartConfig.DataList, chartConfig.LegendField);
                }
                reStr.Append("	  legend:" + ConvertModelToJson(chartConfig.Legend) + ",");
            }

            //3.ToolBox
            reStr.Append(chartConfig.GetToolboxConfig());

            //4.XAxis
            if (chartConfig.HaveXAxis)
            {
                if (chartConfig.XAxis == null)
                {
                    chartConfig.XAxis = new QMECXAxis();
                    chartConfig.XAxis.Type = "value";
                    chartConfig.XAxis.Scale = true;
                    // SplitNumber 4 is written because only -1 counts as unset in
                    // ConvertModelToJson.
                    chartConfig.XAxis.SplitNumber = 4;
                }
                reStr.Append("	  xAxis:[" + ConvertModelToJson(chartConfig.XAxis) + "],");
            }

            //5.YAxis
            if (chartConfig.HaveYAxis)
            {
                if (chartConfig.YAxis == null)
                {
                    chartConfig.YAxis = new QMECYAxis();
                    chartConfig.YAxis.Type = "value";
                    chartConfig.YAxis.Scale = true;
                    chartConfig.YAxis.SplitNumber = 4;
                }
                reStr.Append("	  yAxis:[" + ConvertModelToJson(chartConfig.YAxis) + "],");
            }

            //6.Series
            List<string> series = new List<string>();
            series.Add("name");
            series.Add("type");
            series.Add("symbolSize");
            series.Add("DataListArr");
            series.Add("markPoint");
            series.Add("markLine");
            series.Add("ItemStyle");
            reStr.Append("	  series:" + GetSeries_Data(chartConfig.Series, series));

            reStr.Append("}");

            return reStr.ToString();
        }
        #endregion

        #region Funnel相关
        /// <summary>
        /// Funnel chart. The funData field selects each series' FunData list, which the
        /// field-filtered serialiser writes under data. x, sort, width and itemStyle are written
        /// when they are set on the series.
        /// </summary>
        public static string CreateFunnel1(QMEChartFunnel chartConfig)
        {
            if (chartConfig == null) return "";
            StringBuilder reStr = new StringBuilder();
            reStr.Append("{");

            //BaseConfig
            reStr.Append(chartConfig.GetChartBaseConfig());

            //1.Tooltip
            if (chartConfig.HaveTooltip)
            {
                if (chartConfig.Tooltip == null)
                {
                    chartConfig.Tooltip = new QMECTooltip()
                    {
                        Trigger = "item",
                        Formatter = "'{a} <br/>{b} : {c} ({d}%)'"
                    };
                }
                reStr.Append("   tooltip:" + ConvertModelToJson(chartConfig.Tooltip) + ",");
            }

            //2.Legend
            if (chartConfig.HaveLegend)
            {
                if (chartConfig.Legend == null)
                {
                    chartConfig.Legend = new QMECLegend();
                }

                if (chartConfig.DataList != null)
                {
                    chartConfig.Legend.Data = StatisticsCategory(chartConfig.DataList, chartConfig.LegendField);
                }
                reStr.Append("	  legend:" + ConvertModelToJson(chartConfig.Legend) + ",");
            }

            //3.ToolBox
            reStr.Append(chartConfig.GetToolboxConfig());

            //4.Calculable
            reStr.Append("	  calculable:" + GetCalculable(chartConfig) + ",");

            //5.Series
            List<string> series = new List<string>();
            series.Add("name");
            series.Add("type");
            series.Add("x");
            series.Add("sort");
            series.Add("width");
            series.Add("itemStyle");
            series.Add("fundata");
            reStr.Append("	  series:" + GetSeries_Data(chartConfig.Series, series));

            reStr.Append("}");

            return reStr.ToString();
        }

        #endregion
        #endregion
    }
}
