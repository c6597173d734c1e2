/*
 * Loads a watch list of callsigns and descriptions from a text file into one shared static list,
 * then answers lookups against it. The file's folder comes from the user settings path with
 * "NA-Sprint" swapped for "ACLog". OpenWatchListFile must run before the searches return anything,
 * because they only read WatchListRecords.WatchlistRecords. Each load empties that list first.
 * Lookups match calls by exact, case-sensitive equality and use the first match.
 */
using NasSprint;
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace ZalleDor
{
    public static class WatchList
    {
        public static void OpenWatchListFile()
        {
            string logPath = MainWorker.userPathSettings;

            // Replace the NA-Sprint with the ACLog folder
            logPath = logPath.Replace("NA-Sprint", "ACLog");

            if (!ApplicationPath.DirectoryExists(logPath))
            {
                // If the ACLog folder does not exist just leave
                return;
            }
            
            logPath = logPath + "\\WatchList.txt";

            try
            {
                // Clear the Watch List
                WatchListRecords.WatchlistRecords.Clear();

                // The list is already cleared here, so a missing file leaves it empty; a missing
                // folder returns earlier and keeps the old records.
                if (ApplicationPath.FileExists(logPath))
                {
                    string[] records = FileFunctions.ReadAsciiFile(logPath, true);
                    
                    foreach (string rec in records)
                    {
                        VariablesWatchListRecords aRec = new VariablesWatchListRecords();

                        List<string> Parts = StringFunctions.ParseCommaDelimitedData(rec);

                        // A line with no comma is a call with no description.
                        aRec.Call = Parts[0];
                        // A third or later field is ignored.
                        aRec.Description = Parts.Count > 1 ? Parts[1] : "";

                        WatchListRecords.WatchlistRecords.Add(aRec);
                    }
                }
            }
            catch (Exception ex)
            {
                // Records added before the failure stay in the list.
                MessageBox.Show(ex.Message, "Error Opening Watch List", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        
        public static string SearchWatchList(string Callsign)
        {
            // Find returns null when nothing matches. A missing call and a call with a blank
            // description both give "".
            VariablesWatchListRecords theRecord = WatchListRecords.WatchlistRecords.Find(x => x.Call == Callsign);

            if (theRecord != null)
            {
                return theRecord.Description;
            }
            else
            {
                return "";
            }
        }
        public static bool SearchWatchListBool(string Callsign)
        {
            try {
                // Same test as SearchWatchList, but any exception yields false.
                VariablesWatchListRecords theRecord = WatchListRecords.WatchlistRecords.Find(x => x.Call == Callsign);
                if (theRecord != null)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch{ return false; }
        }
    }
    public class WatchListRecords
    {
        public WatchListRecords()
        {

        }

        public static List<VariablesWatchListRecords> WatchlistRecords = new List<VariablesWatchListRecords>();
    }
    public class VariablesWatchListRecords
    {
        public string Call;
        public string Description;
    }
    public class DXSpotsListACLog
    {
        public DXSpotsListACLog()
        {

        }

        /// <summary>
        /// Shares the call and description record type with the watch list.
        /// </summary>
        public static List<VariablesWatchListRecords> DXSpotslist = new List<VariablesWatchListRecords>();
    }


}
