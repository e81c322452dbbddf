using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Media;

namespace ArgTrack.Features.TrackDrawing
{
    /// <summary>
    /// Debug lines along the centre line. A line is drawn as a polygon that goes out and comes
    /// back the same way, so it has no area and only its stroke shows.
    /// </summary>
    public static class CenterLineDrawingCalculator
    {
        /// <summary>
        /// A straight line from each section's start point to its end point.
        /// </summary>
        public static ObservableCollection<TrackShapeData> CalculateDrawablePointsStraight(List<LayoutSectionData> sections)
        {
            var shapes = new ObservableCollection<TrackShapeData>();
            foreach (LayoutSectionData section in sections)
            {
                var points = new PointCollection { section.StartPosition, section.EndPosition };
                shapes.AddRange(PointsToShapesConverter.Convert(points, DrawingLayout.ForTechCenterPointLine()));
            }

            return shapes;
        }

        /// <summary>
        /// The centre line itself: straight sections as a line, curved ones as an arc around their
        /// circle centre.
        /// </summary>
        public static ObservableCollection<TrackShapeData> CalculateDrawablePointsWithArcs(List<LayoutSectionData> sections)
        {
            var shapes = new ObservableCollection<TrackShapeData>();
            foreach (LayoutSectionData section in sections)
            {
                PointCollection points;
                if (section.IsCurved)
                {
                    PointCollection arc = Geometry.BuildArc(section.CircleCenterForCurve, section.StartAngle, section.EndAngle, section.Radius, section.Radius);
                    points = new PointCollection(arc);
                    points.AddRange(arc.Reverse());
                }
                else
                {
                    points = new PointCollection { section.StartPosition, section.EndPosition };
                }

                shapes.AddRange(PointsToShapesConverter.Convert(points, DrawingLayout.ForTechCenterArcLine()));
            }

            return shapes;
        }
    }
}
