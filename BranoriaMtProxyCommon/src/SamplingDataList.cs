/*
 * A list of SamplingData that serializes itself through SamplingDataConverter as back-to-back
 * big-endian records.
 */
using System.Collections.Generic;
using Branoria.RapidScope.Plugin;

namespace Branoria.MtProxy.Common
{
    public class SamplingDataList : List<SamplingData>, IStreamResult
    {
        public byte[] ToByteArray()
        {
            return SamplingDataConverter.ToByteArray(this);
        }
    }
}
