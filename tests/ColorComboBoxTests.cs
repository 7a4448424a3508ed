/*
 * Checks that ColorComboBox keeps only recognised colour names, in their given order, rejects a
 * null name, and paints each item's swatch in its colour.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace Blync.Tests
{
    public class ColorComboBoxTests
    {
        /// <summary>
        /// Exposes the protected OnDrawItem so a test can draw an item onto its own Graphics.
        /// </summary>
        private class DrawableColorComboBox : ColorComboBox
        {
            public DrawableColorComboBox(string[] arrColors) : base(arrColors)
            {
            }

            public void Draw(DrawItemEventArgs e)
            {
                this.OnDrawItem(e);
            }
        }

        [Fact]
        public void ListsKnownColoursInOrderWithNoColorAsWhite()
        {
            ColorComboBox oComboBox = new ColorComboBox(new string[] { "No Color", "Red", "NotAColour", "Blue" });

            // "No Color" is listed as White, and "NotAColour" is dropped without an error. The
            // parameterless constructor lists nothing.
            Assert.Equal(new object[] { "White", "Red", "Blue" }, oComboBox.Items.Cast<object>());
            Assert.Empty(new ColorComboBox().Items);
        }

        [Fact]
        public void NullColourNameRaisesInvalidColorName()
        {
            Exception oError = Assert.ThrowsAny<Exception>(() => new ColorComboBox(new string[] { "Red", null }));

            Assert.StartsWith("Invalid Color Name: ", oError.Message);
        }

        [Fact]
        public void DrawItemFillsSwatchWithItsColour()
        {
            DrawableColorComboBox oComboBox = new DrawableColorComboBox(new string[] { "No Color", "Red" });

            using (Bitmap oBitmap = new Bitmap(120, 17))
            using (Graphics g = Graphics.FromImage(oBitmap))
            {
                // The list is White, Red, so index 1 is Red. Pixel (10, 8) lies near the left edge
                // of the 120 by 17 item, where the swatch is expected.
                oComboBox.Draw(new DrawItemEventArgs(g, oComboBox.Font, new Rectangle(0, 0, 120, 17), 1, DrawItemState.None));

                Assert.Equal(Color.Red.ToArgb(), oBitmap.GetPixel(10, 8).ToArgb());
            }
        }
    }
}
