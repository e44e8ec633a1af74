/*
 * Event data carrying one view model, constrained to ObservableObject subclasses.
 */
namespace ESubs.ViewModel
{
    using System;

    public class SubmissionLogArgs<T> : EventArgs where T : ObservableObject
    {
        public T ViewModel { get; set; } 
    }
}
