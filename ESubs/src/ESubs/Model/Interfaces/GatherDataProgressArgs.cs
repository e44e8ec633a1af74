/*
 * Progress event data pairing a status message with a completion percentage.
 */
using System;

namespace ESubs.Model.Interfaces
{
    public class GatherDataProgressArgs : EventArgs
    {
        public String Message { get; set; }
        public int PercentageComplete { get; set; }
    }
}
