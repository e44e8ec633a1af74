/*
 * Holds the display state of one named element for WPF binding, raising PropertyChanged only when
 * IsVisible, IsDefault or ShowOnToolBar are set. TargetFilters supplies two case-insensitive
 * string predicates and chooses between them by a flag.
 */
using System.ComponentModel;
using System.Windows;

namespace SyreFen.TextEditor
{
    public class TargetedContentPartElementDisplay : INotifyPropertyChanged
    {
        public string DisplayName { get; set; }
        public string Name { get; set; }
        public bool UseDefaults { get; set; }

        private bool _isVisible;
        public bool IsVisible
        {
            get
            {
                return _isVisible;
            }
            set
            {
                _isVisible = value;
                OnPropertyChanged("IsVisible");
            }
        }

        private bool _isDefault;
        public bool IsDefault
        {
            get
            {
                return _isDefault;
            }
            set
            {
                _isDefault = value;
                OnPropertyChanged("IsDefault");
            }
        }

        private bool _showOnToolbar;
        public bool ShowOnToolBar
        {
            get
            {
                return _showOnToolbar;
            }
            set
            {
                _showOnToolbar = value;
                // The event name follows the property's spelling, not the field's.
                OnPropertyChanged("ShowOnToolBar");
            }
        }

        public Visibility Visibility { get; set; }
        /// <summary>
        /// Width is 20 only when Visibility is Visible; Hidden and Collapsed both give 0. Setting
        /// Visibility raises no notification for Width.
        /// </summary>
        public int Width
        {
            get
            {
                return Visibility == Visibility.Visible ? 20 : 0;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The local copy keeps an unsubscribe between the null check and the call from leaving
            // a null delegate.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Provides a case-insensitive "starts with" filter and a case-insensitive "contains" filter.
    /// </summary>
    public class TargetFilters
    {
        public static System.Func<string, string, bool> StartsWithFilter = (s, f)
            => s.StartsWith(f, System.StringComparison.InvariantCultureIgnoreCase);

        /// <summary>
        /// Both sides are lowercased, so ("TextEditor", "EDIT") is true here, while
        /// StartsWithFilter gives false.
        /// </summary>
        public static System.Func<string, string, bool> ContainsFilter = (s, f)
            => s.ToLowerInvariant().Contains(f.ToLowerInvariant());

        /// <summary>
        /// The shared static delegate is returned. Reassigning either field changes what later
        /// calls get.
        /// </summary>
        public static System.Func<string, string, bool> Filter(bool startsWith)
        {
            if (startsWith)
            {
                return StartsWithFilter;
            }
            return ContainsFilter;
        }
    }
}
