/*
 * Turns command-line arguments into log entries, writes them to the folder named by the first
 * argument, and prints each returned result. Then it exports today's log from that same folder to
 * a workbook.
 */
using System;
using System.Collections.Generic;
using Logbook;

namespace Example
{
    class Program
    {
        static void Main(string[] args)
        {
            List<LogEntry> entries = new List<LogEntry>();

            // The loop starts at 1 because args[0] is the log folder. Each later argument must
            // look like tag:sector:terminal, for example "door:3:7"; fewer parts or non-numeric
            // numbers make Split or int.Parse throw.
            for (int i = 1; i < args.Length; i++)
            {
                string[] parts = args[i].Split(':');
                entries.Add(new LogEntry {Tag = parts[0], Sector = int.Parse(parts[1]), Terminal = int.Parse(parts[2]), Machine = Environment.MachineName, Timestamp = DateTime.Now});
            }

            LogExports exports = new LogExports();

            foreach (LogResult result in exports.WriteLog(entries, args[0]))
            {
                Console.WriteLine($"{result.Kind}, {result.Value}, {result.Message}");
            }

            exports.ExportToExcel(DateTime.Now.ToString("dd-MM-yyyy"), args[0]);
        }
    }
}
