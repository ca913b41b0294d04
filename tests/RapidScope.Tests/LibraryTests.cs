/*
 * These tests cover library classes one rule at a time. They check BufferSections slot reservation
 * and lookup, BitRateCounter averaging, and LsiParameter clamping and reset. They also map
 * NeedleCircularGauge positions to values and check that ApiAccessorBase keeps working after a
 * call throws. A private fake IDataCommunication throws on its first CallFunction and records the
 * arguments of later calls in a blocking collection.
 */
using System;
using System.Linq;
using Branoria.MtProxy.Common;
using Branoria.RapidScope.Plugin;
using Branoria.RapidScope.Settings;
using Branoria.UiComponents;
using Xunit;

namespace RapidScope.Tests
{
    /// <summary>
    /// Library parts that the program does not reach, one rule each.
    /// </summary>
    public class LibraryTests
    {
        [Fact]
        public void BufferSectionsReserveAlignedSlotsAndFindThem()
        {
            var sections = new BufferSections(2);
            // Each buffer is placed at an offset that is a multiple of its size: the 1-slot buffer
            // at 0, the 2-slot at 2 and the 4-slot at 4.
            Assert.True(sections.ReserveBuffer(1, 7));
            Assert.True(sections.ReserveBuffer(2, 8));
            Assert.True(sections.ReserveBuffer(4, 9));
            // No aligned room is left for a second 4-slot buffer, so the call returns false.
            Assert.False(sections.ReserveBuffer(4, 10));
            // Slot 1, skipped for alignment, takes this buffer, and after that no slot is free.
            Assert.True(sections.ReserveBuffer(1, 11));
            Assert.False(sections.ReserveBuffer(1, 12));

            Assert.Equal(new uint[] { 0, 3 }, sections.GetLinkMode());
            // Covered slots hold no value of their own.
            Assert.Equal(new[] { 0, 2, 4, 1, -1, -1 }, new[] { 7, 8, 9, 11, 12, 0 }.Select(sections.FindBufferAddress));
            // A size of 3 throws ArgumentException instead of returning false.
            Assert.Throws<ArgumentException>(() => sections.ReserveBuffer(3, 13));
        }

        [Fact]
        public void BitRateCounterAveragesOverFiveSeconds()
        {
            var counter = new BitRateCounter();
            counter.AddCount(3000);
            counter.AddCount(2000);
            // The 5000 counted units, times 8 and divided by 5, give 8000.
            Assert.Equal(8000f, counter.GetBitRate());
        }

        [Fact]
        public void LsiParameterKeepsItsValueInItsRange()
        {
            var parameter = new LsiParameter(1, ParameterAttribute.RW, 0x100, 2, 0, 10, 100, 150);
            // The parameter starts at 100, the value that Reset later restores.
            Assert.Equal(100u, parameter.Value);
            parameter.Value = 5;
            // A value of 5 lies below the minimum and is raised to 10.
            Assert.Equal(10u, parameter.Value);
            parameter.Value = 50;
            parameter.Reset();
            Assert.Equal(100u, parameter.Value);
        }

        [Fact]
        public void CircularGaugeTakesTheValueAtThePressedAngle()
        {
            // The default scale runs 270 degrees clockwise from the lower left to the lower right.
            using (var gauge = new NeedleCircularGauge { Size = new System.Drawing.Size(200, 200), Minimum = 0, Maximum = 100 })
            {
                // The centre has no angle, so it gives NaN.
                Assert.Equal(double.NaN, gauge.GetValueAt(new System.Drawing.PointF(100, 100)));
                // 225 of 270 degrees is 83.3, rounded to the nearest whole number.
                Assert.Equal(83, gauge.GetValueAt(new System.Drawing.PointF(190, 100)));
                // Below the centre lies outside the scale: each side snaps to its nearer end.
                Assert.Equal(0, gauge.GetValueAt(new System.Drawing.PointF(80, 190)));
                Assert.Equal(100, gauge.GetValueAt(new System.Drawing.PointF(120, 190)));

                // With decimals shown, a fraction can be picked.
                gauge.Maximum = 1;
                gauge.ScaleLabelDecimalPlaces = 2;
                // With two decimals on a 0 to 1 scale, 83.3 percent of the arc gives 0.83.
                Assert.Equal(0.83, gauge.GetValueAt(new System.Drawing.PointF(190, 100)));
            }
        }

        [Fact]
        public void ApiAccessorGoesOnAfterACallThatFails()
        {
            var dataCom = new FailingOnceDataCommunication();
            var accessor = new ApiAccessorBase();
            accessor.SetDataCom(dataCom);
            accessor.SetApiToken(5);

            // This first call throws inside the fake, and the accessor must still deliver the next
            // call.
            accessor.CallFunction(1, 2, 0);
            accessor.CallFunction(1, 3, 0);
            // TryTake waits up to 5000 ms for a recorded call.
            Assert.True(dataCom.Calls.TryTake(out var call, 5000));
            // The arguments 1 and 3 arrive with the token 5 appended.
            Assert.Equal(new uint[] { 1, 3, 5 }, call);
        }

        private class FailingOnceDataCommunication : IDataCommunication
        {
            /// <summary>
            /// This flag is set by the first CallFunction, so only that call throws.
            /// </summary>
            private bool _failed;
            public System.Collections.Concurrent.BlockingCollection<uint[]> Calls { get; } = new System.Collections.Concurrent.BlockingCollection<uint[]>();
            public CommunicationInitCompletedEventHandler InitCompleted { get; set; }
            public SpecialApiResponseReceivedEventHandler SpecialApiResponseReceived { get; set; }
            public SamplingDataReceivedEventHandler SamplingDataReceived { get; set; }
            public ErrorReportReceivedEventHandler ErrorReportReceived { get; set; }
            public SingleApiResponseReceivedEventHandler SingleApiResponseReceived { get; set; }
            public bool IsLocalAccess => true;
            public void NotifyValueToOtherNode(Node sender, Node receivers, uint address, uint value) { }
            public void QueryInitCompleted() { }
            public void SetMainLoopMonitoringSetting(params uint[] args) { }
            public void SetMainLoopReceivingState(params uint[] args) { }
            public void StartReceivingSamplingData() { }
            public void StartReceivingErrorReport() { }
            public void Initialize() { }
            public void Dispose() { }

            public void CallFunction(params uint[] args)
            {
                if (!_failed)
                {
                    _failed = true;
                    throw new System.Net.Sockets.SocketException();
                }
                Calls.Add(args);
            }
        }
    }
}
