/*
 * Converts between integers, strings and big-endian byte or 32-bit-word sequences, the layout used
 * in the proxy's frames. Multi-byte values are written most significant byte first. The array
 * methods pack bytes four to a word and handle a final partial word, and the string methods use
 * UTF-8. The other converters and StreamDataReader in this library build on these routines.
 */
using System;
using System.Linq;
using System.Text;

namespace Branoria.MtProxy.Common
{
    public static class NetworkByteOrderBitConverter
    {
        public static uint htonl(uint data)
        {
            // Swaps the four bytes whatever the host's endianness, so 0x11223344 becomes
            // 0x44332211; ntohl below does the same.
            var bytes = BitConverter.GetBytes(data);
            var converted = new byte[bytes.Length];
            converted[0] = bytes[3];
            converted[1] = bytes[2];
            converted[2] = bytes[1];
            converted[3] = bytes[0];
            return BitConverter.ToUInt32(converted, 0);
        }

        public static uint ntohl(uint data)
        {
            var bytes = BitConverter.GetBytes(data);
            var converted = new byte[bytes.Length];
            converted[0] = bytes[3];
            converted[1] = bytes[2];
            converted[2] = bytes[1];
            converted[3] = bytes[0];
            return BitConverter.ToUInt32(converted, 0);
        }

        public static void UInt16ToByte(UInt16 src, byte[] dst, int offset)
        {
            dst[offset + 0] = (byte)((src & 0xff00) >> 8);
            dst[offset + 1] = (byte)((src & 0x00ff) >> 0);
        }

        public static UInt16 ByteToUInt16(byte[] src, int offset)
        {
            // Reads two bytes, high byte first: {0x12, 0x34} gives 0x1234.
            return (UInt16)((src[offset + 0] << 8) | (src[offset + 1] << 0));
        }

        public static void UInt32ToByte(UInt32 src, byte[] dst, int offset)
        {
            // Big-endian: 0x11223344 is stored as 11 22 33 44 starting at offset.
            dst[offset + 0] = (byte)(src >> 24);
            dst[offset + 1] = (byte)(src >> 16);
            dst[offset + 2] = (byte)(src >> 8);
            dst[offset + 3] = (byte)(src >> 0);
        }

        public static UInt32 ByteToUInt32(byte[] src, int offset)
        {
            // No byte past the end of src is read. With fewer than four bytes left, the remaining
            // ones are combined right-aligned, so {0x12,0x34,0x56} gives 0x00123456, and none left
            // gives 0.
            int length = src.Length - offset;
            UInt32 answer;

            if (4 <= length)
            {
                answer = (UInt32)((src[offset + 0] << 24) | (src[offset + 1] << 16) | (src[offset + 2] << 8) | (src[offset + 3]));
            }
            else if (length == 3)
            {
                answer = (UInt32)((src[offset + 0] << 16) | (src[offset + 1] << 8) | (src[offset + 2]));
            }
            else if (length == 2)
            {
                answer = (UInt32)((src[offset + 0] << 8) | (src[offset + 1]));
            }
            else if (length == 1)
            {
                answer = (UInt32)(src[offset + 0]);
            }
            else
            {
                answer = 0;
            }
            return answer;
        }

        public static uint[] ByteToUInt32(byte[] src, int offset, int size)
        {
            var answer = new System.Collections.Generic.List<uint>();
            var read = 0;

            // Reads at most size bytes and stops early at the end of src; each full group of four
            // becomes one big-endian word.
            while (read < size && read + offset < src.Length)
            {
                UInt32 buf = 0;
                // A full word is taken only when four bytes remain both within size and within
                // src.
                if (read + 4 <= size && read + offset + 4 <= src.Length)
                {
                    buf = (UInt32)((src[read + offset + 0] << 24) | (src[read + offset + 1] << 16) | (src[read + offset + 2] << 8) | (src[read + offset + 3]));
                    answer.Add(buf);
                    read += 4;
                }
                else
                {
                    //4バイト分の配列になっていない場合
                    for (var i = 0; read + i < size && read + i + offset < src.Length; i++)
                    {
                        // A final partial group is left-aligned, unlike in the single-value
                        // overload: the two bytes {0x12,0x34} give 0x12340000, so callers need the
                        // byte count to drop the padding.
                        buf |= (UInt32)(src[read + i + offset] << (24 - 8 * i));
                    }
                    answer.Add(buf);
                    break;
                }
            }

            return answer.ToArray();
        }

