// Stand-in for Silverlight's UIElement and FrameworkElement: properties are kept, events fire when
// the host or the code raises them, Loaded fires when an element joins the tree under the root
// visual (or a shown window). Nothing is measured or drawn.
using System;
using System.Collections.Generic;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Controls;

namespace System.Windows
{
    public class UIElement : DependencyObject
    {
        public static readonly DependencyProperty VisibilityProperty = DependencyProperty.Register("Visibility", typeof(Visibility), typeof(UIElement), new PropertyMetadata(Visibility.Visible));
        public static readonly DependencyProperty OpacityProperty = DependencyProperty.Register("Opacity", typeof(double), typeof(UIElement), new PropertyMetadata(1.0));
        public static readonly DependencyProperty IsHitTestVisibleProperty = DependencyProperty.Register("IsHitTestVisible", typeof(bool), typeof(UIElement), new PropertyMetadata(true));

        public static readonly RoutedEvent KeyDownEvent = new RoutedEvent("KeyDown");
        public static readonly RoutedEvent MouseLeftButtonDownEvent = new RoutedEvent("MouseLeftButtonDown");
        public static readonly RoutedEvent MouseWheelEvent = new RoutedEvent("MouseWheel");

        private readonly Dictionary<RoutedEvent, List<Delegate>> routedHandlers = new Dictionary<RoutedEvent, List<Delegate>>();

        public Visibility Visibility
        {
            get { return (Visibility)GetValue(VisibilityProperty); }
            set { SetValue(VisibilityProperty, value); }
        }

        public double Opacity
        {
            get { return (double)GetValue(OpacityProperty); }
            set { SetValue(OpacityProperty, value); }
        }

        public bool IsHitTestVisible
        {
            get { return (bool)GetValue(IsHitTestVisibleProperty); }
            set { SetValue(IsHitTestVisibleProperty, value); }
        }

        public Geometry Clip { get; set; }
        public Transform RenderTransform { get; set; }
        public Projection Projection { get; set; }
        public Point RenderTransformOrigin { get; set; }
        public Effect Effect { get; set; }

        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event MouseEventHandler MouseMove;
        public event MouseEventHandler MouseEnter;
        public event MouseEventHandler MouseLeave;
        public event MouseButtonEventHandler MouseLeftButtonDown;
        public event MouseButtonEventHandler MouseLeftButtonUp;
        public event MouseButtonEventHandler MouseRightButtonDown;
        public event MouseButtonEventHandler MouseRightButtonUp;
        public event MouseWheelEventHandler MouseWheel;
        public event RoutedEventHandler GotFocus;
        public event RoutedEventHandler LostFocus;

        /// <summary>
        /// handledEventsToo is ignored: every handler added here runs, since the stub never checks
        /// whether the event is handled, whereas Silverlight calls a handler added with false only
        /// while the event is unhandled.
        /// </summary>
        public void AddHandler(RoutedEvent routedEvent, Delegate handler, bool handledEventsToo)
        {
            List<Delegate> list;
            if (!routedHandlers.TryGetValue(routedEvent, out list)) routedHandlers[routedEvent] = list = new List<Delegate>();
            list.Add(handler);
        }

        public void RemoveHandler(RoutedEvent routedEvent, Delegate handler)
        {
            List<Delegate> list;
            if (routedHandlers.TryGetValue(routedEvent, out list)) list.Remove(handler);
        }

        /// <summary>
        /// Does nothing, whereas Silverlight runs measure and arrange here before returning.
        /// </summary>
        public void UpdateLayout() { }

        /// <summary>
        /// Returns a new MatrixTransform whatever the two elements are, whereas Silverlight gives
        /// the transform from this element's coordinates to those of the given visual.
        /// </summary>
        public GeneralTransform TransformToVisual(UIElement visual) { return new MatrixTransform(); }


        /// <summary>The elements directly below this one in the visual tree.</summary>
        internal virtual IEnumerable<UIElement> GetVisualChildren() { yield break; }

