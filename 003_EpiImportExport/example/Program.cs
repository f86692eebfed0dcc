using System;
using Epi.ImportExport;

namespace ImportExportExample
{
    /// <summary>
    /// Prints a few messages through ImportExportSharedStrings, one of them filled in.
    /// </summary>
    static class Program
    {
        static void Main()
        {
            Console.WriteLine(ImportExportSharedStrings.CODE);
            Console.WriteLine(ImportExportSharedStrings.IMPORT_SUCCESS);
            Console.WriteLine(string.Format(ImportExportSharedStrings.COLLECTED_DATA_COPY_START, 12, "Cases.csv"));
        }
    }
}
