/*
 * Reports progress as Value of Max, both fixed at construction. Three modules report 0, 1, 2 and 3
 * against Max 3.
 */
using System;

namespace ValraVel.Services.EventArguments
{
    public class StatusProgressEventArgs : EventArgs
    {
        public int Value { get; private set; }

        public int Max { get; private set; }

        public StatusProgressEventArgs(int iValue, int iMax)
        {
            Value = iValue;
            Max = iMax;
        }
    }
}
