/*
 * Names the nine tree-view icons: computer car line, pit lane or track, each turning left,
 * straight or right.
 */
namespace ArgTrack.Features.Main
{
    public enum TreeViewIconEnum
    {
        ComputerCarLineLeft
        , ComputerCarLineStraight
        , ComputerCarLineRight
        , PitLaneLeft
        , PitLaneStraight
        , PitLaneRight
        , TrackLeft
        , TrackStraight
        , TrackRight
    }
}
