/*
 * Links one freely dragged point to a scanner, turning its position on the parent surface into X
 * and Y values.
 */
using System.CodeDom.Compiler;
namespace LiveTouch
{
    class ScannerMovePoint : MovePoint
    {

        public DeviceScanner Scanner;
        public Scannerkoordinatensystem Parent;
        public void addDevice(DeviceScanner scanner)
        {
            this.Scanner = scanner;
        }
        public void setParent(Scannerkoordinatensystem parent)
        {
            this.Parent = parent;
        }
        public override void pointChanged(int x, int y)
        {
            System.Diagnostics.Debug.WriteLine("koordinaten:" + x + " - " + y);
            // Scales surface pixels to 0–255: on a 600-pixel surface x 300 gives 127.5, which is
            // cut to 127. Positions past the edge give values above 255, which setX and setY drop.
            var newx = 255.0 / this.Parent.Width * x;
            x = (int)newx;
            var newy = 255.0 / this.Parent.Height * y;
            y = (int)newy;
        
            Scanner.setX(x);
            Scanner.setY(y);

        }
        public void pointTouched(string typ)
        {
            if (typ == "touchDown")
            {
            }
            if (typ == "touchUp")
            {
            }
        }




    }
}