        // The host raises input on elements through these (the element's own event, then the routed handlers).
        public void RaiseKeyDown(KeyEventArgs e) { if (KeyDown != null) KeyDown(this, e); InvokeRouted(KeyDownEvent, e); }
        /// <summary>
        /// These raise methods reach only this element, so KeyDown, MouseMove, the mouse button
        /// events, GotFocus and LostFocus do not bubble up to the ancestors here as they do in
        /// Silverlight.
        /// </summary>
        public void RaiseMouseMove(MouseEventArgs e) { if (MouseMove != null) MouseMove(this, e); }
        public void RaiseMouseEnter(MouseEventArgs e) { if (MouseEnter != null) MouseEnter(this, e); }
        public void RaiseMouseLeave(MouseEventArgs e) { if (MouseLeave != null) MouseLeave(this, e); }
        public void RaiseMouseRightButtonUp(MouseButtonEventArgs e) { if (MouseRightButtonUp != null) MouseRightButtonUp(this, e); }
        internal void RaiseGotFocus() { if (GotFocus != null) GotFocus(this, new RoutedEventArgs { OriginalSource = this }); }
        internal void RaiseLostFocus() { if (LostFocus != null) LostFocus(this, new RoutedEventArgs { OriginalSource = this }); }

        private void InvokeRouted(RoutedEvent routedEvent, RoutedEventArgs e)
        {
            List<Delegate> list;
            if (routedHandlers.TryGetValue(routedEvent, out list))
                foreach (var d in list.ToArray()) d.DynamicInvoke(this, e);
        }
    }

    public class FrameworkElement : UIElement
    {
        public static readonly DependencyProperty NameProperty = DependencyProperty.Register("Name", typeof(string), typeof(FrameworkElement), new PropertyMetadata(""));
        public static readonly DependencyProperty DataContextProperty = DependencyProperty.Register("DataContext", typeof(object), typeof(FrameworkElement), new PropertyMetadata(null, OnDataContextChanged));
        public static readonly DependencyProperty WidthProperty = DependencyProperty.Register("Width", typeof(double), typeof(FrameworkElement), new PropertyMetadata(double.NaN));
        public static readonly DependencyProperty HeightProperty = DependencyProperty.Register("Height", typeof(double), typeof(FrameworkElement), new PropertyMetadata(double.NaN));
        public static readonly DependencyProperty TagProperty = DependencyProperty.Register("Tag", typeof(object), typeof(FrameworkElement), new PropertyMetadata(null));

        private Dictionary<string, object> names;
        private ResourceDictionary resources;
        private readonly List<BindingExpression> bindings = new List<BindingExpression>();

        public string Name
        {
            get { return (string)GetValue(NameProperty); }
            set { SetValue(NameProperty, value); }
        }

        /// <summary>The data context; an element without one of its own takes its parent's.</summary>
        public object DataContext
        {
            get
            {
                object own = ReadLocalValue(DataContextProperty);
                if (own != DependencyProperty.UnsetValue) return own;
                var p = Parent as FrameworkElement;
                return p != null ? p.DataContext : null;
            }
            set { SetValue(DataContextProperty, value); }
        }

        private static void OnDataContextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var fe = (FrameworkElement)d;
            fe.RefreshBindings();
            if (fe.DataContextChanged != null) fe.DataContextChanged(fe, e);
        }

        /// <summary>The DataContext changed: the bindings of this element, and of the elements below it that take it, read their source anew.</summary>
        private void RefreshBindings()
        {
            foreach (var be in bindings.ToArray()) be.Refresh();
            foreach (var c in GetVisualChildren())
            {
                var fe = c as FrameworkElement;
                if (fe != null && fe.ReadLocalValue(DataContextProperty) == DependencyProperty.UnsetValue) fe.RefreshBindings();
            }
        }

        /// <summary>A TwoWay binding of the property writes the new value to its source.</summary>
        internal override void OnPropertyChanged(DependencyProperty dp, object oldValue, object newValue)
        {
            base.OnPropertyChanged(dp, oldValue, newValue);
            var be = GetBindingExpression(dp);
            if (be != null) be.TargetChanged();
        }

        public double Width { get { return (double)GetValue(WidthProperty); } set { SetValue(WidthProperty, value); } }
        public double Height { get { return (double)GetValue(HeightProperty); } set { SetValue(HeightProperty, value); } }
        public double MinWidth { get; set; }
        public double MinHeight { get; set; }
        public double MaxWidth { get; set; } = double.PositiveInfinity;
        public double MaxHeight { get; set; } = double.PositiveInfinity;

        /// <summary>No layout is done: the actual size is the size set, else 0.</summary>
        public double ActualWidth { get { return double.IsNaN(Width) ? 0 : Width; } }
        public double ActualHeight { get { return double.IsNaN(Height) ? 0 : Height; } }

