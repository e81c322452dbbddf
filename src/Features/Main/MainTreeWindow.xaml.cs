/*
 * Hosts the main tree of track data beside the drawing grid, and routes user actions from the tree
 * to edit commands and dialogs. The constructor publishes the MainViewModel through the static
 * MainViewModelPasserArounder, and most handlers read that holder rather than DataContext.
 * Double-clicks either pass a fixed sub-view-model to a command or resolve the clicked row's
 * DataContext through GetDataContextFromOriginalSource. Right-click preview handlers select and
 * focus the row under the cursor. Selection changes push a highlight shape to the layout view
 * model, and size changes feed the viewport size back into it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using ArgTrack.Features.TrackDrawing;
using ArgTrack.Features.TrackEditing.CarSettings;
using ArgTrack.Features.TrackEditing.Camera;
using ArgTrack.Features.TrackEditing.ComputerCarBehavior;
using ArgTrack.Features.TrackEditing.CarSetup;
using ArgTrack.Features.TrackEditing.Horizon;
using ArgTrack.Features.TrackEditing.ObjectSettings;
using ArgTrack.Features.TrackEditing.ObjectShapes;
using ArgTrack.Features.TrackEditing.RacingLine;
using ArgTrack.Features.TrackEditing.TrackSection;
using ArgTrack.Features.TrackEditing.TrackSettings;
using ArgTrack.Features.TrackEditing.WorldLocation;
using ArgTrack.Infrastructure;

namespace ArgTrack.Features.Main
{
    public partial class MainTreeWindow : Window
    {
        public MainTreeWindow()
        {
            InitializeComponent();

            // The view model goes into the static holder before it becomes the DataContext, so
            // handlers and other classes that read the holder find it once layout and input events
            // start.
            var vm = new MainViewModel();
            MainViewModelPasserArounder.MainViewModel = vm;
            DataContext = vm;
        }

        #region Event Handlers for Showing a Track ShapeData object

        /// <summary>
        /// LayoutUpdated is raised after each layout pass, so the viewport also follows changes
        /// that move or resize the grid without resizing the window.
        /// </summary>
        private void DrawingGrid_OnLayoutUpdated(object sender, EventArgs e)
        {
            RecalculateDrawingArea();
        }

        private void MainTreeWindow_OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            RecalculateDrawingArea();
        }

        private void RecalculateDrawingArea()
        {
            TrackLayoutViewModel viewModel = MainViewModelPasserArounder.MainViewModel.TrackLayoutViewModel;
            // Before a track layout exists there is nothing to size, so the call does nothing.
            if (viewModel == null)
                return;

            // The viewport is the grid's actual size minus fixed margins; for example, a grid of
            // 816 by 620 gives a viewport of 800 by 600.
            viewModel.ViewportWidth = DrawingGrid.ActualWidth - 16;
            viewModel.ViewportHeight = DrawingGrid.ActualHeight - 20;
            viewModel.RecalculateViewAndScrollbars();
        }

        #endregion

        private void TrackMiscDataTreeView_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Handlers like this ignore where in the tree the click landed and edit the single
            // matching sub-view-model of the current track, read here through
            // TrackViewModelPasserArounder.
            TrackHeaderViewModel viewModel = TrackViewModelPasserArounder.TrackViewModel.TrackHeader;
            new EditTrackHeaderSettingsCommand().Execute(viewModel);
        }

        private void TrackMiscDataCarSettingsTreeView_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            CarSettingsViewModel viewModel = TrackViewModelPasserArounder.TrackViewModel.CarSettings;
            new EditCarSettingsCommand().Execute(viewModel);
        }

        private void TrackLayoutTreeView_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            TrackSettingsViewModel viewModel = TrackViewModelPasserArounder.TrackViewModel.TrackSettings;
            new EditTrackLayoutSettingsCommand().Execute(viewModel);
        }

        private void TrackSectionTreeView_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // The clicked element's DataContext is the row's item view model; a click on an
            // element type the helper does not recognise yields null, and nothing opens.
            object viewModel = GetDataContextFromOriginalSource(e.OriginalSource);
            if (viewModel == null)
                return;

            new EditTrackSectionCommand().Execute(viewModel);
        }

        private void ComputerCarsRacingLineHeader_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            TrackViewModel viewModel = MainViewModelPasserArounder.MainViewModel.TrackViewModel;
            new EditComputerCarLineHeaderCommand().Execute(viewModel);
        }

        private void ComputerCarsRacingLine_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            object viewModel = GetDataContextFromOriginalSource(e.OriginalSource);
            if (viewModel == null)
                return;

            new EditBestLineCommand().Execute(viewModel);
        }

        private void ComputerCarsSetup_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            TrackViewModel realTrackViewModel = MainViewModelPasserArounder.MainViewModel.TrackViewModel;
            // The dialog edits a copy filled by CarSetupMapper, and the copy is mapped back onto
            // the real setup only when ShowDialog returns true; a false or null result leaves the
            // track's setup as it was.
            SetupViewModel realViewModel = realTrackViewModel.ComputerCarSetup;

            var clonedViewModel = new SetupViewModel();
            CarSetupMapper.MapCarSetupViewModel(realViewModel, clonedViewModel);

            var window = new CarSetupWindow { Owner = System.Windows.Application.Current.MainWindow, DataContext = clonedViewModel };
            bool? result = window.ShowDialog();

            if (result.HasValue && result.Value)
                CarSetupMapper.MapCarSetupViewModel(clonedViewModel, realViewModel);
        }

        private void ComputerCarsBehavior_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ComputerCarBehaviorViewModel viewModel = TrackViewModelPasserArounder.TrackViewModel.ComputerCarBehavior;
            new EditComputerCarBehaviorCommand().Execute(viewModel);
        }

        private void ObjectSettingsTreeView_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            object viewModel = GetDataContextFromOriginalSource(e.OriginalSource);
            if (viewModel == null)
                return;

            new EditTrackObjectSettingsCommand().Execute(viewModel);
        }

        private void ObjectShapesTreeView_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            object viewModel = GetDataContextFromOriginalSource(e.OriginalSource);
            if (viewModel == null)
                return;

            new EditTrackObjectShapeCommand().Execute(viewModel);
        }

        /// <summary>
        /// Only TextBlock, Border and Image are checked, with no walk up the visual tree, so the
        /// element directly under the pointer must be one of these for a double-click to reach a
        /// command.
        /// </summary>
        private object GetDataContextFromOriginalSource(object originalSource)
        {
            var block = originalSource as TextBlock;
            if (block != null)
                return block.DataContext;

            var border = originalSource as Border;
            if (border != null)
                return border.DataContext;

            var image = originalSource as Image;
            if (image != null)
                return image.DataContext;

            return null;
        }

        private void TrackHorizonTreeView_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            TrackViewModel realTrackViewModel = MainViewModelPasserArounder.MainViewModel.TrackViewModel;
            // The horizon dialog follows the same edit-a-copy pattern: it works on its own view
            // model seeded with the current bytes, and the track receives the dialog's bytes only
            // on a true result.
            var clonedViewModel = new HorizonEditingViewModel() { HorizonBytes = realTrackViewModel.HorizonBytes };

            var window = new HorizonWindow { DataContext = clonedViewModel };
            bool? result = window.ShowDialog();

            if (result.HasValue && result.Value)
                realTrackViewModel.HorizonBytes = clonedViewModel.HorizonBytes;
        }

        private void CameraCommandsTreeView_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            new OpenCameraCommandListWindowCommand().Execute(MainViewModelPasserArounder.MainViewModel);
        }

        private void TreeView_OnSelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // Selecting a track section builds a shape from its points with a transparent fill and
            // a thin cyan stroke, which the layout view model holds as the selected section;
            // selecting any other kind of tree item sets it to null.
            var section = e.NewValue as TrackSectionViewModel;
            if (section != null)
            {
                var shapeData = new TrackShapeData();
                foreach(var trackPoint in section.SectionPoints)
                    shapeData.Points.Add(trackPoint);

                shapeData.Fill = Brushes.Transparent;
                shapeData.Stroke = Brushes.Cyan;
                shapeData.StrokeThickness = .35d;

                MainViewModelPasserArounder.MainViewModel.TrackLayoutViewModel.SelectedTrackSection = shapeData;
            }
            else
            {
                MainViewModelPasserArounder.MainViewModel.TrackLayoutViewModel.SelectedTrackSection = null;
            }
        }

        private void OnPreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The search climbs from the clicked element to the enclosing TreeViewItem. Passing
            // that item to VisualUpwardSearch again returns the same item, and a null item makes
            // the view model null through the null-conditional.
            var depObject = e.OriginalSource as DependencyObject;
            var treeViewItem = VisualUpwardSearch(depObject);
            var viewmodel = VisualUpwardSearch(treeViewItem)?.DataContext as TrackSectionViewModel;
            if (viewmodel != null)
            {
                // IndexOf gives -1 when the section is not in TrackSections, and -1 then becomes
                // the selected index.
                int index = MainViewModelPasserArounder.MainViewModel.TrackViewModel.TrackSections.IndexOf(viewmodel);
                MainViewModelPasserArounder.MainViewModel.TrackViewModel.TrackSections.SelectedIndex = index;
            }

            // Focusing the item and marking the event handled makes the row the user right-clicked
            // the focused one.
            if (treeViewItem != null)
            {
                treeViewItem.Focus();
                e.Handled = true;
            }
        }

        private void PitLaneOnPreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            // This handler works like OnPreviewMouseRightButtonDown, but it looks up and writes
            // the index in PitLaneSections.
            var depObject = e.OriginalSource as DependencyObject;
            var treeViewItem = VisualUpwardSearch(depObject);
            var viewmodel = VisualUpwardSearch(treeViewItem)?.DataContext as TrackSectionViewModel;
            if (viewmodel != null)
            {
                int index = MainViewModelPasserArounder.MainViewModel.TrackViewModel.PitLaneSections.IndexOf(viewmodel);
                MainViewModelPasserArounder.MainViewModel.TrackViewModel.PitLaneSections.SelectedIndex = index;
            }

            if (treeViewItem != null)
            {
                treeViewItem.Focus();
                e.Handled = true;
            }
        }

        private void ComputerCarsRacingLine_OnPreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            var depObject = e.OriginalSource as DependencyObject;
            var treeViewItem = VisualUpwardSearch(depObject);
            // Racing-line rows select themselves through SelectInList instead of an index lookup
            // here.
            var viewmodel = VisualUpwardSearch(treeViewItem)?.DataContext as BestLineSegmentViewModel;
            if (viewmodel != null)
            {
                viewmodel.SelectInList();
            }

            if (treeViewItem != null)
            {
                treeViewItem.Focus();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Walks up parents with VisualTreeHelper until it finds a TreeViewItem, returning null if
        /// it passes the root; a TreeViewItem passed in is returned unchanged.
        /// </summary>
        static TreeViewItem VisualUpwardSearch(DependencyObject source)
        {
            while (source != null && !(source is TreeViewItem))
                source = System.Windows.Media.VisualTreeHelper.GetParent(source);

            return source as TreeViewItem;
        }

        /// <summary>
        /// Running in the tunnelling preview phase, this executes window key gestures before the
        /// focused control receives the key. Key and modifiers must match exactly, so a Ctrl+S
        /// gesture does not fire on Ctrl+Shift+S.
        /// </summary>
        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            foreach (InputBinding binding in InputBindings)
            {
                var gesture = binding.Gesture as KeyGesture;
                if (gesture != null && gesture.Key == e.Key && gesture.Modifiers == Keyboard.Modifiers)
                    if (binding.Command != null && binding.Command.CanExecute(binding.CommandParameter))
                    {
                        // Every matching binding that can execute runs; two bindings on the same
                        // gesture both execute.
                        binding.Command.Execute(binding.CommandParameter);
                        e.Handled = true;
                    }
            }

            // Routed commands in CommandBindings carry their gestures on the command itself, so
            // those are matched separately; a match runs the command with parameter 0 and this
            // window as target.
            foreach (CommandBinding binding in CommandBindings)
            {
                var cmdSource = binding.Command as RoutedCommand;
                if (cmdSource != null)
                {
                    foreach (var gesture in cmdSource.InputGestures)
                    {
                        KeyGesture gst = gesture as KeyGesture;
                        if (gst != null && gst.Key == e.Key && gst.Modifiers == Keyboard.Modifiers)
                        {
                            cmdSource.Execute(0, this);
                            e.Handled = true;
                        }
                    }
                }
            }
        }
    }
}
