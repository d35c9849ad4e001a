/*
 * Lets code queue work onto the UI thread and check whether it already runs there.
 */
using System;
using System.Windows.Threading;

namespace Ixrazo.Utils.Silverlight.Interface
{
	public interface IUIDispatcher
	{
		System.Windows.Threading.DispatcherOperation BeginInvoke(Action a);
		DispatcherOperation BeginInvoke(Delegate d, params object[] args);
		bool CheckAccess();
	}
}
