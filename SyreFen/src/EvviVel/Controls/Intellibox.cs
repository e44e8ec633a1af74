/*
 * The Intellibox builds its text box, results list and popup in code. Each text change runs
 * DataProvider.DoSearch and opens the popup only when results come back. Keyboard keys and mouse
 * clicks in the list choose an item into SelectedItem. Every change of SelectedItem writes that
 * item's display text back into the text box. A flag set during that write stops the resulting
 * text change from searching again.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;

namespace EvviVel.Controls
{
    /// <summary>
    /// Searches for the items that match a search term.
    /// </summary>
    public interface IIntelliboxResultsProvider
    {
        /// <summary>
        /// Intellibox always calls this with maxResults 50 and extraInfo null, and it searches on
        /// every text change, including empty text.
        /// </summary>
        IEnumerable<object> DoSearch(string searchTerm, int maxResults, object extraInfo);
    }

    /// <summary>
    /// A text box that searches its DataProvider as the user types and offers the results in a
    /// drop-down list of their DisplayMemberPath, rows coloured alternately; the chosen result
    /// becomes SelectedItem.
    /// </summary>
    public class Intellibox : UserControl
    {
        public static readonly DependencyProperty DataProviderProperty =
            DependencyProperty.Register("DataProvider", typeof(IIntelliboxResultsProvider), typeof(Intellibox));

        /// <summary>
        /// SelectedItem binds two-way by default, and its change callback rewrites the text box
        /// whether the change came from the user or from a binding.
        /// </summary>
        public static readonly DependencyProperty SelectedItemProperty =
            DependencyProperty.Register("SelectedItem", typeof(object), typeof(Intellibox),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((Intellibox)d).ShowSelectedItem()));

        private const int MaxResults = 50;

        private readonly TextBox _searchText = new TextBox();
        private readonly ListView _results = new ListView();
        private readonly Popup _popup;
        /// <summary>
        /// This flag is true only while ShowSelectedItem sets the text, so that the resulting
        /// TextChanged does not search and reopen the popup.
        /// </summary>
        private bool _showingSelection;

        public Intellibox()
        {
            var rowColorizer = new IntelliboxAlternateRowColorizer { EvenRowBrush = Brushes.White, OddRowBrush = Brushes.AliceBlue };
            var rowStyle = new Style(typeof(ListViewItem));
            // With no Path, the binding hands the ListViewItem itself to the colorizer, which
            // chooses the row brush.
            rowStyle.Setters.Add(new Setter(BackgroundProperty, new Binding { RelativeSource = RelativeSource.Self, Converter = rowColorizer }));
            _results.ItemContainerStyle = rowStyle;
            _results.MaxHeight = 300;
            // StaysOpen false closes the popup when the user clicks elsewhere.
            _popup = new Popup { Child = _results, PlacementTarget = _searchText, Placement = PlacementMode.Bottom, StaysOpen = false };
            var panel = new Grid();
            panel.Children.Add(_searchText);
            panel.Children.Add(_popup);
            Content = panel;

            _searchText.TextChanged += (s, e) => Search();
            _searchText.PreviewKeyDown += SearchText_PreviewKeyDown;
            _results.PreviewMouseLeftButtonUp += (s, e) => Choose(_results.SelectedItem);
            _results.PreviewKeyDown += (s, e) =>
            {
                if (e.Key == Key.Return || e.Key == Key.Tab)
                {
                    Choose(_results.SelectedItem);
                }
            };
        }

        public IIntelliboxResultsProvider DataProvider
        {
            get { return (IIntelliboxResultsProvider)GetValue(DataProviderProperty); }
            set { SetValue(DataProviderProperty, value); }
        }

        public object SelectedItem
        {
            get { return GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }

        /// <summary>
        /// The property of an item that the text box and the list show.
        /// </summary>
        public string DisplayMemberPath { get; set; }

        private void Search()
        {
            if (_showingSelection || DataProvider == null)
            {
                return;
            }

            // The results are materialised once, so the count check and the list show the same
            // items.
            var results = DataProvider.DoSearch(_searchText.Text, MaxResults, null).ToList();
            _results.DisplayMemberPath = DisplayMemberPath;
            _results.ItemsSource = results;
            _popup.IsOpen = results.Count > 0;
        }

        private void SearchText_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Keys are handled only while the popup is open; otherwise the text box behaves
            // normally.
            if (!_popup.IsOpen)
            {
                return;
            }

            switch (e.Key)
            {
                case Key.Down:
                    // The container can be null before the list generates it, in which case only
                    // the selection changes. Handled stops the caret from moving.
                    _results.SelectedIndex = 0;
                    ((UIElement)_results.ItemContainerGenerator.ContainerFromIndex(0))?.Focus();
                    e.Handled = true;
                    break;
                case Key.Return:
                case Key.Tab:
                    // With nothing selected, the first result is taken. The key is not marked
                    // handled, so Tab still moves focus.
                    Choose(_results.SelectedItem ?? (_results.Items.Count > 0 ? _results.Items[0] : null));
                    break;
                case Key.Escape:
                    // Escape closes the popup and leaves SelectedItem unchanged.
                    _popup.IsOpen = false;
                    break;
            }
        }

        private void Choose(object item)
        {
            // A null item leaves SelectedItem unchanged, but the popup still closes.
            if (item != null)
            {
                SelectedItem = item;
            }

            _popup.IsOpen = false;
        }

        private void ShowSelectedItem()
        {
            _showingSelection = true;
            var item = SelectedItem;
            // DisplayMemberPath is looked up as one property name. Example: with "Name", an item
            // whose Name is "Acme" shows "Acme". If no such property exists, the item's ToString
            // is used.
            var property = item == null || string.IsNullOrEmpty(DisplayMemberPath) ? null : item.GetType().GetProperty(DisplayMemberPath);
            _searchText.Text = item == null ? string.Empty : (property != null ? property.GetValue(item, null) : item)?.ToString();
            _showingSelection = false;
        }
    }
}
