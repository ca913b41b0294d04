using System;
using System.Linq;
using System.Timers;

namespace Branoria.MtProxy.Common
{
    public class BitRateCounter
    {
        /// <summary>
        /// 1秒ごとにbitカウント列に0をセットして、
        /// 今どの位置に追加しているか確認するためのタイマー
        /// </summary>
        private Timer _timer;

        /// <summary>
        /// bitレート計測値
        /// </summary>
        private long[] _bitCountArray;
        private int _bitCountIndex;

        /// <summary>
        /// 何秒間の移動平均で取るか
        /// </summary>
        private readonly int _movingAverageSize = 5;

        /// <summary>
        /// Creating the counter starts a one-second timer right away.
        /// </summary>
        public BitRateCounter()
        {
            _bitCountArray = new long[_movingAverageSize];
            _bitCountIndex = 0;

            SetTimer();
        }

        public void AddCount (int byteSize)
        {
            // 移動平均5回分配列
            _bitCountArray[_bitCountIndex] += byteSize * 8;
        }

        /// <summary>
        /// 移動平均のレートを取得する
        /// </summary>
        /// <returns></returns>
        public float GetBitRate()
        {
            // This is the sum over the last five one-second slots, divided by five. For example,
            // 5000 bytes (40000 bits) counted across the window gives 8000 bits per second.
            return (float)_bitCountArray.Sum() / _movingAverageSize;
        }

        private void SetTimer()
        {
            _timer = new Timer(1000);
            _timer.Elapsed += new ElapsedEventHandler(OnTimedEvent);
            _timer.AutoReset = true;
            _timer.Enabled = true;
        }

        /// <summary>
        /// 1秒たったら次の配列要素を指定してゼロ埋めする
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void OnTimedEvent(Object o, ElapsedEventArgs e)
        {
            // The index wraps from 4 back to 0, so the slots are reused in a ring.
            if (_bitCountIndex == _movingAverageSize - 1)
            {
                _bitCountIndex = 0;
            }
            else
            {
                _bitCountIndex += 1;
            }
            // The slot being moved into holds the oldest second. Clearing it drops that second
            // from the average before new counts are added.
            _bitCountArray[_bitCountIndex] = 0;
        }
    }
}
