/*
 * Writes timestamped Info and Error lines to one log file per run and reads back the end of that
 * file. Inst lazily creates the shared instance. Its constructor names the file from the current
 * time, deletes .log files created more than three days ago and writes a start line. Errors there
 * and in Log are swallowed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

namespace DataLayer.Funkce {
    public class Logger {
        XML XMLProfil;
        /// <summary>
        /// Full path of the current log file; it stays empty until VytvoritNazevLog runs in the
        /// constructor.
        /// </summary>
        private string Cesta = "";
        private static Logger instanceLogger;

        public Logger() {
            XMLProfil = XML.NactiXMLProfil();
            XMLProfil.PropertyChanged += new Action(ReloadSettings);
            ReloadSettings();

            VytvoritNazevLog();

            try {
                //mazání logu starších než 3 dny
                DateTime casMazani = DateTime.Now.AddDays(-3);
                foreach (string file in Directory.GetFiles(ZakladniFce.GetLogsDirectory(), "*.log")) {
                    if (File.GetCreationTime(file) < casMazani) File.Delete(file);
                }

                //pokud stejný soubor existuje, musí se opozdit a znova vytvoři nový název
                if (File.Exists(Cesta)) {
                    // Names have millisecond resolution, so waiting 10 ms before rebuilding the
                    // name yields a timestamp different from the existing file's.
                    Thread.Sleep(10);
                    VytvoritNazevLog();
                }

                LogInfo("Start FENTEDOR Studio View " + DateTime.Now.ToString());
            }
            catch {

            }
        }

        public static Logger Inst() {
            if (instanceLogger == null) {
                instanceLogger = new Logger();
            }
            return instanceLogger;
        }

        private void VytvoritNazevLog() {
            // The name is year-month-day_hourminutesecond_millisecond.log with zero padding. It is
            // appended straight to the logs directory string, so that string must end with a path
            // separator for the file to land inside it.
            Cesta = string.Format(ZakladniFce.GetLogsDirectory() + "{0:0000}-{1:00}-{2:00}_{3:00}{4:00}{5:00}_{6:000}.log", DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second, DateTime.Now.Millisecond);
        }

        private void ReloadSettings() {

        }

        public void LogInfo(string message) {
            Log(LogMessageType.Info, message);
        }

        public void LogError(string message) {
            Log(LogMessageType.Error, message);
        }

        private void Log(LogMessageType type, string message) {
            string strType = "";
            try {
                StreamWriter sw;
                // StreamWriter creates the file on the first message; later messages append to it.
                if (!File.Exists(Cesta)) {
                    sw = new StreamWriter(Cesta);
                }
                else {
                    sw = File.AppendText(Cesta);
                }
                switch (type) {
                    case LogMessageType.Info:
                        strType = "(Info):";
                        break;
                    case LogMessageType.Error:
                        strType = "(Error):";
                        break;
                }
                sw.WriteLine(string.Format("{0} {1}  {2}", DateTime.Now.ToLongTimeString(), strType, message));
                sw.Close();
            }
            catch {

            }
            
        }

        public List<string> ReadLog() {
            List<string> content = new List<string>();
            try {
                using (Stream source = File.OpenRead(Cesta)) {
                    content = new List<string>(File.ReadAllLines(Cesta));
                    content = new List<string>(content.Skip(Math.Max(0, content.Count - 2000)).Take(2000));
                }
            }

            catch {

            }
            return content;
        }

        public enum LogMessageType {
            Info,
            Error
        }
    }
}
