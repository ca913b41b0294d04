// Stand-in for the charting control (System.Windows.Forms.DataVisualization.Charting), which Mono
// ships only as a skeleton. It holds the members the chart form uses: the plot area fills the
// control less a small margin, ValueToPixelPosition maps linearly onto it, and the control paints
// the area's background, border and major grid. The chart form draws its waveforms itself.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum AxisEnabled { Auto, True, False }

    public enum SeriesChartType { FastLine }

    public class Grid
    {
        public bool Enabled { get; set; } = true;
        public double Interval { get; set; }
        public Color LineColor { get; set; } = Color.Black;
    }

    public class TickMark : Grid { }

    public class LabelStyle
    {
        public bool Enabled { get; set; } = true;
    }

    public class Axis
    {
        internal Chart Owner;
        internal bool Vertical;

        public AxisEnabled Enabled { get; set; }
        public double Minimum { get; set; }
        /// <summary>
        /// Here Minimum starts at 0 and Maximum at 100. The real Axis defaults both to NaN, which
        /// means the range is taken from the data.
        /// </summary>
        public double Maximum { get; set; } = 100;
        public bool IsMarginVisible { get; set; }
        public bool IsStartedFromZero { get; set; }
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public Grid MajorGrid { get; } = new Grid();
        public TickMark MajorTickMark { get; } = new TickMark();

        /// <summary>
        /// Linear map of an axis value onto the plot area, in the control's pixels.
        /// </summary>
        public double ValueToPixelPosition(double axisValue)
        {
            var area = Owner == null ? Rectangle.Empty : Owner.PlotRectangle;
            var ratio = Maximum == Minimum ? 0 : (axisValue - Minimum) / (Maximum - Minimum);
            return Vertical ? area.Bottom - ratio * area.Height : area.Left + ratio * area.Width;
        }
    }

    public class ChartArea
    {
        public string Name { get; set; }
        public Color BackColor { get; set; } = Color.White;
        public Color BorderColor { get; set; } = Color.Black;
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis { Vertical = true };
    }

    public class Series
    {
        public string Name { get; set; }
        public string ChartArea { get; set; }
        public SeriesChartType ChartType { get; set; }
        public string Legend { get; set; }
        public int BorderWidth { get; set; } = 1;
        public Color Color { get; set; }

        /// <summary>
        /// The chart form draws its waveforms itself and only clears the points.
        /// </summary>
        public List<object> Points { get; } = new List<object>();
    }

    public class ChartAreaCollection : List<ChartArea>
    {
        private readonly Chart _owner;

        internal ChartAreaCollection(Chart owner)
        {
            _owner = owner;
        }

        public new void Add(ChartArea area)
        {
            area.AxisX.Owner = _owner;
            area.AxisY.Owner = _owner;
            base.Add(area);
        }
    }

    public class Chart : Control, ISupportInitialize
    {
        private const int PlotMargin = 3;

        public Chart()
        {
            ChartAreas = new ChartAreaCollection(this);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        public ChartAreaCollection ChartAreas { get; }
        public List<Series> Series { get; } = new List<Series>();

        internal Rectangle PlotRectangle
        {
            get { return new Rectangle(PlotMargin, PlotMargin, Math.Max(0, Width - 2 * PlotMargin), Math.Max(0, Height - 2 * PlotMargin)); }
        }

        public void BeginInit() { }

        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            var rect = PlotRectangle;
            foreach (var area in ChartAreas)
            {
                using (var back = new SolidBrush(area.BackColor))
                {
                    e.Graphics.FillRectangle(back, rect);
                }
                PaintGrid(e.Graphics, area.AxisX);
                PaintGrid(e.Graphics, area.AxisY);
                using (var border = new Pen(area.BorderColor))
                {
                    e.Graphics.DrawRectangle(border, rect);
                }
            }
            base.OnPaint(e);
        }

        private void PaintGrid(Graphics g, Axis axis)
        {
            var grid = axis.MajorGrid;
            if (!grid.Enabled || grid.Interval <= 0 || axis.Maximum <= axis.Minimum)
            {
                return;
            }
            var rect = PlotRectangle;
            using (var pen = new Pen(grid.LineColor))
            {
                for (var value = axis.Minimum; value <= axis.Maximum + grid.Interval / 1000; value += grid.Interval)
                {
                    var pos = (float)axis.ValueToPixelPosition(value);
                    if (axis.Vertical)
                    {
                        g.DrawLine(pen, rect.Left, pos, rect.Right, pos);
                    }
                    else
                    {
                        g.DrawLine(pen, pos, rect.Top, pos, rect.Bottom);
                    }
                }
            }
        }
    }
}
