// Stand-ins for the framework's desktop actions (Sage.Accounting.Common.Forms): what a menu item,
// favourite, link or recent entry launches, and the launch requests raised by the framework's
// navigation, favourites and action centre lists and by its forms.
using System;
using Sage.Common.UI;

namespace Sage.Accounting.Common.Forms
{
    public class LaunchAction
    {
        public LaunchAction()
        {
        }

        public LaunchAction(string title, string action, ActionType actionType)
            : this(title, action, null, actionType, null)
        {
        }

        public LaunchAction(string title, string action, string launcher, ActionType actionType, FormArguments formArguments)
        {
            Title = title;
            Action = action;
            SecurityID = action;
            Launcher = launcher;
            ActionType = actionType;
            FormArguments = formArguments;
        }

        public LaunchAction(LaunchAction other)
            : this(other.Title, other.Action, other.Launcher, other.ActionType, other.FormArguments)
        {
            SecurityID = other.SecurityID;
            ReportDetails = other.ReportDetails;
        }

        public string Title { get; set; }
        public string Action { get; set; }
        public ActionType ActionType { get; set; }
        // The name checked against the user's permissions; the action unless set otherwise.
        public string SecurityID { get; set; }
        // The launcher interface that creates the form; the default one when empty.
        public string Launcher { get; set; }
        public FormArguments FormArguments { get; set; }
        public LaunchActionReportDetails ReportDetails { get; set; }

        // Two actions are the same desktop view when their kind and action match, in any case.
        public override bool Equals(object obj)
        {
            LaunchAction other = obj as LaunchAction;
            return other != null && other.ActionType == ActionType && string.Equals(other.Action, Action, StringComparison.OrdinalIgnoreCase);
        }

        public override int GetHashCode() => (Action ?? string.Empty).ToLowerInvariant().GetHashCode() ^ ActionType.GetHashCode();
    }

    // The keys and criterion of a report launched for chosen records.
    public class LaunchActionReportDetails
    {
        public object KeyTypeEnum { get; set; }
        public string KeyName { get; set; }
        public object CriteriaTypeEnum { get; set; }
        public string CriteriaName { get; set; }
        public object ReportData { get; set; }
    }

    public class LaunchRequestedEventArgs : EventArgs
    {
        public LaunchRequestedEventArgs(LaunchAction launchAction, bool showInDesktop)
        {
            LaunchAction = launchAction;
            ShowInDesktop = showInDesktop;
        }

        public LaunchAction LaunchAction { get; }

        public bool ShowInDesktop { get; }
    }

    public static class FavouritesList
    {
        public static event EventHandler<LaunchRequestedEventArgs> LaunchRequested;

        public static void RequestLaunch(object sender, LaunchAction action, bool showInDesktop) =>
            LaunchRequested?.Invoke(sender, new LaunchRequestedEventArgs(action, showInDesktop));
    }

    public static class ActionCentreList
    {
        public static event EventHandler<LaunchRequestedEventArgs> LaunchRequested;

        public static void RequestLaunch(object sender, LaunchAction action, bool showInDesktop) =>
            LaunchRequested?.Invoke(sender, new LaunchRequestedEventArgs(action, showInDesktop));
    }

    public static class NavigationCentreList
    {
        public static event EventHandler<LaunchRequestedEventArgs> LaunchRequested;

        public static void RequestLaunch(object sender, LaunchAction action, bool showInDesktop) =>
            LaunchRequested?.Invoke(sender, new LaunchRequestedEventArgs(action, showInDesktop));
    }
}
