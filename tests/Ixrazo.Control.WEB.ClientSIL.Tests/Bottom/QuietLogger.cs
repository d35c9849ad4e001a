/*
 * Gives GeodeticTools and KmlDataParser, which both take an ILogger<T>, a logger they can be built
 * with in tests, with every logging call having an empty body, so nothing reaches the console or
 * the test output.
 */
using System;
using Ixrazo.Utils.SysSIL;

namespace Ixrazo.Control.WEB.ClientSIL.Tests.Bottom
{
    /// <summary>Logger for the tests: drops every message.</summary>
    internal sealed class QuietLogger<T> : ILogger<T>
    {
        public void Debug(object extMessage) { }
        public void DebugFormat(string extFormat, params object[] extArgs) { }
        public void Info(object extMessage) { }
        public void InfoFormat(string extFormat, params object[] extArgs) { }
        public void WarnFormat(string extFormat, params object[] extArgs) { }
        public void Error(object extMessage) { }
        public void Error(object extMessage, Exception extException) { }
        public void ErrorFormat(string extFormat, params object[] extArgs) { }
    }
}
