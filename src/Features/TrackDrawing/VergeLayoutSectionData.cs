using System.Collections.Generic;
using System.Windows;
using ArgTrack.Features.TrackEditing.TrackSection;

namespace ArgTrack.Features.TrackDrawing
{
    /// <summary>
    /// A verge piece along one side of the road: the centre-line segment it belongs to, the road
    /// half-widths, the raw verge widths and the points of its outer edge.
    /// </summary>
    public class VergeLayoutSectionData : LayoutSectionData
    {
        /// <summary>
        /// The unit of the raw verge width is not known, so it is drawn at one fixed scale: one
        /// raw verge unit is 32 width units (1024 width units make one length unit).
        /// </summary>
        public const int WidthUnitsPerRawVergeUnit = 32;

        /// <summary>
        /// Road half-width (raw width units) at the start and end.
        /// </summary>
        public int StartWidth { get; set; }
        public int EndWidth { get; set; }

        public byte LeftVergeStartWidthRaw { get; set; }
        public byte LeftVergeEndWidthRaw { get; set; }
        public byte RightVergeStartWidthRaw { get; set; }
        public byte RightVergeEndWidthRaw { get; set; }

        /// <summary>
        /// Distance of the verge's outer edge from the centre line in width units: the road
        /// half-width plus the scaled raw verge width.
        /// </summary>
        public int LeftVergeStartWidth => StartWidth + LeftVergeStartWidthRaw * WidthUnitsPerRawVergeUnit;
        public int LeftVergeEndWidth => EndWidth + LeftVergeEndWidthRaw * WidthUnitsPerRawVergeUnit;
        public int RightVergeStartWidth => StartWidth + RightVergeStartWidthRaw * WidthUnitsPerRawVergeUnit;
        public int RightVergeEndWidth => EndWidth + RightVergeEndWidthRaw * WidthUnitsPerRawVergeUnit;

        public Point OuterStartPosition { get; set; }
        public Point OuterEndPosition { get; set; }

        /// <summary>
        /// Every track section this piece covers (more than one after merging).
        /// </summary>
        public List<TrackSectionViewModel> RelatedSections { get; set; }

        /// <summary>
        /// Set on merged bridged pieces, so they are drawn as a straight quad.
        /// </summary>
        public bool DrawStraight { get; set; }

        public void SetVergeStartWidthRaw(byte width, VergeSide vergeSide)
        {
            if (vergeSide == VergeSide.Left)
                LeftVergeStartWidthRaw = width;
            else
                RightVergeStartWidthRaw = width;
        }
    }
}
