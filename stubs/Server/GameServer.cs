// Stand-in for the game server: it keeps one account in memory and answers the client's
// extension messages with the protocol messages a server would send, computed from that
// account (Account). Over HTTP it answers the lobby balancer with its own address.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using SmartFoxClientAPI;

namespace Server
{
    /// <summary>
    /// Start binds the loopback TCP listener, reads back its port and launches three background
    /// threads: one accepts clients and serves each on its own thread, one answers the HTTP paths
    /// /balancer, /news and /news_image, and one asks the account for due messages about once a
    /// second. Each frame read is handled under a lock on the account; replies go back to the
    /// sender, except keys in GameAccount.RoomMessages, which go to every client in _clients, as
    /// pushed messages do. Port is known only after Start, while HttpPort is fixed by the
    /// constructor.
    /// </summary>
    public class GameServer : IDisposable
    {
        private readonly TcpListener _tcp;
        private readonly HttpListener _http = new HttpListener();
        private readonly List<TcpClient> _clients = new List<TcpClient>();
        private readonly GameAccount _account = new GameAccount();
        private readonly SFSSerializer _serializer = new SFSSerializer();

        public int Port { get; private set; }
        public int HttpPort { get; private set; }

        public string BalancerUrl
        {
            get { return string.Format("http://127.0.0.1:{0}/balancer", HttpPort); }
        }

        /// <summary>Port 0 takes a free port.</summary>
        public GameServer(int port = 0, int httpPort = 0)
        {
            _tcp = new TcpListener(IPAddress.Loopback, port);
            HttpPort = httpPort != 0 ? httpPort : FreePort();
        }

        public GameAccount Account
        {
            get { return _account; }
        }

        public void Start()
        {
            _tcp.Start();
            Port = ((IPEndPoint)_tcp.LocalEndpoint).Port;
            _http.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", HttpPort));
            _http.Start();
            new Thread(AcceptClients) { IsBackground = true }.Start();
            new Thread(AnswerHttp) { IsBackground = true }.Start();
            new Thread(PushWhenDue) { IsBackground = true }.Start();
        }

        /// <summary>Each second, what the account has to tell at that time.</summary>
        private void PushWhenDue()
        {
            while (true)
            {
                Thread.Sleep(1000);
                List<KeyValuePair<string, object>> due;
                lock (_account)
                    due = _account.Due();
                if (due.Count > 0)
                    Push(due);
            }
        }

        private static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private void AcceptClients()
        {
            try
            {
                while (true)
                {
                    TcpClient client = _tcp.AcceptTcpClient();
                    lock (_clients)
                        _clients.Add(client);
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        private void Serve(TcpClient client)
        {
            try
            {
                string command;
                byte[] body;
                while (SmartFoxClient.ReadFrame(client.GetStream(), out command, out body))
                {
                    List<KeyValuePair<string, object>> replies;
                    lock (_account)
                        replies = _account.Handle(command, body);
                    foreach (KeyValuePair<string, object> reply in replies)
                    {
                        if (!GameAccount.RoomMessages.Contains(reply.Key))
                            Send(client, reply.Key, reply.Value);
                        else
                            lock (_clients)
                                _clients.ForEach(c => Send(c, reply.Key, reply.Value));
                    }
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            lock (_clients)
                _clients.Remove(client);
        }

        /// <summary>What the server tells every connected player unasked.</summary>
        public void Push(List<KeyValuePair<string, object>> messages)
        {
            lock (_clients)
                foreach (KeyValuePair<string, object> message in messages)
                    _clients.ForEach(c => Send(c, message.Key, message.Value));
        }

        private void Send(TcpClient client, string command, object message)
        {
            MemoryStream body = new MemoryStream();
            if (message != null)
                _serializer.Serialize(body, message);
            byte[] frame = SmartFoxClient.Frame(command, body.ToArray());
            client.GetStream().Write(frame, 0, frame.Length);
        }

        private void AnswerHttp()
        {
            try
            {
                while (true)
                {
                    HttpListenerContext context = _http.GetContext();
                    string path = context.Request.Url.AbsolutePath;
                    byte[] reply = path == "/balancer"
                        ? Encoding.UTF8.GetBytes(string.Format("{{\"Balancers\":[{{\"Address\":\"127.0.0.1\",\"Port\":{0},\"SWSPort\":0,\"Load\":{1}}}]}}", Port, _clients.Count))
                        : path == "/news" ? Encoding.UTF8.GetBytes(News.Yaml(HttpPort))
                        : path.StartsWith("/news_image") ? News.Image
                        : null;
                    context.Response.StatusCode = reply != null ? 200 : 404;
                    if (reply != null)
                        context.Response.OutputStream.Write(reply, 0, reply.Length);
                    context.Response.Close();
                }
            }
            catch (HttpListenerException) { }
            catch (ObjectDisposedException) { }
        }

        public void Dispose()
        {
            _tcp.Stop();
            _http.Close();
            lock (_clients)
                _clients.ForEach(c => c.Close());
        }
    }
}
