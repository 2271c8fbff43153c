/*
 * Runs the main window of a map downloader: it lists a region's countries from a SQLite table,
 * builds the download links for the chosen country and fetches them one by one on a background
 * worker. A region menu item sets the list query (dbcode), the root-link index (selectedurl) and
 * the table name used by search, then reloads the list. A download goes click → getrooturl → queue
 * → Download → makedir → backgroundWorker1, and the worker drains linkqueue into the map folder
 * while updating the console box and progress bar through Invoke. State passes through fields
 * rather than parameters: country, splits, month, downlinkname, subdir, maximum and cycle are set
 * by the UI steps and read by the worker and the cleanup helpers. The map date lives in the text
 * box and is written to the current user's registry on every change.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data.SQLite;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Media;
using System.Net;
using System.Windows.Forms;
using Microsoft.Win32;

namespace SygicMaps
{
    public partial class MainPage : Form
    {
        /// <summary>
        /// Database path relative to the working directory; the connection string below is built
        /// from it once, at type initialization, so changing mydb later does not change mydatabase.
        /// </summary>
        public static string mydb = "Database/SygicTA.db";

        public static string mydatabase = "Data Source=" + mydb;

        /// <summary>
        /// Country code of the map being fetched (second list column); it forms the file names and
        /// the folder name "&lt;code&gt;.ta.&lt;month&gt;".
        /// </summary>
        private string country = "";
        /// <summary>
        /// Display name of the map (first list column), used only in console messages.
        /// </summary>
        private string map = "";
        /// <summary>
        /// Split count from the third column, kept as text; "0" means a single package, any other
        /// value is parsed as the number of parts.
        /// </summary>
        private string splits = "";
        /// <summary>
        /// Root link for the region, loaded by getrooturl from Root_Links.
        /// </summary>
        private string baseurl = "";
        /// <summary>
        /// Query that populatedb runs; region items replace it and the sort buttons swap its ASC
        /// and DESC.
        /// </summary>
        private string dbcode = "SELECT * from Europe ORDER BY Country COLLATE NOCASE ASC";
        /// <summary>
        /// Number of links queued for the current map; the progress percentage and the skip check
        /// measure against it.
        /// </summary>
        private int maximum = 0;
        /// <summary>
        /// Queue length just before the current file, used for the progress percentage.
        /// </summary>
        private int current = 0;
        /// <summary>
        /// Row index into Root_Links sorted by Region; it has to match the region's position in
        /// that order.
        /// </summary>
        private int selectedurl = 2;
        private string dlfile = "";
        private string downlinkname = "";
        /// <summary>
        /// Map date as last read from the text box by queue or makedir.
        /// </summary>
        private string month = "";
        private string bgworklink = "";
        /// <summary>
        /// Part folder of the last split file, read by the empty-download checks.
        /// </summary>
        private string subdir = "";
        /// <summary>
        /// Table name for the chosen region, put into the search query.
        /// </summary>
        private string SelCon = "Europe";
        /// <summary>
        /// Number of files that must have left the queue before an empty map folder cancels the
        /// run; set from the Max Skips combo box.
        /// </summary>
        private string thresh = "2";
        /// <summary>
        /// Rows currently in the list, set by map_amount; it bounds region cycling.
        /// </summary>
        private int mapcount = 0;
        /// <summary>
        /// Index of the next row to fetch in region mode.
        /// </summary>
        private int cycle = 0;
        private string appversion = "TA Map Downloader by ExampleAuthor\n\nRelease Version: ";
        private string version = "1.4";
        private string goodmap = "2020.09";
        /// <summary>
        /// One client is shared by every run of the worker; the cancel and error paths call
        /// CancelAsync on it and dispose it.
        /// </summary>
        private WebClient webClient = new WebClient();
        /// <summary>
        /// Links waiting for the worker, filled by queue and taken from the front by DoWork.
        /// </summary>
        private Queue linkqueue = new Queue();
        /// <summary>
        /// Opened read-only when the form is made; null when the subkey is absent, which setdate
        /// treats as no saved date.
        /// </summary>
        private RegistryKey key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\SygicMaps");


        /// <summary>
        /// Order matters: the controls must exist before the date, folder and list are set up, and
        /// choosing the first skip value raises SelectedIndexChanged, which sets thresh to "2".
        /// </summary>
        public MainPage()
        {
            InitializeComponent();

            InitializeBackgroundWorker();
            // Alpha 0 makes the hover and press colors fully transparent, so the flat sort icons
            // show no highlight.
            button_sort_up.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 255, 255, 255);
            button_sort_up.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 255, 255, 255);
            button_sort_down.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 255, 255, 255);
            button_sort_down.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 255, 255, 255);
            // Setting the date text raises TextChanged, so the loaded or default date is written
            // back to the registry at start-up.
            setdate();
            checkdirs();
            populatedb();
            comboBox_skips.SelectedIndex = 0;
        }


        private void InitializeBackgroundWorker()
        {
            backgroundWorker1.DoWork += new DoWorkEventHandler(backgroundWorker1_DoWork);
            backgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker1_RunWorkerCompleted);
        }

        /// <summary>
        /// Opens the maps folder, relative to the working directory, through the shell.
        /// </summary>
        private void browseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start(new ProcessStartInfo
                {
                    FileName = "Sygic\\Maps\\TA",
                    UseShellExecute = true,
                    Verb = "open"
                });
            }
            catch (Exception err)
            {
                MessageBox.Show("Error is: " + err.Message);
            }
        }

        /// <summary>
        /// Reads every row of the current query into the list and refreshes the title count. It
        /// adds the four column headers on each call, so callers clear the columns first (Clear or
        /// Columns.Clear) to avoid duplicate headers. Rows map as column 0 country, 1 code, 2
        /// splits, 3 integer id, 4 notes.
        /// </summary>
        private void populatedb()
        {
            try
            {
                using (SQLiteConnection sQLiteConnection = new SQLiteConnection(mydatabase))
                {
                    sQLiteConnection.Open();
                    using (SQLiteCommand sQLiteCommand = new SQLiteCommand(sQLiteConnection))
                    {
                        sQLiteCommand.CommandText = dbcode;
                        sQLiteCommand.ExecuteNonQuery();
                        using (SQLiteDataReader sQLiteDataReader = sQLiteCommand.ExecuteReader())
                        {
                            listView1.View = View.Details;
                            listView1.Columns.Add("Country");
                            listView1.Columns.Add("Code");
                            listView1.Columns.Add("Splits");
                            listView1.Columns.Add("Notes");

                            while (sQLiteDataReader.Read())
                            {
                                string nation = sQLiteDataReader.GetString(0);
                                string codes = sQLiteDataReader.GetString(1);
                                string sp = sQLiteDataReader.GetString(2);
                                string notes = sQLiteDataReader.GetString(4);
                                int id = sQLiteDataReader.GetInt32(3);
                                string idtext = id.ToString();
                                // Notes go before the id, so the list shows country, code, splits
                                // and notes; the id is a fifth sub-item with no header.
                                listView1.Items.Add(new ListViewItem(new string[5] { nation, codes, sp, notes, idtext }));
                            }
                        }
                        sQLiteConnection.Close();
                        listView1.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                        listView1.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
                        // map_amount sets mapcount from the rows just loaded, so region cycling
                        // covers exactly the rows shown.
                        map_amount();
                    }
                }
            }
            catch (Exception err)
            {
                MessageBox.Show("Error is: " + err.Message);
            }
        }

        /// <summary>
        /// Loads the link column (index 2) of Root_Links in Region order and keeps the entry at
        /// selectedurl as baseurl. An index past the last row throws; the catch reports it and
        /// baseurl keeps its previous value.
        /// </summary>
        private void getrooturl()
        {
            try
            {
                using (SQLiteConnection sQLiteConnection = new SQLiteConnection(mydatabase))
                {
                    sQLiteConnection.Open();
                    using (SQLiteCommand sQLiteCommand = new SQLiteCommand(sQLiteConnection))
                    {
                        sQLiteCommand.CommandText = "SELECT * from Root_Links ORDER BY Region COLLATE NOCASE ASC";
                        sQLiteCommand.ExecuteNonQuery();
                        SQLiteDataReader sQLiteDataReader = sQLiteCommand.ExecuteReader();
                        ArrayList links = new ArrayList();
                        while (sQLiteDataReader.Read())
                        {
                            string link = sQLiteDataReader.GetString(2);
                            links.Add(link);
                        }
                        baseurl = (string)links[selectedurl];
                        sQLiteConnection.Close();
                    }
                }
            }
            catch (Exception err)
            {
                MessageBox.Show("Error is in getrooturl: " + err.Message);
            }
        }

        /// <summary>
        /// Fills the date box from the saved registry value, falling back to the default map date
        /// when there is no subkey or the stored value is missing or blank.
        /// </summary>
        private void setdate()
        {
            try
            {
                if (key != null)
                {
                    // A missing value comes back as null, which leaves the box empty for the blank
                    // check below to replace.
                    textBox_date.Text = (string)key.GetValue("ta-mapdate");
                    Registry.CurrentUser.Close();
                }
                else
                {
                    textBox_date.Text = goodmap;
                }

                if (string.IsNullOrWhiteSpace(textBox_date.Text))
                {
                    textBox_date.Text = goodmap;
                }
            }
            catch (Exception err)
            {
                MessageBox.Show("Error is: " + err.Message);
            }
        }

        /// <summary>
        /// Makes the maps folder; the path is relative to the working directory, and '/' serves
        /// as its separator on Windows and on Linux alike.
        /// </summary>
        private void checkdirs()
        {
            string path = "Sygic/Maps/TA";
            try
            {
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
            }
            catch (Exception err)
            {
                MessageBox.Show("Error is: " + err.Message);
            }
        }

        /// <summary>
        /// Runs the external wget program once per BigFolder row, building the same single-package
        /// link as queue and saving into "&lt;folder&gt;\&lt;code&gt;.ta.&lt;month&gt;". Each
        /// process is started and not waited for, so the files are fetched side by side; their
        /// output lines reach the console through WgetOutputHandler.
        /// </summary>
        private void wget()
        {
            string useragent = "Dalvik/2.1.0 (Linux; U; Android 7.1.2; AFTA Build/NS6264) CTV";
            string mapdate = textBox_date.Text;
            string folder = "Sygic\\Maps\\TA";
            string prefix = baseurl + "ta.";
            try
            {
                using (SQLiteConnection sQLiteConnection = new SQLiteConnection(mydatabase))
                {
                    sQLiteConnection.Open();
                    using (SQLiteCommand sQLiteCommand = new SQLiteCommand(sQLiteConnection))
                    {
                        sQLiteCommand.CommandText = "SELECT * from BigFolder ORDER BY Files COLLATE NOCASE ASC";
                        sQLiteCommand.ExecuteNonQuery();
                        SQLiteDataReader sQLiteDataReader = sQLiteCommand.ExecuteReader();
                        while (sQLiteDataReader.Read())
                        {
                            string extension = sQLiteDataReader.GetString(0);
                            // For wget, -c resumes partial files, -N skips files not newer than
                            // the local copy, -nd drops the server's folder tree and -P sets the
                            // target folder; -U sends the quoted user agent.
                            string arguments = prefix + mapdate + ".MMU/" + country + ".ta." + mapdate + "/" + country + "." + extension + " -U=\"" + useragent + "\" -q --show-progress -c -N -nd -P " + folder + "\\" + country + ".ta." + mapdate;
                            using (Process process = new Process())
                            {
                                process.StartInfo.FileName = "wget";
                                process.StartInfo.Arguments = arguments;
                                process.StartInfo.CreateNoWindow = true;
                                process.StartInfo.UseShellExecute = false;
                                process.StartInfo.RedirectStandardOutput = true;
                                process.OutputDataReceived += WgetOutputHandler;
                                // BeginOutputReadLine makes output lines arrive asynchronously
                                // through OutputDataReceived.
                                process.Start();
                                process.BeginOutputReadLine();
                                consolebox.AppendText("Downloading " + map + ": " + extension + "\n");
                            }
                        }
                        sQLiteConnection.Close();
                    }
                }
            }
            catch (Exception err)
            {
                MessageBox.Show("Error is: " + err.Message);
            }
        }

        /// <summary>
        /// Called on a thread-pool thread for each output line; BeginInvoke posts the text to the
        /// UI thread without blocking the reader. Data is null when the stream ends, so an empty
        /// string is appended then.
        /// </summary>
        private void WgetOutputHandler(object sender, DataReceivedEventArgs e)
        {
            Trace.WriteLine(e.Data);
            BeginInvoke((MethodInvoker)delegate
            {
                consolebox.AppendText(e.Data ?? string.Empty);
                consolebox.AppendText("Please wait! - still downloading\n");
                consolebox.ScrollToCaret();
            });
        }

        /// <summary>
        /// Each region item follows the same steps: pick the Root_Links index, clear items and
        /// headers, point dbcode at the region's table in ascending order and reload. SelCon must
        /// name the same table, because search builds its query from it.
        /// </summary>
        private void europeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                selectedurl = 2;
                listView1.Clear();
                dbcode = "SELECT * from Europe ORDER BY Country COLLATE NOCASE ASC";
                SelCon = "Europe";
                populatedb();
            }
            catch (Exception err)
            {
                MessageBox.Show("Error is: " + err.Message);
            }
        }

        private void asiaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                selectedurl = 0;
                listView1.Clear();
                dbcode = "SELECT * from Asia ORDER BY Country COLLATE NOCASE ASC";
                SelCon = "Asia";
                populatedb();
            }
            catch (Exception err)
            {
                MessageBox.Show("Error is: " + err.Message);
            }
        }

        private void australiaAndNewZealandToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                selectedurl = 1;
                listView1.Clear();
                dbcode = "SELECT * from Australia ORDER BY Country COLLATE NOCASE ASC";
                SelCon = "Australia";
                populatedb();
            }
            catch (Exception err)
            {
                MessageBox.Show("Error is: " + err.Message);
            }
        }

        private void middleEastToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                selectedurl = 3;
                listView1.Clear();
                dbcode = "SELECT * from MiddleEast ORDER BY Country COLLATE NOCASE ASC";
                SelCon = "MiddleEast";
                populatedb();
            }
            catch (Exception err)
            {
                MessageBox.Show("Error is: " + err.Message);
            }
        }

        private void northAmericaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                selectedurl = 4;
                listView1.Clear();
                dbcode = "SELECT * from NorthAmerica ORDER BY Country COLLATE NOCASE ASC";
                SelCon = "NorthAmerica";
                populatedb();
            }
            catch (Exception err)
            {
                MessageBox.Show("Error is: " + err.Message);
            }
        }

        private void southAmericaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                selectedurl = 5;
                listView1.Clear();
                dbcode = "SELECT * from SouthAmerica ORDER BY Country COLLATE NOCASE ASC";
                SelCon = "SouthAmerica";
                populatedb();
            }
            catch (Exception err)
            {
                MessageBox.Show("Error is: " + err.Message);
            }
        }

        private void africaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                selectedurl = 3;
                listView1.Clear();
                dbcode = "SELECT * from Africa ORDER BY Country COLLATE NOCASE ASC";
                SelCon = "Africa";
                populatedb();
            }
            catch (Exception err)
            {
                MessageBox.Show("Error is: " + err.Message);
            }
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            force_cancel();
        }

        /// <summary>
        /// Re-enables the region menu and Download button, calls CancelAsync on the shared client,
        /// disposes it and asks the worker to stop; the worker sees the request at its
        /// CancellationPending check before each file.
        /// </summary>
        private void force_cancel()
        {
            try
            {
                // The designer sets this to true, so the block runs.
                if (backgroundWorker1.WorkerSupportsCancellation)
                {
                    regionToolStripMenuItem.Enabled = true;
                    button_Download.Enabled = true;
                    webClient.CancelAsync();
                    webClient.Dispose();
                    backgroundWorker1.CancelAsync();
                }
            }
            catch (Exception err)
            {
                MessageBox.Show("Error is: " + err.Message);
            }
        }

        /// <summary>
        /// With nothing selected the first row is chosen; an empty list only asks for a map.
        /// </summary>
        private void button_Download_Click(object sender, EventArgs e)
        {
            if (listView1.Items.Count == 0)
            {
                MessageBox.Show("Please select a map from the list");
                return;
            }
            // The region menu stays disabled until a run completes or is cancelled, so the table
            // cannot change while a map is fetched.
            regionToolStripMenuItem.Enabled = false;
            if (listView1.SelectedItems.Count == 0)
            {
                // Selecting row 0 lets click, which reads SelectedItems, fetch the first map.
                listView1.Items[0].Selected = true;
            }
            // Both modes start counting from the first row.
            cycle = 0;
            if (checkBox1.CheckState == CheckState.Checked)
            {
                // Hiding the selection keeps the rows that cyclelist selects one after another
                // from showing while the list lacks focus.
                listView1.HideSelection = true;
                cyclelist();
            }
            else
            {
                click();
            }
        }

        /// <summary>
        /// Prepares the map folder and starts the worker on the queued links. If the prompt in
        /// makedir is declined the queue is cleared, so the worker finishes at once.
        /// </summary>
        private void Download()
        {
            try
            {
                makedir();
                backgroundWorker1.RunWorkerAsync();
            }
            catch (Exception err)
            {
                MessageBox.Show("Error is: " + err.Message);
            }
        }

        /// <summary>
        /// Runs on a worker thread: for the link at the head of linkqueue it shows the file in the
        /// console, saves it and only then dequeues it, so a failing file stays at the head. A 404
        /// drops the link and may trigger the empty-download check; any other web error reaches the
        /// outer catch, which reports it, re-enables the controls and cancels the run. Control
        /// updates go through Invoke because the controls belong to the UI thread.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker backgroundWorker = sender as BackgroundWorker;
            // Headers are set on the shared client at the start of each run, before any file is
            // requested.
            webClient.Headers["User-Agent"] = "Mozilla/4.0 (Compatible; Windows NT 5.1; MSIE 6.0) (compatible; MSIE 6.0; Windows NT 5.1; .NET CLR 1.1.4322; .NET CLR 2.0.50727)";
            webClient.Headers.Add("user-agent", "Dalvik/2.1.0 (Linux; U; Android 6.0.1; Nexus 5 Build/M4B30Z)");
            try
            {
                current = 0;
                while (linkqueue.Count >= 1)
                {
                    // Cancellation is seen only here, between files; a file already being saved is
                    // not interrupted.
                    if (backgroundWorker.CancellationPending)
                    {
                        e.Cancel = true;
                        webClient.Dispose();
                        linkqueue.Clear();
                        return;
                    }
                    try
                    {
                        Invoke((MethodInvoker)delegate
                        {
                            button_Download.Enabled = false;
                            consolebox.Clear();
                            // The console shows a shortened link: the fixed host prefix, the
                            // region names and the "ta.<month>.MMU/" segment are stripped.
                            string shortlink = linkqueue.Peek().ToString().Replace("http://cdn.sygic.com/in-app-data/maps/", "").Replace("/MMU/", "")
                                .Replace("Europe", "")
                                .Replace("NorthAmerica", "")
                                .Replace("SouthAmerica", "")
                                .Replace("Asia", "")
                                .Replace("Australia", "")
                                .Replace("MiddleEast", "")
                                .Replace("ta." + month + ".MMU/", "");
                            consolebox.AppendText("Attempting to download: " + map + "\n\n" + shortlink);
                            consolebox.AppendText("\n\nFiles to go: " + linkqueue.Count);
                            consolebox.ScrollToCaret();
                        });
                        current = linkqueue.Count;
                        bgworklink = linkqueue.Peek().ToString();
                        if (splits== "0")
                        {
                            // For a single package the saved name is the country code plus the
                            // link's last 3 characters, so the files sit flat in downlinkname.
                            // dlfile names the file being saved, for RunWorkerCompleted to delete
                            // on an error.
                            string extension = bgworklink.Substring(bgworklink.Length - 3);
                            dlfile = downlinkname + country + "." + extension;
                            webClient.DownloadFile(new Uri(bgworklink), dlfile);
                        }

                        if (splits != "0")
                        {
                            // The link ends in "<code><nn>.<ext>"; taking 9 characters assumes a
                            // 3-letter code and a 3-letter extension, e.g. "abc01.xyz", whose
                            // first 5 characters "abc01" name the part.
                            string partfile = bgworklink.Substring(bgworklink.Length - 9);
                            string partname = partfile.Substring(0, 5);
                            // Each part goes in its own folder under the map folder, e.g.
                            // "abc01.ta.<month>/". subdir is also read later by clean_dirs and
                            // check_emptydl.
                            subdir = downlinkname + partname + ".ta." + month + "/";
                            dlfile = subdir + partfile;
                            if (!Directory.Exists(subdir))
                            {
                                Directory.CreateDirectory(subdir);
                            }
                            webClient.DownloadFile(new Uri(bgworklink), dlfile);
                        }
                        // Dequeued only after a successful save; on failure the catch below
                        // decides whether the link is dropped.
                        linkqueue.Dequeue();
                        // current is the count before dequeueing, so with 10 files the first gives
                        // (10 - 10 + 1) / 10 * 100 = 10 and the last, with current 1, gives 100.
                        int percent = Convert.ToInt32(Math.Truncate((decimal)(maximum - current + 1) / maximum * 100m));
                        Invoke((MethodInvoker)delegate
                        {
                            progressBar.Value = percent;
                            // An empty queue forces 100, which RunWorkerCompleted takes as a
                            // finished queue.
                            if (linkqueue.Count == 0)
                            {
                                progressBar.Value = 100;
                            }
                        });
                    }
                    catch (WebException ex)
                    {
                        // Only HTTP errors that carry a response are sorted here; timeouts and
                        // other failures go straight to the rethrow.
                        if (ex.Status == WebExceptionStatus.ProtocolError && ex.Response != null)
                        {
                            HttpWebResponse httpWebResponse = (HttpWebResponse)ex.Response;
                            if (httpWebResponse.StatusCode == HttpStatusCode.NotFound)
                            {
                                // A missing file counts as a skip: it is dropped and the loop
                                // moves on, and unless Skip404 is checked, check_emptydl may
                                // cancel once enough files are gone and the map folder is still
                                // empty.
                                linkqueue.Dequeue();
                                if (checkBox_404.CheckState != CheckState.Checked)
                                {
                                    check_emptydl();
                                }
                                continue;
                            }
                            // Gateway and service errors cancel on the UI thread and are then
                            // rethrown like any other error.
                            if (httpWebResponse.StatusCode == HttpStatusCode.BadGateway)
                            {
                                Invoke((MethodInvoker)force_cancel);
                            }
                            if (httpWebResponse.StatusCode == HttpStatusCode.ServiceUnavailable)
                            {
                                Invoke((MethodInvoker)force_cancel);
                            }
                        }
                        throw;
                    }
                }
            }
            catch (Exception err)
            {
                // The message box disables the window while it is open, so it is shown on the UI
                // thread like the other control changes here.
                Invoke((MethodInvoker)delegate
                {
                    MessageBox.Show("Error is: " + err.Message);
                });
                // Same steps as force_cancel with the control changes marshalled; check_emptydl
                // may then remove a map folder that is still empty.
                if (backgroundWorker1.WorkerSupportsCancellation)
                {
                    Invoke((MethodInvoker)delegate
                    {
                        regionToolStripMenuItem.Enabled = true;
                        button_Download.Enabled = true;
                    });
                    webClient.CancelAsync();
                    webClient.Dispose();
                    backgroundWorker1.CancelAsync();
                    check_emptydl();
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread after DoWork returns. A cancelled run resets the progress and
        /// deletes the whole map folder; otherwise an error message replaces the console, a queue
        /// that reached 100 is reported as finished, and in region mode the next row is started.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                progressBar.Value = 0;
                consolebox.Clear();
                consolebox.AppendText("Download cancelled & map removed.");
                if (!regionToolStripMenuItem.Enabled)
                {
                    regionToolStripMenuItem.Enabled = true;
                }
                consolebox.ScrollToCaret();
                if (Directory.Exists(downlinkname))
                {
                    Directory.Delete(downlinkname, recursive: true);
                }
                else
                {
                    // With no map folder the method returns here, before disposing the client and
                    // clearing the queue.
                    return;
                }
                webClient.Dispose();
                linkqueue.Clear();
            }
            else
            {
                if (e.Error != null)
                {
                    consolebox.Clear();
                    consolebox.AppendText("Some sort of error was encountered while trying to download.\n\nMaybe you need to change the date to the previous month?");
                    if (!regionToolStripMenuItem.Enabled)
                    {
                        regionToolStripMenuItem.Enabled = true;
                    }
                    consolebox.ScrollToCaret();
                    // dlfile holds the path of the file being saved when the error struck, so only
                    // that partial file is removed.
                    if (File.Exists(dlfile))
                    {
                        File.Delete(dlfile);
                    }
                }
                // Progress 100 marks a run whose last file was saved; it goes back to 0 for the
                // next map.
                if (progressBar.Value == 100)
                {
                    progressBar.Value = 0;
                    consolebox.Clear();
                    consolebox.AppendText("Download queue finished.");
                    if (!regionToolStripMenuItem.Enabled)
                    {
                        regionToolStripMenuItem.Enabled = true;
                    }
                    consolebox.ScrollToCaret();
                }
                // The Download button is released after every run that was not cancelled, whether
                // it succeeded or not.
                button_Download.Enabled = true;
                backgroundWorker1.Dispose();
                // In region mode each completed map triggers the next one until cycle reaches
                // mapcount; cyclelist advances by the shared cycle index.
                if (checkBox1.CheckState == CheckState.Checked && cycle < mapcount)
                {
                    cyclelist();
                }
            }
        }

        /// <summary>
        /// The sort buttons rewrite the order keyword in dbcode and reload; the order holds until a
        /// region item resets dbcode to ascending.
        /// </summary>
        private void button_sort_up_Click(object sender, EventArgs e)
        {
            try
            {
                SystemSounds.Asterisk.Play();
                listView1.Clear();
                dbcode = dbcode.Replace("ASC", "DESC");
                populatedb();
            }
            catch (Exception err)
            {
                MessageBox.Show("Error is: " + err.Message);
            }
        }

        private void button_sort_down_Click(object sender, EventArgs e)
        {
            try
            {
                SystemSounds.Asterisk.Play();
                listView1.Clear();
                dbcode = dbcode.Replace("DESC", "ASC");
                populatedb();
            }
            catch (Exception err)
            {
                MessageBox.Show("Error is: " + err.Message);
            }
        }

        /// <summary>
        /// Builds every link for the selected map into linkqueue, sets maximum to their count and
        /// starts the worker. Both layouts take the file extensions from the first column of
        /// BigFolder, in Files order.
        /// </summary>
        private void queue()
        {
            try
            {
                // The month is read again here, so a date edited since the last run is used for
                // the new links.
                month = textBox_date.Text;
                string prefix = baseurl + "ta.";
                // Links left by a run that ended on an error are dropped, so only this map is queued.
                linkqueue.Clear();
                using (SQLiteConnection sQLiteConnection = new SQLiteConnection(mydatabase))
                {
                    // Single package: one link per BigFolder row,
                    // "<root>ta.<month>.MMU/<code>.ta.<month>/<code>.<ext>".
                    if(splits== "0")
                    {
                        sQLiteConnection.Open();
                        using (SQLiteCommand sQLiteCommand = new SQLiteCommand(sQLiteConnection))
                        {
                            sQLiteCommand.CommandText = "SELECT * from BigFolder ORDER BY Files COLLATE NOCASE ASC";
                            sQLiteCommand.ExecuteNonQuery();
                            SQLiteDataReader sQLiteDataReader = sQLiteCommand.ExecuteReader();

                            while (sQLiteDataReader.Read())
                            {
                                // dlfile only holds the extension here; DoWork replaces it with a
                                // file path.
                                dlfile = sQLiteDataReader.GetString(0);
                                string item = prefix + month + ".MMU/" + country + ".ta." + month + "/" + country + "." + dlfile;
                                linkqueue.Enqueue(item);
                            }
                            sQLiteConnection.Close();
                            maximum = linkqueue.Count;
                        }
                    }

                    if(splits!= "0")
                    {
                        // Split map: splits "3" gives parts 01, 02 and 03, each with one link per
                        // BigFolder row, so 4 rows make 12 links. A value that is not a number, or
                        // too large for a short, throws and is reported by the catch.
                        int parts = short.Parse(splits);
                        for (int part = 1; part < parts + 1; part++)
                        {
                            sQLiteConnection.Open();
                            using (SQLiteCommand sQLiteCommand = new SQLiteCommand(sQLiteConnection))
                            {
                                sQLiteCommand.CommandText = "SELECT * from BigFolder ORDER BY Files COLLATE NOCASE ASC";
                                sQLiteCommand.ExecuteNonQuery();
                                SQLiteDataReader sQLiteDataReader = sQLiteCommand.ExecuteReader();
                                string partnumber = part.ToString("00");
                                while (sQLiteDataReader.Read())
                                {
                                    dlfile = sQLiteDataReader.GetString(0);
                                    // Part links add a folder and a file name carrying the
                                    // two-digit part number:
                                    // ".../<code>.ta.<month>/<code>01.ta.<month>/<code>01.<ext>".
                                    string item = prefix + month + ".MMU/" + country + ".ta." + month + "/" + country + partnumber + ".ta." + month + "/" + country + partnumber + "." + dlfile;
                                    linkqueue.Enqueue(item);
                                }
                                sQLiteConnection.Close();
                            }
                        }
                        maximum = linkqueue.Count;
                    }

                    // Download is repeated until the worker reports busy, that is until
                    // RunWorkerAsync has started it.
                    while (!backgroundWorker1.IsBusy)
                    {
                        Download();
                    }
                }
            }
            catch (Exception err)
            {
                MessageBox.Show("Error is: " + err.Message);
            }
        }

        /// <summary>
        /// Sets downlinkname to the map folder "&lt;code&gt;.ta.&lt;month&gt;/" under the maps
        /// folder of the working directory and creates it. If it already exists the user chooses:
        /// Yes deletes and recreates it empty, No disposes the client and clears the queue, so the
        /// worker that Download starts next has nothing to fetch.
        /// </summary>
        private void makedir()
        {
            try
            {
                month = textBox_date.Text;
                downlinkname = Environment.CurrentDirectory + "/Sygic/Maps/TA/" + country + ".ta." + month + "/";
                if (!Directory.Exists(downlinkname))
                {
                    Directory.CreateDirectory(downlinkname);
                    return;
                }
                DialogResult dialogResult = MessageBox.Show("Download again?", country + ".ta." + month + " already exists", MessageBoxButtons.YesNo);
                if (dialogResult == DialogResult.Yes)
                {
                    Directory.Delete(downlinkname, recursive: true);
                    Directory.CreateDirectory(downlinkname);
                }
                else if (dialogResult == DialogResult.No)
                {
                    webClient.Dispose();
                    linkqueue.Clear();
                }
            }
            catch (Exception err)
            {
                MessageBox.Show("Error is: " + err.Message);
            }
        }

        /// <summary>
        /// Counts the list rows into mapcount and shows the number in the window title; after a
        /// search it is the filtered count, which also bounds region cycling.
        /// </summary>
        private void map_amount()
        {
            try
            {
                mapcount = 0;
                for (int i = 0; i < listView1.Items.Count; i++)
                {
                    mapcount++;
                }

                string mapamount = mapcount.ToString();
                Text = "Sygic maps in list - " + mapamount;
            }
            catch (Exception err)
            {
                MessageBox.Show("Error is in map_amount: " + err.Message);
            }
        }

        /// <summary>
        /// Removes the map folder when it is empty, or when the current part folder is empty, and
        /// tells the user that nothing could be fetched. It is reached from check_emptydl on the
        /// worker thread, hence the Invoke for the console.
        /// </summary>
        private void clean_dirs()
        {
            try
            {
                if (Directory.Exists(downlinkname) && Directory.GetFiles(downlinkname).Length == 0 && Directory.GetDirectories(downlinkname).Length == 0)
                {
                    Directory.Delete(downlinkname, recursive: true);
                    Invoke((MethodInvoker)delegate
                    {
                        consolebox.Clear();
                        consolebox.AppendText("Unable to download " + map + " map files.\n\nMaybe you need to change the date to the previous month?");
                    });
                }
                // An empty part folder removes the whole map folder, not only subdir.
                if (Directory.Exists(subdir) && Directory.GetFiles(subdir).Length == 0 && Directory.GetDirectories(subdir).Length == 0)
                {
                    Directory.Delete(downlinkname, recursive: true);
                    Invoke((MethodInvoker)delegate
                    {
                        consolebox.Clear();
                        consolebox.AppendText("Unable to download " + map + " map files.\n\nMaybe you need to change the date to the previous month?");
                    });
                }
            }
            catch (Exception err)
            {
                MessageBox.Show("Error is: " + err.Message);
            }
        }

        /// <summary>
        /// Cancels a run once at least thresh links have left the queue while the map folder, or
        /// the current part folder, is still empty. With maximum 10 and thresh "2", two dropped
        /// files leave 8 queued: 10 - 8 = 2 meets the threshold, so an empty folder ends the
        /// download.
        /// </summary>
        private void check_emptydl()
        {
            try
            {
                int threshold = int.Parse(thresh);

                if ((maximum - linkqueue.Count) >= threshold && Directory.Exists(downlinkname))
                {
                    // The cancellation request takes effect at the worker's next loop check.
                    if (Directory.GetFiles(downlinkname).Length == 0 && Directory.GetDirectories(downlinkname).Length == 0 && backgroundWorker1.WorkerSupportsCancellation)
                    {
                        backgroundWorker1.CancelAsync();
                        clean_dirs();
                        Invoke((MethodInvoker)delegate
                        {
                            button_Download.Enabled = true;
                        });
                    }
                    if (Directory.Exists(subdir) && Directory.GetFiles(subdir).Length == 0 && Directory.GetDirectories(subdir).Length == 0 && backgroundWorker1.WorkerSupportsCancellation)
                    {
                        backgroundWorker1.CancelAsync();
                        clean_dirs();
                        Invoke((MethodInvoker)delegate
                        {
                            button_Download.Enabled = true;
                        });
                    }
                }
            }
            catch (Exception err)
            {
                MessageBox.Show("Error is: " + err.Message);
            }
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Every edit stores the text as ta-mapdate under the program's current-user subkey,
        /// creating it when absent; both branches do the same. The key field then holds a closed
        /// key and is no longer null.
        /// </summary>
        private void textBox_date_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (key != null)
                {
                    string value = textBox_date.Text;
                    key = Registry.CurrentUser.CreateSubKey("SOFTWARE\\SygicMaps");
                    key.SetValue("ta-mapdate", value);
                }
                else
                {
                    string value = textBox_date.Text;
                    key = Registry.CurrentUser.CreateSubKey("SOFTWARE\\SygicMaps");
                    key.SetValue("ta-mapdate", value);
                }

                key.Close();
            }
            catch (Exception err)
            {
                MessageBox.Show("Error is: " + err.Message);
            }
        }

        /// <summary>
        /// Walks the list, selecting row cycle and starting it with click when the worker is idle,
        /// then advancing cycle. click leaves the worker busy, so one call normally starts one map;
        /// the remaining iterations only keep row cycle selected, and RunWorkerCompleted calls back
        /// here for the next map.
        /// </summary>
        private void cyclelist()
        {
            try
            {
                regionToolStripMenuItem.Enabled = false;
                foreach (ListViewItem item in listView1.Items)
                {
                    // Stops once every row counted by map_amount has been started.
                    if (cycle >= mapcount)
                    {
                        break;
                    }
                    listView1.Items[cycle].Selected = true;
                    if (!backgroundWorker1.IsBusy)
                    {
                        click();
                        cycle++;
                    }
                }
            }
            catch (Exception err)
            {
                MessageBox.Show("Error is in cyclelist: " + err.Message);
            }
        }

        /// <summary>
        /// Starts one map when the worker is idle: loads the root link, reads code, splits and name
        /// from the chosen row, then calls queue.
        /// </summary>
        private void click()
        {
            try
            {
                if (!backgroundWorker1.IsBusy)
                {
                    getrooturl();
                    consolebox.Clear();
                    if (listView1.SelectedItems.Count == 0)
                    {
                        MessageBox.Show("Please select a map from the list");
                        return;
                    }
                    // In region mode cycle wraps to 0 after the last row; in single mode the first
                    // selected row is used.
                    if (checkBox1.CheckState == CheckState.Checked)
                    {
                        regionToolStripMenuItem.Enabled = false;
                        if (cycle >= mapcount)
                        {
                            cycle = 0;
                        }
                    }
                    else
                    {
                        cycle = 0;
                    }
                    // SelectedItems is in row order and region mode leaves earlier rows selected,
                    // so with rows 0 to cycle selected, entry cycle is row cycle.
                    ListViewItem listViewItem = listView1.SelectedItems[cycle];
                    country = listViewItem.SubItems[1].Text;
                    splits = listViewItem.SubItems[2].Text;
                    map = listViewItem.SubItems[0].Text;
                    queue();
                }
                else
                {
                    MessageBox.Show("Wait until the current map is downloaded before selecting another one");
                }
            }
            catch (Exception err)
            {
                MessageBox.Show("Error is in click: " + err.Message);
            }
        }

        /// <summary>
        /// Fetches the first selected row with region mode switched off.
        /// </summary>
        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            checkBox1.Checked = false;
            regionToolStripMenuItem.Enabled = false;
            click();
        }

        /// <summary>
        /// Hides this window while the database editor is open modally, then reloads the list so
        /// the edits show.
        /// </summary>
        private void dBEditToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Form_Database form_Database = new Form_Database();
                Hide();
                form_Database.ShowDialog();
                // populatedb adds the headers itself, so both items and columns are cleared first.
                listView1.Items.Clear();
                listView1.Columns.Clear();
                populatedb();
                Show();
            }
            catch (Exception err)
            {
                MessageBox.Show("Error is: " + err.Message);
            }
        }

        /// <summary>
        /// Only picking a list item updates thresh; text typed into the box does not raise this
        /// event.
        /// </summary>
        private void comboBox_skips_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                thresh = comboBox_skips.GetItemText(comboBox_skips.SelectedItem);
            }
            catch (Exception err)
            {
                MessageBox.Show("Error is: " + err.Message);
            }
        }

        /// <summary>
        /// Shows the notes form modally with this window hidden.
        /// </summary>
        private void notesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            About about = new About();
            Hide();
            about.ShowDialog();
            Show();
        }

        private void aboutToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            MessageBox.Show(appversion + version, "About", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Filters the current region's table by country or code and keeps the existing headers; an
        /// empty box reloads the full list through populatedb.
        /// </summary>
        private void textBox_Search_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string searchvar = textBox_Search.Text;
                if (string.IsNullOrEmpty(searchvar))
                {
                    listView1.Items.Clear();
                    listView1.Columns.Clear();
                    populatedb();
                }
                else
                {
                    listView1.Items.Clear();
                    using (SQLiteConnection sQLiteConnection = new SQLiteConnection(mydatabase))
                    {
                        sQLiteConnection.Open();
                        using (SQLiteCommand sQLiteCommand = new SQLiteCommand(sQLiteConnection))
                        {
                            string cmdText = "SELECT * FROM xxxx WHERE Country LIKE @search OR Code LIKE @search ORDER BY Country COLLATE NOCASE ";
                            // The table name comes from SelCon by text replacement; only the
                            // search value is a parameter. Typing "de" binds "%de%", matching any
                            // country or code that contains it. The query has no ASC or DESC, so
                            // the sort buttons do not change search results.
                            cmdText = cmdText.Replace("xxxx", SelCon);
                            sQLiteCommand.CommandText = cmdText;
                            sQLiteCommand.Parameters.AddWithValue("@search", "%" + searchvar + "%");
                            using (SQLiteDataReader sQLiteDataReader = sQLiteCommand.ExecuteReader())
                            {

                                while (sQLiteDataReader.Read())
                                {
                                    string nation = sQLiteDataReader.GetString(0);
                                    string codes = sQLiteDataReader.GetString(1);
                                    string sp = sQLiteDataReader.GetString(2);
                                    string notes = sQLiteDataReader.GetString(4);
                                    int id = sQLiteDataReader.GetInt32(3);
                                    string idtext = id.ToString();
                                    listView1.Items.Add(new ListViewItem(new string[5] { nation, codes, sp, notes, idtext }));
                                }
                            }
                            sQLiteConnection.Close();
                            listView1.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                            listView1.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
                            map_amount();
                        }
                    }
                }
            }
            catch (Exception err)
            {
                MessageBox.Show("Error is: " + err.Message);
            }
        }

        /// <summary>
        /// The left button resets the date to the built-in default; the right button sets the
        /// current year and two-digit month as "yyyy.MM". Either change goes through TextChanged
        /// and is saved.
        /// </summary>
        private void textBox_date_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                try
                {
                    textBox_date.Text = goodmap;
                }
                catch (Exception err)
                {
                    MessageBox.Show("Error is: " + err.Message);
                }
            }
            if (e.Button == MouseButtons.Right)
            {
                try
                {
                    string year = DateTime.Now.Year.ToString();
                    string monthnumber = DateTime.Now.ToString("MM");
                    textBox_date.Text = year + "." + monthnumber;
                }
                catch (Exception err)
                {
                    MessageBox.Show("Error is: " + err.Message);
                }
            }
        }

        /// <summary>
        /// Removes the saved date subkey; the next text change writes it again through TextChanged.
        /// </summary>
        private void textBox_date_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (Registry.CurrentUser.OpenSubKey("SOFTWARE\\SygicMaps") != null)
                {
                    Registry.CurrentUser.DeleteSubKeyTree("SOFTWARE\\SygicMaps");
                    Registry.CurrentUser.Close();
                }
            }
            catch (Exception err)
            {
                MessageBox.Show("Error is: " + err.Message);
            }
        }
    }
}
