using ArgTrack.Features.Main;

namespace ArgTrack.Infrastructure
{
    /// <summary>
    /// Set by the main window when it starts.
    /// </summary>
    public static class MainViewModelPasserArounder
    {
        public static MainViewModel MainViewModel { get; set; }
    }

    /// <summary>
    /// Set each time a track is loaded.
    /// </summary>
    public static class TrackViewModelPasserArounder
    {
        public static TrackViewModel TrackViewModel { get; set; }
    }
}
