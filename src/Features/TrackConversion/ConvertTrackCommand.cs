/*
 * Opens the conversion dialog as a modal window owned by the application's main window. If the
 * user confirms, it reads the chosen GP2 source track and F1GP template track, then writes the
 * converted track to the target path. Finally it loads the written file into the main view model.
 */
using System.Windows;
using ArgData;
using ArgData.Entities;
using ArgTrack.Features.Main;
using ArgTrack.Features.Persistence;
using ArgTrack.Infrastructure;
using TrackReader = Arg2Data.TrackReader;

namespace ArgTrack.Features.TrackConversion
{
    public class ConvertTrackCommand : CommandBase
    {
        public override void Execute(object parameter)
        {
            var mainViewModel = parameter as MainViewModel;
            // The parameter must be the main view model, since the result is loaded into it; any
            // other value ends the command silently.
            if(mainViewModel == null) return;

            var viewModel = new TrackConversionViewModel();

            var window = new TrackConversionWindow
            {
                Owner = System.Windows.Application.Current.MainWindow,
                DataContext = viewModel
            };
            
            var result = window.ShowDialog();

            // ShowDialog returns a nullable bool, and only an explicit true (set by the window's
            // confirm handler) proceeds; closing or cancelling the dialog does nothing.
            if (result.HasValue && result.Value)
            {
                var gp2TrackReader = new TrackReader();
                var gp2Track = gp2TrackReader.Read(viewModel.SourceTrackPath);

                var f1gpTemplateTrackReader = new ArgData.TrackReader();
                var f1gpTemplateTrack = f1gpTemplateTrackReader.Read(viewModel.TemplateTrackPath);

                var targetPath = viewModel.TargetTrackPath;

                // The conversion overwrites the template track object in memory before writing it,
                // so the template file on disk is only read, never changed.
                TrackConverter.ConvertGP2ToF1GP(gp2Track, f1gpTemplateTrack, targetPath);

                var loadCommand = new LoadTrackCommand(targetPath);
                loadCommand.Execute(mainViewModel);
            }
        }
    }
}
