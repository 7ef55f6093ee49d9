// Stand-in for the Telerik chart (RadChart and the Telerik.Charting model: series, items, axes,
// marked zones, appearance styles). The model is drawn by ZedGraph's GraphPane on every paint
// and by Save into an image file.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.Windows.Forms;
using Telerik.Charting;
using Telerik.Charting.Styles;
using ZedGraph;

namespace Telerik.Charting.Styles
{
    public enum CornerType { Square, Round }
    public enum UnitType { Pixel, Percentage }
    public enum AlignedPositions { None, Top, Bottom, Left, Right, Center, TopLeft, TopRight, BottomLeft, BottomRight }
    public enum ChartAxisVisibility { Auto, True, False }
    public enum ChartAxisLayoutMode { Normal, Inside, Between }
    public enum FillType { Solid, Gradient, Hatch, Image }

    public class Corners
    {
        public CornerType TopLeft { get; set; }
        public CornerType TopRight { get; set; }
        public CornerType BottomLeft { get; set; }
        public CornerType BottomRight { get; set; }
        public int RoundSize { get; set; }
    }

    [TypeConverter(typeof(UnitConverter))]
    public class Unit
    {
        public Unit(double value, UnitType type) { Value = value; Type = type; }
        public double Value { get; private set; }
        public UnitType Type { get; private set; }
    }

    /// <summary>Reads a unit from form resources: "10%" or "10px" (a bare number is pixels).</summary>
    public class UnitConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string text = value as string;
            if (text == null) return base.ConvertFrom(context, culture, value);
            text = text.Trim();
            bool percent = text.EndsWith("%");
            string number = percent ? text.TrimEnd('%') : (text.EndsWith("px") ? text.Substring(0, text.Length - 2) : text);
            return new Unit(double.Parse(number, CultureInfo.InvariantCulture), percent ? UnitType.Percentage : UnitType.Pixel);
        }
    }

    public class ChartMargins
    {
        public ChartMargins() { }
        public ChartMargins(Unit top, Unit right, Unit bottom, Unit left) { Top = top; Right = right; Bottom = bottom; Left = left; }
        public Unit Top { get; set; }
        public Unit Right { get; set; }
        public Unit Bottom { get; set; }
        public Unit Left { get; set; }
    }

    public class StyleBorder
    {
        public StyleBorder() { Visible = true; Width = 1; }
        public System.Drawing.Color Color { get; set; }
        public float Width { get; set; }
        public DashStyle PenStyle { get; set; }
        public bool Visible { get; set; }
    }

    public class StyleFill
    {
        public System.Drawing.Color MainColor { get; set; }
        public System.Drawing.Color SecondColor { get; set; }
        public FillType FillType { get; set; }
    }

    public class StylePosition
    {
        public AlignedPositions AlignedPosition { get; set; }
        public bool Auto { get; set; }
        public float X { get; set; }
        public float Y { get; set; }
    }

    public class StyleShadow
    {
        public float Blur { get; set; }
        public System.Drawing.Color Color { get; set; }
        public float Distance { get; set; }
    }

    public class StyleDimensions
    {
        public StyleDimensions() { AutoSize = true; }
        public double Width { get; set; }
        public double Height { get; set; }
        public bool AutoSize { get; set; }
        public ChartMargins Margins { get; set; }
    }

    public class StyleTextProperties
    {
        public Font Font { get; set; }
        public System.Drawing.Color Color { get; set; }
    }

    /// <summary>Shared look of titles, labels and text blocks.</summary>
    public class StyleElement
    {
        private readonly StylePosition position = new StylePosition();
        private readonly StyleTextProperties textProperties = new StyleTextProperties();

        public StyleElement() { Visible = true; }
        public bool Visible { get; set; }
        public StylePosition Position { get { return position; } }
        public StyleTextProperties TextProperties { get { return textProperties; } }
    }

    public class StyleSeriesItemLabel : StyleElement
    {
        public enum ItemLabelLocation { Auto, Inside, Outside }

        public ItemLabelLocation LabelLocation { get; set; }
    }

    public class StylePointMark
    {
        private readonly StyleFill fillStyle = new StyleFill();
        private readonly StyleDimensions dimensions = new StyleDimensions();

        public bool Visible { get; set; }
        public string Figure { get; set; }
        public StyleFill FillStyle { get { return fillStyle; } }
        public StyleDimensions Dimensions { get { return dimensions; } }
    }

    public class StyleSeriesItem
    {
        private readonly StyleFill fillStyle = new StyleFill();

        public StyleFill FillStyle { get { return fillStyle; } }
    }

    public class StyleSeries
    {
        private readonly StyleBorder lineSeriesAppearance = new StyleBorder();
        private readonly StyleSeriesItemLabel labelAppearance = new StyleSeriesItemLabel();
        private readonly StyleFill fillStyle = new StyleFill();
        private readonly StylePointMark pointMark = new StylePointMark();
        private readonly StyleShadow shadow = new StyleShadow();

        public StyleBorder LineSeriesAppearance { get { return lineSeriesAppearance; } }
        public StyleSeriesItemLabel LabelAppearance { get { return labelAppearance; } }
        public StyleFill FillStyle { get { return fillStyle; } }
        public StylePointMark PointMark { get { return pointMark; } }
        public StyleShadow Shadow { get { return shadow; } }
    }

    public class StyleAxis
    {
        private readonly StyleBorder majorGridLines = new StyleBorder();
        private readonly StyleBorder minorGridLines = new StyleBorder();
        private readonly StyleElement labelAppearance = new StyleElement();

        public StyleAxis() { majorGridLines.Visible = true; minorGridLines.Visible = false; }
        public StyleBorder MajorGridLines { get { return majorGridLines; } }
        public StyleBorder MinorGridLines { get { return minorGridLines; } }
        public StyleElement LabelAppearance { get { return labelAppearance; } }
        public ChartAxisVisibility Visible { get; set; }
    }

    public class StylePlotArea
    {
        private readonly StyleDimensions dimensions = new StyleDimensions();
        private readonly StyleFill fillStyle = new StyleFill();
        private readonly StylePosition position = new StylePosition();

        public Corners Corners { get; set; }
        public StyleDimensions Dimensions { get { return dimensions; } }
        public StyleFill FillStyle { get { return fillStyle; } }
        public StylePosition Position { get { return position; } }
    }

    public class StyleMarkedZone
    {
        private readonly StyleFill fillStyle = new StyleFill();

        public StyleFill FillStyle { get { return fillStyle; } }
    }

    public class StyleDataTable
    {
        public TableRenderType RenderType { get; set; }
        public ContentHorizontalAlign TextHorizontalAlign { get; set; }
        public ContentVerticalAlign TextVerticalAlign { get; set; }
    }
}

