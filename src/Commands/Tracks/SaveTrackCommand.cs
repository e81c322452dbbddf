/*
 * Asks for a target file, maps the track tab's view model back into an ArgData Track entity and
 * writes it with TrackWriter. It accepts the same two parameter types as LoadTrackCommand: the
 * track tab or the main view model.
 */
using ArgData;
using ArgData.Entities;
using ArgTrack.Mappers;
using ArgTrack.Features.Main;
using ArgTrack.Infrastructure;

namespace ArgTrack.Commands.Tracks
{
    public class SaveTrackCommand : CommandBase
    {
        private readonly IFileDialog _fileDialog;

        public SaveTrackCommand(IFileDialog fileDialog)
        {
            _fileDialog = fileDialog;
        }

        public override void Execute(object parameter)
        {
            var tabViewModel = parameter as TrackTabViewModel;

            if (tabViewModel == null)
            {
                var mainViewModel = parameter as MainViewModel;

                if (mainViewModel == null)
                {
                    return;
                }

                tabViewModel = mainViewModel.TrackTabViewModel;
            }

            // The path is chosen before mapping, so cancelling skips the mapping work entirely.
            string path = _fileDialog.SelectDatFileToSave();

            if (string.IsNullOrWhiteSpace(path))
            {
                return;
            }

            // This is the counterpart of the MapEntireTrackToViewModel call used when loading.
            Track track = TrackMapper.MapEntireTrackViewModelToTrack(tabViewModel.Track);

            var trackWriter = new TrackWriter();
            trackWriter.Write(track, path);
        }
    }
}
