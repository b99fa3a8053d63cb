using System;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.Drawing;

namespace EzOrder
{
    public class myButton : Panel
    {
        /// <summary>
        /// Gets or sets the mark text drawn at the top of the control.
        /// </summary>
        public string Mark
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the text drawn below the mark.
        /// </summary>
        public string Text
        {
            // Hides Control.Text with an auto-property, so setting it neither raises TextChanged
            // nor repaints; call Invalidate after changing it.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the fore color name.
        /// </summary>
        public string ForeColorName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the background color name.
        /// </summary>
        public string BackColorName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the image that represents the custom button.
        /// </summary>
        public Image buttonImage { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="myButton"/> class.
        /// </summary>
        public myButton()
            : base()
        {
            this.Mark = "Mark";
            this.Text = "Button Text";
            this.Size = new Size(75, 23);
            this.BorderStyle = BorderStyle.FixedSingle;
            // The constructor takes one decoded copy, so repeated paints reuse it instead of
            // decoding again.
            this.buttonImage = this.buttonImageDefault;
            this.ForeColorName = "Black";
            this.BackColorName = "WhiteSmoke";
        }

        #region buttonImage

        /// <summary>
        /// Represents the buttonImage as a Image object.
        /// </summary>
        public Image buttonImageDefault
        {
            // Each read decodes a fresh Image, so two reads never return the same object.
            get
            {
                // Base64 of an embedded PNG icon.
                string imgstring = "iVBORw0KGgoAAAANSUhEUgAAABgAAAAYCAYAAADgdz34AAAAGXRFWHRTb2Z0d2FyZQBBZG9iZSBJbWFnZVJlYWR5ccllPAAAA1RJREFUeNq0VetLVFEQn3P35aobahpEUtkXQSw2A+1BEPTVPgRiCqsSQn71TwmCyCAMM5IQIZLwSxBIpNGGhRBEYmUPRFvfu3v3nkcz99y9u3dd0Q0aGC7nnDm/md/MnLlMKQWMMSDp+6iCYMAtXHbg8gIeBWEfca5m0PYNKBiXAu4/irIMbdrYWQexuDoGDCZxP1oeBgiX4WU4gDhGqTTATpJQYU4JaH/cyn66DnrmIMjTKo7WzbWH0UaQd60HZADMB2CgrqziQqp5X4idG22BjJ8O0+tygDGjua4WgKcQWNqRgKa5P7jNAtUwAGoi6GSFNfO0HMCdOwadWztmTyiAX8yc4BgAMhCOSrm3ujakeI+TIgZhZRCTsG0GCvzRoF8bQZHUBDGMwUaAxkN63T+7BxuhmRAWMH+U9m0GkosAgUsneo9ipD6WAyd50LbbLss8iyM4D7gOOPIkqtyhKfJSRBc3sS69096Ihy8W2BXe5wJyDITcHXkRjb3yOhm5XNxOs5Hg1kDggjazPX29AaDzFBxIRq8AdL/07lENhePAYSA8ERwUPCtPrurW9jLJS5HgmgEpC8A/iVEGLobWXQyoDgoMnD4Ty6WB98azDJSjwmWga2AJ7RGbmZs+GF8EeLasnz+1nLWND2cT7UwFT68xCPpy4LF3+jy9JvJqIF0GtgMpla46Okgl8JsoHunzDm/+umewLXcI3PJUmBxIje+8ZMwLxwbGeZQ3YLzy4kbIs+58TSMGwFwzCzpIaidGIFcDI1jB8eVha3FMCXdzmFV/ZQgmlnIgHfjozA0c0atJj53gln2fWxY2S3kqlyJIf05nWFPIr5y54mVCdRj5hD2/gMHRa02Sg+2ikZOYmH9lmFjJCu0g+evLFDvR2hRSKZBW2naZP49TifW9W6hgMhqBMsiEwpD89nYKoFWnaOFe/11ubi5uGGEIVFUTPbfw+yrZodIduksYhEWYdozOL9OoOd/Vfvzm0G1f+FBDZSVAJFLaW9jaAtjGrInU5uL34YHBxMzYJGJLlvfTDwWqjradHBjtCtefvuSP1J0pxQHf/jOfWvow/XUoNmat/55teajMeF+OgZtC1HrUI6jVJU4LKhTNgB9nh7HiCPk+6+B/yl8BBgDnEVPWrXYOEgAAAABJRU5ErkJggg==";
                byte[] bytes = Convert.FromBase64String(imgstring);
                // The stream is left open because Image.FromStream needs it for the life of the
                // image.
                MemoryStream ms = new MemoryStream(bytes);
                return Image.FromStream(ms);
            }
        }

        /// <summary>
        /// Represents the buttonImage as a Image object.
        /// </summary>
        public Image buttonImageRedPepper
        {
            get
            {
                string imgstring = "iVBORw0KGgoAAAANSUhEUgAAAA8AAAANCAMAAABBwMRzAAAAAXNSR0IArs4c6QAAAARnQU1BAACxjwv8YQUAAADAUExUReNkZ8UCAuWrqf/t7NpJSuV5eNM0M/fx9vOXmPirquqIiP/j4/f8+//JycxISenIxP7HxcokJcgWFv7Nz/3w79ZcXv/8/P/w8O/U08srK//U07sAAMkxM89TVNpqav/LztA8PPLa2fj////HycsfIPGNi9pZV9hdWtiChf/X1//7+swuMMUkJthTVdhvcdp5ecU3N8w3NtAlJee8vddfXvbr6eKioNpeYuVwceOPkOiSj+JYWNBAQv/My//MzP///1tSAJoAAAAJcEhZcwAADsMAAA7DAcdvqGQAAACuSURBVBhXHctHAoIwEEDRGekgQmKJGAXE3kWxk8z9b6X4d2/xQTWFhneoLLKs4O/YcMdOcYc3E39v4j0dkSaypsah+EQ3ibyg3AWtf/fTWWEn4f02g6yrY8O/18yeF5wq0JnSWxgmSb5j2FjNyDwRlnktU0LINgQlYVIz6RN6IEZ2hy6IyKc0XwzAnLRaKMevaXFdemIGhzMNo3YvWud+EMQaxJMvH1UKrgi6oVJftSoY8J9eUagAAAAASUVORK5CYII=";
                byte[] bytes = Convert.FromBase64String(imgstring);
                MemoryStream ms = new MemoryStream(bytes);
                return Image.FromStream(ms);
            }
        }

        #endregion

        /// <summary>
        /// On mouse down event.
        /// </summary>
        /// <param name="e">Event arguments.</param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Fixed3D gives the pressed look; OnMouseUp restores FixedSingle.
            this.BorderStyle = BorderStyle.Fixed3D;
        }

        /// <summary>
        /// On mouse up event.
        /// </summary>
        /// <param name="e">Event arguments.</param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Runs only when the mouse-up reaches this control, so a press released elsewhere can
            // leave the border sunken.
            this.BorderStyle = BorderStyle.FixedSingle;
        }

