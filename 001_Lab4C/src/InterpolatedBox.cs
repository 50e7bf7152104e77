/*
 * A PictureBox that draws its image with a selectable interpolation mode, applied to the Graphics
 * on every paint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace lab4
{
    internal class InterpolatedBox : PictureBox
    {
        private InterpolationMode interpolation = InterpolationMode.Default;

        [
            DefaultValue(typeof(InterpolationMode), "Default"),
            Description("The interpolation used to render the image.")
        ]
        public InterpolationMode Interpolation
        {
            get { return interpolation; }
            set
            {
                // Invalid is rejected here so it never reaches Graphics.InterpolationMode in
                // OnPaint.
                if (value == InterpolationMode.Invalid)
                    throw new ArgumentException("\"Invalid\" is not a valid value.");

                interpolation = value;
                // Invalidate makes the control repaint with the new mode.
                Invalidate();            
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            // Both settings are made before base.OnPaint, so the image is drawn with them.
            pe.Graphics.InterpolationMode = interpolation;
            pe.Graphics.PixelOffsetMode = PixelOffsetMode.Half;

            base.OnPaint(pe);
        }
    }
}
