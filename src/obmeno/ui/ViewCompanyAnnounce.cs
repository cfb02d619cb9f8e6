/*
 * A browser-style view built on UIViewBrowser whose parameterless constructor sizes and styles it
 * through init. init fixes the control size, the label width, a transparent background and a white
 * frame three units wide. Because init is protected, a derived view can call it again with its own
 * dimensions, and each call overwrites every value set by an earlier one.
 */
namespace obmeno.ui
{
    using lib.ui;
    using lib.ui.appform;
    using lib.utils;
    using obmeno.ui.controls;
    using mts.utils;
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class ViewCompanyAnnounce : UIViewBrowser
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ViewCompanyAnnounce()
        {
            // 0x1c8 by 0xb4 is 456 by 180, passed to init as width and height in pixels.
            this.init(0x1c8, 0xb4);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ViewCompanyAnnounce(string a_size)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void initializeUIForm()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ViewCompanyAnnounce_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Only the size depends on the arguments; label width, colours and frame width are the
        /// same fixed values on every call, so a derived view that wants other styling must set
        /// those after calling init.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void init(int w, int h)
        {
            this.Size = new Size(w, h);
            this.labelWidth = 0.3f;
            // A transparent BackColor lets the parent's background show through inside the white
            // frame, rather than painting a solid fill.
            base.BackColor = Color.Transparent;
            base.BorderColor = Color.White;
            base.FrameWidth = 3;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void initializeUI()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OpenUrlByBrowser()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CloseForm()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ViewCompanyAnnounce_VisibleChanged(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ViewCompanyAnnounce_Click(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Forwards the disposing flag so the base browser view can release what it owns.
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
        }
    }
}
