using System;

namespace MelneVex
{
    /// <summary>
    /// Gives the row IDs stored in prx.bin. An ID is the current time in ticks, raised past the
    /// last one given, so it never repeats within a run or across runs, and it is never one of
    /// the fixed IDs "-1", "0", "1" and "2".
    /// </summary>
    public class PIDmng
    {
        private static long lastPid = 0;
        private static readonly object pidLock = new object();

        public string getNEWpid()
        {
            lock (pidLock)
            {
                lastPid = Math.Max(DateTime.UtcNow.Ticks, lastPid + 1);
                return lastPid.ToString();
            }
        }

        /// <summary>
        /// The caller's counter is not needed for uniqueness: every ID is already past the last
        /// one given.
        /// </summary>
        public string getNEWpid(int counter)
        {
            return getNEWpid();
        }
    }
}
