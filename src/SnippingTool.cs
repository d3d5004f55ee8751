/*
 * Lets the user pick an area of the screen. Snip captures the whole screen, shows that picture
 * full-screen and returns the part the mouse is dragged over, with the rectangle drawn while
 * dragging. Escape, or a rectangle with no area, returns null.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenveLia
{
    public class SnippingTool : Form
    {
        private readonly Bitmap _screen;
        private Point _start;
        private Rectangle _selection;
        private bool _dragging;

        /// <summary>
        /// The chosen part of the screen picture, set when the form closes with OK.
        /// </summary>
        private Bitmap Image { get; set; }

        public static Bitmap Snip()
        {
            Rectangle bounds = Screen.PrimaryScreen.Bounds;
            // Only the primary screen's bounds are captured, so the picture and the selection
            // cover that monitor alone.
            using (Bitmap screen = new Bitmap(bounds.Width, bounds.Height))
            {
                using (Graphics g = Graphics.FromImage(screen))
                {
                    g.CopyFromScreen(bounds.Location, Point.Empty, bounds.Size);
                }
                using (SnippingTool snipper = new SnippingTool(screen, bounds))
                {
                    // Setting DialogResult in OnMouseUp or OnKeyDown ends this modal loop. Only OK
                    // hands back the cut-out; Escape or a drag with no area gives null.
                    return snipper.ShowDialog() == DialogResult.OK ? snipper.Image : null;
                }
            }
        }

        private SnippingTool(Bitmap screen, Rectangle bounds)
        {
            _screen = screen;
            BackgroundImage = screen;
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            // With no border and Manual placement, the client area lies exactly over the captured
            // bounds. Mouse coordinates are therefore pixel coordinates in _screen.
            Bounds = bounds;
            ShowInTaskbar = false;
            TopMost = true;
            DoubleBuffered = true;
            Cursor = Cursors.Cross;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            _start = e.Location;
            _selection = Rectangle.Empty;
            _dragging = true;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (!_dragging)
                return;
            // Orders the corners whichever way the drag goes. A drag from (100, 80) to (40, 120)
            // gives left 40, top 80, right 100 and bottom 120, which is a 60 by 40 box.
            _selection = Rectangle.FromLTRB(Math.Min(_start.X, e.X), Math.Min(_start.Y, e.Y), Math.Max(_start.X, e.X), Math.Max(_start.Y, e.Y));
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Takes in the release point, so the last mouse position counts even if no move event
            // came after it.
            OnMouseMove(e);
            _dragging = false;
            // Clone needs a rectangle inside the bitmap, so the selection is clipped to it first.
            // A click with no movement still has zero width and ends as Cancel.
            _selection.Intersect(new Rectangle(Point.Empty, _screen.Size));
            if (_selection.Width > 0 && _selection.Height > 0)
            {
                Image = _screen.Clone(_selection, _screen.PixelFormat);
                DialogResult = DialogResult.OK;
            }
            else
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_selection.Width > 0 && _selection.Height > 0)
            {
                using (Pen pen = new Pen(Color.Red, 2))
                {
                    e.Graphics.DrawRectangle(pen, _selection);
                }
            }
        }
    }
}
