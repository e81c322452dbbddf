/*
 * Lays out track geometry as a chain of straight and circular pieces: each track section starts
 * where the previous one ended, with its end angle reduced by length times curvature. The pit lane
 * chain starts beside the section holding command 134. It is offset by the track width found from
 * the nearest earlier command 133. A second method splits every section into one piece per length
 * unit. RacingLineStuff walks a computer car line over laid-out sections, and intersect fits each
 * line segment from the previous segment's end to a line through the matching track point, writing
 * results back into the segment objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using ArgTrack.Features.Main;
using ArgTrack.Features.TrackEditing.TrackSection;
using ArgData.Entities;
using System.Windows.Media;

namespace ArgTrack.Features.TrackDrawing
{
    public static class CenterPointsCalculator
    {
        /// <summary>
        /// Positions start at (0,0) with the header's first-section angle. Each section's computed
        /// end position and end angle become the next section's start, so list order is chaining
        /// order and any error carries into all later pieces. The returned pit lane list is empty
        /// when no section holds command 134.
        /// </summary>
        public static CenterPointsCalculationResult CalculateCenterPointsPerSection(TrackViewModel track)
        {
            double coordinateX = 0;
            double coordinateY = 0;
            int initialAngle = track.TrackHeader.FirstSectionAngle;
            var trackSections = new List<LayoutSectionData>();
            foreach (var section in track.TrackSections)
            {
                var layoutData = CalculateLayoutCenterLine(coordinateX, coordinateY, initialAngle, section.Length, section.Curvature);
                coordinateX = layoutData.EndPosition.X;
                coordinateY = layoutData.EndPosition.Y;
                initialAngle = layoutData.EndAngle;
                layoutData.RelatedSection = section;
                trackSections.Add(layoutData);
            }

            // Pitlane section
            // Find pit lane exit by command #134 location
            var pitLaneConnectingSectionIndex = FindPitLaneConnectingSectionIndex(track);
            // Find section containing track width change command at this position
            var pitLaneConnectingSectionTrackWidth = FindWidthOfPitLaneConnectingTrackSection(track, pitLaneConnectingSectionIndex);
            // Calculate width between track and pit lane
            var pitLanes = new List<LayoutSectionData>();
            // Index -1 means no section holds command 134: no pit lane geometry is produced, and
            // the width found above (then the header start width) goes unused.
            if (pitLaneConnectingSectionIndex >= 0)
            {
                var pitLaneConnectingSection = trackSections[pitLaneConnectingSectionIndex];
                // The pit lane begins from the connecting section's start angle and start
                // position, not its end.
                initialAngle = pitLaneConnectingSection.StartAngle;
                // The gap is the connecting track width minus the pit lane width, in width units;
                // the lines below convert it to length units through TrackWidthUnitsPerLengthUnit.
                var distanceBetweenTrackAndPitLanes = pitLaneConnectingSectionTrackWidth - LayoutConstants.PitLaneWidth;
                // Both offset components use the same distance factor, along the direction of π
                // minus the scaled start angle.
                var pitLaneDisplacementX = Math.Cos(Math.PI - pitLaneConnectingSection.StartAngle * LayoutConstants.AngleScaleRadians) * (distanceBetweenTrackAndPitLanes) / LayoutConstants.TrackWidthUnitsPerLengthUnit;
                var pitLaneDisplacementY = Math.Sin(Math.PI - pitLaneConnectingSection.StartAngle * LayoutConstants.AngleScaleRadians) * (distanceBetweenTrackAndPitLanes) / LayoutConstants.TrackWidthUnitsPerLengthUnit;
                // With pits on the right, X loses the X component and Y gains the Y component; the
                // left branch flips both signs, putting the pit lane start on the other side of
                // the center line.
                if (track.TrackSettings.PitsSide == TrackSide.Right)
                {
                    coordinateX = pitLaneConnectingSection.StartPosition.X - pitLaneDisplacementX;
                    coordinateY = pitLaneConnectingSection.StartPosition.Y + pitLaneDisplacementY;
                }
                else
                {
                    coordinateX = pitLaneConnectingSection.StartPosition.X - pitLaneDisplacementX * -1;
                    coordinateY = pitLaneConnectingSection.StartPosition.Y + pitLaneDisplacementY * -1;
                }
                // Pit lane sections are chained exactly like track sections, starting from the
                // offset point and the connecting section's start angle.
                foreach (var section in track.PitLaneSections)
                {
                    var layoutData = CalculateLayoutCenterLine(coordinateX, coordinateY, initialAngle, section.Length, section.Curvature);
                    coordinateX = layoutData.EndPosition.X;
                    coordinateY = layoutData.EndPosition.Y;
                    initialAngle = layoutData.EndAngle;
                    layoutData.RelatedSection = section;
                    pitLanes.Add(layoutData);
                }
            }

            return new CenterPointsCalculationResult { TrackSections = trackSections, PitLaneSections = pitLanes };
        }

        /// <summary>
        /// Returns the index of the first section, in track order, that holds a command 134, or -1
        /// when none does.
        /// </summary>
        private static int FindPitLaneConnectingSectionIndex(TrackViewModel track)
        {
            foreach (var trackSection in track.TrackSections)
            {
                foreach (var command in trackSection.Commands)
                {
                    if (command.Command == 134)
                    {
                        return track.TrackSections.IndexOf(trackSection);
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Walks backwards from the given section toward section 0, taking the third argument of
        /// each command 133 found and stopping at the first value above zero; values at or below
        /// zero keep the search going. Only a final value of exactly zero, including when the index
        /// is -1 and the loop never runs, falls back to the header start width. SingleOrDefault
        /// throws if one section holds more than one command 133.
        /// </summary>
        private static short FindWidthOfPitLaneConnectingTrackSection(TrackViewModel track, int pitLaneStartTrackSectionIndex)
        {
            short trackWidth = 0;
            for (var i = pitLaneStartTrackSectionIndex; i >= 0; i--)
            {
                var widthChangeCommand = track.TrackSections[i].Commands.SingleOrDefault(c => c.Command == 133);
                if (widthChangeCommand != null)
                {
                    trackWidth = widthChangeCommand.Arguments[2].Value;
                }
                if (trackWidth > 0)
                {
                    break;
                }
            }
            if (trackWidth == 0)
            {
                trackWidth = track.TrackHeader.TrackStartWidth;
            }
            return trackWidth;
        }

        /// <summary>
        /// Produces one piece per length unit: a section of Length 5 yields five pieces of length 1
        /// with that section's curvature, each linked to it, and a section of Length 0 yields none.
        /// Only TrackSections is filled; PitLaneSections stays null.
        /// </summary>
        public static CenterPointsCalculationResult CalculateCenterPointsPerSectionOneLengthEach(TrackViewModel track)
        {
            double coordinateX = 0;
            double coordinateY = 0;
            int initialAngle = track.TrackHeader.FirstSectionAngle;
            var trackSections = new List<LayoutSectionData>();
            foreach (var section in track.TrackSections)
            {
                for (int i = 0; i <= section.Length - 1; ++i)
                {
                    var layoutData = CalculateLayoutCenterLine(coordinateX, coordinateY, initialAngle, 1, section.Curvature);
                    coordinateX = layoutData.EndPosition.X;
                    coordinateY = layoutData.EndPosition.Y;
                    initialAngle = layoutData.EndAngle;
                    layoutData.RelatedSection = section;
                    trackSections.Add(layoutData);
                }
            }

            return new CenterPointsCalculationResult { TrackSections = trackSections };
        }

        /// <summary>
        /// Builds one piece from a start point and game angle. EndAngle = StartAngle - length ×
        /// curvature; for example start 1000, length 10, curvature 50 gives 500, and negative
        /// curvature raises the angle. Straight pieces get only an end point; curved pieces also
        /// get Radius and CircleCenterForCurve, which CalculateCCLine reads for curved sections.
        /// </summary>
        private static LayoutSectionData CalculateLayoutCenterLine(double initialPositionX, double initialPositionY, int initialAngle, int length, int curvature)
        {
            LayoutSectionData layoutData = new LayoutSectionData();
            layoutData.Length = length;
            layoutData.Curvature = curvature;
            layoutData.StartPosition = new Point(initialPositionX, initialPositionY);
            layoutData.StartAngle = initialAngle;
            layoutData.EndAngle = layoutData.StartAngle - (length * curvature);

            double startAngleInRadians = GeometryConversions.RadiansFromGameAngle(layoutData.StartAngle);

            if (curvature == 0)
            {
                layoutData.EndPosition = Geometry.GetLegacyPoint(layoutData.StartPosition, startAngleInRadians, length);
            }
            else
            {
                // Get center of circle
                layoutData.Radius = Geometry.GetRadiusForCurvature(curvature);
                // The circle center comes from the start point and start angle, and the end point
                // is taken on that same circle at the end angle, so both ends lie on one arc.
                layoutData.CircleCenterForCurve = Geometry.GetLegacyCircleCenter(layoutData.StartPosition, layoutData.Radius, startAngleInRadians);
                // Get endpoint of curve
                var endAngleInRadians = GeometryConversions.RadiansFromGameAngle(layoutData.EndAngle);
                layoutData.EndPosition = Geometry.GetLegacyCurveEndpoint(layoutData.CircleCenterForCurve, layoutData.Radius, endAngleInRadians);
            }

            return layoutData;
        }
    }

    /// <summary>
    /// CalculateCCLine reads StartAngle, EndAngle, Curvature, Length, StartPosition, Radius and
    /// CircleCenterForCurve from the section data, so it needs sections filled as
    /// CalculateLayoutCenterLine fills them.
    /// </summary>
    public class RacingLineStuff
    {
        /// <summary>
        /// Scales integer game angles, both section angles and segment shift values, into the
        /// radians passed to Math.Sin and Math.Cos.
        /// </summary>
        private const double s_dANGLE_SCALE = 9.587379924285257E-05;

        /// <summary>
        /// Mutates each segment of ccLine in order: the first starts at the first track section's
        /// start pushed sideways by its displacement, and every later one starts at the previous
        /// segment's end point and end angle. lineLength and trackLength are running totals along
        /// line and track, used to find the section under each segment's end. An empty line returns
        /// with nothing changed.
        /// </summary>
        public static void CalculateCCLine(List<ComputerCarLineLayoutData> ccLine, List<LayoutSectionData> trackSectionLayoutData)
        {
            if (ccLine.Count == 0)
            {
                return;
            }
            ComputerCarLineLayoutData lineSegment;
            LayoutSectionData trackSection;
            int trackLength = 0;
            int lineLength = 0;
            int trackIndex = 0;
            int lineIndex = 0;
            lineSegment = ccLine[lineIndex];
            lineIndex++;
            lineLength = lineSegment.Length;
            trackSection = trackSectionLayoutData[trackIndex];
            trackIndex++;
            trackLength = trackSection.Length;
            double posX = trackSection.StartPosition.X;
            double posY = trackSection.StartPosition.Y;
            // Displacement is in track width units; dividing converts it to the length units the
            // positions use.
            double displacement = lineSegment.Displacement / LayoutConstants.TrackWidthUnitsPerLengthUnit;
            double angleStart = trackSection.StartAngle * s_dANGLE_SCALE;
            lineSegment.setAngleStart(angleStart);
            lineSegment.setPosXStart(posX + Math.Cos(angleStart) * displacement);
            lineSegment.setPosYStart(posY + Math.Sin(angleStart) * displacement);
            double angle;
            do
            {
                posX = lineSegment.getPosXStart();
                posY = lineSegment.getPosYStart();
                angleStart = lineSegment.getAngleStart();
                lineSegment.CalculateRadius();
                // Advances through sections until the running track length reaches the running
                // line length, leaving in trackSection the section that contains the segment's
                // end. A null entry stops the advance: trackLength is pinned to lineLength and the
                // index steps back three, not below 1.
                while (lineLength > trackLength)
                {
                    trackSection = trackSectionLayoutData[trackIndex++];
                    if (trackSection == null)
                    {
                        trackLength = lineLength;
                        trackIndex -= 3;
                        if (trackIndex < 1)
                        {
                            trackIndex = 1;
                        }
                        trackSection = trackSectionLayoutData[trackIndex];
                    }
                    else
                    {
                        trackLength += trackSection.Length;
                    }
                }
                // lineLength - trackLength is zero or negative here, the distance back from the
                // section's end. Example: EndAngle 2000, Curvature 10, trackLength 50, lineLength
                // 45 gives 2000 - (-5 × 10) = 2050 before scaling.
                double trackAngle = trackSection.EndAngle - (lineLength - trackLength) * trackSection.Curvature;
                trackAngle *= s_dANGLE_SCALE;
                double trackPosX;
                double trackPosY;
                if (trackSection.Curvature == 0)
                {
                    // On a straight the point lies lineLength - trackLength + Length units from
                    // the section start along (-sin, cos) of the angle; with Length 20,
                    // trackLength 50 and lineLength 45 that is 15 units in.
                    trackPosX = trackSection.StartPosition.X - (lineLength - trackLength + trackSection.Length) * Math.Sin(trackAngle);
                    trackPosY = trackSection.StartPosition.Y + (lineLength - trackLength + trackSection.Length) * Math.Cos(trackAngle);
                }
                else
                {
                    // On a curve the point lies on the section's circle at the scaled track angle.
                    trackPosX = trackSection.CircleCenterForCurve.X - trackSection.Radius * Math.Cos(trackAngle);
                    trackPosY = trackSection.CircleCenterForCurve.Y - trackSection.Radius * Math.Sin(trackAngle);
                }
                // intersect fits the segment so its end falls on the line through this track point
                // with direction (cos, sin) of trackAngle.
                intersect(lineSegment, trackPosX, trackPosY, trackAngle);
                // The next segment is chained from this one's end, and its Tlu length is added to
                // the running line total; continue jumps to the loop condition, which holds
                // because lineSegment is non-null.
                if (lineIndex < ccLine.Count)
                {
                    posX = lineSegment.getPosXEnd();
                    posY = lineSegment.getPosYEnd();
                    angle = lineSegment.getAngleEnd();
                    lineSegment = ccLine[lineIndex];
                    lineIndex++;
                    lineLength += lineSegment.getTlu();
                    lineSegment.setPosXStart(posX);
                    lineSegment.setPosYStart(posY);
                    lineSegment.setAngleStart(angle);
                    continue;
                }
                lineSegment = null;
            }
            while (lineSegment != null);
        }

        /// <summary>
        /// Fits one segment from its start point and start angle so it ends on the line through
        /// (dTrackPosX, dTrackPosY) with direction (cos, sin) of dTrackAngle. It stores the end
        /// point, end angle, length and S, the signed distance along that line from the track point
        /// to the end.
        /// </summary>
        public static void intersect(ComputerCarLineLayoutData ccLineSegment, double dTrackPosX, double dTrackPosY, double dTrackAngle)
        {
            double radius = ccLineSegment.getRadius();
            ccLineSegment.getAngleStart();
            if (ccLineSegment.isStraight())
            {
                ccLineSegment.setPosXCenter(0.0);
                ccLineSegment.setPosYCenter(0.0);
                // A straight segment applies its shift as an angle offset on the start angle
                // rather than as a separate shift segment.
                double dShiftSizeAngle = s_dANGLE_SCALE * ccLineSegment.getShift();
                ccLineSegment.setAngleStart(ccLineSegment.getAngleStart() - dShiftSizeAngle);
                ccLineSegment.setShiftSegment(null);
                // Solves the two-line intersection; the denominator equals the cosine of the angle
                // between the segment and track directions.
                double denominator = Math.Sin(ccLineSegment.getAngleStart()) * Math.Sin(dTrackAngle) + Math.Cos(ccLineSegment.getAngleStart()) * Math.Cos(dTrackAngle);
                // Near-parallel lines give no usable crossing, so S is set to 100 and the length
                // to the segment's Tlu.
                if (Math.Abs(denominator) < 1E-10)
                {
                    ccLineSegment.setS(100.0);
                    ccLineSegment.setLength(ccLineSegment.getTlu());
                }
                else
                {
                    ccLineSegment.setLength((Math.Cos(dTrackAngle) * (dTrackPosY - ccLineSegment.getPosYStart()) - Math.Sin(dTrackAngle) * (dTrackPosX - ccLineSegment.getPosXStart())) / denominator);
                    ccLineSegment.setS(-(Math.Sin(ccLineSegment.getAngleStart()) * (dTrackPosY - ccLineSegment.getPosYStart()) + Math.Cos(ccLineSegment.getAngleStart()) * (dTrackPosX - ccLineSegment.getPosXStart())) / denominator);
                }
                ccLineSegment.setAngleEnd(ccLineSegment.getAngleStart());
                ccLineSegment.setPosXEnd(dTrackPosX + ccLineSegment.getS() * Math.Cos(dTrackAngle));
                ccLineSegment.setPosYEnd(dTrackPosY + ccLineSegment.getS() * Math.Sin(dTrackAngle));
                return;
            }
            // A positive shift on a curve becomes a straight lead-in of shift/256 units along
            // (-sin, cos) of the start angle, and the arc starts where it ends; a shift of 512
            // gives a 2-unit lead-in.
            if (ccLineSegment.getShift() > 0)
            {
                ComputerCarLineLayoutData shiftSegment = new ComputerCarLineLayoutData(null);
                shiftSegment.setRadius(0.0);
                shiftSegment.setPosXCenter(0.0);
                shiftSegment.setPosYCenter(0.0);
                shiftSegment.setPosXStart(ccLineSegment.getPosXStart());
                shiftSegment.setPosYStart(ccLineSegment.getPosYStart());
                shiftSegment.setAngleStart(ccLineSegment.getAngleStart());
                shiftSegment.setAngleEnd(ccLineSegment.getAngleStart());
                double dLengthShift = ccLineSegment.getShift() / 256.0;
                shiftSegment.setLength(dLengthShift);
                shiftSegment.setS(0.0);
                shiftSegment.setPosXEnd(shiftSegment.getPosXStart() - dLengthShift * Math.Sin(shiftSegment.getAngleStart()));
                shiftSegment.setPosYEnd(shiftSegment.getPosYStart() + dLengthShift * Math.Cos(shiftSegment.getAngleStart()));
                ccLineSegment.setShiftSegment(shiftSegment);
                ccLineSegment.setPosXStart(shiftSegment.getPosXEnd());
                ccLineSegment.setPosYStart(shiftSegment.getPosYEnd());
            }
            else
            {
                ccLineSegment.setShiftSegment(null);
            }
            // The arc's center sits the radius away from the start point along (cos, sin) of the
            // start angle.
            ccLineSegment.setPosXCenter(ccLineSegment.getPosXStart() + ccLineSegment.getRadius() * Math.Cos(ccLineSegment.getAngleStart()));
            ccLineSegment.setPosYCenter(ccLineSegment.getPosYStart() + ccLineSegment.getRadius() * Math.Sin(ccLineSegment.getAngleStart()));
            double[] angle = new double[2];
            double[] ss = new double[2];
            // Circle-line intersection; the branch divides by whichever of sin or cos of the track
            // angle has the larger magnitude, keeping the divisor away from zero.
            if (Math.Abs(Math.Cos(dTrackAngle)) < Math.Abs(Math.Sin(dTrackAngle)))
            {
                double temp01 = Math.Cos(dTrackAngle) / Math.Sin(dTrackAngle);
                double temp02 = 1.0 / Math.Sqrt(1.0 + temp01 * temp01);
                double temp03 = temp02 * (dTrackPosX - ccLineSegment.getPosXCenter() + temp01 * (ccLineSegment.getPosYCenter() - dTrackPosY)) / radius;
                temp03 = -temp03;
                double temp04 = Math.Atan2(-temp02, temp01 * temp02);
                // A magnitude above 1 means the track line misses the circle: the segment gets a
                // one-unit straight end along (-sin, cos) of its start angle, S of 100, and is
                // marked invalid.
                if (Math.Abs(temp03) > 1.0)
                {
                    ccLineSegment.setS(100.0);
                    ccLineSegment.setAngleEnd(ccLineSegment.getAngleStart());
                    ccLineSegment.setLength(1.0);
                    ccLineSegment.setPosXEnd(ccLineSegment.getPosXStart() - Math.Sin(ccLineSegment.getAngleStart()));
                    ccLineSegment.setPosYEnd(ccLineSegment.getPosYStart() + Math.Cos(ccLineSegment.getAngleStart()));
                    ccLineSegment.setValid(false);
                    return;
                }
                double asinArg = Math.Asin(temp03);
                // The two asin solutions give the two crossing angles on the circle and each one's
                // parameter along the track line.
                angle[0] = -asinArg - temp04;
                ss[0] = (ccLineSegment.getPosYCenter() - dTrackPosY - radius * Math.Sin(angle[0])) / Math.Sin(dTrackAngle);
                angle[1] = Math.PI + asinArg - temp04;
                ss[1] = (ccLineSegment.getPosYCenter() - dTrackPosY - radius * Math.Sin(angle[1])) / Math.Sin(dTrackAngle);
            }
            else
            {
                double temp01 = Math.Tan(dTrackAngle);
                double temp02 = 1.0 / Math.Sqrt(1.0 + temp01 * temp01);
                double temp03 = temp02 * (dTrackPosY - ccLineSegment.getPosYCenter() + temp01 * (ccLineSegment.getPosXCenter() - dTrackPosX)) / radius;
                temp03 = -temp03;
                double temp04 = Math.Atan2(temp01 * temp02, -temp02);
                if (Math.Abs(temp03) > 1.0)
                {
                    ccLineSegment.setS(100.0);
                    ccLineSegment.setLength(1.0);
                    ccLineSegment.setAngleEnd(ccLineSegment.getAngleStart());
                    ccLineSegment.setPosXEnd(ccLineSegment.getPosXStart() - Math.Sin(ccLineSegment.getAngleStart()));
                    ccLineSegment.setPosYEnd(ccLineSegment.getPosYStart() + Math.Cos(ccLineSegment.getAngleStart()));
                    ccLineSegment.setValid(false);
                    return;
                }
                double asinArg = Math.Asin(temp03);
                angle[0] = -asinArg - temp04;
                ss[0] = (ccLineSegment.getPosXCenter() - dTrackPosX - radius * Math.Cos(angle[0])) / Math.Cos(dTrackAngle);
                angle[1] = Math.PI + asinArg - temp04;
                ss[1] = (ccLineSegment.getPosXCenter() - dTrackPosX - radius * Math.Cos(angle[1])) / Math.Cos(dTrackAngle);
            }
            // Each candidate is brought within 2π of the start angle, then moved a full turn at a
            // time until it lies past the start in the turn direction: below it for right turns,
            // above it for left turns.
            for (int i = 0; i < 2; i++)
            {
                while (angle[i] - ccLineSegment.getAngleStart() > 2.0 * Math.PI)
                {
                    angle[i] -= 2.0 * Math.PI;
                }
                while (angle[i] - ccLineSegment.getAngleStart() <= -2.0 * Math.PI)
                {
                    angle[i] += 2.0 * Math.PI;
                }
                if (ccLineSegment.turnsRight())
                {
                    while (-angle[i] <= -ccLineSegment.getAngleStart())
                    {
                        angle[i] -= 2.0 * Math.PI;
                    }
                }
                else
                {
                    while (angle[i] <= ccLineSegment.getAngleStart())
                    {
                        angle[i] += 2.0 * Math.PI;
                    }
                }
            }
            // The sign of this cross product tells which side of the track line the segment start
            // is on. At or below zero the candidate nearer the start in the turn direction is
            // kept; otherwise the farther one.
            if ((ccLineSegment.getPosYStart() - dTrackPosY) * Math.Cos(dTrackAngle) - (ccLineSegment.getPosXStart() - dTrackPosX) * Math.Sin(dTrackAngle) <= 0.0)
            {
                if (ccLineSegment.turnsRight() && -angle[0] < -angle[1] || ccLineSegment.turnsLeft() && angle[0] < angle[1])
                {
                    ccLineSegment.setAngleEnd(angle[0]);
                    ccLineSegment.setS(ss[0]);
                }
                else
                {
                    ccLineSegment.setAngleEnd(angle[1]);
                    ccLineSegment.setS(ss[1]);
                }
            }
            else if (ccLineSegment.turnsRight() && -angle[0] < -angle[1] || ccLineSegment.turnsLeft() && angle[0] < angle[1])
            {
                ccLineSegment.setAngleEnd(angle[1]);
                ccLineSegment.setS(ss[1]);
            }
            else
            {
                ccLineSegment.setAngleEnd(angle[0]);
                ccLineSegment.setS(ss[0]);
            }
            // Length is the swept angle times the radius, taken as absolute so right and left
            // turns both give positive lengths.
            ccLineSegment.setLength(Math.Abs((ccLineSegment.getAngleEnd() - ccLineSegment.getAngleStart()) * ccLineSegment.getRadius()));
            // As in the straight case, the end point is placed on the track line S units from the
            // track point.
            ccLineSegment.setPosXEnd(dTrackPosX + ccLineSegment.getS() * Math.Cos(dTrackAngle));
            ccLineSegment.setPosYEnd(dTrackPosY + ccLineSegment.getS() * Math.Sin(dTrackAngle));
        }
    }

    /// <summary>
    /// PitLaneSections is empty when no section holds command 134, and null after the unit-length
    /// calculation.
    /// </summary>
    public class CenterPointsCalculationResult
    {
        public List<LayoutSectionData> TrackSections { get; set; }
        public List<LayoutSectionData> PitLaneSections { get; set; }
    }
}
