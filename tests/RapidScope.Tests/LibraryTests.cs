using System;
using System.Linq;
using Branoria.MtProxy.Common;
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
            Assert.True(sections.ReserveBuffer(1, 7));
            Assert.True(sections.ReserveBuffer(2, 8));
            Assert.True(sections.ReserveBuffer(4, 9));
            Assert.False(sections.ReserveBuffer(4, 10));
            Assert.True(sections.ReserveBuffer(1, 11));
            Assert.False(sections.ReserveBuffer(1, 12));

            Assert.Equal(new uint[] { 0, 3 }, sections.GetLinkMode());
            Assert.Equal(new[] { 0, 2, 4, 1, -1 }, new[] { 7, 8, 9, 11, 12 }.Select(sections.FindBufferAddress));
            Assert.Throws<ArgumentException>(() => sections.ReserveBuffer(3, 13));
        }

        [Fact]
        public void BitRateCounterAveragesOverFiveSeconds()
        {
            var counter = new BitRateCounter();
            counter.AddCount(3000);
            counter.AddCount(2000);
            Assert.Equal(1000f, counter.GetBitRate());
        }

        [Fact]
        public void LsiParameterKeepsItsValueInItsRange()
        {
            var parameter = new LsiParameter(1, ParameterAttribute.RW, 0x100, 2, 0, 10, 100, 150);
            Assert.Equal(100u, parameter.Value);
            parameter.Value = 5;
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
                Assert.Equal(double.NaN, gauge.GetValueAt(new System.Drawing.PointF(100, 100)));
                // 225 of 270 degrees is 83.3, rounded up.
                Assert.Equal(84, gauge.GetValueAt(new System.Drawing.PointF(190, 100)));
                // Below the centre lies outside the scale: each side snaps to its nearer end.
                Assert.Equal(0, gauge.GetValueAt(new System.Drawing.PointF(80, 190)));
                Assert.Equal(100, gauge.GetValueAt(new System.Drawing.PointF(120, 190)));
            }
        }
    }
}
