/*
 * Wraps the generated Settings.Default object in static getter and setter pairs. They cover a
 * download-all flag, the last used device, per-device interface and COM port names, one device
 * name and a leading-zero flag. Each method reads or assigns exactly one property, so a setter
 * changes only the in-memory value until Save is called. The decoder in QUAVOTIX2051 also reads
 * the zero-stripping flag straight from Settings.Default, so both paths see the same value.
 */
using System;
using Communication.Properties;

namespace Communication {
    public class NastaveniComm {
        public static Boolean GetDownloadAll() {
            return Communication.Properties.Settings.Default.DownloadAll;
        }
        public static String GetLastDevice() {
            return Communication.Properties.Settings.Default.LastDevice;
        }
        public static String GetREVEXmax_interface() {
            return Communication.Properties.Settings.Default.REVEXmax_interface;
        }
        public static String GetREVEXprofi_interface() {
            return Communication.Properties.Settings.Default.REVEXprofi_interface;
        }
        public static String GetMDtest_interface() {
            return Communication.Properties.Settings.Default.MDtest_interface;
        }
        public static String GetREVEXmax_COM() {
            return Communication.Properties.Settings.Default.REVEXmax_COM;
        }
        public static String GetREVEXprofi_COM() {
            return Communication.Properties.Settings.Default.REVEXprofi_COM;
        }
        public static String GetQUAVOTIX2051_COM() {
            return Communication.Properties.Settings.Default.QUAVOTIX2051_COM;
        }
        public static String GetMDtest_COM() {
            return Communication.Properties.Settings.Default.MDtest_COM;
        }
        public static String GetQUAVOTIX2051_name() {
            return Communication.Properties.Settings.Default.QUAVOTIX2051_name;
        }
        /// <summary>
        /// When true, the QUAVOTIX2051 decoder strips leading zeros from the ten-digit record
        /// identifier.
        /// </summary>
        public static Boolean GetQUAVOTIX2051_mazatNuly() {
            return Communication.Properties.Settings.Default.QUAVOTIX2051_mazatNuly;
        }

        // Settter
        public static void SetDownloadAll(Boolean hodnota) {
            // Setters only assign the property on the shared Settings.Default instance and write
            // nothing to disk; a value that is set but never saved is gone when the process exits.
            Communication.Properties.Settings.Default.DownloadAll = hodnota;
        }
        public static void SetLastDevice(String nazev) {
            Communication.Properties.Settings.Default.LastDevice = nazev;
        }
        public static void SetREVEXmax_interface(String nazev) {
            Communication.Properties.Settings.Default.REVEXmax_interface = nazev;
        }
        public static void SetREVEXprofi_interface(String nazev) {
            Communication.Properties.Settings.Default.REVEXprofi_interface = nazev;
        }
        public static void SetMDtest_interface(String nazev) {
            Communication.Properties.Settings.Default.MDtest_interface = nazev;
        }
        public static void SetREVEXmax_COM(String nazev) {
            Communication.Properties.Settings.Default.REVEXmax_COM = nazev;
        }
        public static void SetREVEXprofi_COM(String nazev) {
            Communication.Properties.Settings.Default.REVEXprofi_COM = nazev;
        }
        public static void SetQUAVOTIX2051_COM(String nazev) {
            Communication.Properties.Settings.Default.QUAVOTIX2051_COM = nazev;
        }
        public static void SetMDtest_COM(String nazev) {
            Communication.Properties.Settings.Default.MDtest_COM = nazev;
        }
        public static void SetQUAVOTIX2051_name(String nazev) {
            Communication.Properties.Settings.Default.QUAVOTIX2051_name = nazev;
        }
        public static void SetQUAVOTIX2051_mazatNuly(Boolean hodnota) {
            // The decoder reads this setting when DatabazeDekodovani runs, not when packets
            // arrive, so a change here also affects packets that were already read.
            Communication.Properties.Settings.Default.QUAVOTIX2051_mazatNuly = hodnota;
        }

        
        public static void Save() {
            // Persists the current values through ApplicationSettingsBase.Save, which writes
            // user-scoped settings; call it after any setter whose value must survive a restart.
            Communication.Properties.Settings.Default.Save();
        }
    }
}
