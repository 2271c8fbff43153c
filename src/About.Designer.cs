namespace SygicMaps
{
    partial class About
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
            this.textBox_notes = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textBox_notes
            // 
            this.textBox_notes.Location = new System.Drawing.Point(8, 8);
            this.textBox_notes.Multiline = true;
            this.textBox_notes.Name = "textBox_notes";
            this.textBox_notes.ReadOnly = true;
            this.textBox_notes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_notes.Size = new System.Drawing.Size(296, 240);
            this.textBox_notes.TabIndex = 0;
            this.textBox_notes.Text = "Map Date is the map month, written yyyy.MM.\r\n" +
    "Left click the date to set 2020.09, right click it to set this month, double click it to forget the saved month.\r\n\r\n" +
    "Max Skips is how many files may be missed before an empty map is stopped and removed.\r\n" +
    "Skip404 skips missing files and goes on with the others.\r\n\r\n" +
    "DL Region downloads every map of the region, one after the other.\r\n\r\n" +
    "Double click a row to start its download.\r\n\r\n" +
    "Maps are saved under Sygic/Maps/TA.";
            // 
            // About
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(312, 256);
            this.Controls.Add(this.textBox_notes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "About";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Notes";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBox_notes;
    }
}
