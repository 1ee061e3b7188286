/*
 * Drives one measuring device over a serial port through the IKomunikace interface. Pripojit opens
 * the port at 9600 baud 8N1, and Link then sends the link command. Its reply, decoded inside
 * PrijemDat, sets the record pointers and counts, the device name and version, and creates an
 * empty SeznamPaketu. ReadDB_QUAVOTIX2051 then requests the record at RecordNext again and again;
 * each reply appends a 23-byte payload and moves RecordNext on until the device returns 0xFFFF,
 * and then the port is closed. DatabazeDekodovani_QUAVOTIX2051 turns the collected payloads into
 * ZaznamDownl records, while time sync, erase and send-database return false without talking to
 * the device.
 */
using System;
using System.Collections.Generic;
using DataLayer.Funkce;
using DataLayer.Polozky;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using System.Timers;

namespace Communication
{
    /// <summary>
    /// Driver for the QUAVOTIX2051 tester: 9600 baud, 8N1, packets of the form length byte, command,
    /// payload and checksum.
    /// </summary>
    public class QUAVOTIX2051 : IKomunikace
    {
        public event ChangeProgressDelegate ChangeProgress;

        /// <summary>
        /// Replaced by a fresh instance on each Pripojit call; Odpojit and the send and receive
        /// methods use whichever instance is current.
        /// </summary>
        private SerialPort COMport = new SerialPort();
        /// <summary>
        /// Holds the last received packet; PrijemDat reallocates it at 256 bytes on every call, and
        /// DekodovaniPaketu reads it in place.
        /// </summary>
        private byte[] RxBuf = new byte[0];

        private const byte cmdLink = 0x01;
        private const byte cmdReadDB = 0x04;
        
        /// <summary>
        /// Set big-endian from the link reply and moved on by each database reply; the value 0xFFFF
        /// ends the read loop.
        /// </summary>
        private uint RecordNext;				// Pointer to next record
        /// <summary>
        /// Set only by the link reply; zero makes ReadDB_QUAVOTIX2051 report empty memory without
        /// sending any request.
        /// </summary>
        private uint RecordCnt;					// Number of stored records
        private uint RecordMax;					// Capacity of DB

        #region Public properties
        public string DevName { get; set; }						// Name of device
        public string DevVersion { get; set; }					// Version of device
        public string DevSerialNumber { get; set; }				// SerialNumber of device
        public bool MemoryOverflow { get; set; }			// Memory contains data which not uploaded to PC
        public bool MemoryEmpty { get; set; }				// Memory is empty
        public List<Spotrebic> SendSeznamSpotrebicu { get; set; }
        public List<byte[]> SeznamPaketu { get; set; }
        #endregion

