/*
 * Fetches the lists of effects and scenes from the server once, at construction, and shows the
 * effect categories as grid columns. getDMXCEffects parses each reply line into an effect record
 * in effects. The first time a name appears, it also adds a category record in categories and
 * counts the new category for its type. buildCategorieGrids rebuilds the grid with one
 * SceneEffectsCategories column per category of the requested type, and setCatTypeVisible switches
 * type by rebuilding. Both lists only grow, so the constructor's order, Effect then Scene, fixes
 * the order of categories.
 */
using System;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows;

namespace LiveTouch
{
    class SceneBox : Grid
    {
        public int catcounter = 0;
        public int EffectCounter = 0;
        public int SceneCounter = 0;
        private System.Collections.ArrayList effects = new System.Collections.ArrayList();
        private System.Collections.ArrayList categories = new System.Collections.ArrayList();
        /// <summary>
        /// Holds the built columns by index; with 100 slots, more than 100 categories of one type
        /// make the store in buildCategorieGrids throw.
        /// </summary>
        SceneEffectsCategories[] SceneEffectsCategories = new SceneEffectsCategories[100];
        private SocketConnect dmxcconnect;
        private Window1 mainwindow;
        private TouchHandler touchHandler;
        private Effectshandler Effectshandler;

        


        public SceneBox(SocketConnect dmxcc,Window1 wind,TouchHandler th,Effectshandler eh)
        {
            this.Effectshandler = eh;
            dmxcconnect = dmxcc;
            mainwindow = wind;
            touchHandler = th;
            getDMXCEffects("Effect");
            getDMXCEffects("Scene");
            buildCategorieGrids("Effect",1);
        }



        /// <summary>
        /// Clears the grid and adds columns from index 0 in the order of categories; every column
        /// of a type receives that type's total category count.
        /// </summary>
        public void buildCategorieGrids(string effekttyp,int page)
        {
            this.Children.Clear();
            this.ColumnDefinitions.Clear();
            catcounter = 0;

            foreach (Array category in categories)
            {
               
                if (category.GetValue(2).ToString() == effekttyp)
                {

                    SceneEffectsCategories partition = new SceneEffectsCategories();
                    int numberOfCategories=0;

                    if (category.GetValue(2).ToString() == "Effect")
                    {
                        numberOfCategories = this.EffectCounter;                    
                    }

                    if (category.GetValue(2).ToString() == "Scene")
                    {
                        numberOfCategories = this.SceneCounter;
                    }


                    partition.createCategorygrid(effects, category.GetValue(0).ToString(), numberOfCategories, touchHandler,this.Effectshandler);
                    partition.categorytype = category.GetValue(2).ToString();

                    


                    ColumnDefinition c = new System.Windows.Controls.ColumnDefinition();
                    // The column's minimum width comes from the partition, so createCategorygrid
                    // has to run before this line.
                    c.MinWidth = partition.parentWidth;
                    this.ColumnDefinitions.Add(c);
                    Grid.SetColumn(partition, catcounter);
                    Grid.SetRow(partition, 1);
                    this.Children.Add(partition);
                    this.SceneEffectsCategories[this.catcounter] = partition;
                    catcounter++;
                }

            }
        }

        public void setCatTypeVisible(string type)
        {
            buildCategorieGrids(type,1);
        }



        /// <summary>
        /// Sends GetCommandPossibilities 2 7 for effects or 2 16 for scenes; any other value falls
        /// back to the effect request, labelled Effect.
        /// </summary>
        public void getDMXCEffects(string Eletype)
        {
            string[] response;
            String cmd = "GetCommandPossibilities 2 7";
            String type = "Effect";

            if (Eletype == "Effect")
            {
                type = "Effect";
                cmd = "GetCommandPossibilities 2 7";
            }

            if (Eletype == "Scene")
            {
                type = "Scene";
                cmd = "GetCommandPossibilities 2 16";
            }

            String ret = dmxcconnect.setMessages(cmd, true);
            response = ret.Split('\n');
            System.Diagnostics.Debug.WriteLine("answer");
            System.Diagnostics.Debug.WriteLine(ret);
            foreach (String eff in response)
            {
                try
                {
             
                // Only lines containing '(' are parsed. For 12. 3 (Red) with type Effect, the name
                // becomes EffectRed, the id 12 and the horId 3, giving the record [3, EffectRed,
                // 12, Effect] with its fifth slot left null. A line with no '.' before the '('
                // makes effectGroups[1] throw, and the catch logs and skips that line.
                if (eff.IndexOf("(") != -1)
                {
                    String[] effectsNameID = eff.Split('(');
                    String effectName = type + effectsNameID[1].Replace(")", "");
                    String[] effectGroups = (effectsNameID[0]).Split('.');
                    String[] effect = new string[5];
                    String effectID = effectGroups[0];
                    String effecthorId = effectGroups[1];
                    effecthorId = effecthorId.Trim();
   
                    effect[0] = effecthorId;
                    effect[1] = effectName;
                    effect[2] = effectID;
                    effect[3] = type;
                     
                    // Every parsed line is stored as an effect, even when its name repeats; only
                    // the category list is deduplicated.
                    effects.Add(effect);
                    // found stays true only if no existing category already has this name.
                    // Categorieelement ends as the number of categories before this one, which
                    // becomes the new category's index.
                    Boolean found = true;
                    int Categorieelement=0;
                    foreach (Array category in categories)
                    {
                        if (effectName == category.GetValue(0).ToString())
                        {
                            found = false;
                        }
                        Categorieelement++;
                    }


                    if (found == true)
                    {
                        System.Diagnostics.Debug.WriteLine(effectName);
                        string[] category = new String[3];
                        category[0]=effectName;
                        category[1]=System.Convert.ToString(Categorieelement);
                        category[2] = type;
                        if (type == "Effect")
                        {
                            EffectCounter++;
                        }
                        if (type == "Scene")
                        {
                            SceneCounter++;
                        }
                        categories.Add(category);
                    }


                }
                
                }
                catch (Exception e) { System.Diagnostics.Debug.WriteLine("Exception:"+eff); }
            }
        }
    }
}
