using System.Collections.Generic;

namespace ArgTrack.Features.TrackEditing.ObjectSettings
{
    /// <summary>
    /// The values offered for a billboard object's Id2. No billboard object has a known name, so
    /// the list holds the entries 0 to 255, each shown as its number.
    /// </summary>
    public static class BillboardObjects
    {
        public static List<BillboardObjectBoundValue> List()
        {
            var items = new List<BillboardObjectBoundValue>();

            for (short i = 0; i <= 255; i++)
            {
                items.Add(new BillboardObjectBoundValue(i, $"{i}"));
            }

            return items;
        }
    }

    public class BillboardObjectBoundValue
    {
        public BillboardObjectBoundValue(short value, string displayValue)
        {
            Value = value;
            DisplayValue = displayValue;
        }

        public short Value { get; set; }
        public string DisplayValue { get; set; }
    }
}
