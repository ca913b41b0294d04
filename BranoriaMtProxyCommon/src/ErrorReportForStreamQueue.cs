/*
 * Lets an ErrorReport travel as an IStreamResult, serialized through ErrorReportConverter.
 */
using Branoria.RapidScope.Plugin;

namespace Branoria.MtProxy.Common
{
    public class ErrorReportForStreamQueue : ErrorReport, IStreamResult
    {
        public ErrorReportForStreamQueue(uint errorCode, uint errorReportNumber, string message) : base(errorCode, errorReportNumber, message)
        {
        }

        public byte[] ToByteArray()
        {
            return ErrorReportConverter.ToByteArray(this);
        }
    }
}
