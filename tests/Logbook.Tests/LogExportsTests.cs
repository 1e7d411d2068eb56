/*
 * These xUnit tests check that LogExports appends entries to dated log files and copies one day's
 * log into a workbook. Most tests work in a fresh folder named by a GUID under the temp path. One
 * test uses the default log folder beside the assembly. ExportToExcel writes Excel.xlsx to the
 * current directory, and two tests read or delete that file. Echo captures console output so the
 * tests can check what was printed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ClosedXML.Excel;
using Xunit;

namespace Logbook.Tests
{
    public class LogExportsTests
    {
        private static readonly DateTime When = new DateTime(2020, 5, 11, 8, 30, 0);
        /// <summary>
        /// This uses the same day-month-year form as the log file names and the date passed to
        /// ExportToExcel.
        /// </summary>
        private static readonly string Today = DateTime.Now.ToString("dd-MM-yyyy");

        private static List<LogEntry> Entries(params string[] tags)
        {
            return tags.Select(tag => new LogEntry {Tag = tag, Sector = 1, Terminal = 2, Machine = "pc", Timestamp = When}).ToList();
        }

        private static string NewFolder()
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        }

        /// <summary>
        /// Redirects Console.Out to a StringWriter and returns everything the action printed.
        /// </summary>
        private static string Echo(Action action)
        {
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            action();
            return output.ToString();
        }

        [Fact]
        public void WriteLogCreatesTheFolderAndAppendsEachCall()
        {
            string folder = NewFolder();
            LogExports exports = new LogExports();

            // The third argument sets the extension, so the file becomes "log <Today>.txt". Only
            // this first call's results are asserted.
            List<LogResult> results = exports.WriteLog(Entries("a", "b"), folder, "txt");
            exports.WriteLog(Entries("c"), folder, "txt");

            Assert.Equal(new[] {"Se creo el directorio para la bitacora.", "Bitacora modificada."}, results.Select(r => r.Message));
            Assert.All(results, r => Assert.Equal(0, r.Kind));
            // Each entry becomes one line of the form "tag:sector, terminal, machine, timestamp".
            // The second call appends its line rather than replacing the file.
            Assert.Equal(new[] {"a:1, 2, pc, " + When, "b:1, 2, pc, " + When, "c:1, 2, pc, " + When}, File.ReadAllLines(Path.Combine(folder, "log " + Today + ".txt")));
        }

        [Fact]
        public void WriteLogAndExportToExcelDefaultToTheLogFolderBesideTheDll()
        {
            string tag = Guid.NewGuid().ToString();
            // With no folder given, the log goes to a "log" folder beside the assembly and uses
            // the ".bit" extension.
            string file = Path.Combine(Path.GetDirectoryName(typeof(LogExports).Assembly.Location), "log", "log " + Today + ".bit");

            new LogExports().WriteLog(Entries(tag));

            // Last() is used because this shared file can hold lines from earlier runs; the GUID
            // tag keeps this line unique.
            Assert.Equal(tag + ":1, 2, pc, " + When, File.ReadAllLines(file).Last());
            Assert.Contains(tag, Echo(() => new LogExports().ExportToExcel(Today)));
        }

        [Fact]
        public void WriteLogReportsAFolderThatCannotBeCreated()
        {
            // GetTempFileName creates a file, so no folder can be made beneath it. The failure
            // comes back as a result with Kind 1 instead of an exception.
            List<LogResult> results = new LogExports().WriteLog(Entries("a"), Path.Combine(Path.GetTempFileName(), "log"));

            Assert.Contains(results, r => r.Kind == 1);
        }

        [Fact]
        public void ExportToExcelPutsEachLineOfTheDayInItsOwnRow()
        {
            string folder = NewFolder();
            new LogExports().WriteLog(Entries("a", "b"), folder);

            new LogExports().ExportToExcel(Today, folder);

            using (XLWorkbook book = new XLWorkbook("Excel.xlsx"))
            {
                IXLWorksheet sheet = book.Worksheet(1);
                // Each log line lands in its own row of column A, starting at A1, so two entries
                // fill A1 and A2.
                Assert.Equal(File.ReadAllLines(Path.Combine(folder, "log " + Today + ".bit")), new[] {sheet.Cell("A1").GetString(), sheet.Cell("A2").GetString()});
                Assert.True(sheet.Cell("A3").IsEmpty());
            }
        }

        [Fact]
        public void ExportToExcelWithoutALogWritesNoWorkbook()
        {
            // Deleting first stops a workbook left by another test from hiding a failure;
            // File.Delete does nothing when the file is missing.
            File.Delete("Excel.xlsx");

            // A new folder with an old date has no log file to export.
            Assert.Contains("Archivo no existe", Echo(() => new LogExports().ExportToExcel("01-01-1900", NewFolder())));
            Assert.False(File.Exists("Excel.xlsx"));
        }
    }
}
