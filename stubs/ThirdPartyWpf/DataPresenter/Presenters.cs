// Stand-in for the third-party data presenter's cell and label presenters (the elements the
// designer's styles and templates target), its row and header elements, its events, commands
// and visual-tree helper.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;

namespace Infragistics.Windows.DataPresenter
{
    /// <summary>Shows one cell; its data context is the record, its Value the field's value.</summary>
    public class CellValuePresenter : Control
    {
        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register("Value", typeof(object), typeof(CellValuePresenter));

        public static readonly DependencyProperty IsReadOnlyProperty =
            DependencyProperty.Register("IsReadOnly", typeof(bool), typeof(CellValuePresenter));

        static CellValuePresenter()
        {
            // Without a template from the field's style, a cell is a text box over its value.
            var textBox = new FrameworkElementFactory(typeof(TextBox));
            textBox.SetBinding(TextBox.TextProperty, new Binding("Value")
            {
                RelativeSource = RelativeSource.TemplatedParent,
                Mode = BindingMode.TwoWay,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
            });
            textBox.SetBinding(TextBoxBase.IsReadOnlyProperty, new Binding("IsReadOnly") { RelativeSource = RelativeSource.TemplatedParent });
            TemplateProperty.OverrideMetadata(typeof(CellValuePresenter),
                new FrameworkPropertyMetadata(new ControlTemplate(typeof(CellValuePresenter)) { VisualTree = textBox }));
        }

        public object Value
        {
            get { return GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public bool IsReadOnly
        {
            get { return (bool)GetValue(IsReadOnlyProperty); }
            set { SetValue(IsReadOnlyProperty, value); }
        }
    }

    /// <summary>Shows a field's label in the grid's header.</summary>
    public class LabelPresenter : ContentControl
    {
    }

    /// <summary>The row element of a record.</summary>
    public class DataRecordPresenter : DataGridRow
    {
    }

    /// <summary>The header element that holds the labels.</summary>
    public class HeaderLabelArea : DataGridColumnHeadersPresenter
    {
    }

    public static class DataPresenterCommands
    {
        public static readonly RoutedCommand RecordFirstDisplayed = new RoutedCommand("RecordFirstDisplayed", typeof(DataPresenterCommands));
    }
}

namespace Infragistics.Windows.DataPresenter.Events
{
    public class CellUpdatedEventArgs : RoutedEventArgs
    {
        public CellUpdatedEventArgs(Cell cell)
        {
            Cell = cell;
        }

        public Cell Cell { get; }

        public Field Field
        {
            get { return Cell.Field; }
        }

        public DataRecord Record
        {
            get { return Cell.Record; }
        }
    }

    public class FieldLayoutInitializedEventArgs : RoutedEventArgs
    {
        public FieldLayoutInitializedEventArgs(FieldLayout fieldLayout)
        {
            FieldLayout = fieldLayout;
        }

        public FieldLayout FieldLayout { get; }
    }

    public class InitializeRecordEventArgs : RoutedEventArgs
    {
        public InitializeRecordEventArgs(Record record)
        {
            Record = record;
        }

        public Record Record { get; }
    }
}

namespace Infragistics.Windows
{
    public static class Utilities
    {
        /// <summary>The nearest element of the given type above the element (or the element itself when allowed).</summary>
        public static DependencyObject GetAncestorFromType(DependencyObject descendant, Type type, bool allowSameType)
        {
            var current = allowSameType ? descendant : Parent(descendant);
            while (current != null && !type.IsInstanceOfType(current))
            {
                current = Parent(current);
            }

            return current;
        }

        private static DependencyObject Parent(DependencyObject element)
        {
            return element is Visual ? VisualTreeHelper.GetParent(element) : LogicalTreeHelper.GetParent(element);
        }
    }
}
