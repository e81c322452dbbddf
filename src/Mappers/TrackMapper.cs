/*
 * Converts a whole track entity into a new tree of view models and back into a new track, and
 * copies single view models for the edit dialogs. Most values move through CopyProperties by
 * reflection. Lists are rebuilt item by item, with new objects for each section command and its
 * arguments. Values whose names or types differ between the two sides, such as the start width and
 * the camera command type, are moved by hand.
 */
using System.Linq;
using ArgData.Entities;
using ArgTrack.Features.Main;
using ArgTrack.Features.TrackEditing.Camera;
using ArgTrack.Features.TrackEditing.CarSetup;
using ArgTrack.Features.TrackEditing.ObjectSettings;
using ArgTrack.Features.TrackEditing.ObjectShapes;
using ArgTrack.Features.TrackEditing.RacingLine;
using ArgTrack.Features.TrackEditing.TrackSection;
using ArgTrack.Features.TrackEditing.TrackSettings;
using ArgTrack.Features.TrackEditing.WorldLocation;

namespace ArgTrack.Mappers
{
    /// <summary>
    /// Maps a whole track to its view models and back, and copies single view models for the edit
    /// windows. Fields are copied by name: every public property that the source can read and the
    /// target can write with the same type.
    /// </summary>
    public static class TrackMapper
    {
        public static TrackViewModel MapEntireTrackToViewModel(Track track)
        {
            var viewModel = new TrackViewModel();

            foreach (var section in track.TrackSections)
                viewModel.TrackSections.Add(MapTrackSection(section));
            foreach (var section in track.PitLaneSections)
                viewModel.PitLaneSections.Add(MapTrackSection(section));
            // Called only once both lists are complete, so the recalculation sees every section
            // rather than a partly filled list.
            viewModel.RecalculateTrackSectionIndexes();
            viewModel.RecalculatePitLaneSectionIndexes();

            viewModel.ComputerCarLineDisplacement = track.ComputerCarLineDisplacement;
            foreach (var segment in track.BestLineSegments)
                viewModel.BestLineSegments.Add(CopyProperties(segment, new BestLineSegmentViewModel()));
            viewModel.RecalculateBestLineSectionIndexes();

            foreach (var objectSettings in track.ObjectSettings)
                viewModel.TrackObjectSettings.Add(CopyProperties(objectSettings, new TrackObjectSettingsViewModel()));
            foreach (var objectShape in track.ObjectShapes)
            {
                var shape = CopyProperties(objectShape, new TrackObjectShapeViewModel());
                shape.SetDescriptionBasedOnData();
                viewModel.TrackObjectShapes.Add(shape);
            }
            foreach (var cameraCommand in track.CameraCommands)
                viewModel.TrackCameraCommands.Add(new TrackCameraCommandViewModel { Type = (CameraCommandType)cameraCommand.Type, Value = cameraCommand.Value });

            CopyProperties(track.TrackSettings, viewModel.TrackSettings);
            CopyProperties(track.TrackDataHeader, viewModel.TrackHeader);
            // The entity's StartWidth has no same-named property on the header view model, so the
            // by-name copy above skips it and it is set here instead.
            viewModel.TrackHeader.TrackStartWidth = track.TrackDataHeader.StartWidth;
            CarSetupMapper.MapCarSetupToViewModel(track.ComputerCarSetup, viewModel.ComputerCarSetup);
            viewModel.ComputerCarBehavior.Data = track.ComputerCarBehavior;
            viewModel.CarSettings.Data = track.CarSettings;
            viewModel.HorizonBytes = track.Horizon;

            return viewModel;
        }

        public static Track MapEntireTrackViewModelToTrack(TrackViewModel viewModel)
        {
            var track = new Track();

            // The method group resolves to the private one-argument overload, which builds a new
            // TrackSection; the two-argument overload copies between view models.
            track.TrackSections.AddRange(viewModel.TrackSections.Select(MapTrackSectionViewModel));
            track.PitLaneSections.AddRange(viewModel.PitLaneSections.Select(MapTrackSectionViewModel));
            track.ComputerCarLineDisplacement = viewModel.ComputerCarLineDisplacement;
            track.BestLineSegments.AddRange(viewModel.BestLineSegments.Select(s => CopyProperties(s, new TrackBestLineSegment())));
            track.ObjectSettings.AddRange(viewModel.TrackObjectSettings.Select(o => CopyProperties(o, new TrackObjectSettings())));
            track.ObjectShapes.AddRange(viewModel.TrackObjectShapes.Select(o => CopyProperties(o, new TrackObjectShape())));
            track.CameraCommands.AddRange(viewModel.TrackCameraCommands.Select(c => new TrackCameraCommand { Type = (byte)c.Type, Value = c.Value }));

            CopyProperties(viewModel.TrackSettings, track.TrackSettings);
            CopyProperties(viewModel.TrackHeader, track.TrackDataHeader);
            track.TrackDataHeader.StartWidth = viewModel.TrackHeader.TrackStartWidth;
            CopyProperties(viewModel.ComputerCarSetup, track.ComputerCarSetup);
            track.ComputerCarBehavior = viewModel.ComputerCarBehavior.Data;
            track.CarSettings = viewModel.CarSettings.Data;
            track.Horizon = viewModel.HorizonBytes;

            return track;
        }

