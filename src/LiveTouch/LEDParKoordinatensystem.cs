/*
 * Adds LED PAR points to the surface with the colour picture.
 */
using System.Windows.Controls;
using System.Windows;
using System.Windows.Controls.Primitives;

namespace LiveTouch
{
    class LEDParKoordinatensystem : Koordinatensystem
    {
        public void addPoint(DeviceLEDPAR par)
        {
            LEDParMovepoint point = new LEDParMovepoint();
            point.Pointnumber = this.NumerOfPoints;
            // staticX and Pointnumber must be set before creatPoint, which uses them for the label
            // and for the fixed column at 70 × Pointnumber.
            point.staticX = true;
            point.setParent(this);
            point.addDevice(par);
            this.Movepoints[NumerOfPoints] = point;
            this.Children.Add(this.Movepoints[NumerOfPoints].creatPoint());
            NumerOfPoints++;
        }
    }
}
