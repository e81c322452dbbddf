/*
 * Builds verge shapes along both sides of the road. The start verge widths and the surrounding
 * area are read from the shared main view model, so that model must be set before Calculate runs.
 * Each road section maps to one verge section that starts with the previous section's end width
 * and outer end point, so the verges form an unbroken chain; VergeLayoutMerger then joins bridged
 * runs. Each verge becomes a polygon made of its edges, as four points or an arc, followed by
 * points walked backward along the detailed road to the verge's start.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Media;
using ArgData.Entities;
using ArgTrack.Features.Main;
using ArgTrack.Infrastructure;
using ArgTrack.Features.TrackEditing.TrackSection;

namespace ArgTrack.Features.TrackDrawing
{
    public static class VergeLayoutCalculator
    {
        /// <summary>
        /// layoutSections decide the verge sections, while detailedRoadSections only supply the
        /// inner-edge points. Left verges are added before right verges, and all use the verge
        /// layout for the current surrounding area.
        /// </summary>
        public static ObservableCollection<TrackShapeData> Calculate(List<RoadLayoutSectionData> layoutSections,
            List<RoadLayoutSectionData> detailedRoadSections)
        {
            ObservableCollection<TrackShapeData> shapes = new ObservableCollection<TrackShapeData>();
            byte initialLeftVergeWidth = MainViewModelPasserArounder.MainViewModel.TrackViewModel.TrackHeader.LeftVergeStartWidth;
            byte initialRightVergeWidth = MainViewModelPasserArounder.MainViewModel.TrackViewModel.TrackHeader.RightVergeStartWidth;

            List<VergeLayoutSectionData> leftVerges =
                CalculateLeftVerges(layoutSections, initialLeftVergeWidth);

            List<VergeLayoutSectionData> rightVerges =
                CalculateRightVerges(layoutSections, initialRightVergeWidth);

            SurroundingArea surroundingArea = MainViewModelPasserArounder.MainViewModel.TrackViewModel.TrackSettings.SurroundingArea;
            foreach (VergeLayoutSectionData leftVergeSection in leftVerges)
            {
                PointCollection pointCollection =
                    GetVergePointCollection(leftVergeSection, VergeSide.Left, detailedRoadSections);
                ObservableCollection<TrackShapeData> shapesData = PointsToShapesConverter.Convert(pointCollection, DrawingLayout.ForVerges(surroundingArea));
                shapes.AddRange(shapesData);
            }

            foreach (VergeLayoutSectionData rightVergeSection in rightVerges)
            {
                PointCollection pointCollection =
                    GetVergePointCollection(rightVergeSection, VergeSide.Right, detailedRoadSections);
                ObservableCollection<TrackShapeData> shapesData = PointsToShapesConverter.Convert(pointCollection, DrawingLayout.ForVerges(surroundingArea));
                shapes.AddRange(shapesData);
            }

            return shapes;
        }


        public static List<VergeLayoutSectionData> CalculateLeftVerges(List<RoadLayoutSectionData> layoutSections,
            byte initialVergeWidth)
        {
            List<VergeLayoutSectionData> verges =
                ToSectionListOneToOne(layoutSections, VergeSide.Left, initialVergeWidth);

            // Merging runs after the one-to-one mapping, so widths and outer points are already
            // chained when runs are joined.
            List<VergeLayoutSectionData> mergedVerges = VergeLayoutMerger.MergeBridgedSections(verges, VergeSide.Left);
            return mergedVerges;
        }

        public static List<VergeLayoutSectionData> CalculateRightVerges(List<RoadLayoutSectionData> layoutSections,
            byte initialVergeWidth)
        {
            List<VergeLayoutSectionData> verges =
                ToSectionListOneToOne(layoutSections, VergeSide.Right, initialVergeWidth);

            List<VergeLayoutSectionData> mergedVerges = VergeLayoutMerger.MergeBridgedSections(verges, VergeSide.Right);

            return mergedVerges;
        }

        /// <summary>
        /// Maps the road layout list to the vergelayout list, which still consists of _1 meter_sections_.
        /// </summary>
        public static List<VergeLayoutSectionData> ToSectionListOneToOne(List<RoadLayoutSectionData> layoutSections,
            VergeSide vergeSide,
            byte initialVergeWidth)
        {
            List<VergeLayoutSectionData> verges = new List<VergeLayoutSectionData>();
            // The carried width moves the last end width forward. With an initial width of 10 and
            // sections whose widths are 12 and 8, the verges run from 10 to 12 and then from 12 to
            // 8.
            byte currentVergeWidth = initialVergeWidth;
            Point lastOuterEndPosition = new Point(0, 0);

            for (var i = 0; i < layoutSections.Count; i++)
            {
                RoadLayoutSectionData section = layoutSections[i];

                // A zero-length section is skipped and changes neither the carried width nor the
                // carried outer point.
                if (section.RelatedSection.Length == 0)
                    continue;

                VergeLayoutSectionData vergeSection = new VergeLayoutSectionData();
                vergeSection.StartPosition = section.StartPosition;
                vergeSection.StartAngle = section.StartAngle;
                vergeSection.StartWidth = section.StartWidth;
                vergeSection.SetVergeStartWidthRaw(currentVergeWidth, vergeSide);
                vergeSection.Curvature = section.Curvature;
                vergeSection.CircleCenterForCurve = section.CircleCenterForCurve;
                vergeSection.Radius = section.Radius;

                // The first outer start point is worked out only for the first verge added, so a
                // skipped zero-length entry 0 does not start the chain from (0,0).
                if (verges.Count == 0)
                {
                    if (vergeSide == VergeSide.Right)
                    {
                        lastOuterEndPosition = CalculateOuterPoint(vergeSection.StartPosition, vergeSide, vergeSection.StartAngle,
                            vergeSection.RightVergeStartWidth);
                    }
                    else
                    {
                        lastOuterEndPosition = CalculateOuterPoint(vergeSection.StartPosition, vergeSide, vergeSection.StartAngle,
                            vergeSection.LeftVergeStartWidth);
                    }
                }

                if (vergeSide == VergeSide.Left)
                {
                    vergeSection.LeftVergeEndWidthRaw = section.RelatedSection.LeftVergeWidth;
                    currentVergeWidth = vergeSection.LeftVergeEndWidthRaw;
                }
                else
                {
                    vergeSection.RightVergeEndWidthRaw = section.RelatedSection.RightVergeWidth;
                    currentVergeWidth = vergeSection.RightVergeEndWidthRaw;
                }

                vergeSection.RelatedSections =
                    new List<TrackSectionViewModel>() { section.RelatedSection };

                vergeSection.RelatedSection = section.RelatedSection;

                vergeSection.EndPosition = section.EndPosition;
                vergeSection.EndAngle = section.EndAngle;
                vergeSection.EndWidth = section.EndWidth;

                // Each outer start reuses the previous outer end instead of being recomputed, so
                // neighbouring verge polygons share that point exactly.
                vergeSection.OuterStartPosition = lastOuterEndPosition;
                if (vergeSide == VergeSide.Right)
                {
                    vergeSection.OuterEndPosition = CalculateOuterPoint(vergeSection.EndPosition, vergeSide, vergeSection.EndAngle,
                        vergeSection.RightVergeEndWidth);
                }
                else
                {
                    vergeSection.OuterEndPosition = CalculateOuterPoint(vergeSection.EndPosition, vergeSide, vergeSection.EndAngle,
                        vergeSection.LeftVergeEndWidth);
                }

                lastOuterEndPosition = vergeSection.OuterEndPosition;
                verges.Add(vergeSection);
            }

            return verges;
        }

        /// <summary>
        /// Offsets a point sideways by fullTrackWidth width units, converted to length units, and
        /// the two sides mirror each other. At angle 0 the cosine term is -1 and the sine term is
        /// 0. With a converted width of 3, the left point is then X-3 and the right point is X+3.
        /// </summary>
        private static Point CalculateOuterPoint(Point position, VergeSide vergeSide, double angle, int fullTrackWidth)
        {
            var offsetX = Math.Cos(Math.PI - angle * 0.00009587380) * fullTrackWidth / LayoutConstants.TrackWidthUnitsPerLengthUnit;
            var offsetY = Math.Sin(Math.PI - angle * 0.00009587380) * fullTrackWidth / LayoutConstants.TrackWidthUnitsPerLengthUnit;
            switch (vergeSide)
            {
                case VergeSide.Left:
                    return new Point(position.X + offsetX, position.Y - offsetY);
                case VergeSide.Right:
                    return new Point(position.X - offsetX, position.Y + offsetY);
                default:
                    throw new ArgumentOutOfRangeException(nameof(vergeSide), vergeSide, null);
            }
        }

        private static PointCollection GetVergePointCollection(VergeLayoutSectionData vergeLayout,
            VergeSide vergeSide, List<RoadLayoutSectionData> detailedRoad)
        {
            // Straight verges, and curved ones flagged DrawStraight, use the four-point outline;
            // other curves use the arc builders.
            if (vergeLayout.IsStraight)
            {
                return GetVergePointCollectionStraight(vergeLayout, detailedRoad);
            }

            if (vergeLayout.DrawStraight)
            {
                return GetVergePointCollectionStraight(vergeLayout, detailedRoad);
            }

            return GetVergePointCollectionCurve(vergeLayout, vergeSide, detailedRoad);
        }

        private static PointCollection GetVergePointCollectionStraight(VergeLayoutSectionData vergeLayout, List<RoadLayoutSectionData> detailedRoad)
        {
            var straight = GetStraight(vergeLayout);
            var backtrackingPoints = BacktrackingPoints(vergeLayout, detailedRoad);

            straight.AddRange(backtrackingPoints);

            return straight;
        }

        /// <summary>
        /// The points run inner start, outer start, outer end, inner end, and the backtracking
        /// points then return to the inner start.
        /// </summary>
        private static PointCollection GetStraight(VergeLayoutSectionData vergeLayout)
        {
            PointCollection points = new PointCollection();
            points.Add(new Point(vergeLayout.StartPosition.X, vergeLayout.StartPosition.Y));
            points.Add(new Point(vergeLayout.OuterStartPosition.X, vergeLayout.OuterStartPosition.Y));
            points.Add(new Point(vergeLayout.OuterEndPosition.X, vergeLayout.OuterEndPosition.Y));
            points.Add(new Point(vergeLayout.EndPosition.X, vergeLayout.EndPosition.Y));

            return points;
        }

        private static PointCollection GetVergePointCollectionCurve(VergeLayoutSectionData vergeLayout,
            VergeSide vergeSide, List<RoadLayoutSectionData> detailedRoad)
        {
            var curve = GetCurve(vergeLayout, vergeSide);

            // An empty arc is returned as it is, without backtracking points, so it yields no
            // outline.
            if (curve.Count == 0)
            {
                return curve;
            }

            var backtrackingPoints = BacktrackingPoints(vergeLayout, detailedRoad);

            curve.AddRange(backtrackingPoints);

            return curve;
        }

        /// <summary>
        /// Picks the start and end widths for the requested side and builds the arc for that side
        /// only.
        /// </summary>
        private static PointCollection GetCurve(VergeLayoutSectionData vergeLayout,
            VergeSide vergeSide)
        {
            PointCollection points = new PointCollection();

            int legacyStartWidth;
            int legacyEndWidth;

            switch (vergeSide)
            {
                case VergeSide.Left:
                    legacyStartWidth = vergeLayout.LeftVergeStartWidth;
                    legacyEndWidth = vergeLayout.LeftVergeEndWidth;
                    break;
                case VergeSide.Right:
                    legacyStartWidth = vergeLayout.RightVergeStartWidth;
                    legacyEndWidth = vergeLayout.RightVergeEndWidth;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(vergeSide), vergeSide, null);
            }

            if (vergeSide == VergeSide.Left)
            {
                PointCollection left = Geometry.BuildArcForLeftVerge(vergeLayout.CircleCenterForCurve, vergeLayout.StartAngle,
                    vergeLayout.EndAngle, vergeLayout.Radius, legacyStartWidth, legacyEndWidth);

                points.AddRange(left);
            }
            else
            {
                PointCollection right = Geometry.BuildArcForRightVerge(vergeLayout.CircleCenterForCurve, vergeLayout.StartAngle,
                    vergeLayout.EndAngle, vergeLayout.Radius, legacyStartWidth, legacyEndWidth);

                points.AddRange(right);
            }

            return points;
        }

        /// <summary>
        /// Builds the inner edge of the polygon by walking backward. It finds the first detailed
        /// section whose end lies within 0.000001 of the verge end on both axes. It then adds end
        /// points back to a section whose start matches the verge start, and finishes with the
        /// verge start itself. For a verge spanning detailed entries 4 to 6, this gives the ends of
        /// 6, 5 and 4, then the verge start. If no end matches, the index stays 0, and only entry
        /// 0's end comes before the verge start.
        /// </summary>
        private static PointCollection BacktrackingPoints(VergeLayoutSectionData vergeLayout, List<RoadLayoutSectionData> detailedRoad)
        {
            PointCollection outerBacktrackingPoints = new PointCollection();

            int outerBacktrackingStopIndex = 0;

            foreach (RoadLayoutSectionData trackSection in detailedRoad)
            {
                // A tolerance is used instead of exact equality, so points worked out separately
                // for the two lists still match despite rounding.
                if (Math.Abs(trackSection.EndPosition.X - vergeLayout.EndPosition.X) < 0.000001)
                {
                    if (Math.Abs(trackSection.EndPosition.Y - vergeLayout.EndPosition.Y) < 0.000001)
                    {
                        outerBacktrackingStopIndex = detailedRoad.IndexOf(trackSection);
                        break;
                    }
                }
            }

            // If no start matches, the walk continues down to entry 0.
            for (int tsI = outerBacktrackingStopIndex; tsI >= 0; tsI--)
            {
                RoadLayoutSectionData ts = detailedRoad[tsI];

                outerBacktrackingPoints.Add(new Point(ts.EndPosition.X, ts.EndPosition.Y));

                if (Math.Abs(ts.StartPosition.X - vergeLayout.StartPosition.X) < 0.000001)
                {
                    if (Math.Abs(ts.StartPosition.Y - vergeLayout.StartPosition.Y) < 0.000001)
                    {
                        break;
                    }
                }
            }

            outerBacktrackingPoints.Add(new Point(vergeLayout.StartPosition.X, vergeLayout.StartPosition.Y));
            return outerBacktrackingPoints;
        }

    }
}