        public QUAVOTIX2051()
        {
        }
        private void LogQUAVOTIX2051(String text) {
            Logger.Inst().LogInfo("QUAVOTIX2051: " + text);
        }
        /// <summary>
        /// Připojí se k přístroji
        /// </summary>
        public bool Pripojit(string COMportName)
        {
            COMport = new SerialPort();
            // Open serial port
            try
            {
                COMport.PortName = COMportName;		// COM1(default)
                COMport.BaudRate = 9600;					// Speed
                COMport.DataBits = 8;							// Data 7 or 8 bits
                COMport.StopBits = StopBits.One;				// One StopBit
                COMport.Parity = Parity.None;					// No Parity
                if (COMport.IsOpen)
                {
                    return false;
                }
                // Any failure to configure or open the port, such as a wrong or busy port name, is
                // caught and reported as false.
                COMport.Open();					            // Open serial port
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Odpojí připojený přístroj a uzavře sériový port
        /// </summary>
        public void Odpojit()
        {
            if (COMport.IsOpen)
            {
                COMport.Close();						// Close serial port
            }
        }
        public bool OdeslaniDat(byte[] buffer)
        {
            // Writes the length byte plus that many bytes, so the buffer must hold at least
            // buffer[0] + 1 bytes, and a packet can be at most 256 bytes.
            COMport.Write(buffer, 0, buffer[0] + 1);
            return true;
        }
        public bool PrijemDat(int timeout, int repeat)
        {
            RxBuf = new byte[256];
            
            int bytesRead = 0;
            int totalBytesRead = 0; // Celkový počet přečtených bajtů
            const int retryDelay = 100; // Doba čekání mezi jednotlivými pokusy je 100 ms
            
            // Polls every 100 ms, so a timeout of 3000 allows 30 polls, about three seconds.
            int loopCount = timeout / retryDelay; // Počítadlo
            do
            {
                bytesRead = COMport.BytesToRead;
                if (bytesRead > 0)
                {
                    // Each poll appends what has arrived after the bytes already read, so a packet
                    // that is split across polls is reassembled.
                    COMport.Read(RxBuf, totalBytesRead, bytesRead);
                    totalBytesRead += bytesRead;
                    // The first byte counts the bytes after it, so a reply with length 4 is
                    // complete once 5 bytes are in.
                    if (totalBytesRead >= (RxBuf[0] + 1))
                    {
                        // A checksum mismatch ends the call at once with false. Only a valid
                        // packet is decoded, and decoding updates the driver's state before true
                        // is returned.
                        if (Prenos.CheckCSum(RxBuf, 1))
                        {
                            DekodovaniPaketu();
                            return true;
                        }
                        return false;
                    }
                }
                Thread.Sleep(retryDelay);
                loopCount--; // Dekrementace počítadla
            }
            while (loopCount != 0); // Kontrola požadovaného výstupu
            LogQUAVOTIX2051("Error Read Timeout");
            return false;
        }

        public bool Link()
        {
            // The checksum is 0xFF - 1 - 1 = 253, and 2 + 1 + 253 = 256 wraps to zero, which is
            // what CheckCSum expects.
            byte[] Link = {
                2,						// Lenght
				cmdLink,				// Command
				(byte)(0xff - cmdLink - 1)		// Checksum
			};
        OdeslaniDat(Link);
            // A true result means the reply was already decoded, so the record counts and the
            // device name are set.
            if (!PrijemDat(3000, 0))
            {
                return false;
            }
            return true;
        }
        public bool SynchronizeTime()
        {
            return false;
        }
        public bool ReadDB()
        {
            return ReadDB_QUAVOTIX2051();
        }

        public bool EraseMemory()
        {
            return false;
        }
        public bool SendDB(String Zakaznik, String Umisteni)
        {
            return false;
        }
        public List<ZaznamDownl> DatabazeDekodovani()
        {
            return DatabazeDekodovani_QUAVOTIX2051();
        }
        
        private void DekodovaniPaketu()
        {
            byte[] data;

            byte command = RxBuf[1];
            switch (command)
            {
                case cmdLink:
                    // The link reply holds the length, the command, three big-endian words at
                    // indexes 2 to 7 (next record, record count, capacity), then text up to the
                    // checksum at index RxBuf[0]. The text is therefore RxBuf[0] - 8 bytes long.
                    data = new byte[RxBuf[0] - 8];

                    // Swapping the two bytes makes BitConverter read big-endian on a little-endian
                    // host, so 0x01 followed by 0x2C gives 300.
                    RecordNext = BitConverter.ToUInt16(new byte[] { RxBuf[3], RxBuf[2] }, 0);
                    RecordCnt = BitConverter.ToUInt16(new byte[] { RxBuf[5], RxBuf[4] }, 0);
                    RecordMax = BitConverter.ToUInt16(new byte[] { RxBuf[7], RxBuf[6] }, 0);
                    
                    Array.Copy(RxBuf, 8, data, 0, data.Length);
                    string text = Prenos.PrevodPoleToString(data, 0, "windows-1250");
                    // The text needs at least three space-separated words, or the indexing throws.
                    // The first two words form the upper-cased name and the third is the version.
                    string[] split = text.Split(' ');
                    DevName = (split[0] + " " + split[1]).ToUpper();
                    DevVersion = split[2];
                    // Set to a fixed dash pattern; no serial number is read from the reply.
                    DevSerialNumber = "- - - - -";
                    
                    // The list is created only here, so Link must succeed before ReadDB. Each new
                    // link also discards the packets from an earlier read.
                    SeznamPaketu = new List<byte[]>();
                    break;

                case cmdReadDB:
                    data = new byte[23];
                    // In a database reply the next record pointer is at indexes 2 and 3,
                    // big-endian. Bytes 4 and 5 are skipped, and the 23-byte record starts at
                    // index 6.
                    RecordNext = BitConverter.ToUInt16(new byte[2] { RxBuf[3], RxBuf[2] }, 0);
                    Array.Copy(RxBuf, 6, data, 0, data.Length);
                    
                    SeznamPaketu.Add(data);
                    break;
            }
            return;
        }
        public bool ReadDB_QUAVOTIX2051()
        {
            if (RecordCnt == 0)
            {
                MemoryEmpty = true;
                return false;
            }
            do
            {
                int count = 3;
                // Splits the 16-bit pointer into two request bytes, so 300 becomes 1 and 44.
                byte adresaHi = (byte)(RecordNext / 256);
                byte adresaLo = (byte)(RecordNext % 256);
                byte[] Pozadavek = {
                0x04,
                cmdReadDB, adresaHi, adresaLo,
                0x00 };
                // The checksum slot is still zero here, as CalcCSum requires. For pointer 300 the
                // request {4, 4, 1, 44, 0} sums to 53 and gets 203.
                Pozadavek[4] = Prenos.CalcCSum(Pozadavek, 1);

                OdeslaniDat(Pozadavek);
                // A failed first attempt leads to up to three resends. If all of them fail, the
                // method returns false, leaving the port open and the packets read so far in
                // SeznamPaketu.
                if (!PrijemDat(3000, 0))
                {
                    bool prijato = false;
                    do
                    {
                        OdeslaniDat(Pozadavek);
                        if (PrijemDat(3000, 0))
                        {
                            prijato = true;
                            break;
                        }
                        count--;
                    } while (count != 0);
                    if (!prijato)
                    {
                        return false;
                    }
                }
            }
            while (RecordNext != 0xffff);       // end test
            // The port is closed only after the device has reported the last record.
            Odpojit();
            return true;
        }
        private List<ZaznamDownl> DatabazeDekodovani_QUAVOTIX2051()
        {
            List<ZaznamDownl> seznam = new List<ZaznamDownl>();
            ZaznamDownl zaznam;
            uint hodnota = 0;        // hodnota je Uint16, uint je na 32 bitu a je sporne jestli se to tu vyskytne, ale bez toho se to nepreklopi
            string hodnotaTxt = "";

            foreach (byte[] data in SeznamPaketu)
            {
                zaznam = new ZaznamDownl();
                hodnota = 0;
                hodnotaTxt = "";
                zaznam.IdText = "";

                // The first five bytes hold ten digits, two per byte with the high nibble first,
                // so 0x01 0x23 0x45 0x67 0x89 gives 0123456789.
                zaznam.IdText += (data[0] >> 4).ToString();
                zaznam.IdText += (data[0] & 0x0F).ToString();
                zaznam.IdText += (data[1] >> 4).ToString();
                zaznam.IdText += (data[1] & 0x0F).ToString();
                zaznam.IdText += (data[2] >> 4).ToString();
                zaznam.IdText += (data[2] & 0x0F).ToString();
                zaznam.IdText += (data[3] >> 4).ToString();
                zaznam.IdText += (data[3] & 0x0F).ToString();
                zaznam.IdText += (data[4] >> 4).ToString();
                zaznam.IdText += (data[4] & 0x0F).ToString();

                // Removes at most ten leading zeros, so an all-zero identifier becomes an empty
                // string without indexing past its end.
                if (Communication.Properties.Settings.Default.QUAVOTIX2051_mazatNuly)
                {
                    for (int i = 0; i < 10; i++)
                    {
                        if (zaznam.IdText[0] != '0')
                        {
                            break;
                        }
                        zaznam.IdText = zaznam.IdText.Remove(0, 1);
                    }
                }

                // Flagy
                Boolean tmEquip = Convert.ToBoolean(data[5] & 0x80);
                // Byte 5 carries flags. Bit 7 routes the current readings to the Ext fields, bit 4
                // routes the one-byte reading to U10A, and bits 5-6 select the insulation field.
                // For example 0xB0 gives true, true and 1, and a selector of 3 matches no case
                // below.
                Boolean tmU10A = Convert.ToBoolean(data[5] & 0x10);
                byte RISOVolt = (byte)((data[5] & 0x7f) >> 5);

                // TmREP - Rpe
                hodnota = BitConverter.ToUInt16(new byte[] { data[7], data[6] }, 0);
                // A high byte of 0xAA means no reading and 0x7F means over range. Otherwise the
                // value is hundredths formatted with the current culture, so 123 becomes 1.23 with
                // that culture's separator.
                if ((hodnota & 0xFF00) == 0xAA00)
                {
                    hodnotaTxt = "";
                }
                else if ((hodnota & 0xFF00) == 0x7F00)
                {
                    hodnotaTxt = ">20,00";
                }
                else
                {
                    hodnotaTxt = ((float)hodnota / 100).ToString("#0.00");
                }
                zaznam.Rpe = hodnotaTxt;

                // TmREP_10 - Rpe10A
                hodnota = data[8];
                // One byte in hundredths, where 0xAA means no reading and 0xFF means over range,
                // so 45 becomes 0.45.
                if (hodnota == 0xAA)
                {
                    hodnotaTxt = "";
                }
                else if (hodnota == 0xFF)
                {
                    hodnotaTxt = ">1,00";
                }
                else
                {
                    hodnotaTxt = ((float)hodnota / 100).ToString("0.00");
                }
                if (tmU10A)
                {
                    zaznam.U10A = hodnotaTxt;
                }
                else
                {
                    zaznam.Rpe10A = hodnotaTxt;
                }

                // TmRISO - RisoM
                hodnota = BitConverter.ToUInt16(new byte[] { data[10], data[9] }, 0);
                // 0xAAAA means no reading and 0xBBBB means over range. With selector 1, any value
                // of 1000 or more, that is 10.00 and above, is shown as the >10,00 limit instead.
                if (hodnota == 0xAAAA)
                {
                    hodnotaTxt = "";
                }
                else if (hodnota == 0xBBBB)
                {
                    hodnotaTxt = ">20,00";
                }
                else
                {
                    hodnotaTxt = ((float)hodnota / 100).ToString("#0.00");
                    if (RISOVolt == 1 && hodnota >= 1000)
                    {
                        hodnotaTxt = ">10,00";
                    }
                }
                switch (RISOVolt)
                {
                    case 0:
                        zaznam.RisoM_PE = hodnotaTxt;
                        break;
                    case 1:
                        zaznam.RisoM_PE100 = hodnotaTxt;
                        break;
                    case 2:
                        zaznam.RisoM_PE250 = hodnotaTxt;
                        break;
                }

                // IaltEq
                hodnota = BitConverter.ToUInt16(new byte[] { data[12], data[11] }, 0);
                zaznam.IaltEq = HodnotaUnikajiciTxt(hodnota);

                // IdirEq / IdirExt
                hodnota = BitConverter.ToUInt16(new byte[] { data[14], data[13] }, 0);
                // Bit 7 of byte 5 picks the Ext field instead of the Eq field for this current
                // word and the next three.
                if (tmEquip)
                {
                    zaznam.IdirExt = HodnotaUnikajiciTxt(hodnota);
                }
                else
                {
                    zaznam.IdirEq = HodnotaUnikajiciTxt(hodnota);
                }

                // IdirEqR 
                hodnota = BitConverter.ToUInt16(new byte[] { data[16], data[15] }, 0);
                if (tmEquip)
                {
                    zaznam.IdirExt = HodnotaUnikajiciTxt(hodnota);
                }
                else
                {
                    zaznam.IdirEqR = HodnotaUnikajiciTxt(hodnota);
                }

                // IdifEq / IdifExt
                hodnota = BitConverter.ToUInt16(new byte[] { data[18], data[17] }, 0);
                if (tmEquip)
                {
                    zaznam.IdifExt = HodnotaUnikajiciTxt(hodnota);
                }
                else
                {
                    zaznam.IdifEq = HodnotaUnikajiciTxt(hodnota);
                }

                // IdifEqR
                hodnota = BitConverter.ToUInt16(new byte[] { data[20], data[19] }, 0);
                if (tmEquip)
                {
                    zaznam.IdifExt = HodnotaUnikajiciTxt(hodnota);
                }
                else
                {
                    zaznam.IdifEqR = HodnotaUnikajiciTxt(hodnota);
                }

                // IeqExt / S
                hodnota = BitConverter.ToUInt16(new byte[] { data[22], data[21] }, 0);
                // Only the low 12 bits count. A value that contains all bits of 0x0AAA, such as
                // 0x0AAA itself or 0x0FFF, is treated as absent and leaves both fields unset.
                hodnota &= 0x0FFF;			// Vyřeší problém s EqTestData setem adaptéru ISP3100
                if ((hodnota & 0x0aaa) != 0x0aaa)
                {
                    if (tmEquip)
                    {
                        // Tenths when bit 7 is set, so 125 gives 12.5; otherwise S gets the plain
                        // integer.
                        zaznam.IEqExt = ((float)hodnota / 10).ToString("#0.0");
                    }
                    else
                    {
                        zaznam.S = hodnota.ToString();
                    }
                }

                // The record holds no date or time, so the decode date is used and the time is
                // left empty; all four result fields are then set to 1.
                zaznam.Date = DateTime.Now.Date;
                zaznam.Time = "";

                zaznam.ResultTotal = 1;
                zaznam.ResultVisual = 1;
                zaznam.ResultFunct = 1;
                zaznam.ResultMeas = 1;

                seznam.Add(zaznam);
            }
            return seznam;
        }
        /// <summary>
        /// Provede převod hodnoty na text a osetri definovane unikající hodnoty
        /// </summary>
        private String HodnotaUnikajiciTxt(UInt32 hodnota)
        {
            // Values are hundredths, so 5 gives 0.05. 0xAAAA means no reading and 0xBBBB gives the
            // >10,00 limit.
            if (hodnota == 0xAAAA)
            {
                return "";
            }
            if (hodnota == 0xBBBB)
            {
                return ">10,00";
            }
            return ((float)hodnota / 100).ToString("#0.00");
        }
    }
}
