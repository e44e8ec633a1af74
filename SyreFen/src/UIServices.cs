namespace SyreFen
{
    using System.Windows;
    using System.Windows.Input;
    using System.Windows.Threading;

    /// <summary>
    /// Shows a wait cursor until the application's dispatcher becomes idle.
    /// </summary>
    public static class UiServices
    {
        /// <summary>Value to keep the appl busy or not.</summary>
        private static bool IsBusy;

        /// <summary>
        /// Sets the busy state; it is cleared again once the dispatcher is idle.
        /// </summary>
        public static void SetBusyState()
        {
            SetBusyState(true);
        }

        /// <summary>
        /// Sets the busy state.
        /// </summary>
        /// <param name="busy">if set to <c>true</c> [busy].</param>
        private static void SetBusyState(bool busy)
        {
            // Repeat calls while already busy change nothing, so at most one idle timer is pending
            // at a time.
            if (busy != IsBusy)
            {
                IsBusy = busy;
                Mouse.OverrideCursor = busy
                                           ? Cursors.Wait
                                           : null;

                if (IsBusy)
                {
                    // A zero-interval timer at ApplicationIdle priority ticks only after
                    // higher-priority work has drained. The constructor starts it, so no reference
                    // is kept here.
                    new DispatcherTimer(System.TimeSpan.FromSeconds(0), DispatcherPriority.ApplicationIdle,
                        dispatcherTimer_Tick, Application.Current.Dispatcher);
                }
            }
        }

        /// <summary>
        /// Handler for the idle timer. Sets the busy state to not busy.
        /// </summary>
        /// <param name="sender">The timer that raised the event.</param>
        /// <param name="e">Event arguments.</param>
        private static void dispatcherTimer_Tick(object sender, System.EventArgs e)
        {
            var dispatcherTimer = sender as DispatcherTimer;
            if (dispatcherTimer != null)
            {
                // Clearing the state and stopping the timer on the first tick makes it a one-shot
                // reset of the cursor.
                SetBusyState(false);
                dispatcherTimer.Stop();
            }
        }
    }
}
