// PrinterStandIn: a stand-in for the LP-200 label printers. It is a device stand-in, not the real
// device: this machine has no printers, so it plays them so that NewDiagTool can run here.
// This file holds the network side (TCP 9100 and 80 per printer address, the discovery answer on
// UDP 127.0.0.1:22368) and the console program. Only loopback addresses are ever used.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace PrinterStandIn
{
    /// <summary>
    /// Starts one stand-in printer per loopback address (127.0.0.2, 127.0.0.3, ...) and the
    /// discovery answer; Dispose (or Stop) closes every socket so the next user can bind them again.
    /// </summary>
    public sealed class StandIn : IDisposable
    {
        public const string DiscoveryAddress = "127.0.0.1";
        public const int DiscoveryPort = 22368, RawPort = 9100, HttpPort = 80;
        static readonly byte[] Probe = { 0x1B, 0x02, 0x44, 0x03 };

        readonly List<Printer> printers = new List<Printer>();
        readonly Dictionary<Printer, UdpClient> senders = new Dictionary<Printer, UdpClient>();
        readonly List<TcpListener> listeners = new List<TcpListener>();
        readonly List<TcpClient> clients = new List<TcpClient>();
        readonly List<Thread> threads = new List<Thread>();
        readonly TextWriter output;
        UdpClient discovery;
        volatile bool stopped;

        /// <summary>
        /// Starts the printers PRN-1, PRN-2, ... on the given addresses, in that order. output gets
        /// one line per command received (default the console; TextWriter.Null for none).
        /// </summary>
        public StandIn(IEnumerable<string> addresses, TextWriter output = null)
        {
            this.output = TextWriter.Synchronized(output ?? Console.Out);
            try
            {
                discovery = new UdpClient(new IPEndPoint(IPAddress.Parse(DiscoveryAddress), DiscoveryPort));
                foreach (string address in addresses)
                {
                    IPAddress ip = IPAddress.Parse(address);
                    if (ip.AddressFamily != AddressFamily.InterNetwork || !IPAddress.IsLoopback(ip))
                        throw new ArgumentException(address + " is not in 127.0.0.0/8");
                    Printer p = new Printer(ip.ToString(), printers.Count + 1, this.output);
                    printers.Add(p);
                    Listen(ip, RawPort, c => ServeRaw(p, c), true);
                    Listen(ip, HttpPort, c => ServeHttp(p, c), false);
                    senders[p] = p.Address == DiscoveryAddress ? discovery : new UdpClient(new IPEndPoint(ip, DiscoveryPort));
                }
                Spawn(DiscoveryLoop, true);
            }
            catch
            {
                Stop();
                throw;
            }
        }

        public static StandIn Start(params string[] addresses) => new StandIn(addresses);

        public IList<Printer> Printers => printers.AsReadOnly();

        /// <summary>The printer on the given address.</summary>
        public Printer this[string address] => printers.First(p => p.Address == address);

        public void Dispose() => Stop();

        public void Stop()
        {
            if (stopped)
                return;
            stopped = true;
            listeners.ForEach(l => l.Stop());
            if (discovery != null)
                discovery.Close();
            foreach (UdpClient u in senders.Values)
                u.Close();
            lock (clients)
            {
                clients.ForEach(c => c.Close());
                clients.Clear();
            }
            threads.ForEach(t => t.Join(2000));
        }

        void Listen(IPAddress ip, int port, Action<TcpClient> serve, bool required)
        {
            TcpListener l = new TcpListener(ip, port);
            l.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            try
            {
                l.Start();
            }
            catch (SocketException e)
            {
                if (required)
                    throw new InvalidOperationException("cannot listen on " + ip + ":" + port + ": " + e.Message, e);
                output.WriteLine(ip + " : no TCP " + port + " (" + e.Message + "), so no HTTP upload");
                return;
            }
            listeners.Add(l);
            Spawn(() => AcceptLoop(l, serve), true);
        }

        void AcceptLoop(TcpListener l, Action<TcpClient> serve)
        {
            while (!stopped)
            {
                TcpClient c;
                try
                {
                    c = l.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                lock (clients)
                {
                    if (stopped)
                    {
                        c.Close();
                        return;
                    }
                    clients.Add(c);
                }
                Spawn(() =>
                {
                    try
                    {
                        serve(c);
                    }
                    catch (Exception e)
                    {
                        if (!stopped)
                            output.WriteLine("connection ended: " + e.Message);
                    }
                    finally
                    {
                        c.Close();
                        lock (clients)
                            clients.Remove(c);
                    }
                }, false);
            }
        }

        /// <summary>TCP 9100: a byte stream of commands; replies go back on the same connection.</summary>
        static void ServeRaw(Printer p, TcpClient c)
        {
            NetworkStream s = c.GetStream();
            Printer.Session session = new Printer.Session();
            byte[] data = new byte[8192];
            int count = 0, n;
            do
            {
                if (count == data.Length)
                    Array.Resize(ref data, data.Length * 2);
                n = Read(s, data, count, data.Length - count);
                count += n;
                int used = p.Parse(data, count, s, n == 0, session);
                Buffer.BlockCopy(data, used, data, 0, count - used);
                count -= used;
            }
            while (n > 0);
        }

        /// <summary>TCP 80: one HTTP POST with a multipart upload (PrintHttpDownloadFile); answers 200 OK.</summary>
        static void ServeHttp(Printer p, TcpClient c)
        {
            NetworkStream s = c.GetStream();
            MemoryStream m = new MemoryStream();
            byte[] buf = new byte[8192];
            int headerEnd = -1, length = -1, n;
            string header = "";
            while ((headerEnd < 0 || length < 0 || m.Length - headerEnd - 4 < length) && (n = Read(s, buf, 0, buf.Length)) > 0)
            {
                m.Write(buf, 0, n);
                if (headerEnd >= 0)
                    continue;
                header = Printer.Latin1.GetString(m.GetBuffer(), 0, (int)m.Length);
                headerEnd = header.IndexOf("\r\n\r\n");
                Match cl = Regex.Match(header, @"Content-Length:\s*(\d+)", RegexOptions.IgnoreCase);
                length = headerEnd >= 0 && cl.Success && cl.Index < headerEnd ? int.Parse(cl.Groups[1].Value) : -1;
                header = headerEnd >= 0 ? header.Substring(0, headerEnd) : header;
            }
            byte[] all = m.ToArray(), body = all.Skip(headerEnd + 4).Take(length < 0 ? int.MaxValue : length).ToArray();
            string device, name;
            byte[] file;
            if (headerEnd < 0 || !Multipart(header, body, out device, out name, out file))
            {
                p.Record("HTTP request not understood, " + all.Length + " bytes");
                return;
            }
            p.Store(device, name, file);
            byte[] ok = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 0\r\nConnection: close\r\n\r\n");
            try
            {
                s.Write(ok, 0, ok.Length);
            }
            catch (IOException)
            {
                // PrintHttpDownloadFile closes without reading the answer.
            }
        }

        /// <summary>
        /// The body: a part naming the device (FLASH or CARD), a part with filename="..." whose bytes
        /// follow a blank line, then 30 spaces and the closing boundary line, both cut off.
        /// </summary>
        static bool Multipart(string header, byte[] body, out string device, out string name, out byte[] file)
        {
            string text = Printer.Latin1.GetString(body);
            int f = text.IndexOf("filename=\"", StringComparison.OrdinalIgnoreCase);
            int q = f < 0 ? -1 : text.IndexOf('"', f + 10), start = q < 0 ? -1 : text.IndexOf("\r\n\r\n", q);
            device = name = null;
            file = null;
            if (start < 0)
                return false;
            start += 4;
            name = Printer.Big5.GetString(Printer.Latin1.GetBytes(text.Substring(f + 10, q - f - 10)));
            string before = text.Substring(0, f);
            device = before.Contains("FLASH") ? "FLASH" : before.Contains("CARD") || header.Contains("CARD") ? "CARD" : "FLASH";
            Match b = Regex.Match(header, "boundary=\"?([^\"\r\n;]+)");
            int end = b.Success ? text.LastIndexOf("--" + b.Groups[1].Value.Trim()) : text.LastIndexOf("\r\n--");
            end = end < start ? text.Length : end;
            if (end - 2 >= start && text.Substring(end - 2, 2) == "\r\n")
                end -= 2;
            for (int i = 0; i < 30 && end > start && body[end - 1] == ' '; i++)
                end--;
            file = body.Skip(start).Take(end - start).ToArray();
            return true;
        }

        static int Read(Stream s, byte[] buf, int offset, int count)
        {
            try
            {
                return Math.Max(0, s.Read(buf, offset, count));
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException)
            {
                return 0;
            }
        }

        /// <summary>
        /// UDP 127.0.0.1:22368: the probe ESC STX 'D' ETX gets one datagram per printer, sent from
        /// that printer's own address to the sender.
        /// </summary>
        void DiscoveryLoop()
        {
            while (!stopped)
            {
                IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                byte[] d;
                try
                {
                    d = discovery.Receive(ref from);
                }
                catch (Exception)
                {
                    continue;
                }
                if (!IPAddress.IsLoopback(from.Address))
                    continue;
                if (!d.SequenceEqual(Probe))
                    output.WriteLine(DiscoveryAddress + " < unknown datagram " + BitConverter.ToString(d) + " from " + from);
                else
                    foreach (Printer p in printers)
                    {
                        byte[] r = p.DiscoveryReply();
                        try
                        {
                            senders[p].Send(r, r.Length, from);
                        }
                        catch (Exception e)
                        {
                            output.WriteLine(p.Address + " : discovery reply failed: " + e.Message);
                        }
                    }
            }
        }

        void Spawn(ThreadStart work, bool keep)
        {
            Thread t = new Thread(work) { IsBackground = true };
            if (keep)
                threads.Add(t);
            t.Start();
        }
    }

    static class Program
    {
        /// <summary>mono PrinterStandIn.exe 127.0.0.2 127.0.0.3: one stand-in printer per address.</summary>
        static int Main(string[] args)
        {
            Console.WriteLine("PrinterStandIn stands in for " + args.Length + " LP-200 label printer(s): a device stand-in, not the real device.");
            Console.WriteLine("It plays the printers this machine lacks so that NewDiagTool can run here (TCP 9100 and 80 per address, discovery on UDP "
                + StandIn.DiscoveryAddress + ":" + StandIn.DiscoveryPort + ").");
            if (args.Length == 0)
            {
                Console.Error.WriteLine("usage: mono PrinterStandIn.exe 127.0.0.2 [127.0.0.3 ...]");
                return 2;
            }
            StandIn standIn;
            try
            {
                standIn = new StandIn(args);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("PrinterStandIn: " + e.Message);
                return 1;
            }
            foreach (Printer p in standIn.Printers)
                Console.WriteLine("  " + p.Address + "  " + p.Get("NETNAME") + "  MAC " + p.Get("MACADDR") + "  " + p.Get("VERSION"));
            Console.WriteLine("Ready; every command received is printed as '<address> < <command>'. Stop with Ctrl+C.");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
