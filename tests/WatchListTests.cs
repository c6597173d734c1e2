/*
 * Tests loading and lookup of the watch list through the static settings path and the static
 * record list that WatchList fills. Each test points the settings at a fresh random temporary
 * folder, writes WatchList.txt, reloads, and checks lookups or records. Because this state is
 * static, each assertion depends on the reload just before it.
 */
using NasSprint;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZalleDor.Tests
{
    public class WatchListTests
    {
        // Points the settings at a new NA-Sprint folder; text, when given, is WatchList.txt in the ACLog folder beside it.
        private static void UseSettings(bool logFolder, string text)
        {
            // A new random folder on every call keeps one load from seeing files written for
            // another.
            string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            MainWorker.userPathSettings = Path.Combine(root, "NA-Sprint");
            if (logFolder)
            {
                Directory.CreateDirectory(Path.Combine(root, "ACLog"));
            }
            if (text != null)
            {
                File.WriteAllText(Path.Combine(root, "ACLog", "WatchList.txt"), text);
            }
        }

        [Fact]
        public void LoadsTheListAndLooksCallsUp()
        {
            // The blank line and the quoted comma in the second entry check that loading skips
            // empty lines and keeps a quoted field whole.
            UseSettings(true, "K1ABC,Friend\r\n\r\nW2XYZ,\"Club, station\"\r\nN3Q,Third\r\n");
            WatchList.OpenWatchListFile();

            Assert.Equal("Club, station", WatchList.SearchWatchList("W2XYZ"));
            Assert.True(WatchList.SearchWatchListBool("N3Q"));
            Assert.Equal("", WatchList.SearchWatchList("G4OFF"));
            Assert.False(WatchList.SearchWatchListBool("G4OFF"));
        }

        [Fact]
        public void MissingLogFolderKeepsTheListAndMissingFileEmptiesIt()
        {
            UseSettings(true, "K1ABC,Friend\n");
            WatchList.OpenWatchListFile();
            UseSettings(false, null);
            WatchList.OpenWatchListFile();
            Assert.True(WatchList.SearchWatchListBool("K1ABC"));

            UseSettings(true, null);
            WatchList.OpenWatchListFile();
            Assert.Empty(WatchListRecords.WatchlistRecords);
        }

        [Fact]
        public void UnreadableFileShowsOneMessageAndLineWithoutCommaIsACall()
        {
            UseSettings(true, "K1ABC,Friend\nBAD\nW2XYZ,Other\n");
            List<string> titles = new List<string>();
            // Message boxes are modal, so this timer ticks on the message loop they run, records
            // each open form's title and closes it, letting the load return.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    titles.Add(form.Text);
                    form.Close();
                }
            };
            timer.Start();
            WatchList.OpenWatchListFile();
            Assert.Empty(titles);
            Assert.Equal(new[] { "K1ABC", "BAD", "W2XYZ" }, WatchListRecords.WatchlistRecords.Select(x => x.Call));

            // FileShare.None keeps the file locked during this reload, so reading fails and
            // exactly one error message is expected.
            using (File.Open(MainWorker.userPathSettings.Replace("NA-Sprint", "ACLog/WatchList.txt"), FileMode.Open, FileAccess.Read, FileShare.None))
            {
                WatchList.OpenWatchListFile();
            }
            timer.Stop();
            Assert.Equal(new[] { "Error Opening Watch List" }, titles);
        }
    }
}
