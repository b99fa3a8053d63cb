/*
 * Handlers for the customer and order tabs of the main form. They build text for card slips,
 * reward tickets and coupons, record customer points against orders, start new orders for a loaded
 * customer, and collect delivery addresses. They also create or import order databases and relabel
 * controls from a language workbook. Many handlers first check labelIDvalue: non-empty text there
 * marks a loaded customer, and it is read as the integer customer ID. Ticket and coupon text is
 * written to a file under m_AppPath and passed to vPrintingReceiptUseBeiYangIO, which is called
 * only when m_strPrinterMaker is beiyang. Closing actions and the database import can require
 * m_NoLoginSecurityPIN, entered on a FormNumPad.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.IO.Ports;
using System.Management;
using System.Reflection;
using System.Windows.Forms;

namespace EzOrder
{
	public partial class FormMainTab : Form
	{
		/// <summary>
		/// Replaces any card details stored earlier with a new CreditCardInfo built from the four
		/// values.
		/// </summary>
		public void vSetCreditCardInfo(string cardHolderName, string cCNum, string expireDate, string transID) {
			m_creditCardInfo = new CreditCardInfo(cardHolderName, cCNum, expireDate, transID);
		}

		/// <summary>
		/// Builds a plain-text card slip line by line, each line ending in CRLF: title, company
		/// heading, timestamp, masked card, sale and reference numbers, amounts, then the signature
		/// and agreement lines. Example: iTransType 1, BaseAmt "12.50" and TipAmt "" give the
		/// Voided title, a Base of -12.50 in the current culture's currency form, and a blank tip
		/// line to be filled in by hand.
		/// </summary>
		public string strGetCreditCardSlip(string CustomerName, string Last4CCNum, string OrderNum, string TransID, string BaseAmt, string TipAmt, int iTransType, string DBId, string Name) {
			var vSlip = "";
			var vLine = "";

			if (iTransType == 1) {
				vLine = "Credit Card Sales Voided" + "\r\n";
				vSlip += vLine;
			} else {
				vLine = "Credit Card Sales" + "\r\n";
				vSlip += vLine;
			}

			vLine = strGetCompanyHeading();
			vSlip += vLine;

			var vName = "";

			var now = System.DateTime.Now;
			vLine = now.ToShortDateString() + "-" + now.ToLongTimeString() + "\r\n";
			vSlip = vSlip + vLine + "\r\n";

			// For voided sales both amounts are negated by putting a minus sign in front of the
			// text before parsing. An empty tip stays empty, so it still reads as zero below.
			if (iTransType == 1) {
				BaseAmt = "-" + BaseAmt;
				if (TipAmt != "") {
					TipAmt = "-" + TipAmt;
				}
			}

			// Only the last four digits are printed, after twelve x characters. With no digits the
			// card line is left out.
			if (Last4CCNum != "") {
				vLine = string.Format("xxxxxxxxxxxx{0}\r\n", Last4CCNum);
				vSlip += vLine;
			}

			vLine = "-------------------------------------\r\n";
			vSlip += vLine;

			var vDBId = DBId;

			vLine = "Credit Sale #: " + vDBId.ToString() + "\r\n";
			vSlip += vLine;

			vLine = "Ref #: " + OrderNum.ToString() + "\r\n";
			vSlip += vLine;

			vLine = "Auth ID: " + TransID + "\r\n\r\n";
			vSlip += vLine;

			float vAmt = 0;

			// float.Parse throws on text it cannot read, so BaseAmt must be a number in the
			// current culture.
			vAmt = float.Parse(BaseAmt);
			vLine = "Base:" + string.Format("{0:c}", vAmt) + "\r\n";
			vSlip += vLine;
			vLine = "\r\n";
			vSlip += vLine;

			float vTip = 0;
			if (!string.IsNullOrEmpty(TipAmt)) {
				vTip = float.Parse(TipAmt);
			}

			// A zero or missing tip prints a blank line for a handwritten tip. The Total line is
			// always printed blank.
			if (vTip != 0) {
				vLine = "Tip :" + string.Format("{0:c}", vTip) + "\r\n";
				vSlip += vLine;
			} else {
				vLine = "Tip :______________\r\n";
				vSlip += vLine;
			}

			vLine = "\r\n";
			vSlip += vLine;

			vLine = "Total:_____________\r\n";
			vSlip += vLine;
			vLine = "\r\n";
			vSlip += vLine;

			vSlip = vSlip + Name + "\r\n";
			vLine = "\r\n";
			vSlip += vLine;

			vLine = "Signature:_______________________\r\n";
			vSlip += vLine;

			vLine = "\r\n";
			vSlip += vLine;

			vLine = "I agree to pay above total amount\r\n";
			vSlip += vLine;

			vLine = "according to card issuer agreement.\r\n";
			vSlip += vLine;
			vLine = "\r\n";
			vSlip += vLine;

			return vSlip;
		}

		/// <summary>
		/// Records payment and points for the loaded customer. The user confirms and picks an order
		/// number from the order grid. If the order is still open, the handler runs the cashier
		/// step and adds the order's cycle amount as points.
		/// </summary>
		private void buttonPayNow_Click(object sender, EventArgs e) {
			if (labelIDvalue.Text == "") {
				MessageBox.Show("Please load customer first.");
				return;
			}

			var form = new FormMessageBox { m_bNoButton = false, m_bShowEditBox = false, m_strMsg = "Update point for phone:" + textBoxPhoneNo.Text + "?" };

			if (form.ShowDialog() == DialogResult.Yes) {
				tabControl1.SelectedIndex = TAB_ORDER_MGR;
				var number = new FormNumPad();

				// The prefilled entry drops the last three characters of the grid's first order
				// number, e.g. 1234567 becomes 1234. The user can edit it on the pad.
				var orderNum = GetDataGridFirstOrderNumber();

				if (orderNum.Length > 3) {
					orderNum = orderNum.Substring(0, orderNum.Length - 3);
				}

				number.m_EnableTextEntry = true;
				number.m_strEntry = orderNum;
				number.m_Title = "Enter Order Number";
				var result = number.ShowDialog();

				if (result == DialogResult.OK) {
					var strOrderNumberGet = number.m_strEntry;
					if (bValidateOrderNumInDataGrid(strOrderNumberGet)) {
						var cycleAmt = "0.0";
						var creditCardInfo = "false";
						var creditCardTips = "0.0";
						var totalAmt = "0.0";

						// int.Parse throws on an entry that is not a whole number.
						var orderID = int.Parse(strOrderNumberGet);

						// bIsOrderPaid fills cycleAmt through ref. Points are added only when it
						// reports that the order is not paid.
						if (!bIsOrderPaid(orderID, ref cycleAmt, ref creditCardInfo, ref creditCardTips, ref totalAmt)) {
							if (labelIDvalue.Text != "") {
								// Points are updated and logged only after bHandleCashierClickEx
								// succeeds. An empty cycleAmt counts as zero points.
								if (bHandleCashierClickEx(orderID, -1, 5, labelIDvalue.Text)) {
									var customerID = Convert.ToInt32(labelIDvalue.Text);

									float vRebateAmt = 0;
									if (!String.IsNullOrEmpty(cycleAmt)) { vRebateAmt = float.Parse(cycleAmt); }

									vUpdateCustomerHistoryOrder(1, customerID, vRebateAmt);
									var iMsg = string.Format("customer ID {0} paid and points {1} updated", customerID, vRebateAmt);
									Form1.vAddLogRecord(iMsg);
								}
							} else {
								vHandleCashierClick(orderID, -1);
							}
						} else {
							FormMessageBox form3;
							var form2 = new FormMessageBox();
							form2.m_bNoButton = true;
							form2.m_strMsg = "Error: This order is paid and closed.";
							form3 = form2;
							form3.ShowDialog();
						}
					} else {
						MessageBox.Show("Invalid Order Number.");
					}
				}
			}
		}

		/// <summary>
		/// Issues one reward coupon per order. It asks for the order number, checks
		/// bIsCouponIssued, builds the reward text from m_iRewardType and m_strRewards, stores the
		/// coupon to get its ID, then prints.
		/// </summary>
		private void buttonPrintReward_Click(object sender, EventArgs e) {
			var vOrderNum = 0;
			if (!bAskForOrderNum(ref vOrderNum)) {
				return;
			}

			var vRebateText = "";
			var couponID = "";
			if (!bIsCouponIssued(vOrderNum.ToString(), ref couponID)) {
				var vRebate = 0f;
				// Type 0 reads m_strRewards as a dollar amount, e.g. "5" gives "$5.00 Off". Type 1
				// reads it as a fraction, e.g. "0.1" gives "10% Off". Type 2 prints the text as
				// given and stores 0 as the rebate. A number that cannot be parsed also leaves the
				// rebate at 0.
				if (m_iRewardType == 0) {
					float.TryParse(m_strRewards, out vRebate);
					vRebateText = "$" + vRebate + ".00 Off";
				} else if (m_iRewardType == 1) {
					float.TryParse(m_strRewards, out vRebate);
					vRebateText = (vRebate * 100f) + "% Off";
				} else if (m_iRewardType == 2) {
					vRebateText = m_strRewards;
				}

				// The coupon is printed only after bAddCouponToDB succeeds, because the printed
				// number is the couponID it returns through ref.
				if (bAddCouponToDB("", "", vOrderNum.ToString(), vRebate, ref couponID)) {
					bPrintReward(vRebateText, couponID, vOrderNum.ToString());
				}
			} else {
				MessageBox.Show("Sorry, coupon for this order already printed.");
			}
		}

		/// <summary>
		/// Writes the reward ticket text to Reward.txt under m_AppPath, replacing any earlier file,
		/// and prints it on the supported printer. It returns true whether or not printing
		/// happened.
		/// </summary>
		public bool bPrintReward(string RewardText, string couponID, string OrderNum) {
			var vRet = true;

			// Each '+' in the title becomes a line break in two steps: "A+B" turns into "A\r+B"
			// and then into "A\r\nB". The field itself is rewritten, so later calls find no '+'
			// left.
			m_strRewardTitle = m_strRewardTitle.Replace("+", "\r+");
			m_strRewardTitle = m_strRewardTitle.Replace("+", "\n");

			var vToppic = m_strRewardTitle;

			var vCompanyAddress = m_companyName + "\r\n" +
				m_companyAddress + "\r\n" +
				m_companyCity + " " + m_companyZipCode + "\r\n" +
				"Tel:" + m_companyPhone + "\r\nWeb:" + m_companyWebSite + "\r\n\r\n";

			var vDateTime = System.DateTime.Now.ToString() + "\r\n";
			var vNo = string.Format("No:{0:00000000}", couponID) + "\r\n";
			var vInsert = "";

			vInsert += vToppic;

			// The message gets the same '+' conversion and is also rewritten in place.
			m_strRewardMessage = m_strRewardMessage.Replace("+", "\r+");
			m_strRewardMessage = m_strRewardMessage.Replace("+", "\n");
			vInsert += m_strRewardMessage;

			vInsert += vNo;
			vInsert += vDateTime;

			vInsert += "===Customer REWARD===\r\n";
			vInsert += RewardText + "\r\n";
			vInsert += "===Customer REWARD Notes===\r\n";
			vInsert += "**Can not redeem for cash**\r\n";
			vInsert += "**Valid within TWO months**\r\n";
			vInsert += "**Apply One Coupon/Off One Time**\r\n";
			vInsert += "**Can't Use On Other Store**\r\n";

			// The minimum-purchase note shows m_fPromptionRebateAmt in the current culture's
			// currency format.
			var vNotes = string.Format("**Use on next visit of {0:c} purchase or more\r\n", m_fPromptionRebateAmt);
			vInsert += vNotes;

			vInsert += "===========Issued By============\r\n";
			vInsert += vCompanyAddress;

			var vFile2 = m_AppPath + "\\Reward.txt";
			var sw2 = new StreamWriter(vFile2, false);
			sw2.Write(vInsert);
			sw2.Close();

			// The maker name is lowered before the compare, so "BeiYang" also matches. Any other
			// maker, or an empty one, only shows a message.
			if (!string.IsNullOrEmpty(m_strPrinterMaker) && m_strPrinterMaker.ToLower() == "beiyang") {
				vPrintingReceiptUseBeiYangIO(vFile2);
			} else {
				MessageBox.Show("Sorry, this printer can't print out coupon.");
			}
			return vRet;
		}

		/// <summary>
		/// Issues a member coupon worth m_fPromptionRebateAmt for the loaded customer and prints
		/// it. It then lowers the customer's cycle total by m_fPromptionAmt and stores the result
		/// through vUpdateCustomerHistoryOrder type 2.
		/// </summary>
		private void buttonPrintCoupon_Click(object sender, EventArgs e) {
			var couponID = "";
			if (labelIDvalue.Text != "") {
				if (bAddCouponToDB(labelCurrentMemberID.Text, textBoxPhoneNo.Text, "", m_fPromptionRebateAmt, ref couponID)) {
					if (bPrintCoupon(m_fPromptionRebateAmt, couponID, "")) {
						var customerID = Convert.ToInt32(labelIDvalue.Text);
						var totalAmt = float.Parse(labelCycleOrderTotal.Text);
						// The new cycle total never goes below zero: with m_fPromptionAmt at 100,
						// a total of 120 leaves 20 and a total of 80 leaves 0.
						// labelCycleOrderTotal must hold a number, or float.Parse throws.
						var currentAmt = totalAmt - m_fPromptionAmt;
						if (currentAmt <= 0) {
							currentAmt = 0;
						}

						vUpdateCustomerHistoryOrder(2, customerID, currentAmt);
						// The button is disabled after a successful print, so this screen cannot
						// issue a second coupon until something enables it again.
						buttonPrintCoupon.Enabled = false;
					}
				}
			}
		}

		/// <summary>
		/// Builds and prints a coupon. With no couponID it first sets Amount to one tenth of itself
		/// rounded to a whole number, e.g. 57 becomes 6, then stores a new coupon for OrderNum to
		/// get an ID.
		/// </summary>
		public bool bPrintCoupon(float Amount, string couponID, string OrderNum) {
			if (string.IsNullOrEmpty(couponID)) {
				Amount = (float)Math.Round(Amount * 0.1f);

				bAddCouponToDB("", "", OrderNum, (int)Amount, ref couponID);
			}

			var vRet = true;

			var vToppic = "COUPON\r\n";
			vToppic = vToppic + m_companyName + "\r\n" + m_companyAddress + "\r\n" + m_companyCity + " " + m_companyZipCode + "\r\nTel:" + m_companyPhone + "\r\nWeb:" + m_companyWebSite + "\r\n\r\n";

			var vDateTime = System.DateTime.Now.ToString() + "\r\n";
			var vNo = string.Format("Coupon #:{0:00000000}", couponID) + "\r\n";

			vNo = vToppic + vDateTime + vNo;
			vNo += "==COUPON==\r\n";
			// Amount is cast to int before currency formatting, so only the whole part prints,
			// e.g. 6.9 shows as 6 in currency form.
			vNo = vNo + string.Format("{0:c}", (int)Amount) + "\r\n";
			vNo += "==COUPON==\r\n";
			vNo += "**Can not redeem for cash**\r\n";
			vNo += "**Valid within three months**\r\n";
			vNo += "**Apply One Coupon One Time**\r\n";
			vNo += "**Can't Use On Other Store**\r\n";

			var mRebateAmt = string.Format("**Use on next visit of {0:c} purchase or more**", m_fPromptionRebateAmt);

			vNo += mRebateAmt;

			// coupon.txt is overwritten on each call, and the printer is given that file right
			// after it is written.
			var vFile2 = m_AppPath + "\\coupon.txt";
			var sw2 = new StreamWriter(vFile2, false);
			sw2.Write(vNo);
			sw2.Close();

			if (!string.IsNullOrEmpty(m_strPrinterMaker) && m_strPrinterMaker.ToLower() == "beiyang") {
				vPrintingReceiptUseBeiYangIO(vFile2);
			} else {
				MessageBox.Show("Sorry, this printer can't print out coupon.");
			}
			return vRet;
		}

		/// <summary>
		/// Fills the name, first address line and city boxes from a swipe captured by
		/// FormCardReader by reading fields separated by '^'. A field with no separator after it
		/// ends the handler before any box changes.
		/// </summary>
		private void buttonCardReader_Click(object sender, EventArgs e) {
			var strCaptureCardInfo = "";

			var formCardreader = new FormCardReader();
			if (formCardreader.ShowDialog() == DialogResult.OK) {
				strCaptureCardInfo = formCardreader.m_RawData;

				var aptIndex = strCaptureCardInfo.IndexOf("^");
				// The first '^' must be at index 3 or later so the text from index 1 up to it has
				// at least two characters. For example, raw "xAB12^..." has its '^' at index 5 and
				// gives "AB12", prefix "AB" and "12".
				if (aptIndex < 3) {
					return;
				}

				// The card data is split on '^': the text between the first character and the
				// first '^' gives a two-character prefix and the rest, which goes into the City
				// box. Data without enough '^' separators is ignored.
				var address = strCaptureCardInfo.Substring(1, aptIndex - 1);
				var sNum = address.Substring(0, 2);
				var strStreetName = address.Substring(2);

				strCaptureCardInfo = strCaptureCardInfo.Substring(aptIndex + 1);
				aptIndex = strCaptureCardInfo.IndexOf("^");
				if (aptIndex < 0) {
					return;
				}
				var strCardUserName = strCaptureCardInfo.Substring(0, aptIndex);
				// A '$' in the name becomes a space, e.g. "AB$CD" reads "AB CD". The replacement
				// happens only when the first '$' is past index 0.
				if (strCardUserName.IndexOf("$") > 0) {
					strCardUserName = strCardUserName.Replace("$", " ");
				}

				strCaptureCardInfo = strCaptureCardInfo.Substring(aptIndex + 1);
				aptIndex = strCaptureCardInfo.IndexOf("^");
				if (aptIndex < 0) {
					return;
				}
				var strCardUserAddr = strCaptureCardInfo.Substring(0, aptIndex);

				textBoxName.Text = strCardUserName;
				// The flag is cleared just before textBoxAddress1 changes, so any code that reads
				// it during that change sees false.
				_bFireAddressChangeEvent = false;
				textBoxAddress1.Text = strCardUserAddr;
				textBoxCity.Text = strStreetName;
			}
		}

		/// <summary>
		/// Clears the customer entry boxes only. labelIDvalue keeps its text, so handlers that test
		/// it still treat a customer as loaded.
		/// </summary>
		private void buttonCustomerReset_Click(object sender, EventArgs e) {
			textBoxPhoneNo.Text = "";
			textBoxName.Text = "";
			textBoxAddress1.Text = "";
			textBoxAddress2.Text = "";
			textBoxCity.Text = "";
			textBoxPostalCode.Text = "";
			textBoxEmail.Text = "";
			textBoxComment.Text = "";
			textBoxMemberID.Text = "";
			textBoxCreditCard.Text = "";
		}

		/// <summary>
		/// Adds points for an order typed on the pad. Unlike buttonPayNow_Click, it does no grid
		/// check and no cashier step. After the points are logged it marks the order paid with
		/// vUpdateCurrentOrderPaid.
		/// </summary>
		private void buttonUpdatePoint_Click(object sender, EventArgs e) {
			var formNumpad = new FormNumPad();
			formNumpad.m_EnableTextEntry = true;
			formNumpad.m_strEntry = "";
			formNumpad.m_Title = "Enter Order Number";
			var result = formNumpad.ShowDialog();

			if (result == DialogResult.OK) {
				var vStrOrderNumberGet = formNumpad.m_strEntry;
				// A non-numeric order number is rejected here. No grid validation is done before
				// parsing.
				int orderID;
				if (!int.TryParse(vStrOrderNumberGet, out orderID)) {
					MessageBox.Show("Invalid Order Number.");
					return;
				}

				if (labelIDvalue.Text != "") {
					var cycleAmt = "0.0";
					var creditCardInfo = "false";
					var creditCardTips = "0.0";
					var totalAmt = "0.0";

					if (!bIsOrderPaid(orderID, ref cycleAmt, ref creditCardInfo, ref creditCardTips, ref totalAmt)) {
						var customerID = Convert.ToInt32(labelIDvalue.Text);

						float vRebateAmt = 0;
						if (!String.IsNullOrEmpty(cycleAmt)) { vRebateAmt = float.Parse(cycleAmt); }

						vUpdateCustomerHistoryOrder(1, customerID, vRebateAmt);

						var iMsg = string.Format("customer ID {0} points {1} updated", customerID, vRebateAmt);
						Form1.vAddLogRecord(iMsg);

						vUpdateCurrentOrderPaid(orderID);
					} else {
						var form = new FormMessageBox();
						form.m_bNoButton = true;
						form.m_strMsg = "Update Failed: This order is paid and closed.";
						form.ShowDialog();
					}
				} else {
					MessageBox.Show("Please load customer first.");
				}
			}
		}

		/// <summary>
		/// Clears the shared grid table before rebuilding it, so the processed and unprocessed
		/// lists never mix. The processed handler below does the same with true.
		/// </summary>
		private void radioButtonUnProcessed_Click(object sender, EventArgs e) {
			tblOnlineOrderListGrid.Clear();
			vBuildOnlineOrderList(false);
			dataGridOnlineOrderList.DataSource = tblOnlineOrderListGrid;
			dataGridOnlineOrderList.Update();
		}

		private void radioButtonProcessed_Click(object sender, EventArgs e) {
			tblOnlineOrderListGrid.Clear();
			vBuildOnlineOrderList(true);
			dataGridOnlineOrderList.DataSource = tblOnlineOrderListGrid;
			dataGridOnlineOrderList.Update();
		}

		/// <summary>
		/// Deletes the selected processed online order. The file name is the text in column 0 of
		/// the current row, placed under m_strProcessedFolder. The row leaves the table before the
		/// file is deleted, and any exception, such as having no current cell, is swallowed.
		/// </summary>
		private void buttonDeleteProcessed_Click(object sender, EventArgs e) {
			try {
				var vRowNumber = dataGridOnlineOrderList.CurrentCell.RowNumber;
				var vColNumber = dataGridOnlineOrderList.CurrentCell.ColumnNumber;

				var vSelectedFile = "";
				vSelectedFile = m_strProcessedFolder + "/" + dataGridOnlineOrderList[vRowNumber, 0].ToString();

				tblOnlineOrderListGrid.Rows.RemoveAt(vRowNumber);
				dataGridOnlineOrderList.DataSource = tblOnlineOrderListGrid;
				dataGridOnlineOrderList.Update();

				System.IO.File.Delete(vSelectedFile);
			} catch (Exception) {
			}
		}

		/// <summary>
		/// Starts a new order for the loaded customer. The phone box must hold exactly 10
		/// characters and bSearchCustomer must find the customer. Only the first entry of
		/// alCustList supplies the address and user ID.
		/// </summary>
		private void buttonMakeNewOrder_Click(object sender, EventArgs e) {
			var vUserID = labelIDvalue.Text;

			var vPhone = "";
			var vAddress = "";
			var vApt = "";
			var vCity = "";
			var vZipCode = "";

			var vMsg = "";

			if (vUserID == "") {
				var form = new FormMessageBox();
				form.m_bNoButton = true;
				form.m_strMsg = "Warning: Please load customer first.";
				form.ShowDialog();
				return;
			}

			if (this.textBoxPhoneNo.Text.Length != 10) {
				var form = new FormMessageBox();
				form.m_bNoButton = true;
				form.m_strMsg = "Warning: Phone number not correct..";
				form.ShowDialog();
				return;
			}

			vPhone = this.textBoxPhoneNo.Text;

			if (!bSearchCustomer(vPhone, 0, 2)) {
				var form = new FormMessageBox();
				form.m_bNoButton = true;
				form.m_strMsg = "Warning: No customer found..";
				form.ShowDialog();
				return;
			}

			foreach (CustInfo cif in alCustList) {
				vAddress = cif.GetAddress();
				vApt = cif.GetAptNo();
				vZipCode = cif.GetZipcode();
				vCity = cif.GetCity();
				vMsg += cif.GetAddress();
				vMsg += " ,";
				vMsg += cif.GetAptNo();
				vMsg += " ,";
				vMsg += cif.GetCity();

				vUserID = cif.GetUserID();

				break;
			}

			var form2 = new FormMessageBox();
			form2.m_bNoButton = false;
			form2.m_bShowEditBox = false;
			form2.m_strMsg = "Make new order for this customer? \r\n\r\nPhone:" + vPhone + "\r\n\r\nAddress:" + vMsg + "\r\n";
			if (form2.ShowDialog() == DialogResult.Yes) {
				// A pending order in alOrder is reset only if the user agrees. Answering No keeps
				// it and skips the new order.
				if (alOrder.Count > 0) {
					if (MessageBox.Show("Current order is not sent yet, Are you sure to reset Order?", "Order Management", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No) {
						return;
					} else {
						m_currentOI = null;
						vResetForNewOrder(1);
					}
				}

				buttonPrintOrder.Enabled = true;

				m_currentOI = null;
				tabControl1.SelectedIndex = TAB_ORDER;
				comboBoxOrderFor.Text = vPhone;
				checkBoxAddCustinfo.Checked = true;

				vSetOrderType(0);

				// The customer record carries only the user ID, phone and address fields. The
				// other text arguments are empty and the numeric ones are 0 or -1.
				m_currentCustomer = new CustomerOrderInfo(vUserID, "", "", "", vPhone, vAddress, vApt, vCity, "", vZipCode, "", "", "", "", "", "", "", 0, "", "", 0, "", "", 0, "", -1);
			}
		}

		/// <summary>
		/// On computer type 0 this button exits the application instead. In login mode 0 the entry
		/// must match m_NoLoginSecurityPIN, and cancelling the pad counts as a wrong PIN. In login
		/// mode with security level 0, nothing happens.
		/// </summary>
		private void buttonOnlineOrderSwitch_Click(object sender, EventArgs e) {
			if (m_iComputerType == 0) {
				System.Windows.Forms.Application.Exit();
				return;
			}

			if (m_iLoginMode == 0) {
				var formNumpad = new FormNumPad();
				formNumpad.m_strEntry = "";
				formNumpad.m_Title = "Enter PIN number";
				if (formNumpad.ShowDialog() == DialogResult.OK) {
					if (m_NoLoginSecurityPIN != formNumpad.m_strEntry) {
						System.Windows.Forms.MessageBox.Show("Invalid PIN Number");
						return;
					}
				} else {
					System.Windows.Forms.MessageBox.Show("Invalid PIN Number");
					return;
				}

				vShutDownOnlineOrder();
			} else {
				// In login mode a user above security level 0 needs no PIN.
				if (m_iLoginMode != 0 && m_iUserSecurityLevel != 0) {
					vShutDownOnlineOrder();
				}
			}
		}

		/// <summary>
		/// Stops online ordering: closes the connection, calls bIsCalbeNixRunning(true), greys the
		/// status icon and stops the ring-bell thread. Image.FromFile resolves the relative path
		/// against the working directory and throws if the file is missing.
		/// </summary>
		private void vShutDownOnlineOrder() {
			OnlineOrderHandler.vCloseOnlineConnection();
			bIsCalbeNixRunning(true);

			pic_onLineOrderConfig.Image = Image.FromFile("Resources/greydot.png");
			vKillRingBellThread();
		}

		/// <summary>
		/// Keeps the two sort radio buttons and m_iItemSortOption in step with the check box:
		/// checked means sort by name (0), unchecked means sort by number (1).
		/// </summary>
		private void checkBoxItemMarkedButton_Click(object sender, EventArgs e) {
			if (checkBoxItemMarkedButton.Checked == true) {
				radioButtonItemSortByName.Checked = true;
				radioButtonItemSortByNum.Checked = false;
				m_iItemSortOption = 0;
			} else {
				radioButtonItemSortByName.Checked = false;
				radioButtonItemSortByNum.Checked = true;
				m_iItemSortOption = 1;
			}
		}

		private void panelOrderMgr1_Paint(object sender, PaintEventArgs e) {
		}

		/// <summary>
		/// Uses the same computer-type and PIN gate as the online-order switch, but exits the
		/// application when the gate passes.
		/// </summary>
		private void buttonCloseEzOrder_Click(object sender, EventArgs e) {
			if (m_iComputerType == 0) {
				Application.Exit();
				return;
			}

			if (m_iLoginMode == 0) {
				var formNumpad = new FormNumPad();
				formNumpad.m_strEntry = "";
				formNumpad.m_Title = "Enter PIN number";
				if (formNumpad.ShowDialog() == DialogResult.OK) {
					if (m_NoLoginSecurityPIN != formNumpad.m_strEntry) {
						System.Windows.Forms.MessageBox.Show("Invalid PIN Number");
						return;
					}
				} else {
					System.Windows.Forms.MessageBox.Show("Invalid PIN Number");
					return;
				}

				Application.Exit();
			} else {
				if (m_iLoginMode != 0 && m_iUserSecurityLevel != 0) {
					Application.Exit();
				}
			}
		}

		/// <summary>
		/// Collects the address of each row whose order type contains "delivery", skipping rows
		/// whose column 1 reads "true", and opens FormDeliveryRoute with the list.
		/// </summary>
		private void buttonDeliveryRoute_Click(object sender, EventArgs e) {
			var orderList = new ArrayList();

			var i = 0;
			// An exception ends the scan but keeps the addresses already collected.
			try {
				// The grid is scanned until a row's type or address cell is null, or past its
				// last row.
				while (true) {
					if (i >= tblOrderListGrid.Rows.Count || dataGridOrderList[i, 4] == null || dataGridOrderList[i, 5] == null) {
						break;
					}

					if (dataGridOrderList[i, 1].ToString().ToLower() == "true") {
						i++;
						continue;
					}

					if (dataGridOrderList[i, 4] != null) {
						var orderType = dataGridOrderList[i, 4].ToString();
						if (orderType.ToLower().Contains("delivery")) {
							if (dataGridOrderList[i, 5] != null) {
								var address = dataGridOrderList[i, 5].ToString();
								orderList.Add(address);
							}
						}
					}
					i++;
				}
			} catch (Exception) {
			}

			if (orderList.Count > 0) {
				var form = new FormDeliveryRoute();
				// The start address is the text before the first comma of m_companyAddress, e.g.
				// "12 Main St, Suite 3" gives "12 Main St". With no comma, or a comma at index 0,
				// it stays empty.
				var index = m_companyAddress.IndexOf(",");

				var companyName = "";
				if (index > 0) {
					companyName = m_companyAddress.Substring(0, index);
				}

				form.m_StartAddress = companyName;
				form.m_StartZipCode = m_companyZipCode;
				form.m_OrderList = orderList;
				form.m_connStrCustDB = m_connStrCustDB;
				form.m_connStrOrderDB = m_connStrOrderDB;
				form.m_iWebBrowserType = m_iWebBrowserType;
				form.m_ptMainTab = this;
				form.ShowDialog();
			} else {
				System.Windows.Forms.MessageBox.Show("No Delivery Order Found.");
			}
		}

		/// <summary>
		/// Always asks for m_NoLoginSecurityPIN, whatever the login mode. Option 0 builds a new
		/// order database from the lists chosen in FormCreateDB, and option 1 builds one from an
		/// Excel workbook. Both copy OrderDB_default.mdb over the target, import into it, and on
		/// success point OrderDatabase in the INI file at the new file and ask for a restart.
		/// </summary>
		private void buttonImportExcel_Click(object sender, EventArgs e) {
			var formNumpad = new FormNumPad();
			formNumpad.m_strEntry = "";
			formNumpad.m_Title = "Enter PIN number";
			if (formNumpad.ShowDialog() == DialogResult.OK) {
				if (m_NoLoginSecurityPIN != formNumpad.m_strEntry) {
					System.Windows.Forms.MessageBox.Show("Invalid PIN Number");
					return;
				}
			} else {
				System.Windows.Forms.MessageBox.Show("Invalid PIN Number");
				return;
			}

			var form = new FormCreateDB();
			form.m_mainTab = this;
			form.m_OrderDB = m_OrderDB;

			var result = form.ShowDialog();
			if (result == DialogResult.OK && form._CreateOption == 0) {
				this.Cursor = Cursors.WaitCursor;

				var now = System.DateTime.Now;
				// The new file goes in the folder of m_OrderDB and is named year-month-day with no
				// zero padding. File.Copy with true replaces a file of that name, so a second run
				// on the same day starts again from the template.
				var strDefaultFileName = now.Year + "-" + now.Month + "-" + now.Day + ".mdb";
				var index = m_OrderDB.LastIndexOf(Path.DirectorySeparatorChar);
				var newDB = m_OrderDB.Substring(0, index + 1) + strDefaultFileName;
				var BaseOrderDB = m_AppPath + "/Database/OrderDB_default.mdb";
				File.Copy(BaseOrderDB, newDB, true);

				// An empty string from the import means success. Any other text is shown as the
				// error, and the INI file is left unchanged.
				var Cmsg = MenuExcel.RunImportByList(newDB, form._GroupList, form._CategoryList, form._ItemList, 0);
				if (Cmsg == "") {
					WIN32Wrapper.WriteINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "OrderDatabase", newDB);

					MessageBox.Show("Create new database succeed, plese restart application.");
				} else {
					MessageBox.Show("Failed to create new database :" + Cmsg);
				}
				this.Cursor = Cursors.Default;
			} else if (result == DialogResult.OK && form._CreateOption == 2) {
				this.Cursor = Cursors.WaitCursor;
				this.Cursor = Cursors.Default;
			} else if (result == DialogResult.OK && form._CreateOption == 1) {
				var index = m_OrderDB.LastIndexOf(Path.DirectorySeparatorChar);
				openFileDialog1.InitialDirectory = m_OrderDB.Substring(0, index + 1);
				openFileDialog1.Filter = "Excel File(*.xlsx)|*.xlsx|All file(*.*)|*.*";

				if (openFileDialog1.ShowDialog() == DialogResult.OK) {
					this.Cursor = Cursors.WaitCursor;
					var filepath = openFileDialog1.FileName;
					var index2 = filepath.LastIndexOf(Path.DirectorySeparatorChar);
					var index3 = filepath.LastIndexOf('.');
					// The name keeps the workbook's dot. For "C:\x\menu.xlsx", index2 is 4 and
					// index3 is 9, so Substring(5, 5) gives "menu." and the result is "menu.mdb".
					var strDefaultFileName = filepath.Substring(index2 + 1, index3 - index2) + "mdb";

					var newDB = m_OrderDB.Substring(0, index + 1) + strDefaultFileName;
					var BaseOrderDB = m_AppPath + "/Database/OrderDB_default.mdb";
					File.Copy(BaseOrderDB, newDB, true);

					var Cmsg = MenuExcel.RunImportByEpplus(filepath, newDB);
					if (Cmsg == "") {
						WIN32Wrapper.WriteINIValue(m_AppPath + INI_FILE_NAME, "SystemSetting", "OrderDatabase", newDB);

						MessageBox.Show("Import succeed, plese restart application.");
					} else {
						MessageBox.Show("Failed to import excel:" + Cmsg);
					}

					this.Cursor = Cursors.Default;
				}
			}
			form.Dispose();
		}

		/// <summary>
		/// Adds the chosen item code to the order as one unit with no extras. Price, names,
		/// category and ordering number come from the item tables, looked up by the index in the
		/// item's Value. The new line always goes at the end of alOrder, because index is set to
		/// alOrder.Count before Insert. BindOrderData(1) runs afterwards.
		/// </summary>
		private void comboBoxItemCode_SelectedIndexChanged(object sender, EventArgs e) {
			var selectedItem = comboBoxItemCode.Items[comboBoxItemCode.SelectedIndex];

			var itemCode = (ComboboxItemCode)selectedItem;

			var tmpExtra = "";
			
			var itemIndex = int.Parse(itemCode.Value.ToString());

			var price = GetItemPriceInHashTbl(itemIndex);
			var quantity = 1.0f;
			var name = GetItemNameInHashTbl(itemIndex);
			var category = GetItemCategoryIDInHashTbl(itemIndex);
			var largeName = GetItemShortNameInHashTbl(itemIndex);
			var iCategoryIndex = GetItemOrderingNumInHashTbl(itemIndex);

			var oi = new Order(itemIndex, name, price, quantity, tmpExtra, category, 0, largeName, iCategoryIndex);

			int counter = 0;
			counter = alOrder.Count;
			var index = iGetOrderListIndex(category);

			index = counter;
			alOrder.Insert(index, oi);

            BindOrderData(1);
		}

		private void buttonTranslate_Click(object sender, EventArgs e) {
			this.Cursor = Cursors.WaitCursor;

			translateCtrl();

			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Finds controls by exact runtime type name, searching nested containers depth first. A
		/// match's own children are not searched, and subclasses with other type names do not
		/// match.
		/// </summary>
		public List<Control> getControls(string what, Control where) {
			var buttons = new List<Control>();
			foreach (Control ctl in where.Controls) {
				if (ctl.GetType().Name == what) {
					buttons.Add(ctl);
				} else if (ctl.Controls.Count > 0) {
					buttons.AddRange(getControls(what, ctl));
				}
			}

			return buttons;
		}

        /// <summary>
        /// Sets Translator.language, then walks every Form type in the assembly. For FormMainTab it
        /// relabels the buttons, labels, check boxes and radio buttons on the first two tab pages,
        /// using each page's Name as the sheet; the tab text comes from the "Title" entry and is
        /// assigned with no empty check. For FormClientLogin it relabels the buttons of a newly
        /// created instance.
        /// </summary>
        private void translateCtrl() {
			Translator.language = m_Language;

			var formType = typeof(Form);
			var formList = Assembly.GetExecutingAssembly().GetTypes();

			foreach (Type t in formList) {
				if (formType.IsAssignableFrom(t)) {
					if (t.Name.ToLower() == "formmaintab") {
						for (var i = 0; i < 2; i++) {
							var allControls = getControls("Button", tabControl1.TabPages[i]);
							var labelList = getControls("Label", tabControl1.TabPages[i]);
							var checkBoxList = getControls("CheckBox", tabControl1.TabPages[i]);
							var radioButtonList = getControls("RadioButton", tabControl1.TabPages[i]);
							allControls.AddRange(labelList);
							allControls.AddRange(checkBoxList);
							allControls.AddRange(radioButtonList);

							importControlTextFromExcel(tabControl1.TabPages[i].Name, allControls);

							var newText = Translator.FindCtrlText2(m_AppPath + "\\EzOrderLanguage.xlsx", tabControl1.TabPages[i].Name, "Title");
							tabControl1.TabPages[i].Text = newText;
						}
					} else if (t.Name == "FormClientLogin") {
						string value = "";
						getControlsTranslate(t.Name, "Button", (Form)Activator.CreateInstance(t));
					}
				}
			}
		}

		/// <summary>
		/// Looks up each control's Name in the given sheet of EzOrderLanguage.xlsx for the current
		/// language. It replaces the control's Text only when a non-empty value comes back, and it
		/// returns an empty string.
		/// </summary>
		public string importControlTextFromExcel(string sheetName, List<Control> cs) {
			var strTotal = "";
			var strNoFind = new List<string>();

			foreach (var c in cs) {
				var itemName = c.Name;
				var itemText = c.Text;

				Translator.language = m_Language;

				var value = Translator.FindCtrlText2(m_AppPath + "\\EzOrderLanguage.xlsx", sheetName, itemName);
				if (!String.IsNullOrEmpty(value)) {
					c.Text = value;
				}
			}

			return strTotal;
		}

		/// <summary>
		/// Writes one row per control to the sheet in EzOrderLanguage.xlsx: "1", the Name and the
		/// current Text, separated by tabs, under the headers Yes, Name and English. It returns the
		/// texts joined by commas. An empty first text adds no comma, so the texts "" and "OK" give
		/// "OK".
		/// </summary>
		public string outputControlToExcel(string sheetName, List<Control> cs) {
			var strTotal = "";

			var listList = new List<string>();

			foreach (var c in cs) {
				var itemText = c.Text;

				if (String.IsNullOrEmpty(strTotal)) {
					strTotal += itemText;
				} else {
					strTotal += ",";
					strTotal += itemText;
				}

				var itemOut = "";

				itemOut = "1" + "\t" + c.Name + "\t" + c.Text;
				listList.Add(itemOut);
			}

			var listTitle = new List<string>();
			listTitle.Add("Yes");
			listTitle.Add("Name");
			listTitle.Add("English");

			var outFile = m_AppPath + "\\EzOrderLanguage.xlsx";

			EnumerableExtensions.ToExcel2(listList, sheetName, listTitle, outFile);

			return strTotal;
		}

		/// <summary>
		/// Works like getControls, but each match at this level also takes its Text from the sheet
		/// when the lookup is not empty. Matches inside nested containers are found through
		/// getControls, so they are returned with their Text unchanged.
		/// </summary>
		public List<Control> getControlsTranslate(string sheetName, string what, Control where) {
			var buttons = new List<Control>();
			foreach (Control ctl in where.Controls) {
				if (ctl.GetType().Name == what) {
					buttons.Add(ctl);

					var ctldata = Translator.FindCtrlText2(m_AppPath + "\\EzOrderLanguage.xlsx", sheetName, ctl.Name);
					if (ctldata != "") {
						ctl.Text = ctldata;
					}
				} else if (ctl.Controls.Count > 0) {
					buttons.AddRange(getControls(what, ctl));
				}
			}

			return buttons;
		}
	}
}
