/*
 * Event data wrapping one version-check message result for its handlers.
 */
using System;

namespace ESubs.Model.Interfaces
{
    public class MessageResultVersionCheckEventArgs : EventArgs
    {
        public IMessageResultVersionCheck MessageResultVersionCheck { get; set; }
    }
}
