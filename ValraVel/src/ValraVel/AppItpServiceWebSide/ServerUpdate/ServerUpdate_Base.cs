/*
 * Keeps one background worker per update object; derived update classes reach it through BThread,
 * while outside callers only poll IsBusy.
 */
using ValraVel.Threads;

namespace ValraVel.AppItpServiceWebSide.ServerUpdate
{
    internal class ServerUpdate_Base
    {
        public bool IsBusy
        {
            get { return _btThread.IsBusy; }
        }
        protected BackgroundThread BThread
        {
            get { return _btThread; }
        }

        private readonly BackgroundThread _btThread = new BackgroundThread();

        /// <summary>
        /// Signature for the callback run when changes end; it carries an error text.
        /// </summary>
        public delegate void ChangesEnd_Handler(string stError);

        public delegate void ChangesStart_Handler();
    }
}
