using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ZaldeTec.Cis300.Components
{
    /// <summary>
    /// A drawing control that holds points and lines.
    /// </summary>
    public class Drawing : UserControl
    {
        /// <summary>
        /// Constructs a control containing the points and lines to be drawn.
        /// </summary>
        public Drawing()
        {
        }

        // A list of the points.
        private List<Point> _points = new List<Point>();

        // A list of the lines. Each pair represent the start and end of a line.
        private List<Tuple<Point,Point>> _lines = new List<Tuple<Point,Point>>();

        /// <summary>
        /// Adds a point to the list and invalidates the area where it is drawn.
        /// </summary>
        /// <param name="p">The point to draw.</param>
        public void DrawPoint(Point p)
        {
            _points.Add(p);
            Invalidate(new Rectangle(p, new Size(2, 2)));
        }

        /// <summary>
        /// Draws a line from the start point to the end point.
        /// </summary>
        /// <param name="p1">The start point to draw a line from.</param>
        /// <param name="p2">The end point to draw a line to.</param>
        public void DrawLine(Point p1, Point p2)
        {
            _lines.Add(new Tuple<Point,Point>(p1, p2));
            Invalidate();
        }

        /// <summary>
        /// Clears all points and lines.
        /// </summary>
        public void Clear()
        {
            _points.Clear();
            _lines.Clear();
            Invalidate();
        }


        /// <summary>
        /// Paints the contents of the user control.
        /// </summary>
        /// <param name="e">Contains the graphics and clip rectangle to paint with.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics g = e.Graphics;
            Pen pen = new Pen(ForeColor);
            
            //Draw all of the points if they are inside of the clip rectangle (invalidated)
            foreach (Point p in _points)
            {
                Rectangle pRec = new Rectangle(p, new Size(1, 1));
                Rectangle clip = e.ClipRectangle;
                if (clip.IntersectsWith(pRec))
                {
                    g.DrawRectangle(pen, pRec);
                }
            }
            //draw all of the lines (because lines can be any size, treat as if changed and rerender all)
            foreach (Tuple<Point,Point> l in _lines)
            {
                g.DrawLine(pen, l.Item1, l.Item2);
            }
            pen.Dispose();
        }
    }
}
