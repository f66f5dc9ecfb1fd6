/*
 * Paint passes enabled cells to the base class and draws disabled ones itself with ButtonRenderer
 * and TextRenderer; Clone carries Enabled over so copies keep it.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace KCF600
{
    /// <summary>
    /// A button cell that can be disabled: a disabled one is painted greyed, as a disabled button.
    /// </summary>
    public class DataGridViewDisableButtonCell : DataGridViewButtonCell
    {
        /// <summary>
        /// Setting this does not repaint the cell; the change shows the next time the grid paints
        /// it.
        /// </summary>
        public bool Enabled { get; set; } = true;

        public override object Clone()
        {
            // The grid creates row cells by cloning a template cell, and base.Clone does not copy
            // Enabled, so without the next line every copy would be enabled again.
            DataGridViewDisableButtonCell cell = (DataGridViewDisableButtonCell)base.Clone();
            cell.Enabled = this.Enabled;
            return cell;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates elementState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle,
            DataGridViewPaintParts paintParts)
        {
            if (Enabled)
            {
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue,
                    errorText, cellStyle, advancedBorderStyle, paintParts);
                return;
            }

            // The background and border as any cell, then a greyed button with greyed text.
            if ((paintParts & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background)
            {
                using (SolidBrush back = new SolidBrush(cellStyle.BackColor))
                    graphics.FillRectangle(back, cellBounds);
            }
            if ((paintParts & DataGridViewPaintParts.Border) == DataGridViewPaintParts.Border)
                PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);

            // Left and top border widths move the origin; right and bottom widths shrink the size.
            // With a 1-pixel right and bottom border, a 100 by 22 cell gives a 99 by 21 button.
            Rectangle buttonArea = cellBounds;
            Rectangle buttonAdjustment = BorderWidths(advancedBorderStyle);
            buttonArea.X += buttonAdjustment.X;
            buttonArea.Y += buttonAdjustment.Y;
            buttonArea.Height -= buttonAdjustment.Height;
            buttonArea.Width -= buttonAdjustment.Width;
            ButtonRenderer.DrawButton(graphics, buttonArea, PushButtonState.Disabled);

            // Text is drawn only when the formatted value is a string, in the grid's font and the
            // system grey text colour.
            if (FormattedValue is string text)
                TextRenderer.DrawText(graphics, text, DataGridView.Font, buttonArea, SystemColors.GrayText);
        }
    }
}
