// Stand-in for the PLC (an LS XGT on the plant's network), which cannot be had here: a console
// program that listens on loopback and answers the XGT dedicated protocol's continuous block
// reads and writes of the D/M/K/P word areas and single-bit writes. The areas start at zero;
// what a client writes is what a later read returns. An address outside an area gets an error
// status. Usage: mono PlcServer.exe [port]   (default 2004)
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace PlcServer
{
    public class Plc
    {
        /// <summary>Word areas and their sizes in words.</summary>
        public readonly ushort[] D = new ushort[32768], M = new ushort[4096], K = new ushort[4096], P = new ushort[4096];
        private TcpListener listener;

        public static void Main(string[] args)
        {
            Plc plc = new Plc();
            plc.Start(args.Length > 0 ? int.Parse(args[0]) : 2004);
            Console.WriteLine("PLC stand-in listening on 127.0.0.1:" + plc.Port);
            Thread.Sleep(Timeout.Infinite);
        }

        public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

        public void Start(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Stop();
            lock (this) clients.ForEach(c => c.Close());
        }

        private readonly System.Collections.Generic.List<TcpClient> clients = new System.Collections.Generic.List<TcpClient>();

        private void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    lock (this) clients.Add(client);
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        public ushort[] Area(char name)
        {
            switch (char.ToUpper(name))
            {
                case 'D': return D;
                case 'M': return M;
                case 'K': return K;
                case 'P': return P;
                default: return null;
            }
        }

        private void Serve(TcpClient client)
        {
            try
            {
                using (client)
                {
                    NetworkStream stream = client.GetStream();
                    while (true)
                    {
                        byte[] head = ReadExact(stream, 20);
                        if (Encoding.ASCII.GetString(head, 0, 8) != "LSIS-XGT") return;
                        byte[] body = ReadExact(stream, BitConverter.ToUInt16(head, 16));
                        byte[] answer;
                        lock (this) answer = Answer(body);
                        byte[] frame = new byte[20 + answer.Length];
                        Array.Copy(head, frame, 20);
                        frame[13] = 0x11;
                        BitConverter.GetBytes((ushort)answer.Length).CopyTo(frame, 16);
                        int sum = 0;
                        for (int i = 0; i < 19; i++) sum += frame[i];
                        frame[19] = (byte)sum;
                        answer.CopyTo(frame, 20);
                        stream.Write(frame, 0, frame.Length);
                    }
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
        }

        private static byte[] ReadExact(Stream s, int count)
        {
            byte[] buf = new byte[count];
            for (int read = 0; read < count; )
            {
                int n = s.Read(buf, read, count - read);
                if (n <= 0) throw new IOException("closed");
                read += n;
            }
            return buf;
        }

        /// <summary>Carries out one instruction (one block) and builds the response instruction.</summary>
        private byte[] Answer(byte[] body)
        {
            BinaryReader r = new BinaryReader(new MemoryStream(body));
            // The reserved word and the block count are read and dropped, so only the first block
            // is served whatever the count says, where an XGT carries out several blocks of one
            // instruction.
            ushort command = r.ReadUInt16(), type = r.ReadUInt16();
            r.ReadUInt16();
            r.ReadUInt16();
            string name = Encoding.ASCII.GetString(r.ReadBytes(r.ReadUInt16()));
            ushort size = r.ReadUInt16();
            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            w.Write((ushort)(command + 1));
            w.Write(type);
            w.Write((ushort)0);

            ushort[] area = name.Length > 3 && name[0] == '%' ? Area(name[1]) : null;
            int number;
            bool ok = area != null && int.TryParse(name.Substring(3), out number) && number >= 0;
            number = ok ? int.Parse(name.Substring(3)) : 0;
            bool bit = type == 0x00 && name[2] == 'X';
            int firstByte = bit ? number / 16 * 2 : number;
            int bytes = bit ? 2 : size;
            // Only word blocks and single bits pass. Any other data type gets the error status,
            // where an XGT also serves single byte, word and double-word variables.
            ok = ok && (bit || (type == 0x14 && name[2] == 'B')) && firstByte + bytes <= area.Length * 2 && (command == 0x54 || command == 0x58);
            if (!ok)
            {
                w.Write((ushort)0xFFFF);
                w.Write((ushort)0x0004);
                return ms.ToArray();
            }
            w.Write((ushort)0);
            w.Write((ushort)1);
            if (command == 0x54)
            {
                w.Write(size);
                for (int i = 0; i < size; i++) w.Write((byte)(area[(firstByte + i) / 2] >> ((firstByte + i) % 2 * 8)));
            }
            else if (bit)
            {
                int word = number / 16, mask = 1 << (number % 16);
                area[word] = (ushort)(r.ReadByte() != 0 ? area[word] | mask : area[word] & ~mask);
            }
            else
            {
                byte[] data = r.ReadBytes(size);
                for (int i = 0; i < data.Length; i++)
                {
                    int word = (firstByte + i) / 2, shift = (firstByte + i) % 2 * 8;
                    area[word] = (ushort)((area[word] & ~(0xFF << shift)) | (data[i] << shift));
                }
            }
            return ms.ToArray();
        }
    }
}
