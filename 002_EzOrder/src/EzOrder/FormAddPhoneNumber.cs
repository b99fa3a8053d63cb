/*
 * A modal prompt asking whether to add a phone number. The caller sets its public fields before
 * showing it and reads back m_DialogResult, m_strTextBox1 and m_b3rdDelivery afterward. The load
 * handler applies m_strMsg, m_bNoButton and m_bShowEditBox. In single-button mode the No button
 * becomes OK, and a one-second timer counts m_iTimeDuration down and closes the form at zero. The
 * text box can be filled from a number pad, a phone list or a key pad opened from this form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EzOrder
{
	public class FormAddPhoneNumber : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button Yes;
		public string m_strMsg = "";
		/// <summary>
		/// Seconds left before auto-close; counted down only when m_bNoButton is set.
		/// </summary>
		public int m_iTimeDuration = 20;
		public bool m_b3rdDelivery;
		public bool m_bNoButton;
		public bool m_bShowEditBox;
		public string m_strTextBox1 = "";
		private System.Windows.Forms.Label labelMessage;
		private System.Windows.Forms.Button No;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.Label labelTimeElapse;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.PictureBox pictureBoxPhoneOrderFor2;
		public DialogResult m_DialogResult;
		private CheckBox checkBoxThirdDelivery;
		public FormMainTab m_ptMainTab;

		public FormAddPhoneNumber()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAddPhoneNumber));
            this.Yes = new System.Windows.Forms.Button();
            this.No = new System.Windows.Forms.Button();
            this.labelMessage = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.labelTimeElapse = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.pictureBoxPhoneOrderFor2 = new System.Windows.Forms.PictureBox();
            this.checkBoxThirdDelivery = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPhoneOrderFor2)).BeginInit();
            this.SuspendLayout();
            // 
            // Yes
            // 
            this.Yes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.Yes.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F);
            this.Yes.Location = new System.Drawing.Point(66, 177);
            this.Yes.Name = "Yes";
            this.Yes.Size = new System.Drawing.Size(99, 59);
            this.Yes.TabIndex = 1;
            this.Yes.Text = "Yes";
            this.Yes.Click += new System.EventHandler(this.Yes_Click);
            // 
            // No
            // 
            this.No.DialogResult = System.Windows.Forms.DialogResult.No;
            this.No.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F);
            this.No.Location = new System.Drawing.Point(171, 176);
            this.No.Name = "No";
            this.No.Size = new System.Drawing.Size(97, 58);
            this.No.TabIndex = 2;
            this.No.Text = "No";
            this.No.Click += new System.EventHandler(this.No_Click);
            // 
            // labelMessage
            // 
            this.labelMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold);
            this.labelMessage.ForeColor = System.Drawing.Color.Blue;
            this.labelMessage.Location = new System.Drawing.Point(3, 8);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(296, 52);
            this.labelMessage.TabIndex = 3;
            this.labelMessage.Text = "Add Phone Number?";
            // 
            // labelTimeElapse
            // 
            this.labelTimeElapse.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelTimeElapse.ForeColor = System.Drawing.Color.Red;
            this.labelTimeElapse.Location = new System.Drawing.Point(487, 209);
            this.labelTimeElapse.Name = "labelTimeElapse";
            this.labelTimeElapse.Size = new System.Drawing.Size(32, 23);
            this.labelTimeElapse.TabIndex = 4;
            // 
            // textBox1
            // 
            this.textBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F);
            this.textBox1.Location = new System.Drawing.Point(67, 63);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(201, 38);
            this.textBox1.TabIndex = 5;
            this.textBox1.DoubleClick += new System.EventHandler(this.textBox1_DoubleClick);
            // 
            // pictureBoxPhoneOrderFor2
            // 
            this.pictureBoxPhoneOrderFor2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBoxPhoneOrderFor2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxPhoneOrderFor2.Image")));
            this.pictureBoxPhoneOrderFor2.Location = new System.Drawing.Point(14, 66);
            this.pictureBoxPhoneOrderFor2.Name = "pictureBoxPhoneOrderFor2";
            this.pictureBoxPhoneOrderFor2.Size = new System.Drawing.Size(40, 32);
            this.pictureBoxPhoneOrderFor2.TabIndex = 103;
            this.pictureBoxPhoneOrderFor2.TabStop = false;
            this.pictureBoxPhoneOrderFor2.Click += new System.EventHandler(this.pictureBoxPhoneOrderFor2_Click);
            // 
            // checkBoxThirdDelivery
            // 
            this.checkBoxThirdDelivery.AllowDrop = true;
            this.checkBoxThirdDelivery.AutoSize = true;
            this.checkBoxThirdDelivery.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold);
            this.checkBoxThirdDelivery.Location = new System.Drawing.Point(65, 127);
            this.checkBoxThirdDelivery.Name = "checkBoxThirdDelivery";
            this.checkBoxThirdDelivery.Size = new System.Drawing.Size(220, 29);
            this.checkBoxThirdDelivery.TabIndex = 104;
            this.checkBoxThirdDelivery.Text = "3rd Party Delivery";
            this.checkBoxThirdDelivery.UseVisualStyleBackColor = true;
            this.checkBoxThirdDelivery.CheckedChanged += new System.EventHandler(this.checkBoxThirdDelivery_CheckedChanged);
            // 
            // FormAddPhoneNumber
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(303, 261);
            this.ControlBox = false;
            this.Controls.Add(this.checkBoxThirdDelivery);
            this.Controls.Add(this.pictureBoxPhoneOrderFor2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.labelTimeElapse);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.No);
            this.Controls.Add(this.Yes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "FormAddPhoneNumber";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Message";
            this.Load += new System.EventHandler(this.FormAddPhoneNumber_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPhoneOrderFor2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		public void Timer_Tick(object sender, EventArgs eArgs)
		{		
			m_iTimeDuration--;
			labelTimeElapse.Text = m_iTimeDuration.ToString();
			// At the default of 20, the tick that takes the count from 1 to 0 disposes the form
			// about 20 seconds after load.
			if (m_iTimeDuration <= 0 && m_bNoButton)
				Dispose();
		}

		private void No_Click(object sender, System.EventArgs e)
		{
			m_DialogResult = DialogResult.No;
			Dispose();
		}

		private void Yes_Click(object sender, System.EventArgs e)
		{
			// The button's DialogResult of Yes closes the modal form after this handler, so the
			// text is copied here; with the edit box hidden, m_strTextBox1 keeps its prior value.
			if (m_bShowEditBox)
				m_strTextBox1 = textBox1.Text;

			m_DialogResult = DialogResult.Yes;
		}

		private void FormAddPhoneNumber_Load(object sender, System.EventArgs e)
		{
			labelMessage.Text = m_strMsg;
			if (!m_bNoButton)		
			{
				Yes.Visible = true;
				No.Visible = true;
			}
			else
			{
				int width = this.Width;
				int posXofNo = No.Location.X;
				int posYofNo = No.Location.Y;
				// No at X 171 with width 97 moves to X 74, taking the place of the hidden Yes
				// button.
				No.Location = new System.Drawing.Point(posXofNo - No.Width, posYofNo);  // moving No button to the left

				Yes.Visible = false;
				No.Visible = true;
				No.Text = "OK";
			}

			if (m_bShowEditBox)
			{
				textBox1.Visible = true;
				textBox1.Text = m_strTextBox1;
			}
			else
				textBox1.Visible = false;

			labelMessage.Update();

			if (m_bNoButton)
			{
				timer1.Interval = 1000;
				timer1.Start();
				timer1.Tick += new System.EventHandler(Timer_Tick);
			}
			// Stays None until a button handler sets it, so a timer close reports None.
			m_DialogResult = DialogResult.None;

			TopMost = true;
			WindowState = FormWindowState.Normal;
		}

		private void textBox1_DoubleClick(object sender, EventArgs e)
		{
			FormNumPad formNumPadLast5DigitOfCell = new FormNumPad();
			formNumPadLast5DigitOfCell.m_strEntry = textBox1.Text;
			// The pad edits a copy of the text; the box changes only on OK.
			if (formNumPadLast5DigitOfCell.ShowDialog() == DialogResult.OK)
				textBox1.Text = formNumPadLast5DigitOfCell.m_strEntry;
		}

		private void pictureBoxPhoneOrderFor2_Click(object sender, EventArgs e)
		{
			FormPhoneList formPhoneListNew = new FormPhoneList();
			formPhoneListNew.m_ptMainTab = m_ptMainTab;
			if (formPhoneListNew.ShowDialog() == DialogResult.OK)
				textBox1.Text = formPhoneListNew.selectPhone;
		}

		private void checkBoxThirdDelivery_CheckedChanged(object sender, EventArgs e)
		{
            // Checking opens the key pad on the current text; unchecking only clears the flag and
            // keeps any text already entered.
            if (checkBoxThirdDelivery.Checked)
            {
                m_b3rdDelivery = true;
                FormKeyPad formKeyPad = new FormKeyPad();
                formKeyPad.m_strEntry = textBox1.Text;
                if (formKeyPad.ShowDialog() == DialogResult.OK)
                {
                    textBox1.Text = formKeyPad.m_strEntry;
                }

            }
            else
            {
                m_b3rdDelivery = false;
            }
		}
	}
}
