/*
 * Converts a GP2 track into an F1GP track file and then opens the result in the editor. A modal
 * dialog collects three paths: the GP2 source, an F1GP template and the output file. On OK both
 * tracks are read and the converter is given the target path. LoadTrackCommand then reads that
 * same path into the main view model.
 */
using System.Windows;
using Arg2Data;
using Arg2Data.Entities;
using ArgData;
using Track = ArgData.Entities.Track;
using ArgTrack.Features.Main;
using ArgTrack.Features.TrackConversion;
using ArgTrack.Infrastructure;

namespace ArgTrack.Commands.Tracks
{
    public class ConvertTrackCommand : CommandBase
    {
        public override void Execute(object parameter)
        {
            var mainViewModel = parameter as MainViewModel;
            if (mainViewModel == null)
            {
                return;
            }

            var trackConversionViewModel = new TrackConversionViewModel();

            var trackConversionWindow = new TrackConversionWindow(){Owner = Application.Current.MainWindow, DataContext = trackConversionViewModel};
            var dialogResult = trackConversionWindow.ShowDialog();

            if (dialogResult.HasValue && dialogResult.Value)
            {
                // Two readers from different libraries are used: one for the GP2 source and one
                // for the F1GP template.
                var gp2Track = new Arg2Data.TrackReader().Read(trackConversionViewModel.SourceTrackPath);
                var f1Track = new ArgData.TrackReader().Read(trackConversionViewModel.TemplateTrackPath);
                string path = trackConversionViewModel.TargetTrackPath;

                TrackConverter.ConvertGP2ToF1GP(gp2Track, f1Track, path);
                // A LoadTrackCommand built with a path skips the file dialog and loads that file
                // directly; a failed load shows its own error message.
                new LoadTrackCommand(path).Execute(mainViewModel);
            }
        }
    }
}
