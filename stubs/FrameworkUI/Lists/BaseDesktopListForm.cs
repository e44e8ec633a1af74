// Stand-ins for the framework's desktop list form (Sage.Desktop.Lists): a base form holding a
// list, its filter expressions, paging and refresh switches and the image keys of its rows; and
// the types of the form state that the desktop saves (mementos, filter expressions, the lock).
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Sage.Common.Controls;
using Sage.Desktop.Lists.FilterExpressions;
using Sage.MMS;

namespace Sage.Desktop.Lists
{
    public interface IDesktopListForm
    {
        void Refresh();
    }

    public class BaseDesktopListForm : BaseForm, IDesktopListForm
    {
        public BaseDesktopListForm()
        {
            List = new List { Dock = DockStyle.Fill };
            mainPanel.Controls.Add(List);
        }

        public List List { get; }

        public bool PagingOn { get; set; }

        public bool AutoRefresh { get; set; }

        public List<Expression> Expressions { get; } = new List<Expression>();

        private Expression _currentExpression;

        // The list starts on its first expression until another is chosen.
        public Expression CurrentExpression => _currentExpression ?? Expressions.FirstOrDefault();

        public Dictionary<string, int> SmallImageResources { get; } = new Dictionary<string, int>();
        public Dictionary<string, int> LargeImageResources { get; } = new Dictionary<string, int>();
        public Dictionary<string, int> SmallImageDisabledResources { get; } = new Dictionary<string, int>();
        public Dictionary<string, int> LargeImageDisabledResources { get; } = new Dictionary<string, int>();

        public void SelectExpression(Expression expression)
        {
            _currentExpression = expression;
            List.RefreshContents();
        }
    }
}

namespace Sage.Desktop.Lists.FilterExpressions
{
    // A named filter of a desktop list.
    public class Expression
    {
        public Expression(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}

namespace Sage.Common.Interfaces
{
    // A form that keeps its own layout state as a string.
    public interface IHasMementos
    {
        string Mementos { get; set; }
    }
}

namespace Sage.Common.Locking
{
    // An object to lock on.
    public sealed class LockingObject
    {
        private LockingObject()
        {
        }

        public static LockingObject CreateNew() => new LockingObject();
    }
}
