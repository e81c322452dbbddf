using System.Collections.Generic;

namespace ArgTrack.Features.TrackDrawing
{
    public static class VergeLayoutMerger
    {
        /// <summary>
        /// Merges each run of consecutive verge pieces whose sections carry this side's bridged
        /// flag (BridgedLeftFence on the left, BridgedRightFence on the right) into one piece,
        /// marked DrawStraight. A merged piece keeps the start (and outer start) of its first piece
        /// and the end (and outer end) of its last piece; RelatedSections collects the sections it
        /// covers. Other pieces are handed on as they are.
        /// </summary>
        public static List<VergeLayoutSectionData> MergeBridgedSections(List<VergeLayoutSectionData> verges, VergeSide vergeSide)
        {
            var merged = new List<VergeLayoutSectionData>();
            VergeLayoutSectionData current = null;

            foreach (VergeLayoutSectionData verge in verges)
            {
                bool bridged = vergeSide == VergeSide.Left
                    ? verge.RelatedSection.BridgedLeftFence
                    : verge.RelatedSection.BridgedRightFence;
                if (!bridged)
                {
                    current = null;
                    merged.Add(verge);
                    continue;
                }

                if (current != null)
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

                    continue;
                }

                current = verge;
                current.DrawStraight = true;
                merged.Add(current);
            }

            return merged;
        }
    }
}
