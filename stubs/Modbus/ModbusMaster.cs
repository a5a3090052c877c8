// Stand-in for the Modbus master library the program was written against (no Modbus package is
// served here). Own code, written from the calls in src/API.cs: RTU (CRC-16) and ASCII (LRC)
// frames over a SerialPort, MBAP frames over a TcpClient.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using System.Text;

namespace Modbus.Device
{
    public abstract class ModbusTransport
    {
        /// <summary>
        /// Retries starts at 0 in this stub, so a request is sent only once unless the caller
        /// raises it; in NModbus the default is 3.
        /// </summary>
        public int Retries { get; set; }

        public abstract int ReadTimeout { get; set; }

        // Sends one request PDU (function code and data) to the slave and returns the reply PDU.
        internal abstract byte[] Exchange(byte slave, byte[] pdu);
    }

    public abstract class ModbusMaster
    {
        protected ModbusMaster(ModbusTransport transport)
        {
            Transport = transport;
        }

        public ModbusTransport Transport { get; private set; }

        public bool[] ReadCoils(byte slaveAddress, ushort startAddress, ushort numberOfPoints)
        {
            return ReadBits(slaveAddress, 1, startAddress, numberOfPoints);
        }

        public bool[] ReadInputs(byte slaveAddress, ushort startAddress, ushort numberOfPoints)
        {
            return ReadBits(slaveAddress, 2, startAddress, numberOfPoints);
        }

        public ushort[] ReadHoldingRegisters(byte slaveAddress, ushort startAddress, ushort numberOfPoints)
        {
            return ReadWords(slaveAddress, 3, startAddress, numberOfPoints);
        }

        public ushort[] ReadInputRegisters(byte slaveAddress, ushort startAddress, ushort numberOfPoints)
        {
            return ReadWords(slaveAddress, 4, startAddress, numberOfPoints);
        }

        public void WriteSingleCoil(byte slaveAddress, ushort coilAddress, bool value)
        {
            Request(slaveAddress, 5, coilAddress, new byte[] { (byte)(value ? 0xFF : 0x00), 0x00 });
        }

        public void WriteSingleRegister(byte slaveAddress, ushort registerAddress, ushort value)
        {
            Request(slaveAddress, 6, registerAddress, Word(value));
        }

        public void WriteMultipleCoils(byte slaveAddress, ushort startAddress, bool[] data)
        {
            List<byte> body = new List<byte>(Word((ushort)data.Length));
            body.Add((byte)((data.Length + 7) / 8));
            for (int i = 0; i < data.Length; i += 8)
            {
                byte b = 0;
                for (int k = 0; k < 8 && i + k < data.Length; k++)
                    if (data[i + k]) b |= (byte)(1 << k);
                body.Add(b);
            }
            Request(slaveAddress, 15, startAddress, body.ToArray());
        }

        public void WriteMultipleRegisters(byte slaveAddress, ushort startAddress, ushort[] data)
        {
            List<byte> body = new List<byte>(Word((ushort)data.Length));
            body.Add((byte)(data.Length * 2));
            foreach (ushort w in data) body.AddRange(Word(w));
            Request(slaveAddress, 16, startAddress, body.ToArray());
        }

        private bool[] ReadBits(byte slave, byte function, ushort start, ushort count)
        {
            byte[] reply = Request(slave, function, start, Word(count));
            bool[] result = new bool[count];
            for (int i = 0; i < count; i++)
                result[i] = (reply[2 + i / 8] & (1 << (i % 8))) != 0;
            return result;
        }

        private ushort[] ReadWords(byte slave, byte function, ushort start, ushort count)
        {
            byte[] reply = Request(slave, function, start, Word(count));
            if (reply[1] != count * 2 || reply.Length < 2 + count * 2)
                throw new IOException("Read resulted in " + (reply.Length - 2) + " bytes returned.");
            ushort[] result = new ushort[count];
            for (int i = 0; i < count; i++)
                result[i] = (ushort)((reply[2 + 2 * i] << 8) | reply[3 + 2 * i]);
            return result;
        }

        private byte[] Request(byte slave, byte function, ushort address, byte[] body)
        {
            List<byte> pdu = new List<byte>();
            pdu.Add(function);
            pdu.AddRange(Word(address));
            pdu.AddRange(body);
            for (int attempt = 0; ; attempt++)
            {
                // Any exception, a slave exception included, is retried here as long as attempts
                // remain; NModbus, unlike this stub, rethrows most slave exceptions without
                // retrying.
                try
                {
                    byte[] reply = Transport.Exchange(slave, pdu.ToArray());
                    if (reply[0] == (function | 0x80))
                        throw new SlaveException(function, reply[1]);
                    if (reply[0] != function)
                        throw new IOException("Reply to function " + function + " has function " + reply[0] + ".");
                    return reply;
                }
                catch (Exception) when (attempt < Transport.Retries)
                {
                }
            }
        }

        internal static byte[] Word(ushort value)
        {
            return new byte[] { (byte)(value >> 8), (byte)value };
        }
    }

    public class SlaveException : Exception
    {
        public SlaveException(byte function, byte code)
            : base("Function Code: " + function + "\r\nException Code: " + code + " - slave exception")
        {
            FunctionCode = function;
            SlaveExceptionCode = code;
        }

        public byte FunctionCode { get; private set; }

        public byte SlaveExceptionCode { get; private set; }
    }

    public class ModbusSerialMaster : ModbusMaster
    {
        private ModbusSerialMaster(ModbusTransport transport) : base(transport)
        {
        }

