/*
 * Plain data holder pairing a section index with a sideways distance from the center.
 */
namespace ArgTrack.Features.TrackDrawing
{
    public class TrackObjectSideLayout
    {
        public int SectionIndex { get; set; }
        public int DistanceSidewaysFromCenter { get; set; }
    }
}
