// スタンドイン: Microsoft.Office.Interop.Excel のグラフ(ChartObjects / ChartObject / Chart / Axis / SeriesCollection / Series)。
// グラフの設定は受け取って保持するだけで、ファイルには書かない(ClosedXML はグラフを持たない)。
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Excel
{
    public class ChartObjects
    {
        internal readonly List<ChartObject> Items = new List<ChartObject>();

        public ChartObject Add(double Left, double Top, double Width, double Height)
        {
            var chart = new ChartObject { Left = Left, Top = Top, Width = Width, Height = Height };
            Items.Add(chart);
            return chart;
        }
    }

    public class ChartObject
    {
        private readonly Chart chart = new Chart();

        public double Left { get; set; }
        public double Top { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }

        public Chart Chart
        {
            get { return chart; }
        }
    }

    public class Chart
    {
        private readonly SeriesCollection series = new SeriesCollection();
        private readonly Dictionary<XlAxisType, Axis> axes = new Dictionary<XlAxisType, Axis>();

        public XlChartType ChartType { get; set; }
        public string Title { get; private set; }
        public XlDataLabelsType DataLabels { get; private set; }

        /// <summary>元の範囲の列(または行)ごとに系列を作る</summary>
        public void ChartWizard(object Source = null, object Gallery = null, object Format = null, object PlotBy = null, object CategoryLabels = null,
            object SeriesLabels = null, object HasLegend = null, object Title = null, object CategoryTitle = null, object ValueTitle = null, object ExtraTitle = null)
        {
            Range source = (Range)Source;
            this.Title = Title as string;
            series.Items.Clear();
            bool byRows = PlotBy is XlRowCol && (XlRowCol)PlotBy == XlRowCol.xlRows;
            int count = byRows ? source.Row2 - source.Row1 + 1 : source.Col2 - source.Col1 + 1;
            for (int i = 0; i < count; i++)
            {
                series.Items.Add(new Series { Name = "Series" + (i + 1) });
            }
        }

        public object Axes(object Type = null, XlAxisGroup AxisGroup = XlAxisGroup.xlPrimary)
        {
            var type = (XlAxisType)Type;
            Axis axis;
            if (!axes.TryGetValue(type, out axis))
            {
                axes.Add(type, axis = new Axis());
            }
            return axis;
        }

        public object SeriesCollection(object Index = null)
        {
            return series;
        }

        public void ApplyDataLabels(XlDataLabelsType Type = XlDataLabelsType.xlDataLabelsShowValue, object LegendKey = null, object AutoText = null,
            object HasLeaderLines = null, object ShowSeriesName = null, object ShowCategoryName = null, object ShowValue = null,
            object ShowPercentage = null, object ShowBubbleSize = null, object Separator = null)
        {
            DataLabels = Type;
        }
    }

    public class Axis
    {
        public object MajorUnit { get; set; }
    }

    public class SeriesCollection
    {
        internal readonly List<Series> Items = new List<Series>();

        /// <summary>1 から数える</summary>
        public Series Item(object Index)
        {
            return Items[System.Convert.ToInt32(Index) - 1];
        }
    }

    public class Series
    {
        public string Name { get; set; }
        public object XValues { get; set; }
    }
}
