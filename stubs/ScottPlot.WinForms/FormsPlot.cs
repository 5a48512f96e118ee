// Stand-in for the FormsPlot control of the ScottPlot.WinForms package, which the package
// registry here does not serve. It is written from its callers in this project: Plot,
// UserInputProcessor (rectangle zoom with the mouse) and Refresh, drawn through ScottPlot/SkiaSharp.
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ScottPlot.Interactivity;
using ScottPlot.Interactivity.UserActions;

namespace ScottPlot.WinForms
{
    public class FormsPlot : UserControl, IPlotControl
    {
        private Bitmap _bitmap;

        public Plot Plot { get; private set; }

        public IMultiplot Multiplot { get; set; }

        public UserInputProcessor UserInputProcessor { get; }

        /// <summary>
        /// Menu stays null in this stub, so ShowContextMenu does nothing. ScottPlot's FormsPlot
        /// instead creates a default right-click menu.
        /// </summary>
        public IPlotMenu Menu { get; set; }

        public SkiaSharp.GRContext GRContext => null;

        public float DisplayScale { get; set; } = 1;

        public FormsPlot()
        {
            DoubleBuffered = true;
            Reset();
            UserInputProcessor = new UserInputProcessor(this);
        }

        public void Reset() => Reset(new Plot());

        public void Reset(Plot plot)
        {
            Plot = plot;
            Multiplot = new Multiplot(plot);
        }

        // Renders the plot at the control's size, which also updates Plot.LastRender, then repaints.
        public override void Refresh()
        {
            // The stub turns the render into a PNG and then a GDI+ bitmap, which OnPaint draws.
            // ScottPlot's FormsPlot draws through a SkiaSharp control instead.
            if (Multiplot != null && Width > 0 && Height > 0)
            {
                using (ScottPlot.Image image = Multiplot.Render(Width, Height))
                using (MemoryStream stream = new MemoryStream(image.GetImageBytes(ImageFormat.Png, 100)))
                using (System.Drawing.Image png = System.Drawing.Image.FromStream(stream))
                {
                    _bitmap?.Dispose();
                    _bitmap = new Bitmap(png);
                }
            }
            base.Refresh();
        }

        public void ShowContextMenu(Pixel position) => Menu?.ShowContextMenu(position);

        /// <summary>
        /// This always returns 1 here, so DisplayScale stays 1 on high-DPI screens. ScottPlot's
        /// FormsPlot measures the screen DPI.
        /// </summary>
        public float DetectDisplayScale() => 1;

        public void SetCursor(ScottPlot.Cursor cursor)
        {
            switch (cursor)
            {
                case ScottPlot.Cursor.Hand: Cursor = Cursors.Hand; break;
                case ScottPlot.Cursor.Cross: Cursor = Cursors.Cross; break;
                case ScottPlot.Cursor.SizeAll: Cursor = Cursors.SizeAll; break;
                case ScottPlot.Cursor.SizeNorthSouth: Cursor = Cursors.SizeNS; break;
                case ScottPlot.Cursor.SizeWestEast: Cursor = Cursors.SizeWE; break;
                case ScottPlot.Cursor.Wait: Cursor = Cursors.WaitCursor; break;
                case ScottPlot.Cursor.No: Cursor = Cursors.No; break;
                default: Cursor = Cursors.Default; break;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (_bitmap != null)
            {
                e.Graphics.DrawImageUnscaled(_bitmap, 0, 0);
            }
            base.OnPaint(e);
        }

        protected override void OnSizeChanged(System.EventArgs e)
        {
            base.OnSizeChanged(e);
            Refresh();
        }

        // Each mouse event goes to the input processor first, so that the form's handlers
        // raised by base.OnMouseXxx already see the axis limits after a zoom.
        protected override void OnMouseDown(MouseEventArgs e)
        {
            Pixel pixel = new Pixel(e.X, e.Y);
            switch (e.Button)
            {
                case MouseButtons.Left: UserInputProcessor.Process(new LeftMouseDown(pixel)); break;
                case MouseButtons.Right: UserInputProcessor.Process(new RightMouseDown(pixel)); break;
                case MouseButtons.Middle: UserInputProcessor.Process(new MiddleMouseDown(pixel)); break;
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            Pixel pixel = new Pixel(e.X, e.Y);
            switch (e.Button)
            {
                case MouseButtons.Left: UserInputProcessor.Process(new LeftMouseUp(pixel)); break;
                case MouseButtons.Right: UserInputProcessor.Process(new RightMouseUp(pixel)); break;
                case MouseButtons.Middle: UserInputProcessor.Process(new MiddleMouseUp(pixel)); break;
            }
            base.OnMouseUp(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            UserInputProcessor.Process(new MouseMove(new Pixel(e.X, e.Y)));
            base.OnMouseMove(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            Pixel pixel = new Pixel(e.X, e.Y);
            UserInputProcessor.Process(e.Delta > 0 ? (IUserAction)new MouseWheelUp(pixel) : new MouseWheelDown(pixel));
            base.OnMouseWheel(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _bitmap?.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
