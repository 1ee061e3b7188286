/*
 * Scales control images up to the display DPI. One method reads the scale factor from a control's
 * graphics context, and the overloads apply it to every nested button, picture box and tool strip
 * item, to an ImageList's image size, or to a MenuStrip's scaling size and items. Nothing changes
 * unless the factor exceeds 1.001, so at 96 DPI every overload does nothing.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DataLayer.Funkce
{
    /// <summary>
    /// Prizpusobeni obrazku ovladacich prvku aktualnimu DPI. Meritko je DPI prvku / 96; obrazky se
    /// zvetsuji jen nad 1.001.
    /// </summary>
    public static class HighDpiHelper
    {
        public static float AdjustControlGetDpiScale(Control control)
        {
            using (Graphics g = control.CreateGraphics())
            {
                // Only the horizontal DPI is used: 144 DPI gives 144 / 96 = 1.5, and 120 DPI gives
                // 1.25.
                return g.DpiX / 96f;
            }
        }

        /// <summary>
        /// Zvetsi obrazky tlacitek, popisku a obrazku ve vsech vnorenych prvcich.
        /// </summary>
        public static void AdjustControlImagesDpiScale(Control control)
        {
            float scale = AdjustControlGetDpiScale(control);
            if (scale > 1.001)
            {
                ScaleControlImages(control, scale);
            }
        }

        public static void AdjustControlImagesDpiScale(Control control, ImageList imageList)
        {
            float scale = AdjustControlGetDpiScale(control);
            if (scale > 1.001)
            {
                // The new size is truncated to int, so 16 x 16 becomes 20 x 20 at scale 1.25 and
                // 24 x 24 at scale 1.5.
                imageList.ImageSize = new Size((int)(imageList.ImageSize.Width * scale), (int)(imageList.ImageSize.Height * scale));
            }
        }

        public static void AdjustControlImagesDpiScale(Control control, MenuStrip menuStrip)
        {
            float scale = AdjustControlGetDpiScale(control);
            if (scale > 1.001)
            {
                menuStrip.ImageScalingSize = new Size((int)(menuStrip.ImageScalingSize.Width * scale), (int)(menuStrip.ImageScalingSize.Height * scale));
                ScaleItemImages(menuStrip.Items, scale);
            }
        }

        public static Bitmap ScaleImage(Bitmap image, float scale)
        {
            // Returns a new Bitmap with the truncated scaled size, and the callers put it in place
            // of the control's or item's Image.
            return new Bitmap(image, new Size((int)(image.Width * scale), (int)(image.Height * scale)));
        }

        private static void ScaleControlImages(Control control, float scale)
        {
            foreach (Control c in control.Controls)
            {
                if (c is ButtonBase b && b.Image is Bitmap bb) { b.Image = ScaleImage(bb, scale); }
                if (c is PictureBox p && p.Image is Bitmap pb) { p.Image = ScaleImage(pb, scale); }
                if (c is ToolStrip t) { ScaleItemImages(t.Items, scale); }
                // Recurses into every child, whatever its type, so buttons and pictures inside
                // nested panels and group boxes are scaled too.
                ScaleControlImages(c, scale);
            }
        }

        private static void ScaleItemImages(ToolStripItemCollection items, float scale)
        {
            foreach (ToolStripItem item in items)
            {
                if (item.Image is Bitmap ib) { item.Image = ScaleImage(ib, scale); }
                // Descends into drop-down item collections so images in submenus at any depth are
                // scaled as well.
                if (item is ToolStripDropDownItem dd) { ScaleItemImages(dd.DropDownItems, scale); }
            }
        }
    }
}
