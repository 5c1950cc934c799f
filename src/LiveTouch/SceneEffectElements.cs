/*
 * A bordered tile for one effect or scene, used both in the scene box and as a player slot.
 * createElement sets the tile up and routes its stylus and mouse input to a TouchHandler.
 * scene2Player copies another tile's identity and picture into this one, and playElement asks the
 * Effectshandler to play it. The tile shows the image at imagePath when that file exists, and
 * otherwise a text label built from CategoryName and name.
 */
using System;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace LiveTouch
{
    class SceneEffectElements : Border
    {
        public string name;
        public int id;
        public string elementtyp;
        public string elementContainer;
        public int categoryElementID;
        public int horId;
        public string imagePath;
        public string CategoryName;
        /// <summary>
        /// Set to 0 by TouchHandler when the other container is touched; nothing in this class
        /// reads it.
        /// </summary>
        public int lastTouch = 0;

        private Image elementimage;
        private System.Windows.Media.Colors bordercolor;
        private TouchHandler touchhandler;
        private Effectshandler Effectshandler;

        public void createElement(string path,int boderthickness,TouchHandler th,Effectshandler ef)
        {
            
            imagePath = path;
            Effectshandler = ef;
            this.Background = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)ColorConverter.ConvertFromString("#13161B"));
            this.BorderThickness = new Thickness(boderthickness);

            if (System.IO.File.Exists(path))
            {
                createImage(path);
            }
            else
            {
                // A null CategoryName makes Replace throw here. Every Effect and Scene inside it
                // is removed, so CategoryName SceneBlue with name Fade shows Blue Fade.
                string text = CategoryName.Replace("Effect", "");
                text = text.Replace("Scene", "");

                createText(text + " " + name);
            }
            touchhandler = th;
            // Stylus down, move and up and the left mouse button all go to touchDown, so a drag
            // across a tile counts as repeated touches.
            this.StylusDown += new StylusDownEventHandler(touchhandler.touchDown);
            this.StylusMove += new StylusEventHandler(touchhandler.touchDown);
            this.StylusUp += new StylusEventHandler(touchhandler.touchDown);
            this.MouseLeftButtonDown += new MouseButtonEventHandler(touchhandler.touchDown);
        }


        /// <summary>
        /// Copies name, id, elementtyp and imagePath from the given tile but sets elementContainer
        /// to PlayerSceneEffects, so this slot still counts as a player slot for later touches.
        /// categoryElementID, horId and CategoryName keep their own values.
        /// </summary>
        public void scene2Player(SceneEffectElements element)
        {
            if (System.IO.File.Exists(element.imagePath))
            {
                createImage(element.imagePath);
            }
            else
            {
                string text = element.CategoryName.Replace("Effect", "");
                text = text.Replace("Scene", "");

                createText(text + " " + element.name);
            }

            this.name = element.name;
            this.id = element.id;
            this.elementtyp = element.elementtyp;
            this.elementContainer = "PlayerSceneEffects";
            imagePath = element.imagePath;

        }



        public void playElement()
        {
            // id 0 marks an empty slot, so nothing is played.
            if (id != 0)
            {
                Effectshandler.playAnEffect(id, elementtyp);
            }
        }


        private void createText(string text)
        {
            try
            {
                // Each word goes on its own line, so Blue Fade becomes two lines.
                text = text.Replace(" ", "\n");
                Label lbl = new Label();
                lbl.Content = text;
                lbl.FontSize = 12;
                lbl.Foreground = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)ColorConverter.ConvertFromString("#595959"));
                this.Child = lbl;
            }
            catch(Exception e)
            {
                
            }
        }

        private void createImage(string path)
        {
            try
            {
                elementimage = new System.Windows.Controls.Image();
                BitmapImage bmi = new BitmapImage();
                bmi.BeginInit();
                // GetFullPath resolves a relative path against the current directory; if loading
                // throws, the catch leaves the previous child in place.
                bmi.UriSource = new Uri(System.IO.Path.GetFullPath(path), UriKind.Absolute);
                bmi.EndInit();
                elementimage.Source = bmi;
                elementimage.Stretch = System.Windows.Media.Stretch.Fill;
                int height = bmi.PixelHeight;
                this.Child = elementimage;
            }
            catch(Exception e)
            {
                
            }
        }

        private void setBorderWidth(int boderthickness)
        {
            this.BorderThickness = new Thickness(boderthickness);
        }

        private void setBorderColor()
        {

        }
    }
}
