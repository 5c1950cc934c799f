using System;
using System.Windows;
using System.Windows.Controls.Primitives;

namespace LiveTouch
{
    /// <summary>
    /// One column of the scene box: a tile for each effect or scene of one category.
    /// </summary>
    class SceneEffectsCategories : UniformGrid
    {
        public int parentWidth = 120;
        public string categorytype;

        /// <summary>
        /// effects holds string[] {horId, name, id, type} as SceneBox stores them. Only the entries
        /// whose name equals category get a tile, in list order.
        /// </summary>
        public void createCategorygrid(System.Collections.ArrayList effects, string category, int numberOfCategories, TouchHandler th, Effectshandler eh)
        {
            this.Columns = 1;
            this.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);
            this.Margin = new Thickness(1);

            string startPath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);

            int i = 0;
            foreach (Array element in effects)
            {
                if (element.GetValue(1).ToString() == category)
                {
                    SceneEffectElements el = new SceneEffectElements();
                    el.elementContainer = "SceneBox";
                    el.elementtyp = element.GetValue(3).ToString();
                    el.id = System.Convert.ToInt16(element.GetValue(2));
                    el.horId = System.Convert.ToInt16(element.GetValue(0));
                    el.name = element.GetValue(0).ToString();
                    el.CategoryName = category;
                    el.categoryElementID = i;
                    el.createElement(startPath + "\\images\\" + category + el.horId + ".jpg", 2, th, eh);
                    this.Children.Add(el);
                    i++;
                }
            }
            this.Rows = i;
        }
    }
}
