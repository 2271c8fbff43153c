/*
 * Drives the country database editor through its private controls: listing and sorting regions,
 * filling the edit boxes from a selected row, and adding, updating and removing rows. Each test
 * starts from a fresh database copy made by Ui.NewFolder and checks results both in the list and
 * by querying the database directly. Ui.Messages records every message box in order, and
 * Ui.Answers supplies the replies to confirmation boxes. The last test opens the editor from the
 * main window and downloads the added country from a local Cdn.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace SygicMaps.Tests
{
    public class DatabaseTests
    {
        /// <summary>
        /// Shows the form non-modally so its load logic runs without blocking the test.
        /// </summary>
        static Form_Database Open()
        {
            var form = new Form_Database();
            form.Show();
            return form;
        }

        /// <summary>
        /// Fills the four edit boxes that Add and Update read.
        /// </summary>
        static void Type(Form form, string country, string code, string splits, string notes)
        {
            Ui.Get<TextBox>(form, "textBox_country").Text = country;
            Ui.Get<TextBox>(form, "textBox_Code").Text = code;
            Ui.Get<TextBox>(form, "textBox_Splits").Text = splits;
            Ui.Get<TextBox>(form, "textBox_Notes").Text = notes;
        }

        [Fact]
        public void OpensOnEuropeWithRegionSortAndFind()
        {
            Ui.NewFolder();
            using (Form_Database form = Open())
            {
                // The Europe table from the shipped database, listed A to Z.
                Assert.Equal(new[] { "Austria", "Belgium", "France", "Germany", "Italy", "Spain", "United Kingdom" }, Ui.Rows(form));
                Assert.Equal("Sygic maps in list - 7", form.Text);
                Ui.Click(form, "middleEastToolStripMenuItem");
                // button_sort_up orders Z to A and button_sort_down orders A to Z.
                Ui.Click(form, "button_sort_up");
                Assert.Equal(new[] { "Saudi Arabia", "Jordan", "Israel" }, Ui.Rows(form));
                Ui.Click(form, "button_sort_down");
                Assert.Equal(new[] { "Israel", "Jordan", "Saudi Arabia" }, Ui.Rows(form));
                TextBox find = Ui.Get<TextBox>(form, "textBox_search");
                // The list filters as the search text changes; clearing it brings back all three
                // Middle East rows.
                find.Text = "sau";
                Assert.Equal(new[] { "Saudi Arabia" }, Ui.Rows(form));
                find.Text = "";
                Assert.Equal(3, Ui.Rows(form).Length);
                // No message box was shown during any of these steps.
                Assert.Empty(Ui.Messages);
            }
        }

        [Fact]
        public void ClickingARowFillsTheBoxes()
        {
            Ui.NewFolder();
            using (Form_Database form = Open())
            {
                Ui.Select(form, "Germany");
                Assert.Equal("Germany", Ui.Get<TextBox>(form, "textBox_country").Text);
                Assert.Equal("deu", Ui.Get<TextBox>(form, "textBox_Code").Text);
                Assert.Equal("2", Ui.Get<TextBox>(form, "textBox_Splits").Text);
                Assert.Equal("", Ui.Get<TextBox>(form, "textBox_Notes").Text);
            }
        }

        [Fact]
        public void AddStoresTheTypedRowAndNeedsCountryCodeAndSplits()
        {
            Ui.NewFolder();
            using (Form_Database form = Open())
            {
                // Three Add attempts, each missing one more required box, each give a single
                // message and insert nothing, so Europe keeps its 7 rows.
                Ui.Click(form, "button_Add");
                Type(form, "Norway", "", "", "");
                Ui.Click(form, "button_Add");
                Type(form, "Norway", "nor", "", "");
                Ui.Click(form, "button_Add");
                Assert.Equal(new[] { "Please enter a value in the Country box", "Please enter a value in the Code box", "Please enter a value in the Splits box" }, Ui.Messages);
                Assert.Equal(7L, Ui.Query("SELECT COUNT(*) FROM Europe"));

                Type(form, "Norway", "nor", "0", "new");
                Ui.Click(form, "button_Add");
                // Index 3 because the three missing-value messages came first.
                Assert.Equal("Norway added to the database", Ui.Messages[3]);
                Assert.Contains("Norway", Ui.Rows(form));
                Assert.Equal("nor|0|new", Ui.Query("SELECT Code || '|' || Splits || '|' || Notes FROM Europe WHERE Country = 'Norway'"));
            }
        }

        [Fact]
        public void UpdateOverwritesTheSelectedRowOnceConfirmed()
        {
            Ui.NewFolder();
            using (Form_Database form = Open())
            {
                // Update with no selected row only shows a message.
                Type(form, "Italia", "ita", "0", "");
                Ui.Click(form, "button_Update");
                Assert.Equal("You need to click on a map to update", Assert.Single(Ui.Messages));

                Ui.Select(form, "Italy");
                Type(form, "Italia", "ita", "2", "two parts");
                // The queued Yes answers the confirmation box; Messages then holds the
                // no-selection message, the confirmation question and, at index 2, the result.
                Ui.Answers.Enqueue(DialogResult.Yes);
                Ui.Click(form, "button_Update");
                Assert.Equal("Italia updated on the database", Ui.Messages[2]);
                Assert.Contains("Italia", Ui.Rows(form));
                Assert.DoesNotContain("Italy", Ui.Rows(form));
                Assert.Equal("ita|2|two parts", Ui.Query("SELECT Code || '|' || Splits || '|' || Notes FROM Europe WHERE Country = 'Italia'"));
            }
        }

        [Theory]
        [InlineData(DialogResult.Yes, 6L)]
        [InlineData(DialogResult.No, 7L)]
        public void RemoveDeletesTheSelectedRowOnlyOnYes(DialogResult answer, long left)
        {
            Ui.NewFolder();
            using (Form_Database form = Open())
            {
                Ui.Select(form, "Spain");
                Ui.Answers.Enqueue(answer);
                Ui.Click(form, "button_Remove");
                Assert.Equal("Remove Spain from the database?", Ui.Messages[0]);
                Assert.Equal(left, Ui.Query("SELECT COUNT(*) FROM Europe"));
                // Spain stays listed only when the answer was No.
                Assert.Equal(answer == DialogResult.No, System.Array.IndexOf(Ui.Rows(form), "Spain") >= 0);
            }
        }

        [Fact]
        public void CountryAddedInDbEditIsListedAndDownloadsInTheMainWindow()
        {
            // NewFolder must come first because Cdn rewrites the links in the database it creates.
            string dir = Ui.NewFolder();
            using (var cdn = new Cdn())
            using (MainPage page = MainPageTests.Open())
            {
                Ui.Get<TextBox>(page, "textBox_date").Text = "2021.04";
                cdn.Add("Europe", "2021.04", "nor", 0, "inf", "map", "poi");
                // Runs inside the modal editor opened by the menu item: adds Norway, then closes
                // the editor so the click call returns.
                Ui.Dialog = form =>
                {
                    Type(form, "Norway", "nor", "0", "");
                    Ui.Click(form, "button_Add");
                    form.Close();
                };
                Ui.Click(page, "dBEditToolStripMenuItem");
                Assert.Equal("Norway added to the database", Assert.Single(Ui.Messages));
                // After the editor closes, the main window is shown again and its list reloaded
                // with the new row.
                Assert.True(page.Visible);
                Assert.Contains("Norway", Ui.Rows(page));
                Assert.Equal("Sygic maps in list - 8", page.Text);

                Ui.Select(page, "Norway");
                Ui.Click(page, "button_Download");
                Assert.True(Ui.WaitFor(() => Ui.Get<RichTextBox>(page, "consolebox").Text == "Download queue finished."));
                // The three served files inf, map and poi land in the map's folder.
                Assert.Equal(3, Directory.GetFiles(Path.Combine(dir, "Sygic", "Maps", "TA", "nor.ta.2021.04")).Length);
            }
        }
    }
}