        public static ModbusSerialMaster CreateRtu(SerialPort serialPort)
        {
            return new ModbusSerialMaster(new RtuTransport(serialPort));
        }

        public static ModbusSerialMaster CreateAscii(SerialPort serialPort)
        {
            return new ModbusSerialMaster(new AsciiTransport(serialPort));
        }
    }

    public class ModbusIpMaster : ModbusMaster
    {
        private ModbusIpMaster(ModbusTransport transport) : base(transport)
        {
        }

        public static ModbusIpMaster CreateIp(TcpClient tcpClient)
        {
            return new ModbusIpMaster(new IpTransport(tcpClient));
        }
    }

    internal class IpTransport : ModbusTransport
    {
        private readonly TcpClient client;
        private ushort transactionId;

        internal IpTransport(TcpClient client)
        {
            this.client = client;
        }

        // GetStream throws on a client that is not connected, so a refused connect fails here.
        public override int ReadTimeout
        {
            get { return client.GetStream().ReadTimeout; }
            set { client.GetStream().ReadTimeout = value; }
        }

        internal override byte[] Exchange(byte slave, byte[] pdu)
        {
            NetworkStream stream = client.GetStream();
            transactionId++;
            List<byte> frame = new List<byte>(ModbusMaster.Word(transactionId));
            frame.AddRange(new byte[2]);
            frame.AddRange(ModbusMaster.Word((ushort)(pdu.Length + 1)));
            frame.Add(slave);
            frame.AddRange(pdu);
            stream.Write(frame.ToArray(), 0, frame.Count);
            byte[] header = ReadExactly(stream, 7);
            if (((header[0] << 8) | header[1]) != transactionId)
                throw new IOException("Reply has another transaction id.");
            int length = (header[4] << 8) | header[5];
            return ReadExactly(stream, length - 1);
        }

        private static byte[] ReadExactly(Stream stream, int count)
        {
            byte[] buffer = new byte[count];
            for (int read = 0; read < count; )
            {
                int n = stream.Read(buffer, read, count - read);
                if (n == 0) throw new IOException("Read resulted in 0 bytes returned.");
                read += n;
            }
            return buffer;
        }
    }

    internal abstract class SerialTransport : ModbusTransport
    {
        protected readonly SerialPort port;

        protected SerialTransport(SerialPort port)
        {
            this.port = port;
        }

        public override int ReadTimeout
        {
            get { return port.ReadTimeout; }
            set { port.ReadTimeout = value; }
        }

        // Bytes of the reply PDU that follow the function code, known from the bytes read so far.
        protected static int PduLength(byte[] head)
        {
            if ((head[0] & 0x80) != 0) return 2;
            if (head[0] <= 4) return 2 + head[1];
            return 5;
        }
    }

    internal class RtuTransport : SerialTransport
    {
        internal RtuTransport(SerialPort port) : base(port)
        {
        }

        internal override byte[] Exchange(byte slave, byte[] pdu)
        {
            List<byte> frame = new List<byte>();
            frame.Add(slave);
            frame.AddRange(pdu);
            ushort crc = Crc16(frame, frame.Count);
            frame.Add((byte)crc);
            frame.Add((byte)(crc >> 8));
            port.DiscardInBuffer();
            port.Write(frame.ToArray(), 0, frame.Count);

            List<byte> reply = new List<byte>();
            reply.Add((byte)port.ReadByte());
            reply.Add((byte)port.ReadByte());
            reply.Add((byte)port.ReadByte());
            int total = 1 + PduLength(new byte[] { reply[1], reply[2] }) + 2;
            while (reply.Count < total) reply.Add((byte)port.ReadByte());
            crc = Crc16(reply, total - 2);
            if (reply[total - 2] != (byte)crc || reply[total - 1] != (byte)(crc >> 8))
                throw new IOException("CRC incorrect.");
            return reply.GetRange(1, total - 3).ToArray();
        }

        internal static ushort Crc16(IList<byte> data, int count)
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
    }

    internal class AsciiTransport : SerialTransport
    {
        internal AsciiTransport(SerialPort port) : base(port)
        {
        }

        internal override byte[] Exchange(byte slave, byte[] pdu)
        {
            List<byte> frame = new List<byte>();
            frame.Add(slave);
            frame.AddRange(pdu);
            frame.Add(Lrc(frame, frame.Count));
            StringBuilder text = new StringBuilder(":");
            foreach (byte b in frame) text.Append(b.ToString("X2"));
            text.Append("\r\n");
            port.DiscardInBuffer();
            byte[] bytes = Encoding.ASCII.GetBytes(text.ToString());
            port.Write(bytes, 0, bytes.Length);

            StringBuilder line = new StringBuilder();
            while (true)
            {
                char c = (char)port.ReadByte();
                if (c == ':') line.Clear();
                else if (c == '\n') break;
                else if (c != '\r') line.Append(c);
            }
            string hex = line.ToString();
            byte[] reply = new byte[hex.Length / 2];
            for (int i = 0; i < reply.Length; i++)
                reply[i] = Convert.ToByte(hex.Substring(2 * i, 2), 16);
            if (reply.Length < 3 || Lrc(reply, reply.Length - 1) != reply[reply.Length - 1])
                throw new IOException("LRC incorrect.");
            byte[] result = new byte[reply.Length - 2];
            Array.Copy(reply, 1, result, 0, result.Length);
            return result;
        }

        internal static byte Lrc(IList<byte> data, int count)
        {
            byte sum = 0;
            for (int i = 0; i < count; i++) sum += data[i];
            return (byte)(-sum);
        }
    }
}
