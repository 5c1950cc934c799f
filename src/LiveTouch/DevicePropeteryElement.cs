using System.Windows.Controls.Primitives;
using System.Windows;

namespace LiveTouch
{
    /// <summary>
    /// Data for one property tile. preopetery and value are matched in setPropetery. The flags
    /// choose which visuals are applied.
    /// </summary>
    class DevicePropeteryElement : UniformGrid
    {
        public string text;
        public string preopetery;
        public string value;
        public bool applycolor = false;
        public bool applytext = false;
        public bool applyimage = false;
        public string imagePath = "";
    }
}