namespace Telerik.Charting
{
    /// <summary>
    /// Only line and point series exist here, while Telerik's chart also has bar, area, pie and
    /// other series types.
    /// </summary>
    public enum ChartSeriesType { Line, Point }
    public enum ChartYAxisType { Primary, Secondary }
    public enum ContentHorizontalAlign { Left, Center, Right }
    public enum ContentVerticalAlign { Top, Middle, Center, Bottom }
    public enum TableRenderType { PlotAreaRelative, Row, Column, Clustered }

    public class TextBlock
    {
        private readonly StyleElement appearance = new StyleElement();

        public TextBlock() { Text = ""; }
        public string Text { get; set; }
        public StyleElement Appearance { get { return appearance; } }
    }

    /// <summary>A title, legend, axis label or message: shown while both it and its appearance are visible.</summary>
    public class ChartLabel
    {
        private readonly TextBlock textBlock = new TextBlock();
        private readonly StyleElement appearance = new StyleElement();

        public ChartLabel(bool visible) { Visible = visible; }
        public bool Visible { get; set; }
        public TextBlock TextBlock { get { return textBlock; } }
        public StyleElement Appearance { get { return appearance; } }
        internal bool Shown { get { return Visible && appearance.Visible; } }
    }

    public class ChartAxisItem
    {
        private readonly TextBlock textBlock = new TextBlock();

        public decimal Value { get; set; }
        public TextBlock TextBlock { get { return textBlock; } }
    }

    public class ChartAxisItemCollection : List<ChartAxisItem>
    {
        public void AddRange(params ChartAxisItem[] items) { base.AddRange(items); }
    }

    public class ChartAxis
    {
        private readonly ChartAxisItemCollection items = new ChartAxisItemCollection();
        private readonly ChartLabel axisLabel = new ChartLabel(false);
        private readonly StyleAxis appearance = new StyleAxis();

        public ChartAxis() { AutoScale = true; }
        public double MinValue { get; set; }
        public double MaxValue { get; set; }
        public double Step { get; set; }
        public bool AutoScale { get; set; }
        public ChartAxisLayoutMode LayoutMode { get; set; }
        public ChartAxisVisibility Visible { get; set; }
        public ChartAxisItemCollection Items { get { return items; } }
        public ChartLabel AxisLabel { get { return axisLabel; } }
        public StyleAxis Appearance { get { return appearance; } }
        public ChartAxisItem this[int index] { get { return items[index]; } }

