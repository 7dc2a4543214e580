/*
 * Overrides drawing steps of the SmartPropertyGrid .NET draw manager to give the property grid its
 * own colours: a grey left column, whitish value cells, gradient category and subcategory bars, a
 * framed comment area and a custom plus/minus box. Several background methods first let the base
 * class paint, then intersect the target rectangle with the current clip bounds and fill only that
 * part, so gradients stay anchored to the full row during partial repaints. Brushes and pens
 * created here are disposed in finally blocks. Property.Tag strings "OK", "WA" and "KO" pick label
 * colours, and "KO" turns a subcategory bar red.
 */
namespace calravia.templates
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using VisualHint.SmartPropertyGrid;
    
    /// <summary>
    /// Provide visula control instance with particular statu.
    /// </summary>
    public class TiDrawManager : VisualHint.SmartPropertyGrid.DotnetDrawManager
    {
        /// <summary>
        /// Win32 DrawText format flags, OR-ed together (0x8824) by the label text methods: text
        /// stays on one vertically centred line, an ampersand is drawn literally instead of
        /// underlining the next character, and text too long for the label ends in an ellipsis.
        /// </summary>
        private const int DT_VCENTER = 0x0004;
        private const int DT_SINGLELINE = 0x0020;
        private const int DT_NOPREFIX = 0x0800;
        private const int DT_END_ELLIPSIS = 0x8000;

        /// <summary>
        /// When true, each label text call builds a bold copy of Grid.Font and disposes it
        /// afterwards; when false, Grid.Font itself is used and must not be disposed, which is why
        /// disposal is tied to the same flag.
        /// </summary>
        bool _useBoldFontForCategories = true;

        /// <summary>
        /// Draw Left Column Background.
        /// </summary>
        /// <param name="graphics">Graphics.</param>
        /// <param name="rect">Rect.</param>
        /// <param name="propEnum">Enum.</param>
        public override void DrawLeftColumnBackground(Graphics graphics, Rectangle rect, PropertyEnumerator propEnum)
        {
            SolidBrush sb = null;
            try
            {
                // Only the part of the row inside the clip bounds is filled; for example a row
                // (0,20,100,18) with clip (0,0,100,30) gives (0,20,100,10). No base call is made,
                // so Gainsboro is the column's whole background.
                Rectangle intersectRect = Rectangle.Intersect(rect, Rectangle.Round(graphics.ClipBounds));
                if (intersectRect.IsEmpty)
                {
                    return;
                }
                sb = new SolidBrush(Color.Gainsboro);
                graphics.FillRectangle(sb, intersectRect);
            }
            finally
            {
                if (sb != null)
                {
                    sb.Dispose();
                    sb = null;
                }
            }
        }

        /// <summary>
        /// Draw Property Value Background.
        /// </summary>
        /// <param name="graphics">Graphics.</param>
        /// <param name="rect">Rect.</param>
        /// <param name="enumerator">Property enumerator.</param>
        /// <param name="drawValueIn">Where to draw.</param>
        public override void DrawPropertyValueBackground(Graphics graphics, Rectangle rect, PropertyEnumerator enumerator, PropertyValue.DrawValueIn drawValueIn)
        {
            Brush br = null;
            try
            {
                // The base background is painted first and then covered by the fill below within
                // the clipped area.
                base.DrawPropertyValueBackground(graphics, rect, enumerator, drawValueIn);

                Rectangle intersectRect = Rectangle.Intersect(rect, Rectangle.Round(graphics.ClipBounds));
                if (intersectRect.IsEmpty)
                {
                    return;
                }

                // Rectangle.IsEmpty is true only when X, Y, Width and Height are all zero. An
                // intersection that just touches the clip edge can therefore reach this point with
                // zero height. Raising the height to 1 gives the fill below a visible height.
                if (intersectRect.Height == 0)
                {
                    intersectRect.Height = 1;
                }

                // Disabled properties get a horizontal LightGray to WhiteSmoke gradient laid over
                // the full rect, so the clipped fill shows the matching slice; enabled ones get
                // plain WhiteSmoke.
                if (!enumerator.Property.Enabled)
                {
                    br = new LinearGradientBrush(rect, Color.LightGray, Color.WhiteSmoke, LinearGradientMode.Horizontal);
                }
                else
                {
                    br = new SolidBrush(Color.WhiteSmoke);
                }

                graphics.FillRectangle(br, intersectRect);
            }
            finally
            {
                if (br != null)
                {
                    br.Dispose();
                    br = null;
                }
            }
        }

        /// <summary>
        /// Draw Category Label Background.
        /// </summary>
        /// <param name="graphics">Graphics.</param>
        /// <param name="rect">Rect.</param>
        /// <param name="enumSelf">Property enumerator.</param>
        public override void DrawCategoryLabelBackground(Graphics graphics, Rectangle rect, PropertyEnumerator enumSelf)
        {
            Brush br = null;

            try
            {
                // The base paints first; any exception from it or from the steps below is
                // swallowed by the empty catch, which leaves whatever was already drawn.
                base.DrawCategoryLabelBackground(graphics, rect, enumSelf);
                Rectangle intersectRect = Rectangle.Intersect(rect, Rectangle.Round(graphics.ClipBounds));
                if (intersectRect.IsEmpty)
                {
                    return;
                }

                // This is the same zero-size case as in the value background, but here the row is
                // skipped rather than grown.
                if (intersectRect.Height == 0 || intersectRect.Width == 0)
                {
                    return;
                }

                // Three looks: a selected row with keyboard focus in the grid or an active
                // in-place editor uses the grid's SelectedBackColor; a selected row without focus
                // uses a WhiteSmoke to LightGray gradient; unselected rows use WhiteSmoke to a
                // light blue (195, 218, 249).
                if (enumSelf.Property.Selected)
                {
                    if (this.Grid.GridContainsFocus || enumSelf.Property.InPlaceCtrlInAction != null)
                    {
                        br = new SolidBrush(this.Grid.SelectedBackColor);
                    }
                    else
                    {
                        br = new LinearGradientBrush(rect, Color.WhiteSmoke, Color.LightGray, LinearGradientMode.BackwardDiagonal);
                    }
                }
                else
                {
                    br = new LinearGradientBrush(rect, Color.WhiteSmoke, Color.FromArgb(195, 218, 249), LinearGradientMode.BackwardDiagonal);
                }

                graphics.FillRectangle(br, intersectRect);
            }
            catch
            {
            }
            finally
            {
                if (br != null)
                {
                    br.Dispose();
                    br = null;
                }
            }
        }

        /// <summary>
        /// Draw Sub Category Label Background.
        /// </summary>
        /// <param name="graphics">Graphics.</param>
        /// <param name="labelRectX">Label x rect.</param>
        /// <param name="rect">Rect.</param>
        /// <param name="enumSelf">Property enumerator.</param>
        public override void DrawSubCategoryLabelBackground(Graphics graphics, int labelRectX, Rectangle rect, PropertyEnumerator enumSelf)
        {
            Brush br = null;
            try
            {
                // Unlike the category version, this method has no catch, so an exception from here
                // or below reaches the caller after the finally block disposes the brush.
                base.DrawSubCategoryLabelBackground(graphics, labelRectX, rect, enumSelf);
                Rectangle intersectRect = Rectangle.Intersect(rect, Rectangle.Round(graphics.ClipBounds));
                if (intersectRect.IsEmpty)
                {
                    return;
                }

                if (intersectRect.Height == 0)
                {
                    intersectRect.Height = 1;
                }

                // Tag is converted without a null check, so each subcategory drawn needs a Tag;
                // only "KO" gives the WhiteSmoke to red (255, 76, 76) gradient, and any other
                // value takes the branch below.
                if (enumSelf.Property.Tag.ToString() != "KO")
                {
                    // The unfocused selected case and the unselected case build the same
                    // NavajoWhite gradient; only a focused selection differs, using
                    // SelectedBackColor.
                    if (enumSelf.Property.Selected)
                    {
                        if (this.Grid.GridContainsFocus || enumSelf.Property.InPlaceCtrlInAction != null)
                        {
                            br = new SolidBrush(this.Grid.SelectedBackColor);
                        }
                        else
                        {
                            br = new LinearGradientBrush(rect, Color.WhiteSmoke, Color.NavajoWhite, LinearGradientMode.Vertical);
                        }
                    }
                    else
                    {
                        br = new LinearGradientBrush(rect, Color.WhiteSmoke, Color.NavajoWhite, LinearGradientMode.Vertical);
                    }
                }
                else
                {
                    br = new LinearGradientBrush(rect, Color.WhiteSmoke, Color.FromArgb(255, 76, 76), LinearGradientMode.Vertical);
                }

                graphics.FillRectangle(br, intersectRect);
            }
            finally
            {
                if (br != null)
                {
                    br.Dispose();
                    br = null;
                }
            }
        }

        /// <summary>
        /// Draw Subcategory Label Text.
        /// </summary>
        /// <param name="graphics">Graphics.</param>
        /// <param name="rect">Rect.</param>
        /// <param name="labelRect">Label rect.</param>
        /// <param name="textColor">Color of text.</param>
        /// <param name="enumSelf">Property enumerator.</param>
        public override void DrawSubCategoryLabelText(Graphics graphics, Rectangle rect, Rectangle labelRect, Color textColor, PropertyEnumerator enumSelf)
        {
            // Subcategory text keeps the textColor supplied by the grid; only category labels
            // change colour by Tag.
            Font f = (this._useBoldFontForCategories) ? new Font(Grid.Font, FontStyle.Bold) : Grid.Font;
            Win32Calls.DrawText(graphics, enumSelf.Property.DisplayName, ref labelRect, f, textColor, DT_END_ELLIPSIS | DT_NOPREFIX | DT_SINGLELINE | DT_VCENTER);
            if (this._useBoldFontForCategories)
            {
                f.Dispose();
            }
        }

        /// <summary>
        /// Draw Category Label Text.
        /// </summary>
        /// <param name="graphics">Graphics.</param>
        /// <param name="rect">Rect.</param>
        /// <param name="labelRect">Label rect.</param>
        /// <param name="textColor">Color of text.</param>
        /// <param name="enumSelf">Property enumerator.</param>
        public override void DrawCategoryLabelText(Graphics graphics, Rectangle rect, Rectangle labelRect, Color textColor, PropertyEnumerator enumSelf)
        {
            Font f = (this._useBoldFontForCategories) ? new Font(Grid.Font, FontStyle.Bold) : Grid.Font;
            // Tag picks the colour: null or "OK" gives black, "WA" orange and "KO" red; any other
            // value keeps the textColor passed in by the grid.
            if (enumSelf.Property.Tag != null)
            {
                if (enumSelf.Property.Tag.ToString() == "OK")
                {
                    textColor = Color.Black;
                }
                else if (enumSelf.Property.Tag.ToString() == "WA")
                {
                    textColor = Color.Orange;
                }
                else if (enumSelf.Property.Tag.ToString() == "KO")
                {
                    textColor = Color.Red;
                }
            }
            else
            {
                textColor = Color.Black;
            }
            // Drawn within labelRect with the flags above, so long names end in an ellipsis
            // instead of wrapping.
            Win32Calls.DrawText(graphics, enumSelf.Property.DisplayName, ref labelRect, f, textColor, DT_END_ELLIPSIS | DT_NOPREFIX | DT_SINGLELINE | DT_VCENTER);
            if (this._useBoldFontForCategories)
            {
                f.Dispose();
            }
        }
        
        /// <summary>
        /// Draw comments background.
        /// </summary>
        /// <param name="graphics">Graphics object</param>
        /// <param name="commentRect">Comment rect</param>
        public override void DrawCommentsBackground(Graphics graphics, Rectangle commentRect)
        {
            Brush br = null;
            try
            {
                // The gradient spans the whole comment area and only its clipped part is filled, so
                // a partial repaint keeps the same colours at the same positions. An empty comment
                // area makes the gradient brush constructor throw, and the empty catch then leaves
                // it unpainted.
                Rectangle intersectRect = Rectangle.Intersect(commentRect, Rectangle.Round(graphics.ClipBounds));
                br = new LinearGradientBrush(commentRect, Color.WhiteSmoke, Color.LightGray, LinearGradientMode.Vertical);
                graphics.FillRectangle(br, intersectRect);
                // GDI+ DrawRectangle draws the right and bottom edges one pixel beyond Width and
                // Height, so a 200 by 60 area would be outlined over 201 by 61 pixels; shrinking
                // by one keeps the border inside commentRect.
                commentRect.Width--;
                commentRect.Height--;
                graphics.DrawRectangle(SystemPens.FromSystemColor(SystemColors.GrayText), commentRect);
            }
            catch
            {
            }
            finally
            {
                if (br != null)
                {
                    br.Dispose();
                    br = null;
                }
            }
        }
        
        /// <summary>
        /// Draw comments gap.
        /// </summary>
        /// <param name="graphics">Graphics object</param>
        /// <param name="rect">Rect</param>
        public override void DrawCommentsGap(Graphics graphics, Rectangle rect)
        {
            SolidBrush brush = null;
            try
            {
                // Fills the whole gap with the grid's BackColor, without a clip test, so it blends
                // with the surrounding control.
                brush = new SolidBrush(Grid.BackColor);
                graphics.FillRectangle(brush, rect);
            }
            finally
            {
                if (brush != null)
                {
                    brush.Dispose();
                    brush = null;
                }
            }
        }

        /// <summary>
        /// Draw Plus Minus Sign.
        /// </summary>
        /// <param name="graphics">Graphics.</param>
        /// <param name="control">Control.</param>
        /// <param name="itemRect">Item rect.</param>
        /// <param name="propEnum">Enum.</param>
        public override void DrawPlusMinusSign(Graphics graphics, Control control, Rectangle itemRect, PropertyEnumerator propEnum)
        {
            Pen pen = null;
            Brush br = null;
            try
            {
                Property prop = propEnum.Property;
                // A property with Id 0 gets no sign at all.
                if (prop.Id == 0)
                {
                    return;
                }

                Rectangle signRect = prop.GetSignRect(itemRect, propEnum);
                Rectangle intersectRect = Rectangle.Intersect(signRect, Rectangle.Round(graphics.ClipBounds));
                if (intersectRect.IsEmpty)
                {
                    return;
                }
                
                // With visual styles on, the base draws the themed glyph once the clip test has
                // passed; the custom box below is used only for classic rendering.
                if (Application.RenderWithVisualStyles)
                {
                    base.DrawPlusMinusSign(graphics, control, itemRect, propEnum);
                    return;
                }

                Color borderColor;
                if (prop.Selected && ((Grid.GridContainsFocus && !DrawSelectedStateAsFocusRect) || (!(propEnum.Property is SubCategory) && (Grid.Focused || Grid.ContainsFocus))))
                {
                    borderColor = Color.CornflowerBlue;
                }
                else
                {
                    borderColor = Color.CornflowerBlue;
                }

                // The box is filled with a WhiteSmoke to CornflowerBlue diagonal gradient, then
                // outlined with borderColor.
                br = new LinearGradientBrush(signRect, Color.WhiteSmoke, Color.CornflowerBlue, LinearGradientMode.ForwardDiagonal);
                graphics.FillRectangle(br, signRect);

                pen = new Pen(borderColor);
                graphics.DrawRectangle(pen, signRect);
                // Disposed here because the variable is reused for the black pen; the finally
                // block only sees the last pen assigned.
                pen.Dispose();

                pen = new Pen(Color.Black);
                // Integer centre of the box: for signRect (10,20,9,9) it is (14,24), giving a
                // horizontal stroke from x 12 to 16; collapsed properties also get the vertical
                // stroke from y 22 to 26, which turns the minus into a plus.
                Point center = new Point(signRect.X + (signRect.Width / 2), signRect.Y + (signRect.Height / 2));
                graphics.DrawLine(pen, center.X - 2, center.Y, center.X + 2, center.Y);
                if (!prop.Expanded)
                {
                    graphics.DrawLine(pen, center.X, center.Y - 2, center.X, center.Y + 2);
                }

                pen.Dispose();
            }
            finally
            {
                if (pen != null)
                {
                    pen.Dispose();
                    pen = null;
                }
                if (br != null)
                {
                    br.Dispose();
                    br = null;
                }
            }
        }
    }
}
