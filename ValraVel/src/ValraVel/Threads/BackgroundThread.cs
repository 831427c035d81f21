using System.Threading;

namespace ValraVel.Threads
{
    /// <summary>
    /// Runs one method at a time on a background thread; the work is asked to end through
    /// TerminateAsync and sees the request in Sleep.
    /// </summary>
    public class BackgroundThread
    {
        private Thread _thread;
        private readonly ManualResetEvent _evTerminate = new ManualResetEvent(false);

        public bool IsBusy
        {
            get
            {
                Thread thread = _thread;
                return thread != null && thread.IsAlive;
            }
        }

        public void RunAsync(ThreadStart method)
        {
            _evTerminate.Reset();
            _thread = new Thread(method);
            _thread.IsBackground = true;
            _thread.Start();
        }

        /// <summary>
        /// Asks the running work to end and returns at once.
        /// </summary>
        public void TerminateAsync()
        {
            _evTerminate.Set();
        }

        /// <summary>
        /// Waits iMilliseconds, or less once termination of btThread has been asked.
        /// </summary>
        public static void Sleep(BackgroundThread btThread, int iMilliseconds)
        {
            btThread._evTerminate.WaitOne(iMilliseconds);
        }
    }
}
