/*
 * Finds where a chart series crosses a trigger level in a chosen direction. HitTest and
 * GetIntersection turn a level given in display units into sample units and call
 * SearchHitPosition, which picks a float or integer comparison by source type. Both searches walk
 * from a start index toward an end index and pair each point that has a sample with the next such
 * point. They count the segments whose direction matches the trigger type and whose values span
 * the level, and they return the later point of the segment whose count equals the configured
 * Timing. The trigger type and Timing come from the shared TriggerSettings instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;

namespace Branoria.RapidScope.Chart
{
    public class Trigger
    {
        #region column

        /// <summary>
        /// トリガ検索未ヒット判定
        /// </summary>
        public static readonly int TriggerNotHit = -1;

        #endregion

        /// <summary>
        /// トリガポイント
        /// トリガをかける位置
        /// </summary>
        public int GetTriggerSearchStartPosition( IList<ChartPoint> targetChartPoints, int chartXLen )
        {
            // For example 1000 points and a width of 200 give 600; when Count is less than twice
            // the width the result is negative, and IsTriggerSearchable rejects the search.
            return targetChartPoints.Count - ( chartXLen * 2 ); //表示幅の2倍の分までへ左シフトしてトリガサーチできる
        }

        /// <summary>
        /// トリガポイント
        /// トリガをかける位置
        /// </summary>
        public int GetTriggerSearchEndPosition( IList<ChartPoint> targetChartPoints, int chartXLen )
        {
            // Hits stay below this index; with the start above, 1000 points and a width of 200
            // give a search from 600 to 800.
            return targetChartPoints.Count - chartXLen;
        }

        /// <summary>
        /// トリガポイント
        /// トリガをかける位置
        /// </summary>
        /// <param name="targetChartPoints"></param>
        /// <param name="sourceType"></param>
        /// <param name="level"></param>
        /// <param name="startPosition"></param>
        /// <param name="endPosition"></param>
        /// <param name="hitPosition"></param>
        /// <returns></returns>
        public bool HitTest( IList<ChartPoint> targetChartPoints, SourceType sourceType, int numEnabledChannels, int level, int startPosition, int endPosition, double yOffset, double scaleY, double unitRatio, double yAxisGridInterval, out int hitPosition )
        {
            TriggerSettings triggerSettings = TriggerSettings.Instance;

            // Maps the level from display units into sample units around yOffset; for example
            // level 50, yOffset 10, scaleY 2, unitRatio 0.5 and grid 4 give 40 * 2 / 0.5 / 4 + 10
            // = 50.
            double triggerLine = ( level - yOffset ) * scaleY / unitRatio / yAxisGridInterval + yOffset;
            int triggerType = (int)triggerSettings.Type;
            // A negative unitRatio flips the scale, so a rise on screen is a fall in the samples;
            // because Negative is -1 and Positive is 1, multiplying by -1 swaps them.
            if( unitRatio < 0 )
            {
                triggerType *= -1;
            }

            hitPosition = SearchHitPosition( targetChartPoints, sourceType, numEnabledChannels, startPosition, endPosition, triggerLine, (TriggerType)triggerType, yOffset );
            return ( TriggerNotHit != hitPosition );
        }

        /// <summary>
        /// 指定値との交点を検索する
        /// </summary>
        /// <param name="targetChartPoints"></param>
        /// <param name="sourceType"></param>
        /// <param name="xValue"></param>
        /// <param name="startPosition"></param>
        /// <param name="endPosition"></param>
        /// <param name="hitPosition"></param>
        /// <returns></returns>
        public bool GetIntersection( IList<ChartPoint> targetChartPoints, SourceType sourceType, int numEnabledChannels, int xValue, int startPosition, int endPosition, double unitRatio, double yAxisGridInterval, out int hitPosition )
        {
            TriggerSettings triggerSettings = TriggerSettings.Instance;

            // The cast truncates toward zero; for example xValue 10, unitRatio 2 and grid 2 give
            // 2.5, which is searched as 2, with a yOffset of 0.
            int intersectionLevel = (int)( xValue / unitRatio / yAxisGridInterval );

            hitPosition = SearchHitPosition( targetChartPoints, sourceType, numEnabledChannels, startPosition, endPosition, intersectionLevel, triggerSettings.Type, 0 );
            return ( TriggerNotHit != hitPosition );
        }

        /// <summary>
        /// トリガ位置検索
        /// 簡易実装(データ列の中に2点以上同じ値が連続することを許容しない)
        /// </summary>
        /// <param name="data">対象となる配列</param>
        /// <param name="searchStart">検索開始位置(トリガ位置の配列の値)</param>
        /// <param name="searchEnd">検索終了位置(トリガ位置の配列の値)</param>
        /// <param name="level">トリガ検出点</param>
        /// <param name="triggerType">トリガタイプ(±)</param>
        /// <returns></returns>
        private int SearchHitPosition( IList<ChartPoint> data, SourceType sourceType, int numEnabledChannels, int searchStart, int searchEnd, double level, TriggerType type, double yOffset )
        {
            // BFLOAT16 and FLOAT32 samples are compared as floats decoded from the TypedData bit
            // pattern; every other source type uses TypedData as an integer.
            if( ( sourceType == SourceType.BFLOAT16 ) || ( sourceType == SourceType.FLOAT32 ) )
            {
                return SearchHitPositionFloat( data, numEnabledChannels, searchStart, searchEnd, level, type, yOffset );
            }
            else
            {
                return SearchHitPositionInteger( data, numEnabledChannels, searchStart, searchEnd, level, type, yOffset );
            }
        }

        /// <summary>
        /// トリガ位置検索
        /// 簡易実装(データ列の中に2点以上同じ値が連続することを許容しない)
        /// </summary>
        /// <param name="data">対象となる配列</param>
        /// <param name="searchStart">検索開始位置(トリガ位置の配列の値)</param>
        /// <param name="searchEnd">検索終了位置(トリガ位置の配列の値)</param>
        /// <param name="level">トリガ検出点</param>
        /// <param name="triggerType">トリガタイプ(±)</param>
        /// <returns></returns>
        private int SearchHitPositionInteger(
            IList<ChartPoint> data, int numEnabledChannels, int searchStart, int searchEnd, double level, TriggerType type, double yOffset )
        {
            if( !IsTriggerSearchable( data, numEnabledChannels, searchStart, searchEnd ) )
            {
                return TriggerNotHit;
            }

            int searchPosition;
            int searchOffset = 0;
            int searchCount = 0;
            // TriggerTiming First to Fifth is 0 to 4, the number of matching crossings passed over
            // before the one returned.
            int condition = (int)TriggerSettings.Instance.Timing;

            // トリガサーチ位置を始点から終点に向かって前進させていく
            for( searchPosition = searchStart; ( searchPosition + searchOffset ) < searchEnd; )
            {
                // A point without a sample cannot start a segment and is skipped.
                if( !data.ElementAt( searchPosition ).RawData.HasValue )
                {
                    searchPosition++;
                    continue;
                }
                // Looks forward from searchPosition for the next point that has a sample, skipping
                // gaps, to form one segment.
                searchOffset = 1;
                while( ( searchPosition + searchOffset ) < searchEnd )
                {
                    if( !data.ElementAt( searchPosition + searchOffset ).RawData.HasValue )
                    {
                        searchOffset++;
                        continue;
                    }
                    else
                    {
                        // searchPositionとsearchPosition+searchOffsetのトリガ検出条件の論理は、異なる場合０、同じ場合１
                        // トリガタイプの判定
                        if( ( (int)( data.ElementAt( searchPosition + searchOffset ).TypedData - data.ElementAt( searchPosition ).TypedData ) < 0 ? (int)TriggerType.Negative : (int)TriggerType.Positive ) == (int)type )
                        {
                            // トリガレベルの判定
                            if( LineHitTest(
                                level,
                                (int)data.ElementAt( searchPosition ).TypedData + yOffset,
                                (int)data.ElementAt( searchPosition + searchOffset ).TypedData + yOffset )
                                )
                            {
                                // connidionは、ユーザが設定した値
                                // searchCountは、searchPosition をトリガポジションにしてからアサートされているクロックの数
                                if( searchCount == condition )
                                {

                                    // トリガタイミングの判定
                                    return searchPosition + searchOffset; //connidionが不成立なうちに次のトリガを見つけたらNotHit
                                }
                                // A counted crossing that is not yet the configured one; with
                                // Timing Second, the first match raises the count to 1 and the
                                // second match is returned.
                                searchCount++;
                            }
                        }
                        // The search continues from the segment's end point, so each point starts
                        // at most one segment.
                        searchPosition += searchOffset;
                        break;
                    }
                }
            }

            return TriggerNotHit;
        }

        /// <summary>
        /// トリガ位置検索
        /// 簡易実装(データ列の中に2点以上同じ値が連続することを許容しない)
        /// </summary>
        /// <param name="data">対象となる配列</param>
        /// <param name="searchStart">検索開始位置(トリガ位置の配列の値)</param>
        /// <param name="searchEnd">検索終了位置(トリガ位置の配列の値)</param>
        /// <param name="level">トリガ検出点</param>
        /// <param name="triggerType">トリガタイプ(±)</param>
        /// <returns></returns>
        private int SearchHitPositionFloat(
            IList<ChartPoint> data, int numEnabledChannels, int searchStart, int searchEnd, double level, TriggerType type, double yOffset )
        {
            if( !IsTriggerSearchable( data, numEnabledChannels, searchStart, searchEnd ) )
            {
                return TriggerNotHit;
            }

            int searchPosition;
            int searchOffset = 0;
            int searchCount = 0;
            int condition = (int)TriggerSettings.Instance.Timing;

            // トリガサーチ位置を始点から終点に向かって前進させていく
            for( searchPosition = searchStart; ( searchPosition + searchOffset ) < searchEnd; )
            {
                if( !data.ElementAt( searchPosition ).RawData.HasValue )
                {
                    searchPosition++;
                    continue;
                }
                searchOffset = 1;
                while( ( searchPosition + searchOffset ) < searchEnd )
                {
                    if( !data.ElementAt( searchPosition + searchOffset ).RawData.HasValue )
                    {
                        searchOffset++;
                        continue;
                    }
                    else
                    {
                        // searchPositionとsearchPosition+searchOffsetのトリガ検出条件の論理は、異なる場合０、同じ場合１
                        float data1 = System.BitConverter.ToSingle( System.BitConverter.GetBytes( (uint)data.ElementAt( searchPosition + searchOffset ).TypedData ), 0 );
                        // Both ends are decoded from the low 32 bits of TypedData, in the same way
                        // as the float CSV save.
                        float data0 = System.BitConverter.ToSingle( System.BitConverter.GetBytes( (uint)data.ElementAt( searchPosition ).TypedData ), 0 );



                        // トリガタイプの判定
                        if( ( data1 - data0 < 0 ? (int)TriggerType.Negative : (int)TriggerType.Positive ) == (int)type )
                        {
                            // トリガレベルの判定
                            if( LineHitTest(
                                level,
                                (double)data0 + yOffset,
                                (double)data1 + yOffset )
                                )
                            {
                                // connidionは、ユーザが設定した値
                                // searchCountは、searchPosition をトリガポジションにしてからアサートされているクロックの数
                                if( searchCount == condition )
                                {

                                    // トリガタイミングの判定
                                    return searchPosition + searchOffset; //connidionが不成立なうちに次のトリガを見つけたらNotHit
                                }
                                // Counts crossings in the same way as the integer search.
                                searchCount++;
                            }
                        }
                        searchPosition += searchOffset;
                        break;
                    }
                }
            }

            return TriggerNotHit;
        }

        /// <summary>
        /// トリガ位置の検索可能か
        /// </summary>
        /// <param name="data"></param>
        /// <param name="numEnabledChannels">対象のチャンネル数</param>
        /// <param name="searchStart"></param>
        /// <param name="searchEnd"></param>
        /// <returns></returns>
        protected bool IsTriggerSearchable( IList<ChartPoint> data, int numEnabledChannels, int searchStart, int searchEnd )
        {
            // Rejects a start at or past the end, an end beyond Count, negative bounds, and a list
            // that has fewer points than enabled channels.
            if( ( numEnabledChannels > data.Count )
                || ( searchEnd > data.Count )
                || ( 0 > searchStart )
                || ( 0 > searchEnd )
                || ( searchStart >= searchEnd )
                )
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 線分に交点を持つかどうか
        /// 境界を含む
        /// </summary>
        /// <param name="level"></param>
        /// <param name="y0"></param>
        /// <param name="y1"></param>
        /// <returns></returns>
        private bool LineHitTest( double line, double y0, double y1 )
        {
            if( ( y0 <= line && line <= y1 )
                || ( line <= y0 && y1 <= line ) )
            {
                return true;
            }

            return false;
        }
    }
}
