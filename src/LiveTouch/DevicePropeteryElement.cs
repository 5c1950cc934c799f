using System;
using System.IO;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace LiveTouch
{
    /// <summary>
    /// Data for one property tile. propetery and value are matched in setPropetery. The flags
    /// choose which visuals are applied.
    /// </summary>
    class DevicePropeteryElement : UniformGrid
    {
        public string text;
        public string propetery;
        public string value;
        public bool applycolor = false;
        public bool applytext = false;
        public bool applyimage = false;
        public string imagePath = "";

        /// <summary>
        /// Shows the picture from the images folder where that file exists, otherwise the text. A
        /// press selects this element in th for the next scanner touched.
        /// </summary>
        public DevicePropeteryElement(string text, string pictureName, string category, string color, int thickness, TouchHandlerDevices th, string propetery, string value, bool applycolor, bool applyimage, bool applytext)
        {
            this.text = text;
            this.propetery = propetery;
            this.value = value;
            this.applycolor = applycolor;
            this.applyimage = applyimage;
            this.applytext = applytext;
            string startPath = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
            this.imagePath = startPath + "\\images\\" + pictureName;
            this.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString(color));
            this.Margin = new Thickness(thickness);

            if (File.Exists(imagePath))
            {
                Image image = new Image();
                image.Source = new BitmapImage(new Uri(imagePath));
                image.Stretch = Stretch.Fill;
                this.Children.Add(image);
            }
            else
            {
                Label lbl = new Label();
                lbl.Content = text.Replace(" ", "\n");
                lbl.FontSize = 12;
                this.Children.Add(lbl);
            }
            this.MouseDown += new MouseButtonEventHandler(th.touchDown);
        }
    }
}
