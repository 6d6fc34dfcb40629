// A ComboBox for WinForms that you can actually set the ItemHeight on.
// Handles basic data display and selection, but no text editing.
// Optionaly set TextAlign.

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace ZENMETOR.Util
{
    /// <summary>
    /// Draws each item itself and gives it the height in ItemHeight, placing the text by TextAlign
    /// and TextYOffset.
    /// </summary>
    public class SizeableComboBox : ComboBox
    {
        private StringAlignment _textAlign = StringAlignment.Center;
        private int _textYOffset = 0;

        [Category("CustomFonts"), Description("String Alignment"), DefaultValue(typeof(StringAlignment))]
        public StringAlignment TextAlign
        {
            get { return _textAlign; }
            set { _textAlign = value; }
        }

        [Category("CustomFonts"), Description("When using a non-centered TextAlign, you may want to use TextYOffset to manually center the Item text."), DefaultValue(typeof(int))]
        public int TextYOffset
        {
            get { return _textYOffset; }
            set { _textYOffset = value; }
        }

        public SizeableComboBox()
        {
            // OwnerDrawVariable makes the control raise MeasureItem for its items, so the handler
            // below decides each item's height.
            this.DrawMode = DrawMode.OwnerDrawVariable;
            this.DrawItem += new DrawItemEventHandler(ComboBox_DrawItem);
            this.MeasureItem += new MeasureItemEventHandler(ComboBox_MeasureItem);
        }

        private void ComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground(); // Draws the hightlight color of item is selected.
            // Index is -1 when there is no item to draw; then only the background is painted.
            if (e.Index >= 0)
            {
                using StringFormat sf = new StringFormat();
                // The same value sets both axes: Center centres the text both ways, while Near
                // puts it at the top left.
                sf.LineAlignment = this._textAlign;
                sf.Alignment = this._textAlign;

                using SolidBrush foreBrush = new SolidBrush(this.ForeColor);
                Brush br = foreBrush;

                // Selected items use the highlight text brush so the text shows on the highlight
                // that DrawBackground painted.
                if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                    br = SystemBrushes.HighlightText;

                string itemText = string.Empty;
                // Data-bound lists hold DataRowView items, so their text is read from the
                // DisplayMember column; any other item uses ToString.
                if (this.Items[e.Index] is System.Data.DataRowView)
                    itemText = ((System.Data.DataRowView)this.Items[e.Index])[this.DisplayMember].ToString();
                else
                    itemText = this.Items[e.Index].ToString();

                // TextYOffset only moves the rectangle down. For example, bounds at Y 20 with
                // offset 3 draw from Y 23 at the same height, so the bottom of the text can be cut
                // off.
                e.Graphics.DrawString(itemText, this.Font, br, new RectangleF(e.Bounds.X, e.Bounds.Y + _textYOffset, e.Bounds.Width, e.Bounds.Height), sf);
            }
        }

        private void ComboBox_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            // Every item gets the same height, the value of ItemHeight.
            e.ItemHeight = this.ItemHeight;
        }
    }
}
