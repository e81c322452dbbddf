using System;
using System.Windows;
using System.Windows.Media;

namespace ArgTrack.Features.TrackDrawing
{
    /// <summary>
    /// Track geometry in the drawing's convention. For an angle a in radians the heading is
    /// (-sin a, cos a) and the right-hand side is +(cos a, sin a). A curve of signed radius R has
    /// its centre at C = P + R(cos a, sin a), and its point at angle a is C - R(cos a, sin a).
    /// Widths are raw units, 1024 per length unit, used as half-widths on each side.
    /// </summary>
    public static class Geometry
    {
        /// <summary>
        /// The point reached by going the given length along the heading.
        /// </summary>
        public static Point GetLegacyPoint(Point start, double angleInRadians, double length)
        {
            return new Point(start.X - length * Math.Sin(angleInRadians), start.Y + length * Math.Cos(angleInRadians));
        }

        /// <summary>
        /// The point the given distance sideways from the position: a positive distance goes to the
        /// left, a negative one to the right.
        /// </summary>
        public static Point GetLegacyPointPerpendicular(Point position, double angleInRadians, double distance)
        {
            return new Point(position.X - distance * Math.Cos(angleInRadians), position.Y - distance * Math.Sin(angleInRadians));
        }

        /// <summary>
        /// Signed radius in length units: curvature is the game angle change per length unit, so
        /// positive curvature (a right turn) gives a positive radius.
        /// </summary>
        public static double GetRadiusForCurvature(int curvature)
        {
            return 1.0 / (curvature * LayoutConstants.AngleScaleRadians);
        }

        public static Point GetLegacyCircleCenter(Point start, double radius, double angleInRadians)
        {
            return new Point(start.X + radius * Math.Cos(angleInRadians), start.Y + radius * Math.Sin(angleInRadians));
        }

        public static Point GetLegacyCurveEndpoint(Point circleCenter, double radius, double angleInRadians)
        {
            return new Point(circleCenter.X - radius * Math.Cos(angleInRadians), circleCenter.Y - radius * Math.Sin(angleInRadians));
        }

        /// <summary>
        /// Right edge of a right-hand curve (positive curvature).
        /// </summary>
        public static PointCollection BuildTrackArcRightInner(Point circleCenter, int startAngle, int endAngle, double radius, int startWidth, int endWidth)
        {
            return BuildRightEdgeArc(circleCenter, startAngle, endAngle, radius, startWidth, endWidth);
        }

        /// <summary>
        /// Left edge of a right-hand curve (positive curvature).
        /// </summary>
        public static PointCollection BuildTrackArcRightOuter(Point circleCenter, int startAngle, int endAngle, double radius, int startWidth, int endWidth)
        {
            return BuildLeftEdgeArc(circleCenter, startAngle, endAngle, radius, startWidth, endWidth);
        }

        /// <summary>
        /// Left edge of a left-hand curve (negative curvature).
        /// </summary>
        public static PointCollection BuildTrackArcLeftInner(Point circleCenter, int startAngle, int endAngle, double radius, int startWidth, int endWidth)
        {
            return BuildLeftEdgeArc(circleCenter, startAngle, endAngle, radius, startWidth, endWidth);
        }

        /// <summary>
        /// Right edge of a left-hand curve (negative curvature).
        /// </summary>
        public static PointCollection BuildTrackArcLeftOuter(Point circleCenter, int startAngle, int endAngle, double radius, int startWidth, int endWidth)
        {
            return BuildRightEdgeArc(circleCenter, startAngle, endAngle, radius, startWidth, endWidth);
        }

        /// <summary>
        /// Outer edge of a left verge; the widths are the full distance from the centre line.
        /// </summary>
        public static PointCollection BuildArcForLeftVerge(Point circleCenter, int startAngle, int endAngle, double radius, int startWidth, int endWidth)
        {
            return BuildLeftEdgeArc(circleCenter, startAngle, endAngle, radius, startWidth, endWidth);
        }

        /// <summary>
        /// Outer edge of a right verge; the widths are the full distance from the centre line.
        /// </summary>
        public static PointCollection BuildArcForRightVerge(Point circleCenter, int startAngle, int endAngle, double radius, int startWidth, int endWidth)
        {
            return BuildRightEdgeArc(circleCenter, startAngle, endAngle, radius, startWidth, endWidth);
        }

        // A point w to the right of the centre line lies at radius R - w, one to the left at R + w.
        private static PointCollection BuildLeftEdgeArc(Point circleCenter, int startAngle, int endAngle, double radius, int startWidth, int endWidth)
        {
            return BuildArc(circleCenter, startAngle, endAngle,
                radius + startWidth / LayoutConstants.TrackWidthUnitsPerLengthUnit, radius + endWidth / LayoutConstants.TrackWidthUnitsPerLengthUnit);
        }

        private static PointCollection BuildRightEdgeArc(Point circleCenter, int startAngle, int endAngle, double radius, int startWidth, int endWidth)
        {
            return BuildArc(circleCenter, startAngle, endAngle,
                radius - startWidth / LayoutConstants.TrackWidthUnitsPerLengthUnit, radius - endWidth / LayoutConstants.TrackWidthUnitsPerLengthUnit);
        }

        /// <summary>
        /// Points C - r(cos a, sin a) from the start to the end game angle, with r going linearly
        /// from the start to the end radius: LayoutCalculator's arc at the angles π - a.
        /// </summary>
        public static PointCollection BuildArc(Point circleCenter, int startAngle, int endAngle, double startRadius, double endRadius)
        {
            return LayoutCalculator.BuildArc(circleCenter.X, circleCenter.Y,
                Math.PI - GeometryConversions.RadiansFromGameAngle(startAngle),
                Math.PI - GeometryConversions.RadiansFromGameAngle(endAngle), startRadius, endRadius);
        }
    }
}
