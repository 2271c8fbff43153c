/*
 * Lists and edits the map rows of one region table in an SQLite database, with one table per
 * region. Two fields hold the shared state: dbcode holds the SELECT the list shows, including its
 * sort direction, and SelCon holds the table name that Add, Update, Remove and search build their
 * SQL against. The region menu items set both fields. The sort buttons only rewrite the direction
 * inside dbcode. After a change, the handlers clear the list and call populatedb. populatedb
 * re-adds the column headers, loads the rows with each row's ID as a hidden fifth sub-item,
 * updates the title count and empties the search box. Selecting a row copies its visible fields
 * into the edit boxes, and Update and Remove then find the database row by that hidden ID.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Media;


namespace SygicMaps
{
    public partial class Form_Database : Form
    {
        /// <summary>
        /// Copied from MainPage.mydb once, when this class is first used, so a later change to
        /// MainPage.mydb is not seen here. It is declared before mydatabase, so the static
        /// initializer below already sees the copied value.
        /// </summary>
        public static string mydb = MainPage.mydb;
        public static string mydatabase = "Data Source=" + Form_Database.mydb;

        private int mapcount;
        /// <summary>
        /// This is the query populatedb runs. The region handlers replace it whole. The sort
        /// buttons only swap its final ASC or DESC, so any new query has to keep that ending for
        /// sorting to work.
        /// </summary>
        private string dbcode = "SELECT * from Europe ORDER BY Country COLLATE NOCASE ASC";
        /// <summary>
        /// The table name spliced into the Add, Update, Remove and search SQL. It has to name the
        /// same table as dbcode, or edits would go to a table other than the one shown. It starts
        /// as Europe to match dbcode.
        /// </summary>
        private string SelCon = "Europe";
        private int selectedurl = 2;

        public Form_Database()
        {
            InitializeComponent();

            // Alpha 0 makes the hover and press colours fully transparent, so these flat image
            // buttons show no coloured block when the mouse is over them or pressing them.
            this.button_sort_up.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 255, 255, 255);
            this.button_sort_up.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 255, 255, 255);

            this.button_sort_down.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 255, 255, 255);
            this.button_sort_down.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 255, 255, 255);

            // The first load shows the Europe table in A-Z order, as set by the field
            // initializers.
            populatedb();
        }

        /// <summary>
        /// Rebuilds the list from whatever query is in dbcode. It adds the four headers itself, so
        /// every caller clears the columns first; without that, each reload would append a second
        /// set such as Country, Code, Splits, Notes, Country, Code and so on. Any exception,
        /// including a failed open or read, is shown in a message box, and the rows read so far
        /// stay in the list.
        /// </summary>
        private void populatedb()
        {
            try
            {
                using (SQLiteConnection conn = new SQLiteConnection(mydatabase))
                {
                    conn.Open();
                    using (var cmd = new SQLiteCommand(conn))
                    {

                        cmd.CommandText = dbcode;
                        cmd.ExecuteNonQuery();

                        using (SQLiteDataReader sqlite_datareader = cmd.ExecuteReader())
                        {

                            listView1.View = View.Details;

                            listView1.Columns.Add("Country");
                            listView1.Columns.Add("Code");
                            listView1.Columns.Add("Splits");
                            listView1.Columns.Add("Notes");

                            while (sqlite_datareader.Read())
                            {
                                // These positions follow the table's column order under SELECT *:
                                // 0 Country, 1 Code, 2 Splits, 3 ID as an integer, 4 Notes.
                                // Reading a NULL or a value of another type here throws, which
                                // ends the load in the catch below.
                                string nation = sqlite_datareader.GetString(0);
                                string codes = sqlite_datareader.GetString(1);
                                string sp = sqlite_datareader.GetString(2);

                                int id = sqlite_datareader.GetInt32(3);
                                string notes = sqlite_datareader.GetString(4);
                                string idtext = id.ToString();


                                // ID goes fifth. With only four headers it isn't displayed, but it
                                // stays on the item as SubItems[4] for Remove and Update to use.
                                ListViewItem itm = new ListViewItem(new[] { nation, codes, sp, notes, idtext });
                                listView1.Items.Add(itm);
                            }
                        }
                        conn.Close();


                        listView1.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                        listView1.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);

                        map_amount();
                        // If the search box held text, this assignment raises TextChanged. The
                        // empty-text branch of that handler then clears the list and calls
                        // populatedb a second time. On that second pass the text is already empty,
                        // so no further event fires.
                        textBox_search.Text = "";

                    }

                }


            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Error is: " + ex.Message);
            }
        }

        /// <summary>
        /// Puts the current number of list rows into the window title. It is called after every
        /// full load and after every search, so the title reflects what is shown, filtered or not.
        /// </summary>
        private void map_amount()
        {

            try
            {
                mapcount = 0;

                // The loop counts one per item, so mapcount ends up equal to
                // listView1.Items.Count. An empty list gives 0.
                for (int i = 0; i < listView1.Items.Count; i++)
                {
                    mapcount++;
                }

                string mapamount = mapcount.ToString();

                // For example, a table with 12 rows sets the title to "Sygic maps in list - 12".
                this.Text = "Sygic maps in list - " + mapamount;

            }

            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Error is in map_amount: " + ex.Message);
            }
        }
        // region buttons
        private void africaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {

                selectedurl = 3;

                // Clear removes both the items and the column headers, which lets populatedb add
                // the headers again without duplicates.
                listView1.Clear();
                // The new query is written with ASC, so switching regions drops an earlier Z-A
                // choice.
                dbcode = "SELECT * from Africa ORDER BY Country COLLATE NOCASE ASC";
                // Kept in step with the table in dbcode so that later Add, Update, Remove and
                // search calls act on the Africa table now shown.
                SelCon = "Africa";
                populatedb();

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Error is: " + ex.Message);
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
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Error is: " + ex.Message);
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
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Error is: " + ex.Message);
            }
        }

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
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Error is: " + ex.Message);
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
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Error is: " + ex.Message);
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
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Error is: " + ex.Message);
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
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Error is: " + ex.Message);
            }
        }

        //sort buttons 
        private void button_sort_down_Click(object sender, EventArgs e)
        {
            try
            {
                SystemSounds.Asterisk.Play();

                listView1.Clear();
                // A plain text swap. After Z-A, "...NOCASE DESC" becomes "...NOCASE ASC". Pressing
                // A-Z when the query already ends in ASC finds no "DESC", so it leaves the query
                // unchanged and simply reloads.
                dbcode = dbcode.Replace("DESC", "ASC");
                populatedb();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Error is: " + ex.Message);
            }
        }

        private void button_sort_up_Click(object sender, EventArgs e)
        {
            try
            {
                SystemSounds.Asterisk.Play();

                listView1.Clear();
                // "...NOCASE ASC" becomes "...NOCASE DESC". Pressing again changes nothing,
                // because "DESC" does not contain "ASC", and "NOCASE" and the region table names
                // don't contain it either.
                dbcode = dbcode.Replace("ASC", "DESC");
                populatedb();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Error is: " + ex.Message);
            }
        }
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // This event also fires when a selection is cleared, for example during a reload.
                // In that case the edit boxes keep their current text.
                if (listView1.SelectedItems.Count == 0)
                {
                    return;
                }
   
                
                var item = listView1.SelectedItems[0];

                // Only the four visible fields are copied into the boxes. The ID stays on the
                // selected item and is read from there by Update and Remove.
                textBox_country.Text = item.SubItems[0].Text;
                textBox_Code.Text = item.SubItems[1].Text;
                textBox_Splits.Text = item.SubItems[2].Text;
                textBox_Notes.Text = item.SubItems[3].Text;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Error is: " + ex.Message);
            }
        }

        private void button_Add_Click(object sender, EventArgs e)
        {
            try
            {

                using (SQLiteConnection conn = new SQLiteConnection(mydatabase))
                {
                    conn.Open();
                    using (var cmd = new SQLiteCommand(conn))
                    {
                        string countryco = textBox_country.Text;
                        string codeco = textBox_Code.Text;
                        string splitsco = textBox_Splits.Text;
                        string notes = textBox_Notes.Text;


                        // The three tests are equivalent ways of checking for empty text. Notes
                        // has no such check and may be left empty.
                        if (textBox_country.Text == "" || textBox_country.Text == string.Empty || textBox_country.TextLength == 0)
                        {
                            System.Windows.Forms.MessageBox.Show("Please enter a value in the Country box");
                            return;
                        }
                        if (textBox_Code.Text == "" || textBox_Code.Text == string.Empty || textBox_Code.TextLength == 0)
                        {
                            System.Windows.Forms.MessageBox.Show("Please enter a value in the Code box");
                            return;
                        }
                        if (textBox_Splits.Text == "" || textBox_Splits.Text == string.Empty || textBox_Splits.TextLength == 0)
                        {
                            System.Windows.Forms.MessageBox.Show("Please enter a value in the Splits box");
                            return;
                        }

                        // A parameter can't stand in for a table name, so a placeholder is swapped
                        // for SelCon. SelCon only ever holds the fixed names set by the region
                        // handlers. The field values themselves are bound as parameters below.
                        string cmdText = "INSERT INTO " + "xxxx" + "(country, code, splits, notes) VALUES(@country, @code, @splits, @notes)";

                        cmdText = cmdText.Replace("xxxx", SelCon);


                        cmd.CommandText = cmdText;
                        cmd.Parameters.AddWithValue("@country", countryco);
                        cmd.Parameters.AddWithValue("@code", codeco);
                        cmd.Parameters.AddWithValue("@splits", splitsco);
                        cmd.Parameters.AddWithValue("@notes", notes);
                        cmd.Prepare();

                        cmd.ExecuteNonQuery();

                        // The connection is closed before populatedb opens its own. If one of the
                        // early validation returns above is taken instead, the using blocks
                        // dispose the connection.
                        conn.Close();

                        listView1.Items.Clear();
                        listView1.Columns.Clear();


                        // The message below uses countryco, which was read before the boxes were
                        // emptied, so it still names the added country.
                        clear();
                        
                        // dbcode is unchanged here, so the reload keeps the current region and
                        // sort direction.
                        populatedb();
                        

                        System.Windows.Forms.MessageBox.Show(countryco + " added to the database", "Done",
                        MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    }
                }

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Error is: " + ex.Message);
            }
        }

        private void clear() 
        {
            try
            {
                textBox_country.Text = "";
                textBox_Code.Text = "";
                textBox_Splits.Text= "";
                textBox_Notes.Text = "";
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Error is: " + ex.Message);
            }
        }
        private void button_Remove_Click(object sender, EventArgs e)
        {
            try
            {

                using (SQLiteConnection conn = new SQLiteConnection(mydatabase))
                {
                    conn.Open();
                    using (var cmd = new SQLiteCommand(conn))
                    {



                        // With nothing selected, the handler returns without a message. The
                        // connection opened above is still released by the using blocks.
                        if (listView1.SelectedItems.Count == 0)
                        {
                            return;
                        }

                        var item = listView1.SelectedItems[0];

                        // This item reference is kept across the reload below. The removed
                        // ListViewItem still holds its sub-item text, so the final message can
                        // still name the country.
                        if (MessageBox.Show("Remove " + item.SubItems[0].Text + " from the database?", "Remove from database!",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {

                            // Deletes by the row's ID, sub-item 4 as in Update, so a row that
                            // shares its Country name with others is removed alone.
                            string cmdText = "DELETE FROM " + SelCon + " WHERE ID = @id;";


                            cmd.CommandText = cmdText;
                            cmd.Parameters.AddWithValue("@id", item.SubItems[4].Text);
                            cmd.ExecuteNonQuery();

                            conn.Close();

                            listView1.Items.Clear();
                            listView1.Columns.Clear();

                            clear();

                            populatedb();

                            System.Windows.Forms.MessageBox.Show(item.SubItems[0].Text + " removed from the database", "Done",
                            MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);


                        }
                        else { return; }
                    }
                }

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Error is: " + ex.Message);
            }
        }

        private void button_Update_Click(object sender, EventArgs e)
        {
            try
            {

                using (SQLiteConnection conn = new SQLiteConnection(mydatabase))
                {
                    conn.Open();
                    using (var cmd = new SQLiteCommand(conn))
                    {
                        string countryco = textBox_country.Text;
                        string codeco = textBox_Code.Text;
                        string splitsco = textBox_Splits.Text;
                        string notesco = textBox_Notes.Text;

                        // The same checks as in Add, so a row can't be updated to have an empty
                        // Country, Code or Splits.
                        if (textBox_country.Text == "" || textBox_country.Text == string.Empty || textBox_country.TextLength == 0)
                        {
                            System.Windows.Forms.MessageBox.Show("Please enter a value in the Country box");
                            return;
                        }
                        if (textBox_Code.Text == "" || textBox_Code.Text == string.Empty || textBox_Code.TextLength == 0)
                        {
                            System.Windows.Forms.MessageBox.Show("Please enter a value in the Code box");
                            return;
                        }
                        if (textBox_Splits.Text == "" || textBox_Splits.Text == string.Empty || textBox_Splits.TextLength == 0)
                        {
                            System.Windows.Forms.MessageBox.Show("Please enter a value in the Splits box");
                            return;
                        }


                          // This runs after the box checks, so with empty boxes and no selection
                          // the user sees the empty-box message first.
                          if (listView1.SelectedItems.Count == 0)
                        {
                            System.Windows.Forms.MessageBox.Show("You need to click on a map to update");
                            return;
                        }

                        if (System.Windows.Forms.MessageBox.Show("Update " + countryco + " on the database?", "Update!",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {

                            // The ID comes from the selected row, but the new values come from the
                            // boxes. For example, if a user selects a row, changes Country to X
                            // and presses Update, that same row's Country becomes X. Selecting a
                            // different row first overwrites the boxes with that row's values.
                            string id_co = listView1.SelectedItems[0].SubItems[4].Text;

                            string cmdText = "UPDATE xxxx set Country = @country, Code = @code, Splits = @splits, Notes = @notes WHERE ID = @id;";

                            cmdText = cmdText.Replace("xxxx", SelCon);


                            cmd.CommandText = cmdText;
                            cmd.Parameters.AddWithValue("@country", countryco);
                            cmd.Parameters.AddWithValue("@code", codeco);
                            cmd.Parameters.AddWithValue("@splits", splitsco);
                            cmd.Parameters.AddWithValue("@notes", notesco);
                            cmd.Parameters.AddWithValue("@id", id_co);
                            cmd.Prepare();
                            cmd.ExecuteNonQuery();

                            conn.Close();

                            // The reload uses the unchanged dbcode, so the edited row reappears in
                            // the current sort order.
                            listView1.Items.Clear();
                            listView1.Columns.Clear();

                            clear();

                            populatedb();

                            System.Windows.Forms.MessageBox.Show(countryco + " updated on the database", "Done",
                            MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);

                        }
                        else { return; }
                    }
                }

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Error is: " + ex.Message);
            }
        }

        /// <summary>
        /// Filters the current region table on each keystroke. The filtered results bypass dbcode
        /// and populatedb, but use the same row layout.
        /// </summary>
        private void textBox_search_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string searchvar = textBox_search.Text;

                // An empty box restores the full list. Columns are cleared as well because
                // populatedb adds them back.
                if (string.IsNullOrEmpty(searchvar))
                {
                    listView1.Items.Clear();
                    listView1.Columns.Clear();

                    populatedb();
                }
                else
                {

                    // Only the items are cleared. The headers added by the last populatedb call
                    // stay in place for the filtered rows.
                    listView1.Items.Clear();

                    using (SQLiteConnection conn = new SQLiteConnection(mydatabase))
                    {

                        conn.Open();
                        using (var cmd = new SQLiteCommand(conn))
                        {

                            // The ORDER BY has no direction, so results are ascending whichever
                            // sort button was last pressed.
                            string cmdText = "SELECT * FROM xxxx WHERE Country LIKE @search OR Code LIKE @search ORDER BY Country COLLATE NOCASE ";

                            cmdText = cmdText.Replace("xxxx", SelCon);

                            cmd.CommandText = cmdText;
                            // The text is wrapped in % on both sides, so it matches anywhere in
                            // Country or Code. For example, typing "an" matches any country or
                            // code containing "an". A % or _ typed by the user also acts as a LIKE
                            // wildcard.
                            cmd.Parameters.AddWithValue("@search", "%" + searchvar + "%");

                            using (SQLiteDataReader sqlite_datareader = cmd.ExecuteReader())
                            {


                                while (sqlite_datareader.Read())
                                {
                                    string nation = sqlite_datareader.GetString(0);
                                    string codes = sqlite_datareader.GetString(1);
                                    string sp = sqlite_datareader.GetString(2);
                                    string notes = sqlite_datareader.GetString(4);
                                    // Column 3 is read as the integer ID and column 4 as Notes,
                                    // matching populatedb, so SubItems[4] is still the ID that
                                    // Remove and Update rely on.
                                    int id = sqlite_datareader.GetInt32(3);
                                    string idtext = id.ToString();

                                    ListViewItem itm = new ListViewItem(new[] { nation, codes, sp, notes, idtext });
                                    listView1.Items.Add(itm);
                                }
                            }
                            conn.Close();

                            listView1.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                            listView1.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);

                            // The title now shows the number of matching rows, not the size of the
                            // whole table.
                            map_amount();

                        }

                    }

                }

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Error is: " + ex.Message);
            }
        }
    }
}
