/*
 * Saves and restores the on-screen layout of Windows Forms windows as XML files in per-user
 * roaming isolated storage, keyed by the active user number and the form's type. SaveState builds
 * a FormStateData snapshot, or a DesktopListStateData for list forms, and serializes it, while
 * LoadState deserializes the same type and applies it back. For list forms this also restores
 * columns, the chosen filter, paging, auto-refresh and image-resource entries. ResetState wipes
 * the whole store and the application settings. Load, save and reset each swallow every exception,
 * so a failure simply leaves the form with whatever was applied before it.
 */
namespace StandardDesktop
{
    using Sage.Accounting.Common;
    using Sage.Accounting.Common.Forms;
    using Sage.Common.Configuration;
    using Sage.Common.Contexts;
    using Sage.Common.Controls;
    using Sage.Common.Interfaces;
    using Sage.Common.Locking;
    using Sage.Common.UI;
    using Sage.Desktop.Lists;
    using Sage.Desktop.Lists.FilterExpressions;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.IO.IsolatedStorage;
    using System.Linq;
    using System.Management;
    using System.Windows.Forms;
    using System.Xml.Serialization;
    using BaseForm = Sage.MMS.BaseForm;

    /// <summary>
    /// Serializable snapshot of a form's window placement plus any memento string the form exposes;
    /// SaveState writes it and LoadState reads it back.
    /// </summary>
    public class FormStateData
    {
        /// <summary>
        /// Each operation has its own lock, so concurrent calls to the same operation run one at a
        /// time, but a load and a save do not wait on each other.
        /// </summary>
        private static readonly LockingObject _loadStateLock = LockingObject.CreateNew();
        private static readonly LockingObject _saveStateLock = LockingObject.CreateNew();
        private static readonly LockingObject _resetStateLock = LockingObject.CreateNew();

        internal FormStateData()
        {
        }

        internal FormStateData(Form form)
        {
            this.WindowState = form.WindowState;

            // A minimized window is stored as Normal so that reopening it does not start it
            // minimized.
            if (form.WindowState == FormWindowState.Minimized)
            {
                this.WindowState = FormWindowState.Normal;
            }

            // BaseForm supplies its own bounds value, which is used instead of either branch
            // below.
            if (form is BaseForm baseForm)
            {
                // Piggyback on the BaseForm
                this.Bounds = baseForm.BoundsNoUAP;
            }
            else if (form.WindowState == FormWindowState.Normal)
            {
                this.Bounds = form.Bounds;
            }
            else
            {
                // When maximized, Bounds would be the maximized rectangle; RestoreBounds keeps the
                // normal-size rectangle to return to.
                this.Bounds = form.RestoreBounds;
            }

            if (form is IHasMementos hasMementos)
            {
                this.MementoData = hasMementos.Mementos;
            }
        }

        public FormWindowState WindowState { get; set; }

        public Rectangle Bounds { get; set; }

        public string MementoData { get; set; }

