/*
 * Observable list of IntelliboxColumn objects that notifies listeners when it changes.
 */
using System.Collections.ObjectModel;

namespace EvviVel.Controls
{
    public class IntelliboxColumnCollection : ObservableCollection<IntelliboxColumn> { }
}
