/*
 * Turns a request to play an effect or a scene into a single RunCommand text message sent through
 * the shared SocketConnect.
 */
using System.Windows.Controls;
using System.Diagnostics;
using System.Windows;

namespace LiveTouch
{
    class Effectshandler
    {

        SocketConnect SocketConnect;
        public Effectshandler(SocketConnect socket)
        {
            this.SocketConnect = socket;
        }
        /// <summary>
        /// Wird "Effect" oder "Scene" übergeben, wird die angegebene Id gespielt
        /// </summary>
        public void playAnEffect(int id, string type)
        {


            // Only the exact strings "Effect" and "Scene" send anything; any other type is
            // silently ignored, and the id is inserted unchanged into the command.
            if (type == "Effect")
            {
                this.SocketConnect.setMessages("RunCommand 7 " + id + " 3 0", false);
            }
            if (type == "Scene")
            {
                Debug.WriteLine("Scene");
                this.SocketConnect.setMessages("RunCommand 16 " + id + " 1 2 100000", false);
            }

        }



        public void saveEffectSet()
        {

        }

        public void getEffectSet()
        {

        }
    }
}