        /// <summary>
        /// On paint event.
        /// </summary>
        /// <param name="e">Paint event arguments.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // The color names are re-read on every paint, so changing BackColorName or
            // ForeColorName takes effect on the next repaint; Color.FromName yields a zero color
            // for an unknown name rather than throwing.
            this.BackColor = Color.FromName(this.BackColorName);
            this.ForeColor = Color.FromName(this.ForeColorName);

            // Base painting fills the background first, so the icon and text drawn after it stay
            // on top.
            base.OnPaint(e);
            this.DrawButtonImage(e);
            this.DrawButtonText(e);
        }

        /// <summary>
        /// Draws the button mark and text.
        /// </summary>
        /// <param name="e">Paint event arguments.</param>
        private void DrawButtonText(PaintEventArgs e)
        {
            // A new Font is created on every paint and not disposed.
            Font markFont = new Font("Times New Roman", 8, FontStyle.Bold);

            // Both strings use a black brush whatever ForeColorName holds; the caption at y = 30
            // sits below the 23-pixel default height, so it shows only when the control is made
            // taller.
            e.Graphics.DrawString(this.Mark, markFont, Brushes.Black, new PointF(15, 3));
            e.Graphics.DrawString(this.Text, this.Font, Brushes.Black, new PointF(5, 30));
        }

        /// <summary>
        /// Draws the button icon.
        /// </summary>
        /// <param name="e">Paint event arguments.</param>
        private void DrawButtonImage(PaintEventArgs e)
        {
            // A null image is allowed and simply draws no icon.
            if (this.buttonImage != null)
            {
                // The icon is scaled to 15 by 13 at the top-left corner, which is why the mark
                // starts at x = 15.
                e.Graphics.DrawImage(this.buttonImage, 0, 0, 15, 13);
            }
        }
    }

    public class TablePosition
    {
        public string TableName { get; set; }
        public string label { get; set; }
        public string OrderNumber { get; set; }
        /// <summary>
        /// x, y, w and h place the table on the floor plan.
        /// </summary>
        public int x { get; set; }
        public int y { get; set; }
        public int w { get; set; }
        public int h { get; set; }

        public string s { get; set; }
        public bool hasDrink { get; set; }
        public bool hasFood { get; set; }
        public bool hasPeople { get; set; }
        public bool isFree { get; set; }
        /// <summary>
        /// The numeric total is held next to its text form in sTotal; nothing here keeps the two in
        /// step.
        /// </summary>
        public float total { get; set; }
        public string sTotal { get; set; }
        public string comment { get; set; }
        public string time { get; set; }
        public float Adult { get; set; }
        public float Kid { get; set; }
        public float Drink { get; set; }
    }

    public class PrintJobStructure
    {
        public string FileName { get; set; }
        /// <summary>
        /// Selects between IP and FileName as the print target.
        /// </summary>
        public bool bUseIP { get; set; }
        public bool bPrintBarcode { get; set; }
        public string IP { get; set; }
    }
}
