/*
 * Fixed scale factors for track drawing: an angle scale in radians, track width units per length
 * unit, meters per width unit and the pit lane width.
 */
namespace ArgTrack.Features.TrackDrawing
{
    public static class LayoutConstants
    {
        public const double AngleScaleRadians = 0.00009587379924285257;
        public const double TrackWidthUnitsPerLengthUnit = 1024;
        public const double MetersPerTrackWidthUnit = 0.0047625; // 3.048m / 640 points
        public const int PitLaneWidth = 640;
    }
}
