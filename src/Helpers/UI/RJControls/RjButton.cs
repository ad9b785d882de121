/*
 * Gives a flat WinForms button rounded corners by clipping its Region to a rounded-rectangle path.
 * Setting BorderRadius and every resize both rebuild the clip through AturSudut, so the clip
 * follows the current size.
 */
#region

using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

#endregion

namespace id.go.torlator.siranboh.Helpers.UI.RJControls
{
    /// <summary>
    /// Flat button with rounded corners and its own border.
    /// </summary>
    public class RjButton : Button
    {
        /// <summary>
        /// Corner radius in pixels; 0 or less makes AturSudut return without touching Region.
        /// </summary>
        private int _borderRadius;

        public RjButton()
        {
            // FlatAppearance's border size and colour only take effect in Flat style.
            FlatStyle = FlatStyle.Flat;
        }

        public int BorderSize
        {
            get => FlatAppearance.BorderSize;
            set => FlatAppearance.BorderSize = value;
        }

        public int BorderRadius
        {
            get => _borderRadius;
            set
            {
                _borderRadius = value;
                // Rebuild the clip at once so the new radius shows without waiting for a resize.
                AturSudut();
            }
        }

        public Color BorderColor
        {
            get => FlatAppearance.BorderColor;
            set => FlatAppearance.BorderColor = value;
        }

        public Color BackgroundColor
        {
            get => BackColor;
            set => BackColor = value;
        }

        public Color TextColor
        {
            get => ForeColor;
            set => ForeColor = value;
        }

        protected override void OnSizeChanged(System.EventArgs e)
        {
            base.OnSizeChanged(e);
            // A clip built for the old size would cut the button off at its old bounds, so it is
            // rebuilt here.
            AturSudut();
        }

        private void AturSudut()
        {
            // No radius, or no size yet, means there is no path to build.
            if (_borderRadius <= 0 || Width <= 0 || Height <= 0) return;

            // Each corner arc sits in a d×d square. With radius 5 on a 98×34 button, d is 10, and
            // the right arcs start at x 88 and the bottom arcs at y 24.
            var d = _borderRadius * 2;
            var path = new GraphicsPath();
            // The arcs run clockwise from the top-left corner, and AddArc joins each one to the
            // last with a straight edge.
            path.AddArc(0, 0, d, d, 180, 90);
            path.AddArc(Width - d, 0, d, d, 270, 90);
            path.AddArc(Width - d, Height - d, d, d, 0, 90);
            path.AddArc(0, Height - d, d, d, 90, 90);
            path.CloseFigure();
            // The Region limits both painting and mouse hits to the rounded shape.
            Region = new Region(path);
        }
    }
}
