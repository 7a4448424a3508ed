using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace Blync
{
    public class ColorComboBox : ComboBox
    {
        private string[] arrColors;

        // Controls the "appearance" of the markers in the combo box
        protected int nMargin;
        protected int nBoxWidth;
        private Color c;

        public ColorComboBox()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            DropDownStyle = ComboBoxStyle.DropDownList;
            FlatStyle = FlatStyle.Flat;
            ItemHeight = 17;
            nMargin = 2;
            nBoxWidth = 3;

            BeginUpdate();
            InitComboBox();
            EndUpdate();
        }
        public ColorComboBox(string[] colorArray)
        {
            arrColors = colorArray;
            DrawMode = DrawMode.OwnerDrawFixed;
            DropDownStyle = ComboBoxStyle.DropDownList;
            FlatStyle = FlatStyle.Flat;
            ItemHeight = 17;
            nMargin = 2;
            nBoxWidth = 3;

            BeginUpdate();
            InitComboBox();
            EndUpdate();
        }

        private void InitComboBox()
        {
            // The parameterless constructor leaves arrColors null, so that control starts with an
            // empty list.
            if (arrColors == null)
                return;

            // We should check whether the string color names are
            // valid colors or not, before we insert it into the item
            // collection.
            string sColor;

            foreach (string sColorName in arrColors)
            {
                try
                {
                    // Since we haven't found a way to change the name
                    // naming the color white to no color we have to name
                    // it white still but display it as no color.
                    sColor = sColorName;

                    // "No Color" is stored as "White" because it has to map to a real colour;
                    // OnDrawItem turns white back into "No Color" for display.
                    if (sColor.Equals("No Color"))
                    {
                        sColor = "White";
                    }

                    // Only names that resolve to a known colour are added; unknown names are
                    // silently skipped rather than raising.
                    if (Color.FromName(sColor).IsKnownColor)
                    {
                        this.Items.Add(sColor);
                    }
                }
                catch
                {
                    // Any exception while handling an entry is replaced with one naming the
                    // offending entry, which discards the original exception.
                    throw new Exception("Invalid Color Name: " + sColorName);
                }
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // Always call the base method.
            base.OnDrawItem(e);

            // The edit portion skips the background fill, so only dropdown rows get the selection
            // highlight.
            if ((e.State & DrawItemState.ComboBoxEdit) != DrawItemState.ComboBoxEdit)
            {
                e.DrawBackground();
            }

            Graphics g = e.Graphics;

            // EXIT if nothing must be done
            if (e.Index == -1)
            {
                return;
            }

            // Get the color at the given index
            this.c = Color.FromName((string)Items[e.Index]);

            // This draws the color in a box to the left of the text.
            SolidBrush oSwatchBrush = new SolidBrush(c);
            g.FillRectangle(oSwatchBrush,
                e.Bounds.X + nMargin,
                e.Bounds.Y + nMargin + 1.50F,
                e.Bounds.Width / nBoxWidth - 2 * nMargin,
                e.Bounds.Height - 4 * nMargin);
            oSwatchBrush.Dispose();

            // This just draws a black border around the box
            g.DrawRectangle(Pens.Black,
                e.Bounds.X + nMargin,
                e.Bounds.Y + nMargin + 1.50F,
                e.Bounds.Width / nBoxWidth - 2 * nMargin,
                e.Bounds.Height - 4 * nMargin);

            // This is just getting the color name:
            // e.g. c = Color.Red and sColorName = Red
            string sColorName = c.Name;

            // Again, since we cannot set any system colors to Color.NoColor
            // we've resulted to making them color white.
            // That's why we display them as No Color instead of White :P
            if(sColorName.ToLower().Equals("white"))
            {
                sColorName = "No Color";
            }

            // This is just how we output the text (color name) in the combo box items
            // in the font color it represents
            Font f = new Font(e.Font.FontFamily, 8.5F);
            StringFormat sf = new StringFormat();
            
            sf.Alignment = StringAlignment.Center;
            // Text starts just right of the swatch: 120 / 3 + 10 = 50 pixels. The StringFormat
            // with centre alignment is never passed to DrawString, so it has no effect.
            SolidBrush oTextBrush = new SolidBrush(this.ForeColor);
            g.DrawString(sColorName, f, oTextBrush, e.Bounds.Width / nBoxWidth + 5*nMargin, e.Bounds.Y + 1);

            // The font, the string format and the brushes made for this draw are released here.
            oTextBrush.Dispose();
            f.Dispose();
            sf.Dispose();
        }


#region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This method is required for Windows Form Designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private IContainer components;
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

#endregion
    }
}
