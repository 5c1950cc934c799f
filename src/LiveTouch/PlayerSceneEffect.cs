/*
 * A player column: a play image on top and six scene or effect slots below it in a 1×7
 * UniformGrid. Slots start empty with id 0 and are filled through scene2Player. Pressing the play
 * image plays each slot in order, and slots still at id 0 send nothing. showPage and
 * showPageUpDown page through the slots by collapsing those outside the current page. The page
 * size is read from Rows×Columns at call time, so hideElements and showElements, which set Rows to
 * 1 and 7, also change it.
 */
using System;
using System.Windows.Controls.Primitives;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace LiveTouch
{
    class PlayerSceneEffect : UniformGrid
    {
        private SceneEffectElements[] elements=new SceneEffectElements[1];
        private TouchHandler touchhandler;
        private int page=0;
        private int numberofelements =0;
        private double maxpages = 1;
        private Effectshandler Effectshandler;
        private Image Playbutton;


        public PlayerSceneEffect(TouchHandler th,int hNum,Effectshandler ef)
        {
            string[] pageel = new string[4];
            System.Collections.ArrayList elements = new System.Collections.ArrayList();
            Effectshandler = ef;
            touchhandler = th;
            // All six entries carry type empty, id 0 and hNum, which createCategorygrid turns into
            // each slot's horId.
            for (int i = 0; i < 6; i++)
                {
                    pageel[0]="empty";
                    pageel[1]="1";
                    pageel[2]="0";
                    pageel[3]=System.Convert.ToString(hNum);
                    elements.Add(pageel);
                    
                }
            createCategorygrid(elements, "test", 8);
           
        }

        /// <summary>
        /// Wired to both mouse and stylus presses on the play image; numberofelements limits the
        /// loop to the slots actually created.
        /// </summary>
        public void playSceneEffect(object sender, RoutedEventArgs e)
        {
            System.Diagnostics.Debug.WriteLine("PlaySceneEffect");
            for(int i=0;i<numberofelements;i++)
            {
                elements[i].playElement();
            }
        }

        /// <summary>
        /// 0 moves one page back and any other value one page forward; both stay within 0 to
        /// maxpages - 1, so at either end the call does nothing.
        /// </summary>
        public void showPageUpDown(int plusMinus)
        {
            if (plusMinus == 0)
            {
                if (page > 0)
                {
                    showPage(page - 1);
                }
            }
            else
            {
                if (page + 1 <= (maxpages-1))
                {
                    showPage(page + 1);
                }
            }
        }

        

      


        /// <summary>
        /// With a 1×7 grid, page 1 covers slots 7 to 13: showThumbsFromTo receives 7 and 14 and
        /// lowers the end by one.
        /// </summary>
        public void showPage(int pageToShow)
        {
            int numberthumbs = Rows*Columns;
            showThumbsFromTo((numberthumbs * pageToShow), (numberthumbs * pageToShow) + numberthumbs);
            page = pageToShow;
        }


        private void showThumbsFromTo(int start,int end)
        {

            end = end - 1;
            // Indices 0 to 29 are visited; slots inside start..end are shown and all others
            // collapsed, and errors for indices without a slot are caught and ignored.
            for(int i=0;i<30;i++)
            {
                if (i >= start && i <= end)
                {
                    try
                    {
                        elements[i].Visibility = Visibility.Visible;
                    }
                    catch (Exception e) { }
                }
                else
                {
                    try
                    {
                        elements[i].Visibility = Visibility.Collapsed;
                    }
                    catch (Exception e) { }
                }
            }
        }

        public void hideElements()
        {
            foreach (SceneEffectElements el in elements)
            {
                try
                {
                    el.Visibility = Visibility.Collapsed;
                    this.Rows=1;
                }
                catch (Exception e) { }
            }
        }

        public void showElements()
        {
            foreach (SceneEffectElements el in elements)
            {
                try
                {
                    el.Visibility = Visibility.Visible;
                    this.Rows = 7;
                }
                catch (Exception e) { }
            }
        }




        /// <summary>
        /// Lays out the column and creates one SceneEffectElements slot per entry, numbering them
        /// through categoryElementID from 0, then derives numberofelements and maxpages. The play
        /// image is a child of the grid but not part of elements, so paging never hides it.
        /// </summary>
        private void createCategorygrid(System.Collections.ArrayList elements, string category, int numberofScenes)
        {
            this.Columns = 1;
            this.Rows = 7;
            this.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);
            this.Margin = new Thickness(1);

            string startPath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);


            int i = 0;
            Playbutton = new Image();
            BitmapImage bmi2 = new BitmapImage();
            bmi2.BeginInit();
            bmi2.UriSource = new Uri(startPath+"\\images\\playbutton.jpg", UriKind.Absolute);
            bmi2.EndInit();
            Playbutton.Source = bmi2;
            Playbutton.Stretch = System.Windows.Media.Stretch.Fill;
            int height2 = bmi2.PixelHeight;

            Playbutton.MouseLeftButtonDown += new MouseButtonEventHandler(playSceneEffect);
            Playbutton.StylusDown += new StylusDownEventHandler(playSceneEffect);
            Children.Add(Playbutton);



            
            foreach (Array element in elements)
            {
                SceneEffectElements el = new SceneEffectElements();
                el.id = System.Convert.ToInt16(element.GetValue(2));
                el.elementtyp = element.GetValue(0).ToString();
                el.elementContainer = "PlayerSceneEffects";
                el.categoryElementID = i;
                el.horId = System.Convert.ToInt16(element.GetValue(3).ToString());
                el.createElement(startPath+"\\images\\blankscene.jpg", 2, touchhandler,this.Effectshandler);

                // elements grows by one before slot i is stored, so index i exists when it is
                // written.
                System.Array.Resize(ref this.elements, this.elements.Length + 1);

                this.elements[i]= el;
                this.Children.Add(el);
                

                i++;
            }

            numberofelements = i;
            // Integer division: with six slots in 1×7 cells, 6/7 gives 0 and 7 % 6 gives 1, so
            // maxpages ends as 1.
            decimal numbermaxpages = (i / (Columns * Rows));
            this.maxpages = Math.Round((double)numbermaxpages,0);
            if ((Columns * Rows) % i > 0)
            {
                maxpages++;
            }

        }



    }
}
