/*
 * Keeps the newest log4net events as formatted strings in a public static queue, dropping the
 * oldest once the configured count is reached.
 */
using log4net.Appender;
using log4net.Core;
using System;
using System.Collections.Concurrent;
using System.Linq;

namespace Branoria.Util
{
    public class FixedSizeAppender : AppenderSkeleton
    {
        /// <summary>
        /// Shared by every instance and set once; while it is 0 and LogSize is empty, events are
        /// discarded.
        /// </summary>
        private static int _logSize = 0;

        public static ConcurrentQueue<string> LogDataQueue = new ConcurrentQueue<string>();

        public string FormName { get; set; }
        public string LogSize { get; set; }

        protected override void Append(LoggingEvent loggingEvent)
        {
            //初回だけ
            if(_logSize == 0)
            {
                if (string.IsNullOrEmpty(LogSize)) return;

                _logSize = Convert.ToInt32(LogSize);
            }

            // Trims before adding: with a size of 3 and 3 queued, one is dropped and the new entry
            // makes 3 again.
            while(_logSize <= LogDataQueue.Count())
            {
                string ignore_str;
                LogDataQueue.TryDequeue(out ignore_str);
            }
            LogDataQueue.Enqueue(string.Format("{0} {1},{2} [{3}] - {4}"
                , loggingEvent.TimeStamp.ToShortDateString()
                , loggingEvent.TimeStamp.ToLongTimeString()
                , loggingEvent.TimeStamp.Millisecond
                , loggingEvent.Level
                , loggingEvent.RenderedMessage)) ;
        }
    }
}
