using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Controls;

namespace SyreFen.Layouts
{
    /// <summary>
    /// This class is used to change layouts and update panels in the workspace
    /// </summary>
    public class ChangeLayoutHelper
    {
        [CLSCompliant(false)]
        public List<Schema.V7_0.Panel> Panels { get; set; }

        /// <summary>
        /// Set only by an upgrade, to the destination panel names that no present panel carried, so
        /// these panels can be added.
        /// </summary>
        public List<string> PanelsToBeAdded { get; set; }

        /// <summary>
        /// This method is used to change the layout from existing layout to new one
        /// depending on the direction and will update the workspace's list of panels
        /// and add or remove accordingly
        /// </summary>
        /// <param name="presentLayout"></param>
        /// <param name="destinationLayout"></param>
        /// <param name="workspace"></param>
        /// <returns></returns>
        [CLSCompliant(false)]
        public Layout ChangeLayout(Layout presentLayout, 
                               Layout destinationLayout, 
                               Schema.V7_0.Workspace workspace)
        {
            // The direction depends only on panel counts; equal counts return the destination
            // layout unchanged.
            LayoutChangeDirection layoutChangeDirection = LayoutChangeDirection.Same;
            LayoutProvider layoutProvider = new LayoutProvider();

            // For example, going from 3 panels to 2 is a downgrade and going from 2 to 4 is an
            // upgrade.
            if (presentLayout.ContentPanels.Count > destinationLayout.ContentPanels.Count)
            {
                layoutChangeDirection = LayoutChangeDirection.Downgrade;
            }
            else if (presentLayout.ContentPanels.Count < destinationLayout.ContentPanels.Count)
            {
                layoutChangeDirection = LayoutChangeDirection.Upgrade;
            }
            else
            {
                layoutChangeDirection = LayoutChangeDirection.Same;
            }

            List<Panel> presentPanelsList = presentLayout.ContentPanels.ToList<Panel>();
            List<Panel> destinationPanelsList = destinationLayout.ContentPanels.ToList<Panel>();

            switch (layoutChangeDirection)
            {
                case LayoutChangeDirection.Upgrade:
                    //replace panels in the destination layout based on the names of the ones that are present
                    //the excess ones will be added later
                    for (int panelCounter = 0; 
                         panelCounter < destinationPanelsList.Count; 
                         panelCounter++)
                    {
                        // Present panels are matched to slots by the name ContentPanelN, where N
                        // is the slot index plus one, so an existing panel keeps its slot number
                        // in the new grid.
                        var panelToPlace = presentPanelsList.FirstOrDefault(x => x.Name == "ContentPanel" + (panelCounter + 1).ToString(CultureInfo.InvariantCulture));
                        if (panelToPlace != null)
                        {
                            destinationPanelsList[panelCounter] = panelToPlace;
                        }
                        else
                        {
                            // Unmatched slots get the same naming pattern, so the difference in
                            // names below finds exactly these new slots.
                            destinationPanelsList[panelCounter].Name = "ContentPanel" + (panelCounter + 1);
                        }
                    }

                    var destinationPanelsNames = presentPanelsList.Select(presentPanel => presentPanel.Name).ToList();

                    // Example: present ContentPanel1 and ContentPanel2, destination of four slots,
                    // gives ContentPanel3 and ContentPanel4.
                    var panelsToBeAdded = destinationPanelsList.Select(x => x.Name).Except(destinationPanelsNames);

                    PanelsToBeAdded = panelsToBeAdded.ToList();

                    // The destination layout's collection is replaced, and that same object is
                    // returned.
                    destinationLayout.ContentPanels = destinationPanelsList;
                    break;

                case LayoutChangeDirection.Downgrade:
                    //replace panels in the destination layout based on the names of the ones that are present
                    //the excess ones will be removed from the workspace
                    for (int panelCounter = 0; 
                         panelCounter < destinationPanelsList.Count; 
                         panelCounter++)
                    {
                        // The destination count is smaller here, so only the first present panels
                        // are kept, in order; 3 to 2 keeps the first two.
                        destinationPanelsList[panelCounter] = presentPanelsList[panelCounter];
                    }

                    var panelsInCommon = destinationPanelsList.Select(destinationPanel => destinationPanel.Name).ToList();

                    // These are the names of the present panels that were dropped, and each is
                    // removed from the workspace below.
                    var unnecessaryPanels = presentPanelsList.Select(x => x.Name).Except(panelsInCommon);

                    foreach (var unnecessaryPanel in unnecessaryPanels)
                    {
                        RemovePanelFromWorkspace(unnecessaryPanel, workspace);
                    }

                    // Taken after the removals, so it reflects the reduced workspace.
                    Panels = workspace.Panels.ToList();

                    destinationLayout.ContentPanels = destinationPanelsList;
                    break;
            }

            return destinationLayout;

        }

        /// <summary>
        /// This method removes the panel that is provided from the workspace
        /// </summary>
        /// <param name="panelToBeExcluded"></param>
        /// <param name="workspace"></param>
        private void RemovePanelFromWorkspace(string panelToBeExcluded,
                                             Schema.V7_0.Workspace workspace)
        {
            // Panels are matched by Id against the given name; if none matches, the workspace is
            // left as it was.
            var panel = workspace.Panels.Where(c => c.Id == panelToBeExcluded).FirstOrDefault();

            if (panel != null)
            {
                // Removal happens on a list copy, because workspace.Panels is an array that cannot
                // shrink; the copy is assigned back as a new array.
                var panels = workspace.Panels.ToList();

                foreach (var p in workspace.Panels)
                {
                    if (p.Id == panel.Id)
                    {
                        panels.Remove(panel);
                    }
                }

                workspace.Panels = panels.ToArray();
            }
        }
    }
}
