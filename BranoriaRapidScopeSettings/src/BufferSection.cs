/*
 * Hands out buffer slots in groups of four, so values of 1, 2 or 4 bytes get aligned addresses. A
 * BufferSection holds four slots with consecutive addresses. A 2-byte value must start at slot 0
 * or 2, and a 4-byte value needs all four slots. Slots covered by a wider value are marked
 * reserved with Size 0. This keeps them from being taken again and from being reported as a
 * value's address. BufferSections is an ordered list of sections starting at addresses 0, 4, 8 and
 * so on. Reservations there are first fit.
 */
using System;
using System.Linq;
using System.Collections.Generic;

namespace Branoria.RapidScope.Settings
{
    public class BufferLinkStatus
    {
        public int Size { get; set; }
        public bool Reserved { get; set; }
        public int BufferAddress { get; set; }
        public int ValueIndex { get; set; }

        public BufferLinkStatus(int size, bool enable, int bufferAddress, int valueIndex)
        {
            Size = size;
            Reserved = enable;
            BufferAddress = bufferAddress;
            ValueIndex = valueIndex;
        }
    }

    public class BufferSection
    {
        public static readonly int SectionSize = 4;

        private BufferLinkStatus[] _linkStatus;

        public BufferSection(int startIndex)
        {
            Clear(startIndex);
        }

        public void Clear(int startIndex)
        {
            // Every slot starts unreserved with Size 1. Addresses run from startIndex upward; for
            // example, startIndex 8 gives 8, 9, 10 and 11.
            _linkStatus = new BufferLinkStatus[4] { 
                new BufferLinkStatus(1, false, startIndex + 0, 0), // BufferAddress is constant from now
                new BufferLinkStatus(1, false, startIndex + 1, 0),
                new BufferLinkStatus(1, false, startIndex + 2, 0),
                new BufferLinkStatus(1, false, startIndex + 3, 0),
            };
        }

        public bool ReserveBuffer(int dataSize, int valueIndex)
        {
            // A 1-byte value takes the lowest-numbered free slot. A free slot still has Size 1
            // from Clear, so only the flag and index change.
            if (dataSize == 1) {
                for (int i = 0; i < _linkStatus.Length; i++) {
                    if (!_linkStatus[i].Reserved) {
                        _linkStatus[i].Reserved = true;
                        _linkStatus[i].ValueIndex = valueIndex;
                        return true;
                    }
                }
                return false;
            }
            else if (dataSize == 2) {
                // A 2-byte value needs both slots of the pair free. The head slot takes Size 2 and
                // the index, and its partner gets Size 0.
                if (!_linkStatus[0].Reserved && !_linkStatus[1].Reserved) {
                    _linkStatus[0].Size = 2;
                    _linkStatus[0].Reserved = true;
                    _linkStatus[0].ValueIndex = valueIndex;
                    _linkStatus[1].Size = 0;
                    _linkStatus[1].Reserved = true;
                    return true;
                }
                else if (!_linkStatus[2].Reserved && !_linkStatus[3].Reserved) {
                    _linkStatus[2].Size = 2;
                    _linkStatus[2].Reserved = true;
                    _linkStatus[2].ValueIndex = valueIndex;
                    _linkStatus[3].Size = 0;
                    _linkStatus[3].Reserved = true;
                    return true;
                }
                return false;
            }
            else if (dataSize == 4) {
                // A 4-byte value needs an empty section. Slot 0 then holds Size 4, and slots 1 to
                // 3 get Size 0.
                if (!_linkStatus[0].Reserved && !_linkStatus[1].Reserved && !_linkStatus[2].Reserved && !_linkStatus[3].Reserved) {
                    _linkStatus[0].Size = 4;
                    _linkStatus[0].Reserved = true;
                    _linkStatus[0].ValueIndex = valueIndex;
                    _linkStatus[1].Size = 0;
                    _linkStatus[1].Reserved = true;
                    _linkStatus[2].Size = 0;
                    _linkStatus[2].Reserved = true;
                    _linkStatus[3].Size = 0;
                    _linkStatus[3].Reserved = true;
                    return true;
                }
                return false;
            }
            else {
                // Any other size throws instead of returning false, so
                // BufferSections.ReserveBuffer passes the exception up from the first section it
                // tries.
                throw new ArgumentException("dataSize should be 1, 2, 4");
            }
        }

        /// <summary>
        /// Encodes the section layout. 3 means one 4-byte value. 2 means 2-byte values in both
        /// pairs. 1 means a 2-byte value only in slots 0-1. Anything else is 0, including a lone
        /// 2-byte value in slots 2-3 or only 1-byte values.
        /// </summary>
        public uint GetLinkMode()
        {
            if (_linkStatus[0].Size == 4 && _linkStatus[0].Reserved) {
                return 3;
            }
            else if (_linkStatus[0].Size == 2 && _linkStatus[0].Reserved) {
                if (_linkStatus[2].Size == 2 && _linkStatus[2].Reserved) {
                    return 2;
                }
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Returns the address of the first reserved group whose ValueIndex matches, or -1 when none
        /// does.
        /// </summary>
        public int FindBufferAddress(int valueIndex)
        {
            // Reserved slots with Size 0 are covered slots, so only head slots can match. Free
            // slots are excluded even though their ValueIndex is 0.
            var link = _linkStatus.FirstOrDefault(l => l.Reserved && l.Size != 0 && l.ValueIndex == valueIndex);
            if (link == null) {
                return -1;
            }

            return link.BufferAddress;
        }
    }

    public class BufferSections : List<BufferSection>
    {
        public BufferSections(int capacity)
        {
            // Section i gets startIndex i*4; for example, capacity 3 gives sections at 0, 4 and 8.
            Capacity = capacity;

            for (int i = 0; i < capacity; i++) {
                Add(new BufferSection(i * BufferSection.SectionSize));
            }
        }

        public bool ReserveBuffer(int dataSize, int valueIndex)
        {
            // Sections are tried in order, and the first one that accepts the value keeps it.
            // False means no section had room of that shape.
            for (int i = 0; i < Capacity; i++) {
                if (this[i].ReserveBuffer(dataSize, valueIndex)) {
                    return true;
                }
            }
            return false;
        }

        public uint[] GetLinkMode()
        {
            // Returns one mode per section, in list order.
            return this.Select(section => section.GetLinkMode()).ToArray();
        }

        /// <summary>
        /// Clears every reservation and assigns addresses again from each section's position, as
        /// the constructor does.
        /// </summary>
        public void Initialize()
        {
            int startIndex = 0;
            foreach (var section in this) {
                section.Clear(startIndex);
                startIndex += BufferSection.SectionSize;
            }
        }

        public int FindBufferAddress(int valueIndex)
        {
            // Returns the address from the earliest section that holds this index, or -1 if none
            // does.
            var addrs = this.Select(section => section.FindBufferAddress(valueIndex)).Where(bufAddr => bufAddr != -1);
            if (addrs.Count() == 0) {
                return -1;
            }
            return addrs.First();
        }
    }
}
