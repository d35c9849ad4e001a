// Stand-in for Silverlight's System.Windows.Media.Animation (Storyboard, DoubleAnimation,
// PointAnimation, the key-frame animations, KeyTime) as the XAML and the code use them. Nothing
// is animated over time: Begin() sets each animation's end value on its target at once (the
// target found by Storyboard.TargetName in the XAML's name scope, the property by
// Storyboard.TargetProperty), then raises Completed through the UI dispatcher. Stop() cancels a
// Completed not yet raised; the end values stay (no base values are restored).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Reflection;
using System.Windows.Markup;
using System.Windows.Threading;

namespace System.Windows.Media.Animation
{
    public abstract class Timeline : DependencyObject
    {
        /// <summary>
        /// Duration is stored but never read, so Completed does not wait for it as it would in
        /// Silverlight; it follows on the next pass of the dispatcher queue.
        /// </summary>
        public Duration Duration { get; set; }

        public event EventHandler Completed;

        internal Storyboard ParentStoryboard { get; set; }
        internal string TargetName { get; set; }
        internal PropertyPath TargetProperty { get; set; }

        /// <summary>The value this animation ends with, or null when it leaves the property as it is.</summary>
        internal virtual object EndValue { get { return null; } }

        internal void RaiseCompleted()
        {
            var h = Completed;
            if (h != null) h(this, EventArgs.Empty);
        }
    }

    public sealed class TimelineCollection : Collection<Timeline>
    {
        private readonly Storyboard owner;

        internal TimelineCollection(Storyboard owner) { this.owner = owner; }

        protected override void InsertItem(int index, Timeline item)
        {
            base.InsertItem(index, item);
            if (item != null) item.ParentStoryboard = owner;
        }

        protected override void SetItem(int index, Timeline item)
        {
            base.SetItem(index, item);
            if (item != null) item.ParentStoryboard = owner;
        }
    }

    [ContentProperty("Children")]
    public sealed class Storyboard : Timeline
    {
        private readonly TimelineCollection children;
        private int generation;

        public Storyboard() { children = new TimelineCollection(this); }

        public TimelineCollection Children { get { return children; } }

        /// <summary>Set by ResourceDictionary when the storyboard is a resource: its owner is the name scope.</summary>
        internal ResourceDictionary Dictionary { get; set; }

        public static void SetTargetName(Timeline element, string name) { element.TargetName = name; }

        public static void SetTargetProperty(Timeline element, PropertyPath path) { element.TargetProperty = path; }

        /// <summary>Runs the storyboard to its end at once; Completed follows through the dispatcher.</summary>
        public void Begin()
        {
            int started = ++generation;
            Apply(this);
            Dispatcher.Main.BeginInvoke(new Action(() =>
            {
                if (started == generation) RaiseAllCompleted(this);
            }));
        }

        public void Stop()
        {
            generation++;
        }

        private static void RaiseAllCompleted(Storyboard storyboard)
        {
            foreach (Timeline child in new List<Timeline>(storyboard.children))
            {
                var inner = child as Storyboard;
                if (inner != null) RaiseAllCompleted(inner);
                else child.RaiseCompleted();
            }
            storyboard.RaiseCompleted();
        }

        private void Apply(Storyboard storyboard)
        {
            foreach (Timeline child in storyboard.children)
            {
                var inner = child as Storyboard;
                if (inner != null) { Apply(inner); continue; }
                object value = child.EndValue;
                if (value == null) continue;
                string name = null;
                PropertyPath path = null;
                for (Timeline t = child; t != null; t = t.ParentStoryboard)
                {
                    if (name == null) name = t.TargetName;
                    if (path == null) path = t.TargetProperty;
                }
                // A child with no TargetName or TargetProperty on itself or any enclosing
                // storyboard is skipped silently here, whereas Silverlight's Begin throws an
                // InvalidOperationException for it.
                if (name == null || path == null || string.IsNullOrEmpty(path.Path)) continue;
                object target = FindTarget(name);
                // A name that no scope resolves is likewise skipped without error; Silverlight's
                // Begin throws an InvalidOperationException when it cannot resolve the TargetName.
                if (target != null) AnimationTarget.SetPath(target, path.Path, value);
            }
        }

