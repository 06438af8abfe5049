// Stand-in for the Chart web control of System.Web.DataVisualization, which is not part of Mono.
// It keeps the series, points, legends and chart areas the site sets, and renders each chart as a
// plain HTML table (legend title, each series' legend text, each point's X and formatted Y); nothing is drawn.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace System.Web.UI.DataVisualization.Charting
{
    /// <summary>
    /// Only two of the library's chart types exist here.
    /// </summary>
    public enum SeriesChartType { Column, SplineArea }

    public enum Docking { Top, Right, Bottom, Left }

    [ParseChildren(true)]
    [PersistChildren(false)]
    public class Chart : WebControl
    {
        readonly SeriesCollection series = new SeriesCollection();
        readonly NamedCollection<Legend> legends = new NamedCollection<Legend>();
        readonly NamedCollection<ChartArea> chartAreas = new NamedCollection<ChartArea>();

        public object DataSource { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public SeriesCollection Series { get { return series; } }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public NamedCollection<Legend> Legends { get { return legends; } }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public NamedCollection<ChartArea> ChartAreas { get { return chartAreas; } }

        /// <summary>Adds a point per data source row to each series that names its X and Y members.</summary>
        public override void DataBind()
        {
            IEnumerable rows = DataSource is IListSource ? ((IListSource)DataSource).GetList() : DataSource as IEnumerable;
            if (rows == null)
                return;
            foreach (Series s in series.Where(s => !string.IsNullOrEmpty(s.XValueMember) && !string.IsNullOrEmpty(s.YValueMembers)))
                foreach (object row in rows)
                    s.Points.AddXY(DataBinder.GetPropertyValue(row, s.XValueMember), DataBinder.GetPropertyValue(row, s.YValueMembers));
        }

        protected override void Render(HtmlTextWriter writer)
        {
            if (DataSource != null && series.All(s => s.Points.Count == 0))
                DataBind();
            writer.Write("<table id=\"{0}\" class=\"chart\">", ClientID);
            if (legends.Count > 0 && legends[0].Title != null)
                writer.Write("<caption>{0}</caption>", HttpUtility.HtmlEncode(legends[0].Title));
            foreach (Series s in series)
            {
                writer.Write("<tr><th colspan=\"2\">{0}</th></tr>", HttpUtility.HtmlEncode(string.IsNullOrEmpty(s.LegendText) ? s.Name : s.LegendText));
                foreach (DataPoint p in s.Points)
                    writer.Write("<tr><td>{0}</td><td>{1}</td></tr>", HttpUtility.HtmlEncode(Convert.ToString(p.XValue, CultureInfo.CurrentCulture)),
                        HttpUtility.HtmlEncode(s.FormatY(p.YValue)));
            }
            writer.Write("</table>");
        }
    }

    public abstract class ChartNamedElement
    {
        public string Name { get; set; }
    }

    public class NamedCollection<T> : Collection<T> where T : ChartNamedElement
    {
        public T this[string name]
        {
            get
            {
                T found = this.FirstOrDefault(e => e.Name == name);
                if (found == null)
                    throw new ArgumentException("No element named '" + name + "'.");
                return found;
            }
        }
    }

    public class SeriesCollection : NamedCollection<Series>
    {
        public Series Add(string name)
        {
            var s = new Series { Name = name };
            Add(s);
            return s;
        }
    }

    public class Series : ChartNamedElement
    {
        readonly DataPointCollection points = new DataPointCollection();

        public DataPointCollection Points { get { return points; } }
        public string LegendText { get; set; }
        public SeriesChartType ChartType { get; set; }
        public string XValueMember { get; set; }
        public string YValueMembers { get; set; }
        /// <summary>A format such as "{#,##0}": the braces hold the .NET format of the Y value.</summary>
        public string LabelFormat { get; set; }
        public bool IsValueShownAsLabel { get; set; }
        public Color Color { get; set; }
        public Color BorderColor { get; set; }
        public int BorderWidth { get; set; }
        public Font Font { get; set; }

        internal string FormatY(double y)
        {
            if (string.IsNullOrEmpty(LabelFormat))
                return y.ToString(CultureInfo.CurrentCulture);
            return string.Format(CultureInfo.CurrentCulture, "{0:" + LabelFormat.Trim('{', '}') + "}", y);
        }
    }

    public class DataPoint
    {
        public object XValue { get; set; }
        /// <summary>
        /// A point holds a single Y value here, while the library's DataPoint keeps an array of Y
        /// values.
        /// </summary>
        public double YValue { get; set; }
        public Color Color { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        public int AddXY(object xValue, params object[] yValue)
        {
            // Only the first Y value is kept, so any others passed are ignored. The library keeps
            // every Y value the series takes.
            Add(new DataPoint { XValue = xValue, YValue = Convert.ToDouble(yValue[0], CultureInfo.InvariantCulture) });
            return Count - 1;
        }
    }

    public class Legend : ChartNamedElement
    {
        public Docking Docking { get; set; }
        public string Title { get; set; }
        public Font TitleFont { get; set; }
        public Font Font { get; set; }
    }

    public class ChartArea : ChartNamedElement
    {
        readonly Axis axisX = new Axis(), axisY = new Axis();

        public Axis AxisX { get { return axisX; } }
        public Axis AxisY { get { return axisY; } }
    }

    public class Axis
    {
        readonly LabelStyle labelStyle = new LabelStyle();
        readonly Grid majorGrid = new Grid();

        public LabelStyle LabelStyle { get { return labelStyle; } }
        public Grid MajorGrid { get { return majorGrid; } }
        public Font TitleFont { get; set; }
        public Color TitleForeColor { get; set; }
    }

    public class LabelStyle
    {
        public double Interval { get; set; }
        public int Angle { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
    }

    public class Grid
    {
        public bool Enabled { get; set; }
    }
}
