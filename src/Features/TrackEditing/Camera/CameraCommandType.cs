/*
 * The three kinds of camera command: delete, adjustment and right range.
 */
namespace ArgTrack.Features.TrackEditing.Camera
{
    public enum CameraCommandType
    {
        Delete, Adjustment, RightRange
    }
}
