// Stand-in for the toolkit's ContextMenu and ContextMenuService
// (System.Windows.Controls.Input.Toolkit.dll): a menu set on an element with
// ContextMenuService.ContextMenu takes that element's data context and opens on its right
// mouse button; IsOpen puts the menu on screen (ContextMenu.OpenMenus, which the host can print;
// its items' tree is loaded) and raises Opened/Closed. Nothing is drawn.
using System;
using System.Collections.Generic;
using System.Windows.Input;

namespace System.Windows.Controls
{
    public class ContextMenu : ItemsControl
    {
        public static readonly DependencyProperty IsOpenProperty = DependencyProperty.Register("IsOpen", typeof(bool), typeof(ContextMenu), new PropertyMetadata(false, OnIsOpenChanged));

        /// <summary>Host: the menus on screen.</summary>
        public static readonly List<ContextMenu> OpenMenus = new List<ContextMenu>();

        public bool IsOpen { get { return (bool)GetValue(IsOpenProperty); } set { SetValue(IsOpenProperty, value); } }

        public event RoutedEventHandler Opened;
        public event RoutedEventHandler Closed;

        protected virtual void OnOpened(RoutedEventArgs e) { if (Opened != null) Opened(this, e); }
        protected virtual void OnClosed(RoutedEventArgs e) { if (Closed != null) Closed(this, e); }

        private static void OnIsOpenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var menu = (ContextMenu)d;
            var args = new RoutedEventArgs { OriginalSource = menu };
            if ((bool)e.NewValue)
            {
                OpenMenus.Add(menu);
                menu.RaiseLoadedTree();
                menu.OnOpened(args);
            }
            else
            {
                OpenMenus.Remove(menu);
                menu.RaiseUnloadedTree();
                menu.OnClosed(args);
            }
        }
    }

    public static class ContextMenuService
    {
        public static readonly DependencyProperty ContextMenuProperty = DependencyProperty.RegisterAttached("ContextMenu", typeof(ContextMenu), typeof(ContextMenuService), new PropertyMetadata(null, OnContextMenuChanged));

        public static ContextMenu GetContextMenu(DependencyObject element) { return (ContextMenu)element.GetValue(ContextMenuProperty); }
        public static void SetContextMenu(DependencyObject element, ContextMenu value) { element.SetValue(ContextMenuProperty, value); }

        /// <summary>The menu belongs to the element: it takes the element's data context and opens on its right mouse button.</summary>
        private static void OnContextMenuChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var owner = d as UIElement;
            var old = e.OldValue as ContextMenu;
            if (old != null)
            {
                if (old.Parent == d) old.Parent = null;
                if (owner != null) owner.MouseRightButtonDown -= OnOwnerMouseRightButtonDown;
            }
            var menu = e.NewValue as ContextMenu;
            if (menu != null)
            {
                menu.Parent = d;
                if (owner != null) owner.MouseRightButtonDown += OnOwnerMouseRightButtonDown;
            }
        }

        private static void OnOwnerMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            var menu = GetContextMenu((DependencyObject)sender);
            if (menu == null) return;
            e.Handled = true;
            menu.IsOpen = true;
        }
    }
}
