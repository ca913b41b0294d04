/*
 * Models one device parameter with a fixed id, attribute, address, byte size, bit offset and
 * range. Its value is kept inside the range from minimum to maximum. The constructor clamps the
 * initial value, and that clamped value also becomes the default that Reset restores. The Value
 * setter clamps as well and raises PropertyChanged when it assigns. ToString shows the value
 * through the optional string table.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;

namespace Branoria.RapidScope.Settings
{
    public class LsiParameter : INotifyPropertyChanged
    {
        private readonly uint _id;
        private readonly ParameterAttribute _attribute;
        private readonly uint _address;
        private readonly byte _size;
        private readonly byte _offset;
        private readonly uint _min;
        private readonly uint _max;
        private uint _value;
        private readonly uint _defaultValue;

        private Dictionary<uint, string> _stringTable;

        public event PropertyChangedEventHandler PropertyChanged;

        public LsiParameter(uint parameterId, ParameterAttribute attribute, uint address, byte size, byte offset, uint min, uint max, uint initialValue, Dictionary<uint, string> stringTable = null)
        {
            _id = parameterId;
            _attribute = attribute;
            _address = address;
            _size = size;
            _offset = offset;
            _min = min;
            _max = max;
            _stringTable = stringTable;

            // Clamping example: with min 10 and max 100, an initial value of 150 makes both value
            // and default 100. An initial value of 5 makes both 10.
            if (initialValue > max)
            {
                _value = max;
                _defaultValue = max;
            }
            else if (initialValue < min)
            {
                _value = min;
                _defaultValue = min;
            }
            else
            {
                _value = initialValue;
                _defaultValue = initialValue;
            }
        }

        public override string ToString()
        {
            // Uses the label when the table has one for the current value. Otherwise it shows the
            // decimal number; for example, with table {0:"Off", 1:"On"}, value 1 gives "On" and
            // value 2 gives "2".
            if (_stringTable != null && _stringTable.ContainsKey(_value))
            {
                return _stringTable[_value];
            }
            else
            {
                return _value.ToString();
            }
        }

        public void Reset()
        {
            // Writes the field directly, so PropertyChanged is not raised.
            _value = _defaultValue;
        }

        /// <summary>
        /// Parameter ID
        /// </summary>
        public uint Id
        {
            get { return _id; }
        }

        /// <summary>
        /// Parameter Attribute (specifies reading register (Index) or writing register (Data))
        /// </summary>
        public ParameterAttribute Attribute
        {
            get { return _attribute; }
        }

        /// <summary>
        /// Parameter Address
        /// </summary>
        public uint Address
        {
            get { return _address; }
        }

        /// <summary>
        /// Parmeter Size (num of BYTE from LSB)
        /// </summary>
        public byte Size
        {
            get { return _size; }
        }

        /// <summary>
        /// Parameter Offset (num of bit from LSB)
        /// </summary>
        public byte Offset
        {
            get { return _offset; }
        }

        /// <summary>
        /// Parameter Minimum
        /// </summary>
        public uint Minimum
        {
            get { return _min; }
        }

        /// <summary>
        /// Parameter Maximum
        /// </summary>
        public uint Maximum
        {
            get { return _max; }
        }

        /// <summary>
        /// Parameter Value
        /// </summary>
        /// <remarks>
        /// Use values that can be rounded off for the width
        /// </remarks>
        public uint Value
        {
            get { return _value; }
            set
            {
                bool changed = false;

                // The out-of-range branches assign the bound and set changed, even if the value
                // already equals that bound. For example, with max 100 and current value 100,
                // setting 150 still raises the event.
                if (value.CompareTo(Minimum) < 0)
                {
                    _value = _min;
                    changed = true;
                }
                else if (0 < value.CompareTo(Maximum))
                {
                    _value = _max;
                    changed = true;
                }
                else if (value.CompareTo(_value) != 0)
                {
                    _value = value;
                    changed = true;
                }

                // The event fires only if a handler is attached.
                if (PropertyChanged != null && changed)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("Value"));
                }
            }
        }

        /// <summary>
        /// Get StringTable
        /// </summary>
        /// <remarks>
        /// This might be null
        /// </remarks>
        public Dictionary<uint, string> StringTable
        {
            // Returns the same dictionary instance the constructor received, so edits to it change
            // what ToString shows.
            get { return _stringTable; }
        }
    }
}
