/*
 * Turns centre-line segments into filled road outlines. CalculateRoadSections first walks the
 * segments in order and gives each a start and end half-width. A width change that is longer than
 * its segment carries over to the next segment, so the order of the list matters.
 * ConvertRoadLayoutToPointDataList then builds each outline: four corners for a straight, two arcs
 * for a curve. It stores that outline on the segment's related section and wraps it as one shape.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using ArgTrack.Features.TrackEditing.TrackSection;
using ArgData.Entities;
using ArgTrack.Features.Main;
using System.Collections.ObjectModel;

namespace ArgTrack.Features.TrackDrawing
{
    public static class RoadLayoutGeometryCalculator
    {
        /// <summary>
        /// Both passes in one call: widths first, then outlines.
        /// </summary>
        public static ObservableCollection<TrackShapeData> Calculate(List<LayoutSectionData> layoutSections, short trackStartWidth, DrawingLayout drawingLayout)
        {
            var roadSections = CalculateRoadSections(layoutSections, trackStartWidth);
            return ConvertRoadLayoutToPointDataList(roadSections, drawingLayout);
        }

        /// <summary>
        /// For segments whose widths are already worked out; only the outline pass runs.
        /// </summary>
        public static ObservableCollection<TrackShapeData> Calculate(List<RoadLayoutSectionData> roadLayoutSections, DrawingLayout drawingLayout)
        {
            return ConvertRoadLayoutToPointDataList(roadLayoutSections, drawingLayout);
        }

        /// <summary>
        /// Each segment starts at the previous segment's end width, and the first one starts at
        /// trackStartWidth. An empty list gives an empty result.
        /// </summary>
        public static List<RoadLayoutSectionData> CalculateRoadSections(List<LayoutSectionData> layoutSections, short trackStartWidth)
        {
            // No width change is pending before the first segment.
            int widthChangeLength = 0;
            int widthChangeEnd = 0;
            int initialWidth = trackStartWidth;
            var roadSections = new List<RoadLayoutSectionData>();
            foreach (var section in layoutSections)
            {
                var roadLayout = CalculateLayout(section, initialWidth, widthChangeLength, widthChangeEnd);
                initialWidth = roadLayout.EndWidth;
                widthChangeLength = roadLayout.WidthChangeLength;
                widthChangeEnd = roadLayout.WidthChangeEnd;
                roadSections.Add(roadLayout);
            }
            return roadSections;
        }

        /// <summary>
        /// Each read returns a new layout with new brushes: a white stroke and a grey fill.
        /// </summary>
        public static DrawingLayout TrackDrawingLayout
        {
            get
            {
                return new DrawingLayout()
                {
                    StrokeThickness = 0.1,
                    StrokeBrush = new SolidColorBrush(Color.FromRgb(255, 255, 255)),
                    FillBrush = new SolidColorBrush(Color.FromRgb(137, 137, 133))
                };
            }
        }

        /// <summary>
        /// The same as TrackDrawingLayout but with a yellow stroke.
        /// </summary>
        public static DrawingLayout PitLaneDrawingLayout
        {
            get
            {
                return new DrawingLayout()
                {
                    StrokeThickness = 0.1,
                    StrokeBrush = new SolidColorBrush(Color.FromRgb(255, 255, 0)),
                    FillBrush = new SolidColorBrush(Color.FromRgb(137, 137, 133))
                };
            }
        }

        private static RoadLayoutSectionData CalculateLayout(LayoutSectionData layoutData, int initialWidth, int widthChangeLength, int widthChangeEnd)
        {
            var roadLayoutInfo = new RoadLayoutSectionData(layoutData);
            roadLayoutInfo.StartWidth = initialWidth;
            // Command 133 starts a width change. Argument 1 is its length and argument 2 its
            // target width. SingleOrDefault throws if a section has more than one such command.
            var widthChangeCommand = layoutData.RelatedSection.Commands.SingleOrDefault(c => c.Command == 133);
            // A command on this section replaces any change still carried from earlier segments.
            if (widthChangeCommand != null)
            {
                widthChangeLength = widthChangeCommand.Arguments[1].Value;
                widthChangeEnd = widthChangeCommand.Arguments[2].Value;
            }
            if (widthChangeLength > 0)
            {
                // The change runs past this segment, so the width moves by the share of the
                // change's length that this segment covers. Example: start 1000, target 2000,
                // change length 40, segment length 10 gives 1000 + 10 * 1000 / 40 = 1250, and 30
                // is left for the next segment. The division is on integers and truncates.
                if (widthChangeLength > roadLayoutInfo.Length)
                {
                    roadLayoutInfo.EndWidth = roadLayoutInfo.StartWidth + (roadLayoutInfo.Length * (widthChangeEnd - roadLayoutInfo.StartWidth) / widthChangeLength);
                    roadLayoutInfo.WidthChangeEnd = widthChangeEnd;
                    roadLayoutInfo.WidthChangeLength = widthChangeLength - roadLayoutInfo.Length;
                }
                else
                {
                    // When the change ends exactly at the segment end, no end position is
                    // recorded.
                    if (widthChangeLength < roadLayoutInfo.Length)
                    {
                        if (roadLayoutInfo.Curvature != 0)
                        {
                            // The game angle where the change ends is the start angle plus
                            // curvature (the angle change per length unit) times the length
                            // covered.
                            var segmentAngle = roadLayoutInfo.StartAngle + widthChangeLength * roadLayoutInfo.Curvature;
                            var x = roadLayoutInfo.CircleCenterForCurve.X - roadLayoutInfo.Radius * Math.Cos(segmentAngle * LayoutConstants.AngleScaleRadians);
                            var y = roadLayoutInfo.CircleCenterForCurve.Y + roadLayoutInfo.Radius * Math.Sin(segmentAngle * LayoutConstants.AngleScaleRadians);
                            roadLayoutInfo.WidthChangeEndPosition = new Point(x, y);
                        }
                        else
                        {
                            // On a straight, the end point is widthChangeLength along the start
                            // heading.
                            var x = roadLayoutInfo.StartPosition.X - widthChangeLength * Math.Sin(roadLayoutInfo.StartAngle * LayoutConstants.AngleScaleRadians);
                            var y = roadLayoutInfo.StartPosition.Y + widthChangeLength * Math.Cos(roadLayoutInfo.StartAngle * LayoutConstants.AngleScaleRadians);
                            roadLayoutInfo.WidthChangeEndPosition = new Point(x, y);
                        }
                    }
                    // The whole change is finished within this segment. The outline still blends
                    // from the start width to this end width over the full segment, and nothing
                    // carries on.
                    roadLayoutInfo.EndWidth = widthChangeEnd;
                    roadLayoutInfo.WidthChangeLength = 0;
                    roadLayoutInfo.WidthChangeEnd = 0;
                }
            }
            else
            {
                // With no change active the width stays the same, and nothing is carried on.
                roadLayoutInfo.EndWidth = roadLayoutInfo.StartWidth;
                roadLayoutInfo.WidthChangeLength = 0;
                roadLayoutInfo.WidthChangeEnd = 0;
            }
            return roadLayoutInfo;
        }

        /// <summary>
        /// Outlines are built in segment order. Each outline is also assigned to its related
        /// section's SectionPoints.
        /// </summary>
        private static ObservableCollection<TrackShapeData> ConvertRoadLayoutToPointDataList(List<RoadLayoutSectionData> roadSections, DrawingLayout drawingLayout)
        {
            var pointDataCollection = new ObservableCollection<TrackShapeData>();
            foreach (var roadLayout in roadSections)
            {
                var sectionPoints = BuildSectionPointCollectionFromRoadLayout(roadLayout);
                roadLayout.RelatedSection.SectionPoints = sectionPoints;
                var innerPointData = PointsToShapesConverter.Convert(sectionPoints, drawingLayout);
                pointDataCollection.AddRange(innerPointData);
            }
            return pointDataCollection;
        }

        private static PointCollection BuildSectionPointCollectionFromRoadLayout(RoadLayoutSectionData layoutSection)
        {
            PointCollection points;
            // A curvature of 0 marks a straight. Any other value is a curve, drawn around its
            // circle centre with its radius.
            if (layoutSection.Curvature == 0)
            {
                points = GetStraightTrackPointCollection(
                    layoutSection.StartAngle, layoutSection.StartPosition, layoutSection.StartWidth,
                     layoutSection.EndAngle, layoutSection.EndPosition, layoutSection.EndWidth);
            }
            else
            {
                points = GetCurve(layoutSection);
            }
            return points;
        }

        /// <summary>
        /// Widths are divided by TrackWidthUnitsPerLengthUnit and used as half-widths on each side.
        /// The outline goes left at start, right at start, right at end, left at end, then back to
        /// the first point to close the polygon. For example, a raw width of 2048 puts each edge 2
        /// length units from the centre line.
        /// </summary>
        private static PointCollection GetStraightTrackPointCollection(int startAngle, Point startPosition, int startTrackWidth, int endAngle, Point endPosition, int endTrackWidth)
        {
            var startAngleInRadians = GeometryConversions.RadiansFromGameAngle(startAngle);
            var widthInFeetAtStart = startTrackWidth / LayoutConstants.TrackWidthUnitsPerLengthUnit;
            var startPoint = Geometry.GetLegacyPointPerpendicular(startPosition, startAngleInRadians, widthInFeetAtStart);
            var otherSideAtStart = Geometry.GetLegacyPointPerpendicular(startPosition, startAngleInRadians, -widthInFeetAtStart);

            var endAngleInRadians = GeometryConversions.RadiansFromGameAngle(endAngle);
            var widthInFeetAtEnd = endTrackWidth / LayoutConstants.TrackWidthUnitsPerLengthUnit;
            var endPoint = Geometry.GetLegacyPointPerpendicular(endPosition, endAngleInRadians, widthInFeetAtEnd);
            var otherSideAtEnd = Geometry.GetLegacyPointPerpendicular(endPosition, endAngleInRadians, -widthInFeetAtEnd);

            return new PointCollection { startPoint, otherSideAtStart, otherSideAtEnd, endPoint, startPoint };
        }

        /// <summary>
        /// R + w gives the left edge and R - w the right edge, with the half-width w going linearly
        /// from start to end. The outer arc is followed by the inner arc in reverse, so the points
        /// form one loop.
        /// </summary>
        private static PointCollection GetCurve(RoadLayoutSectionData t)
        {
            var pc = new PointCollection();

            var outside1Radius = t.Radius + t.StartWidth / LayoutConstants.TrackWidthUnitsPerLengthUnit;
            var inside1Radius = t.Radius - t.StartWidth / LayoutConstants.TrackWidthUnitsPerLengthUnit;
            var outside2Radius = t.Radius + t.EndWidth / LayoutConstants.TrackWidthUnitsPerLengthUnit;
            var inside2Radius = t.Radius - t.EndWidth / LayoutConstants.TrackWidthUnitsPerLengthUnit;

            // reverse
            var angle1 = (Math.PI - (t.StartAngle * LayoutConstants.AngleScaleRadians));
            // Like angle1, this is π minus the game angle in radians, the form
            // LayoutCalculator.BuildArc expects.
            var angle2 = (Math.PI - (t.EndAngle * LayoutConstants.AngleScaleRadians));
            var circleCenterX = t.CircleCenterForCurve.X;
            var circleCenterY = t.CircleCenterForCurve.Y;

            // For positive curvature, both arcs run from the start angle to the end angle.
            if (t.Curvature > 0)
            {
                foreach (var outsidePoint in LayoutCalculator.BuildArc(circleCenterX, circleCenterY, angle1, angle2, outside1Radius, outside2Radius))
                {
                    pc.Add(outsidePoint);
                }
                // The reversal makes the outline come back along the inner edge to where the outer
                // edge began, so the polygon does not cross itself.
                foreach (var insidePoint in LayoutCalculator.BuildArc(circleCenterX, circleCenterY, angle1, angle2, inside1Radius, inside2Radius).Reverse())
                {
                    pc.Add(insidePoint);
                }
            }
            else
            {
                // For negative curvature the two angles are swapped, while the radii are still
                // passed start first.
                foreach (var outsidePoint in LayoutCalculator.BuildArc(circleCenterX, circleCenterY, angle2, angle1, outside1Radius, outside2Radius))
                {
                    pc.Add(outsidePoint);
                }
                foreach (var insidePoint in LayoutCalculator.BuildArc(circleCenterX, circleCenterY, angle2, angle1, inside1Radius, inside2Radius).Reverse())
                {
                    pc.Add(insidePoint);
                }
            }
            return pc;
        }
    }
}
