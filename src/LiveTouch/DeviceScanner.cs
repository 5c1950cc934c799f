/*
 * Represents one scanner fixture as a clickable tile and sends its DMX values through a shared
 * SocketConnect. The constructor derives the scanner's channels from its start channel and type,
 * and hooks the tile's pointer events to the touch handler. applyElement takes a property tile and
 * first sends the channel values that setPropetery finds for the tile's property and value. Then,
 * by the tile's flags, it copies the tile's background and shows its text or picture here. setX
 * and setY send X and Y positions.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Drawing;
namespace LiveTouch
{
    class DeviceScanner : Device
    {

        public int brightnesschannel;
        public SocketConnect socket;
        public string devicetyp;
        public int colorchannel;
        public int gobochannel;
        public int Xchannel;
        public int Ychannel;
        public int startchannel;
        private System.Windows.Controls.Label label = new System.Windows.Controls.Label();
        public System.Windows.Controls.Image elementimage;

        public DevicePropeteryCategies[] elements = new DevicePropeteryCategies[50];

        public bool imageison = false;
        public bool labelison = false;
        public System.Windows.Controls.Label[] labels = new System.Windows.Controls.Label[1];
        public DeviceScanner(SocketConnect sk, TouchHandlerDevices th, int startchannel, string typ, int devicenumber)
            : base()
        {
            this.socket = sk;
            this.TH = th;
            this.devicetyp = typ;
            this.startchannel = startchannel;
            this.devicenumber = devicenumber;
            this.addText("" + (devicenumber + 1));
            // Brightness, colour and gobo sit at fixed offsets 1 to 3 from the start channel; only
            // the X and Y offsets depend on the type, and for any type other than the two below
            // they stay 0.
            brightnesschannel = startchannel + 1;
            colorchannel = startchannel + 2;
            gobochannel = startchannel + 3;
            if (typ == "SCX600")
            {
                Xchannel = startchannel + 5;
                Ychannel = startchannel + 6;
            }
            if (typ == "SCX500")
            {
                Xchannel = startchannel + 4;
                Ychannel = startchannel + 5;
            }


            // Entering the tile is handled like a press and leaving like a release, so the same
            // handlers also fire when a pointer slides across tiles.
            this.MouseLeave += new System.Windows.Input.MouseEventHandler(th.touchUp);
            this.MouseDown += new System.Windows.Input.MouseButtonEventHandler(th.touchDown);
            this.MouseUp += new System.Windows.Input.MouseButtonEventHandler(th.touchUp);
            this.MouseEnter += new System.Windows.Input.MouseEventHandler(th.touchDown);


        }


        /// <summary>
        /// Any exception is swallowed, so a failure in setPropetery also skips the visual updates
        /// after it.
        /// </summary>
        public void applyElement(DevicePropeteryElement DPE)
        {
            try
            {

                setPropetery(DPE.propetery, DPE.value);


                if (DPE.applycolor)
                {
                    this.Background = DPE.Background;
                }
                if (DPE.applytext)
                {

                    createText(DPE.text);
                }
                if (DPE.applyimage)
                {
                    createImage(DPE.imagePath);
                }
            }
            catch (Exception exx)
            {

            }
        }
        private void createImage(string path)
        {
            try
            {
                // One Image control is reused, and imageison ensures it is added to Children only
                // once, so later calls replace the picture instead of stacking images.
                if (this.elementimage == null)
                {
                    this.elementimage = new System.Windows.Controls.Image();
                }
                System.Windows.Media.Imaging.BitmapImage bmp = new System.Windows.Media.Imaging.BitmapImage();
                bmp.BeginInit();
                bmp.UriSource = new Uri(path, UriKind.Absolute);
                bmp.EndInit();
                // Source is assigned only after the bitmap is built, so if loading throws, the
                // catch leaves the previous picture in place.
                this.elementimage.Source = bmp;
                this.elementimage.Stretch = System.Windows.Media.Stretch.Fill;

                int i = bmp.PixelHeight;
                if (!this.imageison)
                {
                    this.Children.Add(this.elementimage);

                    this.imageison = true;
                }
            }
            catch (Exception ex)
            {
            }
        }
        private void createText(string text)
        {
            try
            {
                // Spaces become line breaks so each word sits on its own line; like the image, the
                // single label is added only once.
                text = text.Replace(" ", "\n");
                label.Content = text;
                label.FontSize = 10;
                label.Name = "testlabel";

                if (!labelison)
                {
                    this.Children.Add(label);

                    this.labelison = true;
                }
            }
            catch (Exception ex)
            {
            }
        }
        public void setX(int x)
        {
            // Values above 255 are dropped, leaving the channel at its previous value.
            if (x <= 255)
            {
                this.socket.setChannel(Xchannel, x);
            }

        }

        public void setY(int y)
        {

            if (y <= 255)
            {


                this.socket.setChannel(Ychannel, y);
            }
        }

        public override void setPropetery(string propetery, string value)
        {

            // Every entry in prop that matches this device type, the Scanner category, the
            // property name and the value sends its value to startchannel + dmxChannel. For
            // example, start channel 10 with dmxChannel 2 goes to channel 12. Several matches set
            // several channels, and no match sets nothing.
            foreach (Propeterys prop in this.prop)
            {
                if (prop.geraetebezeichnung == devicetyp && prop.geraetegattung == "Scanner" && prop.eigenschafname == propetery && prop.eigenschaftwert == value)
                {
                    System.Diagnostics.Debug.Write("Setzte werte " + prop.dmxChannel + " Werte" + prop.dmxWert);
                    this.socket.setChannel(this.startchannel + prop.dmxChannel, prop.dmxWert);
                }
            }
        }

    }
}
