/*
 * A draggable numbered circle used by the coordinate surfaces. creatPoint builds its 60×60 visual
 * and hooks press and release on it. The surface then calls setPosition and touchMove on every
 * pointer move, and both act only between a press and a release of this point. Subclasses react
 * through pointChanged and pointTouched.
 */
using System.Windows.Controls;
using System.Windows.Shapes;
using System.Windows.Media;
using System.Windows;
using System.Windows.Input;
using System.Runtime.InteropServices;
namespace LiveTouch
{
    class MovePoint
    {

        [DllImport("user32.dll")]
        private static extern bool GetCursorPos(ref Point lpPoint);
        private Point MousePoint;
        public Grid PointToMove = new Grid();
        public bool mouseUpDown = false;
        public int lastX = 0, lastY = 0;
        public int Pointnumber = 0;
        public bool staticX = false;
        public object Parent;
        /// <summary>
        /// Top-left alignment makes Margin the point's position. With staticX the point starts in
        /// its own column at 70 pixels per number: point 2 starts at left 140, top 30.
        /// </summary>
        public Grid creatPoint()
        {
            PointToMove.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
            PointToMove.VerticalAlignment = System.Windows.VerticalAlignment.Top;
            PointToMove.Width = 60;
            PointToMove.Height = 60;

            PointToMove.MouseDown += new MouseButtonEventHandler(touchDown);
            PointToMove.MouseUp += new MouseButtonEventHandler(touchUp);
            if (staticX)
            {
                PointToMove.Margin = new Thickness(70 * Pointnumber, 30, 0, 0);
            }
            Ellipse circle = new Ellipse();
            circle.Stroke = System.Windows.Media.Brushes.Black;
            circle.Fill = System.Windows.Media.Brushes.White;
            circle.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
            circle.VerticalAlignment = System.Windows.VerticalAlignment.Top;
            circle.Width = 60;
            circle.Height = 60;

            PointToMove.Children.Add(circle);

            Label l = new Label();
            // The label shows the 1-based number, so point 0 reads 1.
            l.Content = Pointnumber + 1;
            l.FontSize = 40;
            l.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
            l.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            PointToMove.Children.Add(l);
            return PointToMove;
        }

        public void setPosition(int x, int y)
        {
            // Subtracting 30, half the size, centres the circle on the pointer; with staticX only
            // the vertical position follows, so the point stays in its column.
            if (mouseUpDown)
            {
                if (staticX)
                {
                    PointToMove.Margin = new Thickness(70 * Pointnumber, y - 30, 0, 0);
                }
                else
                {
                    PointToMove.Margin = new Thickness(x - 30, y - 30, 0, 0);
                }
            }

        }

        private void touchDown(object sender, RoutedEventArgs e)
        {
            mouseUpDown = true;
            pointTouched("touchDown");
        }
        private void touchUp(object sender, RoutedEventArgs e)
        {
            mouseUpDown = false;
            pointTouched("touchUp");
        }

        public void touchMove(int xpos, int ypos)
        {
            if (mouseUpDown)
            {

                // pointChanged fires only when the position differs from the last one seen; lastX
                // and lastY start at 0 and are updated on every move while the point is pressed.
                if (lastY != ypos || lastX != xpos)
                {
                    pointChanged(xpos, ypos);
                }
                lastX = xpos;
                lastY = ypos;

            }
        }
        public virtual void pointChanged(int xpos, int ypos)
        {

        }
        public virtual void pointTouched(string typ)
        {

        }
    }
}
