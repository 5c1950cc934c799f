/*
 * Main window: one SocketConnect is created and shared by the effects handler, the player strip,
 * the scene box, the scanner grid and four LED PARs. The Scene and Effect buttons put the scene
 * box into SceneGrid with the matching category and call showElements on the player strip. The
 * Live button swaps in a grid of scanners and LED PARs and hides the player strip. Each button
 * also resets the three row heights. The stylus handlers keep the id of the stylus last pressed on
 * either grid in one shared field until it is lifted.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using System.Windows.Shapes;
using System.Windows.Input;
using System.IO;
using System.Reflection;
using System.Windows.Interop;







namespace LiveTouch
{
    public partial class Window1 : Window
    {

        int Touch1ID = 0;
        int Touch2ID = 0;
        SceneBox SB;
        TouchHandler TH;
        DeviceGridScanner DGS;

        Player player;

        LEDParKoordinatensystem ledpargrid;

        Grid liveTouchGrid;
        bool youtubeclicked = false;
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool SetProp(IntPtr hWnd, String lpString, IntPtr hData);
        public Window1()
        {
            InitializeComponent();

            // The property is set once the window has loaded, because it is attached to the native
            // window handle.
            Loaded += delegate(object sender, RoutedEventArgs args)
            {
                WindowInteropHelper wndHelper = new WindowInteropHelper(this);
                SetProp(wndHelper.Handle, "MicrosoftTabletPenServiceProperty", new IntPtr(0x01000000));

            };

            // The folder of the running executable; pictures are expected in its images subfolder.
            string mypath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);

            SocketConnect sock = new SocketConnect();

            Effectshandler ef = new Effectshandler(sock);
            TouchHandler th = new TouchHandler();




            player = new Player(this, mypath + "\\images\\", th, ef);
            this.playergrid.Children.Add(player);

            SB = new SceneBox(sock, this, th, ef);
           this.SceneGrid.Children.Add(SB);

            // The live view: the scanners on the left, the LED PARs on their colour picture on
            // the right.
            DGS = new DeviceGridScanner(sock);
            ledpargrid = new LEDParKoordinatensystem();
            ledpargrid.createBackground("colorpicker.jpg");
            // Each LED PAR uses four consecutive channels for red, green, blue and brightness:
            // 1–4, 5–8, 9–12 and 13–16. Added in this order, they become points 1 to 4 in columns
            // 0, 70, 140 and 210.
            ledpargrid.addPoint(new DeviceLEDPAR(sock, 1, 2, 3, 4));
            ledpargrid.addPoint(new DeviceLEDPAR(sock, 5, 6, 7, 8));
            ledpargrid.addPoint(new DeviceLEDPAR(sock, 9, 10, 11, 12));
            ledpargrid.addPoint(new DeviceLEDPAR(sock, 13, 14, 15, 16));

            liveTouchGrid = new Grid();
            ColumnDefinition c1 = new ColumnDefinition();
            c1.Width = GridLength.Auto;
            ColumnDefinition c2 = new ColumnDefinition();
            c2.Width = GridLength.Auto;
            liveTouchGrid.ColumnDefinitions.Add(c1);
            liveTouchGrid.ColumnDefinitions.Add(c2);
            // DGS stays in the default column 0, left of the LED PAR surface, and both columns
            // size to their content.
            Grid.SetColumn(ledpargrid, 1);
            liveTouchGrid.Children.Add(DGS);
            liveTouchGrid.Children.Add(ledpargrid);


        }



        private void SceneGrid_StylusDown(object sender, StylusDownEventArgs e)
        {
            Touch1ID = e.StylusDevice.Id;


        }


        private void SceneGrid_StylusMove(object sender, StylusEventArgs e)
        {
            if (Touch1ID == e.StylusDevice.Id)
            {

            }
            else
            {
                if (Touch2ID == e.StylusDevice.Id)
                {

                }
            }
        }

        private void SceneGrid_StylusUp(object sender, StylusEventArgs e)
        {
            if (e.StylusDevice.Id == Touch1ID)
            {
                // 0 marks that no stylus is tracked; the id is cleared only when that same stylus
                // is lifted.
                Touch1ID = 0;

            }
            else
            {
                if (e.StylusDevice.Id == Touch2ID)
                {
                    Touch2ID = 0;
                }
            }
        }

        private void BeatGridLeft1_StylusDown(object sender, StylusDownEventArgs e)
        {
            Touch1ID = e.StylusDevice.Id;


        }


        private void BeatGridLeft1_StylusMove(object sender, StylusEventArgs e)
        {
            if (Touch1ID == e.StylusDevice.Id)
            {

            }
            else
            {
                if (Touch2ID == e.StylusDevice.Id)
                {

                }
            }
        }

        private void BeatGridLeft1_StylusUp(object sender, StylusEventArgs e)
        {
            if (e.StylusDevice.Id == Touch1ID)
            {
                Touch1ID = 0;

            }
            else
            {
                if (e.StylusDevice.Id == Touch2ID)
                {
                    Touch2ID = 0;
                }
            }
        }

        private void SceneButton_Click_1(object sender, RoutedEventArgs e)
        {

            // Clearing first lets the same scene box, or the live grid, be added again without
            // becoming a child twice.
            this.SceneGrid.Children.Clear();
            this.SceneGrid.Children.Add(this.SB);
            this.SB.setCatTypeVisible("Scene");
            this.player.showElements();
            // Star heights split the rows 10 : 45 : 45.
            this.rd1.Height = new GridLength(10, GridUnitType.Star);
            this.rd2.Height = new GridLength(45, GridUnitType.Star);
            this.rd3.Height = new GridLength(45, GridUnitType.Star);
        }

        private void EffektButton_Click_1(object sender, RoutedEventArgs e)
        {
            this.SceneGrid.Children.Clear();
            this.SceneGrid.Children.Add(this.SB);
            this.SB.setCatTypeVisible("Effect");
            this.player.showElements();

            this.rd1.Height = new GridLength(10, GridUnitType.Star);
            this.rd2.Height = new GridLength(45, GridUnitType.Star);
            this.rd3.Height = new GridLength(45, GridUnitType.Star);
        }


        private void LiveButton_Click(object sender, RoutedEventArgs e)
        {
            this.SceneGrid.Children.Clear();
            this.SceneGrid.Children.Add(this.liveTouchGrid);
            this.player.hideElements();

            this.rd1.Height = new GridLength(10, GridUnitType.Star);
            // The live view takes 80 parts of the height, against 10 for each other row.
            this.rd2.Height = new GridLength(80, GridUnitType.Star);
            this.rd3.Height = new GridLength(10, GridUnitType.Star);
        }

        private void Zalsazo_Click(object sender, RoutedEventArgs e)
        {
            // The page is opened only on the first click for this window.
            if (!this.youtubeclicked)
            {
                Process.Start("http://www.youtube.com/examplebandmusic");
                youtubeclicked = true;
            }

        }
    }
}
