/*
 * Loads the watch list from the settings folder given as the first argument, then prints each
 * further call, tab-separated, with whether it was found and its looked-up text.
 */
using System;
using ZalleDor;

namespace ZalleDorExample
{
    public static class Program
    {
        // Usage: Example SETTINGS_FOLDER CALL...
        public static void Main(string[] args)
        {
            NasSprint.MainWorker.userPathSettings = args[0];
            WatchList.OpenWatchListFile();

            for (int i = 1; i < args.Length; i++)
            {
                Console.WriteLine("{0}\t{1}\t{2}", args[i], WatchList.SearchWatchListBool(args[i]), WatchList.SearchWatchList(args[i]));
            }
        }
    }
}
