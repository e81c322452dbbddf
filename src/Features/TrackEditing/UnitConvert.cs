/*
 * Converts raw track length and width units into rounded metre values, and into display strings
 * such as "~48.8 meters".
 */
using System;
using System.Globalization;
using ArgTrack.Features.TrackDrawing;

namespace ArgTrack.Features.TrackEditing
{
    public static class UnitConvert
    {
        public const int FeetPerTrackLength = 16;

        public static double TrackLengthToMeters(int trackLength)
        {
            // Each length unit is 16 feet, and a foot is 0.3048 m; for example 10 units gives 160
            // ft, which is 48.768 m and rounds to 48.8.
            return Math.Round(trackLength * FeetPerTrackLength * 0.3048, 1);
        }

        public static string TrackLengthToMetersDescription(int trackLength)
        {
            var meters = TrackLengthToMeters(trackLength);
            // The en-US culture fixes the decimal point as a dot, whatever the user's locale.
            var metersAsString = meters.ToString("F1", new CultureInfo("en-US"));
            return "~" + metersAsString + " meters";
        }

        public static double TrackWidthToMeters(int trackWidth)
        {
            // The width value is doubled before being scaled by the layout constant, then rounded
            // to one decimal place.
            return Math.Round(trackWidth * 2 * LayoutConstants.MetersPerTrackWidthUnit, 1);
        }

        public static string TrackWidthToMetersDescription(int trackWidth)
        {
            var meters = TrackWidthToMeters(trackWidth);
            var metersAsString = meters.ToString("F1", new CultureInfo("en-US"));
            return "~" + metersAsString + " meters";
        }
    }
}
