// Stand-in for System.Windows.Forms.DataVisualization.Charting, which throws under Mono as soon as
// a chart area is added: a Control that draws each series as a line over its chart area's Y range,
// with only the members the board forms call.
using System.Collections.Generic;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
	public enum SeriesChartType { Line, Spline }

	public class Axis
	{
		public double Minimum;
		/// <summary>
		/// Fixed defaults of 0 and 1, unlike the library, whose unset axis limits are NaN and scale
		/// to the data.
		/// </summary>
		public double Maximum = 1;
	}

	public class ChartArea
	{
		public string Name;
		public Axis AxisY = new Axis();
		public ChartArea(string name) { Name = name; }
	}

	public class Legend
	{
		public string Name;
		public Legend(string name) { Name = name; }
	}

	public class DataPointCollection : List<double>
	{
		public int AddY(double y) { Add(y); return Count - 1; }
	}

	public class Series
	{
		public string Name;
		public string ChartArea;
		public string Legend;
		/// <summary>
		/// Stored but never read: every series is drawn with straight segments, whereas the library
		/// curves Spline series.
		/// </summary>
		public SeriesChartType ChartType;
		public DataPointCollection Points = new DataPointCollection();
	}

	public class Chart : Control
	{
		private static readonly Color[] colors = { Color.Blue, Color.Red, Color.Green, Color.Orange };
		public List<ChartArea> ChartAreas = new List<ChartArea>();
		public List<Legend> Legends = new List<Legend>();
		public List<Series> Series = new List<Series>();

		public Chart()
		{
			DoubleBuffered = true;
			BackColor = Color.White;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			for (int s = 0; s < Series.Count; s++)
			{
				Series series = Series[s];
				Axis y = ChartAreas.Find(a => a.Name == series.ChartArea).AxisY;
				Pen pen = new Pen(colors[s % colors.Length], 2);
				e.Graphics.DrawString(series.Name, Font, pen.Brush, 4 + 60 * s, 2);
				for (int i = 1; i < series.Points.Count; i++)
				{
					e.Graphics.DrawLine(pen, x_pos(i - 1, series), y_pos(series.Points[i - 1], y), x_pos(i, series), y_pos(series.Points[i], y));
				}
				pen.Dispose();
			}
		}

		private float x_pos(int i, Series series)
		{
			return series.Points.Count < 2 ? 0 : (float)i * (Width - 1) / (series.Points.Count - 1);
		}

		private float y_pos(double v, Axis y)
		{
			return (float)((y.Maximum - v) / (y.Maximum - y.Minimum) * (Height - 1));
		}
	}
}
