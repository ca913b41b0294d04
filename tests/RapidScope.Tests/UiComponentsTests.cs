/*
 * Tests for the custom WinForms controls and the log appender: value clamping and change events on
 * the ranged controls, range and hex settings passed from a grid column template to its cells, and
 * the bounded queue of log lines. Each test drives the component through its public properties and
 * collects the raised events in a list, so the assertions check both the stored value and the
 * exact sequence of notifications.
 */
using System.Collections.Generic;
using System.Linq;
using Branoria.UiComponents;
using Branoria.Util;
using log4net.Core;
using Xunit;

namespace RapidScope.Tests
{
    public class UiComponentsTests
    {
        [Fact]
        public void RangedControlKeepsItsValueInRangeAndReportsChanges()
        {
            var control = new RangedControl { Minimum = 0, Maximum = 100 };
            var reported = new List<double>();
            control.PointerValueChanged += (sender, e) => reported.Add(e.Pointer.Value);

            // 150 is clamped to 100 and -5 to 0, and each raises an event with the clamped value.
            control.Value = 150;
            control.Value = -5;
            control.Value = 40;
            // The second 40 equals the current value and raises nothing, which leaves three
            // events.
            control.Value = 40;

            Assert.Equal(40, control.Value);
            Assert.Equal(new double[] { 100, 0, 40 }, reported);
        }

        [Fact]
        public void SubPointersOfMultiPointerTrackbarReportTheirValues()
        {
            var trackbar = new MultiPointerTrackbar { Minimum = -10, Maximum = 10 };
            var sub = new Pointer();
            trackbar.SubPointers.Add(sub);
            var reported = new List<Pointer>();
            trackbar.PointerValueChanged += (sender, e) => reported.Add(e.Pointer);

            // The sub pointer's change is reported first, and the trackbar's own value adds a
            // second event, so only the first entry is checked to be the sub pointer.
            sub.Value = 3;
            trackbar.Value = 5;
            Assert.Equal(new[] { sub }, reported.Take(1));
            Assert.Equal(2, reported.Count);

            reported.Clear();
            // Renotifying raises one event per pointer, two in all, with the sub pointer second.
            trackbar.RenotifyPointerValue();
            Assert.Equal(2, reported.Count);
            Assert.Same(sub, reported[1]);

            // Pointers added to a collection that replaced the first one report as well.
            trackbar.SubPointers = new PointerCollection();
            var next = new Pointer();
            trackbar.SubPointers.Add(next);
            reported.Clear();
            next.Value = 4;
            // Only the new pointer's event shows up, so the trackbar subscribes to pointers added
            // to the replacement collection.
            Assert.Equal(new[] { next }, reported);
        }

        [Fact]
        public void CellsOfANumericUpDownColumnTakeTheRangeAndBaseOfItsTemplate()
        {
            var column = new DataGridViewNumericUpDownColumn();
            column.CellTemplate = new DataGridViewNumericUpDownCell { Minimum = 1, Maximum = 0xFFFF, Hexadecimal = true };
            var grid = new System.Windows.Forms.DataGridView();
            grid.Columns.Add(column);
            // The row is added with its value as a hex string.
            grid.Rows.Add("0x10");

            var cell = (DataGridViewNumericUpDownCell)grid.Rows[0].Cells[0];
            Assert.Equal(new object[] { 1m, 65535m, true }, new object[] { cell.Minimum, cell.Maximum, cell.Hexadecimal });
            // 255 is formatted as "0xFF", with upper-case digits after a 0x prefix.
            Assert.Equal("0xFF", cell.ParseFormattedValue(255m, cell.InheritedStyle, null, null));

            // A new row's value is written in the base of the cell.
            Assert.Equal("0x0", cell.DefaultNewRowValue);
            Assert.Equal("0", new DataGridViewNumericUpDownCell { Hexadecimal = false }.DefaultNewRowValue);
        }

        [Fact]
        public void FixedSizeAppenderKeepsTheNewestLines()
        {
            var appender = new FixedSizeAppender { LogSize = "3" };
            appender.Layout = new log4net.Layout.SimpleLayout();
            // LogDataQueue is static and shared, so it is drained first to keep lines from other
            // tests out of the count.
            while (FixedSizeAppender.LogDataQueue.TryDequeue(out _)) { }

            for (var i = 0; i < 5; i++)
            {
                appender.DoAppend(new LoggingEvent(GetType(), null, "test", Level.Info, "line" + i, null));
            }

            // Five lines go in against a LogSize of 3, so line0 and line1 are dropped, and only
            // the text after the last space is compared, leaving out what the layout puts before
            // the message.
            Assert.Equal(new[] { "line2", "line3", "line4" }, FixedSizeAppender.LogDataQueue.Select(line => line.Substring(line.LastIndexOf(' ') + 1)));
        }
    }
}
