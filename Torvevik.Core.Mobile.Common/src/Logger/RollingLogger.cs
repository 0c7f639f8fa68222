/*
 * Keeps the latest 1000 timestamped log lines in memory; the queue is static, so every
 * RollingLogger instance shares one log, and once it is full the oldest line is dropped before
 * each add.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Torvevik.Core.Mobile.Common.Logger
{
    public class RollingLogger : ILogger
    {
        static readonly Queue<string> log = new Queue<string>();

        const int maxSize = 1000;

        public void Log(string toLog)
        {
            if(log.Count >= maxSize)
            {
                log.Dequeue();
            }

            log.Enqueue(string.Format("[{0}]: {1}", DateTime.Now, toLog));
        }

        public List<string> GetLog()
        {
            return log.ToList();
        }
    }
}
