/*
 * Links one dragged point to an LED PAR: each new position is read as a pixel of the parent's
 * ColorBitmap, and that pixel's red, green and blue go to the fixture.
 */
using System;

namespace LiveTouch
{
    class LEDParMovepoint : MovePoint
    {
        public DeviceLEDPAR Ledpar;
        public LEDParKoordinatensystem Parent;
        public void addDevice(DeviceLEDPAR par)
        {
            this.Ledpar = par;
        }
        public void setParent(LEDParKoordinatensystem parent)
        {
            this.Parent = parent;
        }
        public override void pointChanged(int x, int y)
        {
            // Needs createBackground on the parent first. A GetPixel error for a position off the
            // bitmap is swallowed, so the fixture keeps its last colour.
            if (y <= this.Parent.ColorBitmap.Height && x <= this.Parent.ColorBitmap.Width)
            {
                try
                {
                    System.Drawing.Color pixel = this.Parent.ColorBitmap.GetPixel(x, y);
                    Ledpar.setColor(pixel.R, pixel.G, pixel.B);
                }
                catch (Exception ex)
                {
                }
            }
        }
        public override void pointTouched(string typ)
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
