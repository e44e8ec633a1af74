/*
 * Event data wrapping one initial message result for its handlers.
 */
using System;

namespace ESubs.Model.Interfaces
{
    public class MessageResultInitialEventArgs : EventArgs
    {
        public IMessageResultInitial MessageResultInitial { get; set; }
    }
}
