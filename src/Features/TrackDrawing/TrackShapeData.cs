/*
 * Holds one polygon to draw: its points, stroke brush, stroke thickness and fill. The
 * parameterless constructor starts with an empty point list; the other keeps the caller's list.
 */
using System.Windows.Media;

namespace ArgTrack.Features.TrackDrawing
{
    public class TrackShapeData
    {
        public TrackShapeData()
        {
            Points = new PointCollection();
        }

        public TrackShapeData(PointCollection points)
        {
            Points = points;
        }

        public PointCollection Points { get; private set; }
        public Brush Stroke { get; set; }
        public double StrokeThickness { get; set; }
        public Brush Fill { get; set; }
    }
}
