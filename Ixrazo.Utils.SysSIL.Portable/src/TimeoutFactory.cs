/*
 * Creates a new Timeout on each call, each with its own stopwatch.
 */
using Ixrazo.Utils.SysSIL.Portable.Interface;

namespace Ixrazo.Utils.SysSIL.Portable
{
    public class TimeoutFactory : ITimeoutFactory
    {
        public ITimeout CreateNewTimeout()
        {
            return new Timeout();
        }
    }
}
