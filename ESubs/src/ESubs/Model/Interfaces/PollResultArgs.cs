/*
 * Event data for one poll attempt: a status, a wait time and a CorrelationID that stays null until
 * it is set.
 */
using System;

namespace ESubs.Model.Interfaces
{
    public class PollResultArgs : EventArgs
    {
        /// <summary>
        /// Chains down to Fail with a wait time of 0, so a default instance reports a failed poll.
        /// </summary>
        public PollResultArgs()
            : this(PollStatus.Fail)
        {
        }

        public PollResultArgs(PollStatus status)
            : this(status, 0)
        {
        }

        public PollResultArgs(PollStatus status, int waitTime)
        {
            Status = status;
            WaitTime = waitTime;
        }

        public PollStatus Status { get; set; }

        public int WaitTime { get; set; }

        public String CorrelationID { get; set; }
    }
}
