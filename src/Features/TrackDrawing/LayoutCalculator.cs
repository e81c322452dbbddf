using System;
using System.Windows;
using System.Windows.Media;

namespace ArgTrack.Features.TrackDrawing
{
    public static class LayoutCalculator
    {
        /// <summary>
        /// Arc for callers that pass the angle as π minus the game angle in radians (as
        /// RoadLayoutGeometryCalculator does): the point for t is (cx + r cos t, cy - r sin t), which is
        /// the same point as C - r(cos a, sin a) in Geometry. Goes from the start to the end angle,
        /// one point per degree, with the radius changing linearly.
        /// </summary>
        public static PointCollection BuildArc(double centerX, double centerY, double startAngle, double endAngle, double startRadius, double endRadius)
        {
            int steps = Math.Max(1, (int)Math.Ceiling(Math.Abs(endAngle - startAngle) / (Math.PI / 180)));

            var points = new PointCollection();
            for (int i = 0; i <= steps; i++)
            {
                double angle = startAngle + (endAngle - startAngle) * i / steps;
                double radius = startRadius + (endRadius - startRadius) * i / steps;
                points.Add(new Point(centerX + radius * Math.Cos(angle), centerY - radius * Math.Sin(angle)));
            }

            return points;
        }
    }
}
