/*
 * Edits an information panel: a tab control with one InformationPaneDesigner tab for each simple
 * panel in the parent workspace designer's AvailablePanels. Changes to that collection add or
 * remove tabs. The tab items and _paneDesigners change together, and a tab's unchanged header is
 * the simple panel's name. RestorePanel reads a saved Information panel, sets the DisplayAsTabs
 * box, and hands each pane its matching composite entry. SyncWithWorkspace writes every pane back
 * as a composite child and records a Trigger relationship from the linked panel to that pane in
 * the parent's relationships.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using SyreFen.ExtensionMethods;
using SyreFen.HelperClasses;
using Schema.V7_0;
using Sage.Workspace.Core;
using Sage.Workspace.Core.Panel;
using Panel = Schema.V7_0.Panel;
using Relationship = Schema.V7_0.Relationship;
using RelationshipEndPoint = Schema.V7_0.RelationshipEndPoint;
using Workspace = Schema.V7_0.Workspace;

namespace SyreFen.PanelDesigners
{
    /// <summary>
    ///     Interaction logic for InformationPanelDesigner.xaml
    /// </summary>
    public partial class InformationPanelDesigner : BasePanelDesigner
    {
        [CLSCompliant(false)]
        public Workspace CurrentWorkspace { get; set; }

        public ObservableCollection<InformationPaneDesigner> PanelDesigners { get {
            return _paneDesigners;
        } }

        [CLSCompliant(false)]
        public InformationPanelDesigner(WorkspaceDesigner parentDesigner, string panelName, Workspace currentWorkspace)
        {
            // InitializeComponent runs first because InjectNewDesigner adds tabs to
            // informationPanelTabs.
            InitializeComponent();
            CurrentWorkspace = currentWorkspace;
            PanelName = panelName;
            ParentDesigner = parentDesigner;
            _paneDesigners = new ObservableCollection<InformationPaneDesigner>();

            if (parentDesigner != null)
            {
                // Existing panels are injected before the event is subscribed, so they are not
                // added twice. Panels added later arrive through the handler.
                InjectInitialPanelDesigners(parentDesigner.AvailablePanels);
                parentDesigner.AvailablePanels.CollectionChanged += AvailablePanels_CollectionChanged;
            }
        }

        /// <summary>
        /// Only Add and Remove actions are handled; Replace, Move and Reset change no tabs. Adds
        /// are limited to SimplePanelDesigner, while removals accept any panel that has a designer.
        /// </summary>
        private void AvailablePanels_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (var newItem in e.NewItems)
                    {
                        PanelInfo newPanelInfo = newItem as PanelInfo;
                        if (newPanelInfo != null)
                        {
                            if (newPanelInfo.PanelDesigner != null && newPanelInfo.PanelDesigner is SimplePanelDesigner)
                            {
                                InjectNewDesigner(newPanelInfo);
                            }
                        }
                    }
                    break;
                case NotifyCollectionChangedAction.Remove:
                    foreach (var oldItem in e.OldItems)
                    {
                        PanelInfo oldPanelInfo = oldItem as PanelInfo;
                        if (oldPanelInfo != null)
                        {
                            if (oldPanelInfo.PanelDesigner != null)
                            {
                                RemoveDesigner(oldPanelInfo);
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Matches on tab header text and removes only the first match, together with its pane
        /// in _paneDesigners.
        /// </summary>
        private void RemoveDesigner(PanelInfo panelInfo)
        {
            for (var index = 0; index < informationPanelTabs.Items.Count; index++)
            {
                if (((TabItem)informationPanelTabs.Items[index]).Header.ToString() == panelInfo.PanelName)
                {
                    _paneDesigners.Remove(((TabItem)informationPanelTabs.Items[index]).Content as InformationPaneDesigner);
                    informationPanelTabs.Items.RemoveAt(index);
                    break;
                }
            }
        }

        private void InjectInitialPanelDesigners(ObservableCollection<PanelInfo> panelInfoList)
        {
            foreach (PanelInfo newPanel in panelInfoList)
            {
                if (newPanel != null)
                {
                    if (newPanel.PanelDesigner != null && newPanel.PanelDesigner is SimplePanelDesigner)
                    {
                        InjectNewDesigner(newPanel);
                    }
                }
            }
        }

        private void InjectNewDesigner(PanelInfo newPanel)
        {
            // The simple panel's name becomes the pane's linked name and this panel's name becomes
            // the host name. The trigger relationship and composite Ids are built from these two
            // names.
            InformationPaneDesigner informationPane = new InformationPaneDesigner(ParentDesigner, newPanel.PanelName, PanelName, CurrentWorkspace, this);
            informationPane.Margin = new Thickness(0);
            // The pane's own name gets " Tab" appended (for example "Orders" becomes "Orders
            // Tab"). The header keeps the plain name, which RemoveDesigner matches.
            informationPane.PanelName = MangledName(newPanel.PanelName);
            TabItem tab = new TabItem();
            tab.Header = newPanel.PanelName;
            tab.Content = informationPane;
            informationPanelTabs.Items.Add(tab);
            _paneDesigners.Add(informationPane);
        }

        private string MangledName(string root)
        {
            return root + " Tab";
        }

        [CLSCompliant(false)]
        public override bool RestorePanel(Panel oldPanel)
        {
            CompositePanelConfig workspaceRefference = null;
            // The type is compared without regard to case. Any other type returns false and
            // changes nothing.
            if (oldPanel.Type.ToLowerInvariant() == INFORMATION.ToLowerInvariant())
            {
                var designer = new InformationPanel();
                if (designer.ConfigurePanel(oldPanel.Any))
                {
                    workspaceRefference = designer.PanelConfig as CompositePanelConfig;
                    var xElement = oldPanel.Any.ToXElement();
                    // Finds the first CompositePanelConfig element at any depth whose DisplayMode
                    // is "Tabs". The box is only ever checked here, never cleared.
                    var xDisplayAsTabs = xElement.Descendants("CompositePanelConfig")
                        .Select(c => new {c, xAttribute = c.Attribute("DisplayMode")})
                        .Where(a => a.xAttribute != null && a.xAttribute.Value == "Tabs")
                        .Select(a => a.c.Attribute("DisplayMode"))
                        .FirstOrDefault();

                    var displayAsTabsControl = headerStackPanel.FindChild<CheckBox>("DisplayAsTabs");
                    if (displayAsTabsControl != null && xDisplayAsTabs != null && xDisplayAsTabs.Value == "Tabs")
                    {
                        displayAsTabsControl.IsChecked = true;
                    }
                }

                foreach (InformationPaneDesigner informationPaneDesigner in _paneDesigners)
                {
                    // workspaceRefference is null if ConfigurePanel fails, and then no tab is
                    // restored.
                    if (workspaceRefference == null)
                    {
                        break;
                    }
                    foreach (var configPanel in workspaceRefference.Panels)
                    {
                        // Each pane takes the first composite entry whose friendly linked name
                        // equals its LinkedPanelName. InjectPanelDesigners must build the detail
                        // designers before RestorePanels fills them.
                        if (configPanel.Id.GetFriendlyLinkedPanelName() == informationPaneDesigner.LinkedPanelName)
                        {
                            informationPaneDesigner.InjectPanelDesigners(configPanel);
                            informationPaneDesigner.RestorePanels(configPanel);
                            break;
                        }
                    }
                }

                // Returns true for an Information panel even when its XML could not be parsed and
                // no tab was restored.
                IsDirty = false;
                return true;
            }
            return false;
        }

        [CLSCompliant(false)]
        public override bool SyncWithWorkspace(Panel panel)
        {
            InformationPanelConfig panelConfig = null;
            InformationPanel designer = new InformationPanel();
            // Starts from the panel's existing config when its XML parses, so any settings other
            // than the panels are kept. Otherwise it uses a new config.
            if (panel.Any != null && designer.ConfigurePanel(panel.Any))
            {
                panelConfig = designer.PanelConfig as InformationPanelConfig;
            }
            if (panelConfig == null)
            {
                panelConfig = new InformationPanelConfig();
            }

            Panel panelRefference = new Panel();
            panelRefference.Id = PanelName;
            panelRefference.Type = INFORMATION;

            // With no panes, false is returned and the given panel is left untouched.
            if (_paneDesigners.Count > 0)
            {
                List<Panel> panels = new List<Panel>();
                for (int i = 0; i < _paneDesigners.Count; i++)
                {
                    Panel tempPanel = _paneDesigners[i].SyncInformationPaneWorkspace();
                    AssignTriggerRelationships(_paneDesigners[i]);
                    panels.Add(tempPanel);
                }

                panelConfig.Panels = panels.ToArray();
                panelRefference.Any = panelConfig.ConvertConfigToXmlElement();

                // The result is copied field by field into the caller's panel, because the method
                // reports through that argument and its return value.
                panel.Id = panelRefference.Id;
                panel.Type = panelRefference.Type;
                panel.Any = panelRefference.Any;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Panes with no details get no relationship. For host "Info" and linked "ContentPanel2",
        /// the source is "ContentPanel2" and the target is "Info Cp2", the same Id
        /// SyncInformationPaneWorkspace gives that pane's composite panel.
        /// </summary>
        private void AssignTriggerRelationships(InformationPaneDesigner informationPaneDesigner)
        {
            if (informationPaneDesigner.PanelDesigners.Count == 0)
            {
                return;
            }

            var hostPanel = informationPaneDesigner.HostPanelName;
            var linkedPanel = informationPaneDesigner.LinkedPanelName;
            var targetPanelId = string.Format("{0}{1}{2}", hostPanel, " ", linkedPanel.Replace("ContentPanel", "Cp"));
            var sourcePanelId = linkedPanel;

            Relationship triggerRelationship = new Relationship();
            triggerRelationship.Source = new RelationshipEndPoint {PanelId = sourcePanelId};
            triggerRelationship.Target = new RelationshipEndPoint {PanelId = targetPanelId};
            triggerRelationship.Type = "Trigger";

            var relationShips = ParentDesigner.WorkspaceRelationships;
            var relationShipsList = relationShips.ToList();

            var updatedRelationshipList = UpdateRelationship(relationShipsList, triggerRelationship);

            // The parent's relationships are replaced with the updated array, which holds the
            // existing relationships plus at most one new one.
            ParentDesigner.WorkspaceRelationships = updatedRelationshipList.ToArray();
        }

        /// <summary>
        /// A relationship with the same source, target and type is kept in place, so saving again
        /// adds no duplicate. Otherwise the new trigger is appended. The list passed in is changed
        /// and returned.
        /// </summary>
        private List<Relationship> UpdateRelationship(List<Relationship> relationShips, Relationship triggerRelationship)
        {
            var relation = relationShips.Where(c =>
                                        c.Source.PanelId == triggerRelationship.Source.PanelId &&
                                        c.Target.PanelId == triggerRelationship.Target.PanelId &&
                                        c.Type == triggerRelationship.Type).FirstOrDefault();
            if (relation != null)
            {
                relation.Source.PanelId = triggerRelationship.Source.PanelId;
                relation.Target.PanelId = triggerRelationship.Target.PanelId;
                relation.Type = triggerRelationship.Type;
            }
            else
            {
                relationShips.Add(triggerRelationship);
            }

            return relationShips;
        }

        /// <summary>
        /// The header panel becomes visible once the first control is added. A null or empty set
        /// leaves it as it is.
        /// </summary>
        public override void InjectControlsToHeader(params UIElement[] controls)
        {
            if (headerStackPanel != null && controls != null)
            {
                foreach (var control in controls)
                {
                    headerStackPanel.Children.Add(control);
                    if (headerStackPanel.Visibility != Visibility.Visible)
                    {
                        headerStackPanel.Visibility = Visibility.Visible;
                    }
                }
            }
        }

        /// <summary>
        /// Reports dirty when this panel's own flag is set or any pane is dirty. Setting the flag
        /// changes only this panel's own flag.
        /// </summary>
        public override bool IsDirty
        {
            get
            {
                if (base.IsDirty)
                {
                    return true;
                }

                if (_paneDesigners != null)
                {
                    foreach (BasePanelDesigner designer in _paneDesigners)
                    {
                        if (designer.IsDirty)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
            set
            {
                base.IsDirty = value;
            }
        }

        /// <summary>
        /// Adds an error for each pane whose name is exactly empty, then adds that pane's own
        /// errors. Pane names are set in InjectNewDesigner with " Tab" appended.
        /// </summary>
        public override void Validate(StringCollection errorList)
        {
            base.Validate(errorList);

            foreach (BasePanelDesigner informationPaneDesigner in _paneDesigners)
            {
                if (informationPaneDesigner.PanelName == string.Empty)
                {
                    errorList.Add("Each information panel in your workspace must have a name.");    
                }
                informationPaneDesigner.Validate(errorList);
            }
        }

        /// <summary>
        /// Resets this panel first, then each pane, and each pane resets its details.
        /// </summary>
        public override void ResetPanelDesigner()
        {
            base.ResetPanelDesigner();
            foreach (BasePanelDesigner informationPaneDesigner in _paneDesigners)
            {
                informationPaneDesigner.ResetPanelDesigner();
            }
        }

        /// <summary>
        /// Holds the same panes, in the same order, as the tab items. InjectNewDesigner and
        /// RemoveDesigner change both together.
        /// </summary>
        private ObservableCollection<InformationPaneDesigner> _paneDesigners;
        /// <summary>
        /// The panel type written by SyncWithWorkspace and required by RestorePanel.
        /// </summary>
        protected const string INFORMATION = "Information";
    }
}
