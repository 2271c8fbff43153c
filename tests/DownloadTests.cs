/*
 * Runs real downloads against a local Cdn and checks what ends up under Sygic/Maps/TA in the
 * working folder. Each test opens the main window with the map month set and a region chosen,
 * starts a download by button, double click or region mode, then pumps messages with Ui.WaitFor
 * until the background worker is idle and the console shows its last line. The cases cover single
 * and split maps, whole regions, missing files with Skip404 and Max Skips, a server that is not
 * running, cancelling, and a map folder that already exists.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SygicMaps.Tests
{
    public class DownloadTests
    {
        /// <summary>
        /// Every served package and expected map folder uses this month.
        /// </summary>
        const string Month = "2021.03";

        /// <summary>
        /// The month is set before the region is clicked so the list and later downloads use it.
        /// </summary>
        static MainPage Open(string region)
        {
            MainPage page = MainPageTests.Open();
            Ui.Get<TextBox>(page, "textBox_date").Text = Month;
            Ui.Click(page, region);
            return page;
        }

        static string Console(MainPage page)
        {
            return Ui.Get<RichTextBox>(page, "consolebox").Text;
        }

        static string Map(string dir, string code)
        {
            return Path.Combine(dir, "Sygic", "Maps", "TA", code + ".ta." + Month);
        }

        /// <summary>
        /// True once the download worker has stopped.
        /// </summary>
        static bool Idle(MainPage page)
        {
            return !Ui.Get<System.ComponentModel.BackgroundWorker>(page, "backgroundWorker1").IsBusy;
        }

        /// <summary>
        /// Requires both an idle worker and the final console line.
        /// </summary>
        static bool Finished(MainPage page)
        {
            return Idle(page) && Console(page) == "Download queue finished.";
        }

        [Fact]
        public void DownloadButtonFetchesOneMapWithServerBytes()
        {
            string dir = Ui.NewFolder();
            using (var cdn = new Cdn())
            using (MainPage page = Open("europeToolStripMenuItem"))
            {
                string[] served = cdn.Add("Europe", Month, "ita", 0, "inf", "map", "poi");
                int progress = 0;
                // Records the highest progress value seen each time the bar repaints; 100 shows it
                // reached full.
                Ui.Get<ProgressBar>(page, "progressBar").Invalidated += (s, e) => progress = System.Math.Max(progress, ((ProgressBar)s).Value);
                Ui.Select(page, "Italy");
                Ui.Click(page, "button_Download");
                // The console text becomes the failure message if the wait times out.
                Assert.True(Ui.WaitFor(() => Finished(page)), Console(page));
                foreach (string path in served)
                {
                    // Each saved file, found by name in the map folder, holds the exact served
                    // bytes.
                    Assert.Equal(cdn.Bytes(path), File.ReadAllBytes(Path.Combine(Map(dir, "ita"), Path.GetFileName(path))));
                }
                Assert.Equal(100, progress);
                Assert.Empty(Ui.Messages);
            }
        }

        [Fact]
        public void DoubleClickFetchesSplitMapIntoPartFolders()
        {
            string dir = Ui.NewFolder();
            using (var cdn = new Cdn())
            using (MainPage page = Open("europeToolStripMenuItem"))
            {
                string[] served = cdn.Add("Europe", Month, "deu", 2, "inf", "map", "poi");
                Ui.Select(page, "Germany");
                // Calls the private double-click handler directly with the list as sender.
                Ui.Call(page, "listView1_DoubleClick", Ui.Get<ListView>(page, "listView1"), System.EventArgs.Empty);
                Assert.True(Ui.WaitFor(() => Finished(page)), Console(page));
                // 2 parts times 3 files gives 6 served paths.
                Assert.Equal(6, served.Length);
                foreach (string path in served)
                {
                    // The part folder, e.g. "deu01.ta.2021.03", is taken from the served path and
                    // expected under the map folder too.
                    string part = Path.GetFileName(Path.GetDirectoryName(path));
                    Assert.Equal(cdn.Bytes(path), File.ReadAllBytes(Path.Combine(Map(dir, "deu"), part, Path.GetFileName(path))));
                }
            }
        }

        [Fact]
        public void RegionModeFetchesEveryMapInTurn()
        {
            string dir = Ui.NewFolder();
            using (var cdn = new Cdn())
            using (MainPage page = Open("australiaAndNewZealandToolStripMenuItem"))
            {
                cdn.Add("Australia", Month, "aus", 2, "inf", "map", "poi");
                cdn.Add("Australia", Month, "nzl", 0, "inf", "map", "poi");
                // Turns on region mode; no row is selected, so every listed map is fetched.
                Ui.Get<CheckBox>(page, "checkBox1").Checked = true;
                Ui.Click(page, "button_Download");
                // Also waits for the second map's folder, nzl.
                Assert.True(Ui.WaitFor(() => Finished(page) && Directory.Exists(Map(dir, "nzl"))), Console(page));
                // The split aus map has 6 files spread over its part folders; nzl has 3 directly
                // in its folder.
                Assert.Equal(6, Directory.GetFiles(Map(dir, "aus"), "*", SearchOption.AllDirectories).Length);
                Assert.Equal(3, Directory.GetFiles(Map(dir, "nzl")).Length);
                Assert.Empty(Ui.Messages);
                // The region menu is enabled again once the run ends.
                Assert.True(Ui.Get<ToolStripMenuItem>(page, "regionToolStripMenuItem").Enabled);
            }
        }

        [Fact]
        public void Skip404SkipsAMissingFileAndKeepsTheOthers()
        {
            string dir = Ui.NewFolder();
            using (var cdn = new Cdn())
            using (MainPage page = Open("europeToolStripMenuItem"))
            {
                // Only the poi file is served, so requests for inf and map get 404 from the
                // server.
                cdn.Add("Europe", Month, "esp", 0, "poi");
                Ui.Get<CheckBox>(page, "checkBox_404").Checked = true;
                Ui.Select(page, "Spain");
                Ui.Click(page, "button_Download");
                Assert.True(Ui.WaitFor(() => Finished(page)), Console(page));
                // Only the file that exists is saved, and the run still finishes.
                Assert.Equal(new[] { "esp.poi" }, Directory.GetFiles(Map(dir, "esp")).Select(Path.GetFileName));
            }
        }

        [Theory]
        [InlineData(0, "Download cancelled & map removed.")]
        [InlineData(1, "Unable to download Spain map files.")]
        public void MissingFilesStopAtMaxSkipsAndRemoveTheMap(int skips, string says)
        {
            string dir = Ui.NewFolder();
            // The server runs with nothing added, so every file request gets 404.
            using (new Cdn())
            using (MainPage page = Open("europeToolStripMenuItem"))
            {
                Ui.Get<ComboBox>(page, "comboBox_skips").SelectedIndex = skips;
                Ui.Select(page, "Spain");
                Ui.Click(page, "button_Download");
                // StartsWith, since the console text may go on after the expected line.
                Assert.True(Ui.WaitFor(() => Console(page).StartsWith(says) && Idle(page)), Console(page));
                Assert.False(Directory.Exists(Map(dir, "esp")));
            }
        }

        [Fact]
        public void FailedRunIsReportedOnTheWindowThreadAndRemovesTheMap()
        {
            string dir = Ui.NewFolder();
            // Creating and disposing a Cdn leaves the links pointing at a port where no server
            // listens, so every request fails.
            new Cdn().Dispose();
            using (MainPage page = Open("europeToolStripMenuItem"))
            {
                // Records the thread of every Enabled change on the download button and region
                // menu; all must be the test's window thread.
                int window = Thread.CurrentThread.ManagedThreadId;
                var threads = new List<int>();
                Button download = Ui.Get<Button>(page, "button_Download");
                ToolStripMenuItem region = Ui.Get<ToolStripMenuItem>(page, "regionToolStripMenuItem");
                download.EnabledChanged += (s, e) => threads.Add(Thread.CurrentThread.ManagedThreadId);
                region.EnabledChanged += (s, e) => threads.Add(Thread.CurrentThread.ManagedThreadId);
                Ui.Select(page, "Italy");
                Ui.Click(page, "button_Download");
                // Waits for the single error box, an idle worker and the cancel line.
                Assert.True(Ui.WaitFor(() => Idle(page) && Ui.Messages.Count == 1 && Console(page) == "Download cancelled & map removed."), Console(page));
                Assert.StartsWith("Error is: ", Ui.Messages[0]);
                Assert.All(threads, t => Assert.Equal(window, t));
                Assert.True(download.Enabled && region.Enabled);
                Assert.False(Directory.Exists(Map(dir, "ita")));
            }
        }

        [Fact]
        public void CancelRemovesTheMap()
        {
            string dir = Ui.NewFolder();
            using (var cdn = new Cdn())
            using (MainPage page = Open("europeToolStripMenuItem"))
            {
                // 3 parts times 3 files gives 9 files to fetch.
                cdn.Add("Europe", Month, "fra", 3, "inf", "map", "poi");
                RichTextBox console = Ui.Get<RichTextBox>(page, "consolebox");
                console.TextChanged += (s, e) =>
                {
                    // Clicks Cancel, from the console's change handler, once the console reports
                    // five files left.
                    if (console.Text.EndsWith("Files to go: 5"))
                    {
                        Ui.Click(page, "button_Cancel");
                    }
                };
                Ui.Select(page, "France");
                Ui.Click(page, "button_Download");
                // Cancelling both reports on the console and deletes the partial map folder.
                Assert.True(Ui.WaitFor(() => Console(page) == "Download cancelled & map removed." && !Directory.Exists(Map(dir, "fra"))), Console(page));
                Assert.Empty(Ui.Messages);
            }
        }

        [Theory]
        [InlineData(DialogResult.Yes)]
        [InlineData(DialogResult.No)]
        public void ExistingMapAsksToDownloadAgain(DialogResult answer)
        {
            string dir = Ui.NewFolder();
            using (var cdn = new Cdn())
            using (MainPage page = Open("europeToolStripMenuItem"))
            {
                cdn.Add("Europe", Month, "bel", 0, "inf", "map", "poi");
                // A folder that already holds a file makes the download ask first.
                Directory.CreateDirectory(Map(dir, "bel"));
                File.WriteAllText(Path.Combine(Map(dir, "bel"), "old.txt"), "old");
                // Queued before the click so the question is answered as soon as it appears.
                Ui.Answers.Enqueue(answer);
                Ui.Select(page, "Belgium");
                Ui.Click(page, "button_Download");
                Assert.True(Ui.WaitFor(() => Ui.Messages.Count == 1 && Idle(page)));
                Assert.Equal("Download again?", Ui.Messages[0]);
                string[] files = Directory.GetFiles(Map(dir, "bel")).Select(Path.GetFileName).OrderBy(f => f).ToArray();
                // Yes replaces the folder's contents with the three served files, and old.txt is
                // gone; No leaves only old.txt.
                Assert.Equal(answer == DialogResult.Yes ? new[] { "bel.inf", "bel.map", "bel.poi" } : new[] { "old.txt" }, files);
            }
        }
    }
}
