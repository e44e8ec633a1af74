// Stand-in for the administration service's client API (Sage.MMS.SAA.Client.SAAClientAPI): the
// company connection, licence, menu items, favourites, add-ons, roles and workspace features of
// the site data (SiteData), which it reads and writes.
using System;
using System.Collections.Generic;
using System.Linq;
using Sage.Common.Contexts;
using Sage.Common.UI;
using Sage.Common.Utilities;
using Sage.MMS.Desktop.Common;

namespace Sage.MMS.SAA.Client
{
    public static class SAAClientAPI
    {
        public static Licence Licence => new Licence(SiteData.Current);

        public static bool IsModuleEnabled(SAALedgerNumberEnum module) => Licence.HasModule(module.ToString());

        // The companies the signed-in user may open.
        public static List<Company> CompaniesGetAll()
        {
            SiteData site = SiteData.Current;
            User user = site.FindUser(SessionContextValues.ActiveUserNumber);
            return site.Companies.Where(c => user == null || user.Companies.Count == 0 || user.Companies.Contains(c.Number)).ToList();
        }

        public static bool ConnectCompany(int companyNumber)
        {
            Company company = CompaniesGetAll().FirstOrDefault(c => c.Number == companyNumber);
            if (company == null || SessionContextValues.ActiveUserNumber == 0)
            {
                return false;
            }
            SessionContextValues.CompanyNumber = company.Number;
            SessionContextValues.CompanyName = company.Name;
            return true;
        }

        public static void DisconnectCompany()
        {
            SessionContextValues.CompanyNumber = 0;
            SessionContextValues.CompanyName = null;
        }

        public static List<Favourite> GetFavourites(int userNumber) =>
            SiteData.Current.Favourites.Where(f => f.UserNumber == userNumber).OrderBy(f => f.Position).ToList();

        public static Favourite AddFolderToFavourites(string folderName, long? parentFavouriteID, int userNumber, int position = 0) =>
            AddFavourite(string.Empty, folderName, ActionType.None, userNumber, parentFavouriteID, position);

        public static Favourite AddFavourite(string action, string title, ActionType type, int userNumber, long? parentFavouriteID = null, int position = 0)
        {
            SiteData site = SiteData.Current;
            Favourite favourite = new Favourite
            {
                FavouriteID = site.Favourites.Select(f => f.FavouriteID).DefaultIfEmpty(0).Max() + 1,
                UserNumber = userNumber,
                Title = title,
                Action = action,
                ActionType = type,
                ParentFavouriteID = parentFavouriteID,
                Position = position
            };
            site.Favourites.Add(favourite);
            site.Save();
            return favourite;
        }

        public static bool DeleteFavourite(long favouriteID)
        {
            SiteData site = SiteData.Current;
            bool deleted = site.Favourites.RemoveAll(f => f.FavouriteID == favouriteID) > 0;
            site.Save();
            return deleted;
        }

        public static void UpdateFavourites(List<Favourite> favourites)
        {
            SiteData site = SiteData.Current;
            site.Favourites.RemoveAll(f => favourites.Any(u => u.FavouriteID == f.FavouriteID));
            site.Favourites.AddRange(favourites);
            site.Save();
        }

        public static List<NavigationItem> GetNavigationItems(int userNumber, bool returnSearchTags) =>
            SiteData.Current.NavigationItems.Where(n => n.UserNumber == userNumber || n.UserNumber == 0).ToList();

        public static NavigationItem AddFolderToNavigationCentre(string folderName, Guid? parentNavigationItemID, bool edited) =>
            AddNavigationItem(new NavigationItem
            {
                NavigationItemID = Guid.NewGuid(),
                Title = folderName,
                ActionType = ActionType.None,
                ParentNavigationItemID = parentNavigationItemID,
                Edited = edited
            });

        public static NavigationItem AddNavigationItem(NavigationItem item)
        {
            SiteData site = SiteData.Current;
            item.UserNumber = SessionContextValues.ActiveUserNumber;
            site.NavigationItems.Add(item);
            site.Save();
            return item;
        }

        public static bool DeleteNavigationItem(Guid navigationItemID)
        {
            SiteData site = SiteData.Current;
            bool deleted = site.NavigationItems.RemoveAll(n => n.NavigationItemID == navigationItemID) > 0;
            site.Save();
            return deleted;
        }

        public static void UpdateNavigationItems(List<NavigationItem> items)
        {
            SiteData site = SiteData.Current;
            site.NavigationItems.RemoveAll(n => items.Any(i => i.NavigationItemID == n.NavigationItemID));
            site.NavigationItems.AddRange(items);
            site.Save();
        }

        public static List<FeatureItem> GetGroupedFeaturesWithTargetsForMenu(out List<GroupItem> groups, out List<GroupFeatureRelationItem> relation)
        {
            SiteData site = SiteData.Current;
            groups = site.Groups.ToList();
            relation = site.GroupFeatures.ToList();
            foreach (FeatureItem feature in site.Features)
            {
                feature.Targets = site.Targets.Where(t => feature.TargetGuids.Contains(t.Guid)).ToList();
            }
            return site.Features.ToList();
        }

        public static List<ThirdPartyAddOn> GetThirdPartyAddOns() => SiteData.Current.AddOns.ToList();

        public static TrackingConfiguration GetTrackingConfiguration()
        {
            string installationType = SiteData.Current.InstallationType;
            return installationType == null ? null : new TrackingConfiguration { InstallationType = installationType };
        }

        // Thumbprints of the Power BI connector's certificate, from the client settings.
        public static List<string> GetPowerBIThumbprints() =>
            (ConfigurationHelper.ClientAppSettings["PowerBIThumbprints"] ?? string.Empty)
                .Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList();

        // A relative address is taken relative to the site's service address.
        public static Uri ProcessUri(Uri uri)
        {
            if (uri.IsAbsoluteUri)
            {
                return uri;
            }
            string baseAddress = ConfigurationHelper.ClientAppSettings["ServiceBaseAddress"] ?? "http://localhost/";
            return new Uri(new Uri(baseAddress.TrimEnd('/') + "/"), uri);
        }

        public static string GetLatestSurveyForUser() => SiteData.Current.LatestSurvey;

        public static List<Role> GetRoles() => SiteData.Current.Roles.ToList();

        /// <summary>Adds the feature; the messages returned tell why it could not be added (none on success).</summary>
        public static List<string> CreateFeatureAndTargetForWorkspace(string workspaceId, string workspaceName, int roleId, FeatureSource source)
        {
            List<string> messages = new List<string>();
            SiteData site = SiteData.Current;
            Role role = site.Roles.FirstOrDefault(r => r.Id == roleId);
            if (role == null)
            {
                messages.Add("The role " + roleId + " does not exist.");
            }
            else if (site.TargetsOf(new[] { role }).Any(t => t.Type == Sage.Common.Contracts.TargetType.Workspace && t.Name == workspaceName))
            {
                messages.Add("The feature '" + workspaceName + "' already exists for this role.");
            }
            else
            {
                Target target = new Target { Guid = Guid.NewGuid().ToString(), Name = workspaceName, Action = workspaceId, Type = Sage.Common.Contracts.TargetType.Workspace };
                site.Targets.Add(target);
                site.Features.Add(new FeatureItem { Id = site.Features.Select(f => f.Id).DefaultIfEmpty(0).Max() + 1, Name = workspaceName + " (" + source + ")", TargetGuids = { target.Guid } });
                role.Targets.Add(target.Guid);
                site.Save();
            }

            return messages;
        }
    }
}
