// Stand-in for the MicroLibrary.MicroTimer outside library: a thread with a Stopwatch that raises MicroTimerElapsed every Interval microseconds.
using System;
using System.Diagnostics;
using System.Threading;

namespace MicroLibrary
{
    /// <summary>
    /// Raises MicroTimerElapsed on its own thread every Interval microseconds, counted from Start.
    /// A tick that comes later than IgnoreEventIfLateBy microseconds is skipped, not raised late.
    /// </summary>
    public class MicroTimer
    {
        public delegate void MicroTimerElapsedEventHandler(object sender, MicroTimerEventArgs e);

        public event MicroTimerElapsedEventHandler MicroTimerElapsed;

        /// <summary>Period between ticks, in microseconds.</summary>
        public long Interval { get; set; }

        /// <summary>A tick later than this many microseconds is dropped (by default none is).</summary>
        public long IgnoreEventIfLateBy { get; set; } = long.MaxValue;

        Thread _thread;             // the thread of the latest Start
        volatile Thread _current;   // the thread that is to keep running, null once stopped

        public void Start()
        {
            if (_current != null)
            {
                return;
            }
            _thread = new Thread(Run) { IsBackground = true, Priority = ThreadPriority.Highest };
            _current = _thread;
            _thread.Start();
        }

        public void Stop()
        {
            _current = null;
        }

        /// <summary>Stops and waits for the thread to end; false when it did not end in time.</summary>
        public bool StopAndWait(int timeoutInMilliseconds)
        {
            _current = null;
            return _thread == null || _thread.Join(timeoutInMilliseconds);
        }

        public void Abort()
        {
            _current = null;
            if (_thread != null)
            {
                _thread.Abort();
            }
        }

        void Run()
        {
            Stopwatch watch = Stopwatch.StartNew();
            double microPerTick = 1000000.0 / Stopwatch.Frequency;
            long due = Interval;
            while (_current == Thread.CurrentThread)
            {
                long now = (long)(watch.ElapsedTicks * microPerTick);
                if (now < due)
                {
                    // Sleep while the tick is far away, then only yield so it is not missed.
                    if (due - now > 2000)
                    {
                        Thread.Sleep(1);
                    }
                    else
                    {
                        Thread.Yield();
                    }
                    continue;
                }
                long late = now - due;
                due += Interval;
                if (late > IgnoreEventIfLateBy)
                {
                    continue;
                }
                MicroTimerElapsedEventHandler handler = MicroTimerElapsed;
                if (handler != null)
                {
                    handler(this, new MicroTimerEventArgs(now));
                }
            }
        }
    }

    public class MicroTimerEventArgs : EventArgs
    {
        public MicroTimerEventArgs(long elapsedMicroseconds)
        {
            ElapsedMicroseconds = elapsedMicroseconds;
        }

        /// <summary>Microseconds since Start when the tick was raised.</summary>
        public long ElapsedMicroseconds { get; private set; }
    }
}