        public Thickness Margin { get; set; }
        public HorizontalAlignment HorizontalAlignment { get; set; }
        public VerticalAlignment VerticalAlignment { get; set; }
        public object Tag { get { return GetValue(TagProperty); } set { SetValue(TagProperty, value); } }
        public XmlLanguage Language { get; set; }

        public ResourceDictionary Resources
        {
            get { return resources ?? (resources = new ResourceDictionary { Owner = this }); }
            set { resources = value; if (value != null) value.Owner = this; }
        }

        public DependencyObject Parent { get; internal set; }

        public bool IsLoaded { get; private set; }

        public event RoutedEventHandler Loaded;
        public event RoutedEventHandler Unloaded;
        /// <summary>
        /// Never raised here, since nothing is laid out and no method of this class invokes it,
        /// whereas Silverlight raises it after layout when ActualWidth or ActualHeight changes.
        /// </summary>
        public event SizeChangedEventHandler SizeChanged;
        public event DependencyPropertyChangedEventHandler DataContextChanged;
        public event EventHandler<ValidationErrorEventArgs> BindingValidationError;

        /// <summary>Finds an element by x:Name in this element's name scope.</summary>
        public object FindName(string name)
        {
            object o;
            if (names != null && names.TryGetValue(name, out o)) return o;
            foreach (var child in GetVisualChildren())
            {
                var fe = child as FrameworkElement;
                if (fe == null) continue;
                if (fe.Name == name) return fe;
                var found = fe.FindName(name);
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>Used by the XAML loader: registers a named element in this element's name scope.</summary>
        internal void RegisterName(string name, object element)
        {
            if (names == null) names = new Dictionary<string, object>();
            names[name] = element;
        }

        public BindingExpressionBase SetBinding(DependencyProperty dp, Binding binding)
        {
            var be = new BindingExpression(this, dp, binding);
            AddBinding(be);
            return be;
        }

        /// <summary>Keeps the binding (in place of the property's earlier one) and carries its source's value into the target.</summary>
        internal void AddBinding(BindingExpression be)
        {
            var old = be.Property != null ? GetBindingExpression(be.Property) : null;
            if (old != null) { old.Detach(); bindings.Remove(old); }
            bindings.Add(be);
            be.Refresh();
        }

        public BindingExpression GetBindingExpression(DependencyProperty dp)
        {
            foreach (var be in bindings) if (be.Property == dp) return be;
            return null;
        }

        public void RaiseBindingValidationError(ValidationErrorEventArgs e)
        {
            if (BindingValidationError != null) BindingValidationError(this, e);
        }

        /// <summary>Sets the parent and, when the parent is in the live tree, loads the child's subtree.</summary>
        internal static void Attach(DependencyObject parent, object child)
        {
            var fe = child as FrameworkElement;
            if (fe == null) return;
            fe.Parent = parent;
            if (fe.ReadLocalValue(DataContextProperty) == DependencyProperty.UnsetValue) fe.RefreshBindings();
            var p = parent as FrameworkElement;
            if (p != null && p.IsLoaded) fe.RaiseLoadedTree();
        }

        internal static void Detach(object child)
        {
            var fe = child as FrameworkElement;
            if (fe == null) return;
            fe.Parent = null;
            fe.RaiseUnloadedTree();
        }

        /// <summary>Marks this subtree as loaded and raises Loaded on each element that was not yet.</summary>
        internal void RaiseLoadedTree()
        {
            if (IsLoaded) return;
            IsLoaded = true;
            foreach (var c in GetVisualChildren())
            {
                var fe = c as FrameworkElement;
                if (fe != null) { if (fe.Parent == null) fe.Parent = this; fe.RaiseLoadedTree(); }
            }
            OnLoaded();
            if (Loaded != null) Loaded(this, new RoutedEventArgs { OriginalSource = this });
        }

        internal virtual void OnLoaded() { }

        internal void RaiseUnloadedTree()
        {
            if (!IsLoaded) return;
            IsLoaded = false;
            foreach (var c in GetVisualChildren())
            {
                var fe = c as FrameworkElement;
                if (fe != null) fe.RaiseUnloadedTree();
            }
            if (Unloaded != null) Unloaded(this, new RoutedEventArgs { OriginalSource = this });
        }
    }

    public delegate void DependencyPropertyChangedEventHandler(object sender, DependencyPropertyChangedEventArgs e);
}
