// WPF:
using System.Windows;
using System.Windows.Controls;


// System:



// Threading & Communication
using System.Net.Sockets;

// Config Files
namespace LiveTouch
{
    class Scannerkoordinatensystem : Koordinatensystem
    {

        /// <summary>
        /// Points added here leave staticX false, so they move in both directions. The surface is
        /// resized to 600×600 on every add, and ScannerMovePoint scales positions by this size.
        /// </summary>
        public void addPoint(DeviceScanner scanner)
        {
            ScannerMovePoint point = new ScannerMovePoint();
            point.Pointnumber = this.NumerOfPoints;
            point.setParent(this);
            point.addDevice(scanner);
            this.Movepoints[NumerOfPoints] = point;
            this.Children.Add(this.Movepoints[NumerOfPoints].creatPoint());
            NumerOfPoints++;
            this.Width = 600;
            this.Height = 600;

        }
    }
}
