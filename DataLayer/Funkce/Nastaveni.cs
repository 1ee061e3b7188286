/*
 * Static getters and setters over the application's user settings, grouped into import, export and
 * print. Each setter calls Save at once, so a change persists to the next run without further
 * calls. The CSV encoding is the exception: it is read from the XML profile instead.
 */
using System.Text;

namespace DataLayer.Funkce {
    //ukládání nastavení do user.config
    public class Nastaveni {
        #region Import
        public static string GetLastPathISD() {
            return Properties.Settings.Default.LastPathISD;
        }

        public static void SetLastPathISD(string cesta) {
            Properties.Settings.Default.LastPathISD = cesta;
            Properties.Settings.Default.Save();
        }

        public static string GetLastPathISV() {
            return Properties.Settings.Default.LastPathISV;
        }

        public static void SetLastPathISV(string cesta) {
            Properties.Settings.Default.LastPathISV = cesta;
            Properties.Settings.Default.Save();
        }
        #endregion

        #region Export
        public static string GetLastPathProsleRev() {
            return Properties.Settings.Default.LastPathProsleRev;
        }

        public static void SetLastPathProsleRev(string cesta) {
            Properties.Settings.Default.LastPathProsleRev = cesta;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// An empty CodeCSV in the profile means UTF-8. Any other value is passed as an encoding
        /// name, and a name the platform does not know makes GetEncoding throw.
        /// </summary>
        public static Encoding GetKodovani() {
            if(XML.NactiXMLProfil().CodeCSV == "") {
                return Encoding.GetEncoding("UTF-8");
            } else {
                return Encoding.GetEncoding(XML.NactiXMLProfil().CodeCSV);
            }
        }
        #endregion

        #region Tisk
        public static bool GetTiskMeasAll() {
            return Properties.Settings.Default.TiskMeasAll;
        }

        public static bool GetTiskArchive() {
            return Properties.Settings.Default.TiskArchive;
        }

        public static bool GetTiskSortByTree() {
            return Properties.Settings.Default.TiskSortByTree;
        }

        public static bool GetTiskShowSignature() {
            return Properties.Settings.Default.TiskShowSignature;
        }

        public static string GetTiskLastPath() {
            return Properties.Settings.Default.TiskLastPath;
        }

        /// <summary>
        /// Saves only the path and leaves the four stored print flags unchanged.
        /// </summary>
        public static void SetTiskLastPath(string cesta) {
            Properties.Settings.Default.TiskLastPath = cesta;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// The four print flags have no setters of their own, so this is their only writer here.
        /// All five values are written before a single Save call.
        /// </summary>
        public static void SetTiskFormulare(string cesta, bool parMeasAll, bool parArchive, bool parSortByTree, bool parShowSignature) {
            Properties.Settings.Default.TiskLastPath = cesta;
            Properties.Settings.Default.TiskMeasAll = parMeasAll;
            Properties.Settings.Default.TiskArchive = parArchive;
            Properties.Settings.Default.TiskSortByTree = parSortByTree;
            Properties.Settings.Default.TiskShowSignature = parShowSignature;
            Properties.Settings.Default.Save();
        }

        #endregion
    }
}
