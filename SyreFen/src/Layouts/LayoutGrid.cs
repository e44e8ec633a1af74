/*
 * JSON target: the outer array index is the row number of its panels.
 */
using System;

namespace SyreFen.Layouts
{
    [Serializable]
    public class LayoutGrid
    {
        public Row[][] rows { get; set; }
    }
}
