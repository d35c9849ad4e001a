// The program's start: the host's console program. It starts the client at the page address
// given as its argument (default http://localhost/), prints what would be on screen after
// start-up and whenever the UI loop goes idle after a change, and runs until its standard input
// ends.
using System;
using Ixrazo.Control.WEB.ClientSIL;

namespace Ixrazo.Host
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string page = args.Length > 0 ? args[0] : "http://localhost/";
            string last = null;
            using (var host = ClientHost.Start(page, () => new App()))
            {
                Action<ClientHost> print = h =>
                {
                    string screen = h.Screen();
                    if (screen == last) return;
                    last = screen;
                    Console.Out.Write(screen);
                    Console.Out.Flush();
                };
                print(host);
                host.Idle = print;
                while (Console.In.ReadLine() != null)
                {
                }
                host.Idle = null;
                print(host);
            }
            return 0;
        }
    }
}
