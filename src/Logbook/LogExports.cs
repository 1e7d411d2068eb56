/*
 * Exposes two entry points under the unmanaged names "_lg" and "_xlg" with the cdecl convention.
 * Each call creates a fresh LogWriter or LogExporter and passes its arguments straight through, so
 * no state carries over between calls.
 */
using RGiesecke.DllExport;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;

namespace Logbook
{
    public class LogExports
    {
        [DllExport("_lg", CallingConvention = CallingConvention.Cdecl)]
        public List<LogResult> WriteLog(List<LogEntry> entries, string path = "", string extension = "")
        {
            LogWriter writer = new LogWriter();
            return writer.WriteEntries(entries, path, extension);
        }

        [DllExport("_xlg", CallingConvention = CallingConvention.Cdecl)]
        public void ExportToExcel(string date = "", string path = "", string extension = "")
        {
            LogExporter exporter = new LogExporter();
            exporter.Export(date, path, extension);
        }
    }

}
