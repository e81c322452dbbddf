/*
 * A two-valued position, before or after, used when editing the track.
 */
namespace ArgTrack.Features.TrackEditing
{
    public enum RelativeLocation
    {
        Before
        , After
    }
}
