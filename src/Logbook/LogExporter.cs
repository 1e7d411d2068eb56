/*
 * Looks up a dated log text file and copies it into a spreadsheet. Each line is echoed to the
 * console and placed in column A of the first worksheet of a new workbook, which is then saved as
 * Excel.xlsx. The date must match the dd-MM-yyyy form LogWriter uses in file names, or the file is
 * not found.
 */
using Aspose.Cells;
using System;
using System.IO;
using System.Reflection;

namespace Logbook
{
    class LogExporter
    {
        public void Export(string date = "", string path = "", string extension = "")
        {

            if (extension.Trim() == "")
            {
                extension = "bit";
            }

            if (path.Trim() == "")
            {
                path = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "log", "log " + date + "." + extension);
            }
            else
            {
                path = Path.Combine(path, "log " + date + "." + extension);
            }

            if (File.Exists(path))
            {
                string[] lines = File.ReadAllLines(path);
                Workbook workbook = new Workbook();
                Worksheet worksheet = workbook.Worksheets[0];
                // Cell names are one-based, so the first line lands in A1 and the third in A3.
                int row = 1;

                foreach (string line in lines)
                {
                    Console.WriteLine(line);
                    Cell cell = worksheet.Cells["A" + row++];
                    cell.PutValue(line);
                }


                // This relative name resolves against the process's current directory, not against
                // path.
                workbook.Save("Excel.xlsx", SaveFormat.Xlsx);

            }
            else
            {
                Console.WriteLine("Archivo no existe");
            }
        }
    }
}
