// Stand-in for GongSolutions.Wpf.DragDrop's DragDrop: the attached properties IsDragSource and
// IsDropTarget, which let an ItemsControl's items be dragged and dropped to reorder them within
// its items.
using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GongSolutions.Wpf.DragDrop
{
    /// <summary>
    /// Drag state lives in two static fields shared by every source. Mouse down records the start
    /// point and the item under the pointer. A move past the system drag distance hands that item
    /// to WPF's DoDragDrop under a private format, and a drop reinserts it at the target item's
    /// index. Unlike the library, which also takes items from other lists, this stub ignores drops
    /// of items not already in the target's items.
    /// </summary>
    public static class DragDrop
    {
        private const string Format = "GongSolutions.Wpf.DragDrop.Item";
        private static Point _dragStart;
        private static object _draggedItem;

        public static readonly DependencyProperty IsDragSourceProperty = DependencyProperty.RegisterAttached(
            "IsDragSource", typeof(bool), typeof(DragDrop), new PropertyMetadata(false, OnIsDragSourceChanged));

        public static readonly DependencyProperty IsDropTargetProperty = DependencyProperty.RegisterAttached(
            "IsDropTarget", typeof(bool), typeof(DragDrop), new PropertyMetadata(false, OnIsDropTargetChanged));

        public static void SetIsDragSource(UIElement element, bool value)
        {
            element.SetValue(IsDragSourceProperty, value);
        }

        public static void SetIsDropTarget(UIElement element, bool value)
        {
            element.SetValue(IsDropTargetProperty, value);
        }

        private static void OnIsDragSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var element = (UIElement)d;
            element.PreviewMouseLeftButtonDown -= OnMouseDown;
            element.PreviewMouseMove -= OnMouseMove;
            if ((bool)e.NewValue)
            {
                element.PreviewMouseLeftButtonDown += OnMouseDown;
                element.PreviewMouseMove += OnMouseMove;
            }
        }

        private static void OnIsDropTargetChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var element = (UIElement)d;
            element.AllowDrop = (bool)e.NewValue;
            element.Drop -= OnDrop;
            if ((bool)e.NewValue)
                element.Drop += OnDrop;
        }

        private static void OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            _dragStart = e.GetPosition(null);
            _draggedItem = ItemAt((ItemsControl)sender, e.OriginalSource);
        }

        /// <summary>
        /// A drag starts once the pressed mouse has moved further than the system's drag distance.
        /// </summary>
        private static void OnMouseMove(object sender, MouseEventArgs e)
        {
            var moved = e.GetPosition(null) - _dragStart;
            if (_draggedItem == null || e.LeftButton != MouseButtonState.Pressed
                || (Math.Abs(moved.X) < SystemParameters.MinimumHorizontalDragDistance
                    && Math.Abs(moved.Y) < SystemParameters.MinimumVerticalDragDistance))
                return;
            var item = _draggedItem;
            _draggedItem = null;
            System.Windows.DragDrop.DoDragDrop((DependencyObject)sender, new DataObject(Format, item), DragDropEffects.Move);
        }

        /// <summary>
        /// Moves the dropped item to the place of the item it was dropped on, or to the end.
        /// </summary>
        private static void OnDrop(object sender, DragEventArgs e)
        {
            var control = (ItemsControl)sender;
            var item = e.Data.GetData(Format);
            var items = control.ItemsSource as IList ?? control.Items;
            if (item == null || !items.Contains(item))
                return;
            var target = ItemAt(control, e.OriginalSource);
            var index = target == null ? items.Count - 1 : items.IndexOf(target);
            items.Remove(item);
            items.Insert(index, item);
        }

        private static object ItemAt(ItemsControl control, object source)
        {
            var container = ItemsControl.ContainerFromElement(control, source as DependencyObject);
            return container == null ? null : control.ItemContainerGenerator.ItemFromContainer(container);
        }
    }
}
