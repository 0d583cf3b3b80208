// Stand-in for Telerik's WPF controls: ParentOfType, the walk up the element tree.
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace Telerik.Windows.Controls
{
    /// <summary>
    /// Finds an element's ancestors.
    /// </summary>
    public static class ParentOfTypeExtensions
    {
        /// <summary>
        /// Returns the nearest ancestor of the element that is a <typeparamref name="T"/> (visual parent first, else logical parent), or null.
        /// </summary>
        public static T ParentOfType<T>(this DependencyObject element) where T : DependencyObject
        {
            for (DependencyObject parent = GetParent(element); parent != null; parent = GetParent(parent))
            {
                T found = parent as T;
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        private static DependencyObject GetParent(DependencyObject element)
        {
            DependencyObject parent = element is Visual || element is Visual3D ? VisualTreeHelper.GetParent(element) : null;
            return parent ?? LogicalTreeHelper.GetParent(element);
        }
    }
}