        /// <summary>Sets the axis to from..to by step, with one item per step.</summary>
        public void AddRange(double from, double to, double step)
        {
            items.Clear();
            MinValue = from;
            MaxValue = to;
            Step = step;
            for (double value = from; value <= to + step / 1000; value += step)
                items.Add(new ChartAxisItem { Value = (decimal)value });
        }
    }

    public class ChartSeriesItemLabel : ChartLabel
    {
        public ChartSeriesItemLabel() : base(true) { }
    }

    public class ChartSeriesItem
    {
        private readonly ChartSeriesItemLabel label = new ChartSeriesItemLabel();
        private readonly StyleSeriesItem pointAppearance = new StyleSeriesItem();

        public ChartSeriesItem(double xValue, double yValue) { XValue = xValue; YValue = yValue; }
        public double XValue { get; set; }
        public double YValue { get; set; }
        public ChartSeries Parent { get; set; }
        public ChartSeriesItemLabel Label { get { return label; } }
        public StyleSeriesItem PointAppearance { get { return pointAppearance; } }
    }

    public class ChartSeries
    {
        private readonly List<ChartSeriesItem> items = new List<ChartSeriesItem>();
        private readonly StyleSeries appearance = new StyleSeries();

        public string Name { get; set; }
        public ChartSeriesType Type { get; set; }
        public ChartYAxisType YAxisType { get; set; }
        public List<ChartSeriesItem> Items { get { return items; } }
        public StyleSeries Appearance { get { return appearance; } }
        public ChartSeriesItem this[int index] { get { return items[index]; } }

        public void AddItem(params ChartSeriesItem[] newItems)
        {
            foreach (ChartSeriesItem item in newItems)
            {
                item.Parent = this;
                items.Add(item);
            }
        }
    }

    public class ChartSeriesCollection : List<ChartSeries>
    {
        public ChartSeries GetByName(string name)
        {
            return Find(s => s.Name == name);
        }
    }

    public class ChartMarkedZone
    {
        private readonly StyleMarkedZone appearance = new StyleMarkedZone();

        public double ValueStartX { get; set; }
        public double ValueEndX { get; set; }
        public StyleMarkedZone Appearance { get { return appearance; } }
    }

    public class ChartDataTable
    {
        private readonly StyleDataTable appearance = new StyleDataTable();

        public bool Visible { get; set; }
        public StyleDataTable Appearance { get { return appearance; } }
    }

    public class ChartPlotArea
    {
        private readonly ChartAxis xAxis = new ChartAxis();
        private readonly ChartAxis yAxis = new ChartAxis();
        private readonly ChartAxis yAxis2 = new ChartAxis();
        private readonly List<ChartMarkedZone> markedZones = new List<ChartMarkedZone>();
        private readonly StylePlotArea appearance = new StylePlotArea();
        private readonly ChartDataTable dataTable = new ChartDataTable();
        private readonly ChartLabel emptySeriesMessage = new ChartLabel(true);

        public ChartPlotArea()
        {
            yAxis2.Appearance.MajorGridLines.Visible = false;
        }

        public ChartAxis XAxis { get { return xAxis; } }
        public ChartAxis YAxis { get { return yAxis; } }
        public ChartAxis YAxis2 { get { return yAxis2; } }
        public List<ChartMarkedZone> MarkedZones { get { return markedZones; } }
        public StylePlotArea Appearance { get { return appearance; } }
        public ChartDataTable DataTable { get { return dataTable; } }
        public ChartLabel EmptySeriesMessage { get { return emptySeriesMessage; } }
    }

    /// <summary>The chart model; RadChart draws it.</summary>
    public class Chart
    {
        private readonly ChartSeriesCollection series = new ChartSeriesCollection();
        private readonly ChartPlotArea plotArea = new ChartPlotArea();
        private readonly ChartLabel chartTitle = new ChartLabel(true);
        private readonly ChartLabel legend = new ChartLabel(true);

        public ChartSeriesCollection Series { get { return series; } }
        public ChartPlotArea PlotArea { get { return plotArea; } }
        public ChartLabel ChartTitle { get { return chartTitle; } }
        public ChartLabel Legend { get { return legend; } }

        public ChartSeries GetSeries(string name)
        {
            return series.GetByName(name);
        }

