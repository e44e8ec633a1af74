/*
 * Event data wrapping one final message result for its handlers.
 */
using System;

namespace ESubs.Model.Interfaces
{
    public class MessageResultFinalEventArgs : EventArgs
    {
        public IMessageResultFinal MessageResultFinal { get; set; }
    }
}
