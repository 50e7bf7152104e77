/*
 * A PictureBox subclass that sets the chosen interpolation mode and a half-pixel offset on the
 * Graphics before the base control paints its image, so scaled images use that filtering. Changing
 * the mode triggers a repaint.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace lab2
{
    class InterpolatedBox : PictureBox
    {
        private InterpolationMode interpolation = InterpolationMode.Default;

        /// <summary>
        /// Adds support for InterpolationMode
        /// </summary>
        [DefaultValue(typeof(InterpolationMode), "Default")]
        [System.ComponentModel.Description("The interpolation used to render the image.")]
        public InterpolationMode Interpolation
        {
            get { return interpolation; }
            set
            {
                // Invalid is rejected before it is stored, so the field never holds it.
                if (value == InterpolationMode.Invalid) throw new System.ArgumentException("\"Invalid\" is not a valid value.");
                interpolation = value;
                // Invalidate queues a repaint so the new mode shows at once.
                this.Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            pe.Graphics.InterpolationMode = interpolation;
            pe.Graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
            // The base paint runs last so it draws with the settings applied above.
            base.OnPaint(pe);
        }
    }
}
