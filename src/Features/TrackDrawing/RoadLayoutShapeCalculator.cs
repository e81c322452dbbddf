/*
 * Turns road sections into drawable track shapes. One overload first widens centre-line pieces
 * into road sections through RoadLayoutGeometryCalculator, using the track start width. The other
 * overload takes road sections that are already built. Each section becomes one closed outline of
 * points, which is stored on its track section, then converted into shapes with the given layout
 * and appended in section order.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Dynamic;
using System.Linq;
using System.Security.RightsManagement;
using System.Windows;
using System.Windows.Media;
using ArgTrack.Features.Main;
using Environment = System.Environment;

namespace ArgTrack.Features.TrackDrawing
{
    public static class RoadLayoutShapeCalculator
    {

        public static ObservableCollection<TrackShapeData> Calculate(List<LayoutSectionData> layoutSections,
            short trackStartWidth, DrawingLayout drawingLayout)
        {
            List<RoadLayoutSectionData> roadSections =
                RoadLayoutGeometryCalculator.CalculateRoadSections(layoutSections, trackStartWidth);

            return ConvertRoadLayoutToShapeDataList(roadSections, drawingLayout);
        }

        public static ObservableCollection<TrackShapeData> Calculate(List<RoadLayoutSectionData> roadLayoutSections,
            DrawingLayout drawingLayout)
        {
            return ConvertRoadLayoutToShapeDataList(roadLayoutSections, drawingLayout);
        }

        private static ObservableCollection<TrackShapeData> ConvertRoadLayoutToShapeDataList(
            List<RoadLayoutSectionData> roadSections, DrawingLayout drawingLayout)
        {
            ObservableCollection<TrackShapeData> shapeDataList = new ObservableCollection<TrackShapeData>();

            foreach (RoadLayoutSectionData roadSection in roadSections)
            {
                PointCollection pointCollection = BuildSectionPointCollectionFromRoadLayout(roadSection);
                // If several road sections share one track section, each of them overwrites the
                // stored points, so the last one's outline is the one kept.
                roadSection.RelatedSection.SectionPoints = pointCollection; // save for verge calculations
                ObservableCollection<TrackShapeData> shapesData = PointsToShapesConverter.Convert(pointCollection, drawingLayout);
                shapeDataList.AddRange(shapesData);
            }
            
            return shapeDataList;
        }

        private static PointCollection BuildSectionPointCollectionFromRoadLayout(RoadLayoutSectionData layoutSection)
        {
            PointCollection points;

            if (layoutSection.IsStraight)
            {
                points = GetStraight(layoutSection);
            }
            else
            {
                points = GetCurve(layoutSection);
            }

            return points;
        }

        /// <summary>
        /// Offsets the start and end centre points perpendicular to the start angle by the
        /// converted widths, one sign per side. It joins them as startLeft, endLeft, endRight,
        /// startRight and back to startLeft to close the outline. Both ends use the start angle,
        /// which equals the end angle for a straight piece.
        /// </summary>
        private static PointCollection GetStraight(RoadLayoutSectionData t)
        {
            double angle = GeometryConversions.RadiansFromGameAngle(t.StartAngle);


            // Widths are in width units; dividing by TrackWidthUnitsPerLengthUnit puts them on the
            // same scale as positions.
            double startWidthDimension = t.StartWidth / LayoutConstants.TrackWidthUnitsPerLengthUnit;

            Point startLeft = Geometry.GetLegacyPointPerpendicular(t.StartPosition, angle, startWidthDimension);
            Point startRight = Geometry.GetLegacyPointPerpendicular(t.StartPosition, angle, -startWidthDimension);

            double endWidthDimension = t.EndWidth / LayoutConstants.TrackWidthUnitsPerLengthUnit;
            Point endLeft = Geometry.GetLegacyPointPerpendicular(t.EndPosition, angle, endWidthDimension);
            Point endRight = Geometry.GetLegacyPointPerpendicular(t.EndPosition, angle, -endWidthDimension);

            return new PointCollection() { startLeft, endLeft, endRight, startRight, startLeft };
        }

        /// <summary>
        /// Builds the outline as one arc edge followed by the other edge reversed, so the points
        /// run along one side and back along the other. Positive curvature uses the right-turn
        /// builders with the inner edge first. Zero or negative curvature uses the left-turn
        /// builders with the outer edge first.
        /// </summary>
        private static PointCollection GetCurve(RoadLayoutSectionData t)
        {
            PointCollection final = new PointCollection();

            if (t.Curvature > 0)
            {
                PointCollection right = Geometry.BuildTrackArcRightInner(t.CircleCenterForCurve, t.StartAngle, t.EndAngle,
                    t.Radius, t.StartWidth, t.EndWidth);

                final.AddRange(right);

                PointCollection left = Geometry.BuildTrackArcRightOuter(t.CircleCenterForCurve, t.StartAngle, t.EndAngle,
                    t.Radius, t.StartWidth, t.EndWidth);

                final.AddRange(left.Reverse());
                // reconstruct exact same starting + ending point (otherwise there will be rounding errors when the first and last points are < Epsilon)
                final.Add(right[0]);
            }
            else
            {
                PointCollection left = Geometry.BuildTrackArcLeftOuter(t.CircleCenterForCurve, t.StartAngle, t.EndAngle, t.Radius, t.StartWidth, t.EndWidth);
                final.AddRange(left);
                PointCollection right = Geometry.BuildTrackArcLeftInner(t.CircleCenterForCurve, t.StartAngle, t.EndAngle, t.Radius, t.StartWidth, t.EndWidth);
                
                final.AddRange(right.Reverse());
                // reconstruct exact same starting + ending point (otherwise there will be rounding errors when the first and last points are < Epsilon)
                final.Add(left[0]);
            }

            return final;
        }

    }
}
