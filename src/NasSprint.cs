/*
 * Static helpers for reading settings-style text: folder and file existence checks, reading a file
 * as ASCII lines with optional dropping of blank lines, and splitting one line into
 * comma-separated fields that respect double quotes, plus a shared settings-folder path the host
 * assigns.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace NasSprint
{
    public static class MainWorker
    {
        /// <summary>
        /// The program's settings folder, without a trailing separator; set by the host program.
        /// </summary>
        public static string userPathSettings;
    }
    public static class ApplicationPath
    {
        public static bool DirectoryExists(string path)
        {
            return Directory.Exists(path);
        }
        public static bool FileExists(string path)
        {
            return File.Exists(path);
        }
    }
    public static class FileFunctions
    {
        public static string[] ReadAsciiFile(string path, bool skipBlankLines)
        {
            // Decoding as ASCII turns any byte above 127 into '?'.
            string[] lines = File.ReadAllLines(path, Encoding.ASCII);
            // Whitespace-only lines are dropped, but kept lines are returned untrimmed.
            return skipBlankLines ? lines.Where(x => x.Trim() != "").ToArray() : lines;
        }
    }
    public static class StringFunctions
    {
        /// <summary>
        /// Splits a line at commas outside double quotes; the quotes are not part of a field.
        /// </summary>
        public static List<string> ParseCommaDelimitedData(string line)
        {
            List<string> fields = new List<string>();
            StringBuilder field = new StringBuilder();
            bool quoted = false;

            foreach (char c in line)
            {
                if (c == '"')
                {
                    // A quote only toggles state and is never appended, so "" inside a field adds
                    // no literal quote.
                    quoted = !quoted;
                }
                else if (c == ',' && !quoted)
                {
                    fields.Add(field.ToString());
                    field.Clear();
                }
                else
                {
                    field.Append(c);
                }
            }
            // The final field is added after the loop, so "" gives one empty field and "a," gives
            // "a" and "".
            fields.Add(field.ToString());
            return fields;
        }
    }
}
