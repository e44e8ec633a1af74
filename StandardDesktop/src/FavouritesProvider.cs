/*
 * Keeps a per-user cache of favourites loaded through SAAClientAPI and keeps it in step with the
 * server as favourites are added, toggled, deleted and saved. Reads go through the Favourites
 * property, which loads the list once under a lock and records the ID of the folder titled "Home
 * Page Favourites". Changes call the server first and touch the cache only after the call returns.
 * Removing an entry also drops its descendants from the cache, and changes raise FavouriteAdded,
 * FavouriteDeleted or HomepageFavouritesChanged for listeners. A lazily created list form shows
 * the favourites beside an owner window, and Terminate saves dirty entries before closing it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Sage.Application.Factory;
using Sage.Common.Contexts;
using Sage.Common.Exceptions;
using Sage.Common.UI;
using Sage.MMS.Controls;
using Sage.MMS.SAA.Client;
using Sage.ObjectStore;

namespace StandardDesktop
{
    public class FavouritesProvider : IFavouritesProvider
    {
        /// <summary>
        /// Guards only the null check and load in the Favourites getter, so concurrent first
        /// readers trigger a single fetch.
        /// </summary>
        private object _fetchLock = new object();
        private FavouritesListForm _favouritesListForm;
        /// <summary>
        /// Stays at its previous value, initially 0, unless a load finds a folder with the home
        /// page title; OnHomePage compares parent IDs against it.
        /// </summary>
        private long _homePageFavouriteID;
        private List<Favourite> _favourites;
        
        public FavouritesProvider()
        { }

        #region IFavouritesProvider Members

        public event EventHandler<FavouriteEventArgs> FavouriteAdded;
        public event EventHandler<FavouriteEventArgs> FavouriteDeleted;
        public event EventHandler<EventArgs> HomepageFavouritesChanged;
        public event EventHandler<EventArgs> SyncRequested;

        /// <summary>
        /// Created on first access and reused afterwards; Terminate checks the backing field so
        /// that closing does not create a form.
        /// </summary>
        private FavouritesListForm FavouritesListForm
        {
            get
            {
                if (_favouritesListForm == null)
                {
                    _favouritesListForm = FavouritesListForm.Fetch();
                }
                return _favouritesListForm;
            }
        }

        public List<Favourite> Favourites
        {
            get
            {
                lock (_fetchLock)
                {
                    // Null means not yet loaded; Reset sets it back to null so the next read
                    // fetches again from the server.
                    if (_favourites == null)
                    {
                        _favourites = GetFavourites();

                        foreach (Favourite favourite in _favourites)
                        {
                            // Only the first favourite with this exact title is taken, because the
                            // loop breaks on a match.
                            if (favourite.Title == "Home Page Favourites")
                            {
                                _homePageFavouriteID = favourite.FavouriteID;
                                break;
                            }
                        }
                    }

                    return _favourites;
                }
            }
            private set
            {
                _favourites = value;
            }
        }

        /// <summary>
        /// Aligns the form's right edge with location.X and stretches it from location.Y to the
        /// owner's bottom. For example, with owner.Bottom 900 and location.Y 100, the height is
        /// 800; when maximized, with a border width of 2, the form moves 8 left and the height
        /// drops to 792. The height never goes below 350.
        /// </summary>
        public void Show(Form owner, Point location, bool defaultToShowInDesktop)
        {
            FavouritesListForm.Left = location.X - FavouritesListForm.Width;
            FavouritesListForm.Top = location.Y;
            FavouritesListForm.Height = owner.Bottom - location.Y;

            if (owner.WindowState == FormWindowState.Maximized)
            {
                FavouritesListForm.Left -= (SystemInformation.Border3DSize.Width + 6);
                FavouritesListForm.Height -= (SystemInformation.Border3DSize.Width + 6);
            }

            if (FavouritesListForm.Height < 350)
            {
                FavouritesListForm.Height = 350;
            }
            FavouritesListForm.Show(owner, defaultToShowInDesktop);
        }

        /// <summary>
        /// Dirty favourites are saved before the form closes.
        /// </summary>
        public void Terminate()
        {
            SaveFavourites();
            if (_favouritesListForm != null)
            {
                FavouritesListForm.Close();
            }
        }

        /// <summary>
        /// Reading FavouritesListForm here creates the form if it does not exist yet.
        /// </summary>
        public void Reset()
        {
            Favourites = null;
            FavouritesListForm.Reset();
        }

        /// <summary>
        /// Only raises SyncRequested; subscribers do the actual sync.
        /// </summary>
        public void Sync()
        {
            OnSyncRequested();
        }

        /// <summary>
        /// Returns the folder created on the server, or null after the handler has dealt with an
        /// exception.
        /// </summary>
        public Favourite AddFolderToFavourites(string folderName, Favourite parentFavourite)
        {
            try
            {
                long? parentFavouriteID = null;
                if (parentFavourite != null)
                {
                    parentFavouriteID = parentFavourite.FavouriteID;
                }

                Favourite newFolder = SAAClientAPI.AddFolderToFavourites(folderName, parentFavouriteID, UserID);
                // Reading Favourites loads the cache if needed, which OnHomePage relies on, since
                // it reads the _favourites field directly.
                Favourites.Add(newFolder);
                if (OnHomePage(newFolder))
                {
                    OnHomePageFavouritesChanged();
                }

                return newFolder;
            }
            catch (Exception e)
            {
                ExceptionManager.HandleUnexpectedException(e);
            }

            return null;
        }

        /// <summary>
        /// Deletes every favourite whose action matches and returns null; otherwise adds one and
        /// returns it. Null is also returned for an empty action and after a handled exception.
        /// </summary>
        public Favourite ToggleFavouriteStatus(string action, string title, ActionType type)
        {
            try
            {
                if (String.IsNullOrEmpty(action))
                {
                    return null;
                }

                HashSet<long> favouriteIDs = GetFavouriteIDs(action);
                if (favouriteIDs != null && favouriteIDs.Count > 0)
                {
                    DeleteFavourites(favouriteIDs);
                    return null;
                }

                return AddToFavourites(action, title, type);
            }
            catch (Exception e)
            {
                ExceptionManager.HandleUnexpectedException(e);
            }

            return null;
        }

        /// <summary>
        /// Returns false for a null or empty action and after a handled exception.
        /// </summary>
        public bool IsFavourite(string action)
        {
            try
            {
                Favourite favourite = GetFavourite(action);
                return favourite != null;
            }
            catch (Exception e)
            {
                ExceptionManager.HandleUnexpectedException(e);
            }

            return false;
        }

        /// <summary>
        /// Matches by FavouriteID rather than by reference and removes the cached instance. If the
        /// ID is not in the cache, the server is not called and false is returned.
        /// </summary>
        public bool DeleteFavourite(Favourite favourite)
        {
            try
            {
                foreach (Favourite favItem in Favourites)
                {
                    if (favItem.FavouriteID == favourite.FavouriteID)
                    {
                        bool deleted = SAAClientAPI.DeleteFavourite(favourite.FavouriteID);
                        if (deleted)
                        {
                            RemoveFavourite(favItem);
                            OnHomePageFavouritesChanged();
                        }
                        // Returning straight away means the loop never continues over the list
                        // that RemoveFavourite has just changed.
                        return deleted;
                    }
                }
            }
            catch (Exception e)
            {
                ExceptionManager.HandleUnexpectedException(e);
            }

            return false;
        }

        /// <summary>
        /// Looks up each ID in the cache again, so IDs already dropped as children of an earlier
        /// deletion are skipped. An exception stops the rest of the loop.
        /// </summary>
        private void DeleteFavourites(HashSet<long> favouriteIDs)
        {
            try
            {
                foreach (long favouriteID in favouriteIDs)
                {
                    Favourite favourite = Favourites.Where(f => f.FavouriteID == favouriteID).FirstOrDefault();
                    if (favourite != null)
                    {
                        bool deleted = SAAClientAPI.DeleteFavourite(favourite.FavouriteID);
                        if (deleted)
                        {
                            RemoveFavourite(favourite);
                            // Raised after each successful delete, whether or not the favourite
                            // sits under the home page folder.
                            OnHomePageFavouritesChanged();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Sage.Common.Exceptions.ExceptionManager.HandleUnexpectedException(e);
            }
        }

        /// <summary>
        /// Descendants go first, so FavouriteDeleted fires for every child before it fires for the
        /// parent. Only the parent is deleted on the server; children are removed from the cache
        /// only.
        /// </summary>
        private void RemoveFavourite(Favourite favourite)
        {
            RemoveChildFavourite(favourite);
            Favourites.Remove(favourite);
            OnFavouriteDeleted(favourite);
        }

        private void RemoveChildFavourite(Favourite favourite)
        {
            IEnumerable<Favourite> childFavourites = Favourites.Where(f => f.ParentFavouriteID == favourite.FavouriteID);
            // ToList takes a snapshot, because removing from Favourites while enumerating the lazy
            // Where query would throw.
            foreach (Favourite child in childFavourites.ToList())
            {
                RemoveChildFavourite(child);
                Favourites.Remove(child);
                OnFavouriteDeleted(child);
            }
        }

        /// <summary>
        /// Sends only dirty favourites in one update call and then clears Dirty on every cached
        /// entry. HomepageFavouritesChanged is raised even when nothing was saved.
        /// </summary>
        public void SaveFavourites()
        {
            try
            {
                List<Favourite> favourites = new List<Favourite>();              
                foreach (Favourite favourite in Favourites)
                {
                    if (favourite.Dirty)
                    {
                        favourites.Add(favourite);
                    }
                }

                if (favourites.Count > 0)
                {
                    SAAClientAPI.UpdateFavourites(favourites);

                    foreach (Favourite favourite in Favourites)
                    {
                        favourite.Dirty = false;
                    }
                }

                OnHomePageFavouritesChanged();
            }
            catch (Exception e)
            {
                ExceptionManager.HandleUnexpectedException(e);
            }
        }

        /// <summary>
        /// Walks up the parent chain. For example, an item with parent 5, whose parent is the home
        /// page ID 3, returns true at the second step. An item with no parent returns false.
        /// </summary>
        private bool OnHomePage(Favourite favourite)
        {
            bool found = false;
            if (favourite.ParentFavouriteID.HasValue)
            {
                if (favourite.ParentFavouriteID == _homePageFavouriteID)
                {
                    return true;
                }
                else
                {
                    Favourite parent = _favourites.Find(f => f.FavouriteID == favourite.ParentFavouriteID);
                    return OnHomePage(parent);
                }
            }

            return found;
        }

        /// <summary>
        /// Returns the first match. Entries with ActionType.None never match, and the comparison
        /// ignores case after translation.
        /// </summary>
        private Favourite GetFavourite(string action)
        {
            try
            {
                if (String.IsNullOrEmpty(action))
                {
                    return null;
                }

                action = TranslateAction(action);

                foreach (var item in Favourites)
                {
                    if (item.ActionType != ActionType.None && item.Action.Equals(action, StringComparison.OrdinalIgnoreCase))
                    {
                        return item;
                    }
                }
            }
            catch (Exception e)
            {
                ExceptionManager.HandleUnexpectedException(e);
            }

            return null;
        }
        /// <summary>
        /// Uses the same matching as GetFavourite but collects every match, so duplicate favourites
        /// for one action are all found.
        /// </summary>
        private HashSet<long> GetFavouriteIDs(string action)
        {
            HashSet<long> favouriteIDs = new HashSet<long>();

            try
            {
                if (String.IsNullOrEmpty(action))
                {
                    return null;
                }

                action = TranslateAction(action);

                foreach (var item in Favourites)
                {
                    if (item.ActionType != ActionType.None && item.Action.Equals(action, StringComparison.OrdinalIgnoreCase))
                    {
                        favouriteIDs.Add(item.FavouriteID);
                    }
                }
            }
            catch (Exception e)
            {
                ExceptionManager.HandleUnexpectedException(e);
            }

            return favouriteIDs;
        }

        /// <summary>
        /// Maps two aliases to a single stored action; for example, "SiteMap" becomes
        /// "Sage200SelfService/". Any other value is returned with its original casing.
        /// </summary>
        private string TranslateAction(string action)
        {
            switch (action.ToLower())
            {
                case "workspaces/":
                case "sitemap":
                    return "Sage200SelfService/";
            }

            return action;
        }

        private Favourite AddToFavourites(string action, string title, ActionType type)
        {
            // The title is replaced by its configurable name before it is stored.
            title = ApplicationFactory.FetchApplication().ConfigurableNameService.GetConfigurableName(title);

            Favourite newFavourite = SAAClientAPI.AddFavourite(action, title, type, UserID);
            Favourites.Add(newFavourite);
            // Unlike folder creation, adding a favourite does not raise HomepageFavouritesChanged.
            OnFavouriteAdded(newFavourite);

            return newFavourite;
        }

        private void OnFavouriteAdded(Favourite favourite)
        {
            FavouriteEventArgs args = new FavouriteEventArgs(favourite);
            if (FavouriteAdded != null)
            {
                FavouriteAdded(this, args);
            }
        }

        private void OnFavouriteDeleted(Favourite favourite)
        {
            FavouriteEventArgs args = new FavouriteEventArgs(favourite);
            if (FavouriteDeleted != null)
            {
                FavouriteDeleted(this, args);
            }
        }

        private void OnHomePageFavouritesChanged()
        {
            EventArgs args = new EventArgs();
            if (HomepageFavouritesChanged != null)
            {
                HomepageFavouritesChanged(this, args);
            }
        }

        private void OnSyncRequested()
        {
            EventArgs args = new EventArgs();
            if (SyncRequested != null)
            {
                SyncRequested(this, args);
            }
        }

        #endregion

        #region Private methods

        private int UserID
        {
            get
            {
                // Read from the session context on every use, so the active user at the time of
                // each call is used.
                return SessionContextValues.ActiveUserNumber;
            }
        }

        private List<Favourite> GetFavourites()
        {
            List<Favourite> favourites = SAAClientAPI.GetFavourites(UserID);
            // A null result from the server becomes an empty list, so Favourites is not null once
            // loaded.
            if (favourites == null)
            {
                favourites = new List<Favourite>();
            }

            return favourites;
        }

        #endregion
    }

}
