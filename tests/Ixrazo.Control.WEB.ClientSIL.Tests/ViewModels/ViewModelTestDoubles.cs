using System;
using System.Collections.Generic;
using System.Reflection;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices;

namespace Ixrazo.Control.WEB.ClientSIL.Tests.ViewModels
{
    /// <summary>A double for one of the client's big interfaces: each call goes to the handler (none: the default of the return type).</summary>
    public class Fake<T> : DispatchProxy where T : class
    {
        private Func<MethodInfo, object[], object> handler;

        public static T Create(Func<MethodInfo, object[], object> extHandler = null)
        {
            T proxy = Create<T, Fake<T>>();
            ((Fake<T>)(object)proxy).handler = extHandler;
            return proxy;
        }

        protected override object Invoke(MethodInfo targetMethod, object[] args)
        {
            object ret = handler != null ? handler(targetMethod, args) : null;
            if (ret == null && targetMethod.ReturnType.IsValueType && targetMethod.ReturnType != typeof(void))
                return Activator.CreateInstance(targetMethod.ReturnType);
            return ret;
        }
    }

    /// <summary>The server as the day cache sees it: archive requests are recorded and answered when the test says.</summary>
    internal sealed class ArchiveServer
    {
        /// <summary>Arguments of each GetDeviceStatesArchiveAsync: device, begin, end, request id, ids to cancel, user state.</summary>
        public readonly List<object[]> Requests = new List<object[]>();
        public readonly IClientViewModelServices ClientServices;
        private EventHandler<GetDeviceStatesArchiveCompletedEventArgs> completed;

        public ArchiveServer()
        {
            IServerServices server = Fake<IServerServices>.Create((m, a) =>
            {
                if (m.Name == "GetDeviceStatesArchiveAsync") Requests.Add(a);
                else if (m.Name == "add_GetDeviceStatesArchiveCompleted") completed += (EventHandler<GetDeviceStatesArchiveCompletedEventArgs>)a[0];
                else if (m.Name == "remove_GetDeviceStatesArchiveCompleted") completed -= (EventHandler<GetDeviceStatesArchiveCompletedEventArgs>)a[0];
                return null;
            });
            ClientServices = Fake<IClientViewModelServices>.Create((m, a) => m.Name == "get_Server" ? server : null);
        }

        /// <summary>The server answers request number extIndex with this many states.</summary>
        public void Answer(int extIndex, int extStates)
        {
            var data = new WatchedDeviceStateArchive[extStates];
            for (int i = 0; i < extStates; i++) data[i] = new CytedorWatchedDeviceStateArchive();
            completed(this, new GetDeviceStatesArchiveCompletedEventArgs(new object[] { data }, null, false, Requests[extIndex][5]));
        }
    }
}
