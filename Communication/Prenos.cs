/*
 * Collects static helpers shared by the device drivers. An additive checksum builds and checks
 * packets whose first one or two bytes give the length: CalcCSum fills the last byte so that
 * CheckCSum's byte sum over the same span comes out zero. The other helpers unpack date and time
 * bit fields from a 32-bit word, decode zero-terminated bytes to text and list the serial port
 * names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO.Ports;
using System.Windows.Forms;
using DataLayer.Funkce;
using DataLayer.Polozky;
using System.IO.Compression;
using Microsoft.Win32;

namespace Communication
{
    /// <summary>
    /// Obecné funkce pro přenos dat z nebo do přístroje
    /// </summary>
    public class Prenos
    {
        /// <summary>
        /// Sums the length byte and the bytes it counts with byte wraparound and returns the two's
        /// complement. The checksum slot lies inside that span, so it must be zero when this is
        /// called. For example {4, 4, 0, 5, 0} sums to 13, giving 243, and 13 + 243 wraps to 0.
        /// </summary>
        public static byte CalcCSum(byte[] buffer, int DelkaSlova) {
            byte suma = 0;
            int velikost = buffer[0] + 1;
            if (DelkaSlova == 2) {
                // With two-byte lengths the count is big-endian, so {0x01, 0x02} means 258 bytes
                // after the two length bytes.
                velikost = (buffer[0] << 8 | buffer[1]) + 2;
            }
            for (int i = 0; i < velikost; i++) {
                suma = (byte)(suma + buffer[i]);
            }
            return (byte)(256 - suma);
        }
        public static bool CheckCSum(byte[] buffer, int DelkaSlova) {
            byte suma = 0;
            int velikost = 0;
            if (DelkaSlova == 1) {
                velikost = buffer[0] + 1;
            }
            else if (DelkaSlova == 2) {
                velikost = (buffer[0] << 8 | buffer[1]) + 2;
            }
            for (int i = 0; i < velikost; i++) {
                suma = (byte)(suma + buffer[i]);
            }
            if (suma == 0) {
                return true;
            }
            else {
                return false;
            }
        }

        public static DateTime DateStamp(byte[] data, int offset) {
            long timeStamp = BitConverter.ToUInt32(data, offset);
            int year, month, day;
            DateTime ret;

            // An all-ones word marks an empty stamp and yields a fixed sentinel date. Otherwise
            // the top 6 bits are years after 2000, bits 22-25 the month and bits 17-21 the day. An
            // impossible combination such as month 0 makes the constructor throw and falls back to
            // another fixed date.
            if (timeStamp != 0xFFFFFFFF) {
                year = 2000 + (int)(timeStamp >> 26);
                month = (int)((timeStamp >> 22) & 0xF);
                day = (int)((timeStamp >> 17) & 0x1f);

                try {
                    ret = new DateTime(year, month, day);
                }
                catch {
                    ret = new DateTime(2099, 1, 1);
                }
            }
            else {
                return new DateTime(1970, 1, 1);
            }
            return ret;
        }
        public static String TimeStamp(byte[] data, int offset) {
            long timeStamp = BitConverter.ToUInt32(data, offset);
            int hours, minutes;
            string ret;

            if (timeStamp != 0xFFFFFFFF) {
                // Hours come from bits 12-16 and minutes from bits 6-11, each zero-padded, so
                // hours 9 and minutes 5 give "09:05"; an all-ones word gives an empty string.
                hours = (int)((timeStamp >> 12) & 0x1f);
                minutes = (int)((timeStamp >> 6) & 0x3f);

                try {
                    ret = hours.ToString("D2") + ":" + minutes.ToString("D2");
                }
                catch {
                    ret = "";
                }
            }
            else {
                return "";
            }
            return ret;
        }
        /// <summary>
        /// Převod pole bajtů na string. Nutno dodat požadované kódování.
        /// Funkce končí vrácením stringu když je nalezen byte nastavený na 0
        /// </summary>
        /// <param name="data">Pole bajtů na převod</param>
        /// <param name="offset">Offset v poli</param>
        /// <param name="kodovani">Kódování (např. windows-1250)</param>
        public static String PrevodPoleToString(byte[] data, int offset, string kodovani) {
            // Stops at the first zero byte or at the array end, so a zero at offset returns an
            // empty string.
            int end = offset;
            for (; end < data.Length; end++) {
                if (data[end] == 0) {
                    break;
                }
            }
            return Encoding.GetEncoding(kodovani).GetString(data, offset, end - offset);
        }

        /// <summary>
        /// Najde seznam COM portů na počítači
        /// </summary>
        public static List<string> NajdiCOMporty() {
            List<String> ret = new List<string>();
            try {
                using (RegistryKey rk = Registry.LocalMachine.OpenSubKey("HARDWARE\\DEVICEMAP\\SERIALCOMM")) {
                    foreach (String s in rk.GetValueNames()) {
                        // Only value names containing \Device\ count. The value data, such as
                        // COM12, has its first three characters dropped and its digits kept, which
                        // rebuilds COM12.
                        if (s.Contains("\\Device\\")) {
                            String value = rk.GetValue(s).ToString();
                            String portname = "COM";

                            foreach (char c in value.Substring(3).ToCharArray()) {
                                if (Char.IsDigit(c)) {
                                    portname += c.ToString();
                                }
                            }
                            ret.Add(portname);
                        }
                    }
                }
            }
            catch (Exception) {
                // Any exception switches to SerialPort.GetPortNames, including the one thrown when
                // a missing key leaves rk null.
                ret.AddRange(SerialPort.GetPortNames());
            }
            return ret;
        }

        
    }
}
