/*
 * Serializes SamplingData records as three big-endian 32-bit fields, Time, Ch and Data, at offsets
 * 0, 4 and 8, and reads one record back from a byte array.
 */
using Branoria.RapidScope.Plugin;

namespace Branoria.MtProxy.Common
{
    public static class SamplingDataConverter
    {
        private static readonly int StructSize;

        static unsafe SamplingDataConverter()
        {
            StructSize = sizeof(SamplingData);
        }

        public static byte[] ToByteArray(SamplingData st)
        {
            byte[] answer = new byte[StructSize];

            NetworkByteOrderBitConverter.UInt32ToByte(st.Time, answer, 0);
            NetworkByteOrderBitConverter.UInt32ToByte(st.Ch, answer, 4);
            NetworkByteOrderBitConverter.UInt32ToByte(st.Data, answer, 8);

            return answer;
        }

        public static byte[] ToByteArray(SamplingDataList samplingDataList)
        {
            // Records are laid end to end with a stride of StructSize, the struct's unmanaged
            // size, and an empty list gives an empty array. With a stride of 12, record 2 starts
            // at byte 24.
            byte[] answer = new byte[StructSize * samplingDataList.Count];

            for(int i = 0; i < samplingDataList.Count; i++)
            {
                SamplingData samplingData = samplingDataList[i];
                NetworkByteOrderBitConverter.UInt32ToByte(samplingData.Time, answer, StructSize * i);
                NetworkByteOrderBitConverter.UInt32ToByte(samplingData.Ch, answer, StructSize * i + 4);
                NetworkByteOrderBitConverter.UInt32ToByte(samplingData.Data, answer, StructSize * i + 8);
            }

            return answer;
        }

        public static SamplingData FromByteArray(byte[] bytes, int offset)
        {
            // Reads 12 bytes from offset; fields past the end of bytes come back partial or 0
            // instead of throwing.
            return new SamplingData() { Time = NetworkByteOrderBitConverter.ByteToUInt32(bytes, offset), Ch = NetworkByteOrderBitConverter.ByteToUInt32(bytes, offset+4), Data = NetworkByteOrderBitConverter.ByteToUInt32(bytes, offset+8) };
        }
    }
}
