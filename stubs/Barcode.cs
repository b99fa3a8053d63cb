// Stands in for the IDAutomation linear barcode control (IDAutomation.Windows.Forms.LinearBarCode.Barcode): shows and pictures DataToEncode as text.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace IDAutomation.Windows.Forms.LinearBarCode
{
    public class Barcode : Control
    {
        // Each value has the two names the designers use.
        public enum Code128CharacterSets
        {
            CodeSetAuto,
            AllCharacterSets = CodeSetAuto
        }

        public enum Resolutions
        {
            Screen,
            ScreenResolution = Screen
        }

        public enum RotationAngles
        {
            Rotate0,
            Normal = Rotate0
        }

        public enum HRTextPositions
        {
            Bottom,
            BelowTheBar = Bottom
        }

        public enum Symbologies
        {
            Code128
        }

        private string m_strDataToEncode = "";

        public string DataToEncode
        {
            get { return m_strDataToEncode; }
            set
            {
                m_strDataToEncode = value ?? "";
                Invalidate();
            }
        }

        /// <summary>
        /// Every one of these settings is only stored. Nothing in this stub reads them, so
        /// symbology, margins, captions, check characters and ShowText change nothing that is
        /// drawn, whereas the IDAutomation control lays out its bars and text from them.
        /// </summary>
        public string BarHeightCM { get; set; }
        public string BearerBarHorizontal { get; set; }
        public string BearerBarVertical { get; set; }
        public string CaptionAbove { get; set; }
        public string CaptionBelow { get; set; }
        public string CaptionBottomSpace { get; set; }
        public string CaptionTopSpace { get; set; }
        public string CharacterGrouping { get; set; }
        public string CODABARStartChar { get; set; }
        public string CODABARStopChar { get; set; }
        public string LeftMarginCM { get; set; }
        public string NarrowToWideRatio { get; set; }
        public string PostnetHeightShort { get; set; }
        public string PostnetHeightTall { get; set; }
        public string PostnetSpacing { get; set; }
        public string ResolutionCustomDPI { get; set; }
        public string ResolutionPrinterToUse { get; set; }
        public string SuppSeparationCM { get; set; }
        public string TextMarginCM { get; set; }
        public string TopMarginCM { get; set; }
        public string UPCESystem { get; set; }
        public string WhiteBarIncrease { get; set; }
        public string XDimensionCM { get; set; }
        public string XDimensionMILS { get; set; }
        public bool ApplyTilde { get; set; }
        public bool CheckCharacter { get; set; }
        public bool CheckCharacterInText { get; set; }
        public bool DoPaint { get; set; } = true;
        public bool FitControlToBarcode { get; set; }
        public bool ShowText { get; set; }
        public StringAlignment CaptionBottomAlignment { get; set; }
        public StringAlignment CaptionTopAlignment { get; set; }
        public Color CaptionBottomColor { get; set; }
        public Color CaptionTopColor { get; set; }
        public Color TextFontColor { get; set; }
        public Font CaptionFontAbove { get; set; }
        public Font CaptionFontBelow { get; set; }
        public Code128CharacterSets Code128Set { get; set; }
        public Resolutions Resolution { get; set; }
        public RotationAngles RotationAngle { get; set; }
        public HRTextPositions ShowTextLocation { get; set; }
        public Symbologies SymbologyID { get; set; }

        public void RefreshImage()
        {
            Invalidate();
        }

        public void RefreshPrinterDPI()
        {
        }

        /// <summary>
        /// DataToEncode drawn as text. The text is drawn on a bitmap and each run of dark pixels
        /// becomes a filled rectangle of the metafile: libgdiplus plays back rectangles but does
        /// not record drawing into a metafile or play back text records.
        /// </summary>
        public Metafile Picture
        {
            get
            {
                int iWidth = Math.Max(Width, 1);
                int iHeight = Math.Max(Height, 1);
                MemoryStream ms = new MemoryStream();
                BinaryWriter bw = new BinaryWriter(ms);
                int iRecords = 0;
                vWriteEmfHeader(bw, iWidth, iHeight);
                iRecords++;
                // Stock objects: white brush, then black brush, and the null pen.
                vWriteSelectObject(bw, unchecked((int)0x80000008));
                vWriteSelectObject(bw, unchecked((int)0x80000000));
                vWriteRectangle(bw, 0, 0, iWidth, iHeight);
                vWriteSelectObject(bw, unchecked((int)0x80000004));
                iRecords += 4;
                using (Bitmap bmp = new Bitmap(iWidth, iHeight))
                {
                    using (Graphics g = Graphics.FromImage(bmp))
                    {
                        g.Clear(Color.White);
                        vDrawText(g, new Rectangle(0, 0, iWidth, iHeight));
                    }
                    for (int y = 0; y < iHeight; y++)
                    {
                        int x = 0;
                        while (x < iWidth)
                        {
                            if (bmp.GetPixel(x, y).GetBrightness() >= 0.5f)
                            {
                                x++;
                                continue;
                            }
                            int iStart = x;
                            while (x < iWidth && bmp.GetPixel(x, y).GetBrightness() < 0.5f)
                            {
                                x++;
                            }
                            vWriteRectangle(bw, iStart, y, x, y + 1);
                            iRecords++;
                        }
                    }
                }
                // EMR_EOF
                bw.Write(14);
                bw.Write(20);
                bw.Write(0);
                bw.Write(16);
                bw.Write(20);
                iRecords++;
                bw.Flush();
                byte[] arrEmf = ms.ToArray();
                BitConverter.GetBytes(arrEmf.Length).CopyTo(arrEmf, 48);
                BitConverter.GetBytes(iRecords).CopyTo(arrEmf, 52);
                return new Metafile(new MemoryStream(arrEmf));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (DoPaint)
            {
                vDrawText(e.Graphics, ClientRectangle);
            }
        }

        private void vDrawText(Graphics g, Rectangle rect)
        {
            using (StringFormat sf = new StringFormat())
            using (Brush brush = new SolidBrush(ForeColor))
            {
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;
                g.DrawString(m_strDataToEncode, Font, brush, rect, sf);
            }
        }

        private static void vWriteEmfHeader(BinaryWriter bw, int iWidth, int iHeight)
        {
            // EMR_HEADER: bounds in pixels, frame in 0.01 mm at 96 dpi; size and record count are
            // filled in at the end.
            bw.Write(1);
            bw.Write(88);
            bw.Write(0);
            bw.Write(0);
            bw.Write(iWidth - 1);
            bw.Write(iHeight - 1);
            bw.Write(0);
            bw.Write(0);
            bw.Write(iWidth * 2540 / 96);
            bw.Write(iHeight * 2540 / 96);
            bw.Write(0x464D4520);
            bw.Write(0x10000);
            bw.Write(0);
            bw.Write(0);
            bw.Write((short)1);
            bw.Write((short)0);
            bw.Write(0);
            bw.Write(0);
            bw.Write(0);
            bw.Write(1920);
            bw.Write(1080);
            bw.Write(508);
            bw.Write(286);
        }

        private static void vWriteSelectObject(BinaryWriter bw, int iObject)
        {
            // EMR_SELECTOBJECT
            bw.Write(37);
            bw.Write(12);
            bw.Write(iObject);
        }

        private static void vWriteRectangle(BinaryWriter bw, int iLeft, int iTop, int iRight, int iBottom)
        {
            // EMR_POLYGON16 with the four corners
            bw.Write(86);
            bw.Write(44);
            bw.Write(iLeft);
            bw.Write(iTop);
            bw.Write(iRight);
            bw.Write(iBottom);
            bw.Write(4);
            bw.Write((short)iLeft);
            bw.Write((short)iTop);
            bw.Write((short)iRight);
            bw.Write((short)iTop);
            bw.Write((short)iRight);
            bw.Write((short)iBottom);
            bw.Write((short)iLeft);
            bw.Write((short)iBottom);
        }
    }
}
