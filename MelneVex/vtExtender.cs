/*
 * Styles ToolStrips through a renderer that reads this extender's public fields each time it
 * paints, and replaces their item tooltips with one shared owner-drawn ToolTip. Add hooks a strip:
 * it installs a vtRenderer bound to this extender, turns off the strip's own item tooltips, and
 * sets the shared tooltip's text as the mouse moves onto another item. Because the fields are read
 * at paint time, a colour change shows on the next repaint without calling Add again. Every added
 * strip shares the one ToolTip and the one hovered item.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MelneVex
{
    public enum MenuType { Professional, Custom }
    public enum GripType { Dotted, Solid }
    public enum ButtonHoverType { Flat, Glass }

    /// <summary>
    /// Styles the strips added to it with its colours, through a ToolStrip renderer, and shows
    /// their items' tooltips with its own timing and colours.
    /// </summary>
    public class vtExtender
    {
        private ToolTip toolTip = new ToolTip();
        /// <summary>
        /// The item the mouse was last over, shared by all added strips; it keeps the tooltip from
        /// being reset on every mouse move within the same item.
        /// </summary>
        private ToolStripItem hoveredItem = null;

        public Color ButtonGradientBegin = Color.White;
        public Color ButtonGradientEnd = Color.Silver;
        public Color DropArrowColor = Color.Black;
        public Color SeperatorInnerColor = Color.White;
        public Color SeperatorOuterColor = Color.Gray;
        public Color MenuStripBorderColor = Color.Gray;
        public Color ToolStripBorderColor = Color.Gray;
        public Color StatusStripBorderColor = Color.Gray;
        public MenuType MenuStyle = MenuType.Professional;
        public Color MenuBackGroundColor = SystemColors.Control;
        public Color MenuForeColor = SystemColors.ControlText;
        public Color MenuFocusedForeColor = SystemColors.ControlText;
        public Color MenuImageMarginGradientBegin = SystemColors.Control;
        public Color MenuItemForeColor = SystemColors.ControlText;
        public Color MenuItemFocusedForeColor = SystemColors.ControlText;
        public bool ToolTipUseIcon = false;
        public Color ToolTipGradientBegin = SystemColors.Info;
        public Color ToolTipGradientEnd = SystemColors.Info;
        public Color ToolTipForeColor = SystemColors.InfoText;
        public GripType GripStyle = GripType.Dotted;
        public ButtonHoverType ButtonHoverEffect = ButtonHoverType.Flat;

        /// <summary>
        /// Both delays are in milliseconds and are passed straight to the shared ToolTip, so they
        /// apply to every strip.
        /// </summary>
        public int ToolTipVisibleTime { get { return toolTip.AutoPopDelay; } set { toolTip.AutoPopDelay = value; } }
        public int ToolTipDelayTime { get { return toolTip.InitialDelay; } set { toolTip.InitialDelay = value; } }

        public vtExtender()
        {
            // OwnerDraw makes the ToolTip raise Draw instead of painting itself, so the gradient
            // and text colour come from toolTip_Draw.
            toolTip.OwnerDraw = true;
            toolTip.Draw += new DrawToolTipEventHandler(toolTip_Draw);
        }

        public void Add(ToolStrip strip)
        {
            strip.Renderer = new vtRenderer(this);
            // With item tooltips off the strip shows no tooltip of its own; the text goes through
            // the shared ToolTip, set on the whole strip.
            strip.ShowItemToolTips = false;
            strip.MouseMove += delegate(object sender, MouseEventArgs e)
            {
                ToolStripItem item = strip.GetItemAt(e.Location);
                // Moving within the same item, or from empty space to empty space, changes
                // nothing.
                if (item == hoveredItem) return;
                hoveredItem = item;
                // The icon setting is read only here, so a change to ToolTipUseIcon shows the next
                // time the hovered item changes.
                toolTip.ToolTipIcon = ToolTipUseIcon ? ToolTipIcon.Info : ToolTipIcon.None;
                // A null item clears the text, so empty space on the strip shows no tooltip.
                toolTip.SetToolTip(strip, item == null ? null : item.ToolTipText);
            };
            // Forgetting the hovered item lets the tooltip come back on re-entry, even over the
            // same item.
            strip.MouseLeave += delegate { hoveredItem = null; toolTip.SetToolTip(strip, null); };
        }

        private void toolTip_Draw(object sender, DrawToolTipEventArgs e)
        {
            // The gradient fills the whole bounds from top to bottom first; the border and text
            // are drawn after it so they lie on top.
            using (LinearGradientBrush brush = new LinearGradientBrush(e.Bounds, ToolTipGradientBegin, ToolTipGradientEnd, LinearGradientMode.Vertical))
                e.Graphics.FillRectangle(brush, e.Bounds);
            e.DrawBorder();
            TextRenderer.DrawText(e.Graphics, e.ToolTipText, e.Font, e.Bounds, ToolTipForeColor);
        }

        private class vtRenderer : ToolStripProfessionalRenderer
        {
            private vtExtender ext;

            public vtRenderer(vtExtender _ext) { ext = _ext; }

            protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
            {
                // In Custom mode only top-level strips get the flat colour; drop-down menus always
                // keep the professional background.
                if (ext.MenuStyle == MenuType.Custom && !(e.ToolStrip is ToolStripDropDown))
                {
                    using (SolidBrush brush = new SolidBrush(ext.MenuBackGroundColor))
                        e.Graphics.FillRectangle(brush, e.AffectedBounds);
                }
                else base.OnRenderToolStripBackground(e);
            }

            protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
            {
                // Each strip type has its own border colour, and any other strip falls back to
                // ToolStripBorderColor. Width and height minus one keep the right and bottom edges
                // of the one-pixel frame inside the control.
                Color border = e.ToolStrip is MenuStrip ? ext.MenuStripBorderColor : e.ToolStrip is StatusStrip ? ext.StatusStripBorderColor : ext.ToolStripBorderColor;
                using (Pen pen = new Pen(border))
                    e.Graphics.DrawRectangle(pen, 0, 0, e.ToolStrip.Width - 1, e.ToolStrip.Height - 1);
            }

            protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
            {
                // A button at rest draws nothing, so the strip background shows through.
                if (!e.Item.Selected && !e.Item.Pressed) return;
                Rectangle r = new Rectangle(Point.Empty, e.Item.Size);
                using (LinearGradientBrush brush = new LinearGradientBrush(r, ext.ButtonGradientBegin, ext.ButtonGradientEnd, LinearGradientMode.Vertical))
                    e.Graphics.FillRectangle(brush, r);
                if (ext.ButtonHoverEffect == ButtonHoverType.Glass)
                {
                    // Glass lays white at alpha 70 of 255 over the upper half; the half is integer
                    // division, so a height of 25 shines 12 rows.
                    using (SolidBrush shine = new SolidBrush(Color.FromArgb(70, Color.White)))
                        e.Graphics.FillRectangle(shine, 0, 0, r.Width, r.Height / 2);
                }
            }

            protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
            {
                bool inMenu = e.ToolStrip is ToolStripDropDown;
                // Drop-down items and top-level items each have their own pair of colours. The
                // colour is set before the base call, so the base draws the text with it.
                if (inMenu) e.TextColor = e.Item.Selected ? ext.MenuItemFocusedForeColor : ext.MenuItemForeColor;
                else e.TextColor = e.Item.Selected ? ext.MenuFocusedForeColor : ext.MenuForeColor;
                base.OnRenderItemText(e);
            }

            protected override void OnRenderImageMargin(ToolStripRenderEventArgs e)
            {
                // The margin fades left to right into MenuBackGroundColor, the colour that Custom
                // mode also paints top-level strips with.
                using (LinearGradientBrush brush = new LinearGradientBrush(e.AffectedBounds, ext.MenuImageMarginGradientBegin, ext.MenuBackGroundColor, LinearGradientMode.Horizontal))
                    e.Graphics.FillRectangle(brush, e.AffectedBounds);
            }

            protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
            {
                e.ArrowColor = ext.DropArrowColor;
                base.OnRenderArrow(e);
            }

            protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
            {
                // Two one-pixel vertical lines at the item's horizontal middle, the inner one just
                // right of the outer, each inset 3 pixels at top and bottom.
                int x = e.Item.Width / 2;
                using (Pen outer = new Pen(ext.SeperatorOuterColor))
                    e.Graphics.DrawLine(outer, x, 3, x, e.Item.Height - 3);
                using (Pen inner = new Pen(ext.SeperatorInnerColor))
                    e.Graphics.DrawLine(inner, x + 1, 3, x + 1, e.Item.Height - 3);
            }

            protected override void OnRenderGrip(ToolStripGripRenderEventArgs e)
            {
                if (ext.GripStyle == GripType.Solid)
                {
                    // A solid grip is a 3-pixel-wide bar in the separator's outer colour, inset 2
                    // pixels from the grip's left, top and bottom.
                    using (SolidBrush brush = new SolidBrush(ext.SeperatorOuterColor))
                        e.Graphics.FillRectangle(brush, e.GripBounds.X + 2, e.GripBounds.Y + 2, 3, e.GripBounds.Height - 4);
                }
                else base.OnRenderGrip(e);
            }
        }
    }
}
