using System.Collections.Generic;

namespace ArgTrack.Features.TrackDrawing
{
    public static class VergeLayoutMerger
    {
        /// <summary>
        /// Merges consecutive verge pieces of the same track section into one piece. A merged piece
        /// keeps the start (and outer start) of its first piece and the end (and outer end) of its
        /// last piece; RelatedSections collects the sections it covers.
        /// </summary>
        public static List<VergeLayoutSectionData> MergeBridgedSections(List<VergeLayoutSectionData> verges, VergeSide vergeSide)
        {
            var merged = new List<VergeLayoutSectionData>();
            VergeLayoutSectionData current = null;

            foreach (VergeLayoutSectionData verge in verges)
            {
                if (current != null && current.RelatedSection == verge.RelatedSection)
                {
                    current.EndPosition = verge.EndPosition;
                    current.EndAngle = verge.EndAngle;
                    current.EndWidth = verge.EndWidth;
                    current.OuterEndPosition = verge.OuterEndPosition;
                    current.Length += verge.Length;
                    if (vergeSide == VergeSide.Left)
                        current.LeftVergeEndWidthRaw = verge.LeftVergeEndWidthRaw;
                    else
                        current.RightVergeEndWidthRaw = verge.RightVergeEndWidthRaw;

                    foreach (var section in verge.RelatedSections)
                    {
                        if (!current.RelatedSections.Contains(section))
                            current.RelatedSections.Add(section);
                    }

                    current.DrawStraight = current.StartAngle == current.EndAngle;
                    continue;
                }

                current = verge;
                merged.Add(current);
            }

            return merged;
        }
    }
}
