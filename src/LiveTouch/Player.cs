/*
 * A one-row strip of 15 PlayerSceneEffect cells, numbered 1 to 15, each given the shared touch
 * handler and effects handler. hideElements and showElements forward to every cell.
 */
using System;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows;
using System.Collections;
using LiveTouch;
using Microsoft.Win32;

namespace LiveTouch
{
    class Player : UniformGrid
    {
        SocketConnect dmxcconnect;
        Window1 mainwindow;
        TouchHandler touchHandler;
        Effectshandler Effectshandler;
        PlayerSceneEffect[] categories = new PlayerSceneEffect[1];
        ArrayList effects = new ArrayList();
        public Player(Window1 wind, string path, TouchHandler th, Effectshandler ef)
        {

            
            this.Columns = 15;
            this.Rows = 1;
            // The handlers are stored before buildCategorieGrids, which hands them to each cell.
            this.Effectshandler = ef;

            this.touchHandler = th;
            this.mainwindow = wind;

            this.buildCategorieGrids();

        }
        public void hideElements()
        {
            foreach (PlayerSceneEffect element in this.categories)
            {

                element.hideElements();
            }
        }

        public void showElements()
        {
            foreach (PlayerSceneEffect element in this.categories)
            {
                element.showElements();
            }
        }


        public void buildCategorieGrids()
        {
            int i = 0;
            for (int i2 = 1; i2 < 16; i2++)
            {

                PlayerSceneEffect e = new PlayerSceneEffect(this.touchHandler, i2, this.Effectshandler);
                this.Children.Add(e);
                // categories starts with one empty slot and grows by one per cell, so after the
                // loop it holds exactly the 15 cells in order.
                Array.Resize(ref this.categories, i + 1);
                this.categories[i] = e;
                i++;


            }


        }
    }
}
