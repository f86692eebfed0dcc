/*
 * Checks the shared import/export message strings: reflection reads every public static property
 * and asserts that no string one is null, and the other tests compare formatted or raw values with
 * exact expected text.
 */
using System;
using System.Reflection;
using Epi.ImportExport;
using Xunit;

namespace Tests
{
    public class ImportExportSharedStringsTests
    {
        [Fact]
        public void EveryPropertyFindsItsMessageAndPlaceholdersFormat()
        {
            PropertyInfo[] properties = typeof(ImportExportSharedStrings).GetProperties(BindingFlags.Public | BindingFlags.Static);
            foreach (PropertyInfo property in properties)
            {
                // Only string-typed properties are checked, and GetValue(null) works here because
                // the properties are static.
                if (property.PropertyType == typeof(string))
                    Assert.True(property.GetValue(null) != null, property.Name);
            }
            Assert.Equal("Copying collected data: at line 7 in file 'Cases.csv'",
                string.Format(ImportExportSharedStrings.COLLECTED_DATA_COPY_START, 7, "Cases.csv"));
        }

        [Fact]
        public void MessageKeepsItsLineBreaks()
        {
            // The expected text holds two newline characters before the filled-in placeholder, so
            // the message's line breaks must come through unchanged.
            Assert.Equal("Cannot overwrite project columns because of duplicate definitions between \"project\" and one or more of its metadata tables: \n\nPage",
                string.Format(ImportExportSharedStrings.ERROR_EXPORT_CANNOT_OVERWRITE_META, "Page"));
        }

        [Fact]
        public void MessageWithNoTextIsEmpty()
        {
            Assert.Equal(string.Empty, ImportExportSharedStrings.UPGRADE_PROBLEM_CHECK_ERROR_E3013);
        }
    }
}
