/*
 * Plain data carriers. LogEntry holds the fields written as one log line. LogResult reports one
 * outcome: Kind is 0 or 1 as set by LogWriter, and Value is 0 or an exception HResult.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using RGiesecke;

namespace Logbook
{
    public class LogEntry
    {
        public string Tag { get; set; }
        public int Sector { get; set; }
        public int Terminal { get; set; }
        public string Machine { get; set; }
        public DateTime Timestamp { get; set; }

    }

    public class LogResult
    {
        public int Kind { get; set; }
        public object Value { get; set; }
        public string Message { get; set; }

    }
}
