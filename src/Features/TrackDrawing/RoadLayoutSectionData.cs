using System.Windows;

namespace ArgTrack.Features.TrackDrawing
{
    /// <summary>
    /// A centre-line segment with the road widths (raw half-widths, 1024 per length unit) at its
    /// start and end, and the state of a width change that goes on past its end.
    /// </summary>
    public class RoadLayoutSectionData : LayoutSectionData
    {
        public RoadLayoutSectionData(LayoutSectionData layoutSectionData)
        {
            StartPosition = layoutSectionData.StartPosition;
            EndPosition = layoutSectionData.EndPosition;
            StartAngle = layoutSectionData.StartAngle;
            EndAngle = layoutSectionData.EndAngle;
            Length = layoutSectionData.Length;
            Curvature = layoutSectionData.Curvature;
            RelatedSection = layoutSectionData.RelatedSection;
            Radius = layoutSectionData.Radius;
            CircleCenterForCurve = layoutSectionData.CircleCenterForCurve;
        }

        public int StartWidth { get; set; }
        public int EndWidth { get; set; }

        /// <summary>
        /// Length of the width change still left after this segment (0 when none).
        /// </summary>
        public int WidthChangeLength { get; set; }

        /// <summary>
        /// Target width of that width change.
        /// </summary>
        public int WidthChangeEnd { get; set; }

        /// <summary>
        /// Where a width change ends inside this segment, when it does.
        /// </summary>
        public Point WidthChangeEndPosition { get; set; }
    }
}
