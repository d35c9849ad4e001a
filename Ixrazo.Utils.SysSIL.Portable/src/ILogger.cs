using System;

namespace Ixrazo.Utils.SysSIL
{
    /// <summary>
    /// Logger of the class T. The Format members take a composite format string with its
    /// arguments, as string.Format does.
    /// </summary>
    public interface ILogger<T>
    {
        void Debug(object extMessage);
        void DebugFormat(string extFormat, params object[] extArgs);
        void Info(object extMessage);
        void InfoFormat(string extFormat, params object[] extArgs);
        void WarnFormat(string extFormat, params object[] extArgs);
        void Error(object extMessage);
        void Error(object extMessage, Exception extException);
        void ErrorFormat(string extFormat, params object[] extArgs);
    }
}
