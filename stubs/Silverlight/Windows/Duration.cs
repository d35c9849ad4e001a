// Stand-in for Silverlight's System.Windows.Duration (the length of an animation, written
// "0:0:0.3" in XAML): the time span is kept; animations run to their end at once.
using System;

namespace System.Windows
{
    public struct Duration
    {
        private readonly TimeSpan timeSpan;

        public Duration(TimeSpan timeSpan) { this.timeSpan = timeSpan; }

        public TimeSpan TimeSpan { get { return timeSpan; } }
    }
}
