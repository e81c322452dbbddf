using ArgTrack.Infrastructure;

namespace ArgTrack.Features.TrackEditing.ObjectShapes
{
    /// <summary>
    /// One 3D object shape of the track; Data holds its raw bytes.
    /// </summary>
    public class TrackObjectShapeViewModel : BaseViewModel
    {
        private short _id;
        public short Id
        {
            get => _id;
            set => SetProperty(ref _id, value, () => Id);
        }

        private int _signature;
        public int Signature
        {
            get => _signature;
            set => SetProperty(ref _signature, value, () => Signature);
        }

        private byte[] _data = new byte[0];
        public byte[] Data
        {
            get => _data;
            set => SetProperty(ref _data, value, () => Data);
        }

        private string _description;
        public string Description
        {
            get => _description;
            set => SetProperty(ref _description, value, () => Description);
        }

        /// <summary>
        /// A shape whose signature has no known description is described by its signature number.
        /// </summary>
        public void SetDescriptionBasedOnData()
        {
            var description = ObjectShapeDescriptions.GetDescription(Signature);
            Description = string.IsNullOrEmpty(description) ? $"Signature {Signature}, {Data.Length} bytes" : description;
        }
    }

    /// <summary>
    /// No shape signature has a known description yet.
    /// </summary>
    public static class ObjectShapeDescriptions
    {
        public static string GetDescription(int signature)
        {
            return string.Empty;
        }
    }
}
