/*
 * Wraps a WebBrowser in a user control so its address can be bound through the string Source
 * dependency property. Each change to Source makes OnPropertyChanged send the inner browser
 * control to the new address.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace ESubs.View
{
    /// <summary>
    /// Interaction logic for BindableWebBrowser.xaml
    /// </summary>
    public partial class BindableWebBrowser : UserControl
    {
        public static readonly DependencyProperty SourceProperty =
            DependencyProperty.Register("Source", typeof(String), typeof(BindableWebBrowser));

        public BindableWebBrowser()
        {
            InitializeComponent();
        }

        #region Properties

        public String Source
        {
            get
            {
                return (String)GetValue(SourceProperty);
            }
            set
            {
                SetValue(SourceProperty, value);
            }
        }

        #endregion

        #region Methods

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            // Every dependency property change on this control passes through here, so this check
            // stops other properties from starting navigation.
            if (e.Property == BindableWebBrowser.SourceProperty)
            {
                this.Navigate();
            }
        }

        private void Navigate()
        {
            // Null or empty values leave the current page as it is. Any other value must parse as
            // an absolute URI, or the Uri constructor throws.
            if (!String.IsNullOrEmpty(Source))
            {
                browser.Navigate(new Uri(Source));
            }
        }

        #endregion
    }
}
