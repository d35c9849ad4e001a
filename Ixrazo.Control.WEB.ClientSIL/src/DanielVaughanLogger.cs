using System;
using DanielVaughan.Logging;

namespace Ixrazo.Utils.SysSIL
{
    /// <summary>
    /// The logger that App registers for the portable classes: hands each entry on to the
    /// DanielVaughan log of the class it logs for.
    /// </summary>
    public class DanielVaughanLogger<T> : ILogger<T>
    {
        private readonly ILog log = LogManager.GetLog(typeof(T));

        public void Debug(object extMessage) { log.Debug(extMessage); }
        public void DebugFormat(string extFormat, params object[] extArgs) { log.DebugFormat(extFormat, extArgs); }
        public void Info(object extMessage) { log.Info(extMessage); }
        public void InfoFormat(string extFormat, params object[] extArgs) { log.InfoFormat(extFormat, extArgs); }
        public void WarnFormat(string extFormat, params object[] extArgs) { log.WarnFormat(extFormat, extArgs); }
        public void Error(object extMessage) { log.Error(extMessage); }
        public void Error(object extMessage, Exception extException) { log.Error(extMessage, extException); }
        public void ErrorFormat(string extFormat, params object[] extArgs) { log.ErrorFormat(extFormat, extArgs); }
    }
}
