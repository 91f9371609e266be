/*
 * Keeps an in-memory list of messages; LogEvent formats its arguments with string.Format and puts
 * the local time and a colon in front.
 */
using System;
using System.Collections.Generic;

namespace GraphingCalculator
{
    public static class Log
    {
        public static List<string> Entries
        {
            get
            {
                return entries;
            }
        }

        private static List<string> entries = new List<string>();

        public static void LogEvent(string format, params object[] p)
        {
            entries.Add(DateTime.Now + ": " + string.Format(format, p));
        }
    }
}
