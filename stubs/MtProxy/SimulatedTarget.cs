// Stand-in for the debug board behind MtProxy: a target memory that reads back what was written,
// and a small firmware that updates a few variables (named in target.map) before each record.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using Branoria.MtProxy.Common;
using Branoria.RapidScope.Plugin;

namespace Branoria.MtProxy.Stub
{
    public class SimulatedTarget : IInterfaceController
    {
        public const uint ClocksPerMs = 48000;   // 48 MHz
        public const uint CounterAddress = 0x20000000;
        public const uint SineAddress = 0x20000004;
        public const uint TriangleAddress = 0x20000006;
        public const uint SquareAddress = 0x20000008;
        public const uint SineFloatAddress = 0x2000000C;
        public const uint AmplitudeAddress = 0x20000010;
        public const uint PeriodAddress = 0x20000012;
        private const long MaxCatchUpClocks = 2000L * ClocksPerMs;

        private readonly object _lock = new object();
        private readonly Dictionary<uint, byte> _memory = new Dictionary<uint, byte>();
        private readonly Stopwatch _clock = Stopwatch.StartNew();
        private readonly uint[] _channelAddresses = new uint[8];
        private readonly uint[] _channelSizes = new uint[8];
        private SamplingDataList _samples = new SamplingDataList();
        private uint _rate;
        private int _nextCh;
        private long _clocks;

        public uint ServerVersion { get; set; } = 1020300;
        public InterfaceType InterfaceType { get; set; } = InterfaceType.Dic_I2C;
        public CpuType CpuType { get; set; } = CpuType.Arm;
        public uint RtlVersion { get; set; } = 0x00010200;

        /// <summary>
        /// Error reports waiting for the ReceiveErrorReport stream.
        /// </summary>
        public BlockingCollection<IStreamResult> ErrorReports { get; } = new BlockingCollection<IStreamResult>();

        public SimulatedTarget()
        {
            Reset();
        }

        public void Reset()
        {
            lock (_lock)
            {
                _memory.Clear();
                Array.Clear(_channelAddresses, 0, 8);
                Array.Clear(_channelSizes, 0, 8);
                _samples = new SamplingDataList();
                _rate = 0;
                _nextCh = 0;
                _clock.Restart();
                _clocks = 0;
                WriteLocked(AmplitudeAddress, 40, 2);
                WriteLocked(PeriodAddress, 20, 2);
            }
        }

        public uint Read(uint address, uint size)
        {
            lock (_lock)
            {
                CatchUp();
                return ReadLocked(address, size);
            }
        }

        public void Write(uint address, uint value, uint size)
        {
            lock (_lock)
            {
                CatchUp();
                WriteLocked(address, value, size);
            }
        }

        /// <summary>
        /// Channel n streams the value at addresses[n] of sizes[n] bytes; size 0 turns it off.
        /// The board takes one record every rate clocks, from the enabled channels in turn; 0 samples nothing.
        /// </summary>
        public void SetReceivingState(uint[] addresses, uint[] sizes, uint rate)
        {
            lock (_lock)
            {
                CatchUp();
                Array.Copy(addresses, _channelAddresses, 8);
                Array.Copy(sizes, _channelSizes, 8);
                _rate = rate;
            }
        }

        /// <summary>
        /// The samples of the enabled channels taken since the last call.
        /// </summary>
        public SamplingDataList TakeSamples()
        {
            lock (_lock)
            {
                CatchUp();
                var samples = _samples;
                _samples = new SamplingDataList();
                return samples;
            }
        }

        private void CatchUp()
        {
            var due = _clock.ElapsedMilliseconds * ClocksPerMs;
            if (MaxCatchUpClocks < due - _clocks)
            {
                _clocks = due - MaxCatchUpClocks;
            }
            // With no rate set, the firmware steps every 1 ms.
            for (; _clocks < due; _clocks += _rate != 0 ? _rate : ClocksPerMs)
            {
                RunFirmwareStep();
            }
        }

        /// <summary>
        /// One step of the firmware at the current clock count: update the variables, then the next
        /// enabled channel takes its record.
        /// </summary>
        private void RunFirmwareStep()
        {
            var amplitude = (short)ReadLocked(AmplitudeAddress, 2);
            var period = Math.Max(2u, ReadLocked(PeriodAddress, 2));
            var counter = ReadLocked(CounterAddress, 4) + 1;
            var phase = (double)(_clocks % (period * ClocksPerMs)) / (period * ClocksPerMs);

            WriteLocked(CounterAddress, counter, 4);
            WriteLocked(SineAddress, (uint)(short)Math.Round(amplitude * Math.Sin(2 * Math.PI * phase)), 2);
            WriteLocked(TriangleAddress, (uint)Math.Round(Math.Abs(amplitude) * 2 * (phase < 0.5 ? phase : 1 - phase)), 2);
            WriteLocked(SquareAddress, phase < 0.5 ? 1u : 0u, 1);
            WriteLocked(SineFloatAddress, BitConverter.ToUInt32(BitConverter.GetBytes((float)(amplitude * Math.Sin(2 * Math.PI * phase) / 100)), 0), 4);

            for (var i = 0; _rate != 0 && i < 8; i++)
            {
                var ch = _nextCh;
                _nextCh = (_nextCh + 1) % 8;
                if (_channelSizes[ch] != 0)
                {
                    _samples.Add(new SamplingData { Time = (uint)_clocks, Ch = 1u << ch, Data = ReadLocked(_channelAddresses[ch], _channelSizes[ch]) });
                    break;
                }
            }
            if (MtProxyConstants.StreamQueueSize < _samples.Count)
            {
                _samples.RemoveRange(0, _samples.Count - MtProxyConstants.StreamQueueSize);
            }
        }

        // Little-endian, as the ARM target stores it.
        private uint ReadLocked(uint address, uint size)
        {
            uint value = 0;
            for (var i = 0u; i < Math.Min(size, 4u); i++)
            {
                _memory.TryGetValue(address + i, out var b);
                value |= (uint)b << (int)(8 * i);
            }
            return value;
        }

        private void WriteLocked(uint address, uint value, uint size)
        {
            for (var i = 0u; i < Math.Min(size, 4u); i++)
            {
                _memory[address + i] = (byte)(value >> (int)(8 * i));
            }
        }
    }
}
