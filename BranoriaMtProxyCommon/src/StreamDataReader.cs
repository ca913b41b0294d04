/*
 * Reads big-endian values, fixed-size byte blocks and zero-terminated UTF-8 strings from a
 * MemoryStream, moving its position forward.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Branoria.RapidScope.Plugin;

namespace Branoria.MtProxy.Common
{
    public static class StreamDataReader
    {
        public static byte[] ReadBytes(System.IO.MemoryStream ms, int byteSize)
        {
            byte[] answer = new byte[byteSize];

            // A short read, where fewer than byteSize bytes are left in the stream, throws
            // ArgumentException; the stream position has still moved past the bytes that were
            // read.
            if (byteSize != ms.Read(answer, 0, byteSize))
            {
                throw new ArgumentException();
            }

            return answer;
        }

        public static UInt32 ReadUInt(System.IO.MemoryStream ms)
        {
            byte[] answer = new byte[4];

            if(4 != ms.Read(answer, 0, 4))
            {
                throw new ArgumentException();
            }

            return NetworkByteOrderBitConverter.ByteToUInt32(answer, 0);
        }
        /// <summary>
        /// 文字数に関わらずNULL終端とみなしてパースする
        /// </summary>
        /// <param name="ms"></param>
        /// <returns></returns>
        public static string ReadString(System.IO.MemoryStream ms)
        {
            var bytes = new List<Byte>();
            int b;

            // NULLで終わるまで取り出す
            while ((b = ms.ReadByte()) > 0)
            {
                // Reading stops at the first zero byte, which is consumed but not kept, or at the
                // end of the stream, where ReadByte returns -1.
                bytes.Add((byte)b);
            }

            return NetworkByteOrderBitConverter.ByteToString(bytes.ToArray());
        }

        public static Node ReadNode(System.IO.MemoryStream ms)
        {
            return (Node)ReadUInt(ms);
        }
    }
}
