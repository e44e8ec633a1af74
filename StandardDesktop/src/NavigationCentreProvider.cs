namespace StandardDesktop
{
    using System.Drawing;
    using Sage.MMS.Desktop.Common;
    using System.Windows.Forms;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Sage.Common.UI;
    using Sage.Common.Exceptions;
    using Sage.MMS.Controls;
    using System.Management;

    /// <summary>
    /// Navigation Centre provider. Enables updates to the Navigation Centre
    /// when changes are made.
    /// </summary>
    public class NavigationCentreProvider : INavigationCentreProvider
    {
        #region Events

        /// <summary>
        /// Occurs when a sync of the Navigation Centre is requested.
        /// </summary>
        public event EventHandler<EventArgs> SyncRequested;

        /// <summary>
        /// Occurs when the Navigation Centre is closed.
        /// </summary>
        public event EventHandler<EventArgs> NavigationCentreClosed;

        /// <summary>
        /// Occurs when the persistent state of the Navigation Centre changes.
        /// </summary>
        public event EventHandler<PersistentStateChangedEventArgs> PersistentStateChanged;

        /// <summary>
        /// Occurs when a home page is requested.
        /// </summary>
        public event EventHandler<ShowHomePageRequestedEventArgs> ShowHomePageRequested;

        /// <summary>
        /// Occurs when the Settings Hub is requested.
        /// </summary>
        public event EventHandler<EventArgs> ShowSettingsHubRequested;

        private CombinedNavigationCentreForm _navigationCentreForm;
        internal CombinedNavigationCentreForm NavigationCentreForm
        {
            get 
            {
                // The form is fetched once and the Deactivate handler is attached once. Terminate
                // detaches it before closing.
                if (_navigationCentreForm == null)
                {
                    _navigationCentreForm = CombinedNavigationCentreForm.Fetch(true);
                    _navigationCentreForm.Deactivate += new EventHandler(NavigationCentreForm_Deactivate);
                }
                return _navigationCentreForm;
            }
        }

        private void NavigationCentreForm_Deactivate(object sender, EventArgs e)
        {
            // Losing focus counts as closing unless the form is holding itself open.
            if (!NavigationCentreForm.SuspendAutoClose)
            {
                OnNavigationCentreClosed();
            }
        }

        /// <summary>
        /// Used to raise the <see cref="NavigationCentreClosed"/> event.
        /// </summary>
        private void OnNavigationCentreClosed()
        {
            EventArgs args = new EventArgs();
            if (NavigationCentreClosed != null)
                NavigationCentreClosed(this, args);
        }

        #endregion

        #region Social Navigation Items
        /// <summary>
        /// Object used for locking during thread access for navigation items.
        /// </summary>
        private object _navigationItemsFetchLock = new object();

        /// <summary>
        /// Navigation Centre items of the current user.
        /// </summary>
        /// 
        /// <returns>List of Navigation Centre items.</returns>
        public List<NavigationItem> NavigationItems
        {
            get
            {
                // Lazy load under a lock so concurrent first readers fetch only once. Setting the
                // value to null through Reset forces a fresh fetch.
                lock (this._navigationItemsFetchLock)
                {
                    if (this._navigationItems == null)
                    {
                        this._navigationItems = GetNavigationItems(false);
                    }
                    return this._navigationItems;
                }
            }
            private set
            {
                this._navigationItems = value;
            }
        }

        /// <summary>
        /// Explicitly loads search tags for navigation items outside NavigationItems.Get() for performance reasons
        /// when the search functionality gets called. The current _navigationItems list is then updated with the
        /// new search tags returned.
        /// </summary>
        public void PopulateSearchTags()
        {
            // This runs at most once per load of the items. Reset clears the flag so items loaded
            // again receive their tags.
            if (!_searchTagsPopulated)
            {
                lock (this._navigationItemsFetchLock)
                {
                    var itemDictionary = new Dictionary<Guid, NavigationItem>();

                    // Duplicate NavigationItemIDs make Add throw, which would leave the tags
                    // unpopulated and let the next call try again.
                    foreach (NavigationItem item in NavigationItems)
                    {
                        itemDictionary.Add(item.NavigationItemID, item);
                    }

                    // A second full fetch with tags, merged by ID into the cached items so that
                    // references held by callers stay valid. Items missing from the cache are
                    // ignored.
                    foreach (NavigationItem item in GetNavigationItems(true))
                    {
                        NavigationItem originalItem = null;
                        itemDictionary.TryGetValue(item.NavigationItemID, out originalItem);

                        if (originalItem != null)
                        {
                            var wasDirty = originalItem.Dirty;
                            originalItem.SearchTag = item.SearchTag;
                            // Setting the tag marks the item dirty. Restoring the earlier flag
                            // stops SaveItems from sending items that only received tags.
                            originalItem.Dirty = wasDirty;
                        }
                    }
                }

                // The flag is set outside the lock, so two callers racing past the check can both
                // do the merge. Reset clears it.
                this._searchTagsPopulated = true;
            }
        }


        /// <summary>
        /// Indicates if the search tags for the navigation items have been loaded.
        /// </summary>
        private bool _searchTagsPopulated;

        /// <summary>
        /// Feature groups to be displayed.
        /// </summary>
        private List<GroupItem> groups;

        /// <summary>
        /// Collection of relationships between features and groups.
        /// </summary>
        private List<GroupFeatureRelationItem> relation;

        #endregion

        #region Features

        /// <summary>
        /// The Navigation Items.
        /// </summary>
        private List<NavigationItem> _navigationItems;

        /// <summary>
        /// Features corresponding the the Navigation Items.
        /// </summary>
        private List<FeatureItem> _features;

        /// <summary>
        /// Object used for locking during thread access for the features.
        /// </summary>
        private object _featuresFetchLock = new object();

        /// <summary>
        /// Gets the features.
        /// </summary>
        /// <value></value>
        public List<FeatureItem> FeatureItems
        {
            get
            {
                lock (this._featuresFetchLock)
                {
                    if (this._features == null)
                    {
                        // One fetch fills the features, groups and relation together. _features
                        // being non-null is the sign that all three are loaded.
                        this._features = GetGroupedFeatureItems(out groups, out relation);
                    }
                }

                return this._features;
            }
            private set
            {
                this._features = value;
            }
        }

        /// <summary>
        /// Gets the featureGroups.
        /// </summary>
        /// <value></value>
        public List<GroupItem> FeatureGroups
        {
            get
            {
                // Unlocked early check on groups. The locked check is on _features, because the
                // three fields are only ever filled together.
                if (groups == null)
                {
                    lock (this._featuresFetchLock)
                    {
                        if (this._features == null)
                        {
                            this._features = GetGroupedFeatureItems(out groups, out relation);
                        }
                    }
                }

                return groups;
            }
        }

        /// <summary>
        /// Gets the groupFeatureRelation.
        /// </summary>
        /// <value></value>
        public List<GroupFeatureRelationItem> GroupFeatureRelation
        {
            get
            {
                if(groups == null)
                {
                    lock (this._featuresFetchLock)
                    {
                        if (this._features == null)
                        {
                            this._features = GetGroupedFeatureItems(out groups, out relation);
                        }
                    }
                }

                return relation;
            }
        }


        #endregion

        #region Interface Methods
        /// <summary>
        /// Pre-loads the Navigation Centre form.
        /// </summary>
        /// <remarks>
        /// The first access of any property on the form will cause it to instantiate.
        /// </remarks>
        public void Preload()
        {
            // Reading any property forces the form to be created, with its Deactivate hook, ahead
            // of the first Show.
            string text = NavigationCentreForm.Text;
        }

        /// <summary>
        /// Displays the Navigation Centre.
        /// </summary>
        /// <param name="owner">The owner form that should be in front of the Navigation Centre.</param>
        /// <param name="location">The Location corresponding to the bottom left corner of the form.</param>
        /// <param name="defaultToShowInDesktop">Determines if target should open to desktop enum value.</param>
        public void Show(Form owner, Point location, bool defaultToShowInDesktop)
        {
            Show(owner, location, defaultToShowInDesktop, false, false, false);
        }

        /// <summary>
        /// Displays the Navigation Centre.
        /// </summary>
        /// <param name="owner">The owner form that should be in front of the Navigation Centre.</param>
        /// <param name="location">The Location corresponding to the bottom left corner of the form.</param>
        /// <param name="defaultToShowInDesktop">Determines if target should open to desktop enum value.</param>
        /// <param name="openUpwards">Determines if navigation centre should open up or down.</param>
        /// <param name="pinnable">Determines if navigation centre should be docked or floating.</param>
        public void Show(Form owner, Point location, bool defaultToShowInDesktop, bool openUpwards, bool pinnable, bool callerIsDesktop)
        {
            NavigationCentreForm.Left = location.X;

            // Both branches end with a height of at least 350. Opening upwards puts the bottom
            // edge on location.Y, so the form always takes exactly 350 pixels above it.
            if (!openUpwards)
            {
                NavigationCentreForm.Top = location.Y;
                // Example: owner bottom 900 and location Y 200 give 700, minus the border height
                // and 6. Any result under 350 is raised to 350.
                NavigationCentreForm.Height = owner.Bottom - location.Y;
                // Subtracting the 3D border height plus 6 keeps the bottom edge inside the owner;
                // the 350 floor below can still push it past.
                NavigationCentreForm.Height -= SystemInformation.Border3DSize.Height + 6;

                if (NavigationCentreForm.Height < 350)
                {
                    NavigationCentreForm.Height = 350;
                }
            }
            else
            {
                NavigationCentreForm.Top = location.Y - 350;
                NavigationCentreForm.Height = 350;
            }

            NavigationCentreForm.Show(owner, defaultToShowInDesktop, pinnable, callerIsDesktop);
        }

        /// <summary>
        /// Displays the Home Page in the Desktop window.
        /// </summary>
        public void ShowHomePage()
        {
            OnShowHomePageRequested(HomePageType.HomePage);
        }

        /// <summary>
        /// Displays the Application Home window in the Deskop window.
        /// </summary>
        public void ShowApplicationHomePage()
        {
            OnShowHomePageRequested(HomePageType.ApplicationHomePage);
        }

        /// <summary>
        /// Displays the Settings Hub window in the Desktop window.
        /// </summary>
        public void ShowSettingsHub()
        {
            OnShowSettingsHubRequested();
        }

        /// <summary>
        /// Close any modal windows prior to Desktop window closing.
        /// </summary>
        public void Terminate()
        {
            // Unsaved dirty items are written before the forms close. Save errors are handled
            // inside SaveItems and do not stop the close.
            SaveItems();
            if (_navigationCentreForm != null)
            {
                // The handler is detached first so the Deactivate raised while closing does not
                // fire NavigationCentreClosed.
                _navigationCentreForm.Deactivate -= new EventHandler(NavigationCentreForm_Deactivate);
                // The property getter returns the existing form here, because the null check above
                // rules out a new fetch.
                NavigationCentreForm.Close();
            }

            if (_actionCentreForm != null)
            {
                ActionCentreForm.Close();
            }
        }

        /// <summary>
        /// Resets the call of the Navigation Centre Form.
        /// </summary>
        /// <remarks>
        /// Used to log off. Will cause Navigation Centre data to be refreshed.
        /// </remarks>
        public void Reset()
        {
            // Nulling these caches makes the next read reload them for the newly active user.
            NavigationItems = null;
            this._searchTagsPopulated = false;
            lock (this._featuresFetchLock)
            {
                this._features = null;
                groups = null;
                relation = null;
            }
            AllSAATargets = null;
            NavigationCentreForm.Reset();
            SAARoles = null;
            SAATargets = null;
            Actions = null;
            Roles = null;
            ActionCentreForm.Reset();
        }

        /// <summary>
        /// Instructs the Navigation Centre state provider to update all child elements.
        /// </summary>
        public void Sync()
        {
            OnSyncRequested();
        }

        /// <summary>
        /// Reports that the Navigation Centre Pin state changed to the Desktop.
        /// </summary>
        /// <param name="state">The new state being adopted (Pinned, Unpinned or AlwaysOnTop)</param>
        public void AdviseChangeState(NavigationCentreState state)
        {
            OnPersistentStateChanged(state);

            object[] data = new object[]
            {
                this.GetType().FullName,
                new Dictionary<string, object>()
                {
                    { this.GetType().FullName, string.Format("Navigation pin state changed: {0}", state.ToString()) }
                }
            };
            Sage.Common.Tracking.TrackingControllerBase.UpdateAnalytics(Sage.Common.Tracking.TrackingUpdateType.Interface, data);
        }

        /// <summary>
        /// Adds a Navigation Centre item to the Navigation Centre.
        /// </summary>
        /// <param name="folderName">Title of the Navigation Centre folder to be added.</param>
        /// <param name="parentNavigationItem">Location to be added within the Navigation Centre.</param>
        ///
        public NavigationItem AddFolder(string folderName, NavigationItem parentNavigationItem)
        {
            try
            {
                Guid? parentId = null;
                if (parentNavigationItem != null) 
                    parentId = parentNavigationItem.NavigationItemID;

                // The returned item is added to the cache as is; a null return is added as null.
                // Any exception is handled, and the method then returns null.
                NavigationItem navigationItem = Sage.MMS.SAA.Client.SAAClientAPI.AddFolderToNavigationCentre(folderName, parentId, true);
                NavigationItems.Add(navigationItem);

                return navigationItem;
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleUnexpectedException(ex);
            }
            return null;
        }

        /// <summary>
        /// Adds a Navigation Centre item to the Navigation Centre.
        /// </summary>
        /// <param name="targetGUID">GUID of the item to be added.</param>
        /// <param name="title">Title of the Navigation Centre item to be added.</param>
        /// <param name="icon">Filepath to the icon to be displayed on the Navigation Centre item to be added.</param>
        /// <param name="type">ActionType of the Navigation Centre item to be added.</param>
        /// <param name="parentNavigationItem">Location to be added within the Navigation Centre.</param>
        public NavigationItem AddItem(string targetGUID, string title, string icon, ActionType type, NavigationItem parentNavigationItem)
        {
            try
            {
                // A new client-side ID is generated here. The cache stores the item that the API
                // returns, not newItem.
                NavigationItem newItem = new NavigationItem
                {
                    NavigationItemID = Guid.NewGuid(),
                    FeatureTargetGuid = targetGUID,
                    Title = title,
                    Icon = icon,
                    ActionType = type,
                    Edited = true
                };

                if (parentNavigationItem != null)
                    newItem.ParentNavigationItemID = parentNavigationItem.NavigationItemID;

                NavigationItem navigationItem = Sage.MMS.SAA.Client.SAAClientAPI.AddNavigationItem(newItem);
                NavigationItems.Add(navigationItem);

                return navigationItem;
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleUnexpectedException(ex);
            }
            return null;
        }

        /// <summary>
        /// Deletes an Navigation Centre item from the Navigation Centre.
        /// </summary>
        /// <param name="navigationItem">NavigationItem to be Deleted.</param>
        /// <returns>bool whether or not the item was deleted.</returns>
        public bool DeleteItem(NavigationItem navigationItem)
        {
            try
            {
                // Returning straight after Remove means the enumerator never advances past a
                // changed list. An item not in the cache returns false without calling the API.
                foreach (NavigationItem item in NavigationItems)
                {
                    if (item.NavigationItemID == navigationItem.NavigationItemID)
                    {
                        bool itemSaved = Sage.MMS.SAA.Client.SAAClientAPI.DeleteNavigationItem(navigationItem.NavigationItemID);

                        // The item leaves the cache only if the server reports the delete.
                        if (itemSaved) 
                            NavigationItems.Remove(item);

                        return itemSaved;
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleUnexpectedException(ex);
            }
            return false;
        }

        /// <summary>
        /// Saves all changes to the Navigation Centre Items.
        /// </summary>
        public void SaveItems()
        {
            try
            {
                List<NavigationItem> itemsToUpdate = new List<NavigationItem>();

                foreach (NavigationItem navigationItem in NavigationItems)
                {
                    // Edited is set on every item sent for update.
                    if (navigationItem.Dirty == true)
                    {
                        navigationItem.Edited = true;
                        itemsToUpdate.Add(navigationItem);
                    }
                }

                if (itemsToUpdate.Count > 0)
                {
                    Sage.MMS.SAA.Client.SAAClientAPI.UpdateNavigationItems(itemsToUpdate);

                    // All items are cleared, not only the ones sent. If the update throws, the
                    // flags stay set, so the next save tries again.
                    foreach (NavigationItem navigationItem in NavigationItems)
                    {
                        navigationItem.Dirty = false;
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.HandleUnexpectedException(ex);
            }
        }

        /// <summary>
        /// Marks a given Navigation Centre item as the Home Page.
        /// </summary>
        /// <param name="navigationItem">Item to be marked.</param>
        public void MakeHomePage(NavigationItem navigationItem)
        {
            if (navigationItem == null) return;
            switch (navigationItem.ActionType)
            {
                // Only these action types can become the start page; any other type, like a null
                // item, leaves the settings unchanged.
                case ActionType.Workspace:
                case ActionType.RegisterType:
                case ActionType.Inbuilt:
                    Properties.Settings.Default.CustomStartAction = navigationItem.Action;
                    Properties.Settings.Default.CustomStartActionType = navigationItem.ActionType;
                    Properties.Settings.Default.CustomStartActionTitle = navigationItem.Title;
                    Properties.Settings.Default.Save();
                    break;
            }

        }

        /// <summary>
        /// Resets the Home page to the system default.
        /// </summary>
        public void ResetHomePage()
        {
            // CustomStartActionType is left as it is. An empty action alone marks that no custom
            // start page is set.
            Properties.Settings.Default.CustomStartAction = string.Empty;
            Properties.Settings.Default.CustomStartActionTitle = string.Empty;
            Properties.Settings.Default.Save();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// UserId of the currently logged in User.
        /// </summary>
        private int UserID
        {
            get
            {
                return Sage.Common.Contexts.SessionContextValues.ActiveUserNumber;
            }
        }

        /// <summary>
        /// Gets the navigation items of the current user.
        /// </summary>
        /// <param name="returnSearchTags">Bolean if search tags should be returned for navigation items.</param>
        private List<NavigationItem> GetNavigationItems(bool returnSearchTags)
        {
            List<NavigationItem> navigationItems = Sage.MMS.SAA.Client.SAAClientAPI.GetNavigationItems(UserID, returnSearchTags);

            if (navigationItems == null)
                navigationItems = new List<NavigationItem>();

            return navigationItems;
        }

        /// <summary>
        /// Gets a list of feature items, that are grouped.
        /// </summary>
        /// <returns>A collection of FeatureItems.</returns>
        private List<FeatureItem> GetGroupedFeatureItems(out List<GroupItem> groups, out List<GroupFeatureRelationItem> relation)
        {
            List<GroupItem> tempGroups = new List<GroupItem>();
            List<GroupFeatureRelationItem> localRelation = new List<GroupFeatureRelationItem>();

            List<FeatureItem> localFeatures = Sage.MMS.SAA.Client.SAAClientAPI.GetGroupedFeaturesWithTargetsForMenu(out tempGroups, out localRelation);

            List<GroupItem> groupsToDisplay = new List<GroupItem>();
            List<FeatureItem> featuresToRemove = new List<FeatureItem>();

            // This joins features to relations, so a feature with several relations is checked
            // once per relation. A feature with no relation is never checked and is always kept.
            var test = from f in localFeatures
                       from r in localRelation
                       where r.FeatureItemID == f.Id
                       select new
                       {
                           Id = f.Id,
                           Name = f.Name,
                           FeatureItem = f,
                           Targets = f.Targets 
                       };
            foreach (var f in test)
            {
                //check if target is valid
                bool hasTarget = false;
                // A feature stays if any one of its targets is among the targets reachable through
                // the user's roles. A feature with no targets, or none reachable, is removed.
                foreach (var target in f.Targets)
                {
                    if (AllSAATargets.Exists(t => t.Guid == target.Guid))
                    {
                        hasTarget = true;
                    }
                }

                if(!hasTarget)
                {
                    featuresToRemove.Add(f.FeatureItem);
                }
            }

            // Except compares by reference, so this only drops the exact FeatureItem instances
            // gathered above, each once even if it matched several relations.
            localFeatures = localFeatures.Except(featuresToRemove).ToList();
            foreach (FeatureItem item in localFeatures)
            {
                // Finds the grouped feature with the same featureid as current feature
                GroupFeatureRelationItem gfr = localRelation.Find(r => r.FeatureItemID == item.Id);

                if (gfr != null)
                {
                    // Find group the feature is in
                    GroupItem group = tempGroups.Find(g => g.GroupID == gfr.GroupID);

                    if (group != null)
                    {
                        // The duplicate check stops a group that holds several features from being
                        // added twice. Its parents are walked only on first insertion.
                        if (!groupsToDisplay.Exists(g => g.GroupID == group.GroupID))
                        {
                            groupsToDisplay.Add(group);

                            if (group.ParentFeatureGroupID != null)
                            {
                                // This adds every ancestor group, so a nested group is never shown
                                // without the folders that contain it.
                                groupsToDisplay = GetFoldersToDisplay(group, tempGroups, groupsToDisplay);
                            }
                        }
                    }
                }
            }

            groups = groupsToDisplay;
            relation = localRelation;
            // The API result is used by Except on line 627 before this point, so a null from it
            // fails there before this fallback is reached.
            return localFeatures ?? new List<FeatureItem>();
        }

        /// <summary>
        /// Gets folders that contain folders that need to be displayed.
        /// </summary>
        /// <param name="group">Group.</param>
        /// <param name="groups">All groups.</param>
        /// <param name="groupsToDisplay">Groups that need to be displayed.</param>
        /// <returns>List of groups to be displayed.</returns>
        private List<GroupItem> GetFoldersToDisplay(GroupItem group, List<GroupItem> groups, List<GroupItem> groupsToDisplay)
        {
            List<GroupItem> updatedGroups = groupsToDisplay;

            // A parent ID with no matching group gives null here, and reading GroupID on the next
            // line then throws.
            GroupItem groupToAdd = groups.Find(g => g.GroupID == group.ParentFeatureGroupID);
            if (!updatedGroups.Exists(g => g.GroupID == groupToAdd.GroupID))
            {
                updatedGroups.Add(groupToAdd);

                if (groupToAdd.ParentFeatureGroupID != null)
                {
                    // The recursion adds to the same list instance that updatedGroups refers to,
                    // so ignoring its return value loses nothing. It stops at a group that is
                    // already present or has no parent.
                    GetFoldersToDisplay(groupToAdd, groups, groupsToDisplay);
                }
            }
            return updatedGroups;
        }

        /// <summary>
        /// Raises the <see cref="SyncRequested"/>. event.
        /// </summary>
        private void OnSyncRequested()
        {
            EventArgs args = new EventArgs();
            if (SyncRequested != null)
                SyncRequested(this, args);
        }

        /// <summary>
        /// Raises the <see cref="ShowHomePageRequested"/>. event.
        /// </summary>
        private void OnShowHomePageRequested(HomePageType pageType)
        {
            ShowHomePageRequestedEventArgs args = new ShowHomePageRequestedEventArgs(pageType);
            if (ShowHomePageRequested != null)
                ShowHomePageRequested(this, args);
        }

        /// <summary>
        /// Raises the <see cref="ShowSettingsHubRequested"/> event.
        /// </summary>
        private void OnShowSettingsHubRequested()
        {
            EventArgs args = new EventArgs();
            if (ShowSettingsHubRequested != null)
                ShowSettingsHubRequested(this, args);
        }

        /// <summary>
        /// Raises the <see cref="PersistentStateChanged"/>. event.
        /// </summary>
        private void OnPersistentStateChanged(NavigationCentreState state)
        {
            PersistentStateChangedEventArgs args = new PersistentStateChangedEventArgs(state);
            if (PersistentStateChanged != null)
                PersistentStateChanged(this, args);
        }

        #endregion

        #region Action Centre Actions
        private bool ExcludeTarget(Sage.MMS.SAA.Client.Target target)
        {
            // These substring tests are case-sensitive and keep these targets out of the Action
            // Centre menu. A null Action or Name throws.
            if (target.Action.Contains("FormFactories"))
                return true;
            if (target.Action.Contains("Security"))
                return true;
            if (target.Name.Contains("Attachment (From Desktop)"))
                return true;
            return false;
        }

        private ActionCentreForm _actionCentreForm;

        private ActionCentreForm ActionCentreForm
        {
            get
            {
                if (_actionCentreForm == null)
                {
                    _actionCentreForm = ActionCentreForm.Fetch();
                }
                return _actionCentreForm;
            }
        }

        private List<MenuAction> _actions;
        public List<MenuAction> Actions
        {
            get
            {
                if (this._actions == null)
                {
                    this._actions = GetActions();
                }
                return this._actions;
            }
            private set { this._actions = value; }
        }
        private List<MenuRole> _roles;
        public List<MenuRole> Roles
        {
            get
            {
                if (this._roles == null)
                {
                    this._roles = GetRoles();
                }
                return this._roles;
            }
            private set { this._roles = value; }
        }

        /// <summary>
        /// Using the Role ID, find the associated Role Names and then the corresponding Target Guids. 
        /// </summary>
        /// <param name="roleID"></param>
        /// <returns></returns>
        public List<String> GetTargetIDsForRole(long roleID)
        {
            List<String> targetIDs = new List<string>();

            // One role ID can match several role entries, so all of their names are sent in a
            // single call.
            string[] roleNamesForRole = (from x in SAARoles
                                         where x.Id == roleID
                                         select x.Name).ToArray();


            if (roleNamesForRole.Length > 0)
            {
                List<Sage.MMS.SAA.Client.Target> targets;

                // Get Targets For Role Name List
                Sage.MMS.SAA.Client.SAADesktopAPI.GetTargetsForRoles(roleNamesForRole, out targets);

                foreach (Sage.MMS.SAA.Client.Target target in targets)
                {
                    // Add Each Target GUID to the Return List
                    targetIDs.Add(target.Guid);
                }
            }
            return targetIDs;
        }


        public void ShowActionCentre(Form owner, Point location, bool defaultToShowInDesktop)
        {
            ActionCentreForm.Left = location.X;
            ActionCentreForm.Top = location.Y;
            ActionCentreForm.Height = owner.Bottom - location.Y;

            if (owner.WindowState == FormWindowState.Maximized)
            {
                //Dectract the value of the border width if the owner (Desktop) is maximised
                ActionCentreForm.Height -= SystemInformation.Border3DSize.Width + 6;
            }
            if (ActionCentreForm.Height < 350)
            {
                ActionCentreForm.Height = 350;
            }
            ActionCentreForm.Show(owner, defaultToShowInDesktop);
        }

        /// <summary>
        /// The text is cut at its last dot, and then only what follows the dot before that is kept.
        /// A space is then put before each capital that begins or ends a lowercase run.
        /// </summary>
        private static string GetFormattedModuleName(string unformattedName)
        {
            string result = unformattedName;

            if (result.Contains("."))
            {
                // Example: "A.B.SalesLedger.Form" becomes "A.B.SalesLedger", then "SalesLedger",
                // then "Sales Ledger".
                result = result.Substring(0, unformattedName.LastIndexOf("."));
            }
            if (result.Contains("."))
            {
                result = result.Substring(result.LastIndexOf(".") + 1);
            }
            result = System.Text.RegularExpressions.Regex.Replace(result, @"((?<=[a-z])[A-Z]|[A-Z](?=[a-z]))", ((char)32) + "$1").Trim();

            return result;
        }

        private List<MenuAction> GetActions()
        {
            List<MenuAction> actions = new List<MenuAction>();

            // Sorting by Action keeps targets from the same module next to each other, so a single
            // module header is created for each run of equal names.
            IOrderedEnumerable<Sage.MMS.SAA.Client.Target> targets = (from target in SAATargets
                                                                      orderby target.Action, target.Name
                                                                      select target);
            // This blank placeholder parent only starts the title comparison. Every non-workspace
            // target replaces it or matches the current title before any child is added to it.
            MenuAction parentAction = new MenuAction();
            // The Workspaces header is always first, even when it ends up with no children.
            MenuAction workspacesAction = new MenuAction(ActionType.URL, "Workspaces", string.Empty, string.Empty);
            actions.Add(workspacesAction);
            foreach (var target in targets)
            {
                //Target exclusions to clean up the menu
                if (ExcludeTarget(target))
                {
                    continue;
                }

                if (target.Type != Sage.Common.Contracts.TargetType.Workspace)
                {
                    string formattedModuleName = GetFormattedModuleName(target.Action);
                    // Module headers are compared only with the previous header. A module that
                    // reappears after another module in sort order would get a second header.
                    if (formattedModuleName != parentAction.Title)
                    {
                        parentAction = new MenuAction(ActionType.URL, formattedModuleName, string.Empty, string.Empty);
                        actions.Add(parentAction);
                    }
                }
                MenuAction action = new MenuAction();
                action.Action = target.Action;
                action.Title = target.Name;
                action.SearchTag = target.SearchTag;
                if (target.Type != Sage.Common.Contracts.TargetType.Workspace)
                {
                    action.ActionType = ActionType.AddIn;
                    parentAction.ChildActions.Add(action);
                }
                else
                {
                    action.ActionType = ActionType.Workspace;
                    workspacesAction.ChildActions.Add(action);
                }

            }

            return actions;
        }

        private List<MenuRole> GetRoles()
        {
            List<MenuRole> roles = new List<MenuRole>();
            foreach (var role in SAARoles)
            {
                roles.Add(new MenuRole(role.Id, role.Name));
            }

            return roles;
        }

        #endregion


        #region SAA Calls
        private List<Sage.MMS.SAA.Client.Role> _saaRoles;
        private List<Sage.MMS.SAA.Client.Role> SAARoles
        {
            get
            {
                if (this._saaRoles == null)
                {
                    this._saaRoles = GetSAARoles();
                }

                return this._saaRoles;
            }
            set { this._saaRoles = value; }
        }

        private List<Sage.MMS.SAA.Client.Role> GetSAARoles()
        {
            List<Sage.MMS.SAA.Client.Role> roles = null;
            // This can return null. The LINQ and foreach callers then throw, and the null stays in
            // the cache, so each later access calls the API again.
            Sage.MMS.SAA.Client.SAADesktopAPI.GetRolesForCurrentUser(out roles);

            return roles;
        }

        private List<Sage.MMS.SAA.Client.Target> _saaTargets;
        private List<Sage.MMS.SAA.Client.Target> SAATargets
        {
            get
            {
                if (this._saaTargets == null)
                {
                    this._saaTargets = GetSAATargets();
                }

                return this._saaTargets;
            }
            set { this._saaTargets = value; }
        }

        private List<Sage.MMS.SAA.Client.Target> GetSAATargets()
        {
            // These are only the Page and Workspace targets, which feed the menu. Feature
            // filtering uses the wider AllSAATargets.
            List<Sage.MMS.SAA.Client.Target> targets = new List<Sage.MMS.SAA.Client.Target>();

            string[] roleNames = (from x in SAARoles select x.Name).ToArray();

            // A user with no roles gets an empty list and skips the API calls. The empty list is
            // cached, so it is not fetched again.
            if (roleNames.Length > 0)
            {
                List<Sage.MMS.SAA.Client.Target> Pages;
                Sage.MMS.SAA.Client.SAADesktopAPI.GetTargets(Sage.Common.Contracts.TargetType.Page, roleNames, out Pages);
                List<Sage.MMS.SAA.Client.Target> Workspaces;
                Sage.MMS.SAA.Client.SAADesktopAPI.GetTargets(Sage.Common.Contracts.TargetType.Workspace, roleNames, out Workspaces);

                targets.AddRange(Pages);
                targets.AddRange(Workspaces);
            }
            return targets;
        }


        private List<Sage.MMS.SAA.Client.Target> _allSAATargets;
        private List<Sage.MMS.SAA.Client.Target> AllSAATargets
        {
            get
            {
                if (this._allSAATargets == null)
                {
                    this._allSAATargets = GetAllSAATargets();
                }

                return this._allSAATargets;
            }
            set { this._allSAATargets = value; }
        }

        private List<Sage.MMS.SAA.Client.Target> GetAllSAATargets()
        {
            List<Sage.MMS.SAA.Client.Target> targets = new List<Sage.MMS.SAA.Client.Target>();

            string[] roleNames = (from x in SAARoles select x.Name).ToArray();

            if (roleNames.Length > 0)
            {
                List<Sage.MMS.SAA.Client.Target> Pages;
                Sage.MMS.SAA.Client.SAADesktopAPI.GetTargets(Sage.Common.Contracts.TargetType.Page, roleNames, out Pages);
                List<Sage.MMS.SAA.Client.Target> Cards;
                Sage.MMS.SAA.Client.SAADesktopAPI.GetTargets(Sage.Common.Contracts.TargetType.Card, roleNames, out Cards);
                List<Sage.MMS.SAA.Client.Target> Lists;
                Sage.MMS.SAA.Client.SAADesktopAPI.GetTargets(Sage.Common.Contracts.TargetType.List, roleNames, out Lists);
                List<Sage.MMS.SAA.Client.Target> Workspaces;
                Sage.MMS.SAA.Client.SAADesktopAPI.GetTargets(Sage.Common.Contracts.TargetType.Workspace, roleNames, out Workspaces);
                List<Sage.MMS.SAA.Client.Target> ReportPage;
                Sage.MMS.SAA.Client.SAADesktopAPI.GetTargets(Sage.Common.Contracts.TargetType.ReportPage, roleNames, out ReportPage);
                List<Sage.MMS.SAA.Client.Target> Tasks;
                Sage.MMS.SAA.Client.SAADesktopAPI.GetTargets(Sage.Common.Contracts.TargetType.Task, roleNames, out Tasks);
                List<Sage.MMS.SAA.Client.Target> Forms;
                Sage.MMS.SAA.Client.SAADesktopAPI.GetTargets(Sage.Common.Contracts.TargetType.Form, roleNames, out Forms);

                // The order here is only the order of concatenation. Filtering only tests whether
                // a Guid is present, so the order has no effect on it.
                targets.AddRange(Pages);
                targets.AddRange(Cards);
                targets.AddRange(Lists);
                targets.AddRange(Workspaces);
                targets.AddRange(ReportPage);
                targets.AddRange(Tasks);
                targets.AddRange(Forms);
            }
            return targets;
        }
        #endregion  
    } 
}
