/*
 * Loads a table of device properties from devicepropeterys.txt when a device tile is constructed,
 * with one '-'-separated record per line, and turns that table into touchable property controls.
 * addText appends label cells to the tile. createDevicePropeteryElemensGrid builds a one-row grid
 * with one category per distinct eigenschafname, and each category holds one element per distinct
 * value. Only the constructor fills the table.
 */
using System;
using System.Windows.Controls.Primitives;
using System.Windows;
using System.IO;
using System.Windows.Media;

namespace LiveTouch
{
    class Device : UniformGrid
    {
        /// <summary>
        /// One file record; its fields follow the order of a line, from elements[0] to
        /// elements[12].
        /// </summary>
        public struct Propeterys
        {
            public string geraetegattung;
            public string geraetebezeichnung;
            public string eigenschaftenKategorie;
            public string eigenschafname;
            public string eigenschaftwert;
            public int dmxChannel;
            public int dmxWert;
            public string colorWert;
            public string pictureName;
            public string text;
            public bool applyFarbe;
            public bool applyPicture;
            public bool applyText;
        }


        public SocketConnect socket;
        /// <summary>
        /// Passed unchanged to every category and element the grid builder creates; this class
        /// never assigns it.
        /// </summary>
        public TouchHandlerDevices TH;
        public int devicenumber = 0;
        public Propeterys[] prop = new Propeterys[0];

        public Device()
        {

            this.Background = Brushes.DarkBlue;
            this.HorizontalAlignment = HorizontalAlignment.Left;
            this.VerticalAlignment = VerticalAlignment.Top;
            this.HorizontalAlignment = HorizontalAlignment.Stretch;
            this.VerticalAlignment = VerticalAlignment.Stretch;
            this.Margin = new Thickness(1, 2, 1, 2);





            // The file is looked up next to the running assembly, not in the current directory; if
            // it is missing, File.OpenText throws and construction fails.
            string startPath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
         
            StreamReader input = File.OpenText(startPath+"\\devicepropeterys.txt");
            string Line = "";
            string[] elements = new string[14];
            int i = 0;
            while (input.Peek() != -1)
            {
                 Line = input.ReadLine();
                 // Lines of 10 characters or fewer, such as blank ones, add no entry.
                 if (Line.Length > 10)
                 {

                     // prop starts empty, and each accepted line adds entry i. If no line is
                     // accepted, prop stays empty.
                     Array.Resize(ref this.prop, i+1);
                     // A record needs 13 fields, and no field may itself contain '-'.
                     // Spot-A-Farbe-Farbe-Rot-5-10-#FF0000-rot.jpg-Rot-True-False-True gives
                     // dmxChannel 5, dmxWert 10, applyFarbe true and applyPicture false. Too few
                     // fields, or a field the conversions cannot read, throws and ends
                     // construction.
                     elements = Line.Split('-');
                     prop[i].geraetegattung = elements[0];
                     prop[i].geraetebezeichnung = elements[1];
                     prop[i].eigenschaftenKategorie = elements[2];
                     prop[i].eigenschafname = elements[3];
                     prop[i].eigenschaftwert = elements[4];
                     prop[i].dmxChannel=Convert.ToInt32(elements[5]);
                     prop[i].dmxWert = Convert.ToInt32(elements[6]);
                     prop[i].colorWert = elements[7];
                     prop[i].pictureName = elements[8];
                     prop[i].text = elements[9];
                     prop[i].applyFarbe = Convert.ToBoolean(elements[10]);
                     prop[i].applyPicture = Convert.ToBoolean(elements[11]);
                     prop[i].applyText = Convert.ToBoolean(elements[12]);
                     
                     i++;   
                 }
            }
            input.Close();

        }


        /// <summary>
        /// Each call adds one more cell after the existing children.
        /// </summary>
        public void addText(String content)
        {
            System.Windows.Controls.Label tb = new System.Windows.Controls.Label();
            tb.Background = Brushes.Black;
            tb.Foreground = Brushes.White;
            tb.Content = content;
            tb.FontSize = 12;
            tb.BorderThickness = new Thickness(0);
            tb.HorizontalAlignment = HorizontalAlignment.Left;
            tb.VerticalAlignment = VerticalAlignment.Top;
            this.Children.Add(tb);
        }

        /// <summary>
        /// Does nothing here; being virtual, a derived device can override it.
        /// </summary>
        public virtual void setPropetery(String propetery,String value)
        {
        }

        /// <summary>
        /// The outer pass picks each eigenschafname the first time it appears, in file order, and
        /// the inner pass adds one element per distinct value of that name. found and foundel act
        /// as '-'-joined lists of what has already been added.
        /// </summary>
        public UniformGrid createDevicePropeteryElemensGrid(String typ)
        {
            UniformGrid devicePropelementsGrid = new UniformGrid();
            devicePropelementsGrid.Columns = 0;
            devicePropelementsGrid.Rows = 1;
            String found = "";
            String foundel = "";
            foreach (Propeterys prop in this.prop)
            {
                // The check looks for the whole name between the '-' separators of the joined names.
                if (!(found + "-").Contains("-" + prop.eigenschafname + "-"))
                {

                    // For the names Farbe, Gobo and Farbe, found becomes -Farbe and then
                    // -Farbe-Gobo; the third record then finds -Farbe- and adds no column.
                    found = found + "-" + prop.eigenschafname;
                    DevicePropeteryCategies partitionx = new DevicePropeteryCategies(prop.eigenschafname, TH, 0, 1);
                    devicePropelementsGrid.Children.Add(partitionx);
                    // Columns starts at 0 and grows by one per new name.
                    devicePropelementsGrid.Columns++;

                    foreach (Propeterys prop2 in this.prop)
                    {
                        // foundel stores name and value glued together, each pair closed by '-',
                        // so two records with name Farbe and value Rot add only one element,
                        // recorded as FarbeRot-.
                        if (prop2.eigenschafname == prop.eigenschafname & !("-" + foundel).Contains("-" + prop2.eigenschafname + prop2.eigenschaftwert + "-"))
                        {
                            partitionx.addDevicePropetery(new DevicePropeteryElement(prop2.text, prop2.pictureName, prop2.eigenschafname, prop2.colorWert, 1, TH, prop2.eigenschafname, prop2.eigenschaftwert, prop2.applyFarbe, prop2.applyPicture, prop2.applyText));
                            foundel = foundel + prop2.eigenschafname + prop2.eigenschaftwert + "-";
                            partitionx.Rows++;
                        }
                    }
                }
            }
            return devicePropelementsGrid;
        }
    }
}
