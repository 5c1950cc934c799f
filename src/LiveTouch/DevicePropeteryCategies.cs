/*
 * Lays out property tiles in a fixed rows-by-columns grid and pages through them.
 * addDevicePropetery appends each tile both to elements and to the grid's children. Paging never
 * removes children: it only marks each stored tile Visible or Hidden, so hidden tiles keep their
 * grid cells. showPageUpDown steps back or forward, showPage turns a page number into an index
 * range, and showThumbsFromTo applies that range.
 */
using System;
using System.Windows.Controls;
using System.IO;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace LiveTouch
{
    class DevicePropeteryCategies : UniformGrid
    {

        /// <summary>
        /// Holds at most 500 tiles; a 501st add throws IndexOutOfRangeException before the tile
        /// becomes a child.
        /// </summary>
        public DevicePropeteryElement[] elements = new DevicePropeteryElement[500];
        TouchHandlerDevices touchhandler;
        Effectshandler Effectshandler;
        public int parentWidth = 120;
        public string categorytype;
        int page = 0;
        int numberofelements = 0;
        double maxpages = 1;

        public DevicePropeteryCategies(string categoryname, TouchHandlerDevices th, int rows, int columns)
        {
            this.Background = new SolidColorBrush(Colors.Black);
            this.Margin = new System.Windows.Thickness(1);
            this.Name = categoryname;
            this.Columns = columns;
            this.Rows = rows;
            this.touchhandler = th;

        }

        public void addDevicePropetery(DevicePropeteryElement devicepropeteryelement)
        {

            this.elements[numberofelements] = devicepropeteryelement;
            this.Children.Add(devicepropeteryelement);
            numberofelements++;
        }




        /// <summary>
        /// A 0 while past the first page steps back one page; every other call tries to step
        /// forward. Forward is allowed only while page + 1 ≤ maxpages − 1: 7 tiles in a 2×3 grid
        /// give ceil(7/6) = 2 pages, so page 0 may advance to 1 but page 1 stays.
        /// </summary>
        public void showPageUpDown(int plusMinus)
        {
            if (plusMinus == 0 && this.page > 0)
            {
                showPage(this.page - 1);
            }
            else
            {

                this.maxpages = Math.Ceiling((double)numberofelements / (Rows * Columns));
                if (!(this.page + 1 > this.maxpages - 1))
                {
                    showPage(this.page + 1);
                }
            }



        }
        public void showPage(int pageToShow)
        {
            int itemsInOnePage = Rows * Columns;
            showThumbsFromTo(itemsInOnePage * pageToShow, itemsInOnePage * pageToShow + itemsInOnePage);
            this.page = pageToShow;
        }

        public void showThumbsFromTo(int start, int end)
        {
            // Makes end inclusive: page 1 of a 2×3 grid passes 6 and 12, so tiles 6 to 11 are
            // shown and all others hidden.
            end--;
            // Every filled slot is updated.
            for (int i = 0; i < numberofelements; i++)
            {
                if (i >= start && i <= end)
                {
                    try
                    {
                        this.elements[i].Visibility = System.Windows.Visibility.Visible;
                    }
                    catch (Exception ex)
                    {
                    }

                }
                else
                {
                    try
                    {
                        this.elements[i].Visibility = System.Windows.Visibility.Hidden;
                    }
                    catch (Exception ex)
                    {

                    }

                }
            }
        }
    }

}
