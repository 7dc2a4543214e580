// Stand-in for VisualHint's SmartPropertyGrid, a commercial WinForms control that can't be had.
namespace VisualHint.SmartPropertyGrid
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Paints the parts of a grid's rows in plain system colours; derive from it to restyle them.
    /// </summary>
    public class DotnetDrawManager
    {
        /// <summary>Grid painted through this manager.</summary>
        public PropertyGrid Grid { get; set; }

        /// <summary>Whether a selected row is shown by a focus rectangle rather than by colour.</summary>
        public bool DrawSelectedStateAsFocusRect { get; set; }

        /// <summary>Paints the left column of a property row.</summary>
        public virtual void DrawLeftColumnBackground(Graphics graphics, Rectangle rect, PropertyEnumerator propEnum)
        {
            graphics.FillRectangle(SystemBrushes.Control, rect);
        }

        /// <summary>Paints the background of a property's value.</summary>
        public virtual void DrawPropertyValueBackground(Graphics graphics, Rectangle rect, PropertyEnumerator enumerator, PropertyValue.DrawValueIn drawValueIn)
        {
            graphics.FillRectangle(SystemBrushes.Window, rect);
        }

        /// <summary>Paints the background of a category row.</summary>
        public virtual void DrawCategoryLabelBackground(Graphics graphics, Rectangle rect, PropertyEnumerator enumSelf)
        {
            graphics.FillRectangle(SystemBrushes.Control, rect);
        }

        /// <summary>Paints the background of a subcategory row.</summary>
        public virtual void DrawSubCategoryLabelBackground(Graphics graphics, int labelRectX, Rectangle rect, PropertyEnumerator enumSelf)
        {
            graphics.FillRectangle(SystemBrushes.Control, rect);
        }

        /// <summary>Writes the label of a subcategory row.</summary>
        public virtual void DrawSubCategoryLabelText(Graphics graphics, Rectangle rect, Rectangle labelRect, Color textColor, PropertyEnumerator enumSelf)
        {
            Win32Calls.DrawText(graphics, enumSelf.Property.DisplayName, ref labelRect, Grid.Font, textColor, (int)(TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter));
        }

        /// <summary>Writes the label of a category row.</summary>
        public virtual void DrawCategoryLabelText(Graphics graphics, Rectangle rect, Rectangle labelRect, Color textColor, PropertyEnumerator enumSelf)
        {
            Win32Calls.DrawText(graphics, enumSelf.Property.DisplayName, ref labelRect, Grid.Font, textColor, (int)(TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter));
        }

        /// <summary>Paints the background of the comment area.</summary>
        public virtual void DrawCommentsBackground(Graphics graphics, Rectangle commentRect)
        {
            graphics.FillRectangle(SystemBrushes.Control, commentRect);
        }

        /// <summary>Paints the gap between the rows and the comment area.</summary>
        public virtual void DrawCommentsGap(Graphics graphics, Rectangle rect)
        {
            graphics.FillRectangle(SystemBrushes.Window, rect);
        }

        /// <summary>Draws the box of a row's sign: a minus when expanded, a plus when collapsed.</summary>
        public virtual void DrawPlusMinusSign(Graphics graphics, Control control, Rectangle itemRect, PropertyEnumerator propEnum)
        {
            Rectangle sign = propEnum.Property.GetSignRect(itemRect, propEnum);
            graphics.FillRectangle(SystemBrushes.Window, sign);
            graphics.DrawRectangle(SystemPens.ControlDark, sign);
            Point center = new Point(sign.X + sign.Width / 2, sign.Y + sign.Height / 2);
            graphics.DrawLine(SystemPens.ControlText, center.X - 2, center.Y, center.X + 2, center.Y);
            if (!propEnum.Property.Expanded)
            {
                graphics.DrawLine(SystemPens.ControlText, center.X, center.Y - 2, center.X, center.Y + 2);
            }
        }
    }
}
