/*
 * Builds sales statistic reports from the order database over a picked date range, in three modes:
 * per selected category, per checked item, or overall totals grouped by day and payment type. On
 * load the category list is filled from the Categories table, and "Load Items" fills the checked
 * item list for one selected category. The Report button runs the queries on one shared
 * connection, adds up the amounts, writes the text to a file under the application path and shows
 * that file in the read-only box. Print hands the last report file to the main tab. m_ptMainTab
 * must be assigned before the form loads, because its connection string, tax rate and non-taxable
 * lookup are read from the start.
 */
namespace EzOrder
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data;
	using System.Data.OleDb;
	using System.IO;

	public class FormReportStatistic : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button buttonPrint;
		private System.Windows.Forms.RichTextBox richTextBoxRpt;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.RadioButton radioButton1;
		private System.Windows.Forms.RadioButton radioButton2;
		private System.Windows.Forms.ListBox listBoxCategory;
		private System.Windows.Forms.DateTimePicker dateTimePickerStartDate;
		private System.Windows.Forms.DateTimePicker dateTimePickerEndDate;
		public string m_strRptFile1 = "";
		public string m_strRptFile2 = "";
		private Button button1;
		public FormMainTab m_ptMainTab;
		/// <summary>
		/// Holds one CategoryObject per row of listBoxCategory, in the same order, so a selected
		/// list index is also the index of its CategoryObject here.
		/// </summary>
		public ArrayList alCategory = new ArrayList();
		/// <summary>
		/// Holds one ItemObject per row of checkedListBoxItem, in the same order, so a checked
		/// index maps straight to its ItemObject.
		/// </summary>
		public ArrayList alItem = new ArrayList();
		private Label label1;
		private Label label2;
		private Label label3;
		private Label label4;
		private CheckedListBox checkedListBoxItem;
		private Button button2;
		private RadioButton radioButton3;

		public FormReportStatistic()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormReportStatistic));
            this.richTextBoxRpt = new System.Windows.Forms.RichTextBox();
            this.buttonPrint = new System.Windows.Forms.Button();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.dateTimePickerStartDate = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerEndDate = new System.Windows.Forms.DateTimePicker();
            this.listBoxCategory = new System.Windows.Forms.ListBox();
            this.button1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.checkedListBoxItem = new System.Windows.Forms.CheckedListBox();
            this.button2 = new System.Windows.Forms.Button();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // richTextBoxRpt
            // 
            this.richTextBoxRpt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBoxRpt.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBoxRpt.Location = new System.Drawing.Point(313, 111);
            this.richTextBoxRpt.Name = "richTextBoxRpt";
            this.richTextBoxRpt.ReadOnly = true;
            this.richTextBoxRpt.Size = new System.Drawing.Size(495, 279);
            this.richTextBoxRpt.TabIndex = 0;
            this.richTextBoxRpt.Text = "Sales Statistic";
            // 
            // buttonPrint
            // 
            this.buttonPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonPrint.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonPrint.Location = new System.Drawing.Point(406, 403);
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.Size = new System.Drawing.Size(75, 28);
            this.buttonPrint.TabIndex = 1;
            this.buttonPrint.Text = "Print";
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // radioButton1
            // 
            this.radioButton1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton1.Location = new System.Drawing.Point(20, 0);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(205, 24);
            this.radioButton1.TabIndex = 2;
            this.radioButton1.Text = "Category Sales Statistics";
            this.radioButton1.Click += new System.EventHandler(this.radioButton1_Click);
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // radioButton2
            // 
            this.radioButton2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton2.Location = new System.Drawing.Point(440, 1);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(214, 24);
            this.radioButton2.TabIndex = 4;
            this.radioButton2.Text = "Total Sales Statistics";
            this.radioButton2.Click += new System.EventHandler(this.radioButton2_Click);
            // 
            // dateTimePickerStartDate
            // 
            this.dateTimePickerStartDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePickerStartDate.Location = new System.Drawing.Point(20, 55);
            this.dateTimePickerStartDate.Name = "dateTimePickerStartDate";
            this.dateTimePickerStartDate.Size = new System.Drawing.Size(280, 24);
            this.dateTimePickerStartDate.TabIndex = 67;
            // 
            // dateTimePickerEndDate
            // 
            this.dateTimePickerEndDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F);
            this.dateTimePickerEndDate.Location = new System.Drawing.Point(313, 55);
            this.dateTimePickerEndDate.Name = "dateTimePickerEndDate";
            this.dateTimePickerEndDate.Size = new System.Drawing.Size(294, 24);
            this.dateTimePickerEndDate.TabIndex = 68;
            // 
            // listBoxCategory
            // 
            this.listBoxCategory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.listBoxCategory.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.listBoxCategory.ItemHeight = 20;
            this.listBoxCategory.Location = new System.Drawing.Point(20, 111);
            this.listBoxCategory.Name = "listBoxCategory";
            this.listBoxCategory.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.listBoxCategory.Size = new System.Drawing.Size(287, 224);
            this.listBoxCategory.TabIndex = 69;
            this.listBoxCategory.DoubleClick += new System.EventHandler(this.listBoxCategory_DoubleClick);
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(313, 403);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 28);
            this.button1.TabIndex = 70;
            this.button1.Text = "Report";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label1.Location = new System.Drawing.Point(20, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 20);
            this.label1.TabIndex = 71;
            this.label1.Text = "Start Date";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label2.Location = new System.Drawing.Point(313, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(84, 20);
            this.label2.TabIndex = 72;
            this.label2.Text = "End Date";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label3.Location = new System.Drawing.Point(20, 83);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(83, 28);
            this.label3.TabIndex = 73;
            this.label3.Text = "Category";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label4.Location = new System.Drawing.Point(313, 83);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(84, 21);
            this.label4.TabIndex = 74;
            this.label4.Text = "Result";
            // 
            // checkedListBoxItem
            // 
            this.checkedListBoxItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkedListBoxItem.FormattingEnabled = true;
            this.checkedListBoxItem.Location = new System.Drawing.Point(20, 352);
            this.checkedListBoxItem.Name = "checkedListBoxItem";
            this.checkedListBoxItem.Size = new System.Drawing.Size(287, 79);
            this.checkedListBoxItem.TabIndex = 75;
            // 
            // button2
            // 
            this.button2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.button2.Location = new System.Drawing.Point(180, 81);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(127, 29);
            this.button2.TabIndex = 76;
            this.button2.Text = "Load Items";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // radioButton3
            // 
            this.radioButton3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton3.Location = new System.Drawing.Point(231, 1);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(205, 24);
            this.radioButton3.TabIndex = 3;
            this.radioButton3.Text = "Item Sales Statistics";
            // 
            // FormReportStatistic
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(822, 438);
            this.Controls.Add(this.radioButton3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.checkedListBoxItem);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.listBoxCategory);
            this.Controls.Add(this.dateTimePickerEndDate);
            this.Controls.Add(this.dateTimePickerStartDate);
            this.Controls.Add(this.radioButton2);
            this.Controls.Add(this.radioButton1);
            this.Controls.Add(this.buttonPrint);
            this.Controls.Add(this.richTextBoxRpt);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "FormReportStatistic";
            this.Text = "Sales Statistics";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FormReportStatistic_Load);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Category mode is checked first so the Report button starts in category mode, then the
		/// category list is filled once for the life of the form.
		/// </summary>
		private void FormReportStatistic_Load(object sender, System.EventArgs e)
		{
			radioButton1.Checked = true;
			vBuildCategoryList();
		}

		/// <summary>
		/// Reads every category ordered by PositionID and takes fields by column position, not by
		/// name: column 0 is converted to the integer ID and column 1 is used as the display name.
		/// Each row adds a CategoryObject and a list row at the same position, which keeps
		/// alCategory and listBoxCategory aligned. Only OleDbException is caught; it ends the
		/// method quietly and keeps any rows already added.
		/// </summary>
		private void vBuildCategoryList()
		{
			string strSql = "";
			string theKey = "", KeyVal = "";
			strSql = "SELECT * FROM Categories order by PositionID";

			OleDbCommand cmd = null;
			OleDbConnection conn = null;

			conn = new OleDbConnection(m_ptMainTab.m_connStrOrderDB);
			cmd = new OleDbCommand(strSql, conn);

			try
			{
				conn.Open();

				OleDbDataReader dr = cmd.ExecuteReader();

				int index = 0;
				while (dr.Read())
				{
					string id = "";
					string name = "";
					string nameChinese = "";
					string points = "";
					for (int n = 0; n < dr.FieldCount; n++)
					{
						theKey = dr.GetName(n);
						KeyVal = dr.GetValue(n).ToString();
						switch (n)
						{
							case 0:
								id = KeyVal;
								break;
							case 1:
								name = KeyVal;
								break;
							case 3:
								nameChinese = KeyVal;
								break;
							case 6:
								points = KeyVal;
								break;
							default:
								break;
						}//end of switch
					}// end of for n 

					CategoryObject catObj = new CategoryObject(name, Convert.ToInt32(id));
					alCategory.Insert(index, catObj);

					listBoxCategory.Items.Add(name);

					index++;
				} // while  


				dr.Close();
				conn.Close();
			} // try
			catch (System.Data.OleDb.OleDbException)
			{
				return;
			}
		}

		/// <summary>
		/// Both the checked list and alItem are cleared first, so indices restart at zero and
		/// CheckedIndices line up with alItem. The category ID is an int, so only digits go into
		/// the SQL text. Inserting at alItem.Count appends, matching the order in which names are
		/// added to the checked list. A database error returns quietly with a partial list.
		/// </summary>
		private void vBuildItemList(int CatId)
		{
			if (checkedListBoxItem.Items.Count > 0)
			{
				checkedListBoxItem.Items.Clear();
			}
			if (alItem.Count > 0)
			{
				this.alItem.Clear();
			}
			string strSql = "";
			string theKey = "", KeyVal = "";
			strSql = "SELECT * FROM Items where CategoryID="+CatId.ToString();

			OleDbCommand cmd = null;
			OleDbConnection conn = null;

			conn = new OleDbConnection(m_ptMainTab.m_connStrOrderDB);
			cmd = new OleDbCommand(strSql, conn);

			try
			{
				conn.Open();

				OleDbDataReader dr = cmd.ExecuteReader();

				int index = 0;
				while (dr.Read())
				{
					string id = "";
					string name = "";
					for (int n = 0; n < dr.FieldCount; n++)
					{
						theKey = dr.GetName(n);
						KeyVal = dr.GetValue(n).ToString();
						switch (n)
						{
							case 0:
								id = KeyVal;
								break;
							case 1:
								name = KeyVal;
								break;
							default:
								break;
						}//end of switch
					}// end of for n 

					ItemObject itemObj = new ItemObject(name, Convert.ToInt32(id));
					int iCount = this.alItem.Count;
					alItem.Insert(iCount, itemObj);

					checkedListBoxItem.Items.Add(name);

					index++;
				} // while  


				dr.Close();
				conn.Close();
			} // try
			catch (System.Data.OleDb.OleDbException)
			{
				return;
			}
		}

		/// <summary>
		/// Nothing is printed when m_ptMainTab is null.
		/// </summary>
		private void buttonPrint_Click(object sender, System.EventArgs e)
		{
			if (m_ptMainTab != null)
			{
				// m_strRptFile1 is printed in category and item mode, m_strRptFile2 in total mode.
				// Either path is an empty string until a report has been run.
				if (radioButton1.Checked || radioButton3.Checked)
				{
					this.m_ptMainTab.vPrintingFile(this.m_strRptFile1, 8);
				}
				else
				{
					this.m_ptMainTab.vPrintingFile(this.m_strRptFile2, 8);
				}
			}
		}

		private void radioButton1_CheckedChanged(object sender, System.EventArgs e)
		{
		}

		private void radioButton2_Click(object sender, System.EventArgs e)
		{
		}

		private void radioButton1_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Only category mode requires a selection. In item mode with nothing checked, the report
		/// holds just its header and a zero total.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			if (radioButton1.Checked == true && listBoxCategory.SelectedIndices.Count == 0)
			{
				System.Windows.Forms.MessageBox.Show("Please make selection on category list.");
				return;
			}
			// The picker text is parsed and then reformatted as a short date, and only used for
			// the report heading.
			string strDateTimeStart = dateTimePickerStartDate.Text;
			DateTime dt2 = System.DateTime.Parse(strDateTimeStart);
			strDateTimeStart = dt2.ToShortDateString();


			string strDateTimeEnd = dateTimePickerEndDate.Text;

			DateTime dt3 = System.DateTime.Parse(strDateTimeEnd);
			strDateTimeEnd = dt3.ToShortDateString();


			OleDbConnection conn = null;
			string strPath = FormMainTab.m_AppPath;
			


			string strdia;

			// Builds an Access date filter with #MM/dd/yyyy# literals in invariant culture, so it
			// reads the same under any regional setting. The end bound is set to 11:59:59 PM of
			// the end day, so orders at any time on that day are included.
			strdia = string.Format(" ((Orders.OrderDateTime)>=#{0}# And (Orders.OrderDateTime)<=#{1} 11:59:59 PM#)", dt2.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture), dt3.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture));

			conn = new OleDbConnection(m_ptMainTab.m_connStrOrderDB);


			// One connection serves every query in the chosen branch and is closed at the end of
			// the method. Open sits outside any try, so a failure here is not caught in this
			// method.
			conn.Open();

			string strData = "";
			string strtr;

			strData = "";
			strtr = "";
			// cTotalSale is the grand total across all selected categories or items in one run;
			// cTotalDiscountAndOff is used only in total mode.
			float cTotalSale = 0;
			float cTotalDiscountAndOff = 0;

			if (radioButton1.Checked == true)
			{
				strData = "Category Sales Statistic\r\n";
				strtr = strtr + (strData);

				strData = "Date: " + strDateTimeStart + "---" + strDateTimeEnd + "\r\n";
				strtr = strtr + (strData);

				strData = "=======================\r\n";
				strtr = strtr + (strData);
				for (int i = 0; i < listBoxCategory.SelectedIndices.Count; i++)
				{
					float totalSale = 0;
					string strCategory = "6";

					int iIndex = listBoxCategory.SelectedIndices[i];
					CategoryObject catObj = (CategoryObject)alCategory[iIndex];
					strCategory = catObj.ID.ToString();


					// Selects every detail line of this category whose order falls in the date
					// range, leaving out detail lines with Status 3.
					string strSql = "SELECT OrderDetails.Quantity, OrderDetails.UnitPrice, OrderDetails.ItemID FROM OrderDetails INNER JOIN Orders ON OrderDetails.OrderID = Orders.OrderID WHERE(" + strdia + " AND ((OrderDetails.CategoryID)=" + strCategory + ") AND OrderDetails.Status <> 3 ) ORDER BY Orders.OrderID DESC";

					OleDbCommand cmd = new OleDbCommand(strSql, conn);
					int itemNum = 0;
					string KeyVal = "";
					string theKey;

					try
					{
						OleDbDataReader dr = cmd.ExecuteReader();
						string quantity = "";
						string price = "";
						string ItemId = "";

						while (dr.Read())
						{

							for (int n = 0; n < dr.FieldCount; n++)
							{
								theKey = dr.GetName(n);
								KeyVal = dr.GetValue(n).ToString();
								switch (n)
								{
									case 0:
										quantity = KeyVal;
										break;
									case 1:
										price = KeyVal;
										break;
									case 2:
										ItemId = KeyVal;
										break;
									default:
										break;
								}//end of switch
							}// end of for n 
							// Line amount is quantity times unit price. Unless the main tab marks
							// the item as non-taxable, tax is added as amount times (1 + rate):
							// quantity 2 at 5.00 with a rate of 0.08 gives 10 × 1.08 = 10.80.
							float totalPrice = Convert.ToSingle(quantity) * Convert.ToSingle(price);
							if (m_ptMainTab.GetItemNonTaxableInHashTbl(Convert.ToInt32(ItemId)) == true)
							{
								cTotalSale += totalPrice;
								totalSale += totalPrice;
							}
							else
							{
								cTotalSale += totalPrice * (1 + this.m_ptMainTab.sGetTaxRate());
								totalSale += totalPrice * (1 + this.m_ptMainTab.sGetTaxRate());
							}

							itemNum++;
						} // while  


						dr.Close();
					} // try
					catch (System.Data.OleDb.OleDbException exc)
					{
						string strMsg= exc.Message;
						System.Windows.Forms.MessageBox.Show("Database error: " + strMsg);
						this.Cursor = Cursors.Default;
					}
					// The name is cut to the text after its first comma when the comma is not the
					// first character: "12,Soups" becomes "Soups". The cut is stored back into the
					// shared CategoryObject, so each later run cuts again: "A,B,C" turns into
					// "B,C" and then "C".
					int keyPos=catObj.Name.IndexOf(",");
					if (keyPos>0)
					{
						catObj.Name=catObj.Name.Substring(keyPos+1);
					}
					// The {1:c} format writes the amount as currency in the current culture.
					strData = string.Format("Total sales for [{0}] ={1:c}\r\n", catObj.Name, totalSale);
					strtr = strtr + (strData);
				}// for

				strData = string.Format("Total category sales={0:c}\r\n", cTotalSale);
				strtr = strtr + (strData);


				// The file is overwritten on each run, and the box is reloaded from the file, so
				// what is shown always matches what Print will send.
				this.m_strRptFile1 = strPath + "\\CategorySale.txt";
				StreamWriter sw=new StreamWriter(this.m_strRptFile1,false);
				sw.Write(strtr);
				sw.Close();


				this.richTextBoxRpt.LoadFile(this.m_strRptFile1,RichTextBoxStreamType.PlainText);

			}// if
			else if (radioButton3.Checked == true)
			{
				strData = "Item Sales Statistic\r\n";
				strtr = strtr + (strData);

				strData = "Date: " + strDateTimeStart + "---" + strDateTimeEnd + "\r\n";
				strtr = strtr + (strData);

				strData = "=======================\r\n";
				strtr = strtr + (strData);
				// Walks the checked entries and maps each one through CheckedIndices into alItem,
				// which holds the items of the category last loaded with "Load Items".
				for (int i = 0; i < this.checkedListBoxItem.CheckedItems.Count; i++)
				{
					float totalSale = 0;
					string strItem = "6";

					int iIndex = this.checkedListBoxItem.CheckedIndices[i];
					ItemObject itemObj = (ItemObject)alItem[iIndex];
					strItem = itemObj.ID.ToString();


					string strSql = "SELECT OrderDetails.Quantity, OrderDetails.UnitPrice, OrderDetails.ItemID FROM OrderDetails INNER JOIN Orders ON OrderDetails.OrderID = Orders.OrderID WHERE(" + strdia + " AND ((OrderDetails.ItemID)=" + strItem + ") AND OrderDetails.Status <> 3 ) ORDER BY Orders.OrderID DESC";

					OleDbCommand cmd = new OleDbCommand(strSql, conn);
					int itemNum = 0;
					string KeyVal = "";
					string theKey;

					try
					{
						OleDbDataReader dr = cmd.ExecuteReader();
						string quantity = "";
						string price = "";
						string ItemId = "";

						while (dr.Read())
						{

							for (int n = 0; n < dr.FieldCount; n++)
							{
								theKey = dr.GetName(n);
								KeyVal = dr.GetValue(n).ToString();
								switch (n)
								{
									case 0:
										quantity = KeyVal;
										break;
									case 1:
										price = KeyVal;
										break;
									case 2:
										ItemId = KeyVal;
										break;
									default:
										break;
								}//end of switch
							}// end of for n 
							float totalPrice = Convert.ToSingle(quantity) * Convert.ToSingle(price);
							
							if (this.m_ptMainTab.GetItemNonTaxableInHashTbl(Convert.ToInt32(ItemId)) == true)
							{
								cTotalSale += totalPrice;
								totalSale += totalPrice;
							}
							else
							{
								cTotalSale += totalPrice * (1 +this.m_ptMainTab.sGetTaxRate());
								totalSale += totalPrice *(1+this.m_ptMainTab.sGetTaxRate());
							}
							itemNum++;
						} // while  


						dr.Close();
					} // try
					catch (System.Data.OleDb.OleDbException exc)
					{
						string strMsg = exc.Message;
						System.Windows.Forms.MessageBox.Show("Database error: " + strMsg);
						this.Cursor = Cursors.Default;
					}
					int keyPos = itemObj.Name.IndexOf(",");
					if (keyPos > 0)
					{
						itemObj.Name = itemObj.Name.Substring(keyPos + 1);
					}
					strData = string.Format("Total sales for [{0}] ={1:c}\r\n", itemObj.Name, totalSale);
					strtr = strtr + (strData);
				}// for

				strData = string.Format("Total item sales={0:c}\r\n", cTotalSale);
				strtr = strtr + (strData);


				// The item report also goes to m_strRptFile1, so in category or item mode Print
				// sends whichever of the two reports was run last.
				this.m_strRptFile1 = strPath + "\\ItemSale.txt";
				StreamWriter sw = new StreamWriter(this.m_strRptFile1, false);
				sw.Write(strtr);
				sw.Close();


				this.richTextBoxRpt.LoadFile(this.m_strRptFile1, RichTextBoxStreamType.PlainText);

			}// if

			else
			{
				strData = "Total Sales Statistic\r\n";
				strtr = strtr + (strData);

				strData = "Date: " + strDateTimeStart + "---" + strDateTimeEnd + "\r\n";
				strtr = strtr + (strData);

				strData = "===========================\r\n";
				strtr = strtr + (strData);

				// Reads the orders in range, excluding OrderStatus 3, newest OrderID first. Days
				// are grouped in that row order, not by sorted date.
				string strSql = "SELECT Orders.OrderDateTime, Orders.OrderTotal, Orders.Discount, Orders.AmountOff, Orders.PayBy FROM Orders WHERE (" + strdia + " AND ( Orders.OrderStatus <> 3 )) ORDER BY Orders.OrderID DESC";

				OleDbCommand cmd = new OleDbCommand(strSql, conn);
				int itemNum = 0;
				string KeyVal = "";
				string theKey;

				try
				{
					OleDbDataReader dr = cmd.ExecuteReader();

					string strOrderDateTime = "";
					string strDate = "";
					string strPrefDate = "";
					string strCurDate = "";
					string strTotal = "";
					string strDiscount = "";
					string strAmounOff = "";
					string strPayBy = "0";




					float iTotalCC = 0;
					float iTotalChk = 0;
					float iTotalCash = 0;
					float iTotalOth = 0;

					float iTotalCCDay = 0;
					float iTotalChkDay = 0;
					float iTotalCashDay = 0;
					float iTotalOthDay = 0;

					// The day key is the text of OrderDateTime up to its first space; a value with
					// no space leaves the current day unchanged.
					int pos = -1;
					int countForFisrtDay = 0;

					while (dr.Read())
					{


						for (int n = 0; n < dr.FieldCount; n++)
						{
							theKey = dr.GetName(n);
							KeyVal = dr.GetValue(n).ToString();
							switch (n)
							{
								case 0:
									strOrderDateTime = KeyVal;
									pos = strOrderDateTime.IndexOf(" ");
									if (pos > 0)
									{
										strCurDate = strOrderDateTime.Substring(0, pos);
										// On a change of day, the totals gathered so far belong to
										// the previous day, because the current row's amounts are
										// only added after the switch. From the second change on,
										// the first branch prints the previous day and resets the
										// day totals. On the first change, strPrefDate picks up
										// the first day and the block below prints it. If the two
										// parsed dates are less than a day apart, for example when
										// a later date comes second, that first day is not printed
										// then, and its totals roll into the next printed day.
										if (strCurDate != strDate)
										{
											if (strPrefDate != "")
											{
												strData = strDate + "\r\n";
												strtr = strtr + (strData);
												strData = string.Format("Credit Card= {0:c} \r\nCheck= {1:c}\r\nCash= {2:c} \r\nOther= {3:c}\r\n", iTotalCCDay, iTotalChkDay, iTotalCashDay, iTotalOthDay);
												strtr = strtr + (strData);

												iTotalCCDay = 0;
												iTotalChkDay = 0;
												iTotalCashDay = 0;
												iTotalOthDay = 0;
												countForFisrtDay++;
											}
											else if (strPrefDate == "")
											{
												strPrefDate = strDate;
											}
											strDate = strCurDate;
											if (strPrefDate != "")
											{
												TimeSpan ts = DateTime.Parse(strPrefDate).Subtract(DateTime.Parse(strDate));
												if (ts.Days >= 1 && countForFisrtDay == 0)
												{
													strData = strPrefDate + "\r\n";
													strtr = strtr + (strData);
													strData = string.Format("Credit Card= {0:c} \r\nCheck= {1:c}\r\nCash= {2:c} \r\nOther= {3:c}\r\n", iTotalCCDay, iTotalChkDay, iTotalCashDay, iTotalOthDay);
													strtr = strtr + (strData);

													iTotalCCDay = 0;
													iTotalChkDay = 0;
													iTotalCashDay = 0;
													iTotalOthDay = 0;
													countForFisrtDay++;
												}
											}
										}
									}
									break;
								case 1:
									strTotal = KeyVal;
									break;
								case 2:
									strDiscount = KeyVal;
									break;
								case 3:
									strAmounOff = KeyVal;
									break;
								case 4:
									strPayBy = KeyVal;
									break;
								default:
									break;
							}//end of switch
						}// end of for n 

						// cTotalSale adds the gross OrderTotal before discounts. A null Discount
						// or AmountOff reads as an empty string and is skipped. For OrderTotal 50,
						// Discount "10" and AmountOff "2", the off amount is 5 + 2 = 7 and the net
						// amount is 43.
						float orderTotal = Convert.ToSingle(strTotal);
						cTotalSale += orderTotal;
						float offTotal = 0;
						if (strDiscount != null && strDiscount != "")
						{
							//strDiscount is string "98" means 98%
							cTotalDiscountAndOff += orderTotal * (Convert.ToSingle(strDiscount) / 100);
							offTotal += orderTotal * (Convert.ToSingle(strDiscount) / 100);
						}
						if (strAmounOff != null && strAmounOff != "")
						{
							//strAmountOff is an amount of money
							cTotalDiscountAndOff += Convert.ToSingle(strAmounOff);
							offTotal += Convert.ToSingle(strAmounOff);
						}
						orderTotal -= offTotal;

						// Net amounts go into overall and per-day buckets by PayBy: "0" is credit
						// card, "1" check, "2" cash, and any other value, including an empty one
						// from a null, goes to Other.
						if (strPayBy == "0")
						{
							iTotalCC += orderTotal;
							iTotalCCDay += orderTotal;
						}
						else if (strPayBy == "1")
						{
							iTotalChk += orderTotal;
							iTotalChkDay += orderTotal;
						}
						else if (strPayBy == "2")
						{
							iTotalCash += orderTotal;
							iTotalCashDay += orderTotal;
						}
						else
						{
							iTotalOth += orderTotal;
							iTotalOthDay += orderTotal;
						}
						itemNum++;
					} // while  


					dr.Close();
					// The last day is printed here, and only when at least one of its day totals
					// is above zero.
					if (iTotalCCDay > 0 || iTotalChkDay > 0 || iTotalCashDay > 0 || iTotalOthDay > 0)
					{
						strData = strDate + "\r\n";
						strtr = strtr + (strData);
						strData = string.Format("Credit Card= {0:c} \r\nCheck= {1:c}\r\nCash= {2:c} \r\nOther= {3:c}\r\n", iTotalCCDay, iTotalChkDay, iTotalCashDay, iTotalOthDay);
						strtr = strtr + (strData);
					}
					// The summary shows gross total, total discounts and off, their difference,
					// and the overall payment-type totals over the whole range.
					strData = string.Format("Total (without off/discount)= {0:c} \r\nDiscount and off= {1:c}\r\n", cTotalSale, cTotalDiscountAndOff);
					strtr = strtr + (strData);
					strData = string.Format("Total substract off/discount= {0:c} \r\n", cTotalSale - cTotalDiscountAndOff);
					strtr = strtr + (strData);

					strData = string.Format("Credit Card= {0:c} \r\nCheck= {1:c}\r\nCash= {2:c} \r\nOther= {3:c}", iTotalCC, iTotalChk, iTotalCash, iTotalOth);
					strtr = strtr + (strData);

					// Total mode writes to its own file path, which Print uses when neither
					// category nor item mode is checked.
					this.m_strRptFile2 = strPath + "\\TotalSale.txt";
					StreamWriter sw = new StreamWriter(this.m_strRptFile2, false);
					sw.Write(strtr);
					sw.Close();

					this.richTextBoxRpt.LoadFile(this.m_strRptFile2, RichTextBoxStreamType.PlainText);
				}
				catch (System.Data.OleDb.OleDbException exc)
				{
					string strMsg = exc.Message;
					conn.Close();
					System.Windows.Forms.MessageBox.Show("Database error: " + strMsg);
					this.Cursor = Cursors.Default;
				}
			}//else if it is total sales
			conn.Close();

		}// button1 click ends

		private void listBoxCategory_DoubleClick(object sender, System.EventArgs e)
		{
			string stCate = "";
		}

		/// <summary>
		/// Only the first entry of SelectedIndices is used, so with several categories selected,
		/// items load for just that one. Loading replaces any earlier item list and clears its
		/// check marks.
		/// </summary>
		private void button2_Click(object sender, EventArgs e)
		{
			if (listBoxCategory.SelectedIndices.Count == 0)
			{
				return;
			}
			int iIndex = listBoxCategory.SelectedIndices[0];
			CategoryObject catObj = (CategoryObject)alCategory[iIndex];
			string strCategory = catObj.ID.ToString();
			this.vBuildItemList(int.Parse(strCategory));

		}
	}// class ends

	/// <summary>
	/// Pairs a category's display name with its numeric ID. Name is public and is shortened in
	/// place by the category report.
	/// </summary>
	public class CategoryObject
	{
		public string Name;
		public int ID;
		public CategoryObject(string name, int id)
		{
			Name = name;
			ID = id;
		}
	}

	/// <summary>
	/// Pairs an item's display name with its numeric ID. Name is public and is shortened in place
	/// by the item report.
	/// </summary>
	public class ItemObject
	{
		public string Name;
		public int ID;
		public ItemObject(string name, int id)
		{
			Name = name;
			ID = id;
		}
	}
}
