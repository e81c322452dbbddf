/*
 * Picks the left or right verge side when drawing the track.
 */
namespace ArgTrack.Features.TrackDrawing
{
    public enum VergeSide
    {
        Left
        , Right
    }
}
