using System;
using System.Collections.Generic;
using DataLayer.Polozky;

namespace Communication
{
    /// <summary>
    /// Hlášení průběhu odesílání dat do přístroje: odesláno aktualni z celkem (na začátku 0 ze 100).
    /// </summary>
    public delegate void ChangeProgressDelegate(int aktualni, int celkem);

    /// <summary>
    /// Společné rozhraní komunikačních tříd přístrojů (REVEXmax, REVEXprofi, QUAVOTIX2051, MDtest)
    /// </summary>
    public interface IKomunikace
    {
        event ChangeProgressDelegate ChangeProgress;

        string DevName { get; set; }                    // Název přístroje
        string DevVersion { get; set; }                 // Verze přístroje
        string DevSerialNumber { get; set; }            // Sériové číslo přístroje
        bool MemoryOverflow { get; set; }               // Data se do paměti přístroje nevejdou
        bool MemoryEmpty { get; set; }                  // Paměť přístroje je prázdná
        List<Spotrebic> SendSeznamSpotrebicu { get; set; }  // Spotřebiče k odeslání do přístroje
        List<byte[]> SeznamPaketu { get; set; }         // Přijaté nebo odesílané pakety

        bool Pripojit(string COMportName);
        void Odpojit();
        bool OdeslaniDat(byte[] buffer);
        bool PrijemDat(int timeout, int repeat);
        bool Link();
        bool SynchronizeTime();
        bool ReadDB();
        bool EraseMemory();
        bool SendDB(string Zakaznik, string Umisteni);
        List<ZaznamDownl> DatabazeDekodovani();
    }
}
