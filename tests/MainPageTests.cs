/*
 * Checks the main map window: the start state, region switching, sorting and search, the map month
 * kept between runs and set by mouse clicks, and the Info menu. Every test opens the form through
 * Open after Ui.NewFolder has made a fresh working folder and database. The assembly attribute
 * turns off parallel test runs, because tests share the current directory, the registry and Ui's
 * static state.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SygicMaps.Tests
{
    public class MainPageTests
    {
        /// <summary>
        /// Shows the window non-modally; the download and database tests open it the same way.
        /// </summary>
        internal static MainPage Open()
        {
            var page = new MainPage();
            page.Show();
            return page;
        }

        [Fact]
        public void StartListsEuropeWithDefaultMonthAndMakesMapsFolder()
        {
            string dir = Ui.NewFolder();
            // Removes any saved month; false keeps a missing key from throwing, so the default
            // 2020.09 appears.
            Registry.CurrentUser.DeleteSubKeyTree("SOFTWARE\\SygicMaps", false);
            using (MainPage page = Open())
            {
                Assert.Equal(new[] { "Austria", "Belgium", "France", "Germany", "Italy", "Spain", "United Kingdom" }, Ui.Rows(page));
                Assert.Equal("Sygic maps in list - 7", page.Text);
                Assert.Equal("2020.09", Ui.Get<TextBox>(page, "textBox_date").Text);
                // Opening the window creates the maps folder under the working folder.
                Assert.True(Directory.Exists(Path.Combine(dir, "Sygic", "Maps", "TA")));
                Assert.Empty(Ui.Messages);
            }
        }

        [Fact]
        public void RegionMenuSwitchesTheList()
        {
            Ui.NewFolder();
            using (MainPage page = Open())
            {
                Ui.Click(page, "asiaToolStripMenuItem");
                Assert.Equal(new[] { "India", "Japan", "Thailand" }, Ui.Rows(page));
                Assert.Equal("Sygic maps in list - 3", page.Text);
                // The Asia list has four columns.
                Assert.Equal(4, Ui.Get<ListView>(page, "listView1").Columns.Count);
            }
        }

        [Fact]
        public void SortZToAThenAToZ()
        {
            Ui.NewFolder();
            using (MainPage page = Open())
            {
                Ui.Click(page, "southAmericaToolStripMenuItem");
                Ui.Click(page, "button_sort_up");
                Assert.Equal(new[] { "Chile", "Brazil", "Argentina" }, Ui.Rows(page));
                Ui.Click(page, "button_sort_down");
                Assert.Equal(new[] { "Argentina", "Brazil", "Chile" }, Ui.Rows(page));
            }
        }

        [Fact]
        public void FindMatchesCountryOrCodeAndEmptyReloads()
        {
            Ui.NewFolder();
            using (MainPage page = Open())
            {
                TextBox find = Ui.Get<TextBox>(page, "textBox_Search");
                find.Text = "germ";
                Assert.Equal(new[] { "Germany" }, Ui.Rows(page));
                // "esp" matches Spain by its code, not its name.
                find.Text = "esp";
                Assert.Equal(new[] { "Spain" }, Ui.Rows(page));
                find.Text = "nowhere";
                Assert.Empty(Ui.Rows(page));
                Assert.Equal("Sygic maps in list - 0", page.Text);
                // With no rows listed, Download shows one message and leaves the region menu
                // enabled.
                Ui.Click(page, "button_Download");
                Assert.Equal("Please select a map from the list", Assert.Single(Ui.Messages));
                Assert.True(Ui.Get<ToolStripMenuItem>(page, "regionToolStripMenuItem").Enabled);
                find.Text = "";
                Assert.Equal(7, Ui.Rows(page).Length);
                // Clearing the search reloads all seven rows with the same four columns.
                Assert.Equal(4, Ui.Get<ListView>(page, "listView1").Columns.Count);
            }
        }

        [Fact]
        public void MapDateIsKeptAndSetByClicks()
        {
            Ui.NewFolder();
            using (MainPage page = Open())
            {
                // A month typed in one window is kept and shown by the next one opened.
                Ui.Get<TextBox>(page, "textBox_date").Text = "2021.05";
            }
            using (MainPage page = Open())
            {
                TextBox date = Ui.Get<TextBox>(page, "textBox_date");
                Assert.Equal("2021.05", date.Text);
                // A left click sets 2020.09 and a right click sets the current month; the double
                // click then forgets the saved month, so the third window shows the default.
                Ui.Call(page, "textBox_date_MouseUp", date, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Assert.Equal("2020.09", date.Text);
                Ui.Call(page, "textBox_date_MouseUp", date, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
                Assert.Equal(DateTime.Now.ToString("yyyy.MM"), date.Text);
                Ui.Call(page, "textBox_date_MouseDoubleClick", date, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
            }
            using (MainPage page = Open())
            {
                Assert.Equal("2020.09", Ui.Get<TextBox>(page, "textBox_date").Text);
            }
        }

        [Fact]
        public void InfoAboutShowsTheVersion()
        {
            Ui.NewFolder();
            using (MainPage page = Open())
            {
                Ui.Click(page, "aboutToolStripMenuItem1");
                // The About box text ends with the release version.
                Assert.EndsWith("Release Version: 1.4", Assert.Single(Ui.Messages));
            }
        }

        [Fact]
        public void InfoNotesOpensAndReturnsToTheMainWindow()
        {
            Ui.NewFolder();
            using (MainPage page = Open())
            {
                Form shown = null;
                bool mainHidden = false;
                // Records the dialog and whether the main window was hidden while it was open,
                // then closes it.
                Ui.Dialog = form =>
                {
                    shown = form;
                    mainHidden = !page.Visible;
                    form.Close();
                };
                Ui.Click(page, "notesToolStripMenuItem");
                Assert.IsType<About>(shown);
                Assert.Equal("Notes", shown.Text);
                // The main window is hidden while Notes is open and shown again after it closes.
                Assert.True(mainHidden);
                Assert.True(page.Visible);
            }
        }
    }
}
