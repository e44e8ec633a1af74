// Stand-ins for the desktop framework's navigation and favourites contracts
// (Sage.MMS.Controls): the providers that the desktop hands to the framework's navigation
// centre, favourites and action centre, and their event arguments; and where the framework
// keeps the connected providers (Sage.Accounting.Common).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Sage.Common.UI;
using Sage.MMS.Desktop.Common;
using Sage.MMS.SAA.Client;

namespace Sage.MMS.Controls
{
    public enum NavigationCentreState
    {
        Pinned,
        Unpinned
    }

    public enum ForcedDisplayOption
    {
        View,
        Favourites
    }

    public interface IFavouritesProvider
    {
        event EventHandler<FavouriteEventArgs> FavouriteAdded;
        event EventHandler<FavouriteEventArgs> FavouriteDeleted;
        event EventHandler<EventArgs> HomepageFavouritesChanged;

        List<Favourite> Favourites { get; }

        void Show(Form owner, Point location, bool defaultToShowInDesktop);
        void Terminate();
        void Reset();
        Favourite ToggleFavouriteStatus(string action, string title, ActionType type);
        bool IsFavourite(string action);
        bool DeleteFavourite(Favourite favourite);
        void SaveFavourites();
    }

    public interface INavigationCentreProvider
    {
        event EventHandler<PersistentStateChangedEventArgs> PersistentStateChanged;
        event EventHandler<ShowHomePageRequestedEventArgs> ShowHomePageRequested;
        event EventHandler<EventArgs> ShowSettingsHubRequested;

        List<NavigationItem> NavigationItems { get; }
        List<FeatureItem> FeatureItems { get; }
        List<GroupItem> FeatureGroups { get; }
        List<GroupFeatureRelationItem> GroupFeatureRelation { get; }
        List<MenuAction> Actions { get; }

        void Show(Form owner, Point location, bool defaultToShowInDesktop, bool openUpwards, bool pinnable, bool callerIsDesktop);
        void ShowHomePage();
        void ShowSettingsHub();
        void Terminate();
        void Reset();
        void AdviseChangeState(NavigationCentreState state);
        void SaveItems();
    }

    public class FavouriteEventArgs : EventArgs
    {
        public FavouriteEventArgs(Favourite favourite)
        {
            Favourite = favourite;
        }

        public Favourite Favourite { get; }
    }

    public class PersistentStateChangedEventArgs : EventArgs
    {
        public PersistentStateChangedEventArgs(NavigationCentreState state)
        {
            State = state;
        }

        public NavigationCentreState State { get; }
    }

    public class ShowHomePageRequestedEventArgs : EventArgs
    {
        public ShowHomePageRequestedEventArgs(HomePageType pageType)
        {
            PageType = pageType;
        }

        public HomePageType PageType { get; }
    }
}

namespace Sage.Accounting.Common
{
    public static class FavouritesCentre
    {
        public static Sage.MMS.Controls.IFavouritesProvider Provider { get; set; }

        public static bool IsConnected => Provider != null;
    }

    public static class NavigationCentre
    {
        public static Sage.MMS.Controls.INavigationCentreProvider Provider { get; set; }

        public static bool IsConnected => Provider != null;
    }
}
