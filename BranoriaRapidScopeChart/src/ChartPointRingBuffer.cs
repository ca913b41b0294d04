/*
 * Stores chart points in a fixed array used as a circular queue: head is the array slot of the
 * oldest point, and itemCount points follow it, wrapping past the end to slot 0. Logical index i
 * maps to slot head + i, minus size when that reaches size; one subtraction is enough because both
 * terms stay below size. Adding at either end throws ArgumentOutOfRangeException once the buffer
 * is full, and removing only moves head or shrinks itemCount, leaving old values in their slots
 * until a later add overwrites them. Slots are filled at construction and afterwards changed in
 * place.
 */
using System;
using System.Collections.Generic;

namespace Branoria.RapidScope.Chart
{
    /// <summary>
    /// ChartPoint型のリングバッファークラス
    /// 描画上の添え字と配列の添え字じゃないから直感と違う動作
    /// </summary>
    public class ChartPointRingBuffer
    {
        /// <summary>
        /// Element properties are assigned through the array element itself, so setting
        /// buf[idx].TimeCount changes the stored struct in place rather than a copy.
        /// </summary>
        private readonly ChartPoint[] buf;  // 実際のデータバッファ
        private readonly int size;          // バッファーのサイズ
        /// <summary>
        /// Array slot of logical index 0, kept within 0 to size-1.
        /// </summary>
        private int head;                   // 先頭インデックス
        private int itemCount;              // 格納数

        /// <summary>
        /// バッファサイズ
        /// </summary>
        /// <param name="size"></param>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public ChartPointRingBuffer( int size )
        {
            this.size = size;
            buf = new ChartPoint[size];
            // Every slot is prefilled so that the add methods can set properties on an element
            // that already exists.
            for( int i = 0; i < size; i++ )
            {
                buf[i] = new ChartPoint( 0, 0 );
            }

            head = 0;
            itemCount = 0;
        }

        /// <summary>
        /// 添え字指定でデータを取得
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public ChartPoint ElementAt( int index )
        {
            if( size < index || itemCount <= index )
            {
                throw new ArgumentOutOfRangeException();
            }
            // Wrap example: size 8, head 6 and index 3 give 9, so slot 1 is read.
            if( size <= head + index )
            {
                return buf[head + index - size];
            }

            return buf[head + index];
        }

        /// <summary>
        /// 格納数
        /// </summary>
        public int Count
        {
            get
            {
                return itemCount;
            }
        }

        /// <summary>
        /// 先頭にデータ追加
        /// </summary>
        /// <param name="time_count"></param>
        /// <param name="data"></param>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public void AddFirst( uint time_count, int? data )
        {
            if( size <= itemCount )
            {
                throw new ArgumentOutOfRangeException();
            }

            // The head moves back one slot, wrapping from 0 to size-1, and the new point becomes
            // index 0 while all others shift up by one.
            head--;
            if( head < 0 )
            {
                head = size - 1;
            }
            buf[head].TimeCount = time_count;
            // The reused slot may still hold TypedData from an earlier sample, so it is reset as
            // in AddLast.
            buf[head].TypedData = 0;
            buf[head].RawData = data;
            itemCount++;
        }

        /// <summary>
        /// 最後尾にデータ追加
        /// </summary>
        /// <param name="time_count"></param>
        /// <param name="raw_data"></param>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public void AddLast( uint time_count, int? raw_data )
        {
            if( size <= itemCount )
            {
                throw new ArgumentOutOfRangeException();
            }

            // Slot just after the last stored point; for example size 8, head 5 and itemCount 4
            // give 9, which wraps to slot 1.
            int idx = head + itemCount;
            if( size <= idx )
            {
                idx -= size;
            }
            buf[idx].TimeCount = time_count;
            buf[idx].RawData = raw_data;
            // The two-argument form stores no typed value, so the zero also clears whatever an
            // earlier point left in this slot.
            buf[idx].TypedData = 0;
            itemCount++;
        }

        /// <summary>
        /// 最後尾にデータ追加
        /// </summary>
        /// <param name="time_count"></param>
        /// <param name="raw_data"></param>
        /// <param name="typed_data"></param>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public void AddLast( uint time_count, int? raw_data, long typed_data )
        {
            if( size <= itemCount )
            {
                throw new ArgumentOutOfRangeException();
            }

            int idx = head + itemCount;
            if( size <= idx )
            {
                idx -= size;
            }
            buf[idx].TimeCount = time_count;
            buf[idx].RawData = raw_data;
            buf[idx].TypedData = typed_data;
            itemCount++;
        }

        /// <summary>
        /// 先頭のデータを削除
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public void RemoveFirst()
        {
            if( itemCount == 0 )
            {
                throw new ArgumentOutOfRangeException();
            }

            head++;
            if( size <= head )
            {
                head = 0;
            }
            itemCount--;
        }

        /// <summary>
        /// 先頭から指定された数のデータを削除
        /// </summary>
        /// <param name="count"></param>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public void RemoveHead( int count )
        {
            // A count equal to itemCount empties the buffer. Since count is at most itemCount,
            // head + count stays below twice the size and one subtraction wraps it; for example
            // size 8, head 6 and count 5 give slot 3.
            if( count < 0 || itemCount < count )
            {
                throw new ArgumentOutOfRangeException();
            }

            head += count;
            if( size <= head )
            {
                head -= size;
            }
            itemCount -= count;
        }

        /// <summary>
        /// 最後尾のデータを削除
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public void RemoveLast()
        {
            if( itemCount == 0 )
            {
                throw new ArgumentOutOfRangeException();
            }

            // Only the count shrinks; the slot keeps its old data until an add reuses it.
            itemCount--;
        }

        /// <summary>
        /// 最後尾から指定された数のデータを削除
        /// </summary>
        /// <param name="count"></param>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public void RemoveTail( int count )
        {
            if( count < 0 || itemCount < count )
            {
                throw new ArgumentOutOfRangeException();
            }
            itemCount -= count;
        }

        /// <summary>
        /// Listを返す
        /// </summary>
        /// <param name="index"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public List<ChartPoint> GetRange( int index, int count )
        {
            // An empty range at the end, as of an empty buffer, is allowed.
            if( index < 0 || itemCount < index || count < 0 || itemCount < count || itemCount < index + count )
            {
                throw new ArgumentOutOfRangeException();
            }

            // The list holds copies of the stored structs, so changing them leaves the buffer
            // unchanged.
            List<ChartPoint> points = new List<ChartPoint>( count );

            for( int i = 0; i < count; i++ )
            {
                // index + i is below itemCount, which is at most size, so this sum stays below
                // twice the size and one subtraction wraps it.
                int idx = head + index + i;
                if( size <= idx )
                {
                    idx -= size;
                }
                points.Add( buf[idx] );
            }

            return points;
        }

        /// <summary>
        /// グラフ点列を末尾に連結する
        /// </summary>
        /// <param name="points"></param>
        public void AddRange( List<ChartPoint> points )
        {
            foreach( ChartPoint p in points )
            {
                // Each point goes through the two-argument AddLast, so its TypedData is stored as
                // zero; if the buffer fills partway, the exception leaves the points already added
                // in place.
                AddLast( p.TimeCount, p.RawData );
            }
        }

        /// <summary>
        /// Listに変換
        /// </summary>
        /// <returns></returns>
        public List<ChartPoint> ToList()
        {
            return GetRange( 0, itemCount );
        }

        /// <summary>
        /// クリア
        /// </summary>
        public void Clear()
        {
            // Slot contents are left as they are; the next AddLast writes slot 0.
            head = 0;
            itemCount = 0;
        }
    }
}
