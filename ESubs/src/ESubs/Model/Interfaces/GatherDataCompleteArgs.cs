/*
 * Event arguments that add no data beyond EventArgs.
 */
using System;

namespace ESubs.Model.Interfaces
{
    public class GatherDataCompleteArgs : EventArgs
    {
    }
}