        private static TrackSectionViewModel MapTrackSection(TrackSection section)
        {
            // The section's command list and the view model's command collection hold different
            // element types, so CopyProperties leaves them alone and the loop below builds the
            // command view models.
            var viewModel = CopyProperties(section, new TrackSectionViewModel());
            foreach (var command in section.Commands)
            {
                var commandViewModel = new TrackSectionCommandViewModel { Command = command.Command };
                foreach (short argument in command.Arguments)
                    commandViewModel.Arguments.Add(new TrackSectionCommandArgumentViewModel { Value = argument });
                viewModel.Commands.Add(commandViewModel);
            }
            return viewModel;
        }

        private static TrackSection MapTrackSectionViewModel(TrackSectionViewModel viewModel)
        {
            var section = CopyProperties(viewModel, new TrackSection());
            // ToArray gives each saved command a new array sized to the view model's argument
            // count, so a command edited down to two arguments is saved with two.
            section.Commands.AddRange(viewModel.Commands.Select(c => new TrackSectionCommand
            {
                Command = c.Command,
                Arguments = c.Arguments.Select(a => a.Value).ToArray()
            }));
            return section;
        }

        /// <summary>
        /// Copies the section's fields and gives the target its own copies of the commands.
        /// </summary>
        public static void MapTrackSectionViewModel(TrackSectionViewModel source, TrackSectionViewModel target)
        {
            CopyProperties(source, target);
            target.Commands.Clear();
            foreach (var command in source.Commands)
            {
                var commandCopy = new TrackSectionCommandViewModel();
                MapTrackCommandViewModel(command, commandCopy);
                target.Commands.Add(commandCopy);
            }
        }

        /// <summary>
        /// Sets the code, then rebuilds the target's arguments as new objects holding the source
        /// values, so editing an argument on one side leaves the other untouched. A source with no
        /// arguments leaves the target's list empty.
        /// </summary>
        public static void MapTrackCommandViewModel(TrackSectionCommandViewModel source, TrackSectionCommandViewModel target)
        {
            target.Command = source.Command;
            target.Arguments.Clear();
            foreach (var argument in source.Arguments)
                target.Arguments.Add(new TrackSectionCommandArgumentViewModel { Value = argument.Value });
        }

        /// <summary>
        /// This and the mappers below use CopyProperties alone, which assigns each matching value
        /// as it is. A property of reference type therefore ends up pointing at the same object in
        /// both source and target.
        /// </summary>
        public static void MapTrackBestLineViewModel(BestLineSegmentViewModel source, BestLineSegmentViewModel target)
        {
            CopyProperties(source, target);
        }

        public static void MapTrackObjectSettingsViewModel(TrackObjectSettingsViewModel source, TrackObjectSettingsViewModel target)
        {
            CopyProperties(source, target);
        }

        public static void MapTrackObjectShapeViewModel(TrackObjectShapeViewModel source, TrackObjectShapeViewModel target)
        {
            CopyProperties(source, target);
        }

        /// <summary>
        /// The layout settings command calls this twice: first to fill the dialog's fresh copy,
        /// then, only when the dialog returns true, to write that copy back into the original
        /// instance.
        /// </summary>
        public static void MapTrackSettingsViewModel(TrackSettingsViewModel source, TrackSettingsViewModel target)
        {
            CopyProperties(source, target);
        }

        /// <summary>
        /// Both sides are the same type, so TrackStartWidth matches by name here and is copied,
        /// unlike between the header entity and its view model.
        /// </summary>
        public static void MapTrackHeaderViewModel(TrackHeaderViewModel source, TrackHeaderViewModel target)
        {
            CopyProperties(source, target);
        }

        /// <summary>
        /// Walks the source runtime type's public properties that have a getter and no index
        /// parameters, and looks each name up on T, the target's compile-time type. A value is set
        /// only when T has a writable property of exactly the same type; every other property is
        /// skipped without error. For example, the header entity's short FirstSectionAngle is
        /// copied, while its short StartWidth finds no match and is skipped. An enum and its
        /// underlying number count as different types.
        /// </summary>
        private static T CopyProperties<T>(object source, T target)
        {
            foreach (var sourceProperty in source.GetType().GetProperties().Where(p => p.CanRead && p.GetIndexParameters().Length == 0))
            {
                var targetProperty = typeof(T).GetProperty(sourceProperty.Name);
                if (targetProperty != null && targetProperty.CanWrite && targetProperty.PropertyType == sourceProperty.PropertyType)
                    targetProperty.SetValue(target, sourceProperty.GetValue(source));
            }
            return target;
        }
    }
}
