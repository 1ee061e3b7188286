/*
 * Sums the sizes of all .isb files in the backups directory and its subfolders. At 500 MB or more
 * it asks whether to open that folder in the shell, and any error ends the check silently.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace DataLayer.Funkce {
    public class KontrolaVelikostiZaloh {
        public static void Make() {
            //kontrola zaloh
            double suma = 0;
            // 500 × 2^20 = 524,288,000 bytes.
            double maxSize = 500 * Math.Pow(2, 20); //500 MB
            try {
                foreach (string file in Directory.GetFiles(ZakladniFce.GetBackupsDirectory(), "*.isb", SearchOption.AllDirectories)) {
                    FileInfo f = new FileInfo(file);
                    suma += f.Length;
                }

                if (suma >= maxSize) {
                    DialogResult result = ZakladniFce.HlaseniMBoxQuestion(MessageBoxButtons.YesNo, Texty.MsgQueKontrolaVelikostiZaloh);
                    if(result == DialogResult.Yes) {
                        Process.Start(ZakladniFce.GetBackupsDirectory());
                    }
                }
            } catch {

            }
        }
    }
}
