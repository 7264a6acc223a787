// A stand-in for a measuring device (GF40, ZEN16 or P2P meter), not a device. It holds the
// registers of one device in memory, filled from a plain data file, and answers Modbus requests
// the way the program expects that device to, so the program's code paths run without hardware.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace DeviceStandIn
{
    /// <summary>
    /// The register model shared by the TCP and serial fronts. Registers are one flat array, except
    /// where the program reads overlapping blocks: text objects keyed by their start address, the
    /// data-log windows 16548 / 16550 / 16552, and the ZEN16 input-module windows 3072-3391 and
    /// 2000-2007 (the module's scale and offset floats), which register 8223 switches between modules.
    /// </summary>
    public class Device
    {
        public const int ModuleWindowStart = 3072;
        public const int ModuleWindowEnd = 3391;
        public const int ScaleWindowStart = 2000;
        public const int ScaleWindowEnd = 2007;
        public const int ModuleSelect = 8223;
        public const int Command = 16558;
        public const int BaseMacro = 16567;
        public const int CustomMacro = 16582;

        internal readonly object sync = new object();
        readonly ushort[] registers = new ushort[65536];
        readonly Dictionary<int, string> texts = new Dictionary<int, string>();
        readonly Dictionary<int, ushort[]> modules = new Dictionary<int, ushort[]>();
        bool hasModules;
        int serialRegister = -1;
        internal readonly DataLog log;
        TcpFront tcp;
        SerialFront serial;

        /// <summary>
        /// Set when "RESET" is written to 16558 while 8214 = 10 and 8206 = 2: the serial line
        /// then opens the XPort setup console when "xxx" arrives.
        /// </summary>
        internal bool xportResetPending;

        public Device()
        {
            log = new DataLog(this);
        }

        /// <summary>
        /// The kind named when loading ("gf40", "zen16", "p2p"), or the data file's name.
        /// </summary>
        public string Kind { get; private set; }

        /// <summary>
        /// Loads devices/&lt;kind&gt;.txt from beside this assembly.
        /// </summary>
        public void Load(string kind)
        {
            string dir = Path.GetDirectoryName(typeof(Device).Assembly.Location);
            LoadFile(Path.Combine(Path.Combine(dir, "devices"), kind.ToLowerInvariant() + ".txt"));
        }

        /// <summary>
        /// Loads a data file (format described in devices/gf40.txt) and starts the data log.
        /// </summary>
        public void LoadFile(string path)
        {
            lock (sync)
            {
                Kind = Path.GetFileNameWithoutExtension(path);
                int lineNumber = 0;
                foreach (string rawLine in File.ReadAllLines(path))
                {
                    lineNumber++;
                    try
                    {
                        List<string> tokens = Tokenize(rawLine);
                        if (tokens.Count > 0)
                            LoadLine(tokens);
                    }
                    catch (Exception ex)
                    {
                        throw new FormatException(path + ":" + lineNumber + ": " + ex.Message, ex);
                    }
                }
                log.Start();
            }
        }

        /// <summary>
        /// The device serial number, kept as U32 low word first at the data file's "serial" address.
        /// </summary>
        public uint SerialNumber
        {
            get
            {
                lock (sync)
                    return serialRegister < 0 ? 0 : (uint)(registers[serialRegister] | (registers[serialRegister + 1] << 16));
            }
            set
            {
                lock (sync)
                {
                    if (serialRegister < 0)
                        throw new InvalidOperationException("The data file names no serial register.");
                    registers[serialRegister] = (ushort)value;
                    registers[serialRegister + 1] = (ushort)(value >> 16);
                }
            }
        }

        /// <summary>
        /// Starts the Modbus TCP server on 127.0.0.1; port 0 takes any free port. Returns the port.
        /// </summary>
        public int StartTcp(int port)
        {
            tcp = new TcpFront(this);
            return tcp.Start(port);
        }

        /// <summary>
        /// Opens the stand-in's end of a serial line (e.g. a socat pty) and answers Modbus RTU and
        /// the XPort setup console on it. Under Mono a pty needs the ptyshim LD_PRELOAD.
        /// </summary>
        public void AttachSerial(string path)
        {
            serial = new SerialFront(this);
            serial.Start(path);
        }

        public void Stop()
        {
            if (tcp != null)
                tcp.Stop();
            if (serial != null)
                serial.Stop();
            log.Stop();
        }

        /// <summary>
        /// Reads one register as the program would see it (module window by 8223, log pointers).
        /// </summary>
        public ushort GetRegister(int address)
        {
            lock (sync)
                return Get(address);
        }

        public void SetRegister(int address, ushort value)
        {
            lock (sync)
                Set(address, value);
        }

        public ushort GetModuleRegister(int module, int address)
        {
            lock (sync)
                return Module(module)[ModuleIndex(address)];
        }

        public void SetModuleRegister(int module, int address, ushort value)
        {
            lock (sync)
                Module(module)[ModuleIndex(address)] = value;
        }

        /// <summary>
        /// The text object at a start address, or null if none.
        /// </summary>
        public string GetText(int address)
        {
            lock (sync)
            {
                string text;
                return texts.TryGetValue(address, out text) ? text : null;
            }
        }

        public void SetText(int address, string text)
        {
            lock (sync)
            {
                texts[address] = text;
                byte[] bytes = TextBytes(text, (text.Length + 2) / 2);
                for (int i = 0; i < bytes.Length / 2; i++)
                    registers[(address + i) & 0xFFFF] = (ushort)((bytes[2 * i] << 8) | bytes[2 * i + 1]);
            }
        }

        /// <summary>
        /// Adds one data-log record now (the log also adds one every logging interval).
        /// </summary>
        public void AddLogSample()
        {
            lock (sync)
                log.AddSample(DateTime.Now);
        }

        /// <summary>
        /// Number of records in the data log (= write pointer).
        /// </summary>
        public int LogCount
        {
            get
            {
                lock (sync)
                    return log.Count;
            }
        }

        /// <summary>
        /// Answers one Modbus request PDU (function code first, no unit id) with the reply PDU.
        /// </summary>
        internal byte[] Process(byte[] pdu)
        {
            lock (sync)
            {
                byte function = pdu[0];
                int address = (pdu[1] << 8) | pdu[2];
                int count = (pdu[3] << 8) | pdu[4];
                if (function == 3)
                {
                    if (count < 1 || count > 125)
                        return new byte[] { 0x83, 3 };
                    byte[] data = Read(address, count);
                    byte[] reply = new byte[2 + data.Length];
                    reply[0] = 3;
                    reply[1] = (byte)data.Length;
                    Buffer.BlockCopy(data, 0, reply, 2, data.Length);
                    return reply;
                }
                if (function == 6)
                {
                    Write(address, new byte[] { pdu[3], pdu[4] }, false);
                    return (byte[])pdu.Clone();
                }
                if (function == 16)
                {
                    if (count < 1 || count > 123 || pdu[5] != 2 * count || pdu.Length < 6 + 2 * count)
                        return new byte[] { 0x90, 3 };
                    byte[] data = new byte[2 * count];
                    Buffer.BlockCopy(pdu, 6, data, 0, data.Length);
                    Write(address, data, true);
                    return new byte[] { 16, pdu[1], pdu[2], pdu[3], pdu[4] };
                }
                return new byte[] { (byte)(function | 0x80), 1 };
            }
        }

        byte[] Read(int start, int count)
        {
            if (start == DataLog.Backward)
                return log.ReadBackward(count);
            if (start == DataLog.Info)
                return log.ReadInfo(count);
            if (start == DataLog.Forward)
                return log.ReadForward(count);

            string text;
            if (texts.TryGetValue(start, out text))
                return TextBytes(text, count);

            byte[] data = new byte[2 * count];
            for (int i = 0; i < count; i++)
            {
                ushort value = Get((start + i) & 0xFFFF);
                data[2 * i] = (byte)(value >> 8);
                data[2 * i + 1] = (byte)value;
            }
            return data;
        }

        /// <summary>
        /// data holds the registers high byte first. An FC16 write of text (printable characters,
        /// then NULs) becomes the text object at its start address; any other write there removes it.
        /// </summary>
        void Write(int start, byte[] data, bool multiple)
        {
            string text = multiple ? AsText(data) : null;
            if (text != null)
            {
                texts[start] = text;
            }
            else if (texts.ContainsKey(start))
            {
                if (multiple && Array.TrueForAll(data, x => x == 0))
                    texts[start] = "";
                else
                    texts.Remove(start);
            }

            for (int i = 0; i < data.Length / 2; i++)
                Set((start + i) & 0xFFFF, (ushort)((data[2 * i] << 8) | data[2 * i + 1]));

            if (start <= DataLog.WritePointer + 1 && start + data.Length / 2 > DataLog.WritePointer && log.WritePointerValue == 0)
                log.Clear();
            if (start == Command && text != null)
                RunCommand(text);
        }

        ushort Get(int address)
        {
            if (address == DataLog.TimeOfDay)
                return unchecked((ushort)(int)DateTime.Now.TimeOfDay.TotalSeconds);
            if (hasModules && ModuleIndex(address) >= 0)
                return Module(registers[ModuleSelect])[ModuleIndex(address)];
            return registers[address];
        }

        void Set(int address, ushort value)
        {
            if (hasModules && ModuleIndex(address) >= 0)
                Module(registers[ModuleSelect])[ModuleIndex(address)] = value;
            else
                registers[address] = value;
        }

        ushort[] Module(int module)
        {
            ushort[] window;
            if (!modules.TryGetValue(module, out window))
            {
                window = new ushort[ModuleWindowEnd - ModuleWindowStart + 1 + ScaleWindowEnd - ScaleWindowStart + 1];
                modules[module] = window;
            }
            return window;
        }

        /// <summary>
        /// Index of a module-window address in a module's registers (the scale window follows the
        /// main window), or -1 outside both windows.
        /// </summary>
        static int ModuleIndex(int address)
        {
            if (address >= ModuleWindowStart && address <= ModuleWindowEnd)
                return address - ModuleWindowStart;
            if (address >= ScaleWindowStart && address <= ScaleWindowEnd)
                return ModuleWindowEnd - ModuleWindowStart + 1 + address - ScaleWindowStart;
            return -1;
        }

        void RunCommand(string command)
        {
            if (command == "RESET")
            {
                if (registers[8214] == 10 && registers[8206] == 2)
                    xportResetPending = true;
            }
            else if (command == "ERASE OEM")
            {
                SetText(CustomMacro, "");
            }
            else if (command == "ERASE MACRO")
            {
                SetText(BaseMacro, "");
                SetText(CustomMacro, "");
            }
        }

        /// <summary>
        /// The text in data, or null if data is not text: at least one printable ASCII character,
        /// then only NULs, at least one.
        /// </summary>
        static string AsText(byte[] data)
        {
            int end = Array.IndexOf(data, (byte)0);
            if (end < 1)
                return null;
            for (int i = 0; i < data.Length; i++)
            {
                if (i < end ? data[i] < 0x20 || data[i] > 0x7E : data[i] != 0)
                    return null;
            }
            return Encoding.ASCII.GetString(data, 0, end);
        }

        static byte[] TextBytes(string text, int count)
        {
            byte[] data = new byte[2 * count];
            byte[] chars = Encoding.ASCII.GetBytes(text);
            Buffer.BlockCopy(chars, 0, data, 0, Math.Min(chars.Length, data.Length));
            return data;
        }

        // ---- data file ----

        void LoadLine(List<string> tokens)
        {
            if (tokens[0] == "serial")
            {
                serialRegister = ParseInt(tokens[1]);
                return;
            }
            if (tokens[0] == "im")
            {
                hasModules = true;
                int module = ParseInt(tokens[1]);
                int address = ParseInt(tokens[2]);
                ushort[] values = ParseValues(tokens, 3);
                for (int i = 0; i < values.Length; i++)
                {
                    if (ModuleIndex(address + i) < 0)
                        throw new FormatException("im address " + (address + i) + " is outside " + ModuleWindowStart + "-" + ModuleWindowEnd + " and " + ScaleWindowStart + "-" + ScaleWindowEnd + ".");
                    Module(module)[ModuleIndex(address + i)] = values[i];
                }
                return;
            }

            int start = ParseInt(tokens[0]);
            if (tokens.Count == 2 && tokens[1].StartsWith("\""))
            {
                SetText(start, tokens[1].Substring(1));
                return;
            }
            ushort[] words = ParseValues(tokens, 1);
            for (int i = 0; i < words.Length; i++)
                registers[start + i] = words[i];
        }

        /// <summary>
        /// Values: integers (decimal, 0x hex, negative = two's complement) take one register;
        /// u32:N and f32:X take two, low word first.
        /// </summary>
        static ushort[] ParseValues(List<string> tokens, int first)
        {
            List<ushort> words = new List<ushort>();
            for (int i = first; i < tokens.Count; i++)
            {
                string token = tokens[i];
                uint value;
                if (token.StartsWith("u32:"))
                {
                    value = (uint)ParseLong(token.Substring(4));
                }
                else if (token.StartsWith("f32:"))
                {
                    float f = float.Parse(token.Substring(4), CultureInfo.InvariantCulture);
                    value = BitConverter.ToUInt32(BitConverter.GetBytes(f), 0);
                }
                else
                {
                    words.Add(unchecked((ushort)ParseLong(token)));
                    continue;
                }
                words.Add((ushort)value);
                words.Add((ushort)(value >> 16));
            }
            if (words.Count == 0)
                throw new FormatException("no value given.");
            return words.ToArray();
        }

        static int ParseInt(string token)
        {
            return (int)ParseLong(token);
        }

        static long ParseLong(string token)
        {
            if (token.StartsWith("0x") || token.StartsWith("0X"))
                return Convert.ToInt64(token.Substring(2), 16);
            return long.Parse(token, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Splits a line on blanks; "quoted text" is one token (kept with its opening quote);
        /// # starts a comment outside quotes.
        /// </summary>
        static List<string> Tokenize(string line)
        {
            List<string> tokens = new List<string>();
            int i = 0;
            while (i < line.Length)
            {
                char c = line[i];
                if (c == '#')
                    break;
                if (char.IsWhiteSpace(c))
                {
                    i++;
                }
                else if (c == '"')
                {
                    int end = line.IndexOf('"', i + 1);
                    if (end < 0)
                        throw new FormatException("unclosed quote in: " + line);
                    tokens.Add(line.Substring(i, end - i));
                    i = end + 1;
                }
                else
                {
                    int start = i;
                    while (i < line.Length && !char.IsWhiteSpace(line[i]) && line[i] != '#')
                        i++;
                    tokens.Add(line.Substring(start, i - start));
                }
            }
            return tokens;
        }
    }
}
