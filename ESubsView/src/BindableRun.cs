/*
 * Makes a text Run bindable. The BoundText dependency property can take a binding, and a static
 * change callback copies each new value into the inherited Run.Text.
 */
using System.Windows;
using System.Windows.Documents;

namespace ESubs.View
{
    class BindableRun : Run
    {
        public static readonly DependencyProperty BoundTextProperty =
            DependencyProperty.Register("BoundText", typeof(string), typeof(BindableRun), new PropertyMetadata(onBoundTextChanged));

        private static void onBoundTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as BindableRun).Text = (e.NewValue as string);
        }

        public string BoundText
        {
            get { return (string)GetValue(BoundTextProperty); }
            set { SetValue(BoundTextProperty, value); }
        }
    }
}
