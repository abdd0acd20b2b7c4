using System.Collections.Generic;
using System.Drawing;

namespace Talrelor.ACQUITY.Plot
{
    /// <summary>
    /// The samples of one plotted channel: (time in minutes, value as the instrument reports it).
    /// The shown value is the reported one times Factor, so a pressure trace changes its units
    /// without touching the samples.
    /// </summary>
    internal class PlotTrace
    {
        private readonly List<PointF> points = new List<PointF>();

        public PlotTrace(string instrument, string channel)
        {
            Instrument = instrument;
            Channel = channel;
            Factor = 1.0;
        }

        public string Instrument { get; private set; }

        /// <summary>
        /// Name of the status element sampled.
        /// </summary>
        public string Channel { get; private set; }

        /// <summary>
        /// True for the pressure channels, which are reported in psi.
        /// </summary>
        public bool IsPressure
        {
            get { return Channel.EndsWith("Pressure"); }
        }

        public double Factor { get; set; }

        public Color Color { get; set; }

        public int Count
        {
            get { return points.Count; }
        }

        public float Time(int i)
        {
            return points[i].X;
        }

        public float Value(int i)
        {
            return (float)(points[i].Y * Factor);
        }

        /// <summary>
        /// Adds a sample. Past maxPoints every second sample is dropped, so the trace keeps its
        /// whole time span at half the resolution.
        /// </summary>
        public void Add(float minutes, float reported, int maxPoints)
        {
            points.Add(new PointF(minutes, reported));
            if (maxPoints > 1 && points.Count > maxPoints)
            {
                List<PointF> kept = new List<PointF>(points.Count / 2 + 1);
                for (int i = 0; i < points.Count; i += 2)
                    kept.Add(points[i]);
                if ((points.Count & 1) == 0)
                    kept.Add(points[points.Count - 1]);
                points.Clear();
                points.AddRange(kept);
            }
        }
    }

    /// <summary>
    /// A view of the plot: time from XMin to XMax (minutes), values from YMin to YMax.
    /// </summary>
    internal struct PlotRange
    {
        public float XMin;
        public float XMax;
        public float YMin;
        public float YMax;

        public PlotRange(float xMin, float xMax, float yMin, float yMax)
        {
            XMin = xMin;
            XMax = xMax;
            YMin = yMin;
            YMax = yMax;
        }
    }
}
