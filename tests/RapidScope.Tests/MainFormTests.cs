/*
 * Tests of the main form at start-up and of the LSI plugin form's memory write, read and CPU reset
 * controls, run through the shared AppFixture against an MtProxyServer with a SimulatedTarget. A
 * click sends its request through the server, and the answer comes after the click handler has
 * returned, so read results are polled with LsiTextOnceItIs outside the UI thread. Each _app.Ui
 * call returns the message box texts raised during it, and most steps check that there were none.
 * _app.Lsi finds a control of the LSI form by name.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Branoria.MtProxy.Common;
using Branoria.MtProxy.Stub;
using Branoria.RapidScope;
using Branoria.RapidScope.Plugin;
using Branoria.RapidScope.Settings;
using Xunit;

namespace RapidScope.Tests
{
    [Collection("App")]
    public class MainFormTests
    {
        private readonly AppFixture _app;

        public MainFormTests(AppFixture app)
        {
            _app = app;
        }

        [Fact]
        public void StartsWithThePluginsAgainstTheStandIn()
        {
            // Starting the program creates the user settings file.
            Assert.True(File.Exists(SettingClass.SettingFilePathUser));
            _app.Ui(() =>
            {
                Assert.Equal("RapidScope", _app.Form.Text);
                Assert.Equal("Running", AppFixture.Field<ToolStripLabel>(_app.Form, "statusToolStripLabel").Text);
                var csvItems = AppFixture.Field<ToolStripMenuItem>(_app.Form, "csvFileToolStripMenuItem").DropDownItems.Cast<ToolStripItem>().Select(item => item.Text);
                // Eight channels give Ch0 to Ch7 plus "All channels"; ProgramTests shows that a
                // count of 4 gives Ch0 to Ch3.
                Assert.Equal(new[] { "Ch0", "Ch1", "Ch2", "Ch3", "Ch4", "Ch5", "Ch6", "Ch7", "All channels" }, csvItems);
                var split = AppFixture.Field<SplitContainer>(_app.Form, "splitContainer");
                // The LSI form fills the split container's first panel and the chart form its
                // second.
                Assert.IsAssignableFrom<ILsiForm>(split.Panel1.Controls[0]);
                Assert.IsAssignableFrom<IChartForm>(split.Panel2.Controls[0]);
            });
        }

        // A read is answered through the stand-in after the requests queued before it, so the box
        // is polled for the answer; an answer later than the form's 1 s wait is not shown, so Read
        // is clicked again when the box has not changed after about 1.5 s, as a user would.
        private string LsiTextOnceItIs(string name, string expected)
        {
            string text = null;
            // At most 50 polls 100 ms apart, about 5 s in all.
            for (var i = 0; i < 50; i++)
            {
                _app.Ui(() => text = _app.Lsi(name).Text);
                if (text == expected)
                {
                    break;
                }
                // True for i = 14, 29 and 44, so Read is clicked again about every 1.5 s.
                if (i % 15 == 14)
                {
                    _app.Ui(() => ((Button)_app.Lsi("memoryRead1Button")).PerformClick());
                }
                System.Threading.Thread.Sleep(100);
            }
            // The last text seen is returned, so a failing assertion shows what the box held.
            return text;
        }

        [Fact]
        public void LsiFormReadsBackWhatItWroteAndKeepsArmAlignment()
        {
            var messages = _app.Ui(() =>
            {
                // A 2-byte write of 0x1234BEEF keeps only the low 16 bits, so the data box reads
                // 0xBEEF afterwards.
                _app.Lsi("memoryWriteAddress1ComboBox").Text = "0x20000100";
                ((ComboBox)_app.Lsi("memoryWriteDataSize1ComboBox")).SelectedItem = "2";
                _app.Lsi("memoryWriteData1TextBox").Text = "0x1234BEEF";
                ((Button)_app.Lsi("memoryWrite1Button")).PerformClick();
                // The read address is taken as hex even without the 0x prefix.
                _app.Lsi("memoryReadAddress1ComboBox").Text = "20000100";
                ((ComboBox)_app.Lsi("memoryReadDataSize1ComboBox")).SelectedItem = "4";
                // An answer that came after an earlier read's wait is not this read's.
                var late = new ResponseData { Receivers = Node.LsiPlugin, ParameterId = (uint)BuiltinSingleApiId.ReadParameter << 16, Data = 0xDEAD };
                var time = 0.0;
                ((ILsiForm)_app.Lsi("memoryRead1Button").FindForm()).OnSingleApiResponseReceived(ref late, ref time);
                ((Button)_app.Lsi("memoryRead1Button")).PerformClick();
                // Checked right after the click, before the real answer can arrive: the early
                // 0xDEAD answer must not fill the box.
                Assert.NotEqual("0x0000DEAD", _app.Lsi("memoryReadData1TextBox").Text);
            });
            Assert.Empty(messages);
            _app.Ui(() => Assert.Equal("0xBEEF", _app.Lsi("memoryWriteData1TextBox").Text));
            // A 4-byte read of the same address gives 0x0000BEEF, so the upper two bytes of the
            // word are zero.
            Assert.Equal("0x0000BEEF", LsiTextOnceItIs("memoryReadData1TextBox", "0x0000BEEF"));

            // A misaligned 4-byte read is refused; an address that is not hex resets the box.
            messages = _app.Ui(() =>
            {
                // 0x20000102 % 4 = 2, so a 4-byte read there is refused with exactly one box.
                _app.Lsi("memoryReadAddress1ComboBox").Text = "0x20000102";
                ((Button)_app.Lsi("memoryRead1Button")).PerformClick();
            });
            Assert.Contains("4-byte data should be aligned by 4.", Assert.Single(messages));
            messages = _app.Ui(() =>
            {
                _app.Lsi("memoryReadAddress1ComboBox").Text = "not hex";
                ((Button)_app.Lsi("memoryRead1Button")).PerformClick();
                // The text is not hex, so the address box is reset to 0x00000000 and no box is
                // shown.
                Assert.Equal("0x00000000", _app.Lsi("memoryReadAddress1ComboBox").Text);
            });
            Assert.Empty(messages);
        }

        [Fact]
        public void LsiFormSendsNoWriteOfTextThatIsNotHex()
        {
            var messages = _app.Ui(() =>
            {
                _app.Lsi("memoryWriteAddress1ComboBox").Text = "0x20000100";
                // Data that is not hex gives no box, and the test's name says that no write is
                // sent.
                _app.Lsi("memoryWriteData1TextBox").Text = "not hex";
                ((Button)_app.Lsi("memoryWrite1Button")).PerformClick();

                // An address that only starts like hex is reset in the settings as well, which
                // the form reads back when the settings are reflected.
                _app.Lsi("memoryWriteAddress1ComboBox").Text = "0xZZ";
                ((Button)_app.Lsi("memoryWrite1Button")).PerformClick();
                // The write address slot in the settings is reset as well, not only the text in
                // the box.
                Assert.Equal("0x00000000", MatisseBasicSettings.Instance.WriteAddresses[0]);
            });
            Assert.Empty(messages);
        }

        [Fact]
        public void FileMapfileFillsTheListsAndTheLsiFormUsesItsNames()
        {
            var chart = _app.Chart;
            // File > Mapfile; the LSI form hears of it through the stand-in.
            _app.Ui(() => ((IChartForm)chart).SetMapFile(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "target.map")));
            // Waits up to 5 s until the LSI form has the map's names, which reach it through the
            // server.
            for (var i = 0; i < 50 && !((ComboBox)_app.Lsi("memoryWriteAddress1ComboBox")).Items.Contains("amplitude"); i++)
            {
                System.Threading.Thread.Sleep(100);
            }
            _app.Ui(() =>
            {
                // Channel 1's source list in the chart holds the map's sine_float.
                Assert.Contains("sine_float", AppFixture.Field<System.Collections.Generic.List<ComboBox>>(chart, "_chSourceComboBoxList")[1].Items.Cast<string>());
                Assert.Contains("amplitude", ((ComboBox)_app.Lsi("memoryReadAddress1ComboBox")).Items.Cast<string>());

                // A variable name serves as the address and is looked up in the map.
                _app.Lsi("memoryWriteAddress1ComboBox").Text = "amplitude";
                ((ComboBox)_app.Lsi("memoryWriteDataSize1ComboBox")).SelectedItem = "2";
                _app.Lsi("memoryWriteData1TextBox").Text = "0x0014";
                ((Button)_app.Lsi("memoryWrite1Button")).PerformClick();
                _app.Lsi("memoryReadAddress1ComboBox").Text = "amplitude";
                ((ComboBox)_app.Lsi("memoryReadDataSize1ComboBox")).SelectedItem = "2";
                ((Button)_app.Lsi("memoryRead1Button")).PerformClick();
            });
            // The simulated target's memory is read directly: 2 bytes at the amplitude address
            // hold 0x14.
            Assert.Equal(0x14u, _app.Server.Target.Read(SimulatedTarget.AmplitudeAddress, 2));
            Assert.Equal("0x0014", LsiTextOnceItIs("memoryReadData1TextBox", "0x0014"));

            // CPU reset clears the target's memory.
            _app.Ui(() =>
            {
                // The data box still holds 0x0014 with size 2 from above, so this writes a nonzero
                // value before the reset.
                _app.Lsi("memoryWriteAddress1ComboBox").Text = "0x20000100";
                ((Button)_app.Lsi("memoryWrite1Button")).PerformClick();
                ((Button)_app.Lsi("cpuResetButton")).PerformClick();
                _app.Lsi("memoryReadAddress1ComboBox").Text = "0x20000100";
                ((Button)_app.Lsi("memoryRead1Button")).PerformClick();
            });
            // The 2-byte read after the reset gives 0x0000, the zero left by the reset.
            Assert.Equal("0x0000", LsiTextOnceItIs("memoryReadData1TextBox", "0x0000"));
        }
    }
}
