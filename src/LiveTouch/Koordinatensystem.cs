/*
 * Base for a touch surface on which numbered points are dragged to control fixtures. It is a fixed
 * 700×653 grid. createBackground loads one picture from the images folder twice: as a WPF bitmap
 * shown stretched over the grid, and as a System.Drawing.Bitmap kept in ColorBitmap for pixel
 * reads. Every pointer move over the grid is passed to all added points, and each point decides,
 * by whether it is pressed, to move and react.
 */
using System;
using System.Windows.Controls;


using System.Drawing;
using System.Reflection;

using System.Windows.Controls.Primitives;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.IO;
using System.Diagnostics;

namespace LiveTouch
{
    class Koordinatensystem : Grid
    {


        public System.Windows.Controls.Image Colorpickerbg;
        public SocketConnect socket;
        public BitmapImage ColorpickerbgBitmap;
        public Bitmap ColorBitmap;

        /// <summary>
        /// Room for 100 points; NumerOfPoints counts the filled slots and is the next free index
        /// used by the subclasses' addPoint.
        /// </summary>
        public MovePoint[] Movepoints = new MovePoint[100];
        public int NumerOfPoints = 0;
        public Koordinatensystem()
        {
            this.Height = 653;
            this.Width = 700;
            this.Background = new SolidColorBrush(Colors.CornflowerBlue);
            this.MouseMove += new System.Windows.Input.MouseEventHandler(touchMove);
        }

        public void setSocketConnect(SocketConnect sock)
        {
            this.socket = sock;
        }
        public void createBackground(string image)
        {

            this.Colorpickerbg = new System.Windows.Controls.Image();
            string startPath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);


            this.ColorpickerbgBitmap = new BitmapImage();
            this.ColorpickerbgBitmap.BeginInit();
            this.ColorpickerbgBitmap.UriSource = new Uri(startPath + "\\images\\" + image, UriKind.Absolute);
            this.ColorpickerbgBitmap.EndInit();
            this.ColorBitmap = new System.Drawing.Bitmap(startPath + "\\images\\" + image);


            this.Colorpickerbg.Source = ColorpickerbgBitmap;
            this.Colorpickerbg.Stretch = Stretch.Fill;
            int thh = this.ColorpickerbgBitmap.PixelHeight;
            this.Children.Add(this.Colorpickerbg);
            this.Colorpickerbg.Height = 653;
            this.Colorpickerbg.Width = 700;
        }

        public virtual void pointChanged(int x, int y, int channelx, int channely)
        {

        }

        private void touchMove(Object sender, RoutedEventArgs e)
        {
            System.Windows.Point PointerLocation = System.Windows.Input.Mouse.GetPosition(this);
            // Positions are rounded to whole pixels, and Convert.ToInt16 rounds halves to even.
            int x = System.Convert.ToInt16(PointerLocation.X);
            int y = System.Convert.ToInt16(PointerLocation.Y);
            System.Diagnostics.Debug.WriteLine("Nummer2:" + x + "x" + y);

            for (int i = 0; i < NumerOfPoints; i++)
            {
                // The clamp keeps the 60-pixel point, which is placed 30 pixels up and left of the
                // pointer, from getting a negative margin.
                if (x < 30)
                {
                    x = 30;
                }
                if (y < 30)
                {
                    y = 30;
                }

                this.Movepoints[i].setPosition(x, y);
                this.Movepoints[i].touchMove(x, y);
            }
        }

    }
}
