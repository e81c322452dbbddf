/*
 * Builds one small diamond marker at the circle centre of each curved section, so curve centres
 * can be shown over the track drawing. Straight sections are skipped, so a list with no curves
 * gives an empty collection. Every marker is styled by the same drawingLayout.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Media;

namespace ArgTrack.Features.TrackDrawing
{
    public static class CircleCenterIndicatorDrawing
    {
        /// <summary>
        /// Half the size of the marker, in length units.
        /// </summary>
        private const double MarkerHalfSize = 0.5;

        /// <summary>
        /// A small diamond at the circle centre of every curved section.
        /// </summary>
        public static ObservableCollection<TrackShapeData> DrawCircleCenterIndicators(List<LayoutSectionData> sections, DrawingLayout drawingLayout)
        {
            var shapes = new ObservableCollection<TrackShapeData>();
            foreach (LayoutSectionData section in sections)
            {
                if (!section.IsCurved)
                    continue;

                Point c = section.CircleCenterForCurve;
                // Corners are MarkerHalfSize away on each axis and listed in order around the
                // diamond, so the polygon does not cross itself; with 0.5 it spans one length unit
                // each way.
                var points = new PointCollection
                {
                    new Point(c.X, c.Y - MarkerHalfSize),
                    new Point(c.X + MarkerHalfSize, c.Y),
                    new Point(c.X, c.Y + MarkerHalfSize),
                    new Point(c.X - MarkerHalfSize, c.Y),
                };
                shapes.AddRange(PointsToShapesConverter.Convert(points, drawingLayout));
            }

            return shapes;
        }
    }
}
