/*
 * Holds one TCP connection to port 2145 on the local machine, opened in the constructor, and sends
 * every command as a UTF-8 line through setMessages. Callers that need a reply get it as the
 * return value of setMessages. runWorker can instead start a background loop that keeps reading
 * the socket and logs each read through ProgressChanged. Connection and send errors are swallowed,
 * so a failed connection shows up only as empty replies.
 */
using System;
using System.Text;
using System.Net.Sockets;
using System.Net;
using System.ComponentModel;

namespace LiveTouch
{
    class SocketConnect
    {
        private Socket _Socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.IP);
        private BackgroundWorker bw = new BackgroundWorker();
        private string dmxcmessages = " ";
        private Player[] players = new Player[30];
        private Player player1;
        private Player player2;


        public SocketConnect()
        {
            this.connect();
        }

        public void connect()
        {
            try
            {

                
                
                _Socket.Connect(IPAddress.Parse("127.0.0.1"), 2145);
                setMessages("StartChannelNotification 500 520", false);
            }
            catch (Exception e) { }
        }



       

        public void setChannel(int channel, int value)
        {
            // setChannel(5, 255) sends SC 5 255 followed by the line ending that setMessages adds.
            setMessages("SC " + channel + " " + value,false);
        }


        private void runWorker()
        {
            bw.WorkerReportsProgress = true;
            bw.WorkerSupportsCancellation = true;
            bw.DoWork += new DoWorkEventHandler(receivemessages);
            bw.ProgressChanged += new ProgressChangedEventHandler(bw_ProgressChanged);
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
            bw.RunWorkerAsync();
        }

        /// <summary>
        /// A reply is read only when needsanswer is true. Otherwise, or on any socket error, the
        /// result is "". The reply is read until the server sends nothing more for 0.2 s or closes
        /// the connection.
        /// </summary>
        public String setMessages(String message,bool needsanswer)
        {
            try
            {
                Byte[] ReceiveData = new Byte[4000];
                System.Text.Encoding enc = System.Text.Encoding.UTF8;

                // Every command ends with a space and a newline.
                String messagetosend = (message + " \n");

                byte[] outbuffer = enc.GetBytes(messagetosend);

                _Socket.Send(outbuffer);
                if (needsanswer == true)
                {
                    
                    System.IO.MemoryStream answer = new System.IO.MemoryStream();
                    int received;
                    do
                    {
                        // Receive blocks until data arrives; each read adds at most 4000 bytes,
                        // and all bytes are decoded together at the end, so multi-byte characters
                        // split across reads stay whole.
                        received = _Socket.Receive(ReceiveData, 0, ReceiveData.Length, 0);
                        answer.Write(ReceiveData, 0, received);
                    } while (received > 0 && _Socket.Poll(200000, SelectMode.SelectRead));
                    return System.Text.Encoding.UTF8.GetString(answer.ToArray());
                }
            }
            catch (Exception e) { }
            
            return "";

        }


        private void receivemessages(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            Byte[] ReceiveData;
            while (true)
            {
            // Each pass reads up to 4000 bytes into a fresh buffer and stores the decoded text in
            // dmxcmessages, where bw_ProgressChanged logs it.
            ReceiveData = new Byte[4000];
            _Socket.Receive(ReceiveData, 0, ReceiveData.Length, 0);
               worker.ReportProgress(1);
            dmxcmessages=System.Text.Encoding.UTF8.GetString(ReceiveData, 0, ReceiveData.Length);
            }
        }


        private void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // BackgroundWorker raises ProgressChanged on the thread that started it, so this
            // logging runs there rather than on the reading thread.
            System.Diagnostics.Debug.WriteLine(dmxcmessages);
        }

        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled == true)
            {
            }
            else if (!(e.Error == null))
            {
                return;
           }
        }
   


    }
}
