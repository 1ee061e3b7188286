using System.Collections.Generic;
using System.IO;
using DataLayer.Funkce;

namespace NortaTor
{
    /// <summary>
    /// Licence uzivatele, ulozena v jeho profilu (settings/licence.txt) spolu s identifikaci
    /// systemoveho disku, ke kteremu patri. Zapisuje ji jen frmAktivace po kontrole kodu.
    /// </summary>
    public class Security
    {
        private static string Cesta => ZakladniFce.GetSettingsDirectory() + "licence.txt";

        /// <summary>
        /// Prazdny seznam, kdyz program neni na tomto disku aktivovan; jinak serial disku, firma,
        /// ICO a aktivacni kod.
        /// </summary>
        public List<string> ReadLicence()
        {
            List<string> licence = new List<string>();
            try
            {
                string[] radky = File.ReadAllLines(Cesta);
                if (radky.Length == 4 && radky[0] == GetSerialNumberDisk())
                {
                    licence.AddRange(radky);
                }
            }
            catch
            {
            }
            return licence;
        }

        public bool WriteLicence(string firma, string ico, string kod)
        {
            try
            {
                File.WriteAllLines(Cesta, new[] { GetSerialNumberDisk(), firma, ico, kod });
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Under Mono there is no WMI: the machine id kept on the system disk stands in for the
        /// disk's serial number.
        /// </summary>
        public static string GetSerialNumberDisk()
        {
            try
            {
                return File.ReadAllText("/etc/machine-id").Trim();
            }
            catch
            {
                return "";
            }
        }
    }
}
