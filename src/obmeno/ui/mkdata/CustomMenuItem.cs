/*
 * Draws a menu item with its own colours and font. Once OwnerDraw is on, OnMeasureItem gives every
 * item a fixed 50 by 17 size, and OnDrawItem fills the bounds and writes the text. A checked item
 * is filled with the highlight colour and has dark text; every other state gets BackColor and
 * white text. Selected is stored in a hidden PictureBox; setting it true also makes the item the
 * menu's default item.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace obmeno.ui.mkdata
{
    class CustomMenuItem : MenuItem
    {
        /// <summary>
        /// Dark text colour, used only when the item is checked and so drawn on the highlight fill.
        /// </summary>
        private System.Drawing.SolidBrush textBrush;
        private PictureBox picTick;

        private bool _selected = false;
        /// <summary>
        /// Fill for every item that is not checked, whether or not the pointer is over it.
        /// </summary>
        private Color _BackColor = System.Drawing.Color.FromArgb(35, 74, 133);
        private Color _HighlightColor = Color.FromArgb(234, 186, 38);
        private Font _font = new System.Drawing.Font("Tahoma Bold", 9.0F, (System.Drawing.FontStyle.Bold));

        public Font Font
        {
            get { return _font; }
            set { _font = value; }
        }

        public bool Selected
        {
            // picTick is created by both constructors; only the text constructor loads its image.
            get { return picTick.Visible; }
            set
            {
                picTick.Visible = value;
                if (value)
                {
                    // Setting Selected to false leaves DefaultItem as it was, so an item stays the
                    // default once it has been chosen.
                    this.DefaultItem = true;
                }
            }
        }

        public bool Enabled
        {
            get { return base.Enabled; }
            set { base.Enabled = value; }
        }

        public Color BackColor
        {
            get { return _BackColor; }
            set { _BackColor = value; }
        }

        public Color HighlightColor
        {
            get { return _HighlightColor; }
            set { _HighlightColor = value; }
        }

        public CustomMenuItem()
            : base()
        {
            this.textBrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(31, 72, 135));
            picTick = new PictureBox();
            picTick.Visible = false;
            // OwnerDraw is what makes the framework call OnMeasureItem and OnDrawItem; the text
            // constructor does not set it.
            this.OwnerDraw = true;
        }

        public CustomMenuItem(String text)
            : base(text)
        {
            this.textBrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(31, 72, 135));

            picTick = new PictureBox();
            picTick.Height = 15;
            picTick.Width = 15;
            picTick.Visible = false;
            // The path is relative to the process working directory, and Bitmap.FromFile throws if
            // the file is not there.
            picTick.BackgroundImage = System.Drawing.Bitmap.FromFile("Gif/filtered16.png");
        }

        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            base.OnMeasureItem(e);
            // The size is fixed and does not depend on the text, so a long caption is clipped at
            // 50 px.
            e.ItemWidth = 50;
            e.ItemHeight = 17;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            System.Drawing.Brush backBrush;
            // Checked is tested first, so a checked item keeps the highlight even while the
            // pointer is over it.
            if (this.Checked) // this paints selected item
            {
                backBrush = new System.Drawing.SolidBrush(_HighlightColor);
            }
            else if (e.State == DrawItemState.Selected)
            {
                backBrush = new System.Drawing.SolidBrush(_BackColor);
            }
            else
            {
                backBrush = new System.Drawing.SolidBrush(_BackColor);
            }
            e.Graphics.FillRectangle(backBrush, e.Bounds);
            // Text starts 20px in, leaving room on the left of the item. The dark text shows on the
            // highlight colour; on the dark BackColor it is drawn in white.
            e.Graphics.DrawString(this.Text, _font, this.Checked ? textBrush : System.Drawing.Brushes.White, e.Bounds.X + 20, e.Bounds.Y + 2, StringFormat.GenericTypographic);
        }
    }
}
