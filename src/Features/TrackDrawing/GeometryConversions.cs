namespace ArgTrack.Features.TrackDrawing
{
    /// <summary>
    /// Turns game angles (16-bit units, 65536 to a full turn) into radians.
    /// </summary>
    public static class GeometryConversions
    {
        public static double RadiansFromGameAngle(double gameAngle)
        {
            return gameAngle * LayoutConstants.AngleScaleRadians;
        }
    }
}
