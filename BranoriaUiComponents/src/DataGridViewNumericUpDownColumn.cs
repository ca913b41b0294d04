/*
 * Adds a DataGridView column whose cells store numbers as strings and edit them in a
 * NumericUpDown. The column gives the grid a cell template, and Clone copies the template's range
 * and base into each new cell. When editing starts, the cell pushes those settings and its parsed
 * text into the grid's editing control. On commit, ParseFormattedValue turns the control's number
 * back into text, with a 0x prefix in hexadecimal mode.
 */
using System;
using System.Windows.Forms;

namespace Branoria.UiComponents
{
    public class DataGridViewNumericUpDownColumn : DataGridViewColumn
    {
        /// <summary>
        /// The cell passed to the base becomes CellTemplate, so its Minimum, Maximum and
        /// Hexadecimal are the values Clone copies into new cells.
        /// </summary>
        public DataGridViewNumericUpDownColumn() : base(new DataGridViewNumericUpDownCell()) { }
        public override DataGridViewCell CellTemplate
        {
            get { return base.CellTemplate; }
            set { base.CellTemplate = value; }
        }
    }

    public class DataGridViewNumericUpDownCell : DataGridViewTextBoxCell
    {
        public decimal Minimum { get; set; }
        public decimal Maximum { get; set; }
        public bool Hexadecimal { get; set; }
        public override object Clone()
        {
            // A cell made from the column's template keeps its range and base.
            var cell = (DataGridViewNumericUpDownCell)base.Clone();
            cell.Minimum = Minimum;
            cell.Maximum = Maximum;
            cell.Hexadecimal = Hexadecimal;
            return cell;
        }
        public override void InitializeEditingControl(int rowIndex, object
            initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            // The grid creates this control from EditType and reuses it, so each cell pushes its
            // own range and base in again.
            DataGridViewNumericUpDownCellEditingControl ctl = DataGridView.EditingControl as DataGridViewNumericUpDownCellEditingControl;
            if(this.Value != null)
            {
                ctl.Minimum = Minimum;
                ctl.Maximum = Maximum;
                ctl.Hexadecimal = Hexadecimal;                
                if (Hexadecimal)
                {
                    // With base 16, Convert.ToUInt32 accepts the 0x prefix this cell writes, so
                    // "0x1F" gives 31. Minimum and Maximum are set first so the value is checked
                    // against this cell's limits, not ones left from an earlier edit.
                    ctl.Value = Convert.ToUInt32((string)this.Value, 16);
                }
                else
                {
                    ctl.Value = Convert.ToUInt32((string)this.Value, 10);
                }
            }
        }
        public override Type EditType
        {
            get { return typeof(DataGridViewNumericUpDownCellEditingControl); }
        }
        public override Type ValueType
        {
            // Values are held as text so a hexadecimal cell can keep its 0x form.
            get { return typeof(string); }
        }
        public override object DefaultNewRowValue
        {
            get { return Hexadecimal ? "0x0" : "0"; }
        }
        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, System.ComponentModel.TypeConverter formattedValueTypeConverter, System.ComponentModel.TypeConverter valueTypeConverter)
        {
            // formattedValue is the control's decimal Value, a number even in hexadecimal mode, so
            // the parse yields its decimal text.
            var val = base.ParseFormattedValue(formattedValue.ToString(), cellStyle, formattedValueTypeConverter, valueTypeConverter);
            if (Hexadecimal)
            {
                // Example: the control holds 31, Convert.ToUInt32 reads "31", and the cell stores
                // "0x1F".
                return "0x"+Convert.ToUInt32(val).ToString("X");
            }
            else
            {
                return val.ToString();
            }
        }
    }

    public class DataGridViewNumericUpDownCellEditingControl : NumericUpDown, IDataGridViewEditingControl
    {
        private DataGridView dataGridView;
        private bool valueChanged = false;
        private int rowIndex;
        public object EditingControlFormattedValue
        {
            get
            {
                return this.Value;
            }
            set
            {
                // A string is parsed as a decimal number, never as hexadecimal; any other value is
                // ignored.
                var s = value as string;
                if (s != null)
                {
                    this.Value = Decimal.Parse(s);
                }
            }
        }
        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }
        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            this.Font = dataGridViewCellStyle.Font;
        }
        public int EditingControlRowIndex
        {
            get
            {
                return rowIndex;
            }
            set
            {
                rowIndex = value;
            }
        }
        public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
        { // WantsInputKey: キー入力を取得するか？
            return false;
        }

        public bool RepositionEditingControlOnValueChange
        {
            get { return false; }
        }

        public DataGridView EditingControlDataGridView
        {
            get { return dataGridView; }
            set { dataGridView = value; }
        }

        public bool EditingControlValueChanged
        {
            get { return valueChanged; }
            set { valueChanged = value; }
        }

        public Cursor EditingPanelCursor
        {
            get { return base.Cursor; }
        }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            // これを指定しておかないと、CellValueChangedイベントが上がらない
            valueChanged = true;
            // The grid must have set EditingControlDataGridView before the value changes. The flag
            // is what the grid reads back through EditingControlValueChanged.
            this.EditingControlDataGridView.NotifyCurrentCellDirty(true);
            base.OnValueChanged(eventargs);
        }
        public void PrepareEditingControlForEdit(bool selectAll)
        {
        }
    }
}
