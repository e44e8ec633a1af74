/*
 * GridViewColumn with three extra settable values: ForProperty, Hide and an optional Position.
 */
using System.Windows;
using System.Windows.Controls;

namespace EvviVel.Controls
{
    public class IntelliboxColumn : GridViewColumn
    {
        public string ForProperty { get; set; }

        public bool Hide { get; set; }

        public int? Position { get; set; }
    }
}
