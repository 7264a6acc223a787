// Part of the device stand-in (not a device): the data log the program's log reader polls
// (src/ComClasses/DataLogHelper.cs). Records are made from the stand-in's own clock, one every
// logging interval, with a slow sine per channel.
using System;
using System.Collections.Generic;
using System.Threading;

namespace DeviceStandIn
{
    /// <summary>
    /// Record slots 0..WP-1. Pointers live in the device's registers as U32 low word first:
    /// 484 RRP, 486 samplesMax, 488 WP, 490 RP; 482 is the logging interval in tenths of a second.
    /// A read at 16552 returns record[RP] and steps RP forward, a read at 16548 returns
    /// record[RRP] and steps RRP back; 16550 is the info block (16 F32 channels).
    /// </summary>
    class DataLog
    {
        public const int Backward = 16548;
        public const int Info = 16550;
        public const int Forward = 16552;
        public const int TimeOfDay = 150;
        public const int Interval = 482;
        public const int ReverseReadPointer = 484;
        public const int SamplesMax = 486;
        public const int WritePointer = 488;
        public const int ReadPointer = 490;

        const int Channels = 16;
        const int RecordBytes = 72;          // 7 header bytes + 16 F32 = 71, rounded up to registers
        const int PrefilledRecords = 30;

        readonly Device device;
        readonly List<byte[]> records = new List<byte[]>();
        readonly byte[] info;
        Timer timer;
        DateTime lastSample;

        public DataLog(Device device)
        {
            this.device = device;
            // Length, sample size, firmware 12345 ("1.23.45"), unused, time format, then per
            // channel: source register, type 0x70 (F32), display code 0, no alpha character.
            info = new byte[6 + 5 * Channels];
            info[0] = (byte)info.Length;
            info[1] = 7 + 4 * Channels;
            info[2] = 12345 >> 8;
            info[3] = 12345 & 0xFF;
            for (int ch = 0; ch < Channels; ch++)
            {
                int source = 644 + 2 * ch;
                info[6 + 5 * ch] = (byte)(source >> 8);
                info[7 + 5 * ch] = (byte)source;
                info[8 + 5 * ch] = 0x70;
            }
        }

        public int Count
        {
            get { return records.Count; }
        }

        public uint WritePointerValue
        {
            get { return U32(WritePointer); }
        }

        /// <summary>
        /// Fills the log with records up to now and starts sampling. Called with the device locked.
        /// </summary>
        public void Start()
        {
            Stop();
            records.Clear();
            DateTime now = DateTime.Now;
            long tenths = U32(Interval);
            if (tenths > 0)
            {
                for (int k = PrefilledRecords - 1; k >= 0; k--)
                    AddSample(now.AddSeconds(-k * tenths / 10.0));
            }
            lastSample = now;
            SetU32(WritePointer, (uint)records.Count);
            SetU32(ReadPointer, 0);
            SetU32(ReverseReadPointer, records.Count > 0 ? (uint)records.Count - 1 : 0);
            timer = new Timer(Tick, null, 100, 100);
        }

        public void Stop()
        {
            if (timer != null)
                timer.Dispose();
            timer = null;
        }

        /// <summary>
        /// Empties the log (the program writes 0 to the write pointer 488-489).
        /// </summary>
        public void Clear()
        {
            records.Clear();
            lastSample = DateTime.Now;
            SetU32(WritePointer, 0);
            SetU32(ReadPointer, 0);
            SetU32(ReverseReadPointer, 0);
        }

        /// <summary>
        /// Appends a record stamped with time. The log stops short of samplesMax, so it never wraps.
        /// </summary>
        public void AddSample(DateTime time)
        {
            uint max = U32(SamplesMax);
            if (max > 0 && records.Count >= max - 2)
                return;

            byte[] record = new byte[RecordBytes];
            record[0] = 0x1A;
            record[1] = (byte)time.Day;
            record[2] = (byte)time.Month;
            record[3] = (byte)(time.Year - 2000);
            int hundredths = (int)(time.TimeOfDay.Ticks / (TimeSpan.TicksPerMillisecond * 10));
            record[4] = (byte)(hundredths >> 16);
            record[5] = (byte)(hundredths >> 8);
            record[6] = (byte)hundredths;
            double seconds = time.TimeOfDay.TotalSeconds;
            for (int ch = 0; ch < Channels; ch++)
            {
                float value = (float)(10 * (ch + 1) + 5 * Math.Sin(2 * Math.PI * seconds / 600 + ch));
                byte[] bytes = BitConverter.GetBytes(value);
                for (int i = 0; i < 4; i++)
                    record[7 + 4 * ch + i] = bytes[3 - i];
            }
            records.Add(record);
            lastSample = time;
            SetU32(WritePointer, (uint)records.Count);
        }

        public byte[] ReadInfo(int count)
        {
            return Fit(info, count);
        }

        public byte[] ReadForward(int count)
        {
            uint slot = U32(ReadPointer);
            uint max = U32(SamplesMax);
            SetU32(ReadPointer, max > 0 ? (slot + 1) % max : slot + 1);
            return Fit(Record(slot), count);
        }

        public byte[] ReadBackward(int count)
        {
            uint slot = U32(ReverseReadPointer);
            uint max = U32(SamplesMax);
            SetU32(ReverseReadPointer, slot == 0 ? (max > 0 ? max - 1 : 0) : slot - 1);
            return Fit(Record(slot), count);
        }

        /// <summary>
        /// A slot past the last record reads as empty (trigger 0).
        /// </summary>
        byte[] Record(uint slot)
        {
            return slot < records.Count ? records[(int)slot] : new byte[RecordBytes];
        }

        void Tick(object state)
        {
            lock (device.sync)
            {
                long tenths = U32(Interval);
                DateTime now = DateTime.Now;
                if (tenths > 0 && (now - lastSample).TotalSeconds * 10 >= tenths)
                    AddSample(now);
            }
        }

        static byte[] Fit(byte[] data, int count)
        {
            byte[] fitted = new byte[2 * count];
            Buffer.BlockCopy(data, 0, fitted, 0, Math.Min(data.Length, fitted.Length));
            return fitted;
        }

        uint U32(int address)
        {
            return (uint)(device.GetRegister(address) | (device.GetRegister(address + 1) << 16));
        }

        void SetU32(int address, uint value)
        {
            device.SetRegister(address, (ushort)value);
            device.SetRegister(address + 1, (ushort)(value >> 16));
        }
    }
}
