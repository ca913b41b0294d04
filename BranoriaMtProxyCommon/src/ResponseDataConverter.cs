/*
 * Converts ResponseData to and from its wire form: four big-endian 32-bit fields at offsets 0, 4,
 * 8 and 12, followed by two big-endian 64-bit fields at 16 and 24.
 */
using Branoria.RapidScope.Plugin;

namespace Branoria.MtProxy.Common
{
    public static class ResponseDataConverter
    {
        private static readonly int StructSize;

        static unsafe ResponseDataConverter()
        {
            // The buffer length is the struct's unmanaged size as sizeof reports it; bytes not
            // covered by the six fields stay zero.
            StructSize = sizeof(ResponseData);
        }

        public static byte[] ToByteArray(ResponseData st)
        {
            byte[] answer = new byte[StructSize];

            NetworkByteOrderBitConverter.UInt32ToByte((uint)st.Sender, answer, 0);
            NetworkByteOrderBitConverter.UInt32ToByte((uint)st.Receivers, answer, 4);
            NetworkByteOrderBitConverter.UInt32ToByte(st.ParameterId, answer, 8);
            NetworkByteOrderBitConverter.UInt32ToByte(st.ApiToken, answer, 12);
            NetworkByteOrderBitConverter.UInt64ToByte(st.Data, answer, 16);
            NetworkByteOrderBitConverter.UInt64ToByte(st.Data2, answer, 24);

            return answer;
        }

        public static ResponseData FromByteArray(byte[] bytes, int offset = 0)
        {
            // bytes must hold 32 bytes from offset on; the 64-bit reads throw if they run past the
            // end.
            return new ResponseData
            {
                Sender = (Node)NetworkByteOrderBitConverter.ByteToUInt32(bytes, offset),
                Receivers = (Node)NetworkByteOrderBitConverter.ByteToUInt32(bytes, offset + 4),
                ParameterId = NetworkByteOrderBitConverter.ByteToUInt32(bytes, offset + 8),
                ApiToken = NetworkByteOrderBitConverter.ByteToUInt32(bytes, offset + 12),
                Data = NetworkByteOrderBitConverter.ByteToUInt64(bytes, offset + 16),
                Data2 = NetworkByteOrderBitConverter.ByteToUInt64(bytes, offset + 24)
            };
        }
    }
}
