using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using HidLibrary;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SWKeyLockLib;
using IDAutomation.Windows.Forms.LinearBarCode;
using System.Xml.Serialization;
using System.IO;
using System.Drawing.Drawing2D;
using Microsoft.Win32;
using System.ComponentModel;
using System.Net.Sockets;
using System.Collections.Concurrent;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;

namespace EzOrder
{
	public partial class FormMainTab : Form
	{
		/// <summary>
		/// Ends with the ResumeLayout and EndInit calls, so it must run after every other layout
		/// step. The resource keys it reads must exist.
		/// </summary>
		private void InitializeComponentPart6()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMainTab));
			 this.UtBarcode5.XDimensionMILS = "15.7480";
			 this.UtBarcode6.ApplyTilde = true;
			 this.UtBarcode6.BackColor = System.Drawing.Color.White;
			 this.UtBarcode6.BarHeightCM = "1.000";
			 this.UtBarcode6.BearerBarHorizontal = "0";
			 this.UtBarcode6.BearerBarVertical = "0";
			 this.UtBarcode6.CaptionAbove = "";
			 this.UtBarcode6.CaptionBelow = "";
			 this.UtBarcode6.CaptionBottomAlignment = System.Drawing.StringAlignment.Center;
			 this.UtBarcode6.CaptionBottomColor = System.Drawing.Color.Black;
			 this.UtBarcode6.CaptionBottomSpace = "0.10";
			 this.UtBarcode6.CaptionFontAbove = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			 this.UtBarcode6.CaptionFontBelow = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			 this.UtBarcode6.CaptionTopAlignment = System.Drawing.StringAlignment.Center;
			 this.UtBarcode6.CaptionTopColor = System.Drawing.Color.Black;
			 this.UtBarcode6.CaptionTopSpace = "0.10";
			 this.UtBarcode6.CharacterGrouping = "0";
			 this.UtBarcode6.CheckCharacter = false;
			 this.UtBarcode6.CheckCharacterInText = true;
			 this.UtBarcode6.CODABARStartChar = "A";
			 this.UtBarcode6.CODABARStopChar = "B";
			 this.UtBarcode6.Code128Set = IDAutomation.Windows.Forms.LinearBarCode.Barcode.Code128CharacterSets.AllCharacterSets;
			 this.UtBarcode6.DataToEncode = "Barcode 6";
			 this.UtBarcode6.DoPaint = true;
			 this.UtBarcode6.FitControlToBarcode = true;
			 this.UtBarcode6.ForeColor = System.Drawing.Color.Black;
			 this.UtBarcode6.LeftMarginCM = "0.200";
			 this.UtBarcode6.Location = new System.Drawing.Point(264, 176);
			 this.UtBarcode6.Name = "UtBarcode6";
			 this.UtBarcode6.NarrowToWideRatio = "2.0";
			 this.UtBarcode6.PostnetHeightShort = "0.1270";
			 this.UtBarcode6.PostnetHeightTall = "0.3226";
			 this.UtBarcode6.PostnetSpacing = "0.066";
			 this.UtBarcode6.Resolution = IDAutomation.Windows.Forms.LinearBarCode.Barcode.Resolutions.ScreenResolution;
			 this.UtBarcode6.ResolutionCustomDPI = "600.00";
			 this.UtBarcode6.ResolutionPrinterToUse = "";
			 this.UtBarcode6.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			 this.UtBarcode6.RotationAngle = IDAutomation.Windows.Forms.LinearBarCode.Barcode.RotationAngles.Normal;
			 this.UtBarcode6.ShowText = true;
			 this.UtBarcode6.ShowTextLocation = IDAutomation.Windows.Forms.LinearBarCode.Barcode.HRTextPositions.BelowTheBar;
			 this.UtBarcode6.Size = new System.Drawing.Size(156, 67);
			 this.UtBarcode6.SuppSeparationCM = "0.350";
			 this.UtBarcode6.SymbologyID = IDAutomation.Windows.Forms.LinearBarCode.Barcode.Symbologies.Code128;
			 this.UtBarcode6.TabIndex = 25;
			 this.UtBarcode6.TextFontColor = System.Drawing.Color.Black;
			 this.UtBarcode6.TextMarginCM = "0.100";
			 this.UtBarcode6.TopMarginCM = "0.200";
			 this.UtBarcode6.UPCESystem = "1";
			 this.UtBarcode6.WhiteBarIncrease = "0";
			 this.UtBarcode6.XDimensionCM = "0.0400";
			 this.UtBarcode6.XDimensionMILS = "15.7480";
			 // 
			 // UtBarcode3
			 // 
			 this.UtBarcode3.ApplyTilde = true;
			 this.UtBarcode3.BackColor = System.Drawing.Color.White;
			 this.UtBarcode3.BarHeightCM = "1.000";
			 this.UtBarcode3.BearerBarHorizontal = "0";
			 this.UtBarcode3.BearerBarVertical = "0";
			 this.UtBarcode3.CaptionAbove = "";
			 this.UtBarcode3.CaptionBelow = "";
			 this.UtBarcode3.CaptionBottomAlignment = System.Drawing.StringAlignment.Center;
			 this.UtBarcode3.CaptionBottomColor = System.Drawing.Color.Black;
			 this.UtBarcode3.CaptionBottomSpace = "0.10";
			 this.UtBarcode3.CaptionFontAbove = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			 this.UtBarcode3.CaptionFontBelow = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			 this.UtBarcode3.CaptionTopAlignment = System.Drawing.StringAlignment.Center;
			 this.UtBarcode3.CaptionTopColor = System.Drawing.Color.Black;
			 this.UtBarcode3.CaptionTopSpace = "0.10";
			 this.UtBarcode3.CharacterGrouping = "0";
			 this.UtBarcode3.CheckCharacter = false;
			 this.UtBarcode3.CheckCharacterInText = true;
			 this.UtBarcode3.CODABARStartChar = "A";
			 this.UtBarcode3.CODABARStopChar = "B";
			 this.UtBarcode3.Code128Set = IDAutomation.Windows.Forms.LinearBarCode.Barcode.Code128CharacterSets.AllCharacterSets;
			 this.UtBarcode3.DataToEncode = "Barcode 3";
			 this.UtBarcode3.DoPaint = true;
			 this.UtBarcode3.FitControlToBarcode = true;
			 this.UtBarcode3.ForeColor = System.Drawing.Color.Black;
			 this.UtBarcode3.LeftMarginCM = "0.200";
			 this.UtBarcode3.Location = new System.Drawing.Point(8, 96);
			 this.UtBarcode3.Name = "UtBarcode3";
			 this.UtBarcode3.NarrowToWideRatio = "2.0";
			 this.UtBarcode3.PostnetHeightShort = "0.1270";
			 this.UtBarcode3.PostnetHeightTall = "0.3226";
			 this.UtBarcode3.PostnetSpacing = "0.066";
			 this.UtBarcode3.Resolution = IDAutomation.Windows.Forms.LinearBarCode.Barcode.Resolutions.ScreenResolution;
			 this.UtBarcode3.ResolutionCustomDPI = "600.00";
			 this.UtBarcode3.ResolutionPrinterToUse = "";
			 this.UtBarcode3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			 this.UtBarcode3.RotationAngle = IDAutomation.Windows.Forms.LinearBarCode.Barcode.RotationAngles.Normal;
			 this.UtBarcode3.ShowText = true;
			 this.UtBarcode3.ShowTextLocation = IDAutomation.Windows.Forms.LinearBarCode.Barcode.HRTextPositions.BelowTheBar;
			 this.UtBarcode3.Size = new System.Drawing.Size(156, 67);
			 this.UtBarcode3.SuppSeparationCM = "0.350";
			 this.UtBarcode3.SymbologyID = IDAutomation.Windows.Forms.LinearBarCode.Barcode.Symbologies.Code128;
			 this.UtBarcode3.TabIndex = 24;
			 this.UtBarcode3.TextFontColor = System.Drawing.Color.Black;
			 this.UtBarcode3.TextMarginCM = "0.100";
			 this.UtBarcode3.TopMarginCM = "0.200";
			 this.UtBarcode3.UPCESystem = "1";
			 this.UtBarcode3.WhiteBarIncrease = "0";
			 this.UtBarcode3.XDimensionCM = "0.0400";
			 this.UtBarcode3.XDimensionMILS = "15.7480";
			 // 
			 // UtBarcode4
			 // 
			 this.UtBarcode4.ApplyTilde = true;
			 this.UtBarcode4.BackColor = System.Drawing.Color.White;
			 this.UtBarcode4.BarHeightCM = "1.000";
			 this.UtBarcode4.BearerBarHorizontal = "0";
			 this.UtBarcode4.BearerBarVertical = "0";
			 this.UtBarcode4.CaptionAbove = "";
			 this.UtBarcode4.CaptionBelow = "";
			 this.UtBarcode4.CaptionBottomAlignment = System.Drawing.StringAlignment.Center;
			 this.UtBarcode4.CaptionBottomColor = System.Drawing.Color.Black;
			 this.UtBarcode4.CaptionBottomSpace = "0.10";
			 this.UtBarcode4.CaptionFontAbove = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			 this.UtBarcode4.CaptionFontBelow = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			 this.UtBarcode4.CaptionTopAlignment = System.Drawing.StringAlignment.Center;
			 this.UtBarcode4.CaptionTopColor = System.Drawing.Color.Black;
			 this.UtBarcode4.CaptionTopSpace = "0.10";
			 this.UtBarcode4.CharacterGrouping = "0";
			 this.UtBarcode4.CheckCharacter = false;
			 this.UtBarcode4.CheckCharacterInText = true;
			 this.UtBarcode4.CODABARStartChar = "A";
			 this.UtBarcode4.CODABARStopChar = "B";
			 this.UtBarcode4.Code128Set = IDAutomation.Windows.Forms.LinearBarCode.Barcode.Code128CharacterSets.AllCharacterSets;
			 this.UtBarcode4.DataToEncode = "Barcode 4";
			 this.UtBarcode4.DoPaint = true;
			 this.UtBarcode4.FitControlToBarcode = true;
			 this.UtBarcode4.ForeColor = System.Drawing.Color.Black;
			 this.UtBarcode4.LeftMarginCM = "0.200";
			 this.UtBarcode4.Location = new System.Drawing.Point(264, 96);
			 this.UtBarcode4.Name = "UtBarcode4";
			 this.UtBarcode4.NarrowToWideRatio = "2.0";
			 this.UtBarcode4.PostnetHeightShort = "0.1270";
			 this.UtBarcode4.PostnetHeightTall = "0.3226";
			 this.UtBarcode4.PostnetSpacing = "0.066";
			 this.UtBarcode4.Resolution = IDAutomation.Windows.Forms.LinearBarCode.Barcode.Resolutions.ScreenResolution;
			 this.UtBarcode4.ResolutionCustomDPI = "600.00";
			 this.UtBarcode4.ResolutionPrinterToUse = "";
			 this.UtBarcode4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			 this.UtBarcode4.RotationAngle = IDAutomation.Windows.Forms.LinearBarCode.Barcode.RotationAngles.Normal;
			 this.UtBarcode4.ShowText = true;
			 this.UtBarcode4.ShowTextLocation = IDAutomation.Windows.Forms.LinearBarCode.Barcode.HRTextPositions.BelowTheBar;
			 this.UtBarcode4.Size = new System.Drawing.Size(156, 67);
			 this.UtBarcode4.SuppSeparationCM = "0.350";
			 this.UtBarcode4.SymbologyID = IDAutomation.Windows.Forms.LinearBarCode.Barcode.Symbologies.Code128;
			 this.UtBarcode4.TabIndex = 23;
			 this.UtBarcode4.TextFontColor = System.Drawing.Color.Black;
			 this.UtBarcode4.TextMarginCM = "0.100";
			 this.UtBarcode4.TopMarginCM = "0.200";
			 this.UtBarcode4.UPCESystem = "1";
			 this.UtBarcode4.WhiteBarIncrease = "0";
			 this.UtBarcode4.XDimensionCM = "0.0400";
			 this.UtBarcode4.XDimensionMILS = "15.7480";
			 // 
			 // UtBarcode2
			 // 
			 this.UtBarcode2.ApplyTilde = true;
			 this.UtBarcode2.BackColor = System.Drawing.Color.White;
			 this.UtBarcode2.BarHeightCM = "1.000";
			 this.UtBarcode2.BearerBarHorizontal = "0";
			 this.UtBarcode2.BearerBarVertical = "0";
			 this.UtBarcode2.CaptionAbove = "";
			 this.UtBarcode2.CaptionBelow = "";
			 this.UtBarcode2.CaptionBottomAlignment = System.Drawing.StringAlignment.Center;
			 this.UtBarcode2.CaptionBottomColor = System.Drawing.Color.Black;
			 this.UtBarcode2.CaptionBottomSpace = "0.10";
			 this.UtBarcode2.CaptionFontAbove = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			 this.UtBarcode2.CaptionFontBelow = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			 this.UtBarcode2.CaptionTopAlignment = System.Drawing.StringAlignment.Center;
			 this.UtBarcode2.CaptionTopColor = System.Drawing.Color.Black;
			 this.UtBarcode2.CaptionTopSpace = "0.10";
			 this.UtBarcode2.CharacterGrouping = "0";
			 this.UtBarcode2.CheckCharacter = false;
			 this.UtBarcode2.CheckCharacterInText = true;
			 this.UtBarcode2.CODABARStartChar = "A";
			 this.UtBarcode2.CODABARStopChar = "B";
			 this.UtBarcode2.Code128Set = IDAutomation.Windows.Forms.LinearBarCode.Barcode.Code128CharacterSets.AllCharacterSets;
			 this.UtBarcode2.DataToEncode = "Barcode 2";
			 this.UtBarcode2.DoPaint = true;
			 this.UtBarcode2.FitControlToBarcode = true;
			 this.UtBarcode2.ForeColor = System.Drawing.Color.Black;
			 this.UtBarcode2.LeftMarginCM = "0.200";
			 this.UtBarcode2.Location = new System.Drawing.Point(264, 16);
			 this.UtBarcode2.Name = "UtBarcode2";
			 this.UtBarcode2.NarrowToWideRatio = "2.0";
			 this.UtBarcode2.PostnetHeightShort = "0.1270";
			 this.UtBarcode2.PostnetHeightTall = "0.3226";
			 this.UtBarcode2.PostnetSpacing = "0.066";
			 this.UtBarcode2.Resolution = IDAutomation.Windows.Forms.LinearBarCode.Barcode.Resolutions.ScreenResolution;
			 this.UtBarcode2.ResolutionCustomDPI = "600.00";
			 this.UtBarcode2.ResolutionPrinterToUse = "";
			 this.UtBarcode2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			 this.UtBarcode2.RotationAngle = IDAutomation.Windows.Forms.LinearBarCode.Barcode.RotationAngles.Normal;
			 this.UtBarcode2.ShowText = true;
			 this.UtBarcode2.ShowTextLocation = IDAutomation.Windows.Forms.LinearBarCode.Barcode.HRTextPositions.BelowTheBar;
			 this.UtBarcode2.Size = new System.Drawing.Size(156, 67);
			 this.UtBarcode2.SuppSeparationCM = "0.350";
			 this.UtBarcode2.SymbologyID = IDAutomation.Windows.Forms.LinearBarCode.Barcode.Symbologies.Code128;
			 this.UtBarcode2.TabIndex = 22;
			 this.UtBarcode2.TextFontColor = System.Drawing.Color.Black;
			 this.UtBarcode2.TextMarginCM = "0.100";
			 this.UtBarcode2.TopMarginCM = "0.200";
			 this.UtBarcode2.UPCESystem = "1";
			 this.UtBarcode2.WhiteBarIncrease = "0";
			 this.UtBarcode2.XDimensionCM = "0.0400";
			 this.UtBarcode2.XDimensionMILS = "15.7480";
			 // 
			 // UtBarcode1
			 // 
			 this.UtBarcode1.ApplyTilde = true;
			 this.UtBarcode1.BackColor = System.Drawing.Color.White;
			 this.UtBarcode1.BarHeightCM = "1.000";
			 this.UtBarcode1.BearerBarHorizontal = "0";
			 this.UtBarcode1.BearerBarVertical = "0";
			 this.UtBarcode1.CaptionAbove = "";
			 this.UtBarcode1.CaptionBelow = "";
			 this.UtBarcode1.CaptionBottomAlignment = System.Drawing.StringAlignment.Center;
			 this.UtBarcode1.CaptionBottomColor = System.Drawing.Color.Black;
			 this.UtBarcode1.CaptionBottomSpace = "0.10";
			 this.UtBarcode1.CaptionFontAbove = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			 this.UtBarcode1.CaptionFontBelow = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			 this.UtBarcode1.CaptionTopAlignment = System.Drawing.StringAlignment.Center;
			 this.UtBarcode1.CaptionTopColor = System.Drawing.Color.Black;
			 this.UtBarcode1.CaptionTopSpace = "0.10";
			 this.UtBarcode1.CharacterGrouping = "0";
			 this.UtBarcode1.CheckCharacter = false;
			 this.UtBarcode1.CheckCharacterInText = true;
			 this.UtBarcode1.CODABARStartChar = "A";
			 this.UtBarcode1.CODABARStopChar = "B";
			 this.UtBarcode1.Code128Set = IDAutomation.Windows.Forms.LinearBarCode.Barcode.Code128CharacterSets.AllCharacterSets;
			 this.UtBarcode1.DataToEncode = "Barcode 1";
			 this.UtBarcode1.DoPaint = true;
			 this.UtBarcode1.FitControlToBarcode = true;
			 this.UtBarcode1.ForeColor = System.Drawing.Color.Black;
			 this.UtBarcode1.LeftMarginCM = "0.200";
			 this.UtBarcode1.Location = new System.Drawing.Point(8, 16);
			 this.UtBarcode1.Name = "UtBarcode1";
			 this.UtBarcode1.NarrowToWideRatio = "2.0";
			 this.UtBarcode1.PostnetHeightShort = "0.1270";
			 this.UtBarcode1.PostnetHeightTall = "0.3226";
			 this.UtBarcode1.PostnetSpacing = "0.066";
			 this.UtBarcode1.Resolution = IDAutomation.Windows.Forms.LinearBarCode.Barcode.Resolutions.ScreenResolution;
			 this.UtBarcode1.ResolutionCustomDPI = "600.00";
			 this.UtBarcode1.ResolutionPrinterToUse = "";
			 this.UtBarcode1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			 this.UtBarcode1.RotationAngle = IDAutomation.Windows.Forms.LinearBarCode.Barcode.RotationAngles.Normal;
			 this.UtBarcode1.ShowText = true;
			 this.UtBarcode1.ShowTextLocation = IDAutomation.Windows.Forms.LinearBarCode.Barcode.HRTextPositions.BelowTheBar;
			 this.UtBarcode1.Size = new System.Drawing.Size(156, 67);
			 this.UtBarcode1.SuppSeparationCM = "0.350";
			 this.UtBarcode1.SymbologyID = IDAutomation.Windows.Forms.LinearBarCode.Barcode.Symbologies.Code128;
			 this.UtBarcode1.TabIndex = 21;
			 this.UtBarcode1.TextFontColor = System.Drawing.Color.Black;
			 this.UtBarcode1.TextMarginCM = "0.100";
			 this.UtBarcode1.TopMarginCM = "0.200";
			 this.UtBarcode1.UPCESystem = "1";
			 this.UtBarcode1.WhiteBarIncrease = "0";
			 this.UtBarcode1.XDimensionCM = "0.0400";
			 this.UtBarcode1.XDimensionMILS = "15.7480";
			// 
			// groupBox12
			// 
			this.groupBox12.Controls.Add(this.buttonPrintAll);
			this.groupBox12.Controls.Add(this.label47);
			this.groupBox12.Controls.Add(this.textBoxBarcodeYDist);
			this.groupBox12.Controls.Add(this.label46);
			this.groupBox12.Controls.Add(this.textBoxBarcodeXDist);
			this.groupBox12.Controls.Add(this.label41);
			this.groupBox12.Controls.Add(this.textBoxPrintTop);
			this.groupBox12.Controls.Add(this.label42);
			this.groupBox12.Controls.Add(this.label43);
			this.groupBox12.Controls.Add(this.label44);
			this.groupBox12.Controls.Add(this.textBoxPrintLeft);
			this.groupBox12.Controls.Add(this.textBoxPrintHeight);
			this.groupBox12.Controls.Add(this.label45);
			this.groupBox12.Controls.Add(this.textBoxPrintWidth);
			this.groupBox12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox12.Location = new System.Drawing.Point(8, 440);
			this.groupBox12.Name = "groupBox12";
			this.groupBox12.Size = new System.Drawing.Size(872, 72);
			this.groupBox12.TabIndex = 35;
			this.groupBox12.TabStop = false;
			this.groupBox12.Text = "Printing Setting";
			// 
			// buttonPrintAll
			// 
			this.buttonPrintAll.Location = new System.Drawing.Point(784, 16);
			this.buttonPrintAll.Name = "buttonPrintAll";
			this.buttonPrintAll.Size = new System.Drawing.Size(75, 40);
			this.buttonPrintAll.TabIndex = 38;
			this.buttonPrintAll.Text = "Print All";
			this.buttonPrintAll.Click += new System.EventHandler(this.buttonPrintAll_Click);
			// 
			// label47
			// 
			this.label47.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label47.Location = new System.Drawing.Point(608, 24);
			this.label47.Name = "label47";
			this.label47.Size = new System.Drawing.Size(80, 32);
			this.label47.TabIndex = 37;
			this.label47.Text = "Barcode Y Distance";
			// 
			// textBoxBarcodeYDist
			// 
			this.textBoxBarcodeYDist.Location = new System.Drawing.Point(704, 24);
			this.textBoxBarcodeYDist.Name = "textBoxBarcodeYDist";
			this.textBoxBarcodeYDist.Size = new System.Drawing.Size(48, 20);
			this.textBoxBarcodeYDist.TabIndex = 36;
			this.textBoxBarcodeYDist.Text = "200";
			// 
			// label46
			// 
			this.label46.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label46.Location = new System.Drawing.Point(448, 24);
			this.label46.Name = "label46";
			this.label46.Size = new System.Drawing.Size(88, 32);
			this.label46.TabIndex = 35;
			this.label46.Text = "Barcode X Distance";
			// 
			// textBoxBarcodeXDist
			// 
			this.textBoxBarcodeXDist.Location = new System.Drawing.Point(544, 24);
			this.textBoxBarcodeXDist.Name = "textBoxBarcodeXDist";
			this.textBoxBarcodeXDist.Size = new System.Drawing.Size(48, 20);
			this.textBoxBarcodeXDist.TabIndex = 34;
			this.textBoxBarcodeXDist.Text = "350";
			// 
			// label41
			// 
			this.label41.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label41.Location = new System.Drawing.Point(16, 24);
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size(32, 16);
			this.label41.TabIndex = 33;
			this.label41.Text = "Top:";
			// 
			// textBoxPrintTop
			// 
			this.textBoxPrintTop.Location = new System.Drawing.Point(56, 24);
			this.textBoxPrintTop.Name = "textBoxPrintTop";
			this.textBoxPrintTop.Size = new System.Drawing.Size(48, 20);
			this.textBoxPrintTop.TabIndex = 25;
			this.textBoxPrintTop.Text = "100";
			// 
			// label42
			// 
			this.label42.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label42.Location = new System.Drawing.Point(-32, 24);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(32, 16);
			this.label42.TabIndex = 27;
			this.label42.Text = "Top:";
			// 
			// label43
			// 
			this.label43.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label43.Location = new System.Drawing.Point(120, 24);
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size(32, 16);
			this.label43.TabIndex = 28;
			this.label43.Text = "Left:";
			// 
			// label44
			// 
			this.label44.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label44.Location = new System.Drawing.Point(328, 24);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(40, 16);
			this.label44.TabIndex = 32;
			this.label44.Text = "Height:";
			// 
			// textBoxPrintLeft
			// 
			this.textBoxPrintLeft.Location = new System.Drawing.Point(160, 24);
			this.textBoxPrintLeft.Name = "textBoxPrintLeft";
			this.textBoxPrintLeft.Size = new System.Drawing.Size(48, 20);
			this.textBoxPrintLeft.TabIndex = 26;
			this.textBoxPrintLeft.Text = "100";
			// 
			// textBoxPrintHeight
			// 
			this.textBoxPrintHeight.Location = new System.Drawing.Point(376, 24);
			this.textBoxPrintHeight.Name = "textBoxPrintHeight";
			this.textBoxPrintHeight.Size = new System.Drawing.Size(48, 20);
			this.textBoxPrintHeight.TabIndex = 30;
			this.textBoxPrintHeight.Text = "80";
			// 
			// label45
			// 
			this.label45.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label45.Location = new System.Drawing.Point(216, 24);
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size(40, 16);
			this.label45.TabIndex = 31;
			this.label45.Text = "Width:";
			// 
			// textBoxPrintWidth
			// 
			this.textBoxPrintWidth.Location = new System.Drawing.Point(264, 24);
			this.textBoxPrintWidth.Name = "textBoxPrintWidth";
			this.textBoxPrintWidth.Size = new System.Drawing.Size(48, 20);
			this.textBoxPrintWidth.TabIndex = 29;
			this.textBoxPrintWidth.Text = "250";
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.AddRange(
				new System.Windows.Forms.MenuItem[] {
					this.menuItem5, this.menuItem2, this.menuItem1});
			// 
			// menuItem5
			// 
			this.menuItem5.Index = 0;
			this.menuItem5.MenuItems.AddRange(
				new System.Windows.Forms.MenuItem[] {
					this.menuItemUserManual});
			this.menuItem5.Text = "File";
			// 
			// menuItemUserManual
			// 
			this.menuItemUserManual.Index = 0;
			this.menuItemUserManual.Text = "User Manual";
			this.menuItemUserManual.Click += new System.EventHandler(this.menuItemUserManual_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 1;
			this.menuItem2.MenuItems.AddRange(
				new System.Windows.Forms.MenuItem[] {
					this.menuItem4,
					this.Statistics});
			this.menuItem2.Text = "View";
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 0;
			this.menuItem4.MenuItems.AddRange(
				new System.Windows.Forms.MenuItem[] {
					this.menuItem_View_Font_Category,
					this.menuItemView_Font_Item,
					this.menuItemView_Font_Order});
			this.menuItem4.Text = "Font";
			this.menuItem4.Visible = false;
			// 
			// menuItem_View_Font_Category
			// 
			this.menuItem_View_Font_Category.Enabled = false;
			this.menuItem_View_Font_Category.Index = 0;
			this.menuItem_View_Font_Category.Text = "Category";
			this.menuItem_View_Font_Category.Click += new System.EventHandler(this.menuItem_View_Font_Category_Click);
			// 
			// menuItemView_Font_Item
			// 
			this.menuItemView_Font_Item.Enabled = false;
			this.menuItemView_Font_Item.Index = 1;
			this.menuItemView_Font_Item.Text = "Item";
			this.menuItemView_Font_Item.Click += new System.EventHandler(this.menuItemView_Font_Item_Click);
			// 
			// menuItemView_Font_Order
			// 
			this.menuItemView_Font_Order.Enabled = false;
			this.menuItemView_Font_Order.Index = 2;
			this.menuItemView_Font_Order.Text = "Order List";
			this.menuItemView_Font_Order.Click += new System.EventHandler(this.menuItemView_Font_Order_Click);
			// 
			// Statistics
			// 
			this.Statistics.Index = 1;
			this.Statistics.Text = "Sales Statistics";
			this.Statistics.Click += new System.EventHandler(this.Statistics_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 2;
			this.menuItem1.MenuItems.AddRange(
				new System.Windows.Forms.MenuItem[] {
					this.menuItem3,
					this.menuItemRequestLicence});
			this.menuItem1.Text = "Help";
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 0;
			this.menuItem3.Text = "About";
			this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
			// 
			// menuItemRequestLicence
			// 
			this.menuItemRequestLicence.Index = 1;
			this.menuItemRequestLicence.Text = "";
			// 
			// imageListItem
			// 
			this.imageListItem.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.imageListItem.ImageSize = new System.Drawing.Size(64, 64);
			this.imageListItem.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// imageListOrder
			// 
			this.imageListOrder.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.imageListOrder.ImageSize = new System.Drawing.Size(64, 2);
			this.imageListOrder.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// imageListLoginOrderFor
			// 
			this.imageListLoginOrderFor.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListLoginOrderFor.ImageStream")));
			this.imageListLoginOrderFor.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListLoginOrderFor.Images.SetKeyName(0, "");
			this.imageListLoginOrderFor.Images.SetKeyName(1, "");
			// 
			// imageListLoginUser
			// 
			this.imageListLoginUser.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.imageListLoginUser.ImageSize = new System.Drawing.Size(128, 2);
			this.imageListLoginUser.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// timer1
			// 
			this.timer1.Interval = 30000;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// axMSComm1
			// 
			this.axMSComm1.Enabled = true;
			this.axMSComm1.Location = new System.Drawing.Point(0, 0);
			this.axMSComm1.Name = "axMSComm1";
			this.axMSComm1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axMSComm1.OcxState")));
			this.axMSComm1.Size = new System.Drawing.Size(38, 38);
			this.axMSComm1.TabIndex = 0;
			// 
			// FormMainTab
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1028, 681);
			this.Controls.Add(this.tabControl1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Menu = this.mainMenu;
			this.Name = "FormMainTab";
			this.Text = "EzOrder";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMainTab_FormClosed);
			this.Load += new System.EventHandler(this.FormMainTab_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormMainTab_KeyDown);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormMainTab_KeyPress);
			this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.FormMainTab_PreviewKeyDown);
			this.tabControl1.ResumeLayout(false);
			this.tabPageLogin.ResumeLayout(false);
			this.tabPageLogin.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxMobileStatus)).EndInit();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.groupBoxLoginOrderType.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			this.GroupBoxLogin.ResumeLayout(false);
			this.groupBox8.ResumeLayout(false);
			this.tabPageCustomer.ResumeLayout(false);
			this.panelCustomerViewer.ResumeLayout(false);
			this.groupBox9.ResumeLayout(false);
			this.groupBox9.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridCustList)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.tabPageOrderTouch.ResumeLayout(false);
			this.tabPageOrderTouch.PerformLayout();
			this.panelOperationButton.ResumeLayout(false);
			this.OrderTouchPanel3.ResumeLayout(false);
			this.tabPageOrder.ResumeLayout(false);
			this.panelItemSelection.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxPhone)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridCurrentOrder)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridCategory)).EndInit();
			this.tabPageOrderMgr.ResumeLayout(false);
			this.panelOrderManage.ResumeLayout(false);
			this.groupBoxOrderMgr.ResumeLayout(false);
			this.panelOrderMgr1.ResumeLayout(false);
			this.groupBoxOrderMgrButtons.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridOrderList)).EndInit();
			this.panelOrderMgr2.ResumeLayout(false);
			this.groupBox15.ResumeLayout(false);
			this.groupBox15.PerformLayout();
			this.groupBoxTip.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridOrderDetail)).EndInit();
			this.tabPageSplitOrder.ResumeLayout(false);
			this.groupBoxSplitByAmount.ResumeLayout(false);
			this.groupBoxSplitByAmount.PerformLayout();
			this.groupBoxSplitByItem.ResumeLayout(false);
			this.groupBox13.ResumeLayout(false);
			this.tabPageCallID.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridCallID)).EndInit();
			this.tabPageSetting.ResumeLayout(false);
			this.tabPageSetting.PerformLayout();
			this.groupBox14.ResumeLayout(false);
			this.groupBox14.PerformLayout();
			this.groupBox10.ResumeLayout(false);
			this.groupBox10.PerformLayout();
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.InterfaceGrp.ResumeLayout(false);
			this.InterfaceGrp.PerformLayout();
			this.groupBox7.ResumeLayout(false);
			this.tabPageOrderOnline.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.groupBoxOnlineStatus.ResumeLayout(false);
			this.groupBoxOnlineStatus.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxRingBell)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_onLineOrderConfig)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridOnlineOrderList)).EndInit();
			this.tabPageScale.ResumeLayout(false);
			this.groupBox16.ResumeLayout(false);
			this.groupBox16.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.tabPageTable.ResumeLayout(false);
			this.tabPageTable.PerformLayout();
			this.panelTable.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxTable)).EndInit();
			this.tabPageMenuCategory.ResumeLayout(false);
			this.panelCategory.ResumeLayout(false);
			this.tabPageMenuItem.ResumeLayout(false);
			this.tabPageBarcode.ResumeLayout(false);
			this.panelBarcodeUtility.ResumeLayout(false);
			this.groupBoxBarcodeData.ResumeLayout(false);
			this.groupBoxBarcodeData.PerformLayout();
			this.groupBoxBarcode.ResumeLayout(false);
			this.groupBox12.ResumeLayout(false);
			this.groupBox12.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.axMSComm1)).EndInit();
            this.ResumeLayout(false);
		}
	}
}
