/*
 * Serializes an ErrorReport into a header of three big-endian 32-bit fields followed by the UTF-8
 * message.
 */
using System;
using Branoria.RapidScope.Plugin;

namespace Branoria.MtProxy.Common
{
    public static class ErrorReportConverter
    {
        public static byte[] ToByteArray (ErrorReport errorReport)
        {
            // The body is sized by MessageLength, not by the encoded message. A shorter message
            // therefore leaves trailing zeros, and a null message leaves the body all zero.
            byte[] answer = new byte[ErrorReport.HeaderSize + errorReport.MessageLength];

            NetworkByteOrderBitConverter.UInt32ToByte(errorReport.ErrorCode, answer, 0);
            NetworkByteOrderBitConverter.UInt32ToByte(errorReport.Number, answer, 4);
            NetworkByteOrderBitConverter.UInt32ToByte(errorReport.MessageLength, answer, 8);

            if (errorReport.Message != null)
            {
                byte[] messageBytes = NetworkByteOrderBitConverter.StringToByte(errorReport.Message);
                Array.Copy(messageBytes, 0, answer, ErrorReport.HeaderSize, messageBytes.Length);
            }

            return answer;
        }
    }
}
