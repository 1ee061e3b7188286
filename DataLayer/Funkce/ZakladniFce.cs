/*
 * Static helpers shared across the program. They map test result codes 0, 1 and 2 to Texty strings
 * and to icons, trim one character from text, format dates, and build paths under the user's
 * documents folder and the program folder. They also trim lists for the demo version, join strings
 * into lines, and show message boxes. Each message box is owned by a hidden top-most form so that
 * it stays in front.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace DataLayer.Funkce
{
    public class ZakladniFce
    {
        /// <summary>
        /// OK is the passed result code, TimeOut the icon of an expired inspection (StrukturaIkon.spoExpired).
        /// </summary>
        public enum TResult
        {
            OK = 1,
            TimeOut = 6,
        }

        /// <summary>
        /// The result code maps to text as follows: 0 gives StrNevyhovuje, 1 gives StrVyhovuje and
        /// 2 gives StrNeprovedeno; any other code, including a negative one, gives "---".
        /// </summary>
        public static string VysledekZkouskyText(int index)
        {
            switch (index)
            {
                case 0:
                    return Texty.StrNevyhovuje;
                case 1:
                    return Texty.StrVyhovuje;
                case 2:
                    return Texty.StrNeprovedeno;
                default:
                    return "---";
            }
        }

        /// <summary>
        /// This is the inverse of VysledekZkouskyText, except that any text other than StrVyhovuje
        /// or StrNeprovedeno yields 0. For example, "---" maps to 0, and 0 maps back to
        /// StrNevyhovuje rather than to "---".
        /// </summary>
        public static int VysledekZkouskyInt(string text)
        {
            if (text == Texty.StrVyhovuje)
            {
                return 1;
            }
            else if (text == Texty.StrNeprovedeno)
            {
                return 2;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns PNG bytes for seven icons. Positions 0 to 6 follow the order of the first seven
        /// StrukturaIkon members, so index 6 is spo_expired_16, matching spoExpired and
        /// TResult.TimeOut.
        /// </summary>
        public static List<byte[]> VysledekZkouskyByteNepruhledny(float dpiScale)
        {
            MemoryStream stream;
            List<byte[]> byteList = new List<byte[]>();

            ImageList imageList = new ImageList();

            imageList.Images.Add(Properties.Resources.spo_nevyhovuje_16);
            imageList.Images.Add(Properties.Resources.spo_vyhovuje_16);
            imageList.Images.Add(Properties.Resources.spo_neprovedeno_16);

            imageList.Images.Add(Properties.Resources.vyrazeno_nevyhovuje_16);
            imageList.Images.Add(Properties.Resources.vyrazeno_vyhovuje_16);
            imageList.Images.Add(Properties.Resources.vyrazeno_neprovedeno_16);

            imageList.Images.Add(Properties.Resources.spo_expired_16);
            // Only a scale above 1.001 resizes, so a scale of exactly 1 or a rounding error keeps
            // the default size. The size is truncated: 16 at 1.25 becomes 20, and at 1.5 it
            // becomes 24.
            if (dpiScale > 1.001)
            {
                imageList.ImageSize = new System.Drawing.Size((int)(imageList.ImageSize.Width * dpiScale), (int)(imageList.ImageSize.Height * dpiScale));
            }


            // Each image is saved into a fresh stream, so the list holds one separate array per
            // image, in the order the images were added.
            foreach (Image img in imageList.Images)
            {
                stream = new MemoryStream();
                img.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                byteList.Add(stream.ToArray());
                img.Dispose();
            }
            imageList.Dispose();

            return byteList;
        }


        /// <summary>
        /// Picks the transparent icon by text, scaled through HighDpiHelper above 1.001 and
        /// returned as the resource object otherwise. Text that matches none of the three result
        /// strings, such as "---", yields null.
        /// </summary>
        public static Image VysledekZkouskyImgPruhledny(string text, float dpiScale)
        {
            if (dpiScale > 1.001)
            {
                if (text == Texty.StrNeprovedeno)
                {
                    return HighDpiHelper.ScaleImage(Properties.Resources.spo_neprovedeno_pruhl_16, dpiScale);
                }
                else if (text == Texty.StrVyhovuje)
                {
                    return HighDpiHelper.ScaleImage(Properties.Resources.spo_vyhovuje_pruhl_16, dpiScale);
                }
                else if (text == Texty.StrNevyhovuje)
                {
                    return HighDpiHelper.ScaleImage(Properties.Resources.spo_nevyhovuje_pruhl_16, dpiScale);
                }
                else
                {
                    return null;
                }
            }
            else
            {
                if (text == Texty.StrNeprovedeno)
                {
                    return Properties.Resources.spo_neprovedeno_pruhl_16;
                }
                else if (text == Texty.StrVyhovuje)
                {
                    return Properties.Resources.spo_vyhovuje_pruhl_16;
                }
                else if (text == Texty.StrNevyhovuje)
                {
                    return Properties.Resources.spo_nevyhovuje_pruhl_16;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// StringBuilder.Remove changes the builder in place and returns it, so the caller's
        /// builder loses its last character too. An empty builder comes back unchanged.
        /// </summary>
        public static StringBuilder OdeberPosledniZnak(StringBuilder txt)
        {
            if (txt.Length > 0)
            {
                return txt.Remove(txt.Length - 1, 1);
            }
            else
            {
                return txt;
            }
        }

        /// <summary>
        /// Returns a new string one character shorter; an empty string is returned as is.
        /// </summary>
        public static string OdeberPosledniZnak(string txt)
        {
            if (txt.Length > 0)
            {
                return txt.Remove(txt.Length - 1);
            }
            else
            {
                return txt;
            }
        }

        /// <summary>
        /// The first character is removed in place in the caller's builder, which is also returned.
        /// </summary>
        public static StringBuilder OdeberPrvniZnak(StringBuilder txt)
        {
            if (txt.Length > 0)
            {
                return txt.Remove(0, 1);
            }
            else
            {
                return txt;
            }
        }

        public static string OdeberPrvniZnak(string txt)
        {
            if (txt.Length > 0)
            {
                return txt.Remove(0, 1);
            }
            else
            {
                return txt;
            }
        }

        /// <summary>
        /// The year is padded to four digits and the month and day to two, and the fixed text "
        /// 0:00" is appended whatever time the DateTime holds.
        /// </summary>
        public static string DatumFormat(DateTime datum)
        {
            return datum.Year.ToString("D4") + "-" + datum.Month.ToString("D2") + "-" + datum.Day.ToString("D2") + " 0:00";
        }

        /// <summary>
        /// Entry i holds VysledekZkouskyText(i), so an entry's position equals its result code.
        /// This set offers only codes 0 and 1.
        /// </summary>
        public static object[] PolozkyResultTotal()
        {
            return new object[]
                       {
                           VysledekZkouskyText(0),
                           VysledekZkouskyText(1)
                       };
        }

        /// <summary>
        /// Same layout as PolozkyResultTotal, with code 2 added as a third entry.
        /// </summary>
        public static object[] PolozkyResultOther()
        {
            return new object[]
                       {
                           VysledekZkouskyText(0),
                           VysledekZkouskyText(1),
                           VysledekZkouskyText(2)
                       };
        }

        /// <summary>
        /// Kontroluje adresare a pripadne je vytvori.
        /// </summary>
        public static void KontrolaAdresaru()
        {
            // Each directory is checked on its own, so existing ones are left alone and only
            // missing ones are created. The settings directory made here is where GetUserNotePath
            // points.
            if (Directory.Exists(GetMainDirectory()) == false)
            {
                Directory.CreateDirectory(GetMainDirectory());
            }

            if (Directory.Exists(GetReportsDirectory()) == false)
            {
                Directory.CreateDirectory(GetReportsDirectory());
            }

            if (Directory.Exists(GetSettingsDirectory()) == false)
            {
                Directory.CreateDirectory(GetSettingsDirectory());
            }

            if (Directory.Exists(GetLogsDirectory()) == false)
            {
                Directory.CreateDirectory(GetLogsDirectory());
            }

            if (Directory.Exists(GetBackupsDirectory()) == false)
            {
                Directory.CreateDirectory(GetBackupsDirectory());
            }
        }

        public static string GetMainDirectory()
        {
            // Every data path builds on this one, so changing the subfolder name moves reports,
            // settings, logs, backups and the user note together. It uses forward slashes, which
            // Windows path handling accepts.
            return Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "/NortaTor/";
        }

        public static string GetReportsDirectory()
        {
            return GetMainDirectory() + "reports/";
        }

        public static string GetSettingsDirectory()
        {
            return GetMainDirectory() + "settings/";
        }

        public static string GetLogsDirectory()
        {
            return GetMainDirectory() + "logs/";
        }

        public static string GetBackupsDirectory()
        {
            return GetMainDirectory() + "backups/";
        }

        /// <summary>
        /// The help and info files are looked up next to the executable, not under the documents
        /// folder.
        /// </summary>
        public static string GetHelpPath()
        {
            return Application.StartupPath + "/help.pdf";
        }

        public static string GetHelpViewPath()
        {
            return Application.StartupPath + "/help_view.pdf";
        }

        public static string GetInfoPath()
        {
            return Application.StartupPath + "/info.pdf";
        }

        public static string GetUserNotePath()
        {
            // Gives the same result as GetSettingsDirectory() + "usernote.txt".
            return GetMainDirectory() + "settings/usernote.txt";
        }

        /// <summary>
        /// Omezeni seznamu pro DEMO verzi maximalni moznost vytisknout 20 prvku.
        /// </summary>
        /// <param name="Seznam">Seznam se kterym se pracuje.</param>
        /// <returns>Orezany seznam.</returns>
        public static object OmezeniSeznamuDemoVerze(object Seznam, bool isDEMO)
        {
            // In demo mode the info box appears on every call, even for lists of 20 or fewer. Only
            // List<Polozky.Spotrebic> and List<int> are accepted, and by exact type; each is
            // copied with ToList and trimmed to its first 20 items, so the caller's list is not
            // changed. Any other type returns null. Outside demo mode the argument comes back as
            // it was passed in.
            if (isDEMO)
            {
                ZakladniFce.HlaseniMBoxInfo(Texty.MsgInfoDemoOmezeni);

                if (Seznam.GetType() == typeof(List<Polozky.Spotrebic>))
                {
                    List<Polozky.Spotrebic> pomSeznam = ((List<Polozky.Spotrebic>)Seznam).ToList();

                    if (pomSeznam.Count > 20)
                    {
                        // With 35 items, RemoveRange(20, 15) leaves indexes 0 to 19.
                        pomSeznam.RemoveRange(20, pomSeznam.Count - 20);
                    }

                    Seznam = pomSeznam;
                }
                else if (Seznam.GetType() == typeof(List<int>))
                {
                    List<int> pomSeznam = ((List<int>)Seznam).ToList();

                    if (pomSeznam.Count > 20)
                    {
                        pomSeznam.RemoveRange(20, pomSeznam.Count - 20);
                    }

                    Seznam = pomSeznam;
                }
                else
                {
                    Seznam = null;
                }
            }

            return Seznam;
        }

        /// <summary>
        /// Joins the items with "  ,  " and starts each row with a line break and eight spaces. A
        /// new row begins after every pocetNaRadek items unless the list has ended. Example:
        /// a,b,c,d,e with 2 per row gives rows "a  ,  b  ,  ", "c  ,  d  ,  " and "e". With
        /// pocetNaRadek 0 or less, cnt never matches it, so everything stays on one row.
        /// </summary>
        public static string VypisObjektu(List<string> seznam, int pocetNaRadek)
        {
            if (seznam.Count == 0)
            {
                return "";
            }

            StringBuilder tmp = new StringBuilder();
            tmp.Append("\r\n        ");
            int cnt = 0, poradi = 0;

            foreach (string item in seznam)
            {
                tmp.Append(item);
                poradi++;
                // Only the last item in the list gets no separator.
                if (poradi < seznam.Count)
                {
                    tmp.Append("  ,  ");
                }

                cnt++;

                if (cnt == pocetNaRadek)
                {
                    cnt = 0;

                    if (poradi < seznam.Count)
                    {
                        tmp.Append("\r\n        ");
                    }
                }
            }

            return tmp.ToString();
        }

        /// <summary>
        /// Hlaseni uzivateli.
        /// </summary>
        /// <param name="promenna">Hlaseni uzivateli.</param>
        public static void HlaseniMBoxError(string promenna)
        {
            // The TopMost owner form keeps the box in front of other windows. It is never shown,
            // and is disposed once the box closes.
            using (Form vlastnik = new Form() { TopMost = true })
                MessageBox.Show(vlastnik, promenna, "FENTEDOR Studio", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Hlaseni uzivateli.
        /// </summary>
        /// <param name="promenna">Hlaseni uzivateli.</param>
        public static void HlaseniMBoxError(string promenna, string par1)
        {
            // string.Format fills {0} with par1; a format string that refers to {1} throws
            // FormatException before any box is shown.
            using (Form vlastnik = new Form() { TopMost = true })
                MessageBox.Show(vlastnik, string.Format(promenna, par1), "FENTEDOR Studio", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }


        /// <summary>
        /// Hlaseni uzivateli.
        /// </summary>
        /// <param name="promenna">Hlaseni uzivateli.</param>
        public static void HlaseniMBoxError(string promenna, string par1, string par2)
        {
            // par1 and par2 fill {0} and {1} in promenna.
            using (Form vlastnik = new Form() { TopMost = true })
                MessageBox.Show(vlastnik, string.Format(promenna, par1, par2), "FENTEDOR Studio", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Hlaseni uzivateli.
        /// </summary>
        /// <param name="promenna">Hlaseni uzivateli.</param>
        public static void HlaseniMBoxInfo(string promenna)
        {
            // This is the information-icon variant of HlaseniMBoxError, with the same owner
            // handling.
            using (Form vlastnik = new Form() { TopMost = true })
                MessageBox.Show(vlastnik, promenna, "FENTEDOR Studio", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Hlaseni uzivateli.
        /// </summary>
        /// <param name="promenna">Hlaseni uzivateli.</param>
        public static void HlaseniMBoxInfo(string promenna, string par1)
        {
            using (Form vlastnik = new Form() { TopMost = true })
                MessageBox.Show(vlastnik, string.Format(promenna, par1), "FENTEDOR Studio", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Hlaseni uzivateli.
        /// </summary>
        /// <param name="promenna">Hlaseni uzivateli.</param>
        public static void HlaseniMBoxInfo(string promenna, string par1, string par2)
        {
            using (Form vlastnik = new Form() { TopMost = true })
                MessageBox.Show(vlastnik, string.Format(promenna, par1, par2), "FENTEDOR Studio", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Hlaseni uzivateli.
        /// </summary>
        /// <param name="promenna">Hlaseni uzivateli.</param>
        public static DialogResult HlaseniMBoxQuestion(MessageBoxButtons tlacitka, string promenna)
        {
            // Shows the buttons chosen by the caller and returns the DialogResult of the button
            // clicked.
            using (Form vlastnik = new Form() { TopMost = true })
                return MessageBox.Show(vlastnik, promenna, "FENTEDOR Studio", tlacitka, MessageBoxIcon.Question);
        }

        /// <summary>
        /// Hlaseni uzivateli.
        /// </summary>
        /// <param name="promenna">Hlaseni uzivateli.</param>
        public static DialogResult HlaseniMBoxQuestion(MessageBoxButtons tlacitka, string promenna, string par1)
        {
            // par1 fills {0} in promenna before the question is shown.
            using (Form vlastnik = new Form() { TopMost = true })
                return MessageBox.Show(vlastnik, string.Format(promenna, par1), "FENTEDOR Studio", tlacitka, MessageBoxIcon.Question);
        }
    }
}
