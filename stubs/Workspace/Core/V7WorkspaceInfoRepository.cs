// Stand-in for the framework's V7 workspace repository (Sage.Workspace.Core): the workspace store.
// It reads and writes the files under <root>\IM Content in three layers, Modifications over
// Extensions over Default (an id found in a higher layer hides the same id below it):
//   Workspaces\*.xml  DesktopLibrary/WorkspaceLibrary/Workspaces/Workspace
//   Views\*.xml       DesktopLibrary/ViewLibrary/Views/View (content parts)
//   Layouts\*.json    a layout: {"description": "...", "rows": [[{"id": "ContentPanel1", "colspan": 12}]]}
//   Actions\*.xml     ActionLibrary/Actions/Action
//   Reports\*.xml     ReportLibrary/Reports/Report
// Writes and deletes go to the Modifications layer only. A root folder has one store, which
// WorkspaceManager hands to every window of the designer.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Web.Script.Serialization;
using System.Xml.Serialization;
using Sage.Common.Logging;
using Schema.V7_0;

namespace Sage.Workspace.Core
{
    public class V7WorkspaceInfoRepository
    {
        internal const string IM_CONTENT = "IM Content";
        internal const string MODIFICATIONS = "Modifications";
        internal static readonly string[] Layers = { MODIFICATIONS, "Extensions", "Default" };

        private static readonly ILogger _logger = LoggingManager.GetLoggerForCurrentType();

        // The id under which each workspace object was last read or written: an object saved
        // under its own id is an update, any other object with a stored id is a duplicate.
        private static readonly ConditionalWeakTable<Schema.V7_0.Workspace, string> _storedIds = new ConditionalWeakTable<Schema.V7_0.Workspace, string>();

        private readonly string _contentRoot;
        private readonly Dictionary<string, string> _workspaceFiles = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, string> _viewFiles = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, Schema.Actions.V7_0.Action> _actions = new Dictionary<string, Schema.Actions.V7_0.Action>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, Schema.Reports.V7_0.Report> _reports = new Dictionary<string, Schema.Reports.V7_0.Report>(StringComparer.OrdinalIgnoreCase);

        internal V7WorkspaceInfoRepository(string rootPath)
        {
            _contentRoot = Path.Combine(rootPath, IM_CONTENT);
            Reload();
        }

        // The collections are the store's own for its whole life: Reload refills them in place,
        // so a window that took one sees what is saved later.
        public Dictionary<string, Schema.V7_0.Workspace> Workspaces { get; } = new Dictionary<string, Schema.V7_0.Workspace>(StringComparer.OrdinalIgnoreCase);

        public Dictionary<string, Schema.V7_0.Workspace> WorkspacesInModifications { get; } = new Dictionary<string, Schema.V7_0.Workspace>(StringComparer.OrdinalIgnoreCase);

        public Dictionary<string, View> Views { get; } = new Dictionary<string, View>(StringComparer.OrdinalIgnoreCase);

        public Dictionary<string, View> ViewsInModifications { get; } = new Dictionary<string, View>(StringComparer.OrdinalIgnoreCase);

        public Dictionary<string, LayoutInfo> Layouts { get; } = new Dictionary<string, LayoutInfo>(StringComparer.OrdinalIgnoreCase);

        public ICollection<Schema.Actions.V7_0.Action> Actions => _actions.Values;

        public ICollection<Schema.Reports.V7_0.Report> Reports => _reports.Values;

        /// <summary>Reads every layer again, into the same collections.</summary>
        public void Reload()
        {
            Read("Workspaces", "*.xml", f => Load<DesktopLibrary>(f).WorkspaceLibrary?.Workspaces, w => w.Id, Workspaces, WorkspacesInModifications, _workspaceFiles);
            foreach (var workspace in Workspaces.Values)
            {
                Remember(workspace);
            }

            Read("Views", "*.xml", f => Load<DesktopLibrary>(f).ViewLibrary?.Views, v => v.Id, Views, ViewsInModifications, _viewFiles);
            Read("Layouts", "*.json", ReadLayout, l => l.Name, Layouts, null, null);
            Read("Actions", "*.xml", f => Load<Schema.Actions.V7_0.ActionLibrary>(f).Actions, a => a.Name, _actions, null, null);
            Read("Reports", "*.xml", f => Load<Schema.Reports.V7_0.ReportLibrary>(f).Reports, r => r.Target, _reports, null, null);
        }

        /// <summary>
        /// Writes the workspace to the Modifications layer. An id that another workspace already
        /// holds is refused with an ArgumentException.
        /// </summary>
        public void UpdateWorkspace(Schema.V7_0.Workspace workspace)
        {
            if (Workspaces.TryGetValue(workspace.Id, out var stored) && !ReferenceEquals(stored, workspace)
                && !(_storedIds.TryGetValue(workspace, out var storedId) && string.Equals(storedId, workspace.Id, StringComparison.OrdinalIgnoreCase)))
            {
                throw new ArgumentException("A workspace with the Id '" + workspace.Id + "' already exists.");
            }

            Write("Workspaces", workspace.Id, workspace, w => w.Id, l => l.WorkspaceLibrary?.Workspaces,
                (l, items) => l.WorkspaceLibrary = new WorkspaceLibrary { Workspaces = items }, _workspaceFiles);
            Remember(workspace);
            Workspaces[workspace.Id] = workspace;
            WorkspacesInModifications[workspace.Id] = workspace;
        }

