/*
 * Builds the scanner screen. Eight DeviceScanner objects share one SocketConnect and one
 * TouchHandlerDevices, and each is registered with a Scannerkoordinatensystem and placed in a
 * one-row strip. The outer grid has a 60 px row above a 600 px row and columns of 600 and 200 px.
 * The strip sits top left, the Scannerkoordinatensystem below it, and a property grid built from
 * the first scanner to its right. Because every scanner shares th, a property element touched in
 * that grid can be applied to whichever scanner is touched next.
 */
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows;
using System.Windows.Media;

namespace LiveTouch
{
    class DeviceGridScanner : Grid
    {

        public DeviceGridScanner(SocketConnect sc)
        {
            TouchHandlerDevices th = new TouchHandlerDevices();
            PropeteryHandler ph = new PropeteryHandler(sc);

            Scannerkoordinatensystem cs = new Scannerkoordinatensystem();
            UniformGrid scannersGrid = new UniformGrid();

            // The third argument runs from 100 to 170 in steps of 10 and the last from 0 to 7, in
            // the same order in which the scanners are added to cs and to the strip.
            DeviceScanner toptopleft = new DeviceScanner(sc, th, 100, "SCX500",0);
            DeviceScanner topleft = new DeviceScanner(sc, th, 110, "SCX500",1);
            DeviceScanner topright = new DeviceScanner(sc, th, 120, "SCX500",2);
            DeviceScanner toptopright = new DeviceScanner(sc, th, 130, "SCX600",3);

            DeviceScanner bottomleft = new DeviceScanner(sc, th, 140, "SCX600",4);
            DeviceScanner bottomright = new DeviceScanner(sc, th, 150, "SCX500",5);
            DeviceScanner bottombottomleft = new DeviceScanner(sc, th, 160, "SCX500",6);
            DeviceScanner bottombottomright = new DeviceScanner(sc, th, 170, "SCX500",7);


            cs.addPoint(toptopleft);
            cs.addPoint(topleft);
            cs.addPoint(topright);
            cs.addPoint(toptopright);
            cs.addPoint(bottomleft);
            cs.addPoint(bottomright);
            cs.addPoint(bottombottomleft);
            cs.addPoint(bottombottomright);
           
            scannersGrid.Children.Add(toptopleft);
            scannersGrid.Children.Add(topleft);
            scannersGrid.Children.Add(topright);
            scannersGrid.Children.Add(toptopright);
            scannersGrid.Children.Add(bottomleft);
            scannersGrid.Children.Add(bottomright);
            scannersGrid.Children.Add(bottombottomleft);
            scannersGrid.Children.Add(bottombottomright);

            // One row of eight columns keeps the strip in the same left-to-right order as the
            // Children calls above.
            scannersGrid.Rows = 1;
            scannersGrid.Columns = 8;
            scannersGrid.Background = Brushes.Black;

            System.Windows.Controls.ColumnDefinition c1 = new System.Windows.Controls.ColumnDefinition();
            c1.Width = new System.Windows.GridLength(600, GridUnitType.Pixel);

            System.Windows.Controls.ColumnDefinition c2 = new System.Windows.Controls.ColumnDefinition();
            c2.Width = new System.Windows.GridLength(200, GridUnitType.Pixel);

            System.Windows.Controls.ColumnDefinition c3 = new System.Windows.Controls.ColumnDefinition();
            c3.Width = new System.Windows.GridLength(100, GridUnitType.Pixel);

            System.Windows.Controls.ColumnDefinition c4 = new System.Windows.Controls.ColumnDefinition();
            c4.Width = new System.Windows.GridLength(100, GridUnitType.Pixel);

            System.Windows.Controls.RowDefinition r1 = new System.Windows.Controls.RowDefinition();
            System.Windows.Controls.RowDefinition r2 = new System.Windows.Controls.RowDefinition();
            r1.Height = new System.Windows.GridLength(60, GridUnitType.Pixel);
            r2.Height = new System.Windows.GridLength(600, GridUnitType.Pixel);

            this.RowDefinitions.Add(r1);
            this.RowDefinitions.Add(r2);
            this.ColumnDefinitions.Add(c1);
            this.ColumnDefinitions.Add(c2);


            // The property grid comes from the first scanner alone and is built only once, here.
            UniformGrid prGrid = toptopleft.createDevicePropeteryElemensGrid("");
            Grid.SetColumn(prGrid, 1);
            Grid.SetRow(prGrid, 1);

            this.Children.Add(prGrid);
            Grid.SetColumn(cs, 0);
            Grid.SetRow(cs, 1);
            this.Children.Add(cs);
            Grid.SetColumn(scannersGrid, 0);
            Grid.SetRow(scannersGrid, 0);
            this.Children.Add(scannersGrid);
            // The grid is fixed at 1000 px wide, while its two columns take 800 px.
            this.Width = 1000;
       }
    }
}
