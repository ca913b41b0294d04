/*
 * Holds chart samples as value-type points and exposes a fixed-capacity ring buffer of them
 * through the IList interface. ChartPoint pairs an unsigned time count with an optional raw sample
 * and a 64-bit typed value, where a null raw sample marks a time that has no data. ChartPoints
 * forwards every read and append to a ChartPointRingBuffer and throws NotSupportedException for
 * indexed writes, Insert, RemoveAt and Remove, so points can only be appended at the tail or
 * dropped from the head. Because ChartPoint is a struct, each point read from the list is a copy.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Branoria.RapidScope.Chart
{
    /// <summary>
    /// ChartPointクラス
    /// (x, y)データ保持のためのクラス
    /// </summary>
    public struct ChartPoint
    {
        private uint _timeCount;
        /// <summary>
        /// Null marks a point that has a time but no sample; the trigger searches skip such points
        /// and the CSV saves either skip them or leave the value column empty.
        /// </summary>
        private int? _rawData;
        /// <summary>
        /// Holds the value in the sample's own type; float samples are kept as their 32-bit
        /// pattern, which the CSV save and the float trigger search turn back into a float with
        /// BitConverter.
        /// </summary>
        private long _typedData;

        /// <summary>
        /// X軸の値
        /// </summary>
        public uint TimeCount
        {
            get { return _timeCount; }
            set
            {
                _timeCount = value;
            }
        }

        /// <summary>
        /// Y軸の値
        /// </summary>
        public int? RawData
        {
            get { return _rawData; }
            set
            {
                _rawData = value;
            }
        }

        /// <summary>
        /// RawDataの型での値
        /// </summary>
        public long TypedData
        {
            get { return _typedData; }
            set { _typedData = value; }
        }

        /// <summary>
        /// (x, y)
        /// </summary>
        /// <param name="time_count"></param>
        /// <param name="data"></param>
        public ChartPoint( uint time_count, int? data )
        {
            _timeCount = time_count;
            _rawData = data;
            // A struct constructor must assign every field, so TypedData starts at zero and is set
            // afterwards, for example with an object initializer.
            _typedData = 0L;
        }

        /// <summary>
        /// yなしデータ
        /// </summary>
        /// <param name="time_count"></param>
        public ChartPoint( uint time_count )
        {
            _timeCount = time_count;
            _rawData = null;
            _typedData = 0L;
        }

        /// <summary>
        /// データコピー
        /// </summary>
        /// <param name="other"></param>
        public void Copy( ChartPoint other )
        {
            // Only time and raw sample are copied; this point's TypedData keeps its previous
            // value.
            TimeCount = other.TimeCount;
            RawData = other.RawData;
        }

        /// <summary>
        /// 値が同じかどうか
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool IsSame( ChartPoint other )
        {
            // Used by IndexOf and Contains; TypedData is not compared, and two null raw samples
            // are equal under the lifted nullable ==.
            return ( TimeCount == other.TimeCount && RawData == other.RawData );
        }

        /// <summary>
        /// 文字列変換
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // A null raw sample prints as an empty string, so a point at time 5 with no data gives
            // "5, ".
            return TimeCount.ToString() + ", " + RawData.ToString();
        }
    }

    public class ChartPoints : IList<ChartPoint>
    {
        private readonly ChartPointRingBuffer buf;

        /// <summary>
        /// The capacity is fixed at construction; appending to a full list throws from the ring
        /// buffer instead of overwriting the oldest point.
        /// </summary>
        public ChartPoints( int size )
        {
            buf = new ChartPointRingBuffer( size );
        }

        public int Count
        {
            get
            {
                return buf.Count;
            }
        }

        public bool IsReadOnly
        {
            get
            {
                return true;
            }
        }

        public ChartPoint this[int index]
        {
            get
            {
                // Index 0 is the oldest stored point, not array slot 0; the ring buffer maps the
                // index from its head.
                return buf.ElementAt( index );
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public ChartPoint ElementAt( int index )
        {
            return buf.ElementAt( index );
        }

        /// <summary>
        /// グラフ点列を返す
        /// </summary>
        /// <returns></returns>
        public List<ChartPoint> ToList()
        {
            return buf.ToList();
        }

        /// <summary>
        /// 指定された範囲のグラフ点列を返す
        /// </summary>
        /// <param name="index"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public List<ChartPoint> GetRange( int index, int count )
        {
            return buf.GetRange( index, count );
        }

        /// <summary>
        /// グラフ点を末尾に連結する
        /// </summary>
        /// <param name="item"></param>
        public void Add( ChartPoint item )
        {
            // Only time and raw sample are forwarded, so the appended point's TypedData is stored
            // as zero.
            Add( item.TimeCount, item.RawData );
        }

        /// <summary>
        /// グラフ点を末尾に連結する
        /// </summary>
        /// <param name="time_count"></param>
        /// <param name="raw_data"></param>
        public void Add( uint time_count, int? raw_data )
        {
            buf.AddLast( time_count, raw_data );
        }

        /// <summary>
        /// グラフ点を末尾に連結する
        /// </summary>
        /// <param name="time_count"></param>
        /// <param name="raw_data"></param>
        /// <param name="typed_data"></param>
        public void Add( uint time_count, int? raw_data, long typed_data )
        {
            buf.AddLast( time_count, raw_data, typed_data );
        }

        /// <summary>
        /// グラフ点列を末尾に連結する
        /// </summary>
        /// <param name="points"></param>
        public void AddRange( List<ChartPoint> points )
        {
            buf.AddRange( points );
        }

        /// <summary>
        /// クリア
        /// </summary>
        public void Clear()
        {
            buf.Clear();
        }

        /// <summary>
        /// 先頭から指定された数のデータを削除
        /// </summary>
        /// <param name="count"></param>
        public void RemoveHead( int count )
        {
            // Frees count slots at the front so that later Add calls fit; a negative count or one
            // above Count throws.
            buf.RemoveHead( count );
        }

        /// <summary>
        /// Scans in time order and returns the first point equal by IsSame, or -1 when none is.
        /// </summary>
        public int IndexOf( ChartPoint item )
        {
            for( int i = 0; i < buf.Count; i++ )
            {
                if( buf.ElementAt( i ).IsSame( item ) )
                {
                    return i;
                }
            }

            return -1;
        }

        public void Insert( int index, ChartPoint item )
        {
            throw new NotSupportedException();
        }

        public void RemoveAt( int index )
        {
            throw new NotSupportedException();
        }

        public bool Contains( ChartPoint item )
        {
            return ( IndexOf( item ) != -1 ) ? true : false;
        }

        public void CopyTo( ChartPoint[] array, int arrayIndex )
        {
            if( array == null )
            {
                throw new ArgumentNullException();
            }

            if( arrayIndex < 0 )
            {
                throw new ArgumentException();
            }

            // Elements are written from array[arrayIndex], e.g. Count 10, arrayIndex 3 and an
            // 8-slot array copy items 0 to 4 into slots 3 to 7.
            for( int i = 0, n = Math.Min( buf.Count, array.Length - arrayIndex ); i < n; i++ )
            {
                array[i + arrayIndex] = buf.ElementAt( i );
            }
        }

        public bool Remove( ChartPoint item )
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Count is reread on each step, so points appended during the enumeration are also
        /// yielded.
        /// </summary>
        public IEnumerator<ChartPoint> GetEnumerator()
        {
            for( int i = 0; i < buf.Count; i++ )
            {
                yield return buf.ElementAt( i );
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }
}
