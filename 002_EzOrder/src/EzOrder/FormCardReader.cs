/*
 * Runs a card-swipe dialog over a USB HID reader using HidLibrary. Load opens the first matching
 * device, hooks its insert and remove events and starts an asynchronous ReadReport. Its callback,
 * OnReport, decodes each report and requests the next one. Callbacks pass text to the form through
 * Invoke with the two delegate types. A non-empty swipe enables OK and is stored in m_RawData. OK
 * takes the text box contents as the final m_RawData, and FormClosed unhooks the events and closes
 * the device.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using HidLibrary;

namespace EzOrder
{
	public class FormCardReader : Form
	{
		public FormCardReader()
		{
			this.InitializeComponent();
		}

		private void FormCardReader_Load(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.None;
			base.TopMost = true;
			// Takes the first HID device matching VendorId and the product id list; null when no
			// reader is attached, which leads to the status message below.
			FormCardReader._device = HidDevices.Enumerate(VendorId, new int[]
			{
				4
			}).FirstOrDefault<HidDevice>();
			if (FormCardReader._device != null)
			{
				FormCardReader._device.OpenDevice();
				FormCardReader._device.Inserted += this.DeviceAttachedHandler;
				FormCardReader._device.Removed += this.DeviceRemovedHandler;
				FormCardReader._device.MonitorDeviceEvents = true;
				// Starts the read loop. Each successful report handled by OnReport starts the next
				// read.
				FormCardReader._device.ReadReport(new HidDevice.ReadReportCallback(this.OnReport));
				this.textBoxStatus.Invoke(new FormCardReader.UpdateStatusCallBack(this.vUpdateStatus), new object[]
				{
					"Swipe Credit Card and click process button"
				});
			}
			else
			{
				this.textBoxStatus.Invoke(new FormCardReader.UpdateStatusCallBack(this.vUpdateStatus), new object[]
				{
					"Could not find Credit Card  Reader."
				});
			}
			this.textBoxData.Focus();
		}

		private void FormCardReader_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (FormCardReader._device != null)
			{
				FormCardReader._device.MonitorDeviceEvents = false;
				FormCardReader._device.Inserted -= this.DeviceAttachedHandler;
				FormCardReader._device.Removed -= this.DeviceRemovedHandler;
				FormCardReader._device.CloseDevice();
			}
		}

		private void OnReport(HidReport report)
		{
			// Report handling stops if the device was closed or unplugged; DeviceAttachedHandler
			// starts reading again.
			if (FormCardReader._device == null || !FormCardReader._device.IsConnected)
			{
				return;
			}
			if (report.ReadStatus == HidDeviceData.ReadStatus.Success)
			{
				usbData usbData = new usbData(report.Data);
				// The usbData wrapper's Error flag chooses between its ErrorMessage and the
				// ASCII-decoded CardData as the text to show.
				string cardText = usbData.Error ? usbData.ErrorMessage : Encoding.ASCII.GetString(usbData.CardData);
				this.textBoxData.Invoke(new FormCardReader.UpdateReadDataCallBack(this.vUpdateReadData), new object[]
				{
					cardText
				});
				FormCardReader._device.ReadReport(new HidDevice.ReadReportCallback(this.OnReport));
				return;
			}
			// A failed read does not request another report, so reading stays stopped until a
			// device insert event.
			this.textBoxData.Text = "Waiting...";
		}

		private void DeviceAttachedHandler()
		{
			this.textBoxStatus.Invoke(new FormCardReader.UpdateStatusCallBack(this.vUpdateStatus), new object[]
			{
				"Swipe Credit Card and click process button"
			});
			FormCardReader._device.ReadReport(new HidDevice.ReadReportCallback(this.OnReport));
		}

		private void DeviceRemovedHandler()
		{
			this.textBoxStatus.Invoke(new FormCardReader.UpdateStatusCallBack(this.vUpdateStatus), new object[]
			{
				"Device removed."
			});
		}

		public void vUpdateStatus(string status)
		{
			// The "Data length is invalid" message is dropped so the previous status stays
			// visible.
			if (status != "Data length is invalid")
			{
				this.textBoxStatus.Text = status;
			}
		}

		public void vUpdateReadData(string data)
		{
			this.textBoxData.Text = data;
			// An empty result leaves OK's enabled state and m_RawData as they were.
			if (data.Length > 0)
			{
				this.ok.Enabled = true;
				this.m_RawData = data;
			}
		}

		private void buttonClear_Click(object sender, EventArgs e)
		{
			this.textBoxData.Text = "";
			this.textBoxData.Focus();
		}

		private void ok_Click(object sender, EventArgs e)
		{
			// Whatever is in the box wins, including manual edits made after the swipe; the
			// button's DialogResult.OK then closes the form.
			this.m_RawData = this.textBoxData.Text;
			if (FormCardReader._device != null)
			{
				FormCardReader._device.CloseDevice();
			}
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
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FormCardReader));
			this.textBoxData = new TextBox();
			this.ok = new Button();
			this.textBoxStatus = new TextBox();
			this.Cancel = new Button();
			this.buttonClear = new Button();
			base.SuspendLayout();
			this.textBoxData.ForeColor = SystemColors.WindowText;
			this.textBoxData.Location = new Point(12, 22);
			this.textBoxData.Name = "textBoxData";
			this.textBoxData.Size = new Size(466, 20);
			this.textBoxData.TabIndex = 0;
			this.ok.AutoSize = true;
			this.ok.DialogResult = DialogResult.OK;
			this.ok.Location = new Point(200, 86);
			this.ok.Name = "ok";
			this.ok.Size = new Size(75, 48);
			this.ok.TabIndex = 1;
			this.ok.Text = "OK";
			this.ok.UseVisualStyleBackColor = true;
			this.ok.Click += this.ok_Click;
			this.textBoxStatus.ForeColor = SystemColors.WindowText;
			this.textBoxStatus.Location = new Point(12, 50);
			this.textBoxStatus.Name = "textBoxStatus";
			this.textBoxStatus.ReadOnly = true;
			this.textBoxStatus.Size = new Size(466, 20);
			this.textBoxStatus.TabIndex = 2;
			this.Cancel.AutoSize = true;
			this.Cancel.DialogResult = DialogResult.Cancel;
			this.Cancel.Location = new Point(282, 85);
			this.Cancel.Name = "Cancel";
			this.Cancel.Size = new Size(83, 49);
			this.Cancel.TabIndex = 3;
			this.Cancel.Text = "Cancel";
			this.Cancel.UseVisualStyleBackColor = true;
			this.buttonClear.AutoSize = true;
			this.buttonClear.Location = new Point(119, 86);
			this.buttonClear.Name = "buttonClear";
			this.buttonClear.Size = new Size(75, 48);
			this.buttonClear.TabIndex = 4;
			this.buttonClear.Text = "Clear";
			this.buttonClear.UseVisualStyleBackColor = true;
			this.buttonClear.Click += this.buttonClear_Click;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(493, 146);
			base.Controls.Add(this.buttonClear);
			base.Controls.Add(this.Cancel);
			base.Controls.Add(this.textBoxStatus);
			base.Controls.Add(this.ok);
			base.Controls.Add(this.textBoxData);
			base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			base.Name = "FormCardReader";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Card Reader";
			base.TopMost = true;
			base.Load += this.FormCardReader_Load;
			base.FormClosed += this.FormCardReader_FormClosed;
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		/// <summary>
		/// Static, so every instance of this form shares the one opened device.
		/// </summary>
		private static HidDevice _device;

		public string m_RawData = "";

		private IContainer components;

		private TextBox textBoxData;

		private Button ok;

		private TextBox textBoxStatus;

		private Button Cancel;

		private Button buttonClear;

		private const int VendorId = 5450;

		private const int ProductId = 4;

		public delegate void UpdateReadDataCallBack(string text);

		public delegate void UpdateStatusCallBack(string text);
	}
}
