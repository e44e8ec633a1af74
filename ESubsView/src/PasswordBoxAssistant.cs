using System.Windows;
using System.Windows.Controls;

namespace ESubs.View
{
    /// <summary>
    /// Helper class that exposes PasswordBox.Password as an attached dependency 
    /// property since the former is not suitable for binding because of security 
    /// concerns.
    /// </summary>
    class PasswordBoxAssistant
    {
        #region Public Static Fields

        // Attached dependency property to act as a proxy for the PasswordBox.Password property
        public static readonly DependencyProperty BoundPassword =
            DependencyProperty.RegisterAttached("BoundPassword", typeof(string), typeof(PasswordBoxAssistant), 
            new FrameworkPropertyMetadata(string.Empty, OnBoundPasswordChanged));

        // Whether to push or pull the password from the BoundPassword bound attached property
        public static readonly DependencyProperty BindPassword = DependencyProperty.RegisterAttached(
            "BindPassword", typeof(bool), typeof(PasswordBoxAssistant), new PropertyMetadata(false, OnBindPasswordChanged));

        // Whether the PasswordBox is updating the BoundPassword attached property. Used to prevent looping
        private static readonly DependencyProperty UpdatingPassword =
            DependencyProperty.RegisterAttached("UpdatingPassword", typeof(bool), typeof(PasswordBoxAssistant));

        #endregion

        #region Private Static Methods

        /// <summary>
        /// Handles the binding-to-box direction. It also runs when HandlePasswordChanged pushes a
        /// value, and in that case UpdatingPassword is true.
        /// </summary>
        private static void OnBoundPasswordChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            PasswordBox box = d as PasswordBox;

            // only handle this event when the property is attached to a PasswordBox and when bind password is true.
            if (d == null || !GetBindPassword(d)) return;

            // avoid recursive updating by unsubscribing.
            box.PasswordChanged -= HandlePasswordChanged;

            var newPassword = (string)e.NewValue;
            // Skipped when the change came from the box itself. Writing Password back would raise
            // PasswordChanged again.
            if (!GetUpdatingPassword(box))
            {
                // Binding is telling us to update the PasswordBox so we do.
                box.Password = newPassword;
            }

            // now, look for changes.
            box.PasswordChanged += HandlePasswordChanged;
        }

        /// <summary>
        /// False to true adds one handler and true to false removes it, so the handler is never
        /// attached twice.
        /// </summary>
        private static void OnBindPasswordChanged(DependencyObject dp, DependencyPropertyChangedEventArgs e)
        {
            // when the BindPassword attached property is set on a PasswordBox, start listening
            // out list PasswordChanged events so that we can update the BoundPassword attached property.
            var box = dp as PasswordBox;
            if (box == null) return;

            // BindPassword defaults to false, so the first set to true only subscribes.
            bool wasBound = (bool)(e.OldValue);

            bool needToBind = (bool)(e.NewValue);

            if (wasBound) box.PasswordChanged -= HandlePasswordChanged;
            if (needToBind) box.PasswordChanged += HandlePasswordChanged;
        }

        /// <summary>
        /// Handles the box-to-binding direction. OnBoundPasswordChanged runs synchronously inside
        /// SetBoundPassword, so it sees the flag set.
        /// </summary>
        private static void HandlePasswordChanged(object sender, RoutedEventArgs e)
        {
            var box = sender as PasswordBox;

            // set a flag to indicate that we're updating the password value.
            SetUpdatingPassword(box, true);

            // push the new password into the BoundPassword property.
            SetBoundPassword(box, box.Password);

            // Cleared so that later changes coming from the binding are written to the box again.
            SetUpdatingPassword(box, false);
        }

        #endregion

        #region Public Static Methods

        /// <summary>
        /// BoundPassword changes reach the box only while this is true.
        /// </summary>
        public static void SetBindPassword(DependencyObject dp, bool value)
        {
            dp.SetValue(BindPassword, value);
        }

        public static bool GetBindPassword(DependencyObject dp)
        {
            return (bool)dp.GetValue(BindPassword);
        }

        public static string GetBoundPassword(DependencyObject dp)
        {
            return (string)dp.GetValue(BoundPassword);
        }

        public static void SetBoundPassword(DependencyObject dp, string value)
        {
            dp.SetValue(BoundPassword, value);
        }

        #endregion

        #region Private Static Methods

        private static bool GetUpdatingPassword(DependencyObject dp)
        {
            return (bool)dp.GetValue(UpdatingPassword);
        }

        private static void SetUpdatingPassword(DependencyObject dp, bool value)
        {
            dp.SetValue(UpdatingPassword, value);
        }

        #endregion
    }
}
