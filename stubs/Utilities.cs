// Plain stand-in for the chart library's visual tree helper that src/ calls: see README.md.
using System;
using System.Windows;
using System.Windows.Media;

namespace Infragistics.Windows
{
    public static class Utilities
    {
        /// <summary>
        /// The first descendant of the given type in the visual tree, searched depth first, or null.
        /// </summary>
        public static DependencyObject GetDescendantFromType(DependencyObject parent, Type type, bool allowSubclasses)
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                var child = VisualTreeHelper.GetChild(parent, i);
                if (child.GetType() == type || (allowSubclasses && type.IsInstanceOfType(child)))
                {
                    return child;
                }
                var descendant = GetDescendantFromType(child, type, allowSubclasses);
                if (descendant != null)
                {
                    return descendant;
                }
            }
            return null;
        }
    }
}
