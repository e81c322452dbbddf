/*
 * Holds one centre-line piece: its start and end point and angle, the length and curvature it was
 * built from, its track section, and for curved pieces the radius and circle centre.
 */
using System.Windows;
using ArgTrack.Features.Main;
using ArgTrack.Features.TrackEditing.TrackSection;

namespace ArgTrack.Features.TrackDrawing
{
    public class LayoutSectionData
    {
        public Point StartPosition { get; set; }
        public Point EndPosition { get; set; }

        public int StartAngle { get; set; }
        public int EndAngle { get; set; }
        public int Length { get; set; }
        public int Curvature { get; set; }

        public TrackSectionViewModel RelatedSection { get; set; }
        /// <summary>
        /// Calculated in tracksections with curvature
        /// </summary>
        public double Radius { get; set; }
        /// <summary>
        /// Calculated in tracksections with curvature
        /// </summary>
        public Point CircleCenterForCurve { get; set; }

        /// <summary>
        /// Both flags compare only the angles, so a piece with curvature 0 or length 0 counts as
        /// straight.
        /// </summary>
        public bool IsCurved => StartAngle != EndAngle;
        public bool IsStraight => StartAngle == EndAngle;

    }
}