        /// <summary>
        /// Reads the file named by GetFilename and applies it to the form; if no file exists, the
        /// form is left untouched.
        /// </summary>
        public static void LoadState(Form form, bool hostedInDesktop)
        {
            try
            {
                lock (_loadStateLock)
                {
                    string filename = GetFilename(form, hostedInDesktop);
                    using (var isoStore = GetIsoStore())
                    {
                        if (isoStore.FileExists(filename))
                        {
                            using (var stream = new IsolatedStorageFileStream(filename, FileMode.Open, isoStore))
                            {
                                using (var reader = new StreamReader(stream))
                                {
                                    // The type must match what SaveState chose for this form,
                                    // since both pick DesktopListStateData for any
                                    // BaseDesktopListForm.
                                    Type serializeType = @form is BaseDesktopListForm ? typeof(DesktopListStateData) : typeof(FormStateData);
                                    var serializer = new XmlSerializer(serializeType);
                                    var formStateData = (FormStateData)serializer.Deserialize(reader);

                                    // Saved bounds that no longer touch any screen, for example
                                    // after a monitor is removed, are not applied and Windows
                                    // picks the position instead.
                                    if (IsVisibleOnAnyScreen(formStateData.Bounds))
                                    {
                                        //  Restore form to the last position, even if CenterParent was specified.
                                        //  We are being hidden before the callbacks that we depend on to refresh
                                        //  our list etc. so we can't do this after that.
                                        form.Location = formStateData.Bounds.Location;
                                        form.WindowState = formStateData.WindowState;
                                        form.Size = formStateData.Bounds.Size;
                                    }
                                    else
                                    {
                                        //  If the bounds is off of screen center the form on the default monitor
                                        form.StartPosition = FormStartPosition.WindowsDefaultLocation;
                                    }

                                    // Only true when the file was written for a list form, because
                                    // SaveState serialized the derived type.
                                    if (formStateData is DesktopListStateData listFormData)
                                    {
                                        var listForm = (BaseDesktopListForm)form;

                                        // Tell the listControl that it can handle a memento with add column tags
                                        listForm.List.AllowColumnAddDuringSerialisation = true;
                                        // Columns are restored before the refresh so the list is
                                        // drawn with the saved column layout.
                                        listForm.List.RestoreMemento(listFormData.ColumnsData, true);
                                        listForm.List.RefreshContents();
                                        listForm.PagingOn = listFormData.PagingOn;
                                        listForm.AutoRefresh = listFormData.AutoRefresh;

                                        // Selects the first expression whose name matches the
                                        // saved one; if none matches, the current filter stays
                                        // selected.
                                        foreach (Expression exp in listForm.Expressions)
                                        {
                                            if (exp.Name == listFormData.ActiveFilter)
                                            {
                                                listForm.SelectExpression(exp);
                                                break;
                                            }
                                        }

                                        // ResourcesAddedUpTo holds the assembly's write time at
                                        // save. Saved image entries are used only if the assembly
                                        // has not been rewritten since: stored 09:00 against a
                                        // current 11:00 gives false, and all four loops are
                                        // skipped.
                                        if (listFormData.ResourcesAddedUpTo >= new FileInfo(form.GetType().Assembly.Location).LastWriteTime &&
                                            listFormData.SmallImageResourcesKeys != null)
                                        {
                                            //  add any missing items to the StreamLists for the images
                                            for (int i = 0; i < listFormData.SmallImageResourcesKeys.Length; i++)
                                            {
                                                // Only keys the form lacks are added; an existing
                                                // key keeps the form's own value. Keys and values
                                                // are matched by index.
                                                if (!listForm.SmallImageResources.ContainsKey(listFormData.SmallImageResourcesKeys[i]))
                                                {
                                                    listForm.SmallImageResources.Add(
                                                        listFormData.SmallImageResourcesKeys[i],
                                                        listFormData.SmallImageResourcesValues[i]);
                                                }
                                            }

                                            // Unlike the small-image arrays, this array and the
                                            // two below are not null-checked before use.
                                            for (int i = 0; i < listFormData.LargeImageResourcesKeys.Length; i++)
                                            {
                                                if (!listForm.LargeImageResources.ContainsKey(listFormData.LargeImageResourcesKeys[i]))
                                                {
                                                    listForm.LargeImageResources.Add(
                                                        listFormData.LargeImageResourcesKeys[i],
                                                        listFormData.LargeImageResourcesValues[i]);
                                                }
                                            }

                                            for (int i = 0; i < listFormData.SmallImageDisabledResourcesKeys.Length; i++)
                                            {
                                                if (!listForm.SmallImageDisabledResources.ContainsKey(
                                                        listFormData.SmallImageDisabledResourcesKeys[i]))
                                                {
                                                    listForm.SmallImageDisabledResources.Add(
                                                        listFormData.SmallImageDisabledResourcesKeys[i],
                                                        listFormData.SmallImageDisabledResourcesValues[i]);
                                                }
                                            }

                                            for (int i = 0; i < listFormData.LargeImageDisabledResourcesKeys.Length; i++)
                                            {
                                                if (!listForm.LargeImageDisabledResources.ContainsKey(
                                                        listFormData.LargeImageDisabledResourcesKeys[i]))
                                                {
                                                    listForm.LargeImageDisabledResources.Add(
                                                        listFormData.LargeImageDisabledResourcesKeys[i],
                                                        listFormData.LargeImageDisabledResourcesValues[i]);
                                                }
                                            }
                                        }
                                    }

                                    // Mementos are applied last, after window and list state.
                                    if (form is IHasMementos hasMementos)
                                    {
                                        hasMementos.Mementos = formStateData.MementoData;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // Can't do anything here.
            }
        }

        /// <summary>
        /// True when the rectangle overlaps the working area of at least one screen, even by one
        /// pixel. Edges that only touch do not count: X = -400 with width 400 ends at 0 and does
        /// not intersect a screen starting at 0.
        /// </summary>
        private static bool IsVisibleOnAnyScreen(Rectangle rect)
        {
            foreach (var screen in Screen.AllScreens)
            {
                if (screen.WorkingArea.IntersectsWith(rect))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Writes the form's current state to the file named by GetFilename, replacing any earlier
        /// file for the same user, form type and hosting mode.
        /// </summary>
        public static void SaveState(Form form, bool hostedInDesktop)
        {
            try
            {
                lock (_saveStateLock)
                {
                    string filename = GetFilename(form, hostedInDesktop);
                    using (var isoStore = GetIsoStore())
                    {
                        // FileMode.Create overwrites an existing file, so the newest save always
                        // wins.
                        using (var stream = new IsolatedStorageFileStream(filename, FileMode.Create, isoStore))
                        {
                            using (var writer = new StreamWriter(stream))
                            {
                                Type serializeType;
                                FormStateData formStateData;
                                // List forms save the derived type so their column, filter and
                                // image data go with the window data.
                                if (form is BaseDesktopListForm)
                                {
                                    serializeType = typeof(DesktopListStateData);
                                    formStateData = new DesktopListStateData((BaseDesktopListForm)form);
                                }
                                else
                                {
                                    serializeType = typeof(FormStateData);
                                    formStateData = new FormStateData(form);
                                }

                                var serializer = new XmlSerializer(serializeType);
                                serializer.Serialize(writer, formStateData);
                            }
                        }
                    }
                }
            }
            catch
            {
                // Can't do anything here.
            }
        }

        /// <summary>
        /// Removes the entire isolated store, so every form's saved state for every user number is
        /// lost, not just one form's. The application settings are then reset too.
        /// </summary>
        internal static void ResetState()
        {
            try
            {
                lock (_resetStateLock)
                {
                    using (var isoStore = GetIsoStore())
                    {
                        isoStore.Remove();
                    }

                    StandardDesktop.Properties.Settings.Default.Reset();
                }
            }
            catch
            {
                // Can't do anything here.
            }
        }

        /// <summary>
        /// Builds a path unique per user number, form type and hosting mode. User 7 with form type
        /// MyApp.CustomerListForm hosted in the desktop gives
        /// "FormState/7_MyApp.CustomerListForm_desktop.formstate"; not hosted, the "_desktop" part
        /// is absent.
        /// </summary>
        private static string GetFilename(Form form, bool hostedInDesktop)
        {
            const string formStateDir = "FormState", extension = ".formstate";

            string filename;
            using (var isoStore = GetIsoStore())
            {
                // Ensures the folder exists before LoadState checks for the file or SaveState
                // creates it; doing this on every call is harmless once the folder exists.
                isoStore.CreateDirectory(formStateDir);

                string hostedInDesktopTag = hostedInDesktop ? "_desktop" : string.Empty;

                filename = string.Format(
                    "{0}/{1}_{2}{3}{4}",
                    formStateDir,
                    SessionContextValues.ActiveUserNumber,
                    form.GetType().FullName,
                    hostedInDesktopTag,
                    extension);
            }

            return filename;
        }

        /// <summary>
        /// The same scope is used by load, save, reset and filename lookup, so all of them see the
        /// same store. The Roaming flag makes the store follow the user's roaming profile.
        /// </summary>
        private static IsolatedStorageFile GetIsoStore()
        {
            return IsolatedStorageFile.GetStore(
                IsolatedStorageScope.User | IsolatedStorageScope.Domain | IsolatedStorageScope.Assembly | IsolatedStorageScope.Roaming,
                null, null);
        }
    }

    /// <summary>
    /// Adds list-form details to the window snapshot: active filter name, column mementos, paging
    /// and auto-refresh flags, and four image-resource maps.
    /// </summary>
    public class DesktopListStateData : FormStateData
    {
        internal DesktopListStateData()
        {
        }

        /// <summary>
        /// The base constructor captures window placement first; the rest copies list settings and
        /// flattens each image map into parallel key and value arrays.
        /// </summary>
        internal DesktopListStateData(BaseDesktopListForm desktopListForm)
            : base(desktopListForm)
        {
            this.ActiveFilter = desktopListForm.CurrentExpression.Name;
            this.ColumnsData = desktopListForm.List.SaveMemento();
            this.PagingOn = desktopListForm.PagingOn;
            this.AutoRefresh = desktopListForm.AutoRefresh;

            // Stamping the assembly's write time lets LoadState ignore these image entries once
            // the assembly file has changed.
            var addedUpToDate = new FileInfo(desktopListForm.GetType().Assembly.Location).LastWriteTime;
            this.ResourcesAddedUpTo = addedUpToDate;
            // Keys and values of the same map go into separate arrays, matched by index, on the
            // basis that Keys and Values enumerate in the same order.
            this.SmallImageResourcesKeys = desktopListForm.SmallImageResources.Keys.ToArray();
            this.SmallImageResourcesValues = desktopListForm.SmallImageResources.Values.ToArray();
            this.LargeImageResourcesKeys = desktopListForm.LargeImageResources.Keys.ToArray();
            this.LargeImageResourcesValues = desktopListForm.LargeImageResources.Values.ToArray();
            this.SmallImageDisabledResourcesKeys = desktopListForm.SmallImageDisabledResources.Keys.ToArray();
            this.SmallImageDisabledResourcesValues = desktopListForm.SmallImageDisabledResources.Values.ToArray();
            this.LargeImageDisabledResourcesKeys = desktopListForm.LargeImageDisabledResources.Keys.ToArray();
            this.LargeImageDisabledResourcesValues = desktopListForm.LargeImageDisabledResources.Values.ToArray();
        }

        public string ActiveFilter { get; set; }

        public List<ListColumnMemento> ColumnsData { get; set; }

        public bool PagingOn { get; set; }

        public bool AutoRefresh { get; set; }

        /// <summary>
        /// Compared in LoadState with the assembly's current write time to decide whether the image
        /// arrays below are still usable.
        /// </summary>
        public DateTime ResourcesAddedUpTo { get; set; }

        public string[] SmallImageResourcesKeys { get; set; }

        public int[] SmallImageResourcesValues { get; set; }

        public string[] LargeImageResourcesKeys { get; set; }

        public int[] LargeImageResourcesValues { get; set; }

        public string[] SmallImageDisabledResourcesKeys { get; set; }

        public int[] SmallImageDisabledResourcesValues { get; set; }

        public string[] LargeImageDisabledResourcesKeys { get; set; }

        public int[] LargeImageDisabledResourcesValues { get; set; }
    }
}
