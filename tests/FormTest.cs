using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VelmeZo.Tests
{
    /// <summary>
    /// Shows the control under test in a Form, as the host program does, and closes it after the test.
    /// </summary>
    public abstract class FormTest : IDisposable
    {
        // Colours of the placeholder lamp images: off (led0, led11, hout1), alarm (led1, led12), output (hout2).
        protected static readonly Color Off = Color.FromArgb(80, 80, 80);
        protected static readonly Color Alarm = Color.FromArgb(255, 32, 32);
        protected static readonly Color Output = Color.FromArgb(32, 208, 32);

        readonly Form form = new Form { ClientSize = new Size(700, 400) };

        protected T Show<T>(T control) where T : Control
        {
            form.Controls.Add(control);
            form.Show();
            Application.DoEvents();
            return control;
        }

        /// <summary>The colour of a lamp: the centre pixel of the label's image.</summary>
        protected static Color Lamp(Control panel, string name)
        {
            var image = (Bitmap)((Label)panel.Controls[name]).Image;
            return image.GetPixel(image.Width / 2, image.Height / 2);
        }

        protected static void Click(Control panel, string button)
        {
            ((Button)panel.Controls[button]).PerformClick();
        }

        /// <summary>Raises one of a control's protected On… methods, as the pointer or keyboard would.</summary>
        protected static void Raise(Control control, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null)
                .Invoke(control, new object[] { e });
        }

        public void Dispose()
        {
            form.Dispose();
        }
    }
}