        public static void UInt32ToByte(UInt32[] src, byte[] dst, int dstOffset, int size)
        {
            var index = 0;
            // Writes at most size bytes, never more than src holds and never past the end of dst.
            while (index < size && index < src.Length * 4 && dstOffset + index < dst.Length)
            {
                if (index + 4 <= size && (index + 4) / 4 <= src.Length)
                {
                    dst[dstOffset + index + 0] = (byte)((src[index / 4] & 0xff000000) >> 24);
                    dst[dstOffset + index + 1] = (byte)((src[index / 4] & 0x00ff0000) >> 16);
                    dst[dstOffset + index + 2] = (byte)((src[index / 4] & 0x0000ff00) >> 8);
                    dst[dstOffset + index + 3] = (byte)((src[index / 4] & 0x000000ff) >> 0);
                    index += 4;
                }
                else
                {
                    //4バイト分の配列になっていない場合   
                    for (var i = 0; index + i < size && index + i < src.Length * 4 && dstOffset + index + i < dst.Length; i++)
                    {
                        // The tail is ORed into dst rather than assigned, so any bits already in
                        // those dst bytes are kept. With size 6 and src {0x11223344,0x55667788},
                        // the output is 11 22 33 44 followed by 55 66.
                        dst[dstOffset + index + i] |= (byte)(src[(index + i) / 4] >> (24 - 8 * i));
                    }
                    break;
                }
            }

            return;
        }

        public static void UInt64ToByte(UInt64 src, byte[] dst, int offset)
        {
            dst[offset + 0] = (byte)(src >> 56);
            dst[offset + 1] = (byte)(src >> 48);
            dst[offset + 2] = (byte)(src >> 40);
            dst[offset + 3] = (byte)(src >> 32);
            dst[offset + 4] = (byte)(src >> 24);
            dst[offset + 5] = (byte)(src >> 16);
            dst[offset + 6] = (byte)(src >> 8);
            dst[offset + 7] = (byte)(src >> 0);
        }

        public static UInt64 ByteToUInt64(byte[] src, int offset)
        {
            var high = src[offset] << 24 | src[offset + 1] << 16 | src[offset + 2] << 8 | src[offset + 3];
            UInt32 low = (UInt32)(src[offset + 4] << 24 | src[offset + 5] << 16 | src[offset + 6] << 8 | src[offset + 7]);

            // Bytes 0..3 form the high half and bytes 4..7 the low half, so {00 00 00 01 00 00 00
            // 02} gives 0x0000000100000002.
            return (UInt64)(UInt32)high << 32 | low;
        }

        /// <summary>
        /// バイト列から文字列を取り出す
        /// </summary>
        /// <param name="byteString"></param>
        /// <returns></returns>
        public static string ByteToString(byte[] byteString)
        {
            // Decodes the whole array as UTF-8, so zero bytes become '\0' characters rather than
            // ending the string.
            return Encoding.UTF8.GetString(byteString);
        }

        public static string ByteToString(byte[] byteString, int length)
        {
            return Encoding.UTF8.GetString(byteString, 0, length);
        }

        /// <summary>
        /// 文字列をバイト列にする
        /// </summary>
        /// <param name="src"></param>
        /// <returns></returns>
        public static byte[] StringToByte(string src)
        {
            return Encoding.UTF8.GetBytes(src);
        }

        /// <summary>
        /// 文字列のバイト列をUInt32にして返す
        /// </summary>
        /// <param name="str">string</param>
        /// <returns>コンバートしたUInt32列</returns>
        public static uint[] StringToUInt32(string str)
        {
            var byteStr = new System.Collections.Generic.List<Byte>(System.Text.Encoding.UTF8.GetBytes(str));
            var intStr = new System.Collections.Generic.List<uint>();

            // 4バイト境界にするための余り
            var padding = 4 - (byteStr.Count % 4);

            // 4バイト境界になるようにパディングする
            for (int i = 0; i < padding; i++)
            {
                // The padding is 4 - Count % 4, so it is 1 to 4 bytes: a 5-byte string gets 3, and
                // an 8-byte string gets a full zero word. The result therefore always ends in at
                // least one zero byte, so a reader that stops at the first zero byte finds where
                // the string ends.
                byteStr.Add(0x00);
            }

            // 4バイトごとにビッグエンディアン変換しながらリストに追加する
            for (int i = 0; i < byteStr.Count(); i += 4)
            {
                uint data = (uint)(byteStr[i + 0] << 24) | (uint)(byteStr[i + 1] << 16) | (uint)(byteStr[i + 2] << 8) | (uint)(byteStr[i + 3]);
                intStr.Add(data);
            }

            return intStr.ToArray();
        }

        /// <summary>
        /// UInt32の文字列をStringにして返す
        /// </summary>
        /// <param name="stringUInt">UInt32の文字列</param>
        /// <returns>コンバートしたstring</returns>
        public static string UInt32ToString(uint[] stringUInt)
        {
            var byteStr = new System.Collections.Generic.List<byte>();

            // U32なバイト列をビッグエンディアン変換をしながらバイト列にして保存
            foreach (var i in stringUInt)
            {
                byteStr.Add((byte)((i & 0xff000000) >> 24));
                byteStr.Add((byte)((i & 0x00ff0000) >> 16));
                byteStr.Add((byte)((i & 0x0000ff00) >> 8));
                byteStr.Add((byte)((i & 0x000000ff) >> 0));
            }

            // Every byte is decoded, so the zero padding that StringToUInt32 adds comes back as
            // trailing '\0' characters.
            return Encoding.UTF8.GetString(byteStr.ToArray());
        }
    }
}
