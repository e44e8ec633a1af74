namespace SyreFen.ExtensionMethods
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;

    /// <summary>
    /// Control Extensions
    /// </summary>
    public static class ControlExtensions
    {
        /// <summary>
        /// Finds the child
        /// </summary>
        /// <typeparam name="T">type to be compared</typeparam>
        /// <param name="parent">parent depedency object</param>
        /// <param name="childName">name of the child field.</param>
      /// <returns>returns the child object</returns>
        public static T FindChild<T>(this DependencyObject parent, string childName) where T : DependencyObject
        {
            // Confirm.
            if (parent == null)
            {
                // A null parent ends the search with null rather than throwing.
                return null;
            }

            T foundChild = null;

            // Only the visual tree is walked, so elements that are not yet realized, such as
            // unloaded templates, are not found.
            int count = VisualTreeHelper.GetChildrenCount(parent);

            for (int i = 0; i < count; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);

                // If the child is not of the request child type child
                T childType = child as T;
                // The search is depth-first and stops at the first match. A child that is already
                // a T is not searched below, so a match nested inside another T is never reached.
                if (childType == null)
                {
                    // recursively drill down the tree
                     foundChild = FindChild<T>(child, childName);

                    // If the child is found, break so we do not overwrite the found child.
                    if (foundChild != null)
                    {
                        break;
                    }
                }
                else if (!string.IsNullOrEmpty(childName))
                {
                    FrameworkElement frameworkElement = child as FrameworkElement;

                    // If the child's name is set for search
                    if (frameworkElement != null && frameworkElement.Name == childName)
                    {
                        // if the child's name is of the request name
                        foundChild = (T)child;
                        break;
                    }
                }
                else
                {
                    // child element found.
                    foundChild = (T)child;
                    break;
                }
            }

            return foundChild;
        }
    }
}
