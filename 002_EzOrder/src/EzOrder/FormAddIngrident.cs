/*
 * Shows an options picker for one menu item. On load it asks the main tab for the item's
 * side-order list, takes the first entry starting with "ingredients" or "combos:", splits its text
 * on ';' and stacks one toggle button per option in panel1. A click flips a button between
 * selected and unselected. OK reads each selected caption of the form "name-$price", joins the
 * names with '+' into m_strComment, adds the prices into m_fPrice and closes with DialogResult.OK.
 * The caller must set m_ptMainTab and m_iItemID before the form loads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EzOrder
{
	public class FormAddIngrident : Form
	{
		/// <summary>
		/// Key passed to the main tab's side-order lookup; -1 until the caller assigns it.
		/// </summary>
		public int m_iItemID = -1;

		public FormMainTab m_ptMainTab;

		public float m_fFontSize = 12f;

		public string m_strComment = "";

		public string m_strPrice = "";

		public float m_fDefaultPrice;

		/// <summary>
		/// Running total of the selected option prices; OK_Click adds to it rather than resetting
		/// it.
		/// </summary>
		public float m_fPrice;

		public FormAddIngrident()
		{
			this.InitializeComponent();
		}

		private void FormAddIngrident_Load(object sender, EventArgs e)
		{
			this.vBuildIngridentButton();
		}

		private void vBuildIngridentButton()
		{
			try
			{
				// If m_ptMainTab is still null this throws, the empty catch swallows it, and the
				// panel stays empty.
				int count = this.m_ptMainTab.GetItemSideOrderItemIDListInHashTbl(this.m_iItemID).Count;
				if (count <= 0)
				{
					return;
				}
				string options = "";
				foreach (object obj in this.m_ptMainTab.GetItemSideOrderItemIDListInHashTbl(this.m_iItemID))
				{
					// Substring(12) drops the 11 letters of "ingredients" plus the one character
					// after them.
					if (obj.ToString().ToLower().StartsWith("ingredients"))
					{
						options = obj.ToString().Substring(12);
						count = options.Split(new char[]
						{
							';'
						}).Count<string>();
						break;
					}
					if (obj.ToString().ToLower().StartsWith("combos:"))
					{
						options = obj.ToString().Substring(7);
						count = options.Split(new char[]
						{
							';'
						}).Count<string>();
						break;
					}
				}
				// With one column each button spans the panel and takes panel height / (count +
				// 1), e.g. a 448-pixel panel with 3 options gives 448 / 4 = 112-pixel buttons.
				int buttonWidth = this.panel1.Width - 5;
				int x = 0;
				int y = 0;
				int columns = 1;
				int rowCount = count / columns;
				int buttonHeight = this.panel1.Height / (rowCount + 1);
				int index = 0;
				// If no entry matched, options is still "" and Split returns one empty element, so
				// one blank button is built.
				string[] array = options.Split(new char[]
				{
					';'
				});
				for (int i = 0; i < array.Length; i++)
				{
					string option = array[i];
					myButton button = new myButton();
					button.Bounds = new Rectangle(new Point(x, y), new Size(buttonWidth, buttonHeight));
					button.Name = "MoreLessNone";
					button.Font = new Font("Microsoft Sans Serif", this.m_fFontSize, FontStyle.Bold, GraphicsUnit.Point, 0);
					string caption = option.ToString();
					button.Text = caption;
					string colorName = "Black";
					// Alternates caption colours by row so neighbouring options are easy to tell
					// apart.
					if (index % 2 == 0)
					{
						colorName = "Black";
					}
					else
					{
						colorName = "Green";
					}
					button.buttonImage = null;
					button.Mark = "";
					button.ForeColor = Color.FromName(colorName);
					button.BackColor = Color.WhiteSmoke;
					button.Tag = option.ToString();
					button.Click += this.HandleIngridentItemClick;
					this.panel1.Controls.Add(button);
					index++;
					if (index % columns == 0)
					{
						x = 0;
						y += buttonHeight;
					}
					else
					{
						x += buttonWidth;
					}
				}
			}
			catch (Exception)
			{
			}
		}

		private void HandleIngridentItemClick(object sender, EventArgs e)
		{
			try
			{
				myButton button = sender as myButton;
				// A non-null buttonImage is the selection flag that OK_Click reads later.
				if (button.buttonImage != null)
				{
					button.buttonImage = null;
					button.Mark = "";
				}
				else
				{
					button.buttonImage = button.buttonImageDefault;
					button.Mark = "Selected";
				}
				button.Invalidate();
			}
			catch (Exception)
			{
			}
		}

		private void OK_Click(object sender, EventArgs e)
		{
			foreach (object obj in this.panel1.Controls)
			{
				myButton button = obj as myButton;
				if (button.buttonImage != null)
				{
					string text = button.Text;
					// Only captions with text before "-$" count. "Cheese-$1.50" and "Bacon-$2"
					// give the comment "Cheese+Bacon" and add 3.5 to m_fPrice.
					int priceIndex = text.IndexOf("-$");
					if (priceIndex > 0)
					{
						this.m_strComment += text.Substring(0, priceIndex);
						this.m_strComment += "+";
						this.m_strPrice = text.Substring(priceIndex + 2);
						float price = 0f;
						// An unparsable price leaves price at 0, so the name is still recorded but
						// nothing is added.
						float.TryParse(this.m_strPrice, out price);
						this.m_fPrice += price;
					}
				}
			}
			if (this.m_strComment.Length > 0)
			{
				this.m_strComment = this.m_strComment.Trim(new char[]
				{
					'+'
				});
			}
			base.DialogResult = DialogResult.OK;
			base.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FormAddIngrident));
			this.panel1 = new Panel();
			this.OK = new Button();
			base.SuspendLayout();
			this.panel1.Location = new Point(-1, 1);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(200, 448);
			this.panel1.TabIndex = 0;
			this.OK.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.OK.AutoSize = true;
			this.OK.Location = new Point(70, 455);
			this.OK.Name = "OK";
			this.OK.Size = new Size(75, 38);
			this.OK.TabIndex = 1;
			this.OK.Text = "OK";
			this.OK.UseVisualStyleBackColor = true;
			this.OK.Click += this.OK_Click;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(199, 495);
			base.Controls.Add(this.OK);
			base.Controls.Add(this.panel1);
			base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "FormAddIngrident";
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Options";
			base.TopMost = true;
			base.Load += this.FormAddIngrident_Load;
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private IContainer components;

		private Panel panel1;

		private Button OK;
	}
}
