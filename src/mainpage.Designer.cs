namespace SygicMaps
{
    partial class MainPage
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainPage));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.regionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.africaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.asiaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.australiaAndNewZealandToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.europeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.middleEastToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.northAmericaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.southAmericaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dBEditToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.browseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.notesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listView1 = new System.Windows.Forms.ListView();
            this.textBox_date = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.consolebox = new System.Windows.Forms.RichTextBox();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.button_sort_up = new System.Windows.Forms.Button();
            this.button_sort_down = new System.Windows.Forms.Button();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.button_Download = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label_find = new System.Windows.Forms.Label();
            this.textBox_Search = new System.Windows.Forms.TextBox();
            this.comboBox_skips = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.checkBox_404 = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.menuStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.regionToolStripMenuItem,
            this.dBEditToolStripMenuItem,
            this.browseToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(312, 24);
            this.menuStrip1.TabIndex = 0;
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
            this.regionToolStripMenuItem.ToolTipText = "Select map region";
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
            this.middleEastToolStripMenuItem.Text = "MiddleEast";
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
            // dBEditToolStripMenuItem
            // 
            this.dBEditToolStripMenuItem.Name = "dBEditToolStripMenuItem";
            this.dBEditToolStripMenuItem.Size = new System.Drawing.Size(57, 20);
            this.dBEditToolStripMenuItem.Text = "DB Edit";
            this.dBEditToolStripMenuItem.ToolTipText = "Edit database";
            this.dBEditToolStripMenuItem.Click += new System.EventHandler(this.dBEditToolStripMenuItem_Click);
            // 
            // browseToolStripMenuItem
            // 
            this.browseToolStripMenuItem.Name = "browseToolStripMenuItem";
            this.browseToolStripMenuItem.Size = new System.Drawing.Size(57, 20);
            this.browseToolStripMenuItem.Text = "Browse";
            this.browseToolStripMenuItem.ToolTipText = "Explore maps folder";
            this.browseToolStripMenuItem.Click += new System.EventHandler(this.browseToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem1,
            this.notesToolStripMenuItem});
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.aboutToolStripMenuItem.Text = "Info";
            this.aboutToolStripMenuItem.ToolTipText = "Handy information";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem1
            // 
            this.aboutToolStripMenuItem1.Name = "aboutToolStripMenuItem1";
            this.aboutToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.aboutToolStripMenuItem1.Text = "About";
            this.aboutToolStripMenuItem1.Click += new System.EventHandler(this.aboutToolStripMenuItem1_Click);
            // 
            // notesToolStripMenuItem
            // 
            this.notesToolStripMenuItem.Name = "notesToolStripMenuItem";
            this.notesToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.notesToolStripMenuItem.Text = "Notes";
            this.notesToolStripMenuItem.Click += new System.EventHandler(this.notesToolStripMenuItem_Click);
            // 
            // listView1
            // 
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(8, 39);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(284, 150);
            this.listView1.TabIndex = 1;
            this.toolTip1.SetToolTip(this.listView1, "Double click to start downloading");
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
            // 
            // textBox_date
            // 
            this.textBox_date.Location = new System.Drawing.Point(224, 13);
            this.textBox_date.Name = "textBox_date";
            this.textBox_date.ShortcutsEnabled = false;
            this.textBox_date.Size = new System.Drawing.Size(68, 20);
            this.textBox_date.TabIndex = 3;
            this.toolTip1.SetToolTip(this.textBox_date, "Right click to reset");
            this.textBox_date.WordWrap = false;
            this.textBox_date.TextChanged += new System.EventHandler(this.textBox_date_TextChanged);
            this.textBox_date.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.textBox_date_MouseDoubleClick);
            this.textBox_date.MouseUp += new System.Windows.Forms.MouseEventHandler(this.textBox_date_MouseUp);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(168, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Map Date";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // consolebox
            // 
            this.consolebox.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.consolebox.DetectUrls = false;
            this.consolebox.Font = new System.Drawing.Font("Cambria", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.consolebox.ForeColor = System.Drawing.Color.Black;
            this.consolebox.Location = new System.Drawing.Point(8, 16);
            this.consolebox.Name = "consolebox";
            this.consolebox.Size = new System.Drawing.Size(284, 107);
            this.consolebox.TabIndex = 5;
            this.consolebox.Text = "";
            this.toolTip1.SetToolTip(this.consolebox, "Information about current download");
            // 
            // progressBar
            // 
            this.progressBar.BackColor = System.Drawing.Color.White;
            this.progressBar.Enabled = false;
            this.progressBar.ForeColor = System.Drawing.Color.Aqua;
            this.progressBar.Location = new System.Drawing.Point(8, 130);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(284, 23);
            this.progressBar.Step = 5;
            this.progressBar.TabIndex = 6;
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(224, 15);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(68, 23);
            this.button_Cancel.TabIndex = 7;
            this.button_Cancel.Text = "Cancel";
            this.toolTip1.SetToolTip(this.button_Cancel, "Cancel all downloads");
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(150, 19);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(77, 17);
            this.checkBox1.TabIndex = 8;
            this.checkBox1.Text = "DL Region";
            this.toolTip1.SetToolTip(this.checkBox1, "Download entire region");
            this.checkBox1.UseVisualStyleBackColor = true;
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
            this.button_sort_up.TabIndex = 9;
            this.button_sort_up.TabStop = false;
            this.toolTip1.SetToolTip(this.button_sort_up, "Sort  Z-A");
            this.button_sort_up.UseVisualStyleBackColor = true;
            this.button_sort_up.Click += new System.EventHandler(this.button_sort_up_Click);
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
            this.button_sort_down.TabIndex = 10;
            this.button_sort_down.TabStop = false;
            this.toolTip1.SetToolTip(this.button_sort_down, "Sort A-Z");
            this.button_sort_down.UseVisualStyleBackColor = true;
            this.button_sort_down.Click += new System.EventHandler(this.button_sort_down_Click);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // button_Download
            // 
            this.button_Download.Location = new System.Drawing.Point(8, 15);
            this.button_Download.Name = "button_Download";
            this.button_Download.Size = new System.Drawing.Size(68, 23);
            this.button_Download.TabIndex = 11;
            this.button_Download.Text = "Download";
            this.toolTip1.SetToolTip(this.button_Download, "Start downloading map(s)");
            this.button_Download.UseVisualStyleBackColor = true;
            this.button_Download.Click += new System.EventHandler(this.button_Download_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.consolebox);
            this.groupBox1.Controls.Add(this.progressBar);
            this.groupBox1.Location = new System.Drawing.Point(6, 249);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(300, 162);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Download Info";
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.label_find);
            this.groupBox2.Controls.Add(this.textBox_Search);
            this.groupBox2.Controls.Add(this.comboBox_skips);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.listView1);
            this.groupBox2.Controls.Add(this.textBox_date);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.button_sort_down);
            this.groupBox2.Controls.Add(this.button_sort_up);
            this.groupBox2.Location = new System.Drawing.Point(6, 25);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(300, 225);
            this.groupBox2.TabIndex = 13;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Database Info";
            // 
            // label_find
            // 
            this.label_find.AutoSize = true;
            this.label_find.Location = new System.Drawing.Point(7, 200);
            this.label_find.Name = "label_find";
            this.label_find.Size = new System.Drawing.Size(27, 13);
            this.label_find.TabIndex = 17;
            this.label_find.Text = "Find";
            this.label_find.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox_Search
            // 
            this.textBox_Search.Location = new System.Drawing.Point(37, 196);
            this.textBox_Search.Name = "textBox_Search";
            this.textBox_Search.Size = new System.Drawing.Size(255, 20);
            this.textBox_Search.TabIndex = 16;
            this.toolTip1.SetToolTip(this.textBox_Search, "Search region for country or code");
            this.textBox_Search.TextChanged += new System.EventHandler(this.textBox_Search_TextChanged);
            // 
            // comboBox_skips
            // 
            this.comboBox_skips.FormattingEnabled = true;
            this.comboBox_skips.Items.AddRange(new object[] {
            "2",
            "3",
            "4"});
            this.comboBox_skips.Location = new System.Drawing.Point(133, 13);
            this.comboBox_skips.Name = "comboBox_skips";
            this.comboBox_skips.Size = new System.Drawing.Size(32, 21);
            this.comboBox_skips.TabIndex = 15;
            this.toolTip1.SetToolTip(this.comboBox_skips, "Max file skips on downloading");
            this.comboBox_skips.SelectedIndexChanged += new System.EventHandler(this.comboBox_skips_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(75, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 13);
            this.label2.TabIndex = 14;
            this.label2.Text = "Max Skips";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.checkBox_404);
            this.groupBox3.Controls.Add(this.button_Cancel);
            this.groupBox3.Controls.Add(this.button_Download);
            this.groupBox3.Controls.Add(this.checkBox1);
            this.groupBox3.Location = new System.Drawing.Point(6, 410);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(300, 48);
            this.groupBox3.TabIndex = 14;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Download";
            // 
            // checkBox_404
            // 
            this.checkBox_404.AutoSize = true;
            this.checkBox_404.Location = new System.Drawing.Point(81, 19);
            this.checkBox_404.Name = "checkBox_404";
            this.checkBox_404.Size = new System.Drawing.Size(65, 17);
            this.checkBox_404.TabIndex = 12;
            this.checkBox_404.Text = "Skip404";
            this.toolTip1.SetToolTip(this.checkBox_404, "Skip missing file(s) on server");
            this.checkBox_404.UseVisualStyleBackColor = true;
            // 
            // MainPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(312, 464);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "MainPage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Click += new System.EventHandler(this.button_Cancel_Click);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem browseToolStripMenuItem;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.TextBox textBox_date;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RichTextBox consolebox;
        private System.Windows.Forms.ToolStripMenuItem regionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem europeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem asiaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem australiaAndNewZealandToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem middleEastToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem northAmericaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem southAmericaToolStripMenuItem;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.ToolStripMenuItem africaToolStripMenuItem;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Button button_sort_up;
        private System.Windows.Forms.Button button_sort_down;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Button button_Download;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox checkBox_404;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolStripMenuItem dBEditToolStripMenuItem;
        private System.Windows.Forms.ComboBox comboBox_skips;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem notesToolStripMenuItem;
        private System.Windows.Forms.Label label_find;
        private System.Windows.Forms.TextBox textBox_Search;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
