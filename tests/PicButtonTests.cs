/*
 * Gives a PicButton three plain images of different colours, one each for rest, hover and press.
 * Its protected pointer methods are then raised in the order a real pointer would call them. After
 * each step the button is rendered to a bitmap and its centre pixel is sampled. The test passes if
 * the sampled colours, in order, show the image expected at each stage.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace VelmeZo.Tests
{
    /// <summary>What PicButton draws as the pointer rests on, presses and leaves it.</summary>
    public class PicButtonTests : FormTest
    {
        /// <summary>
        /// The image is the same 40 by 30 size as the button, so the sampled pixel shows whichever
        /// image is drawn.
        /// </summary>
        static Bitmap Plain(Color color)
        {
            var b = new Bitmap(40, 30);
            using (var g = Graphics.FromImage(b)) g.Clear(color);
            return b;
        }

        static int Drawn(PicButton button)
        {
            var b = new Bitmap(button.Width, button.Height);
            button.DrawToBitmap(b, new Rectangle(Point.Empty, b.Size));
            // Pixel 20,15 is the centre of the button, and colours are compared as ARGB integers.
            return b.GetPixel(20, 15).ToArgb();
        }

        [Fact]
        public void DrawsImageHoverAndDownImagesAsThePointerMoves()
        {
            var button = Show(new PicButton
            {
                Size = new Size(40, 30),
                Image = Plain(Color.Blue),
                Hover_Img = Plain(Color.Green),
                Down_Img = Plain(Color.Red)
            });
            var down = new MouseEventArgs(MouseButtons.Left, 1, 20, 15, 0);

            var drawn = new List<int> { Drawn(button) };
            Raise(button, "OnMouseEnter", EventArgs.Empty);
            Raise(button, "OnMouseHover", EventArgs.Empty);
            drawn.Add(Drawn(button));
            Raise(button, "OnMouseDown", down);
            drawn.Add(Drawn(button));
            Raise(button, "OnMouseUp", down);
            drawn.Add(Drawn(button));
            Raise(button, "OnMouseLeave", EventArgs.Empty);
            drawn.Add(Drawn(button));

            var blue = Color.Blue.ToArgb();
            var green = Color.Green.ToArgb();
            // Releasing while still over the button brings back the hover image, and only leaving
            // restores the plain one.
            Assert.Equal(new[] { blue, green, Color.Red.ToArgb(), green, blue }, drawn);
        }
    }
}
