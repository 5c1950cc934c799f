/*
 * Turns a play request into a command line sent through SocketConnect without waiting for a reply.
 * Types other than Effect and Scene send nothing, and saveEffectSet and getEffectSet do nothing.
 */
namespace LiveTouch
{
    class PropeteryHandler
    {
        private SocketConnect SocketConnect;

        public PropeteryHandler(SocketConnect socket)
        {
            this.SocketConnect = socket;
        }

        public void playAnEffect(int id, string type)
        {
            if (type == "Effect")
            {
                // For id 12 this sends RunCommand 6 12 3 0.
                this.SocketConnect.setMessages("RunCommand 6 " + id + " 3 0", false);
            }
            if (type == "Scene")
            {
                System.Diagnostics.Debug.WriteLine("Scene");
                this.SocketConnect.setMessages("RunCommand 15 " + id + " 1 2 100000", false);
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
