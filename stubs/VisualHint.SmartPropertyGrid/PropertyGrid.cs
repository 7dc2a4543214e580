// Stand-in for VisualHint's SmartPropertyGrid, a commercial WinForms control that can't be had.
namespace VisualHint.SmartPropertyGrid
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// A grid of categories and their properties, painted through its draw manager, with the
    /// comment of the selected row below. Clicking a row selects it and clicking a category's sign
    /// collapses or expands it; it edits nothing in place.
    /// </summary>
    public class PropertyGrid : Control
    {
        private const int LeftColumnWidth = 16;
        private const int CommentsGap = 3;
        private readonly List<Property> _categories = new List<Property>();
        private readonly Dictionary<string, PropertyFeel> _feels = new Dictionary<string, PropertyFeel>();
        private DotnetDrawManager _drawManager;

        /// <summary>
        /// Creates an empty grid with the "button" and "maskededit" feels registered.
        /// </summary>
        public PropertyGrid()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
            BackColor = SystemColors.Window;
            SelectedBackColor = SystemColors.Highlight;
            DrawManager = new DotnetDrawManager();
            foreach (string feel in new string[] { "button", "maskededit" })
            {
                _feels.Add(feel, new PropertyFeel());
            }
        }

        /// <summary>Paints the rows.</summary>
        public DotnetDrawManager DrawManager
        {
            get
            {
                return _drawManager;
            }
            set
            {
                _drawManager = value;
                _drawManager.Grid = this;
                Invalidate();
            }
        }

        /// <summary>Background of the selected row's label.</summary>
        public Color SelectedBackColor { get; set; }

        /// <summary>Whether the grid has the focus.</summary>
        public bool GridContainsFocus
        {
            get { return ContainsFocus; }
        }

        /// <summary>Removes every row.</summary>
        public void Clear()
        {
            _categories.Clear();
            Invalidate();
        }

        /// <summary>Appends a top-level category.</summary>
        public PropertyEnumerator AppendRootCategory(int id, string label)
        {
            Property category = new Property(id, label);
            _categories.Add(category);
            Invalidate();
            return new PropertyEnumerator(category);
        }

        /// <summary>Appends a property holding a value below a category.</summary>
        public PropertyEnumerator AppendManagedProperty(PropertyEnumerator parent, int id, string label, System.Type type, object value, string comment)
        {
            Property property = new Property(id, label);
            property.Value = new PropertyValue(value);
            property.Comment = comment;
            parent.Property.Children.Add(property);
            Invalidate();
            return new PropertyEnumerator(property);
        }

        /// <summary>The feel registered under a name, or null.</summary>
        public PropertyFeel GetRegisteredFeel(string name)
        {
            PropertyFeel feel;
            return _feels.TryGetValue(name, out feel) ? feel : null;
        }

        /// <summary>Called when a property's value has changed.</summary>
        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
        }

        /// <summary>Called when a property's button is clicked.</summary>
        protected virtual void OnPropertyButtonClicked(PropertyButtonClickedEventArgs e)
        {
        }

        private int RowHeight
        {
            get { return Font.Height + 6; }
        }

        private Rectangle CommentRect
        {
            get { return new Rectangle(0, Height - 3 * RowHeight, Width, 3 * RowHeight); }
        }

        /// <summary>The rows shown: each category, then its properties while it is expanded.</summary>
        private IEnumerable<Property> Rows()
        {
            foreach (Property category in _categories)
            {
                yield return category;
                if (category.Expanded)
                {
                    foreach (Property property in category.Children)
                    {
                        yield return property;
                    }
                }
            }
        }

        /// <summary>Paints the rows, then the comment area of the selected row.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;
            graphics.Clear(BackColor);
            int labelWidth = (Width - LeftColumnWidth) * 2 / 5;
            int y = 0;
            Property selected = null;
            foreach (Property row in Rows())
            {
                PropertyEnumerator rowEnum = new PropertyEnumerator(row);
                Rectangle rowRect = new Rectangle(0, y, Width, RowHeight);
                if (row.Selected)
                {
                    selected = row;
                }
                if (row.Value == null)
                {
                    _drawManager.DrawCategoryLabelBackground(graphics, rowRect, rowEnum);
                    _drawManager.DrawPlusMinusSign(graphics, this, rowRect, rowEnum);
                    _drawManager.DrawCategoryLabelText(graphics, rowRect, new Rectangle(LeftColumnWidth, y, Width - LeftColumnWidth, RowHeight), ForeColor, rowEnum);
                }
                else
                {
                    _drawManager.DrawLeftColumnBackground(graphics, new Rectangle(0, y, LeftColumnWidth, RowHeight), rowEnum);
                    Rectangle labelRect = new Rectangle(LeftColumnWidth, y, labelWidth, RowHeight);
                    using (SolidBrush brush = new SolidBrush(row.Selected ? SelectedBackColor : BackColor))
                    {
                        graphics.FillRectangle(brush, labelRect);
                    }
                    Win32Calls.DrawText(graphics, row.DisplayName, ref labelRect, Font, row.Selected ? SystemColors.HighlightText : ForeColor, (int)(TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter));
                    Rectangle valueRect = new Rectangle(LeftColumnWidth + labelWidth + 1, y, Width - LeftColumnWidth - labelWidth - 1, RowHeight);
                    _drawManager.DrawPropertyValueBackground(graphics, valueRect, rowEnum, PropertyValue.DrawValueIn.Grid);
                    Win32Calls.DrawText(graphics, row.Value.DisplayString, ref valueRect, Font, row.Enabled ? ForeColor : SystemColors.GrayText, (int)(TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter));
                }
                y += RowHeight;
            }

            Rectangle commentRect = CommentRect;
            _drawManager.DrawCommentsGap(graphics, new Rectangle(0, commentRect.Y - CommentsGap, Width, CommentsGap));
            _drawManager.DrawCommentsBackground(graphics, commentRect);
            if (selected != null)
            {
                Rectangle textRect = Rectangle.Inflate(commentRect, -4, -4);
                TextRenderer.DrawText(graphics, selected.DisplayName, new Font(Font, FontStyle.Bold), textRect, ForeColor, TextFormatFlags.Top);
                textRect.Y += RowHeight;
                TextRenderer.DrawText(graphics, selected.Comment, Font, textRect, ForeColor, TextFormatFlags.Top | TextFormatFlags.WordBreak);
            }
        }

        /// <summary>Selects the clicked row, and collapses or expands a category whose sign is clicked.</summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            int y = 0;
            foreach (Property row in Rows().ToList())
            {
                row.Selected = e.Y >= y && e.Y < y + RowHeight;
                if (row.Selected && row.Value == null && row.GetSignRect(new Rectangle(0, y, Width, RowHeight), null).Contains(e.Location))
                {
                    row.Expanded = !row.Expanded;
                }
                y += RowHeight;
            }
            Invalidate();
        }
    }
}
