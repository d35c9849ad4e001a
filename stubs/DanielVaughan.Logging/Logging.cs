// Stand-in for the DanielVaughan.Logging library (Clog) that the client logs through: ILog with the
// members that the view model and the App call, and LogManager.GetLog(Type). Each entry is one line on standard
// error: time, level, logger name, message and, when given, the exception.
using System;
using System.Globalization;

namespace DanielVaughan.Logging
{
    public interface ILog
    {
        void Debug(object message);
        void DebugFormat(string format, params object[] args);
        void Info(object message);
        void InfoFormat(string format, params object[] args);
        void Warn(object message);
        void WarnFormat(string format, params object[] args);
        void Error(object message);
        void Error(object message, Exception exception);
        void ErrorFormat(string format, params object[] args);
        void ErrorFormat(Exception exception, string format, params object[] args);
    }

    public static class LogManager
    {
        /// <summary>The log named after the type.</summary>
        public static ILog GetLog(Type hostType)
        {
            if (hostType == null) throw new ArgumentNullException("hostType");
            return new StandardErrorLog(hostType.FullName);
        }

        private sealed class StandardErrorLog : ILog
        {
            private readonly string name;

            public StandardErrorLog(string name) { this.name = name; }

            public void Debug(object message) { Write("DEBUG", message, null); }
            public void DebugFormat(string format, params object[] args) { Write("DEBUG", Format(format, args), null); }
            public void Info(object message) { Write("INFO", message, null); }
            public void InfoFormat(string format, params object[] args) { Write("INFO", Format(format, args), null); }
            public void Warn(object message) { Write("WARN", message, null); }
            public void WarnFormat(string format, params object[] args) { Write("WARN", Format(format, args), null); }
            public void Error(object message) { Write("ERROR", message, null); }
            public void Error(object message, Exception exception) { Write("ERROR", message, exception); }
            public void ErrorFormat(string format, params object[] args) { Write("ERROR", Format(format, args), null); }
            public void ErrorFormat(Exception exception, string format, params object[] args) { Write("ERROR", Format(format, args), exception); }

            private static string Format(string format, object[] args)
            {
                if (format == null) return "";
                if (args == null || args.Length == 0) return format;
                try { return string.Format(CultureInfo.InvariantCulture, format, args); }
                catch (FormatException) { return format + " [" + string.Join(", ", args) + "]"; }
            }

            private void Write(string level, object message, Exception exception)
            {
                string line = DateTime.Now.ToString("HH:mm:ss.fff", CultureInfo.InvariantCulture) + " " + level + " " + name + ": " + Convert.ToString(message, CultureInfo.InvariantCulture);
                for (Exception e = exception; e != null; e = e.InnerException)
                    line += " | " + e.GetType().FullName + ": " + e.Message.Replace(Environment.NewLine, " ");
                Console.Error.WriteLine(line);
            }
        }
    }
}
