/*
 * Holds one computer car setup as bindable single-byte settings for wings, brake balance, gear
 * ratios and tyre compound, with an optional name that only labels the instance.
 */
using ArgTrack.Infrastructure;

namespace ArgTrack.Features.TrackEditing.CarSetup
{
    /// <summary>
    /// The computer cars' setup. Name only tells instances apart; it is not saved.
    /// </summary>
    public class SetupViewModel : BaseViewModel
    {
        /// <summary>
        /// Leaves Name null; every setting starts at zero.
        /// </summary>
        public SetupViewModel()
        {
        }

        /// <summary>
        /// Name can only be given here, since the property has no setter.
        /// </summary>
        public SetupViewModel(string name)
        {
            Name = name;
        }

        public string Name { get; }

        /// <summary>
        /// Each setting is one raw byte, 0 to 255, stored as given with no range check.
        /// </summary>
        private byte _frontWing;
        public byte FrontWing
        {
            get => _frontWing;
            set => SetProperty(ref _frontWing, value, () => FrontWing);
        }

        private byte _rearWing;
        public byte RearWing
        {
            get => _rearWing;
            set => SetProperty(ref _rearWing, value, () => RearWing);
        }

        private byte _brakeBalance;
        public byte BrakeBalance
        {
            get => _brakeBalance;
            set => SetProperty(ref _brakeBalance, value, () => BrakeBalance);
        }

        /// <summary>
        /// GearRatio1 to GearRatio6 are six separate bytes, each set on its own; nothing keeps them
        /// in any order.
        /// </summary>
        private byte _gearRatio1;
        public byte GearRatio1
        {
            get => _gearRatio1;
            set => SetProperty(ref _gearRatio1, value, () => GearRatio1);
        }

        private byte _gearRatio2;
        public byte GearRatio2
        {
            get => _gearRatio2;
            set => SetProperty(ref _gearRatio2, value, () => GearRatio2);
        }

        private byte _gearRatio3;
        public byte GearRatio3
        {
            get => _gearRatio3;
            set => SetProperty(ref _gearRatio3, value, () => GearRatio3);
        }

        private byte _gearRatio4;
        public byte GearRatio4
        {
            get => _gearRatio4;
            set => SetProperty(ref _gearRatio4, value, () => GearRatio4);
        }

        private byte _gearRatio5;
        public byte GearRatio5
        {
            get => _gearRatio5;
            set => SetProperty(ref _gearRatio5, value, () => GearRatio5);
        }

        private byte _gearRatio6;
        public byte GearRatio6
        {
            get => _gearRatio6;
            set => SetProperty(ref _gearRatio6, value, () => GearRatio6);
        }

        /// <summary>
        /// The tyre compound is a raw byte like the rest, not an enumeration, so any value from 0
        /// to 255 can be set.
        /// </summary>
        private byte _tyreCompound;
        public byte TyreCompound
        {
            get => _tyreCompound;
            set => SetProperty(ref _tyreCompound, value, () => TyreCompound);
        }
    }
}
