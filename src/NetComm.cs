using System;
using System.IO;
using System.Net.Sockets;

namespace NewDiagTool
{
    /// <summary>
    /// TCP transport of Parser's network interface: one connection at a time, reads and connects
    /// time out after Globol._tcp_wait_second.
    /// </summary>
    class NetComm
    {
        private TcpClient client;
        private NetworkStream stream;

        /// <summary>
        /// Connects to set.IP:set.Port; returns the stream, or null when no connection is made.
        /// </summary>
        public NetworkStream OpenNetPort(Parser._NetS set)
        {
            int wait = Globol._tcp_wait_second * 1000;
            client = new TcpClient();
            try
            {
                if (!client.ConnectAsync(set.IP, set.Port).Wait(wait))
                {
                    client.Close();
                    return null;
                }
            }
            catch
            {
                client.Close();
                return null;
            }
            client.NoDelay = true;
            stream = client.GetStream();
            stream.ReadTimeout = wait;
            stream.WriteTimeout = wait;
            return stream;
        }

        /// <summary>
        /// Drops whatever the printer sent before the next command.
        /// </summary>
        public void ClearNetBuffer()
        {
            byte[] buffer = new byte[1024];
            while (stream != null && stream.DataAvailable)
                stream.Read(buffer, 0, buffer.Length);
        }

        public bool NetSendData(NetworkStream s, byte[] data, int len)
        {
            try
            {
                s.Write(data, 0, len);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads len bytes into data; returns how many came before the connection closed or the
        /// read timed out.
        /// </summary>
        public int NetReadData(NetworkStream s, ref byte[] data, int len)
        {
            int count = 0;
            try
            {
                while (count < len)
                {
                    int n = s.Read(data, count, len - count);
                    if (n == 0)
                        break;
                    count += n;
                }
            }
            catch (Exception)
            {
            }
            return count;
        }

        public void CloseNetPort(NetworkStream s)
        {
            if (s != null)
                s.Close();
            if (client != null)
                client.Close();
        }
    }
}
