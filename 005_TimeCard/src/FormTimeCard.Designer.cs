namespace TimeCard
{
    partial class FormTimeCard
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTimeCard));
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.Summary = new System.Windows.Forms.GroupBox();
            this.labelTotalHourValue = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.textBoxClockIn = new System.Windows.Forms.TextBox();
            this.textBoxClockOut = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.labelTimeSlotId = new System.Windows.Forms.Label();
            this.labelTitle = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.labelStatus = new System.Windows.Forms.Label();
            this.textBoxNote = new System.Windows.Forms.TextBox();
            this.button5 = new System.Windows.Forms.Button();
            this.Summary.SuspendLayout();
            this.SuspendLayout();
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(12, 47);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(220, 20);
            this.dateTimePicker1.TabIndex = 1;
            this.dateTimePicker1.ValueChanged += new System.EventHandler(this.dateTimePicker1_ValueChanged);
            // 
            // Summary
            // 
            this.Summary.Controls.Add(this.labelTotalHourValue);
            this.Summary.Controls.Add(this.label1);
            this.Summary.Location = new System.Drawing.Point(481, 76);
            this.Summary.Name = "Summary";
            this.Summary.Size = new System.Drawing.Size(185, 170);
            this.Summary.TabIndex = 2;
            this.Summary.TabStop = false;
            this.Summary.Text = "Summary";
            // 
            // labelTotalHourValue
            // 
            this.labelTotalHourValue.AutoSize = true;
            this.labelTotalHourValue.Location = new System.Drawing.Point(16, 42);
            this.labelTotalHourValue.Name = "labelTotalHourValue";
            this.labelTotalHourValue.Size = new System.Drawing.Size(87, 13);
            this.labelTotalHourValue.TabIndex = 2;
            this.labelTotalHourValue.Text = "Total Hour Value";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Total Hour";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(254, 47);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(209, 23);
            this.button1.TabIndex = 3;
            this.button1.Text = "Punch";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.listView1.FullRowSelect = true;
            this.listView1.Location = new System.Drawing.Point(12, 76);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(451, 250);
            this.listView1.TabIndex = 4;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "#";
            this.columnHeader1.Width = 50;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Clock In";
            this.columnHeader2.Width = 125;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Clock Out";
            this.columnHeader3.Width = 125;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Hours-Mins";
            this.columnHeader4.Width = 100;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Note";
            // 
            // textBoxClockIn
            // 
            this.textBoxClockIn.Location = new System.Drawing.Point(52, 332);
            this.textBoxClockIn.Name = "textBoxClockIn";
            this.textBoxClockIn.Size = new System.Drawing.Size(172, 20);
            this.textBoxClockIn.TabIndex = 5;
            // 
            // textBoxClockOut
            // 
            this.textBoxClockOut.Location = new System.Drawing.Point(291, 334);
            this.textBoxClockOut.Name = "textBoxClockOut";
            this.textBoxClockOut.Size = new System.Drawing.Size(172, 20);
            this.textBoxClockOut.TabIndex = 6;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(481, 332);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(81, 23);
            this.button2.TabIndex = 7;
            this.button2.Text = "Update";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // labelTimeSlotId
            // 
            this.labelTimeSlotId.AutoSize = true;
            this.labelTimeSlotId.Location = new System.Drawing.Point(12, 335);
            this.labelTimeSlotId.Name = "labelTimeSlotId";
            this.labelTimeSlotId.Size = new System.Drawing.Size(0, 13);
            this.labelTimeSlotId.TabIndex = 3;
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Location = new System.Drawing.Point(9, 19);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(27, 13);
            this.labelTitle.TabIndex = 3;
            this.labelTitle.Text = "Title";
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(479, 47);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(187, 23);
            this.button3.TabIndex = 8;
            this.button3.Text = "Monthly Details";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(582, 333);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(86, 23);
            this.button4.TabIndex = 9;
            this.button4.Text = "Add New";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.Location = new System.Drawing.Point(12, 366);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(37, 13);
            this.labelStatus.TabIndex = 3;
            this.labelStatus.Text = "Status";
            // 
            // textBoxNote
            // 
            this.textBoxNote.Location = new System.Drawing.Point(481, 252);
            this.textBoxNote.MaxLength = 200;
            this.textBoxNote.Multiline = true;
            this.textBoxNote.Name = "textBoxNote";
            this.textBoxNote.Size = new System.Drawing.Size(187, 74);
            this.textBoxNote.TabIndex = 10;
            this.textBoxNote.Text = "Note";
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(481, 358);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(187, 23);
            this.button5.TabIndex = 11;
            this.button5.Text = "Approve/Un-Approve";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // FormTimeCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(678, 384);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.textBoxNote);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.labelTimeSlotId);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.textBoxClockOut);
            this.Controls.Add(this.textBoxClockIn);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.Summary);
            this.Controls.Add(this.dateTimePicker1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormTimeCard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Time Card";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FormTimeCard_Load);
            this.Summary.ResumeLayout(false);
            this.Summary.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.GroupBox Summary;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.Label labelTotalHourValue;
        private System.Windows.Forms.TextBox textBoxClockIn;
        private System.Windows.Forms.TextBox textBoxClockOut;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label labelTimeSlotId;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.TextBox textBoxNote;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.ColumnHeader columnHeader5;
    }
}