        /// <summary>Draws the chart into the rectangle with a ZedGraph pane.</summary>
        internal void Draw(Graphics g, Rectangle bounds, System.Drawing.Color background)
        {
            // The title and legend are only shown or hidden: their fonts, colors and positions are
            // not applied, unlike Telerik, which draws them with their Appearance settings.
            // DataTable, EmptySeriesMessage, plot-area corners and margins, and series shadows are
            // never read here either. Telerik draws the data table when DataTable.Visible is set
            // and shows EmptySeriesMessage when there is nothing to plot.
            GraphPane pane = new GraphPane(bounds, chartTitle.TextBlock.Text, "", "");
            pane.IsFontsScaled = false;
            pane.Border.IsVisible = false;
            pane.Fill = new Fill(background);
            pane.Title.IsVisible = chartTitle.Shown && chartTitle.TextBlock.Text.Length > 0;
            pane.Legend.IsVisible = legend.Shown;
            // Only the MainColor of a fill is used, here and for series, point marks and marked
            // zones. FillType and SecondColor are ignored, unlike Telerik, which draws gradient,
            // hatch and image fills from them.
            if (!plotArea.Appearance.FillStyle.MainColor.IsEmpty)
                pane.Chart.Fill = new Fill(plotArea.Appearance.FillStyle.MainColor);
            bool secondary = false;
            foreach (ChartSeries s in series)
            {
                AddSeries(pane, s);
                secondary |= s.YAxisType == ChartYAxisType.Secondary;
            }
            SetAxis(pane.XAxis, plotArea.XAxis);
            SetAxis(pane.YAxis, plotArea.YAxis);
            SetAxis(pane.Y2Axis, plotArea.YAxis2);
            pane.XAxis.IsVisible = plotArea.XAxis.Visible != ChartAxisVisibility.False;
            pane.YAxis.IsVisible = plotArea.YAxis.Visible != ChartAxisVisibility.False;
            pane.Y2Axis.IsVisible = plotArea.YAxis2.Visible == ChartAxisVisibility.True || (secondary && plotArea.YAxis2.Visible == ChartAxisVisibility.Auto);
            foreach (ChartMarkedZone zone in plotArea.MarkedZones)
            {
                BoxObj box = new BoxObj(zone.ValueStartX, 0, zone.ValueEndX - zone.ValueStartX, 1, System.Drawing.Color.Empty, zone.Appearance.FillStyle.MainColor);
                box.Location.CoordinateFrame = CoordType.XScaleYChartFraction;
                box.Border.IsVisible = false;
                box.ZOrder = ZOrder.F_BehindGrid;
                box.IsClippedToChartRect = true;
                pane.GraphObjList.Add(box);
            }
            pane.AxisChange(g);
            pane.Draw(g);
        }

        private static void SetAxis(Axis axis, ChartAxis model)
        {
            axis.Title.Text = model.AxisLabel.TextBlock.Text;
            axis.Title.IsVisible = model.AxisLabel.Shown && axis.Title.Text.Length > 0;
            Font font = model.AxisLabel.TextBlock.Appearance.TextProperties.Font;
            // Only the axis title's font is taken, and its color is always black. Axis item labels
            // keep ZedGraph's font, unlike Telerik, which applies the TextProperties color and the
            // LabelAppearance style.
            if (font != null)
                axis.Title.FontSpec = new FontSpec(font.FontFamily.Name, font.SizeInPoints, System.Drawing.Color.Black, font.Bold, font.Italic, font.Underline) { Border = new Border(false, System.Drawing.Color.Empty, 0) };
            axis.MajorGrid.IsVisible = model.Appearance.MajorGridLines.Visible;
            axis.MajorGrid.IsZeroLine = false;
            axis.MajorGrid.Color = model.Appearance.MajorGridLines.Color.IsEmpty ? System.Drawing.Color.LightGray : model.Appearance.MajorGridLines.Color;
            if (model.Appearance.MajorGridLines.PenStyle == DashStyle.Solid)
                axis.MajorGrid.DashOff = 0;
            axis.MinorGrid.IsVisible = model.Appearance.MinorGridLines.Visible;
            // A fixed scale needs a range; an axis left at 0..0 (an unused secondary axis) scales itself.
            if (!model.AutoScale && model.MaxValue > model.MinValue)
            {
                axis.Scale.Min = model.MinValue;
                axis.Scale.Max = model.MaxValue;
                if (model.Step > 0)
                    axis.Scale.MajorStep = axis.Scale.MinorStep = model.Step;
            }
            // Axis items with a text label their value on the scale.
            axis.ScaleFormatEvent += delegate(GraphPane pane, Axis a, double value, int index)
            {
                foreach (ChartAxisItem item in model.Items)
                    if (Math.Abs((double)item.Value - value) < 1e-9 && item.TextBlock.Text.Length > 0)
                        return item.TextBlock.Text;
                return value.ToString("G6", CultureInfo.CurrentCulture);
            };
        }