        /// <summary>Looks the name up in the scope of the element whose resources hold the storyboard, then upwards, then from the root visual.</summary>
        private object FindTarget(string name)
        {
            Storyboard root = this;
            while (root.ParentStoryboard != null) root = root.ParentStoryboard;
            FrameworkElement scope = root.Dictionary != null ? root.Dictionary.Owner : null;
            for (FrameworkElement fe = scope; fe != null; fe = fe.Parent as FrameworkElement)
            {
                object found = fe.FindName(name);
                if (found != null) return found;
            }
            var rootVisual = Application.Current != null ? Application.Current.RootVisual as FrameworkElement : null;
            return rootVisual != null ? rootVisual.FindName(name) : null;
        }
    }

    public sealed class DoubleAnimation : Timeline
    {
        public double? From { get; set; }
        public double? To { get; set; }

        /// <summary>
        /// From is never used: an animation with only From leaves the property untouched here,
        /// while Silverlight animates from From back to the property's base value.
        /// </summary>
        internal override object EndValue { get { return To.HasValue ? (object)To.Value : null; } }
    }

    public sealed class PointAnimation : Timeline
    {
        public Point? From { get; set; }
        public Point? To { get; set; }

        /// <summary>
        /// As with DoubleAnimation, From is ignored, so an animation without To sets nothing here,
        /// unlike Silverlight, which ends at the base value.
        /// </summary>
        internal override object EndValue { get { return To.HasValue ? (object)To.Value : null; } }
    }

    public struct KeyTime
    {
        private readonly TimeSpan timeSpan;

        private KeyTime(TimeSpan timeSpan) { this.timeSpan = timeSpan; }

        public TimeSpan TimeSpan { get { return timeSpan; } }

        public static implicit operator KeyTime(TimeSpan timeSpan) { return new KeyTime(timeSpan); }
    }

    public abstract class DoubleKeyFrame : DependencyObject
    {
        public double Value { get; set; }
        public KeyTime KeyTime { get; set; }
    }

    public sealed class DiscreteDoubleKeyFrame : DoubleKeyFrame { }

    public sealed class DoubleKeyFrameCollection : Collection<DoubleKeyFrame> { }

    [ContentProperty("KeyFrames")]
    public sealed class DoubleAnimationUsingKeyFrames : Timeline
    {
        private readonly DoubleKeyFrameCollection keyFrames = new DoubleKeyFrameCollection();

        public DoubleKeyFrameCollection KeyFrames { get { return keyFrames; } }

        internal override object EndValue
        {
            get
            {
                DoubleKeyFrame last = null;
                foreach (DoubleKeyFrame f in keyFrames)
                    if (last == null || f.KeyTime.TimeSpan >= last.KeyTime.TimeSpan) last = f;
                return last != null ? (object)last.Value : null;
            }
        }
    }

    public abstract class PointKeyFrame : DependencyObject
    {
        public Point Value { get; set; }
        public KeyTime KeyTime { get; set; }
    }

    public sealed class LinearPointKeyFrame : PointKeyFrame { }

    public sealed class PointKeyFrameCollection : Collection<PointKeyFrame> { }

    [ContentProperty("KeyFrames")]
    public sealed class PointAnimationUsingKeyFrames : Timeline
    {
        private readonly PointKeyFrameCollection keyFrames = new PointKeyFrameCollection();

        public PointKeyFrameCollection KeyFrames { get { return keyFrames; } }

        internal override object EndValue
        {
            get
            {
                PointKeyFrame last = null;
                foreach (PointKeyFrame f in keyFrames)
                    if (last == null || f.KeyTime.TimeSpan >= last.KeyTime.TimeSpan) last = f;
                return last != null ? (object)last.Value : null;
            }
        }
    }

