/*
 * Holds one track object's settings as bindable properties, and each setter goes through
 * SetProperty so bound views learn of changes. Setting Id also switches which fields are visible.
 * Id 5 shows the billboard object dropdown in place of the angle and Id2 fields. The constructor
 * applies the id-0 layout so the visibility flags start out set. AvailableObjectIds builds the id
 * choices on every read, from the fixed ids 0 to 16 plus the object shapes of the current track
 * view model. AvailableBillboardObjectIds supplies the entries for the billboard dropdown.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using ArgTrack.Features.Application.Shared;
using ArgTrack.Features.TrackEditing.ObjectShapes;
using ArgTrack.Infrastructure;
using ArgTrack.Features.Main;

namespace ArgTrack.Features.TrackEditing.ObjectSettings
{
    public class TrackObjectSettingsViewModel : BaseViewModel
    {
        /// <summary>
        /// Each view model gets its own edit command instance, exposed for binding.
        /// </summary>
        public ICommand Edit { get; } = new EditTrackObjectSettingsCommand();
        /// <summary>
        /// The help command is fixed to the object settings details page path.
        /// </summary>
        public ICommand HelpDocsCommand { get; } = new HelpDocsCommand("screens/object-settings-details-window/");
        
        private short _offset;
        public short Offset
        {
            get => _offset;
            set => SetProperty(ref _offset, value, () => Offset);
        }

        private byte _id;
        public byte Id
        {
            get => _id;
            set
            {
                SetProperty(ref _id, value, () => Id);
                // The visibility update runs after every set, whether or not SetProperty saw a
                // change, so the visibility flags always follow the id just written.
                UpdateDisplayValues(value);
            }
        }

        public TrackObjectSettingsViewModel()
        {
            // Without this call the Visibility fields would keep their default, Visible, until Id
            // is first set. Id 0 takes the non-billboard branch.
            UpdateDisplayValues(0);
        }

        private void UpdateDisplayValues(byte id)
        {
            // For example, Id = 5 collapses AngleX, AngleY and Id2 and shows the billboard
            // dropdown. Any other id, such as 17, shows those fields and collapses the dropdown.
            // ShowUnknown2 is set only in the else branch.
            if (id == 5)
            {
                ShowAngleX = Visibility.Collapsed;
                ShowAngleY = Visibility.Collapsed;
                ShowBillboardObjectDropdown = Visibility.Visible;
                ShowId2 = Visibility.Collapsed;
            }
            else
            {
                ShowAngleX = Visibility.Visible;
                ShowAngleY = Visibility.Visible;
                ShowBillboardObjectDropdown = Visibility.Collapsed;
                ShowId2 = Visibility.Visible;
                ShowUnknown2 = Visibility.Visible;
            }
        }

        private short _id2;
        public short Id2
        {
            get => _id2;
            set => SetProperty(ref _id2, value, () => Id2);
        }

        private byte _detailLevel;
        public byte DetailLevel
        {
            get => _detailLevel;
            set => SetProperty(ref _detailLevel, value, () => DetailLevel);
        }

        private short _unknown;
        public short Unknown
        {
            get => _unknown;
            set => SetProperty(ref _unknown, value, () => Unknown);
        }

        private short _unknown2;
        public short Unknown2
        {
            get => _unknown2;
            set => SetProperty(ref _unknown2, value, () => Unknown2);
        }

        private short _distanceFromTrack;
        public short DistanceFromTrack
        {
            get => _distanceFromTrack;
            set => SetProperty(ref _distanceFromTrack, value, () => DistanceFromTrack);
        }

        private short _angleX;
        public short AngleX
        {
            get => _angleX;
            set => SetProperty(ref _angleX, value, () => AngleX);
        }

        private short _angleY;
        public short AngleY
        {
            get => _angleY;
            set => SetProperty(ref _angleY, value, () => AngleY);
        }

        private short _height;
        public short Height
        {
            get => _height;
            set => SetProperty(ref _height, value, () => Height);
        }

        private Visibility _showAngleY;

        public Visibility ShowAngleY
        {
            get => _showAngleY;
            set => SetProperty(ref _showAngleY, value, () => ShowAngleY);
        }

        private Visibility _showAngleX;

        public Visibility ShowAngleX
        {
            get => _showAngleX;
            set => SetProperty(ref _showAngleX, value, () => ShowAngleX);
        }

        private Visibility _showId2;
        public Visibility ShowId2
        {
            get => _showId2;
            set => SetProperty(ref _showId2, value, () => ShowId2);
        }

        private Visibility _showUnknown2;
        public Visibility ShowUnknown2
        {
            get => _showUnknown2;
            set => SetProperty(ref _showUnknown2, value, () => ShowUnknown2);
        }

        private Visibility _showBillboardObjectDropdown;

        public Visibility ShowBillboardObjectDropdown
        {
            get => _showBillboardObjectDropdown;
            set => SetProperty(ref _showBillboardObjectDropdown, value, () => ShowBillboardObjectDropdown);
        }

        public List<ObjectIdBoundValue> AvailableObjectIds
        {
            get
            {
                // The shapes are read through the static TrackViewModelPasserArounder on each get,
                // and a fresh list is built every time, so the choices follow the track currently
                // loaded.
                var objectShapes = TrackViewModelPasserArounder.TrackViewModel.TrackObjectShapes;

                var items = new List<ObjectIdBoundValue>();

                // Ids 0 to 16 inclusive give 17 fixed entries, and only id 5 gets a text label.
                for (short i = 0; i <= 16; i++)
                {
                    items.Add(new ObjectIdBoundValue((byte)i, GetDescriptionForId(i)));
                }

                // Shape entries are appended after the fixed ids in the order the track holds
                // them, with each shape's Id cast to byte for the value.
                foreach (var obj in objectShapes)
                {
                    items.Add(new ObjectIdBoundValue((byte)obj.Id, GetDescriptionForShape(obj)));
                }

                return items;
            }
        }

        private string GetDescriptionForId(int id)
        {
            if (id == 5)
            {
                return $"{id}: Tree, bush, etc";
            }
            return $"{id}";
        }

        private string GetDescriptionForShape(TrackObjectShapeViewModel obj)
        {
            // Only shapes with Id 17 or above are labelled as 3D objects. For example, Id 20 with
            // a known signature gives "20: 3D Object - " followed by the description, and without
            // one gives "20: 3D Object". Lower ids show just the number.
            if (obj.Id >= 17)
            {
                var description = ObjectShapeDescriptions.GetDescription(obj.Signature);
                if (!string.IsNullOrEmpty(description))
                {
                    return $"{obj.Id}: 3D Object - {description}";
                }
                return $"{obj.Id}: 3D Object";
            }
            return $"{obj.Id}";
        }

        public List<BillboardObjectBoundValue> AvailableBillboardObjectIds
        {
            // Each read returns whatever BillboardObjects.List() produces.
            get { return BillboardObjects.List(); }
        }
    }

    /// <summary>
    /// Pairs the byte id stored in the settings with the text shown for it in the id list.
    /// </summary>
    public class ObjectIdBoundValue
    {
        public ObjectIdBoundValue(byte value, string displayValue)
        {
            Value = value;
            DisplayValue = displayValue;
        }

        public byte Value { get; set; }
        public string DisplayValue { get; set; }
    }
}