        private static void AddSeries(GraphPane pane, ChartSeries s)
        {
            StyleSeries look = s.Appearance;
            System.Drawing.Color color = !look.LineSeriesAppearance.Color.IsEmpty ? look.LineSeriesAppearance.Color
                : !look.FillStyle.MainColor.IsEmpty ? look.FillStyle.MainColor : System.Drawing.Color.SteelBlue;
            bool secondary = s.YAxisType == ChartYAxisType.Secondary;
            PointPairList points = new PointPairList();
            PointPairList marks = new PointPairList();
            foreach (ChartSeriesItem item in s.Items)
            {
                points.Add(item.XValue, item.YValue);
                if (item.PointAppearance.FillStyle.MainColor != System.Drawing.Color.Transparent)
                    marks.Add(item.XValue, item.YValue);
                string text = item.Label.TextBlock.Text.Length > 0 ? item.Label.TextBlock.Text : item.YValue.ToString("N", CultureInfo.CurrentCulture);
                if (look.LabelAppearance.Visible && item.Label.Shown && look.LineSeriesAppearance.Visible)
                {
                    TextObj label = new TextObj(text, item.XValue, item.YValue, secondary ? CoordType.AxisXY2Scale : CoordType.AxisXYScale);
                    label.Location.AlignV = look.LabelAppearance.Position.AlignedPosition == AlignedPositions.Bottom ? AlignV.Top : AlignV.Bottom;
                    label.FontSpec.Border.IsVisible = false;
                    label.FontSpec.Fill.IsVisible = false;
                    // Item labels use a fixed 9-point size in ZedGraph's default font and color
                    // and ignore the label's TextProperties, which Telerik applies.
                    label.FontSpec.Size = 9;
                    label.IsClippedToChartRect = true;
                    pane.GraphObjList.Add(label);
                }
            }
            // A line series draws its line; a point series only its marks.
            LineItem line = pane.AddCurve(s.Name, points, color, SymbolType.None);
            line.IsY2Axis = secondary;
            line.IsVisible = look.LineSeriesAppearance.Visible;
            line.Line.Width = Math.Max(1, look.LineSeriesAppearance.Width);
            line.Line.Style = look.LineSeriesAppearance.PenStyle;
            bool markOnly = s.Type == ChartSeriesType.Point;
            line.Line.IsVisible = !markOnly;
            if (markOnly)
            {
                line.Symbol.Type = SymbolType.Circle;
                line.Symbol.Size = line.Line.Width + 1;
                line.Symbol.Fill = new Fill(color);
                line.Symbol.Border.Color = color;
            }
            else if (look.PointMark.Visible)
            {
                System.Drawing.Color fill = look.PointMark.FillStyle.MainColor.IsEmpty ? color : look.PointMark.FillStyle.MainColor;
                LineItem mark = pane.AddCurve("", marks, fill, SymbolType.Circle);
                mark.Label.IsVisible = false;
                mark.IsY2Axis = secondary;
                mark.IsVisible = line.IsVisible;
                mark.Line.IsVisible = false;
                mark.Symbol.Fill = new Fill(fill);
                mark.Symbol.Size = look.PointMark.Dimensions.AutoSize ? 6 : (float)look.PointMark.Dimensions.Width;
            }
        }
    }
}

namespace Telerik.WinControls.UI
{
    /// <summary>A chart control: draws its Chart model and saves it as an image.</summary>
    public class RadChart : Control, ISupportInitialize
    {
        private readonly Telerik.Charting.Chart chart = new Telerik.Charting.Chart();

        public RadChart()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            BackColor = System.Drawing.Color.White;
        }

        public Telerik.Charting.Chart Chart { get { return chart; } }
        public ChartSeriesCollection Series { get { return chart.Series; } }
        public ChartPlotArea PlotArea { get { return chart.PlotArea; } }
        public ChartLabel ChartTitle { get { return chart.ChartTitle; } }
        public ChartLabel Legend { get { return chart.Legend; } }

        public ChartSeries GetSeries(string name)
        {
            return chart.GetSeries(name);
        }

        public void RemoveAllSeries()
        {
            chart.Series.Clear();
        }

        /// <summary>Draws the chart at the control's size into an image file.</summary>
        public void Save(string fileName, ImageFormat format)
        {
            using (Bitmap image = new Bitmap(Math.Max(1, Width), Math.Max(1, Height)))
            {
                using (Graphics g = Graphics.FromImage(image))
                    chart.Draw(g, new Rectangle(0, 0, image.Width, image.Height), BackColor);
                image.Save(fileName, format);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Width > 0 && Height > 0)
                chart.Draw(e.Graphics, ClientRectangle, BackColor);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
