// Stand-in for the DMX lighting server that LiveTouch talks to. The real server is a separate
// lighting-control program that drives the lamps; this one only listens on 127.0.0.1:2145, prints
// every command it receives and answers the two list requests from effects.txt and scenes.txt.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace DmxServer
{
    class DmxServer
    {
        static void Main()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 2145);
            listener.Start();
            Console.WriteLine("listening on 127.0.0.1:2145");
            while (true)
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    serve(client.GetStream());
                }
                Console.WriteLine("connection closed");
            }
        }

        /// <summary>
        /// Every command is one line. Only "GetCommandPossibilities 2 7" (effects) and
        /// "GetCommandPossibilities 2 16" (scenes) get an answer, because the program reads a reply
        /// only where it asked for one.
        /// </summary>
        static void serve(NetworkStream stream)
        {
            StreamReader reader = new StreamReader(stream, Encoding.UTF8);
            try
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string command = line.Trim();
                    Console.WriteLine(command);
                    if (command == "GetCommandPossibilities 2 7")
                    {
                        sendList(stream, "effects.txt");
                    }
                    if (command == "GetCommandPossibilities 2 16")
                    {
                        sendList(stream, "scenes.txt");
                    }
                }
            }
            catch (IOException)
            {
            }
        }

        /// <summary>
        /// Sends the file's lines in one write, each ending in "\n".
        /// </summary>
        static void sendList(NetworkStream stream, string file)
        {
            string[] lines = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, file));
            byte[] answer = Encoding.UTF8.GetBytes(string.Join("\n", lines) + "\n");
            stream.Write(answer, 0, answer.Length);
        }
    }
}