    /// <summary>Sets a value along a property path as Storyboard.TargetProperty writes it:
    /// "Angle", "(UIElement.Opacity)", "(local:Owner.Property)", "(UIElement.RenderTransform).(ScaleTransform.ScaleX)", "Children[0]".</summary>
    internal static class AnimationTarget
    {
        public static void SetPath(object target, string path, object value)
        {
            List<string> steps = Split(path);
            object o = target;
            for (int i = 0; i < steps.Count - 1 && o != null; i++) o = Get(o, steps[i]);
            if (o != null && steps.Count > 0) Set(o, steps[steps.Count - 1], value);
        }

        private static List<string> Split(string path)
        {
            var steps = new List<string>();
            int depth = 0, start = 0;
            for (int i = 0; i <= path.Length; i++)
            {
                if (i == path.Length || (path[i] == '.' && depth == 0))
                {
                    string s = path.Substring(start, i - start).Trim();
                    if (s.Length > 0) steps.Add(s);
                    start = i + 1;
                }
                else if (path[i] == '(') depth++;
                else if (path[i] == ')') depth--;
            }
            return steps;
        }

        /// <summary>Splits "(prefix:Owner.Name)[2]" into the owner's type name, the property name and the index (-1 for none).</summary>
        private static void Parse(string step, out string owner, out string name, out int index)
        {
            index = -1;
            string s = step;
            int bracket = s.LastIndexOf('[');
            if (bracket > 0 && s.EndsWith("]", StringComparison.Ordinal))
            {
                int.TryParse(s.Substring(bracket + 1, s.Length - bracket - 2), NumberStyles.Integer, CultureInfo.InvariantCulture, out index);
                s = s.Substring(0, bracket);
            }
            s = s.Trim().TrimStart('(').TrimEnd(')');
            int dot = s.LastIndexOf('.');
            owner = dot >= 0 ? s.Substring(0, dot) : null;
            name = dot >= 0 ? s.Substring(dot + 1) : s;
            if (owner != null && owner.IndexOf(':') >= 0) owner = owner.Substring(owner.IndexOf(':') + 1);
        }

        /// <summary>Runs the static initializers of the type and its bases, so that their dependency properties are registered.</summary>
        private static DependencyProperty FindProperty(object o, string name, string owner)
        {
            if (!(o is DependencyObject)) return null;
            for (Type t = o.GetType(); t != null && t != typeof(object); t = t.BaseType)
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(t.TypeHandle);
            return DependencyProperty.Find(o.GetType(), name, owner);
        }

        private static object Get(object o, string step)
        {
            string owner, name;
            int index;
            Parse(step, out owner, out name, out index);
            object value;
            var d = o as DependencyObject;
            DependencyProperty dp = FindProperty(o, name, owner);
            if (dp != null) value = d.GetValue(dp);
            else
            {
                PropertyInfo p = o.GetType().GetProperty(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                value = p != null && p.GetIndexParameters().Length == 0 ? p.GetValue(o, null) : null;
            }
            if (index >= 0)
            {
                var list = value as System.Collections.IList;
                value = list != null && index < list.Count ? list[index] : null;
            }
            return value;
        }

        private static void Set(object o, string step, object value)
        {
            string owner, name;
            int index;
            Parse(step, out owner, out name, out index);
            var d = o as DependencyObject;
            DependencyProperty dp = FindProperty(o, name, owner);
            if (dp != null)
            {
                d.SetValue(dp, ConvertTo(value, dp.PropertyType));
                return;
            }
            PropertyInfo p = o.GetType().GetProperty(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (p != null && p.CanWrite && p.GetIndexParameters().Length == 0) p.SetValue(o, ConvertTo(value, p.PropertyType), null);
        }

        private static object ConvertTo(object value, Type type)
        {
            if (value == null || type.IsInstanceOfType(value)) return value;
            Type t = Nullable.GetUnderlyingType(type) ?? type;
            if (t.IsInstanceOfType(value)) return value;
            if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(t)) return Convert.ChangeType(value, t, CultureInfo.InvariantCulture);
            return value;
        }
    }
}
