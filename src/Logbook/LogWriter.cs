/*
 * Appends log entries to a daily file named "log dd-MM-yyyy.<extension>", using the local date.
 * The file goes in the given folder, or in a "log" folder beside the assembly, and the folder is
 * created when missing. Outcomes come back as LogResult items instead of exceptions: Kind 0 for
 * success, and Kind 1 with the HResult plus the failing method and message for an error.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace Logbook
{
    class LogWriter
    {
        public List<LogResult> WriteEntries (List<LogEntry> entries, string path, string extension)
        {
            List<LogResult> results = new List<LogResult>();

            bool failed = false;
            string file = "";

            if (path.Trim() == "")
            {
                path = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "log");
            }
            if (extension.Trim() == "")
            {
                extension = "bit";
            }

            if (!Directory.Exists(path))
            {

                try
                {
                    Directory.CreateDirectory(path);
                    results.Add(new LogResult {Kind = 0, Value = 0, Message = "Se creo el directorio para la bitacora."});
                }
                catch (Exception e)
                {
                    results.Add(new LogResult {Kind = 1, Value = e.HResult, Message = e.TargetSite.Name + "," + e.Message});
                    failed = true;
                }
            }

            // If creating the directory failed, file stays empty, so the StreamWriter constructor
            // throws and a second error result is added.
            if (!failed)
            {
                file = Path.Combine(path, "log " + DateTime.Now.ToString("dd-MM-yyyy") + "." + extension);
            }


            try
            {
                // The second argument opens the file in append mode, so repeated calls on the same
                // day add to one file, which is created if absent.
                using (StreamWriter writer = new StreamWriter(file, true))
                {
                    foreach (LogEntry entry in entries)
                    {
                        // Each entry becomes one line such as "TAG:3, 7, PC1, " followed by the
                        // timestamp in the current culture's default format.
                        writer.WriteLine($"{entry.Tag}:{entry.Sector}, {entry.Terminal}, {entry.Machine}, {entry.Timestamp}");
                    }

                    // This is added only after every entry is written, and an empty list still
                    // yields this success result.
                    results.Add(new LogResult {Kind = 0, Value = 0, Message = "Bitacora modificada."});

                }
            }
            catch (Exception e)
            {
                results.Add(new LogResult {Kind = 1, Value = e.HResult, Message = e.TargetSite.Name + "," + e.Message});
            }

            return results;
        }
    }
}
