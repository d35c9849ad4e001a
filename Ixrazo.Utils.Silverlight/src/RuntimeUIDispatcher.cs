using System;
using System.Windows;
using System.Windows.Threading;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Utils.Silverlight
{
    /// <summary>
    /// The UI dispatcher of the running application (Deployment.Current.Dispatcher): work handed
    /// to BeginInvoke runs later on the UI thread.
    /// </summary>
    public class RuntimeUIDispatcher : IUIDispatcher
    {
        public DispatcherOperation BeginInvoke(Action a)
        {
            return Deployment.Current.Dispatcher.BeginInvoke(a);
        }

        public DispatcherOperation BeginInvoke(Delegate d, params object[] args)
        {
            return Deployment.Current.Dispatcher.BeginInvoke(d, args);
        }

        public bool CheckAccess()
        {
            return Deployment.Current.Dispatcher.CheckAccess();
        }
    }
}
