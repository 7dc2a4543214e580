/*
 * Checks the example property grid and TiDrawManager's status drawing by painting onto a 60 by 20
 * white bitmap and reading its pixels back. Each drawing test builds a row with Row, which puts a
 * status tag on a Property and wraps it in a PropertyEnumerator. It hands that row to one
 * TiDrawManager call through Paint, then checks either that a colour appears anywhere or that a
 * single pixel has a value. Because the bitmap starts white, any non-white pixel is ink from the
 * call under test.
 */
namespace BTLocalizerGUI.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using calravia.BTTemplate;
    using calravia.templates;
    using VisualHint.SmartPropertyGrid;
    using Xunit;

    /// <summary>
    /// The example grid and TiDrawManager's status drawing.
    /// </summary>
    public class GridTests
    {
        /// <summary>
        /// Shared by every drawing test; the constructor gives it a PropertyGrid, and
        /// NoPlusMinusSignForIdZero passes that same grid back into DrawPlusMinusSign.
        /// </summary>
        private readonly TiDrawManager _drawManager = new TiDrawManager();
        /// <summary>
        /// Same size as the bitmap Paint creates, so every drawing call covers the whole image.
        /// </summary>
        private readonly Rectangle _rect = new Rectangle(0, 0, 60, 20);

        public GridTests()
        {
            _drawManager.Grid = new PropertyGrid();
        }

        /// <summary>
        /// Paints on a white bitmap and returns its pixels as Argb values.
        /// </summary>
        private static List<int> Paint(Action<Graphics> draw, out Bitmap bitmap)
        {
            // Handed out so a test can sample one pixel by position, as the background tests do at
            // (30,19) or (0,10).
            bitmap = new Bitmap(60, 20);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                // The white fill is the baseline the plus/minus test compares every pixel against.
                graphics.Clear(Color.White);
                draw(graphics);
            }
            // The list is filled column by column, so pixel (x,y) lands at index x*20+y; for
            // example (2,3) is entry 43.
            List<int> pixels = new List<int>();
            for (int x = 0; x < bitmap.Width; x++)
            {
                for (int y = 0; y < bitmap.Height; y++)
                {
                    pixels.Add(bitmap.GetPixel(x, y).ToArgb());
                }
            }
            return pixels;
        }

        private static PropertyEnumerator Row(Property property, object tag)
        {
            // The tag is the status the draw manager reads, such as "OK", "WA" or "KO".
            property.Tag = tag;
            return new PropertyEnumerator(property);
        }

        [Fact]
        public void TestPropertyGridDrawsItsRootCategoryAndProperties()
        {
            TestPropertyGrid grid = new TestPropertyGrid("node");
            // Drawn twice, and the root name checked below is the one from the second call, "Node
            // label".
            grid.Draw("first");
            grid.Draw("Node label");

            Property root = grid.RootEnum.Property;
            Assert.Equal(new object[] { -1, "Node label" }, new object[] { root.Id, root.DisplayName });
            Assert.Equal(new[] { 1, 2, 3 }, root.Children.Select(p => p.Id));
            Assert.Equal(new object[] { "OK", "OK", "KO" }, root.Children.Select(p => p.Tag));
            Assert.Equal(new[] { grid.GetRegisteredFeel("button"), grid.GetRegisteredFeel("maskededit"), grid.GetRegisteredFeel("maskededit") }, root.Children.Select(p => p.Feel));
            Assert.Null(root.Children[0].Value.Look);
            Assert.All(root.Children.Skip(1), p => Assert.IsType<PropertyMaskedEditLook>(p.Value.Look));
            Assert.IsType<TiDrawManager>(grid.DrawManager);
            Assert.True(grid.CheckValidity());
        }

        [Fact]
        public void CategoryLabelColourFollowsTheTag()
        {
            Bitmap bitmap;
            // Pairs of tag and expected ink: null gives black like "OK", and the unknown "XX"
            // gives the Color.Blue passed to the call.
            foreach (Tuple<object, Color> tagColour in new[] { Tuple.Create<object, Color>("OK", Color.Black), Tuple.Create<object, Color>("WA", Color.Orange), Tuple.Create<object, Color>("KO", Color.Red), Tuple.Create<object, Color>(null, Color.Black), Tuple.Create<object, Color>("XX", Color.Blue) })
            {
                List<int> pixels = Paint(g => _drawManager.DrawCategoryLabelText(g, _rect, _rect, Color.Blue, Row(new Property(1, "MMMM"), tagColour.Item1)), out bitmap);
                // Only checks that at least one pixel has the expected colour, not that all the
                // text does.
                Assert.Contains(tagColour.Item2.ToArgb(), pixels);
            }
        }

        [Fact]
        public void KOSubCategoryBackgroundIsARedGradient()
        {
            Bitmap bitmap;
            Paint(g => _drawManager.DrawSubCategoryLabelBackground(g, 0, _rect, Row(new SubCategory(1, "sub"), "KO")), out bitmap);
            // Middle of the bottom row; with "KO" it must be strongly red, with R above 240 and
            // both G and B below 110.
            Color bottom = bitmap.GetPixel(30, 19);
            Assert.True(bottom.R > 240 && bottom.G < 110 && bottom.B < 110, bottom.ToString());
            Paint(g => _drawManager.DrawSubCategoryLabelBackground(g, 0, _rect, Row(new SubCategory(1, "sub"), "OK")), out bitmap);
            bottom = bitmap.GetPixel(30, 19);
            // With "OK" the same pixel must have G above 200 and B above 150, so it cannot be the
            // red of the "KO" case.
            Assert.True(bottom.G > 200 && bottom.B > 150, bottom.ToString());
        }

        [Fact]
        public void DisabledValueBackgroundDiffersFromEnabled()
        {
            Bitmap bitmap;
            Property property = new Property(1, "p");
            Paint(g => _drawManager.DrawPropertyValueBackground(g, _rect, Row(property, "OK"), PropertyValue.DrawValueIn.Grid), out bitmap);
            // Both the left and right edges at mid-height must be exactly WhiteSmoke when the
            // property is enabled.
            Assert.Equal(Color.WhiteSmoke.ToArgb(), bitmap.GetPixel(0, 10).ToArgb());
            Assert.Equal(Color.WhiteSmoke.ToArgb(), bitmap.GetPixel(59, 10).ToArgb());
            // The same Property is reused, so Enabled is the only thing that changes between the
            // two paints.
            property.Enabled = false;
            Paint(g => _drawManager.DrawPropertyValueBackground(g, _rect, Row(property, "OK"), PropertyValue.DrawValueIn.Grid), out bitmap);
            Assert.True(bitmap.GetPixel(0, 10).R < 220, bitmap.GetPixel(0, 10).ToString());
        }

        [Fact]
        public void NoPlusMinusSignForIdZero()
        {
            Bitmap bitmap;
            // Id 0 must leave every pixel white, while id 1 below must draw at least one non-white
            // pixel.
            Assert.All(Paint(g => _drawManager.DrawPlusMinusSign(g, _drawManager.Grid, _rect, Row(new Property(0, "p"), "OK")), out bitmap), p => Assert.Equal(Color.White.ToArgb(), p));
            Assert.Contains(Paint(g => _drawManager.DrawPlusMinusSign(g, _drawManager.Grid, _rect, Row(new Property(1, "p"), "OK")), out bitmap), p => p != Color.White.ToArgb());
        }
    }
}
