/*
 * A Button subclass that changes which picture it draws as the mouse hovers, presses, releases and
 * leaves. Each mouse handler stores the picture for that state in button_Img and invalidates, and
 * OnPaint then draws it over the normal button painting. If no state picture is set, the base
 * Image is drawn instead. An EventArgs subclass carrying three integers sits beside it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace VelmeZo
{
    public class PicButton : Button
    {
        private Image button_Img;
        private Image hover_Img;
        private Image down_Img;

        public PicButton()
        {
            this.Cursor = Cursors.Hand;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics g = e.Graphics;

            // Until a mouse handler runs, or when the chosen state picture is unset, button_Img is
            // null and the base Image is used; with neither set, only the base button painting
            // appears.
            Image source = button_Img ?? this.Image;
            if (source == null)
            {
                return;
            }

            // The picture is copied into a Bitmap that is disposed after drawing, and it is drawn
            // unscaled at the top-left corner.
            using (Bitmap b = new Bitmap(source))
            {
                g.DrawImage(b, 0, 0);
            }
        }

        [Description("鼠标放上去时图片显示")]
        public Image Hover_Img
        {
            get { return hover_Img; }
            // Invalidate(true) also repaints child controls, but the new picture only appears once
            // a mouse handler selects it, because button_Img still holds the old one.
            set { hover_Img = value; this.Invalidate(true); }
        }

        [Description("鼠标按下时图片显示")]
        public Image Down_Img
        {
            get { return down_Img; }
            set { down_Img = value; this.Invalidate(true); }
        }

        protected override void OnMouseHover(EventArgs e)
        {
            button_Img = hover_Img;
            this.Invalidate();

            base.OnMouseHover(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            button_Img = down_Img;
            this.Invalidate();

            // 引发 Control 的 MouseDown 事件。
            base.OnMouseDown(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            // Leaving returns to the normal Image.
            button_Img = this.Image;
            this.Invalidate();

            base.OnMouseLeave(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Releasing shows the hover picture, not Image; Image returns only when the pointer
            // leaves.
            button_Img = hover_Img;
            this.Invalidate();

            // 引发 Control 的 MouseUp 事件。
            base.OnMouseUp(e);
        }
    }

    public class HDMeter_EventArgs : EventArgs
    {
        public int m_Addr { get; set; }
        public int m_Channel { get; set; }
        public int outputvalue { get; set; }
    }
}
