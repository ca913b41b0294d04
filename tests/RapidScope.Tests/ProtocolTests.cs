/*
 * Unit tests fix the byte layout of the wire protocol: big-endian word conversion, the argument
 * stream that reads and writes padded values inside a declared block size, and the converters for
 * fixed-size records. Each test builds bytes in memory, runs them through the converters and
 * asserts exact bytes or round trips, so a change to any encoder shows up here as a byte mismatch.
 */
using System.IO;
using Branoria.MtProxy.Common;
using Branoria.RapidScope.Plugin;
using Xunit;

namespace RapidScope.Tests
{
    public class ProtocolTests
    {
        [Fact]
        public void WordsAreBigEndianAndShortTailsAreHandled()
        {
            var bytes = new byte[8];
            // The most significant byte of 0x01020304 lands at offset 0, and the other four bytes
            // of the buffer stay zero.
            NetworkByteOrderBitConverter.UInt32ToByte(0x01020304u, bytes, 0);
            Assert.Equal(new byte[] { 1, 2, 3, 4, 0, 0, 0, 0 }, bytes);
            // Only the highest and lowest bits are set, so the round trip checks both ends of the
            // eight-byte word.
            NetworkByteOrderBitConverter.UInt64ToByte(0x8000000000000001ul, bytes, 0);
            Assert.Equal(0x8000000000000001ul, NetworkByteOrderBitConverter.ByteToUInt64(bytes, 0));

            // A short single word is right-aligned, a short array tail left-aligned.
            Assert.Equal(0x00010203u, NetworkByteOrderBitConverter.ByteToUInt32(new byte[] { 1, 2, 3 }, 0));
            // Six bytes give the full word 01 02 03 04, then a tail of 05 06 that fills the high
            // half of the second word as 0x05060000.
            Assert.Equal(new[] { 0x01020304u, 0x05060000u }, NetworkByteOrderBitConverter.ByteToUInt32(new byte[] { 1, 2, 3, 4, 5, 6 }, 0, 6));

            // Strings are padded with at least one zero byte to a word boundary.
            var words = NetworkByteOrderBitConverter.StringToUInt32("abcd");
            // Four characters already fill a word, so the padding is a whole extra zero word after
            // 0x61626364.
            Assert.Equal(new[] { 0x61626364u, 0u }, words);
            // Converting back keeps the padding as four NUL characters rather than trimming it.
            Assert.Equal("abcd\0\0\0\0", NetworkByteOrderBitConverter.UInt32ToString(words));
        }

        /// <summary>
        /// A negative expectedSize is used below for the case that reads past the end of the data.
        /// </summary>
        private static ArgStream Args(int expectedSize, params byte[] bytes)
        {
            return new ArgStream(new MemoryStream(bytes), expectedSize);
        }

        [Fact]
        public void ArgStreamSkipsZeroPaddingAndChecksTheSize()
        {
            // A string of 5 bytes plus 3 zero bytes of padding fills 8 exactly.
            var args = Args(8, 0x61, 0x62, 0x63, 0x64, 0x00, 0, 0, 0);
            // ReadFinished does not throw here, so the three padding zeros after the terminator
            // count as consumed bytes of the 8-byte block.
            Assert.Equal("abcd", args.ReadString());
            args.ReadFinished();

            // A nonzero byte after the value means the block was longer than what was read.
            args = Args(8, 0, 0, 0, 1, 0, 7, 0, 0);
            // ReadUInt takes the first four bytes, and the 7 in the remaining bytes is what makes
            // ReadFinished throw.
            Assert.Equal(1u, args.ReadUInt());
            Assert.Throws<InvalidApiParameterException>(() => args.ReadFinished());

            // Reading more than the declared size is too short.
            args = Args(4, 0, 0, 0, 1, 0, 0, 0, 2);
            // Both reads succeed even though they take 8 bytes against a declared 4, and only
            // ReadFinished reports the overrun.
            args.ReadUInt();
            args.ReadUInt();
            Assert.Throws<InvalidApiParameterException>(() => args.ReadFinished());

            // A source read from its middle gives the bytes from there.
            var source = new MemoryStream(new byte[] { 9, 9, 9, 9, 0, 0, 0, 2 });
            // The stream starts at position 4, so the read gets 0,0,0,2 from there and not the
            // leading 9s.
            source.Position = 4;
            Assert.Equal(2u, new ArgStream(source, 4).ReadUInt());

            // Reading past the data itself.
            args = Args(-1, 0, 0);
            // Only two bytes exist for a four-byte read, and this failure is an ArgumentException,
            // not an InvalidApiParameterException.
            Assert.Throws<System.ArgumentException>(() => args.ReadUInt());

            // Writes read back after a rewind.
            args = new ArgStream();
            args.WriteArg(Node.ChartPlugin | Node.LsiPlugin);
            args.WriteArg(0xCAFEu);
            // Rewind returns to the start, so the reads see the written values in the order they
            // were written.
            args.Rewind();
            Assert.Equal(Node.ChartPlugin | Node.LsiPlugin, args.ReadNode());
            Assert.Equal(0xCAFEu, args.ReadUInt());
        }

        [Fact]
        public void RecordsConvertBothWays()
        {
            var response = new ResponseData { Sender = Node.MtProxy, Receivers = Node.RapidScope, ParameterId = 0x00050000, ApiToken = 7, Data = 0x1122334455667788, Data2 = 9 };
            var bytes = ResponseDataConverter.ToByteArray(response);
            Assert.Equal(ResponseData.StructSize, bytes.Length);
            // The record opens with the big-endian word 0x00000100.
            Assert.Equal(new byte[] { 0, 0, 1, 0 }, new[] { bytes[0], bytes[1], bytes[2], bytes[3] });
            Assert.Equal(response, ResponseDataConverter.FromByteArray(bytes));
            Assert.False(response.IsErrorData());
            // All other fields stay default, so only the ErrorReporter flag ORed into Sender turns
            // IsErrorData true.
            Assert.True(new ResponseData { Sender = Node.MtProxy | Node.ErrorReporter }.IsErrorData());

            var list = new SamplingDataList { new SamplingData { Time = 1, Ch = 2, Data = 3 }, new SamplingData { Time = 4, Ch = 8, Data = 0xFFFFFFFF } };
            bytes = list.ToByteArray();
            Assert.Equal(2 * SamplingData.StructSize, bytes.Length);
            // Samples sit back to back, so the second one starts at offset StructSize, and its
            // Data of 0xFFFFFFFF must survive the full unsigned range.
            Assert.Equal(list[1], SamplingDataConverter.FromByteArray(bytes, SamplingData.StructSize));
            Assert.Equal(list[0], SamplingDataConverter.FromByteArray(SamplingDataConverter.ToByteArray(list[0]), 0));

            bytes = new ErrorReportForStreamQueue(3, 5, "µs").ToByteArray();
            // "µs" is three bytes in UTF-8, with µ taking two, so the report is the header plus 3
            // bytes, with no padding to a word boundary.
            Assert.Equal(ErrorReport.HeaderSize + 3, bytes.Length);
            Assert.Equal(3u, NetworkByteOrderBitConverter.ByteToUInt32(bytes, 0));
            Assert.Equal(5u, NetworkByteOrderBitConverter.ByteToUInt32(bytes, 4));
            // The third header word, 3, equals the byte count of the text here, and the text then
            // starts at byte 12.
            Assert.Equal(3u, NetworkByteOrderBitConverter.ByteToUInt32(bytes, 8));
            Assert.Equal("µs", NetworkByteOrderBitConverter.ByteToString(new[] { bytes[12], bytes[13], bytes[14] }));
        }
    }
}
