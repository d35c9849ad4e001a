using System.Diagnostics;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using Ixrazo.Utils.Silverlight;
using Xunit;

namespace Ixrazo.Control.WEB.ClientSIL.Tests.Utils
{
    /// <summary>The user is logged out after the inactivity timeout, on the UI thread, unless he works.</summary>
    public class UserInactivityDetectorTests
    {
        private readonly QueueUIDispatcher dispatcher = new QueueUIDispatcher();
        private readonly InactivitySettings settings = new InactivitySettings { DetectuserInactivity = true, UserInactivityTimeoutS = 1 };
        private readonly TestPageView view = new TestPageView();

        /// <summary>Runs the UI queue for the given time, doing the user's work between, or until a logout.</summary>
        private void RunFor(int milliseconds, System.Action work, bool untilLogout = false)
        {
            var sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < milliseconds && !(untilLogout && settings.Logouts > 0))
            {
                if (work != null) work();
                Thread.Sleep(100);
                dispatcher.RunPending();
            }
        }

        [Fact]
        public void LogsOutAfterTheTimeoutButNotWhileTheUserWorks()
        {
            using (var detector = new UserInactivityDetector(dispatcher, settings, settings))
            {
                detector.StartInactivityDetection(view);

                // Mouse moves and key presses (also those a child control handled) restart the clock.
                int n = 0;
                RunFor(2600, () =>
                {
                    if (n++ % 2 == 0) view.RaiseMouseMove(new MouseEventArgs());
                    else view.RaiseKeyDown(new KeyEventArgs(Key.Space) { Handled = true });
                });
                Assert.Equal(0, settings.Logouts);

                // Idle: logged out between one and two seconds later (checked once a second).
                RunFor(3500, null, untilLogout: true);
                Assert.Equal(1, settings.Logouts);

                // Once the view no longer asks for detection, idling logs out no more.
                detector.StopInactivityDetection(view);
                RunFor(2200, null);
                Assert.Equal(1, settings.Logouts);
            }
        }
    }
}