        /// <summary>Writes the view (content part) to the Modifications layer.</summary>
        public void UpdateView(View view)
        {
            Write("Views", view.Id, view, v => v.Id, l => l.ViewLibrary?.Views, (l, items) => l.ViewLibrary = new ViewLibrary { Views = items }, _viewFiles);
            Views[view.Id] = view;
            ViewsInModifications[view.Id] = view;
        }

        /// <summary>Deletes the workspace from the Modifications layer; one that is not there cannot be deleted.</summary>
        public void DeleteWorkspace(string id)
        {
            Write("Workspaces", id, null, w => w.Id, l => l.WorkspaceLibrary?.Workspaces,
                (l, items) => l.WorkspaceLibrary = items.Length == 0 ? null : new WorkspaceLibrary { Workspaces = items }, _workspaceFiles);
            Reload();
        }

        /// <summary>Deletes the view from the Modifications layer; one that is not there cannot be deleted.</summary>
        public void DeleteContentPart(string id)
        {
            Write("Views", id, null, v => v.Id, l => l.ViewLibrary?.Views,
                (l, items) => l.ViewLibrary = items.Length == 0 ? null : new ViewLibrary { Views = items }, _viewFiles);
            Reload();
        }

        internal static T Load<T>(string file)
        {
            using (var stream = File.OpenRead(file))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
            }
        }

        private static void Remember(Schema.V7_0.Workspace workspace)
        {
            _storedIds.Remove(workspace);
            _storedIds.Add(workspace, workspace.Id);
        }

        private static LayoutInfo[] ReadLayout(string file)
        {
            string json = File.ReadAllText(file);
            var layout = new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(json);
            return new[] { new LayoutInfo { Name = Path.GetFileNameWithoutExtension(file), Description = layout.TryGetValue("description", out var d) ? d as string : null, LayoutData = json } };
        }

        /// <summary>
        /// Fills items with those of every layer, the first one of each key winning, and
        /// inModifications and files (when given) with those of the Modifications layer and their files.
        /// </summary>
        private void Read<T>(string folder, string pattern, Func<string, IEnumerable<T>> load, Func<T, string> key,
            Dictionary<string, T> items, Dictionary<string, T> inModifications, Dictionary<string, string> files)
        {
            items.Clear();
            inModifications?.Clear();
            files?.Clear();
            foreach (var layer in Layers)
            {
                var directory = Path.Combine(_contentRoot, layer, folder);
                if (!Directory.Exists(directory))
                {
                    continue;
                }

                foreach (var file in Directory.GetFiles(directory, pattern).OrderBy(f => f, StringComparer.OrdinalIgnoreCase))
                {
                    try
                    {
                        foreach (var item in load(file) ?? Enumerable.Empty<T>())
                        {
                            var id = key(item);
                            if (id == null || items.ContainsKey(id))
                            {
                                continue;
                            }

                            items.Add(id, item);
                            if (layer == MODIFICATIONS)
                            {
                                inModifications?.Add(id, item);
                                files?.Add(id, file);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        _logger.Error("The file " + file + " could not be read", ex);
                    }
                }
            }
        }

        /// <summary>
        /// Puts the item (null: none) in place of the one with this id in its Modifications file,
        /// a new file named after the id when there is none; a file left empty is deleted.
        /// </summary>
        private void Write<T>(string folder, string id, T item, Func<T, string> key, Func<DesktopLibrary, T[]> get,
            Action<DesktopLibrary, T[]> set, Dictionary<string, string> files) where T : class
        {
            if (!files.TryGetValue(id, out var file))
            {
                if (item == null)
                {
                    throw new FileNotFoundException("No file found with the name " + id + " in the " + MODIFICATIONS + " folder.");
                }

                file = Path.Combine(_contentRoot, MODIFICATIONS, folder, id + ".xml");
                Directory.CreateDirectory(Path.GetDirectoryName(file));
            }

            var library = File.Exists(file) ? Load<DesktopLibrary>(file) : new DesktopLibrary();
            var items = (get(library) ?? new T[0]).Where(i => !string.Equals(key(i), id, StringComparison.OrdinalIgnoreCase)).ToList();
            if (item != null)
            {
                items.Add(item);
            }

            set(library, items.ToArray());
            if (library.WorkspaceLibrary == null && library.ViewLibrary == null)
            {
                File.Delete(file);
                files.Remove(id);
                return;
            }

            using (var stream = File.Create(file))
            {
                new XmlSerializer(typeof(DesktopLibrary)).Serialize(stream, library);
            }

            files[id] = file;
        }
    }
}
