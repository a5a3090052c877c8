// Stand-in for the power meter (a device): a plain Modbus slave that plays the meter so that the
// program's own code runs against it. Modbus TCP on 127.0.0.1 (port 502 unless --port says
// otherwise), and RTU or ASCII on a serial line with --serial PATH (the meter's end of a
// pseudo-terminal pair that socat makes; each request is answered in its own framing, to the
// station at register 27). A bank of 65536 holding registers, loaded from a data file (meter.txt) and the
// command line's ADDRESS=VALUES overrides: functions 1, 2, 3, 4 read it, 5, 6, 15, 16 store into
// it. Function 0xFE serves the harmonic tables (0x0700..) and the data-log records (0x0800..).
//
//   mono Meter.exe [--port N] [--serial PATH] meter.txt [0x0006=10 ...]
//
// Data file lines ('#' starts a comment):
//   ADDRESS = VALUES                   holding registers from ADDRESS on
//   fe ADDRESS = VALUES                the reply data of function 0xFE at ADDRESS
//   log yyyy-MM-dd HH:mm:ss = VALUES   one data-log record, a value pair per channel
// VALUES are comma separated: 123 or 0x1234 is one word; 230.5f is a float and 123456u an
// unsigned 32-bit number, each as two words, low word first, as the meter stores them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Meter
{
    public class MeterStandIn
    {
        public readonly ushort[] Bank = new ushort[65536];
        public readonly Dictionary<int, ushort[]> FeTables = new Dictionary<int, ushort[]>();
        public readonly List<KeyValuePair<DateTime, ushort[]>> LogRecords = new List<KeyValuePair<DateTime, ushort[]>>();
        private TcpListener listener;

        public static int Main(string[] args)
        {
            int port = 502;
            MeterStandIn meter = new MeterStandIn();
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--port") port = int.Parse(args[++i]);
                else if (args[i] == "--serial") meter.ServeSerial(args[++i]);
                else if (args[i].Contains("=")) meter.Load(args[i]);
                else meter.Load(File.ReadAllLines(args[i]));
            }
            meter.Serve(port);
            Console.WriteLine("Meter stand-in: Modbus TCP on 127.0.0.1:" + port);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        public void Load(params string[] lines)
        {
            foreach (string raw in lines)
            {
                string line = raw.Split('#')[0].Trim();
                if (line.Length == 0) continue;
                int eq = line.IndexOf('=');
                string key = line.Substring(0, eq).Trim();
                ushort[] words = ParseValues(line.Substring(eq + 1));
                if (key.StartsWith("fe ")) FeTables[ParseNumber(key.Substring(3))] = words;
                else if (key.StartsWith("log "))
                    LogRecords.Add(new KeyValuePair<DateTime, ushort[]>(DateTime.ParseExact(key.Substring(4).Trim(), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture), words));
                else words.CopyTo(Bank, ParseNumber(key));
            }
        }

        private static int ParseNumber(string text)
        {
            text = text.Trim();
            if (text.StartsWith("0x", StringComparison.OrdinalIgnoreCase)) return Convert.ToInt32(text.Substring(2), 16);
            return int.Parse(text, CultureInfo.InvariantCulture);
        }

        private static ushort[] ParseValues(string text)
        {
            List<ushort> words = new List<ushort>();
            foreach (string part in text.Split(','))
            {
                string token = part.Trim();
                if (token.Length == 0) continue;
                uint pair;
                if (token.EndsWith("f")) pair = BitConverter.ToUInt32(BitConverter.GetBytes(float.Parse(token.TrimEnd('f'), CultureInfo.InvariantCulture)), 0);
                else if (token.EndsWith("u")) pair = uint.Parse(token.TrimEnd('u'), CultureInfo.InvariantCulture);
                else
                {
                    words.Add((ushort)ParseNumber(token));
                    continue;
                }
                words.Add((ushort)pair);
                words.Add((ushort)(pair >> 16));
            }
            return words.ToArray();
        }

        public void Serve(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Thread accept = new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        TcpClient client = listener.AcceptTcpClient();
                        Thread session = new Thread(() => ServeTcp(client));
                        session.IsBackground = true;
                        session.Start();
                    }
                }
                catch (SocketException) { }
                catch (ObjectDisposedException) { }
            });
            accept.IsBackground = true;
            accept.Start();
        }

        public void Stop()
        {
            listener.Stop();
        }

        private void ServeTcp(TcpClient client)
        {
            using (client)
            {
                NetworkStream stream = client.GetStream();
                try
                {
                    while (true)
                    {
                        byte[] header = ReadExactly(stream, 7);
                        if (header == null) return;
                        byte[] pdu = ReadExactly(stream, ((header[4] << 8) | header[5]) - 1);
                        if (pdu == null) return;
                        byte[] reply = Answer(pdu);
                        byte[] frame = new byte[7 + reply.Length];
                        Array.Copy(header, frame, 4);
                        frame[4] = (byte)((reply.Length + 1) >> 8);
                        frame[5] = (byte)(reply.Length + 1);
                        frame[6] = header[6];
                        reply.CopyTo(frame, 7);
                        stream.Write(frame, 0, frame.Length);
                    }
                }
                catch (IOException) { }
            }
        }

        public void ServeSerial(string path)
        {
            FileStream line = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
            // Mono's FileStream keeps at least 8 bytes of a read in its buffer and writes them out
            // again ahead of a reply on the same stream, so replies go out on a stream of their own.
            FileStream output = new FileStream(path, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
            Thread session = new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        int first = line.ReadByte();
                        if (first < 0) return;
                        byte[] reply = first == ':' ? AnswerAscii(line) : AnswerRtu(line, (byte)first);
                        if (reply == null) continue;
                        output.Write(reply, 0, reply.Length);
                        output.Flush();
                    }
                }
                catch (IOException) { }
                catch (ObjectDisposedException) { }
            });
            session.IsBackground = true;
            session.Start();
        }

        // A request in RTU framing: station, PDU, CRC-16 low byte first.
        private byte[] AnswerRtu(Stream line, byte station)
        {
            List<byte> frame = new List<byte> { station, (byte)line.ReadByte() };
            int more = frame[1] == 15 || frame[1] == 16 ? 5 : 6;
            for (int i = 0; i < more; i++) frame.Add((byte)line.ReadByte());
            if (more == 5)
                for (int i = frame[6] + 2; i > 0; i--) frame.Add((byte)line.ReadByte());
            ushort crc = Crc16(frame, frame.Count - 2);
            if (frame[frame.Count - 2] != (byte)crc || frame[frame.Count - 1] != (byte)(crc >> 8) || station != Bank[27]) return null;
            List<byte> reply = new List<byte> { station };
            reply.AddRange(Answer(frame.GetRange(1, frame.Count - 3).ToArray(), true));
            crc = Crc16(reply, reply.Count);
            reply.Add((byte)crc);
            reply.Add((byte)(crc >> 8));
            return reply.ToArray();
        }

        // A request in ASCII framing: ':', station, PDU and LRC in hex, CR LF.
        private byte[] AnswerAscii(Stream line)
        {
            StringBuilder hex = new StringBuilder();
            for (int c = line.ReadByte(); c != '\n'; c = line.ReadByte())
                if (c != '\r') hex.Append((char)c);
            List<byte> frame = new List<byte>();
            for (int i = 0; i + 1 < hex.Length; i += 2) frame.Add(Convert.ToByte(hex.ToString(i, 2), 16));
            if (frame.Count < 3 || Lrc(frame, frame.Count - 1) != frame[frame.Count - 1] || frame[0] != Bank[27]) return null;
            List<byte> reply = new List<byte> { frame[0] };
            reply.AddRange(Answer(frame.GetRange(1, frame.Count - 2).ToArray(), true));
            reply.Add(Lrc(reply, reply.Count));
            StringBuilder text = new StringBuilder(":");
            foreach (byte b in reply) text.Append(b.ToString("X2"));
            return Encoding.ASCII.GetBytes(text.Append("\r\n").ToString());
        }

        private static ushort Crc16(IList<byte> data, int count)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < count; i++)
            {
                crc ^= data[i];
                for (int n = 0; n < 8; n++)
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
            }
            return crc;
        }

        private static byte Lrc(IList<byte> data, int count)
        {
            byte sum = 0;
            for (int i = 0; i < count; i++) sum += data[i];
            return (byte)(-sum);
        }

        private static byte[] ReadExactly(Stream stream, int count)
        {
            byte[] buffer = new byte[count];
            for (int read = 0; read < count; )
            {
                int n = stream.Read(buffer, read, count - read);
                if (n == 0) return null;
                read += n;
            }
            return buffer;
        }

        // Answers one request PDU (function code and data) with the reply PDU.
        public byte[] Answer(byte[] pdu, bool serial = false)
        {
            byte function = pdu[0];
            int address = (pdu[1] << 8) | pdu[2];
            int count = (pdu[3] << 8) | pdu[4];
            List<byte> reply = new List<byte>();
            reply.Add(function);
            lock (Bank)
            {
                if (function == 0xFE) return AnswerFE(address, serial);
                if (function > 6 && function != 15 && function != 16) return new byte[] { (byte)(function | 0x80), 1 };
                if (function <= 4 && address + count > Bank.Length) return new byte[] { (byte)(function | 0x80), 2 };
                if (function == 1 || function == 2)
                {
                    reply.Add((byte)((count + 7) / 8));
                    for (int i = 0; i < count; i += 8)
                    {
                        byte b = 0;
                        for (int k = 0; k < 8 && i + k < count; k++)
                            if (Bank[address + i + k] != 0) b |= (byte)(1 << k);
                        reply.Add(b);
                    }
                    return reply.ToArray();
                }
                if (function == 3 || function == 4)
                {
                    // Each group slot (a pair from 0x050C) shows the value of the register it
                    // names, from 0x0600.
                    for (int k = 0; k < 35; k++)
                    {
                        int source = Bank[0x050C + 2 * k];
                        if (source == 0) continue;
                        Bank[0x0600 + 2 * k] = Bank[source];
                        Bank[0x0601 + 2 * k] = Bank[source + 1];
                    }
                    reply.Add((byte)(count * 2));
                    for (int i = 0; i < count; i++) AddWord(reply, Bank[address + i]);
                    return reply.ToArray();
                }
                if (function == 5) Bank[address] = (ushort)(pdu[3] == 0xFF ? 1 : 0);
                else if (function == 6) Bank[address] = (ushort)count;
                else if (function == 15)
                    for (int i = 0; i < count; i++) Bank[address + i] = (ushort)((pdu[6 + i / 8] >> (i % 8)) & 1);
                else
                    for (int i = 0; i < count; i++) Bank[address + i] = (ushort)((pdu[6 + 2 * i] << 8) | pdu[7 + 2 * i]);
            }
            byte[] echo = new byte[5];
            Array.Copy(pdu, echo, 5);
            return echo;
        }

        // 0xFE: a harmonic table, or from 0x0800 three data-log records per address, each the date
        // and time bytes (year - 2000) and a value pair per channel named at 0x055B (a model 1 of
        // firmware x14 or older: one record of 15 value pairs); records past the end of the log
        // are all 0xFF, and on a serial line an address past it gets exception 2.
        private byte[] AnswerFE(int address, bool serial)
        {
            List<byte> data = new List<byte>();
            ushort[] table;
            if (FeTables.TryGetValue(address, out table))
                foreach (ushort w in table) AddWord(data, w);
            else if (serial && address >= 0x0800 && (address - 0x0800) * 3 >= LogRecords.Count)
                return new byte[] { 0x7E, 2 };
            else if (address >= 0x0800)
            {
                bool single = Bank[6] == 1 && Bank[9] % 100 <= 14;
                int records = single ? 1 : 3;
                int channels = single ? 15 : 0;
                while (!single && channels < (Bank[6] == 12 ? 4 : 17) && Bank[0x055B + channels] != 0) channels++;
                for (int r = (address - 0x0800) * records; r < (address - 0x0800) * records + records; r++)
                {
                    if (r >= LogRecords.Count)
                    {
                        for (int i = 0; i < 6 + 4 * channels; i++) data.Add(0xFF);
                        continue;
                    }
                    DateTime t = LogRecords[r].Key;
                    data.AddRange(new byte[] { (byte)(t.Year - 2000), (byte)t.Month, (byte)t.Day, (byte)t.Hour, (byte)t.Minute, (byte)t.Second });
                    ushort[] values = LogRecords[r].Value;
                    for (int i = 0; i < 2 * channels; i++) AddWord(data, i < values.Length ? values[i] : (ushort)0xFFFF);
                }
            }
            else return new byte[] { 0x7E, 2 }; // the exception reply clears the top bit of 0xFE
            data.Insert(0, (byte)data.Count);
            data.Insert(0, 0xFE);
            return data.ToArray();
        }

        private static void AddWord(List<byte> bytes, ushort word)
        {
            bytes.Add((byte)(word >> 8));
            bytes.Add((byte)word);
        }
    }
}
