using System.Reflection;
using System.Windows.Forms;

namespace DataLayer.Funkce
{
    public static class Rozsireni
    {
        /// <summary>
        /// Zapne nebo vypne chranene DoubleBuffered tabulky (mene blikani pri prekreslovani).
        /// </summary>
        public static void DoubleBuffered(this DataGridView dgv, bool setting)
        {
            typeof(DataGridView).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(dgv, setting, null);
        }

        public static int VysledekZkouskyInt(this string text)
        {
            return ZakladniFce.VysledekZkouskyInt(text);
        }
    }
}
