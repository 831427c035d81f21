/*
 * Carries one status line, fixed at construction, such as a per-file processing message.
 */
using System;

namespace ValraVel.Services.EventArguments
{
    public class StatusMessageEventArgs : EventArgs
    {
        public string Message { get; private set; }

        public StatusMessageEventArgs(string stMessage)
        {
            Message = stMessage;
        }
    }
}
