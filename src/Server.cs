using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace eX_Mars_Cube
{
    /// <summary>
    /// The HTTP helper that Scratch 2 Offline's extension talks to on 127.0.0.1:50209. Requests are
    /// handled one at a time, in the order they came, on one background thread.
    /// </summary>
    internal class Server
    {
        private const int port = 50209;

        private TcpListener listener;
        private Thread listenThread;

        /// <summary>
        /// Gets every request's URL-decoded path, e.g. "/poll" or "/w.SetMenu/4/2/1".
        /// </summary>
        public delegate void ClientMessage_EventHandler(string message);
        public event ClientMessage_EventHandler ClientMessageEvent;

        /// <summary>
        /// Gives the text of the reply to "/poll".
        /// </summary>
        public delegate string SerialPortMessage_EventHandler();
        public event SerialPortMessage_EventHandler SerialPortMessageEvent;

        public void Start()
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();

            listenThread = new Thread(Listen) { IsBackground = true };
            listenThread.Start();
        }

        public void Stop()
        {
            listener?.Stop();
            listenThread?.Join();
        }

        private void Listen()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    // Stop() closed the listener.
                    return;
                }

                using (client)
                {
                    client.ReceiveTimeout = 2000;
                    try
                    {
                        Answer(client.GetStream());
                    }
                    catch (IOException)
                    {
                        // The client went away or sent nothing.
                    }
                }
            }
        }

        /// <summary>
        /// Reads one request and answers it. A handler that throws gets an error status.
        /// </summary>
        private void Answer(NetworkStream stream)
        {
            StreamReader reader = new StreamReader(stream, Encoding.ASCII);
            string[] requestLine = (reader.ReadLine() ?? "").Split(' ');

            // Skips the headers, up to the empty line.
            while (!string.IsNullOrEmpty(reader.ReadLine()))
            {
            }

            string status = "200 OK";
            string body = "";

            if (requestLine.Length > 1)
            {
                string path = Uri.UnescapeDataString(requestLine[1]);
                try
                {
                    ClientMessageEvent?.Invoke(path);
                    if (path == "/poll" && SerialPortMessageEvent != null)
                    {
                        body = SerialPortMessageEvent();
                    }
                }
                catch (Exception e)
                {
                    status = "500 Internal Server Error";
                    body = e.Message;
                }
            }
            else
            {
                status = "400 Bad Request";
            }

            byte[] content = Encoding.UTF8.GetBytes(body);
            byte[] header = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\n"
                + "Content-Type: text/plain; charset=utf-8\r\n"
                + "Content-Length: " + content.Length + "\r\n"
                + "Access-Control-Allow-Origin: *\r\n"
                + "Connection: close\r\n\r\n");

            stream.Write(header, 0, header.Length);
            stream.Write(content, 0, content.Length);
        }
    }
}
