/*
 * Computes the centre line of a track and of its pit lane as chains of LayoutSectionData, each
 * piece starting at the previous piece's end point and end angle. The main track starts at the
 * header centre scaled by 8 and at the header's first-section angle. The pit lane is anchored on
 * the first track piece whose section holds the pit lane start command, and is shifted sideways by
 * that section's connecting width. Track pieces can be one per section or one per length unit, and
 * the pit lane uses the same mode. The track pieces must be built first, because the pit lane is
 * found and placed from them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using ArgData.Entities;
using ArgTrack.Features.Main;
using ArgTrack.Features.TrackEditing.TrackSection;
using TrackCommand = ArgTrack.Features.TrackEditing.TrackSection.TrackSectionCommandViewModel;

namespace ArgTrack.Features.TrackDrawing
{
    public static class CenterPointsGeometryCalculator
    {
        /// <summary>
        /// Builds one centre-line piece per track section, then derives the pit lane from those
        /// pieces, also with one piece per section.
        /// </summary>
        public static CenterPointsCalculationResult CalculateCenterPointsPerSection(
            TrackViewModel track)
        {
            List<LayoutSectionData> trackSections = GetTrackLayoutSections(track);
            List<LayoutSectionData> pitLaneSections = GetPitLane(track, trackSections, oneSectionPerTlu: false);

            CenterPointsCalculationResult result = new CenterPointsCalculationResult
            {
                TrackSections = trackSections,
                PitLaneSections = pitLaneSections
            };

            return result;
        }

        public static List<LayoutSectionData> GetTrackLayoutSections(TrackViewModel track)
        {
            double startX = CalculateStartX(track.TrackHeader.TrackCenterX);
            double startY = CalculateStartY(track.TrackHeader.TrackCenterY);
            // lengthFromSection: true gives one piece per section, carrying the section's full
            // length and curvature.
            List<LayoutSectionData> trackSections = LayoutSectionDataFromTrackSectionList(track.TrackSections, track.TrackHeader.FirstSectionAngle, startX, startY, lengthFromSection: true);
            return trackSections;
        }

        /// <summary>
        /// Does the same work as CalculateCenterPointsPerSection but splits every section into
        /// unit-length pieces. A section of length 5 yields five entries that all point back to it
        /// through RelatedSection.
        /// </summary>
        public static CenterPointsCalculationResult CalculateCenterPointsPerSectionOneLengthEach(
            TrackViewModel track)
        {
            List<LayoutSectionData> trackSections = new List<LayoutSectionData>();
            double startX = CalculateStartX(track.TrackHeader.TrackCenterX);
            double startY = CalculateStartY(track.TrackHeader.TrackCenterY);
            int startAngle = track.TrackHeader.FirstSectionAngle;

            foreach (TrackSectionViewModel section in track.TrackSections)
            {
                // The bound i <= Length-1 runs Length times, so a section of length 0 adds no
                // piece.
                for (int i=0; i<=section.Length-1; i++)
                {
                    LayoutSectionData layout = CalculateLayoutCenterLine(startX, startY, initialAngle: startAngle, length: 1, curvature: section.Curvature);
                    // Each piece starts where the previous one ended, so a change to one section
                    // moves every piece after it.
                    startX = layout.EndPosition.X;
                    startY = layout.EndPosition.Y;
                    startAngle = layout.EndAngle;
                    layout.RelatedSection = section;
                    trackSections.Add(layout);
                }
            }

            List<LayoutSectionData> pitLaneSections = GetPitLane(track, trackSections, oneSectionPerTlu: true);

            CenterPointsCalculationResult result = new CenterPointsCalculationResult
            {
                TrackSections = trackSections,
                PitLaneSections = pitLaneSections
            };

            return result;
        }

        private static double CalculateStartX(short originalStartX)
        {
            // Shifting left by 3 multiplies by 8, so 100 becomes 800. The short is widened to int
            // first, so a negative value keeps its sign: -100 gives -800.
            double calculatedStartX = originalStartX << 3;
            return calculatedStartX;
        }

        private static double CalculateStartY(short originalStartY)
        {
            double calculatedStartY = originalStartY << 3;
            return calculatedStartY;
        }

        /// <summary>
        /// Returns the pit lane centre line, or an empty list when no track piece carries the pit
        /// lane start command. The first pit piece keeps the connecting piece's start angle and
        /// starts at a point offset sideways from that piece's start.
        /// </summary>
        private static List<LayoutSectionData> GetPitLane(TrackViewModel track, List<LayoutSectionData> layoutSections, bool oneSectionPerTlu)
        {
            int index = FindPitLaneConnectingSectionIndex(layoutSections);
            
            // A match at index 0 is handled the same way as no match, so a start command on the
            // very first piece yields no pit lane.
            if (index <= 0) // we did not find a pit connection -> no pits
            {
                return new List<LayoutSectionData>();
            }

            short widthOfPitLaneConnectingTrackSection =
                FindWidthOfPitLaneConnectingTrackSection(layoutSections, track, index);

            LayoutSectionData pitLaneStartSection = layoutSections[index];
            int startAngle = pitLaneStartSection.StartAngle;
            Point pitLaneStartCoords = GetPitLaneStartCoords(widthOfPitLaneConnectingTrackSection,
                pitLaneStartSection, track.TrackSettings.PitsSide);

            // Per-unit track pieces lead to per-unit pit pieces, so both lists use the same
            // granularity.
            bool lengthFromSection = !oneSectionPerTlu;
            List<LayoutSectionData> pitLaneLayout = LayoutSectionDataFromTrackSectionList(track.PitLaneSections, startAngle, pitLaneStartCoords.X, pitLaneStartCoords.Y, lengthFromSection);

            return pitLaneLayout;
        }

        /// <summary>
        /// Lays out the sections in order as one connected chain from the given point and angle.
        /// With lengthFromSection true, each section becomes one piece of its full length; a
        /// length-0 section still becomes one zero-length piece. With false, each section becomes
        /// Length pieces of length 1: length 4 gives four pieces and length 0 gives none.
        /// </summary>
        private static List<LayoutSectionData> LayoutSectionDataFromTrackSectionList(TrackSectionViewModelCollection sections, int startAngle, double startX, double startY, bool lengthFromSection)
        {
            List<LayoutSectionData> layout = new List<LayoutSectionData>();

            double cx = startX;
            double cy = startY;
            int currentStartAngle = startAngle;

            foreach (TrackSectionViewModel section in sections)
            {
                int lengthPerTrackSection = lengthFromSection ? section.Length : 1;
                int lengthOfTrackSectionLoop = lengthFromSection ? 1 : section.Length;

                for (int i = 0; i < lengthOfTrackSectionLoop; i++)
                {
                    LayoutSectionData singleSectionLayout = CalculateLayoutCenterLine(cx, cy, currentStartAngle, lengthPerTrackSection, section.Curvature);
                    cx = singleSectionLayout.EndPosition.X;
                    cy = singleSectionLayout.EndPosition.Y;
                    currentStartAngle = singleSectionLayout.EndAngle;
                    singleSectionLayout.RelatedSection = section;
                    layout.Add(singleSectionLayout);
                }
            }

            return layout;
        }

        /// <summary>
        /// The trackside needed for calculations is saved in the pit lane commands of the first track sections.
        /// When the user creates the pits, we save them
        /// When an *.hdr track is opened, the track load logic adds a start pit width command to the first section if there is not already one
        /// </summary>
        private static short FindWidthOfPitLaneConnectingTrackSection(List<LayoutSectionData> layoutSections, TrackViewModel track, int pitLaneStartTrackSectionIndex)
        {
            short trackWidth = 0;

            // Walks back from the connecting piece toward index 0 and stops at the nearest piece
            // whose start pit width command holds a non-zero width; a command whose width is 0
            // does not stop the search. SingleOrDefault throws InvalidOperationException if one
            // section holds more than one such command.
            for (int i = pitLaneStartTrackSectionIndex; i >= 0; i--)
            {
                TrackCommand pitLaneStartPitSectionWidthCommand = layoutSections[i].RelatedSection.Commands
                    .SingleOrDefault(c => c.Command == 133); // 133 == start pit width command

                if (pitLaneStartPitSectionWidthCommand != null)
                {
                    // The width is taken from the command's third argument.
                    trackWidth = pitLaneStartPitSectionWidthCommand.Arguments[2].Value;
                }

                if (trackWidth > 0)
                    break;     
            }

            if (trackWidth == 0)
            {
                trackWidth = track.TrackHeader.TrackStartWidth; // make a guess as a fallback
            }

            return trackWidth;
        }

        /// <summary>
        /// Moves the pit lane start sideways from the connecting piece's start by (sectionWidth -
        /// PitLaneWidth) width units, divided by TrackWidthUnitsPerLengthUnit. At start angle 0 the
        /// cosine term is -1 and the sine term is 0. With a converted distance of 5, a right-side
        /// pit lane then starts at X+5 and a left-side one at X-5, with Y unchanged.
        /// </summary>
        private static Point GetPitLaneStartCoords(int sectionWidth, LayoutSectionData startSection, TrackSide pitsSide)
        {
            var distanceBetweenTrackAndPitLanes = sectionWidth - LayoutConstants.PitLaneWidth;

            var pitLaneDisplacementX = Math.Cos(Math.PI - startSection.StartAngle * 0.00009587380) * distanceBetweenTrackAndPitLanes / LayoutConstants.TrackWidthUnitsPerLengthUnit;
            var pitLaneDisplacementY = Math.Sin(Math.PI - startSection.StartAngle * 0.00009587380) * distanceBetweenTrackAndPitLanes / LayoutConstants.TrackWidthUnitsPerLengthUnit;

            double coordinateX;
            double coordinateY;

            if (pitsSide == TrackSide.Right)
            {
                coordinateX = startSection.StartPosition.X - pitLaneDisplacementX;
                coordinateY = startSection.StartPosition.Y + pitLaneDisplacementY;
            }
            else
            {
                // Negating both displacements mirrors the right-side point across the centre line.
                coordinateX = startSection.StartPosition.X - pitLaneDisplacementX * -1;
                coordinateY = startSection.StartPosition.Y + pitLaneDisplacementY * -1;
            }

            return new Point(coordinateX, coordinateY);
        }

        /// <summary>
        /// Returns the index of the first piece whose section holds the pit lane start command, or
        /// -1. In per-unit mode every piece of a section shares that section's commands, so the
        /// result is the section's first unit piece.
        /// </summary>
        private static int FindPitLaneConnectingSectionIndex(List<LayoutSectionData> layoutSections)
        {
            foreach (LayoutSectionData layoutSection in layoutSections)
            {
                foreach (TrackCommand sectionCommand in layoutSection.RelatedSection.Commands)
                {
                    if (sectionCommand.Command == 134) // 134 == pit lane start command
                    {
                        return layoutSections.IndexOf(layoutSection);
                    }
                }
            }

            return -1;
        }

        /// <summary>
        /// Builds one piece from a start point and angle. The end angle is StartAngle -
        /// length*curvature: start 1000, length 10 and curvature 20 give 800, so positive curvature
        /// lowers the angle. A straight piece gets its end point directly and keeps Radius and
        /// CircleCenterForCurve at their defaults. A curved piece gets a radius from its curvature,
        /// a circle centre from its start point, and an end point on that circle at the end angle.
        /// </summary>
        private static LayoutSectionData CalculateLayoutCenterLine(double initialPositionX, double initialPositionY, int initialAngle, int length, int curvature)
        {
            LayoutSectionData layout = new LayoutSectionData();
            layout.Length = length;
            layout.Curvature = curvature;
            layout.StartPosition = new Point(initialPositionX, initialPositionY);
            layout.StartAngle = initialAngle;
            layout.EndAngle = layout.StartAngle - (length * curvature);

            double startAngleInRadians = GeometryConversions.RadiansFromGameAngle(layout.StartAngle);

            if (curvature == 0)
            {
                layout.EndPosition = Geometry.GetLegacyPoint(layout.StartPosition, startAngleInRadians, length);
            }
            else
            {
                layout.Radius = Geometry.GetRadiusForCurvature(curvature);
                layout.CircleCenterForCurve = Geometry.GetLegacyCircleCenter(layout.StartPosition, layout.Radius, startAngleInRadians);

                double endAngleInRadians = GeometryConversions.RadiansFromGameAngle(layout.EndAngle);

                layout.EndPosition = Geometry.GetLegacyCurveEndpoint(layout.CircleCenterForCurve, layout.Radius, endAngleInRadians);
            }

            return layout;
        }


    }
}
