// Stand-in for the SmartFox client API: one TCP connection to the game server, carrying
// extension messages as frames (command, then payload, each with a 4-byte big-endian length).
// Received messages wait in a queue until ProcessEvents hands them out on the caller's thread.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SmartFoxClientAPI
{
    public class SmartFoxClient
    {
        public event Action<bool> OnConnection;
        public event Action OnConnectionLost;
        public event Action<string, byte[]> OnExtensionResponse;

        private readonly Queue<Action> _events = new Queue<Action>();
        private TcpClient _tcp;
        private NetworkStream _stream;

        public bool IsConnected
        {
            get { return _tcp != null && _tcp.Connected; }
        }

        public void Connect(string ip, int port)
        {
            Disconnect();
            try
            {
                _tcp = new TcpClient();
                _tcp.Connect(ip, port);
                _stream = _tcp.GetStream();
                TcpClient tcp = _tcp;
                new Thread(() => Read(tcp)) { IsBackground = true }.Start();
                Enqueue(() => OnConnection?.Invoke(true));
            }
            catch (Exception)
            {
                // Any connection that cannot be made (no server, no address) is a failed one.
                _tcp = null;
                Enqueue(() => OnConnection?.Invoke(false));
            }
        }

        public void Disconnect()
        {
            if (_tcp == null)
                return;
            TcpClient tcp = _tcp;
            _tcp = null;
            _stream = null;
            tcp.Close();
        }

        /// <summary>
        /// Takes a command and a raw byte payload and writes them as length-prefixed frames; the
        /// SmartFox client's SendXtMessage also names the extension and sends its parameters as
        /// XML, JSON or string messages.
        /// </summary>
        public void SendXtMessage(string cmd, byte[] data)
        {
            if (!IsConnected)
                return;
            byte[] frame = Frame(cmd, data);
            lock (_stream)
                _stream.Write(frame, 0, frame.Length);
        }

        /// <summary>Hands out the connection events and messages received so far.</summary>
        public void ProcessEvents()
        {
            while (true)
            {
                Action next;
                lock (_events)
                {
                    if (_events.Count == 0)
                        return;
                    next = _events.Dequeue();
                }
                next();
            }
        }

        public static byte[] Frame(string cmd, byte[] data)
        {
            MemoryStream frame = new MemoryStream();
            WriteBlock(frame, Encoding.UTF8.GetBytes(cmd));
            WriteBlock(frame, data);
            return frame.ToArray();
        }

        /// <summary>Reads one frame; false at the end of the stream.</summary>
        public static bool ReadFrame(Stream stream, out string cmd, out byte[] data)
        {
            byte[] cmdBytes = ReadBlock(stream);
            data = cmdBytes != null ? ReadBlock(stream) : null;
            cmd = cmdBytes != null ? Encoding.UTF8.GetString(cmdBytes) : null;
            return data != null;
        }

        private void Read(TcpClient tcp)
        {
            try
            {
                string cmd;
                byte[] data;
                while (ReadFrame(tcp.GetStream(), out cmd, out data))
                {
                    string command = cmd;
                    byte[] payload = data;
                    Enqueue(() => OnExtensionResponse?.Invoke(command, payload));
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            // Lost only if it is still the connection in use when the event is handed out.
            Enqueue(() =>
            {
                if (tcp != _tcp)
                    return;
                Disconnect();
                OnConnectionLost?.Invoke();
            });
        }

        private void Enqueue(Action action)
        {
            lock (_events)
                _events.Enqueue(action);
        }

        private static void WriteBlock(Stream stream, byte[] block)
        {
            byte[] length = BitConverter.GetBytes(block.Length);
            if (BitConverter.IsLittleEndian)
                Array.Reverse(length);
            stream.Write(length, 0, 4);
            stream.Write(block, 0, block.Length);
        }

        private static byte[] ReadBlock(Stream stream)
        {
            byte[] length = ReadExactly(stream, 4);
            if (length == null)
                return null;
            if (BitConverter.IsLittleEndian)
                Array.Reverse(length);
            return ReadExactly(stream, BitConverter.ToInt32(length, 0));
        }

        private static byte[] ReadExactly(Stream stream, int count)
        {
            byte[] buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n == 0)
                    return null;
                read += n;
            }
            return buffer;
        }
    }
}
