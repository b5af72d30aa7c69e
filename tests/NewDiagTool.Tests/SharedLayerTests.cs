/*
 * Checks the shared layer on its own: registry values written and read back, and the USB ring
 * buffer read across its wrap. It also covers TCP send, read and close against a loopback listener
 * acting as the printer, and the parsing of a framed reply into a keyed list.
 */
using System;
using System.Collections;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using NewDiagTool;
using Xunit;

public class SharedLayerTests
{
    [Fact]
    public void RegistryValueIsWrittenAndReadBack()
    {
        Registry registry = new Registry();
        registry.set_registry(Registry._reg_command, "SELFTEST|DIRECTION 1");
        Assert.True(registry.find_registry(Registry._reg_command));
        Assert.Equal("SELFTEST|DIRECTION 1", registry.get_registry(Registry._reg_command));
        registry.set_registry(Registry._reg_max, 3);
        Assert.Equal("3", registry.get_registry(Registry._reg_max));
        // A value never written reads as an empty string, not null.
        Assert.Equal(string.Empty, registry.get_registry("No_Such_Value"));
    }

    [Fact]
    public void UsbReadDataGivesTheBytesInOrderAcrossTheRingsEnd()
    {
        // Eight bytes from the printer wait in the ring, the first four at its end: the read takes
        // them from there and asks nothing of the port.
        USBComm usb = new USBComm();
        BindingFlags own = BindingFlags.NonPublic | BindingFlags.Instance;
        // The ring and its pointers are private, so reflection sets them up: UsbOutPtr four slots
        // before the end, UsbInPtr at 4, and UsbLength counting the 8 bytes between them.
        byte[] ring = (byte[])typeof(USBComm).GetField("UsbBuffer", own).GetValue(usb);
        // Bytes 1 to 4 fill the last four slots and bytes 5 to 8 wrap to slots 0 to 3.
        for (int i = 0; i < 8; i++)
            ring[(USBComm.USB_BUFFER_SIZE - 4 + i) % USBComm.USB_BUFFER_SIZE] = (byte)(i + 1);
        typeof(USBComm).GetField("UsbOutPtr", own).SetValue(usb, USBComm.USB_BUFFER_SIZE - 4);
        typeof(USBComm).GetField("UsbInPtr", own).SetValue(usb, 4);
        typeof(USBComm).GetField("UsbLength", own).SetValue(usb, 8);
        byte[] data = new byte[16];
        Assert.Equal(8, usb.UsbReadData(IntPtr.Zero, ref data, 8));
        // The array is filled in place: it keeps its 16 bytes and only the first 8 are compared.
        Assert.Equal(16, data.Length);
        Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 }, data.Take(8).ToArray());
    }

    [Fact]
    public void NetCommSendsAndReadsOverTcp()
    {
        // Port 0 lets the system pick a free port, which is read back from LocalEndpoint.
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        // Stands in for the printer: it reads exactly five bytes, looping since one Read may
        // return fewer. It answers with the first three inside {3|...}, seven bytes in all.
        Thread printer = new Thread(() =>
        {
            using (TcpClient c = listener.AcceptTcpClient())
            {
                NetworkStream s = c.GetStream();
                byte[] got = new byte[5];
                int n = 0;
                while (n < 5)
                    n += s.Read(got, n, 5 - n);
                byte[] answer = Encoding.ASCII.GetBytes("{3|" + Encoding.ASCII.GetString(got, 0, 3) + "}");
                s.Write(answer, 0, answer.Length);
            }
        });
        printer.Start();

        NetComm net = new NetComm();
        Parser._NetS set = new Parser._NetS { IP = "127.0.0.1", Port = port };
        NetworkStream stream = net.OpenNetPort(set);
        Assert.NotNull(stream);
        Assert.True(net.NetSendData(stream, Encoding.ASCII.GetBytes("ABCDE"), 5));
        byte[] data = new byte[16];
        Assert.Equal(7, net.NetReadData(stream, ref data, 7));
        Assert.Equal("{3|ABC}", Encoding.ASCII.GetString(data, 0, 7));
        // Join makes sure the printer thread has closed its end before the read that expects 0.
        printer.Join();
        // The printer closed the connection: nothing more comes.
        Assert.Equal(0, net.NetReadData(stream, ref data, 1));
        net.CloseNetPort(stream);
        listener.Stop();
    }

    [Fact]
    public void NetCommGivesNullOnAClosedPort()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        // Stopping the listener leaves a port nobody answers on, so OpenNetPort gives null instead
        // of a stream.
        listener.Stop();
        Assert.Null(new NetComm().OpenNetPort(new Parser._NetS { IP = "127.0.0.1", Port = port }));
    }

    [Fact]
    public void DecodeImmCmdReadsAReplyFrameAndSkipsMalformedParts()
    {
        // The character after the opening bytes is not part of the first key, so DNAME is read as
        // NAME. Each {n|text} counts its text: {5|PRN-1} matches, while {9|short} has five
        // characters and gives an empty value. A list joins its values, each followed by a
        // carriage return.
        SortedList d = Parser.decode_imm_cmd("\x1b\x02" + "DNAME:{5|PRN-1};LIST:{1|A},{2|BC};BAD:{9|short};NOCOLON;NAME:{1|X}\x03");
        Assert.Equal("PRN-1", d["NAME"]);
        Assert.Equal("A\rBC\r", d["LIST"]);
        Assert.Equal(string.Empty, d["BAD"]);
        // NOCOLON adds nothing, and the second NAME neither adds an entry nor replaces PRN-1,
        // leaving NAME, LIST and BAD.
        Assert.Equal(3, d.Count);

        // Without the opening and closing frame bytes nothing is decoded, and empty input gives an
        // empty list too.
        Assert.Empty(Parser.decode_imm_cmd("NAME:{5|PRN-1}"));
        Assert.Empty(Parser.decode_imm_cmd(string.Empty));
    }
}
