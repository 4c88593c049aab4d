// Stand-in for System.Windows.Forms.DataVisualization.Charting (Mono's is hollow): a Chart control that draws each series as a line.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Only Line exists here, and ChartType is never read when painting; the library's enum has
    /// many chart types, such as Column, Bar and Pie, each drawn its own way.
    /// </summary>
    public enum SeriesChartType { Line }

    /// <summary>
    /// Only two styles here, with Solid as the default value; the library's enum also has NotSet,
    /// Dot, DashDot and DashDotDot.
    /// </summary>
    public enum ChartDashStyle { Solid, Dash }

    public enum IntervalAutoMode { FixedCount, VariableCount }

    /// <summary>
    /// Draws every series of the first ChartArea as a line inside the axis ranges. An axis whose
    /// Minimum or Maximum is not set takes it from the data.
    /// </summary>
    public class Chart : Control, ISupportInitialize
    {
        static readonly Color[] Palette = { Color.SteelBlue, Color.Orange, Color.SeaGreen, Color.Crimson };
        int _repaintPending;

        public Chart()
        {
            Series = new SeriesCollection(this);
            BackColor = Color.White;
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        /// <summary>
        /// ChartAreas and Legends are plain lists here, with no lookup by name as the library's
        /// collections have.
        /// </summary>
        public List<ChartArea> ChartAreas { get; } = new List<ChartArea>();

        public List<Legend> Legends { get; } = new List<Legend>();

        public SeriesCollection Series { get; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>Points may change on any thread: the repaint is posted to the control's thread.</summary>
        internal void RequestRepaint()
        {
            if (!IsHandleCreated || IsDisposed)
            {
                return;
            }
            if (!InvokeRequired)
            {
                Invalidate();
            }
            else if (Interlocked.Exchange(ref _repaintPending, 1) == 0)
            {
                BeginInvoke(new MethodInvoker(() => { _repaintPending = 0; Invalidate(); }));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (ChartAreas.Count == 0)
            {
                return;
            }
            // Only the first chart area is drawn, and no legend appears; the library's Chart lays
            // out every area in ChartAreas and draws its Legends as well.
            ChartArea area = ChartAreas[0];
            Graphics g = e.Graphics;

            // Copy the points first, so a worker thread may add points while this paints.
            List<double[]> xs = new List<double[]>(), ys = new List<double[]>();
            double xLo = double.MaxValue, xHi = double.MinValue, yLo = 0, yHi = 0;
            foreach (Series s in Series)
            {
                double[] x, y;
                s.Points.Copy(out x, out y);
                xs.Add(x);
                ys.Add(y);
                for (int i = 0; i < x.Length; i++)
                {
                    xLo = Math.Min(xLo, x[i]);
                    xHi = Math.Max(xHi, x[i]);
                    yLo = Math.Min(yLo, y[i]);
                    yHi = Math.Max(yHi, y[i]);
                }
            }
            if (xLo > xHi)
            {
                xLo = 0;
                xHi = 1;
            }
            double xMin, xMax, xStep, yMin, yMax, yStep;
            Range(area.AxisX, xLo, xHi, out xMin, out xMax, out xStep);
            Range(area.AxisY, yLo, yHi, out yMin, out yMax, out yStep);

            List<double> yTicks = Ticks(yMin, yMax, yStep);
            float labelWidth = 0;
            foreach (double v in yTicks)
            {
                labelWidth = Math.Max(labelWidth, g.MeasureString(Label(v), Font).Width);
            }
            float fh = Font.GetHeight(g);
            RectangleF plot = new RectangleF(fh + labelWidth + 10, fh / 2 + 4, 0, 0);
            plot.Width = Width - plot.Left - 20;
            plot.Height = Height - plot.Top - 2 * fh - 12;
            if (plot.Width < 10 || plot.Height < 10)
            {
                return;
            }
            Func<double, float> px = v => plot.Left + (float)((v - xMin) / (xMax - xMin) * plot.Width);
            Func<double, float> py = v => plot.Bottom - (float)((v - yMin) / (yMax - yMin) * plot.Height);

            using (Pen gridX = GridPen(area.AxisX), gridY = GridPen(area.AxisY))
            using (Brush text = new SolidBrush(ForeColor))
            {
                StringFormat center = new StringFormat { Alignment = StringAlignment.Center };
                StringFormat right = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center };
                foreach (double v in Ticks(xMin, xMax, xStep))
                {
                    g.DrawLine(gridX, px(v), plot.Top, px(v), plot.Bottom);
                    g.DrawString(Label(v), Font, text, px(v), plot.Bottom + 2, center);
                }
                foreach (double v in yTicks)
                {
                    g.DrawLine(gridY, plot.Left, py(v), plot.Right, py(v));
                    g.DrawString(Label(v), Font, text, plot.Left - 2, py(v), right);
                }
                g.DrawRectangle(Pens.Black, plot.X, plot.Y, plot.Width, plot.Height);
                g.DrawString(area.AxisX.Title, Font, text, plot.Left + plot.Width / 2, plot.Bottom + fh + 6, center);
                GraphicsState state = g.Save();
                g.TranslateTransform(2, plot.Top + plot.Height / 2);
                g.RotateTransform(-90);
                g.DrawString(area.AxisY.Title, Font, text, 0, 0, center);
                g.Restore(state);
            }

            g.SetClip(plot);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            for (int n = 0; n < Series.Count; n++)
            {
                if (xs[n].Length < 2)
                {
                    continue;
                }
                PointF[] line = new PointF[xs[n].Length];
                for (int i = 0; i < line.Length; i++)
                {
                    line[i] = new PointF(px(xs[n][i]), py(ys[n][i]));
                }
                Color color = Series[n].Color.IsEmpty ? Palette[n % Palette.Length] : Series[n].Color;
                using (Pen pen = new Pen(color, Series[n].BorderWidth))
                {
                    g.DrawLines(pen, line);
                }
            }
            g.ResetClip();
        }

        /// <summary>Axis range and grid step: set values win; otherwise the data, with 0, rounded to a step.</summary>
        static void Range(Axis axis, double lo, double hi, out double min, out double max, out double step)
        {
            min = double.IsNaN(axis.Minimum) ? lo : axis.Minimum;
            max = double.IsNaN(axis.Maximum) ? hi : axis.Maximum;
            if (max <= min)
            {
                max = min + 1;
            }
            step = axis.Interval > 0 && (max - min) / axis.Interval <= 50 ? axis.Interval : NiceStep((max - min) / 5);
            if (double.IsNaN(axis.Minimum))
            {
                min = Math.Floor(min / step) * step;
            }
            if (double.IsNaN(axis.Maximum))
            {
                max = Math.Ceiling(max / step) * step;
            }
        }

        static double NiceStep(double rough)
        {
            double p = Math.Pow(10, Math.Floor(Math.Log10(rough)));
            double f = rough / p;
            return (f <= 1 ? 1 : f <= 2 ? 2 : f <= 5 ? 5 : 10) * p;
        }

        static List<double> Ticks(double min, double max, double step)
        {
            List<double> ticks = new List<double>();
            for (double v = Math.Ceiling(min / step) * step; v <= max + step * 1e-9; v += step)
            {
                ticks.Add(v);
            }
            return ticks;
        }

        static string Label(double v)
        {
            return Math.Round(v, 6).ToString("0.######");
        }

        static Pen GridPen(Axis axis)
        {
            return new Pen(Color.Gray) { DashStyle = axis.MajorGrid.LineDashStyle == ChartDashStyle.Dash ? DashStyle.Dash : DashStyle.Solid };
        }
    }

    public class ChartArea
    {
        public ChartArea(string name)
        {
            Name = name;
        }

        public string Name { get; set; }

        public Axis AxisX { get; } = new Axis();

        public Axis AxisY { get; } = new Axis();
    }

    public class Axis
    {
        /// <summary>NaN (not set) takes the lower end from the data.</summary>
        public double Minimum { get; set; } = double.NaN;

        /// <summary>NaN (not set) takes the upper end from the data.</summary>
        public double Maximum { get; set; } = double.NaN;

        public string Title { get; set; } = "";

        /// <summary>Grid and label step; 0 picks one from the range.</summary>
        public double Interval { get; set; }

        public IntervalAutoMode IntervalAutoMode { get; set; }

        public Grid MajorGrid { get; } = new Grid();
    }

    public class Grid
    {
        public ChartDashStyle LineDashStyle { get; set; }
    }

    /// <summary>
    /// Empty in this stub, so a legend added to Legends shows nothing; the library's Legend carries
    /// docking, font and item settings.
    /// </summary>
    public class Legend
    {
    }

    public class SeriesCollection : Collection<Series>
    {
        readonly Chart _chart;

        internal SeriesCollection(Chart chart)
        {
            _chart = chart;
        }

        /// <summary>The series with this name; an unknown name throws.</summary>
        public Series this[string name]
        {
            get
            {
                foreach (Series s in this)
                {
                    if (s.Name == name)
                    {
                        return s;
                    }
                }
                throw new ArgumentException("No series named '" + name + "' in the chart.");
            }
        }

        protected override void InsertItem(int index, Series item)
        {
            item.Chart = _chart;
            base.InsertItem(index, item);
            _chart.RequestRepaint();
        }
    }

    public class Series
    {
        public Series(string name)
        {
            Name = name;
            Points = new DataPointCollection(this);
        }

        public string Name { get; set; }

        public Color Color { get; set; }

        /// <summary>
        /// Stored but never read when painting, as this stub draws no point labels; the library
        /// uses it for the labels of the series' points.
        /// </summary>
        public Font Font { get; set; }

        public SeriesChartType ChartType { get; set; }

        public int BorderWidth { get; set; } = 1;

        public DataPointCollection Points { get; }

        internal Chart Chart;
    }

    /// <summary>The (x, y) points of a series; safe to change from any thread.</summary>
    public class DataPointCollection
    {
        readonly Series _series;
        readonly List<double> _x = new List<double>();
        readonly List<double> _y = new List<double>();

        internal DataPointCollection(Series series)
        {
            _series = series;
        }

        public int Count
        {
            get { lock (_x) { return _x.Count; } }
        }

        public void AddXY(double xValue, double yValue)
        {
            lock (_x)
            {
                _x.Add(xValue);
                _y.Add(yValue);
            }
            Changed();
        }

        public void RemoveAt(int index)
        {
            lock (_x)
            {
                _x.RemoveAt(index);
                _y.RemoveAt(index);
            }
            Changed();
        }

        public void Clear()
        {
            lock (_x)
            {
                _x.Clear();
                _y.Clear();
            }
            Changed();
        }

        internal void Copy(out double[] x, out double[] y)
        {
            lock (_x)
            {
                x = _x.ToArray();
                y = _y.ToArray();
            }
        }

        void Changed()
        {
            if (_series.Chart != null)
            {
                _series.Chart.RequestRepaint();
            }
        }
    }
}
