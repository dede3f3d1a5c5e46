// Stand-in for the outside WPF drag-and-drop library (not served by NuGet here): the two attached
// properties the program sets on an element to let its items be dragged and dropped.
using System.Windows;

namespace GongSolutions.Wpf.DragDrop
{
    /// <summary>Attached properties that turn drag-and-drop on for an element.</summary>
    public static class DragDrop
    {
        public static readonly DependencyProperty IsDragSourceProperty =
            DependencyProperty.RegisterAttached("IsDragSource", typeof(bool), typeof(DragDrop), new PropertyMetadata(false));

        public static readonly DependencyProperty IsDropTargetProperty =
            DependencyProperty.RegisterAttached("IsDropTarget", typeof(bool), typeof(DragDrop), new PropertyMetadata(false));

        public static void SetIsDragSource(UIElement target, bool value) => target.SetValue(IsDragSourceProperty, value);

        public static void SetIsDropTarget(UIElement target, bool value) => target.SetValue(IsDropTargetProperty, value);
    }
}
