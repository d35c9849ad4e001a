// Stand-in for the web server that served the client: the one entry that the host (the plug-in's
// stand-in) and the tests use. Register puts the server stand-in at the addresses that the
// client's connectors build from the page (WebUIServices.svc, WebUIServicesFree.svc, always https
// on the page's host, in the page's folder; the out-of-browser address too) and the Download.ashx
// handler beside them. The data is read from ServerData.json once per process and kept across
// page reloads, so a reload after logout talks to the same server; ResetData reads it again.
using System;
using System.Linq;
using System.ServiceModel.PollingDuplex;

using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServicesFree;
using Ixrazo.Server.StandIn;

namespace Ixrazo.Host
{
    public static class ServerStandIn
    {
        public const string SERVICE_NAME = "WebUIServices.svc";
        public const string FREE_SERVICE_NAME = "WebUIServicesFree.svc";

        /// <summary>Where the out-of-browser client looks for the services (its connectors name the domain).</summary>
        public const string OUT_OF_BROWSER_ROOT = "https://www.vehicle-portal.example/";

        static readonly object sync = new object();
        static ServerData data;

        /// <summary>The server's in-memory data (read from the data file on first use).</summary>
        public static ServerData Data
        {
            get
            {
                lock (sync)
                {
                    if (data == null)
                    {
                        data = ServerDataFile.Load(ServerDataFile.DefaultPath);
                        RunAutomaticExports();
                    }
                    return data;
                }
            }
        }

        /// <summary>Serves the client of the page (a new registration replaces the one before for the same addresses).</summary>
        public static void Register(Uri pageAddress)
        {
            ServerData loaded = Data; // read the data file now (once per process)
            foreach (Uri root in Roots(pageAddress))
            {
                InProcessServiceHost.Register(new Uri(root, SERVICE_NAME), ServerSession.Open);
                InProcessServiceHost.Register(new Uri(root, FREE_SERVICE_NAME), OpenFreeSession);
            }
            DownloadHandler.Register(DownloadAddress(pageAddress));
        }

        public static void Unregister(Uri pageAddress)
        {
            foreach (Uri root in Roots(pageAddress))
            {
                InProcessServiceHost.Unregister(new Uri(root, SERVICE_NAME));
                InProcessServiceHost.Unregister(new Uri(root, FREE_SERVICE_NAME));
            }
            DownloadHandler.Unregister(DownloadAddress(pageAddress));
            // The page is gone: end its sessions, else pushes to its user queue up on a channel nobody reads.
            var roots = Roots(pageAddress).Select(r => new Uri(r, SERVICE_NAME)).ToList();
            foreach (InProcessClientSession session in InProcessServiceHost.Sessions.Where(s => roots.Contains(s.Address)))
                session.Close();
        }

        /// <summary>Reads the data file again (tests start from the same data).</summary>
        public static void ResetData()
        {
            ServerData fresh = ServerDataFile.Load(ServerDataFile.DefaultPath);
            lock (sync)
            {
                data = fresh;
                RunAutomaticExports();
            }
        }

        /// <summary>The data's automatic exports have run since their last export: their files wait for their users.</summary>
        static void RunAutomaticExports()
        {
            lock (data.SyncRoot)
                foreach (AutomaticExportItem item in data.AutomaticExportItems)
                    Ixrazo.Server.StandIn.Server.RunAutomaticExport(item, DateTime.UtcNow);
        }

        static IInProcessSession OpenFreeSession(InProcessClientSession client)
        {
            return new DispatchingSession(client, new ServiceDispatcher(typeof(IWebUIServicesFree), new FreeServer()));
        }

        static Uri[] Roots(Uri pageAddress)
        {
            return new[] { ServiceRoot(pageAddress), new Uri(OUT_OF_BROWSER_ROOT) };
        }

        /// <summary>
        /// https on the page's host (default port), in the page's folder: the folder that holds
        /// ClientBin/ with the .xap, as the connectors cut the .xap's path at ClientBin.
        /// </summary>
        static Uri ServiceRoot(Uri pageAddress)
        {
            return new UriBuilder("https", pageAddress.Host) { Path = PageFolder(pageAddress) }.Uri;
        }

        /// <summary>Download.ashx as the connector builds it: the page's scheme and host (default port), the page's folder.</summary>
        static Uri DownloadAddress(Uri pageAddress)
        {
            return new UriBuilder(pageAddress.Scheme, pageAddress.Host) { Path = PageFolder(pageAddress) + DownloadHandler.HANDLER_NAME }.Uri;
        }

        static string PageFolder(Uri pageAddress)
        {
            string path = new Uri(pageAddress, "ClientBin/").AbsolutePath;
            int clientBin = path.IndexOf("/ClientBin/", StringComparison.OrdinalIgnoreCase);
            return clientBin >= 0 ? path.Substring(0, clientBin + 1) : "/";
        }
    }
}
