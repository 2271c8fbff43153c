namespace SygicMaps
{
    partial class Form_Database
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Database));
            this.listView1 = new System.Windows.Forms.ListView();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.regionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.africaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.asiaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.australiaAndNewZealandToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.europeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.middleEastToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.northAmericaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.southAmericaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.button_sort_down = new System.Windows.Forms.Button();
            this.button_sort_up = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label_search = new System.Windows.Forms.Label();
            this.textBox_search = new System.Windows.Forms.TextBox();
            this.textBox_country = new System.Windows.Forms.TextBox();
            this.textBox_Code = new System.Windows.Forms.TextBox();
            this.textBox_Splits = new System.Windows.Forms.TextBox();
            this.label_Country = new System.Windows.Forms.Label();
            this.label_Code = new System.Windows.Forms.Label();
            this.label_Splits = new System.Windows.Forms.Label();
            this.button_Add = new System.Windows.Forms.Button();
            this.button_Remove = new System.Windows.Forms.Button();
            this.button_Update = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label_notes = new System.Windows.Forms.Label();
            this.textBox_Notes = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.menuStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(8, 39);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(284, 150);
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.regionToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(312, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // regionToolStripMenuItem
            // 
            this.regionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.africaToolStripMenuItem,
            this.asiaToolStripMenuItem,
            this.australiaAndNewZealandToolStripMenuItem,
            this.europeToolStripMenuItem,
            this.middleEastToolStripMenuItem,
            this.northAmericaToolStripMenuItem,
            this.southAmericaToolStripMenuItem});
            this.regionToolStripMenuItem.Name = "regionToolStripMenuItem";
            this.regionToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
            this.regionToolStripMenuItem.Text = "Region";
            // 
            // africaToolStripMenuItem
            // 
            this.africaToolStripMenuItem.Name = "africaToolStripMenuItem";
            this.africaToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.africaToolStripMenuItem.Text = "Africa";
            this.africaToolStripMenuItem.Click += new System.EventHandler(this.africaToolStripMenuItem_Click);
            // 
            // asiaToolStripMenuItem
            // 
            this.asiaToolStripMenuItem.Name = "asiaToolStripMenuItem";
            this.asiaToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.asiaToolStripMenuItem.Text = "Asia";
            this.asiaToolStripMenuItem.Click += new System.EventHandler(this.asiaToolStripMenuItem_Click);
            // 
            // australiaAndNewZealandToolStripMenuItem
            // 
            this.australiaAndNewZealandToolStripMenuItem.Name = "australiaAndNewZealandToolStripMenuItem";
            this.australiaAndNewZealandToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.australiaAndNewZealandToolStripMenuItem.Text = "Australia and New Zealand";
            this.australiaAndNewZealandToolStripMenuItem.Click += new System.EventHandler(this.australiaAndNewZealandToolStripMenuItem_Click);
            // 
            // europeToolStripMenuItem
            // 
            this.europeToolStripMenuItem.Name = "europeToolStripMenuItem";
            this.europeToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.europeToolStripMenuItem.Text = "Europe";
            this.europeToolStripMenuItem.Click += new System.EventHandler(this.europeToolStripMenuItem_Click);
            // 
            // middleEastToolStripMenuItem
            // 
            this.middleEastToolStripMenuItem.Name = "middleEastToolStripMenuItem";
            this.middleEastToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.middleEastToolStripMenuItem.Text = "Middle East";
            this.middleEastToolStripMenuItem.Click += new System.EventHandler(this.middleEastToolStripMenuItem_Click);
            // 
            // northAmericaToolStripMenuItem
            // 
            this.northAmericaToolStripMenuItem.Name = "northAmericaToolStripMenuItem";
            this.northAmericaToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.northAmericaToolStripMenuItem.Text = "North America";
            this.northAmericaToolStripMenuItem.Click += new System.EventHandler(this.northAmericaToolStripMenuItem_Click);
            // 
            // southAmericaToolStripMenuItem
            // 
            this.southAmericaToolStripMenuItem.Name = "southAmericaToolStripMenuItem";
            this.southAmericaToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.southAmericaToolStripMenuItem.Text = "South America";
            this.southAmericaToolStripMenuItem.Click += new System.EventHandler(this.southAmericaToolStripMenuItem_Click);
            // 
            // button_sort_down
            // 
            this.button_sort_down.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_sort_down.FlatAppearance.BorderSize = 0;
            this.button_sort_down.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_sort_down.Image = ((System.Drawing.Image)(resources.GetObject("button_sort_down.Image")));
            this.button_sort_down.Location = new System.Drawing.Point(10, 16);
            this.button_sort_down.Name = "button_sort_down";
            this.button_sort_down.Size = new System.Drawing.Size(16, 16);
            this.button_sort_down.TabIndex = 11;
            this.button_sort_down.TabStop = false;
            this.toolTip1.SetToolTip(this.button_sort_down, "Sort A-Z");
            this.button_sort_down.UseVisualStyleBackColor = true;
            this.button_sort_down.Click += new System.EventHandler(this.button_sort_down_Click);
            // 
            // button_sort_up
            // 
            this.button_sort_up.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_sort_up.FlatAppearance.BorderSize = 0;
            this.button_sort_up.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_sort_up.Image = ((System.Drawing.Image)(resources.GetObject("button_sort_up.Image")));
            this.button_sort_up.Location = new System.Drawing.Point(31, 16);
            this.button_sort_up.Name = "button_sort_up";
            this.button_sort_up.Size = new System.Drawing.Size(16, 16);
            this.button_sort_up.TabIndex = 12;
            this.button_sort_up.TabStop = false;
            this.toolTip1.SetToolTip(this.button_sort_up, "Sort Z-A");
            this.button_sort_up.UseVisualStyleBackColor = true;
            this.button_sort_up.Click += new System.EventHandler(this.button_sort_up_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label_search);
            this.groupBox1.Controls.Add(this.textBox_search);
            this.groupBox1.Controls.Add(this.button_sort_down);
            this.groupBox1.Controls.Add(this.listView1);
            this.groupBox1.Controls.Add(this.button_sort_up);
            this.groupBox1.Location = new System.Drawing.Point(6, 25);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(300, 198);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Database Info";
            // 
            // label_search
            // 
            this.label_search.AutoSize = true;
            this.label_search.Location = new System.Drawing.Point(123, 16);
            this.label_search.Name = "label_search";
            this.label_search.Size = new System.Drawing.Size(27, 13);
            this.label_search.TabIndex = 20;
            this.label_search.Text = "Find";
            // 
            // textBox_search
            // 
            this.textBox_search.Location = new System.Drawing.Point(152, 13);
            this.textBox_search.Name = "textBox_search";
            this.textBox_search.Size = new System.Drawing.Size(140, 20);
            this.textBox_search.TabIndex = 17;
            this.toolTip1.SetToolTip(this.textBox_search, "Search for country or code");
            this.textBox_search.TextChanged += new System.EventHandler(this.textBox_search_TextChanged);
            // 
            // textBox_country
            // 
            this.textBox_country.Location = new System.Drawing.Point(8, 30);
            this.textBox_country.Name = "textBox_country";
            this.textBox_country.Size = new System.Drawing.Size(284, 20);
            this.textBox_country.TabIndex = 14;
            this.textBox_country.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.textBox_country, "Name of country map");
            // 
            // textBox_Code
            // 
            this.textBox_Code.Location = new System.Drawing.Point(8, 73);
            this.textBox_Code.Name = "textBox_Code";
            this.textBox_Code.Size = new System.Drawing.Size(91, 20);
            this.textBox_Code.TabIndex = 15;
            this.textBox_Code.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.textBox_Code, "3 letter country code");
            // 
            // textBox_Splits
            // 
            this.textBox_Splits.Location = new System.Drawing.Point(104, 73);
            this.textBox_Splits.Name = "textBox_Splits";
            this.textBox_Splits.Size = new System.Drawing.Size(92, 20);
            this.textBox_Splits.TabIndex = 16;
            this.textBox_Splits.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.textBox_Splits, "Number of split maps for country");
            // 
            // label_Country
            // 
            this.label_Country.AutoSize = true;
            this.label_Country.Location = new System.Drawing.Point(129, 12);
            this.label_Country.Name = "label_Country";
            this.label_Country.Size = new System.Drawing.Size(43, 13);
            this.label_Country.TabIndex = 17;
            this.label_Country.Text = "Country";
            // 
            // label_Code
            // 
            this.label_Code.AutoSize = true;
            this.label_Code.Location = new System.Drawing.Point(36, 55);
            this.label_Code.Name = "label_Code";
            this.label_Code.Size = new System.Drawing.Size(32, 13);
            this.label_Code.TabIndex = 18;
            this.label_Code.Text = "Code";
            // 
            // label_Splits
            // 
            this.label_Splits.AutoSize = true;
            this.label_Splits.Location = new System.Drawing.Point(131, 55);
            this.label_Splits.Name = "label_Splits";
            this.label_Splits.Size = new System.Drawing.Size(32, 13);
            this.label_Splits.TabIndex = 19;
            this.label_Splits.Text = "Splits";
            // 
            // button_Add
            // 
            this.button_Add.Location = new System.Drawing.Point(7, 99);
            this.button_Add.Name = "button_Add";
            this.button_Add.Size = new System.Drawing.Size(92, 23);
            this.button_Add.TabIndex = 20;
            this.button_Add.Text = "Add";
            this.toolTip1.SetToolTip(this.button_Add, "Add to database");
            this.button_Add.UseVisualStyleBackColor = true;
            this.button_Add.Click += new System.EventHandler(this.button_Add_Click);
            // 
            // button_Remove
            // 
            this.button_Remove.Location = new System.Drawing.Point(104, 99);
            this.button_Remove.Name = "button_Remove";
            this.button_Remove.Size = new System.Drawing.Size(92, 23);
            this.button_Remove.TabIndex = 21;
            this.button_Remove.Text = "Remove";
            this.toolTip1.SetToolTip(this.button_Remove, "Remove from database");
            this.button_Remove.UseVisualStyleBackColor = true;
            this.button_Remove.Click += new System.EventHandler(this.button_Remove_Click);
            // 
            // button_Update
            // 
            this.button_Update.Location = new System.Drawing.Point(201, 99);
            this.button_Update.Name = "button_Update";
            this.button_Update.Size = new System.Drawing.Size(92, 23);
            this.button_Update.TabIndex = 22;
            this.button_Update.Text = "Update";
            this.toolTip1.SetToolTip(this.button_Update, "Update database");
            this.button_Update.UseVisualStyleBackColor = true;
            this.button_Update.Click += new System.EventHandler(this.button_Update_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label_notes);
            this.groupBox2.Controls.Add(this.textBox_Notes);
            this.groupBox2.Controls.Add(this.label_Country);
            this.groupBox2.Controls.Add(this.button_Update);
            this.groupBox2.Controls.Add(this.textBox_country);
            this.groupBox2.Controls.Add(this.button_Remove);
            this.groupBox2.Controls.Add(this.textBox_Code);
            this.groupBox2.Controls.Add(this.button_Add);
            this.groupBox2.Controls.Add(this.textBox_Splits);
            this.groupBox2.Controls.Add(this.label_Splits);
            this.groupBox2.Controls.Add(this.label_Code);
            this.groupBox2.Location = new System.Drawing.Point(6, 230);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(300, 131);
            this.groupBox2.TabIndex = 23;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Edit";
            // 
            // label_notes
            // 
            this.label_notes.AutoSize = true;
            this.label_notes.Location = new System.Drawing.Point(227, 55);
            this.label_notes.Name = "label_notes";
            this.label_notes.Size = new System.Drawing.Size(35, 13);
            this.label_notes.TabIndex = 24;
            this.label_notes.Text = "Notes";
            // 
            // textBox_Notes
            // 
            this.textBox_Notes.Location = new System.Drawing.Point(201, 73);
            this.textBox_Notes.Name = "textBox_Notes";
            this.textBox_Notes.Size = new System.Drawing.Size(91, 20);
            this.textBox_Notes.TabIndex = 23;
            this.textBox_Notes.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.textBox_Notes, "Number of split maps for country");
            // 
            // Form_Database
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(312, 367);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "Form_Database";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Database";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem regionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem africaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem asiaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem australiaAndNewZealandToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem europeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem middleEastToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem northAmericaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem southAmericaToolStripMenuItem;
        private System.Windows.Forms.Button button_sort_down;
        private System.Windows.Forms.Button button_sort_up;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox textBox_country;
        private System.Windows.Forms.TextBox textBox_Code;
        private System.Windows.Forms.TextBox textBox_Splits;
        private System.Windows.Forms.Label label_Country;
        private System.Windows.Forms.Label label_Code;
        private System.Windows.Forms.Label label_Splits;
        private System.Windows.Forms.Button button_Add;
        private System.Windows.Forms.Button button_Remove;
        private System.Windows.Forms.Button button_Update;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label_search;
        private System.Windows.Forms.TextBox textBox_search;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label label_notes;
        private System.Windows.Forms.TextBox textBox_Notes;
    }
}
