// Stand-in for the lightning-protection component tester, not part of LORLANO: a plain device
// stand-in written from the frames that Form1.cs sends and reads. It holds MOA, GDT and MOH test
// records read from a text file (stubs/records.txt), answers on a serial port, and logs every
// frame it takes or rejects on its output.
// Usage: Tester.exe <serial port> <records file>
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;

namespace LORLANO.Stubs
{
    public static class Tester
    {
        static readonly string[] Kinds = { "MOA", "GDT", "MOH" };
        // Record IDs of each kind start at its base: Form1 shows GDT IDs less 1001 and MOH IDs less 2002.
        static readonly UInt16[] Base = { 0, 1001, 2002 };
        const UInt16 Capacity = 1001;
        static readonly Dictionary<string, Byte> Flags = new Dictionary<string, Byte>
        {
            { "single", 0x00 }, { "continuous", 0x02 },
            { "fail", 0x00 }, { "pass", 0x04 }, { "unknown", 0x0C },
            { "R15s", 0x02 }, { "DAR", 0x04 }, { "PI", 0x06 },
        };
        // Where the values of a line go in the record: offset, then 2 for a UInt16 or 4 for a Single.
        static readonly int[][] Layout =
        {
            new[] { 20, 2, 22, 2, 24, 2, 12, 4, 16, 4 },    // MOA: preset, low, high, U1mA, leakage
            new[] { 20, 2, 16, 2, 18, 2, 12, 4 },           // GDT: preset, low, high, spark-over
            new[] { 24, 4, 12, 4, 16, 4, 20, 4 },           // MOH: test voltage, R15s, DAR, PI
        };
        static readonly List<Byte[]>[] Logs = { new List<Byte[]>(), new List<Byte[]>(), new List<Byte[]>() };
        static DateTime? clock;

        static void Main(string[] args)
        {
            foreach (string line in File.ReadAllLines(args[1]))
            {
                string[] fields = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (fields.Length > 0 && !fields[0].StartsWith("#")) Load(fields);
            }
            SerialPort port = new SerialPort(args[0], 115200);
            port.Open();
            Console.WriteLine("tester on {0}: {1} MOA, {2} GDT, {3} MOH records", args[0], Logs[0].Count, Logs[1].Count, Logs[2].Count);
            while (true)
            {
                Byte[] frame = ReadFrame(port, Console.Out);
                if (frame != null) Answer(port, frame);
            }
        }

        /// <summary>
        /// One record a line: kind, mode, verdict (not for MOH), date, time, then the values that
        /// Layout places.
        /// </summary>
        static void Load(string[] fields)
        {
            int kind = Array.IndexOf(Kinds, fields[0]);
            int at = kind == 2 ? 2 : 3;
            Byte[] record = new Byte[36];
            BitConverter.GetBytes((UInt16)(Base[kind] + Logs[kind].Count)).CopyTo(record, 0);
            for (int i = 1; i < at; i++) record[2] |= Flags[fields[i]];
            DateTime time = DateTime.ParseExact(fields[at] + " " + fields[at + 1], "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            new[] { time.Year - 2000, time.Month, time.Day, time.Hour, time.Minute, time.Second }.Select(b => (Byte)b).ToArray().CopyTo(record, 4);
            for (int v = 0; v < Layout[kind].Length / 2; v++)
            {
                double value = double.Parse(fields[at + 2 + v], CultureInfo.InvariantCulture);
                int offset = Layout[kind][2 * v];
                byte[] bytes = Layout[kind][2 * v + 1] == 2 ? BitConverter.GetBytes((UInt16)value) : BitConverter.GetBytes((Single)value);
                bytes.CopyTo(record, offset);
            }
            Logs[kind].Add(record);
        }

        static void Answer(SerialPort port, Byte[] frame)
        {
            Byte command = frame[2];
            switch (command)
            {
                case 0x01:
                case 0xf1:
                    Send(port, command);
                    break;
                case 0x16:
                    for (int kind = 0; kind < 3; kind++)
                    {
                        UInt16 used = (UInt16)Logs[kind].Count;
                        UInt16[] counters = { Base[kind], (UInt16)(Base[kind] + used), used, (UInt16)(Capacity - used), Capacity };
                        Send(port, new Byte[] { 0x16, (Byte)(kind + 1) }.Concat(counters.SelectMany(BitConverter.GetBytes)).ToArray());
                    }
                    break;
                case 0x10:
                case 0x12:
                case 0x14:
                    foreach (Byte[] record in Logs[(command - 0x10) / 2])
                        Send(port, new[] { command }.Concat(record).ToArray());
                    break;
                case 0x11:
                case 0x13:
                case 0x15:
                    if (frame[3] == 0xde && frame[4] == 0x00)
                    {
                        Logs[(command - 0x11) / 2].Clear();
                        Console.WriteLine("{0} log cleared", Kinds[(command - 0x11) / 2]);
                    }
                    break;
                case 0xa2:
                    clock = new DateTime(2000 + frame[3], frame[4], frame[5], frame[6], frame[7], frame[8]);
                    Console.WriteLine("clock set to {0:yyyy-MM-dd HH:mm:ss}", clock);
                    break;
                case 0x17:
                    if (frame[3] == 0xd3 && frame[4] == 0x3d)
                    {
                        clock = null;
                        Console.WriteLine("factory defaults restored; the clock set before is dropped");
                    }
                    break;
            }
        }

        /// <summary>
        /// Reads one frame: 0xff, total length, command, payload, CRC8 check byte. A byte outside a
        /// frame is dropped. Returns null for a dropped byte or a frame whose check fails.
        /// </summary>
        public static Byte[] ReadFrame(SerialPort port, TextWriter log)
        {
            int start = port.ReadByte();
            if (start != 0xff)
            {
                log.WriteLine("dropped {0:x2}", start);
                return null;
            }
            int length = port.ReadByte();
            Byte[] frame = new Byte[Math.Max(length, 2)];
            frame[0] = 0xff;
            frame[1] = (Byte)length;
            for (int i = 2; i < frame.Length; i++) frame[i] = (Byte)port.ReadByte();
            bool good = length >= 4 && CRC_8.CRC8(frame, length) == 0;
            log.WriteLine("{0} {1}", good ? "took" : "rejected", BitConverter.ToString(frame));
            return good ? frame : null;
        }

        /// <summary>
        /// Builds a frame around command and payload: 0xff, total length, body, CRC8 check byte.
        /// </summary>
        public static Byte[] Frame(params Byte[] body)
        {
            Byte[] frame = new Byte[body.Length + 3];
            frame[0] = 0xff;
            frame[1] = (Byte)frame.Length;
            body.CopyTo(frame, 2);
            frame[frame.Length - 1] = CRC_8.CRC8(frame, frame.Length - 1);
            return frame;
        }

        static void Send(SerialPort port, params Byte[] body)
        {
            Byte[] frame = Frame(body);
            port.Write(frame, 0, frame.Length);
        }
    }
}
