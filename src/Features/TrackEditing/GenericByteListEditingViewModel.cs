using System.Collections.ObjectModel;
using ArgTrack.Infrastructure;

namespace ArgTrack.Features.TrackEditing
{
    /// <summary>
    /// A raw block of bytes shown as a list, one editable entry per byte.
    /// </summary>
    public class GenericByteListEditingViewModel : BaseViewModel
    {
        public ObservableCollection<EditableByteData> ByteData { get; } = new ObservableCollection<EditableByteData>();

        public void SetData(byte[] data)
        {
            ByteData.Clear();
            for (int i = 0; i < data.Length; i++)
            {
                ByteData.Add(new EditableByteData(data[i]) { Index = i });
            }
        }
    }

    /// <summary>
    /// One byte of a raw block and its place in the block.
    /// </summary>
    public class EditableByteData : BaseViewModel
    {
        public EditableByteData(byte value)
        {
            _value = value;
        }

        private int _index;
        public int Index
        {
            get => _index;
            set => SetProperty(ref _index, value, () => Index);
        }

        private byte _value;
        public byte Value
        {
            get => _value;
            set => SetProperty(ref _value, value, () => Value);
        }
    }
}
