// Stand-in for VisualHint's SmartPropertyGrid, a commercial WinForms control that can't be had.
namespace VisualHint.SmartPropertyGrid
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;

    /// <summary>
    /// A row of the grid: a category or a property.
    /// </summary>
    public class Property
    {
        /// <summary>
        /// Creates a row, enabled and expanded.
        /// </summary>
        /// <param name="id">Id.</param>
        /// <param name="displayName">Label.</param>
        public Property(int id, string displayName)
        {
            Id = id;
            DisplayName = displayName;
            Enabled = true;
            Expanded = true;
            Children = new List<Property>();
        }

        /// <summary>Id.</summary>
        public int Id { get; private set; }

        /// <summary>Label.</summary>
        public string DisplayName { get; set; }

        /// <summary>Text shown in the comment area while the row is selected.</summary>
        public string Comment { get; set; }

        /// <summary>Caller's data.</summary>
        public object Tag { get; set; }

        /// <summary>How the value is edited.</summary>
        public PropertyFeel Feel { get; set; }

        /// <summary>Value, or null for a category.</summary>
        public PropertyValue Value { get; set; }

        /// <summary>Whether the value can be edited.</summary>
        public bool Enabled { get; set; }

        /// <summary>Whether the row is selected.</summary>
        public bool Selected { get; set; }

        /// <summary>Whether the row's children are shown.</summary>
        public bool Expanded { get; set; }

        /// <summary>The in-place editor at work; always null, since the grid edits nothing in place.</summary>
        public object InPlaceCtrlInAction
        {
            get { return null; }
        }

        /// <summary>Rows below this one.</summary>
        public IList<Property> Children { get; private set; }

        /// <summary>
        /// The plus/minus box of a row: 9 pixels square, 4 pixels from its left, vertically centred.
        /// </summary>
        /// <param name="itemRect">Row.</param>
        /// <param name="propEnum">The row's enumerator.</param>
        public Rectangle GetSignRect(Rectangle itemRect, PropertyEnumerator propEnum)
        {
            return new Rectangle(itemRect.X + 4, itemRect.Y + (itemRect.Height - 9) / 2, 9, 9);
        }
    }

    /// <summary>
    /// A category below another category.
    /// </summary>
    public class SubCategory : Property
    {
        /// <summary>
        /// Creates a subcategory.
        /// </summary>
        public SubCategory(int id, string displayName) : base(id, displayName)
        {
        }
    }

    /// <summary>
    /// Points at a row of the grid.
    /// </summary>
    public class PropertyEnumerator
    {
        /// <summary>
        /// Points at a row.
        /// </summary>
        public PropertyEnumerator(Property property)
        {
            Property = property;
        }

        /// <summary>The row.</summary>
        public Property Property { get; private set; }
    }

    /// <summary>
    /// The value of a property.
    /// </summary>
    public class PropertyValue
    {
        /// <summary>
        /// Where a value is drawn.
        /// </summary>
        public enum DrawValueIn
        {
            /// <summary>In the grid's value column.</summary>
            Grid
        }

        /// <summary>
        /// Creates a value.
        /// </summary>
        public PropertyValue(object value)
        {
            Value = value;
        }

        /// <summary>The value.</summary>
        public object Value { get; set; }

        /// <summary>How the value is shown, or null for its plain text.</summary>
        public PropertyLook Look { get; set; }

        /// <summary>The text shown for the value.</summary>
        public string DisplayString
        {
            get { return Look != null ? Look.DisplayString(Value) : Convert.ToString(Value); }
        }
    }

    /// <summary>
    /// How a value is edited, registered in the grid under a name.
    /// </summary>
    public class PropertyFeel
    {
        internal PropertyFeel()
        {
        }
    }

    /// <summary>
    /// How a value is shown.
    /// </summary>
    public abstract class PropertyLook
    {
        /// <summary>
        /// The text shown for a value.
        /// </summary>
        public abstract string DisplayString(object value);
    }

    /// <summary>
    /// Shows a value through an edit mask.
    /// </summary>
    public class PropertyMaskedEditLook : PropertyLook
    {
        private readonly string _mask;
        private readonly char _promptChar;

        /// <summary>
        /// Creates the look.
        /// </summary>
        /// <param name="mask">Mask, as MaskedTextBox takes it.</param>
        /// <param name="promptChar">Character shown where the mask has no input.</param>
        public PropertyMaskedEditLook(string mask, char promptChar)
        {
            _mask = mask;
            _promptChar = promptChar;
        }

        /// <summary>
        /// The value laid into the mask.
        /// </summary>
        public override string DisplayString(object value)
        {
            MaskedTextProvider provider = new MaskedTextProvider(_mask);
            provider.PromptChar = _promptChar;
            provider.Set(Convert.ToString(value));
            return provider.ToDisplayString();
        }
    }

    /// <summary>
    /// Data of a changed property.
    /// </summary>
    public class PropertyChangedEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Data of a click on a property's button.
    /// </summary>
    public class PropertyButtonClickedEventArgs : EventArgs
    {
    }
}
