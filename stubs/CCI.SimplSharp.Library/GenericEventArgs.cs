// Stand-in for the CCI.SimplSharp.Library assembly, which no registry serves: only what src/ uses.
using System;

namespace CCI.SimplSharp.Library.Components.EventArguments
{
    /// <summary>
    /// Event arguments that carry one payload to subscribers.
    /// </summary>
    public class GenericEventArgs<T> : EventArgs
    {
        public GenericEventArgs(T payload)
        {
            Payload = payload;
        }

        public T Payload { get; }
    }
}
