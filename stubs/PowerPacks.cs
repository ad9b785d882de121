// Stand-in for Visual Basic PowerPacks (shapes): a small working replacement built on Windows Forms, not the vendor's library.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.PowerPacks
{
    /// <summary>
    /// Only Transparent and Solid exist in this stub; the PowerPacks FillStyle enumeration also has
    /// hatch patterns such as Horizontal and Cross.
    /// </summary>
    public enum FillStyle { Transparent, Solid }

    public abstract class Shape
    {
        public AnchorStyles Anchor { get; set; } = AnchorStyles.Top | AnchorStyles.Left;
        public Point Location { get; set; }
        public string Name { get; set; }
        public Size Size { get; set; }
        public Color BorderColor { get; set; } = SystemColors.WindowText;
        internal abstract void Paint(Graphics g, Rectangle bounds);
    }

    public class RectangleShape : Shape
    {
        public Color FillColor { get; set; } = Color.Transparent;
        public FillStyle FillStyle { get; set; }

        internal override void Paint(Graphics g, Rectangle r)
        {
            if (FillStyle == FillStyle.Solid)
                using (var brush = new SolidBrush(FillColor)) g.FillRectangle(brush, r);
            using (var pen = new Pen(BorderColor)) g.DrawRectangle(pen, r);
        }
    }

    public class ShapeCollection
    {
        private readonly ShapeContainer _owner;
        internal readonly List<Shape> Items = new List<Shape>();
        internal ShapeCollection(ShapeContainer owner) { _owner = owner; }
        public void AddRange(Shape[] shapes) { Items.AddRange(shapes); _owner.Invalidate(); }
    }

    /// <summary>Fills its parent at the bottom of the z-order and paints the shapes, anchored to its own size.</summary>
    public class ShapeContainer : Control
    {
        private Size _designSize;

        public ShapeContainer()
        {
            Shapes = new ShapeCollection(this);
            Dock = DockStyle.Fill;
            SetStyle(ControlStyles.Selectable, false);
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        public ShapeCollection Shapes { get; }

        protected override void OnParentChanged(System.EventArgs e)
        {
            // The size set by the designer, before docking takes over, is what the shapes were placed in.
            if (_designSize.IsEmpty) _designSize = Size;
            base.OnParentChanged(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_designSize.IsEmpty) _designSize = Size;
            int dw = Width - _designSize.Width, dh = Height - _designSize.Height;
            foreach (var s in Shapes.Items)
            {
                var r = new Rectangle(s.Location, s.Size);
                bool left = (s.Anchor & AnchorStyles.Left) != 0, right = (s.Anchor & AnchorStyles.Right) != 0;
                bool top = (s.Anchor & AnchorStyles.Top) != 0, bottom = (s.Anchor & AnchorStyles.Bottom) != 0;
                if (right) { if (left) r.Width += dw; else r.X += dw; }
                if (bottom) { if (top) r.Height += dh; else r.Y += dh; }
                s.Paint(e.Graphics, r);
            }
        }
    }
}
