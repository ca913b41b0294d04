/*
 * Gives the user two memory-read slots, two memory-write slots and a CPU reset button. Each slot
 * turns its address text, either a hex number or a variable name from the loaded LSI settings,
 * into a numeric address and sends a request through the API accessor. Replies come in through the
 * two response callbacks, which file them by API id in concurrent tables. The WaitFor methods poll
 * those tables and remove each entry they hand back. The CPU type fetched in Initialize sets how
 * wide addresses are printed and whether 2- and 4-byte accesses must be aligned.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Branoria.RapidScope.Plugin;
using Branoria.RapidScope.Settings;
using Branoria.MtProxy.Common;

namespace Branoria.RapidScope.Lsi
{
    public partial class MatisseBasicLsiForm : Form, ILsiForm
    {
        private readonly BuiltinApiAccessor _builtinApiAccessor;
        /// <summary>
        /// Holds at most one unconsumed reply per id, so a second reply with the same id replaces
        /// the first. A concurrent dictionary is used because the callback that fills it and the
        /// polling task that empties it run on different threads.
        /// </summary>
        private readonly ConcurrentDictionary<BuiltinSingleApiId, ResponseData?> _singleResponseTable;
        private readonly ConcurrentDictionary<BuiltinSpecialApiId, ResponseData?> _specialResponseTable;
        /// <summary>
        /// Slot i here matches index i of MatisseBasicSettings.ReadAddresses and ReadSizes; the
        /// constructor's Add order sets that mapping.
        /// </summary>
        private List<MemoryAccessComponents> _readComponents;
        private List<MemoryAccessComponents> _writeComponents;
        /// <summary>
        /// All four address boxes, in the order SetMapfile refreshes them.
        /// </summary>
        private List<ComboBox> _addressComboBoxList;
        private ToolTip _addressComboBoxToolTip;
        private ILsiSettings _pluginSettings;
        /// <summary>
        /// Keeps the enum's default value until Initialize gets an answer, so addresses print 4 hex
        /// digits and no alignment check runs until then.
        /// </summary>
        private CpuType _cpuType;

    /// <summary>
    /// The controls must exist before the slot lists can wrap them, so InitializeComponent runs
    /// first.
    /// </summary>
    public MatisseBasicLsiForm()
        {
            InitializeComponent();
            // Variable names, addresses and sizes are looked up in these settings for every click
            // and every list refresh.
            _pluginSettings = PluginLoader.LoadLsiSettings(PluginPathSettings.Instance.SettingsPlugin);
            // Index 0 is the "1" item, so each size box has a selected item before any click
            // converts it.
            memoryReadDataSize1ComboBox.SelectedIndex = 0;
            memoryReadDataSize2ComboBox.SelectedIndex = 0;
            memoryWriteDataSize1ComboBox.SelectedIndex = 0;
            memoryWriteDataSize2ComboBox.SelectedIndex = 0;
            _readComponents = new List<MemoryAccessComponents>();
            _readComponents.Add(new MemoryAccessComponents(
                memoryReadAddress1ComboBox,
                memoryReadDataSize1ComboBox,
                memoryReadData1TextBox,
                memoryRead1Button));
            _readComponents.Add(new MemoryAccessComponents(
                memoryReadAddress2ComboBox,
                memoryReadDataSize2ComboBox,
                memoryReadData2TextBox,
                memoryRead2Button));
            _writeComponents = new List<MemoryAccessComponents>();
            _writeComponents.Add(new MemoryAccessComponents(
                memoryWriteAddress1ComboBox,
                memoryWriteDataSize1ComboBox,
                memoryWriteData1TextBox,
                memoryWrite1Button));
            _writeComponents.Add(new MemoryAccessComponents(
                memoryWriteAddress2ComboBox,
                memoryWriteDataSize2ComboBox,
                memoryWriteData2TextBox,
                memoryWrite2Button));
            _addressComboBoxList = new List<ComboBox>();
            _addressComboBoxList.Add(memoryReadAddress1ComboBox);
            _addressComboBoxList.Add(memoryReadAddress2ComboBox);
            _addressComboBoxList.Add(memoryWriteAddress1ComboBox);
            _addressComboBoxList.Add(memoryWriteAddress2ComboBox);
            _addressComboBoxToolTip = new ToolTip();
            _singleResponseTable = new ConcurrentDictionary<BuiltinSingleApiId, ResponseData?>();
            _specialResponseTable = new ConcurrentDictionary<BuiltinSpecialApiId, ResponseData?>();
            _builtinApiAccessor = new BuiltinApiAccessor();
        }

        public int GetDesirableWidth()
        {
            return Width;
        }

        public void HideParameterForm()
        {
        }

        /// <summary>
        /// Blocks the calling thread on .Result for up to about 1000 polls. This cannot deadlock on
        /// the UI thread because the wait's continuation uses ConfigureAwait(false) and so does not
        /// need that thread.
        /// </summary>
        public void Initialize()
        {
            _builtinApiAccessor.GetCpuType(Node.LsiPlugin, Node.LsiPlugin);
            var response = WaitForSpecialApiResponse(BuiltinSpecialApiId.GetCpuType).Result;
            // On timeout the reply is null and _cpuType keeps its earlier value.
            if (response != null)
            {
                _cpuType = (CpuType)response.Value.Data;
            }
        }

        /// <summary>
        /// Width comes from the _cpuType field. For example, with Arm, 0x1234 prints as
        /// "0x00001234", and otherwise as "0x1234". X04 is only a minimum width, so 0x12345 still
        /// prints in full.
        /// </summary>
        private string ConvertAddressTextForCpuType(uint address, CpuType cpuType)
        {
            if (_cpuType == CpuType.Arm)
            {
                return string.Format("0x{0:X08}", address);
            }
            else
            {
                return string.Format("0x{0:X04}", address);
            }
        }

        public void OnSamplingDataReceived(List<SamplingData> samplingDataList, ref double receivedTime)
        {
        }

        /// <summary>
        /// Each loop pass sleeps 1 ms and counts once, so timeout is a number of polls rather than
        /// an exact time. A reply found within the limit is returned and removed from the table. A
        /// timeout returns null, and so does a timeout of 0.
        /// </summary>
        public async Task<ResponseData?> WaitForSingleApiResponse(BuiltinSingleApiId apiId, uint timeout = 1000u)
        {
            ResponseData? response = null;
            await Task.Run(() =>
            {
                uint count = 0;
                while (!_singleResponseTable.ContainsKey(apiId) && count < timeout)
                {
                    Thread.Sleep(1);
                    count++;
                }
                if (count < timeout)
                {
                    response = _singleResponseTable[apiId];
                    _singleResponseTable.TryRemove(apiId, out _);
                }
                else
                {
                    response = null;
                }
            }).ConfigureAwait(false);
            return response;
        }
        /// <summary>
        /// Only replies whose Receivers mask includes the LsiPlugin bit are kept.
        /// </summary>
        public void OnSingleApiResponseReceived(ref ResponseData responseData, ref double receivedTime)
        {
            if ((responseData.Receivers & Node.LsiPlugin) != 0)
            {
                // A reply with both ParameterId and Data set to all ones triggers a refresh of the
                // address lists. BeginInvoke moves that refresh onto the UI thread, since this
                // callback may run on another thread. Such a reply is still filed below, like any
                // other.
                if ((responseData.ParameterId == 0xffffffff) && (responseData.Data == 0xffffffff))
                {
                    BeginInvoke((MethodInvoker)delegate
                    {
                        SetMapfile();
                    });
                }
                // The upper 16 bits select the table key; for example, ParameterId 0x00030010
                // files under id 3.
                var apiId = (BuiltinSingleApiId)(responseData.ParameterId >> 16);
                {
                    _singleResponseTable[apiId] = responseData;
                }
            }
        }

        /// <summary>
        /// Works the same way as WaitForSingleApiResponse, but on the special-API table.
        /// </summary>
        public async Task<ResponseData?> WaitForSpecialApiResponse(BuiltinSpecialApiId apiId, uint timeout = 1000u)
        {
            ResponseData? response = null;
            await Task.Run(() =>
            {
                uint count = 0;
                while (!_specialResponseTable.ContainsKey(apiId) && count < timeout)
                {
                    Thread.Sleep(1);
                    count++;
                }
                if (count < timeout)
                {
                    response = _specialResponseTable[apiId];
                    _specialResponseTable.TryRemove(apiId, out _);
                }
                else
                {
                    response = null;
                }
            }).ConfigureAwait(false);
            return response;
        }
        public void OnSpecialApiResponseReceived(ref ResponseData responseData, ref double receivedTime)
        {
            if ((responseData.Receivers & Node.LsiPlugin) != 0)
            {
                // Uses the same keying as single replies: ParameterId shifted right by 16.
                var apiId = (BuiltinSpecialApiId)(responseData.ParameterId >> 16);
                {
                    _specialResponseTable[apiId] = responseData;
                }
            }
        }

        /// <summary>
        /// The drop-down becomes as wide as the widest item or the box, whichever is larger, plus
        /// 30 px. For example, a 115 px box whose longest name measures 180 px gets 210. The text
        /// selection is cleared afterward.
        /// </summary>
        private void AdjustComboBoxDropDownWidth(ComboBox comboBox)
        {
            int maxWidth = comboBox.Width;
            foreach (object obj in comboBox.Items)
            {
                int itemWidth = TextRenderer.MeasureText(comboBox.GetItemText(obj), comboBox.Font).Width;
                maxWidth = Math.Max(maxWidth, itemWidth);
            }
            comboBox.DropDownWidth = maxWidth + 30;
            comboBox.SelectionStart = 0;
            comboBox.SelectionLength = 0;
        }

        /// <summary>
        /// Refills every address box with the current variable names. The typed text is kept when
        /// it starts with "0x" or is still a known name; otherwise it becomes address zero. The
        /// prefix test is case-sensitive, so "0X10" is reset unless it is a variable name.
        /// </summary>
        private void SetMapfile()
        {
            foreach (var cmb in _addressComboBoxList)
            {
                // Saved before the list is cleared so it can be written back afterward.
                string oldValue = cmb.Text;
                cmb.Items.Clear();
                cmb.Items.AddRange(_pluginSettings.GetVariableNames());
                if (oldValue.StartsWith("0x"))
                {
                    cmb.Text = oldValue;
                }
                else if (_pluginSettings.GetVariableNames().Contains(oldValue))
                {
                    cmb.Text = oldValue;
                }
                else
                {
                    cmb.Text = ConvertAddressTextForCpuType(0, _cpuType);
                }
                AdjustComboBoxDropDownWidth(cmb);
            }
        }

        /// <summary>
        /// Copies the saved slot settings into the boxes, matched by index. A saved hex address is
        /// parsed and reprinted at the CPU's width; for example, "0x12" on Arm becomes
        /// "0x00000012".
        /// </summary>
        public void ReflectSettingsToUi(bool fullReflect)
        {
            for (int i = 0; i < _readComponents.Count; ++i)
            {
                string address = MatisseBasicSettings.Instance.ReadAddresses[i];
                if (address.StartsWith("0x"))
                {
                    uint numAddress = Convert.ToUInt32(address, 16);
                    _readComponents[i].Address.Text = ConvertAddressTextForCpuType(numAddress, _cpuType);
                }
                else if (_pluginSettings.GetVariableNames().Contains(address))
                {
                    _readComponents[i].Address.Text = address;
                }
                else
                {
                    _readComponents[i].Address.Text = ConvertAddressTextForCpuType(0, _cpuType);
                }
                _readComponents[i].Size.SelectedItem = MatisseBasicSettings.Instance.ReadSizes[i].ToString();
            }

            for (int i = 0; i < _writeComponents.Count; ++i)
            {
                string address = MatisseBasicSettings.Instance.WriteAddresses[i];
                if (address.StartsWith("0x"))
                {
                    uint numAddress = Convert.ToUInt32(address, 16);
                    _writeComponents[i].Address.Text = ConvertAddressTextForCpuType(numAddress, _cpuType);
                }
                else if (_pluginSettings.GetVariableNames().Contains(address))
                {
                    _writeComponents[i].Address.Text = address;
                }
                else
                {
                    _writeComponents[i].Address.Text = ConvertAddressTextForCpuType(0, _cpuType);
                }
                _writeComponents[i].Size.SelectedItem = MatisseBasicSettings.Instance.WriteSizes[i].ToString();
            }

            // Runs once all slots are filled.
            _builtinApiAccessor.SetMemoryAccessMode(Node.LsiPlugin, 0u);
        }

        public void ShowParameterForm(Icon icon)
        {
        }

        /// <summary>
        /// TopLevel must be false before this form can be placed inside another control, and the
        /// border is removed so it fits as an embedded panel.
        /// </summary>
        public Control ToControl()
        {
            TopLevel = false;
            Visible = true;
            FormBorderStyle = FormBorderStyle.None;
            return this;
        }

        public void SetDataCom(IDataCommunication dataCom)
        {
            _builtinApiAccessor.SetDataCom(dataCom);
        }

        public void OnComInitComplete()
        {
        }

        /// <summary>
        /// The sender picks the slot. The address and size are stored in the settings before any
        /// checks, so text that fails to parse is still saved until the catch below replaces it.
        /// </summary>
        private void MemoryReadButton_Click(object sender, EventArgs e)
        {
            var index = _readComponents.FindIndex(c => c.Button == sender);
            if (index != -1)
            {
                var addressText = _readComponents[index].Address.Text;
                MatisseBasicSettings.Instance.ReadAddresses[index] = addressText;
                MatisseBasicSettings.Instance.ReadSizes[index] = Convert.ToInt32(_readComponents[index].Size.SelectedItem);

                uint address;
                // A known variable name is checked before hex parsing, so a name is used even if
                // it would also parse as hex.
                if (_pluginSettings.GetVariableNames().Contains(addressText))
                {
                    address = _pluginSettings.GetVariableAddress(addressText);
                }
                else
                {
                    try
                    {
                        // Base-16 conversion accepts a leading "0x". On failure the box and the
                        // setting are reset to address zero and no request is sent.
                        address = Convert.ToUInt32(addressText, 16);
                    }
                    catch (Exception ex)
                    {
                        _readComponents[index].Address.Text = ConvertAddressTextForCpuType(0, _cpuType);
                        MatisseBasicSettings.Instance.ReadAddresses[index] = _readComponents[index].Address.Text;
                        return;
                    }
                }
                // Only 1, 2 or 4 can be chosen, because the size box is a drop-down list.
                var size = Convert.ToUInt32(_readComponents[index].Size.SelectedItem.ToString());
                // An answer that came after an earlier read's wait had ended is dropped, so the
                // wait below takes this read's own answer.
                _singleResponseTable.TryRemove(BuiltinSingleApiId.ReadParameter, out _);
                // Alignment is checked only for Arm. For example, a 4-byte read at 0x1002 gives
                // 0x1002 & 3 = 2 and is refused, and a 2-byte read at 0x1003 fails the & 1 test.
                switch (size)
                {
                    case 1:
                        _builtinApiAccessor.ReadMemory1Byte(Node.LsiPlugin, Node.LsiPlugin, address);
                        break;
                    case 2:
                        if ((_cpuType == CpuType.Arm) && ((address & 0x0001) != 0))
                        {
                            MessageBox.Show("2-byte data should be aligned by 2.\n\n" + "Address: " + ConvertAddressTextForCpuType(address, _cpuType), "Error", MessageBoxButtons.OK);
                            return;
                        }
                        _builtinApiAccessor.ReadMemory2Byte(Node.LsiPlugin, Node.LsiPlugin, address);
                        break;
                    case 4:
                        if ((_cpuType == CpuType.Arm) && ((address & 0x0003) != 0))
                        {
                            MessageBox.Show("4-byte data should be aligned by 4.\n\n" + "Address: " + ConvertAddressTextForCpuType(address, _cpuType), "Error", MessageBoxButtons.OK);
                            return;
                        }
                        _builtinApiAccessor.ReadMemory4Byte(Node.LsiPlugin, Node.LsiPlugin, address);
                        break;
                }
                // Waits for the ReadParameter response. On timeout the data box keeps its old text.
                var response = WaitForSingleApiResponse(BuiltinSingleApiId.ReadParameter).Result;
                if (response != null)
                {
                    // The format width is twice the size; for example, size 2 yields "0x{0:X04}",
                    // so a value of 0x1A shows as "0x001A". The UI thread stays blocked during the
                    // wait above.
                    var format = string.Format("0x{{0:X0{0}}}", size * 2);
                    _readComponents[index].Data.Text = string.Format(format, response.Value.Data);
                }
            }
        }

        /// <summary>
        /// Resolves the slot and address in the same way as the read handler, but sends the value
        /// from the data box and does not wait for a reply.
        /// </summary>
        private void MemoryWriteButton_Click(object sender, EventArgs e)
        {
            var index = _writeComponents.FindIndex(c => c.Button == sender);
            if (index != -1)
            {
                var addressText = _writeComponents[index].Address.Text;
                MatisseBasicSettings.Instance.WriteAddresses[index] = addressText;
                MatisseBasicSettings.Instance.WriteSizes[index] = Convert.ToInt32(_writeComponents[index].Size.SelectedItem);

                uint address;
                if (_pluginSettings.GetVariableNames().Contains(addressText))
                {
                    address = _pluginSettings.GetVariableAddress(addressText);
                }
                else
                {
                    try
                    {
                        address = Convert.ToUInt32(addressText, 16);
                    }
                    catch (Exception ex)
                    {
                        _writeComponents[index].Address.Text = ConvertAddressTextForCpuType(0, _cpuType);
                        MatisseBasicSettings.Instance.WriteAddresses[index] = _writeComponents[index].Address.Text;
                        return;
                    }
                }
                var size = Convert.ToUInt32(_writeComponents[index].Size.SelectedItem.ToString());
                uint data;
                try
                {
                    // Base-16 parsing accepts a leading "0x"; for example, "0x1FF" gives 511.
                    data = Convert.ToUInt32(_writeComponents[index].Data.Text, 16);
                }
                catch (Exception)
                {
                    // Data that is not hex, or too long for 32 bits, sends no request.
                    return;
                }
                switch (size)
                {
                    case 1:
                        // Extra bits are masked off before sending; for example, 0x1FF written as
                        // 1 byte sends 0xFF.
                        data &= 0xff;
                        _builtinApiAccessor.WriteMemory1Byte(Node.LsiPlugin, address, (byte)data);
                        break;
                    case 2:
                        data &= 0xffff;
                        if ((_cpuType == CpuType.Arm) && ((address & 0x0001) != 0))
                        {
                            MessageBox.Show("2-byte data should be aligned by 2.\n\n" + "Address: " + ConvertAddressTextForCpuType(address, _cpuType), "Error", MessageBoxButtons.OK);
                            return;
                        }
                        _builtinApiAccessor.WriteMemory2Byte(Node.LsiPlugin, address, (ushort)(data));
                        break;
                    case 4:
                        if ((_cpuType == CpuType.Arm) && ((address & 0x0003) != 0))
                        {
                            MessageBox.Show("4-byte data should be aligned by 4.\n\n" + "Address: " + ConvertAddressTextForCpuType(address, _cpuType), "Error", MessageBoxButtons.OK);
                            return;
                        }
                        // A 4-byte write sends the full 32-bit value without masking.
                        _builtinApiAccessor.WriteMemory4Byte(Node.LsiPlugin, address, data);
                        break;
                }
                // Shows the value that was actually sent, at the slot's width; for example, the
                // masked byte above shows as "0xFF". A failed alignment check returns earlier, so
                // the box keeps what the user typed.
                var format = string.Format("0x{{0:X0{0}}}", size * 2);
                _writeComponents[index].Data.Text = string.Format(format, data);
            }
        }

        private void MatisseDebugForm_Load(object sender, EventArgs e)
        {
        }

        private void MatisseDebugForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
        
        /// <summary>
        /// Sets the full address text as a tooltip only when the text is wider than the editable
        /// part of the box.
        /// </summary>
        private void UpdateAddressComboBoxToolTip(ComboBox comboBox)
        {
            string text = comboBox.Text;
            if (string.IsNullOrEmpty(text))
            {
                _addressComboBoxToolTip.SetToolTip(comboBox, null);
                return;
            }

            int textWidth = TextRenderer.MeasureText(
                text,
                comboBox.Font,
                Size.Empty,
                TextFormatFlags.NoPadding).Width;

            // The drop-down button's width is estimated as the scrollbar width plus 6 px. For
            // example, a 115 px client width with a 17 px scrollbar leaves 92 px.
            int editableWidth = comboBox.ClientSize.Width - SystemInformation.VerticalScrollBarWidth - 6;

            if (textWidth > editableWidth)
            {
                _addressComboBoxToolTip.SetToolTip(comboBox, text);
            }
            else
            {
                _addressComboBoxToolTip.SetToolTip(comboBox, null);
            }
        }

        /// <summary>
        /// When the chosen text is a variable with a known size, that size is copied into the same
        /// slot's size box. A size of 0 stops early, so hex text leaves the size box unchanged and
        /// skips the tooltip update.
        /// </summary>
        private void MemoryAddressComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            var varCmb = sender as ComboBox;
            if (varCmb == null)
            {
                return;
            }

            uint varSize = _pluginSettings.GetVariableSize(varCmb.Text);
            if (varSize == 0)
            {
                return;
            }

            ComboBox sizeCmb = null;
            int index = -1;

            // The read slots are searched first, then the write slots, to find the size box paired
            // with this address box.
            if (0 <= (index = _readComponents.FindIndex(component => component.Address == varCmb)))
            {
                sizeCmb = _readComponents[index].Size;
            }
            else if (0 <= (index = _writeComponents.FindIndex(component => component.Address == varCmb)))
            {
                sizeCmb = _writeComponents[index].Size;
            }

            if (sizeCmb == null)
            {
                return;
            }

            // Sizes above 5 fall back to "1".
            if ((varSize == 0) || (5 < varSize))
            {
                sizeCmb.SelectedItem = "1";
            }
            else
            {
                sizeCmb.SelectedItem = varSize.ToString();
            }

            UpdateAddressComboBoxToolTip(varCmb);
        }

        /// <summary>
        /// Sends the reset request and does not wait for a reply.
        /// </summary>
        private void cpuResetButton_Click(object sender, EventArgs e)
        {
            _builtinApiAccessor.ResetMatisse(Node.LsiPlugin);
        }
    }
}
