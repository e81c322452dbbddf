/*
 * Marks a track object shape point as either a scale point or a reference point.
 */
namespace ArgTrack.Features.TrackEditing.ObjectShapes
{
    public enum TrackObjectShapePointTypeEnum
    {
        Scale
        , Reference
    }
}
