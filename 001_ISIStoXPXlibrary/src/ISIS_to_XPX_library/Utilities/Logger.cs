/*
 * Collects log messages in memory in call order. GetLogLines hands out the live list rather than a
 * copy, and the format overload uses string.Format with the current culture.
 */
using System;
using System.Collections.Generic;

namespace isis_to_xpx_lib.Utilities
{
    internal class Logger
    {
        private readonly List<string> _log;
        public Logger()
        {
            _log = new List<string>();
        }

        public void Log(string message)
        {
            _log.Add(message);
        }

        public void Log(Exception ex)
        {
            _log.Add(ex.ToString());
        }

        public void Log(string format, params object[] args)
        {
            _log.Add(string.Format(format, args));
        }

        public List<string> GetLogLines => _log;
    }
}
