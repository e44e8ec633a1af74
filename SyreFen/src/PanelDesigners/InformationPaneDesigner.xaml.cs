/*
 * Edits one information pane: a vertical stack of simple panel designers, each holding one detail
 * panel, for one linked content panel inside one host information panel. A new detail is added
 * with a header holding a "Detail" label and remove, move-up and move-down buttons. Each button's
 * Tag holds its designer, so the handlers can find it. The stack panel's children and
 * _panelDesigners are kept in the same order, so one index finds a designer in both.
 * InjectPanelDesigners rebuilds the designers from a saved composite panel and must run before
 * RestorePanels. SyncInformationPaneWorkspace writes them back as a composite panel whose child
 * Ids are renumbered from the current order.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SyreFen.ExtensionMethods;
using SyreFen.HelperClasses;
using Schema.V7_0;
using Sage.ObjectStore.Controls.WPF;
using Sage.Workspace.Core;
using Sage.Workspace.Core.Panel;
using Panel = Schema.V7_0.Panel;
using Workspace = Schema.V7_0.Workspace;

namespace SyreFen.PanelDesigners
{
    /// <summary>
    ///     Interaction logic for InformationPaneDesigner.xaml
    /// </summary>
    public partial class InformationPaneDesigner : BasePanelDesigner
    {
        public InformationPaneDesigner()
        {
            InitializeComponent();
        }

        [CLSCompliant(false)]
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "Not relevant in this case.")]
        public InformationPaneDesigner(WorkspaceDesigner parentDesigner, string linkedPanelName, string hostPanelName, Workspace currentWorkspace,
            InformationPanelDesigner informationPanelDesigner)
            : this()
        {
            // Kept so SyncInformationPaneWorkspace can read the parent's DisplayAsTabs checkbox.
            InformationPanelDesigner = informationPanelDesigner;
            CurrentWorkspace = currentWorkspace;
            _panelDesigners = new ObservableCollection<BasePanelDesigner>();
            ParentDesigner = parentDesigner;
            LinkedPanelName = linkedPanelName;
            HostPanelName = hostPanelName;
            // The button style is optional; when no provider exists, the buttons keep the default
            // style.
            if (ControlStylesProvider.GetProvider() != null)
            {
                _buttonStyle = ControlStylesProvider.GetProvider().Styles["ButtonStyle"] as Style;
            }
        }

        protected InformationPanelDesigner InformationPanelDesigner { get; set; }

        public string LinkedPanelName { get; set; }
        public string HostPanelName { get; set; }

        /// <summary>
        /// A new read-only wrapper is returned on each call, so callers can count and read the
        /// designers but cannot add or remove them.
        /// </summary>
        public ReadOnlyObservableCollection<BasePanelDesigner> PanelDesigners { get {
            return new ReadOnlyObservableCollection<BasePanelDesigner>(_panelDesigners);
        } }

        private string Caption { get; set; }
        private bool IsDefault { get; set; }
        private Style _buttonStyle;
        private Workspace CurrentWorkspace { get; set; }

        protected const string COMPOSITE = "Composite";
        protected const string CONTENT_PANEL = "ContentPanel";

        /// <summary>
        /// Stays in the same order as infoPaneStackPanel.Children; the move handlers use one index
        /// for both.
        /// </summary>
        private ObservableCollection<BasePanelDesigner> _panelDesigners;

        /// <summary>
        /// Rebuilds the pane's designers from a saved panel. It only creates empty designers, and
        /// RestorePanels fills them afterwards.
        /// </summary>
        internal void InjectPanelDesigners(Panel panel)
        {
            // The stack panel is emptied before the type check, while _panelDesigners is cleared
            // only inside the Composite branch.
            infoPaneStackPanel.Children.Clear();

            CompositePanelConfig panelConfig = null;
            // Replaces the linked name given to the constructor with the one taken from the saved
            // panel's Id, so later names and Ids use the saved value.
            LinkedPanelName = panel.Id.GetFriendlyLinkedPanelName();
            if (panel.Type == COMPOSITE)
            {
                var designer = new Sage.Workspace.Core.Panel.CompositePanel();
                // If the panel's XML cannot be parsed, panelConfig stays null and the pane gets no
                // designers.
                if (designer.ConfigurePanel(panel.Any))
                {
                    panelConfig = designer.PanelConfig as CompositePanelConfig;
                }

                if (_panelDesigners == null)
                {
                    _panelDesigners = new ObservableCollection<BasePanelDesigner>();
                }
                _panelDesigners.Clear();

                if (panelConfig != null && panelConfig.Panels != null)
                {
                    foreach (var configPanel in panelConfig.Panels)
                    {
                        // Only entries whose Id contains "ContentPanel" get a designer. Each keeps
                        // its saved Id as its name and gets an empty linked name.
                        if (configPanel != null && configPanel.Id.Contains(CONTENT_PANEL))
                        {
                            AddPanelDesigner(configPanel.Id, string.Empty);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills the designers created by InjectPanelDesigners: each designer gets the first config
        /// entry whose Id equals its PanelName, and designers with no match are left unchanged.
        /// </summary>
        internal void RestorePanels(Panel panel)
        {
            CompositePanelConfig panelConfig = null;
            if (panel.Type == COMPOSITE)
            {
                var designer = new Sage.Workspace.Core.Panel.CompositePanel();
                if (designer.ConfigurePanel(panel.Any))
                {
                    panelConfig = designer.PanelConfig as CompositePanelConfig;
                }
                if (panelConfig != null)
                {
                    foreach (BasePanelDesigner pDesigner in _panelDesigners)
                    {
                        foreach (var configPanel in panelConfig.Panels)
                        {
                            if (configPanel.Id == pDesigner.PanelName)
                            {
                                pDesigner.RestorePanel(configPanel);
                                break;
                            }
                        }
                    }
                    // This clears only this pane's own flag; the IsDirty getter still returns true
                    // while any child designer reports dirty.
                    IsDirty = false;
                }
            }
        }

        private void addButton_Click(object sender, RoutedEventArgs e)
        {
            IsDirty = true;
            AddPanelDesigner();
            if (scrollViewer != null)
            {
                // Scrolls to the bottom so the detail just appended at the end can be seen.
                scrollViewer.ScrollToBottom();
            }
        }

        private void AddPanelDesigner()
        {
            // Numbers the new detail after the current count, so with two details the host "Info"
            // and linked "ContentPanel1" give "Info Cp1 Sp3".
            var panelName = FormatInfoPanelName(HostPanelName, LinkedPanelName, _panelDesigners.Count + 1);
            AddPanelDesigner(panelName, LinkedPanelName);
        }

        private void AddPanelDesigner(string panelName, string linkedPanelName)
        {
            // Builds a designer with its header controls, then appends it to both the stack panel
            // and the list, in that order, so both collections stay aligned.
            var simplePanelDesigner = new SimplePanelDesigner(ParentDesigner, linkedPanelName, CurrentWorkspace);
            // The name is set from code and hidden from the user.
            simplePanelDesigner.PanelNameVisibility = Visibility.Collapsed;
            simplePanelDesigner.PanelName = panelName;
            simplePanelDesigner.Margin = new Thickness(0);

            var label = new Label { Content = "Detail" };
            var removeButton = new Button();
            var removeImage = new Image();
            removeImage.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/SyreFen;component/Resources/Remove16.gif", UriKind.RelativeOrAbsolute));
            removeButton.Content = removeImage;
            removeButton.Margin = new Thickness(5, 0, 0, 0);
            if (_buttonStyle != null)
            {
                removeButton.Style = _buttonStyle;
            }
            // The Tag links the button to its designer, and removeButton_Click reads it back.
            removeButton.Tag = simplePanelDesigner;
            removeButton.Click += removeButton_Click;

            var moveUpButton = new Button();
            var moveUpImage = new Image();
            moveUpImage.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/SyreFen;component/Resources/ArrowUp16.gif", UriKind.RelativeOrAbsolute));
            moveUpButton.Content = moveUpImage;
            moveUpButton.Margin = new Thickness(5, 0, 0, 0);
            moveUpButton.Tag = simplePanelDesigner;
            if (_buttonStyle != null)
            {
                moveUpButton.Style = _buttonStyle;
            }
            moveUpButton.Command = ComponentCommands.MoveUp;
            // The binding is attached to the button itself, so the handlers receive the button as
            // sender and can read its Tag. Each button enables and disables itself.
            moveUpButton.CommandBindings.Add(new CommandBinding(ComponentCommands.MoveUp, MoveUpCommand_Excuted, MoveUpCommand_CanExcute));

            var moveDownButton = new Button();
            var moveDownImage = new Image();
            moveDownImage.Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/SyreFen;component/Resources/ArrowDown16.gif", UriKind.RelativeOrAbsolute));
            moveDownButton.Content = moveDownImage;
            moveDownButton.Margin = new Thickness(5, 0, 0, 0);
            moveDownButton.Tag = simplePanelDesigner;
            if (_buttonStyle != null)
            {
                moveDownButton.Style = _buttonStyle;
            }
            moveDownButton.Command = ComponentCommands.MoveDown;
            moveDownButton.CommandBindings.Add(new CommandBinding(ComponentCommands.MoveDown, MoveDownCommand_Excuted, MoveDownCommand_CanExcute));

            simplePanelDesigner.InjectControlsToHeader(label, removeButton, moveUpButton, moveDownButton);
            infoPaneStackPanel.Children.Add(simplePanelDesigner);
            _panelDesigners.Add(simplePanelDesigner);
        }

        /// <summary>
        /// Removes the tagged designer from both collections. A designer that is no longer in the
        /// stack panel is ignored, but the pane is still marked dirty.
        /// </summary>
        private void removeButton_Click(object sender, RoutedEventArgs e)
        {
            var button = e.Source as Button;
            if (button != null)
            {
                IsDirty = true;
                var simplePanelDesigner = button.Tag as BasePanelDesigner;
                if (simplePanelDesigner != null && infoPaneStackPanel.Children.Contains(simplePanelDesigner))
                {
                    infoPaneStackPanel.Children.Remove(simplePanelDesigner);
                    if (_panelDesigners.Contains(simplePanelDesigner))
                    {
                        _panelDesigners.Remove(simplePanelDesigner);   
                    }
                    // Clearing the Tag makes a second click on this button find no designer. Its
                    // move buttons still hold the designer, but it is no longer in the stack
                    // panel, so their CanExecute returns false.
                    button.Tag = null;
                }
            }
        }

        [CLSCompliant(false)]
        [SuppressMessage("Microsoft.Globalization", "CA1305:SpecifyIFormatProvider", MessageId = "System.Object.ToString", Justification = "Not relevant in this case.")]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Not relevant in this case.")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "SyreFen.Designers.WorkspaceDesigner.TabAvailability.set", Justification = "Not relevant in this case.")]
        public Panel SyncInformationPaneWorkspace()
        {
            // DisplayMode is set only when the parent's DisplayAsTabs box is checked. Otherwise
            // the default of a new CompositePanelConfig is kept.
            CompositePanelConfig panelConfig = new CompositePanelConfig();
            CheckBox displayAsTabsControl = InformationPanelDesigner.FindChild<CheckBox>("DisplayAsTabs");
            if (displayAsTabsControl != null && displayAsTabsControl.IsChecked != null)
            {
                if (displayAsTabsControl.IsChecked.Value)
                {
                    panelConfig.DisplayMode = "Tabs";
                }
            }

            Panel panel = new Panel();
            panel.Id = string.Format("{0} {1}", HostPanelName, LinkedPanelName.Replace(CONTENT_PANEL, "Cp")); //names must follow a strict format or they won't work
            panel.Type = COMPOSITE;
            List<Panel> panels = new List<Panel>();
            // Child Ids are numbered 1..n from the current order, so moves and removals show in
            // the saved Ids. With Id "Info Cp1" and two designers, the children are "Info Cp1 Sp1"
            // and "Info Cp1 Sp2", all of type "Simple".
            for (int i = 0; i < _panelDesigners.Count; i++)
            {
                Panel tempPanel = new Panel();
                var designer = _panelDesigners[i];
                // The designer fills tempPanel first, and the Id and Type set after it replace
                // whatever the sync wrote to them.
                designer.SyncWithWorkspace(tempPanel);
                tempPanel.Id = string.Format("{0} Sp{1}", panel.Id, (i + 1).ToString(CultureInfo.InvariantCulture));
                tempPanel.Type = "Simple";
                panels.Add(tempPanel);
            }
            panelConfig.Panels = panels.ToArray();
            panel.Any = panelConfig.ConvertConfigToXmlElement();
            return panel;
        }

        /// <summary>
        /// Builds "{host} {linked with ContentPanel shortened to Cp} Sp{index}", for example
        /// ("Info", "ContentPanel2", 1) gives "Info Cp2 Sp1", the same form
        /// SyncInformationPaneWorkspace uses.
        /// </summary>
        private string FormatInfoPanelName(string thisPanelName, string parentPanelName, int panelIndex)
        {
            return String.Format("{0} {1} Sp{2}", thisPanelName, parentPanelName.Replace(CONTENT_PANEL, "Cp"), panelIndex.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Reports dirty when this pane's own flag is set or any detail designer is dirty. The
        /// setter changes only the pane's own flag.
        /// </summary>
        public override bool IsDirty
        {
            get
            {
                if (base.IsDirty)
                {
                    return true;
                }

                if (_panelDesigners != null)
                {
                    foreach (BasePanelDesigner designer in _panelDesigners)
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
        /// Adds an error for each detail whose name is exactly the empty string, then adds that
        /// detail's own validation errors. A null name does not match the check.
        /// </summary>
        public override void Validate(StringCollection errorList)
        {
            base.Validate(errorList);

            foreach (BasePanelDesigner simplePanelDesigner in _panelDesigners)
            {
                if (simplePanelDesigner.PanelName == string.Empty)
                {
                    errorList.Add("Each information pane in your workspace must have a name.");    
                }
                simplePanelDesigner.Validate(errorList);
            }
        }

        /// <summary>
        /// Resets the pane itself first, then each detail designer in order.
        /// </summary>
        public override void ResetPanelDesigner()
        {
            base.ResetPanelDesigner();
            foreach (BasePanelDesigner simplePanelDesigner in _panelDesigners)
            {
                simplePanelDesigner.ResetPanelDesigner();
            }
        }

        #region move buttons

        private void MoveUpCommand_CanExcute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = CanExcuteMoveCommand(sender, true);
        }

        private void MoveDownCommand_CanExcute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = CanExcuteMoveCommand(sender, false);
        }

        /// <summary>
        /// Up is allowed only when the designer is in the stack panel and its index is above 0.
        /// Down is allowed only when its index is below Count - 1. For example, with three details,
        /// the one at index 2 can move up but not down.
        /// </summary>
        private bool CanExcuteMoveCommand(object sender, bool moveUp)
        {
            var button = sender as Button;
            if (button != null)
            {
                var simplePanelDesigner = button.Tag as BasePanelDesigner;
                if (simplePanelDesigner != null)
                {
                    if (moveUp)
                    {
                        return infoPaneStackPanel.Children.Contains(simplePanelDesigner) && 
                                infoPaneStackPanel.Children.IndexOf(simplePanelDesigner) > 0;
                    }
                    return infoPaneStackPanel.Children.Contains(simplePanelDesigner) && 
                           infoPaneStackPanel.Children.IndexOf(simplePanelDesigner) < infoPaneStackPanel.Children.Count - 1;
                }
            }
            return false;
        }

        /// <summary>
        /// Moves the designer one step by removing it and inserting it at index + shift. The same
        /// index is used in _panelDesigners, which relies on both collections being aligned. For
        /// example, index 1 with shift -1 moves it to 0.
        /// </summary>
        private void MoveCommandExcuted(object sender, int shift)
        {
            var button = sender as Button;
            if (button != null)
            {
                var simplePanelDesigner = button.Tag as BasePanelDesigner;
                if (simplePanelDesigner != null)
                {
                    var index = infoPaneStackPanel.Children.IndexOf(simplePanelDesigner);
                    infoPaneStackPanel.Children.RemoveAt(index);
                    infoPaneStackPanel.Children.Insert(index + shift, simplePanelDesigner);

                    _panelDesigners.RemoveAt(index);
                    _panelDesigners.Insert(index + shift, simplePanelDesigner);
                    IsDirty = true;
                }
            }
        }

        private void MoveUpCommand_Excuted(object sender, ExecutedRoutedEventArgs e)
        {
            MoveCommandExcuted(sender, -1);
        }

        private void MoveDownCommand_Excuted(object sender, ExecutedRoutedEventArgs e)
        {
            MoveCommandExcuted(sender, 1);
        }
        #endregion
    }
}
