/*
 * Talks to a portable tester and moves its measurement database in both directions. When a port
 * name is given it uses that serial port; when the name is empty it opens an FTDI device through
 * the FTD2XX.DLL driver. Pripojit resets the session flags and opens the link, and Link identifies
 * the device and sets isQUAVOTIXProfi2, which picks the older page protocol or the newer
 * tagged-stream protocol; ReadDB, SendDB and DatabazeDekodovani dispatch on that flag. Requests go
 * out through OdeslaniDat from TxBuf, and PrijemDat collects each reply into RxBuf and hands it to
 * DekodovaniPaketu, which changes the shared flags (PovolenoReadDB, PovolenoSendDB, Resend,
 * Unknown, is115200Bd) that the calling loops poll. Downloaded payloads pile up in SeznamPaketu
 * and are turned into ZaznamDownl records afterwards, while uploads build their whole packet list
 * from SendSeznamSpotrebicu before sending it packet by packet.
 */
using DataLayer.Funkce;
using DataLayer.Polozky;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace Communication
{
    /// <summary>
    /// Třída obsahuje funkce pro práci s karet a databází SPI zařízení REVEXprofi. Funkce zajišťují komunikaci pomocí USB portu.
    /// </summary>
    public class REVEXprofi : IKomunikace
    {
        // Error codes from the FTDI driver
        private enum FT_STATUS
        {
            /// <summary>
            /// Members get values by declaration order starting at zero, so FT_OK is 0 and each
            /// integer status the driver returns maps to a name by position. Inserting or
            /// reordering a member would misname every status after it.
            /// </summary>
            FT_OK,                          // error codes
            FT_INVALID_HANDLE,
            FT_DEVICE_NOT_FOUND,
            FT_DEVICE_NOT_OPENED,
            FT_IO_ERROR,
            FT_INSUFFICIENT_RESOURCES,
            FT_INVALID_PARAMETER,
            FT_INVALID_BAUD_RATE,
            FT_DEVICE_NOT_OPENED_FOR_ERASE,
            FT_DEVICE_NOT_OPENED_FOR_WRITE,
            FT_FAILED_TO_WRITE_DEVICE,
            FT_EEPROM_READ_FAILED,
            FT_EEPROM_WRITE_FAILED,
            FT_EEPROM_ERASE_FAILED,
            FT_EEPROM_NOT_PRESENT,
            FT_EEPROM_NOT_PROGRAMMED,
            FT_INVALID_ARGS,
            FT_OTHER_ERROR                  // other unclassified error
        }

        /// <summary>
        /// Passed as the stop-bits argument to FT_SetDataCharacteristics in SetParamUSB, together
        /// with 8 data bits and parity 0.
        /// </summary>
        public const byte FT_STOP_BITS_1 = 0x00;
        /// <summary>
        /// Driver handle filled by FT_Open. Zero means no FTDI device is open: Odpojit calls
        /// FT_Close only when it is nonzero and then sets it back to zero.
        /// </summary>
        protected UInt64 m_hPort = 0;
        private FT_STATUS ftStatus;                 // Contains the return code (status) of the last command
        /// <summary>
        /// diagnostika
        /// </summary>
        private bool PovolenoReadDB = false;

        /// <summary>
        /// Set by DekodovaniPaketu when the device answers cmdPrepareDone and cleared on
        /// cmdNewEndDB. EraseMemory waits until it becomes true, SendDB_REVEXprofi2 asks for high
        /// speed only when it is true, and its send loop runs while it stays true.
        /// </summary>
        private bool PovolenoSendDB = false;
        /// <summary>
        /// Verdict on the last uploaded packet. It becomes true after cmdWrErrWritePg,
        /// cmdComErrWritePg or cmdResendDBData, and false after cmdWritePg or cmdWriteDBData. Both
        /// send loops resend the same SeznamPaketu entry while it is true.
        /// </summary>
        private bool Resend = false;
        /// <summary>
        /// Set by DekodovaniPaketu for cmdUnknown or for any command byte it has no case for.
        /// PrijemDat then does not return true for that reply and forces its own timeout branch
        /// instead.
        /// </summary>
        private bool Unknown = false;
        /// <summary>
        /// Counts every timeout PrijemDat runs into, including those that were retried
        /// successfully. Pripojit resets it, and the read and send methods log it before returning
        /// success.
        /// </summary>
        private int ErrorCnt = 0;

        /// <summary>
        /// Selects the protocol family. The cmdLink reply sets it when the reply text contains
        /// "V2.0". Link, ReadDB, EraseMemory, SendDB, DatabazeDekodovani and the restart delay in
        /// PrijemDat read it.
        /// </summary>
        public bool isQUAVOTIXProfi2 = false;
        /// <summary>
        /// True while the device is in high-speed mode. Besides the baud rate it changes the
        /// framing: OdeslaniDat, PrijemDat and DekodovaniPaketu then take a two-byte big-endian
        /// length at offsets 0–1 and the command at offset 2, instead of a one-byte length and the
        /// command at offset 1.
        /// </summary>
        public bool is115200Bd = false;
        /// <summary>
        /// Size of RxBuf in high-speed mode and of each packet SendDB_REVEXprofi2 builds. The
        /// cmdLink reply sets it to 128, and a cmdNewLink reply replaces it with the device's
        /// fourth field. It stays 0 until Link has decoded a reply.
        /// </summary>
        public int DevMaxBufLen = 0;
        /// <summary>
        /// When true, decoded record dates whose year lies between 2000 and 2018 are moved forward
        /// by 20 years. Both link replies set it from the reported firmware version.
        /// </summary>
        public bool makeCorrectionDate = false;

        /// <summary>
        /// One appliance record, type 2, from the old page database. Cnt is the record number (page
        /// × 4 + slot), which is the value that Header's Next, Prev and Child fields hold. SeqIdx
        /// selects a sequence module, and Result packs the visual, function and high-voltage bit
        /// fields.
        /// </summary>
        private struct TSpotrebicREVEXprofi
        {
            public int Cnt;
            public THeaderREVEXprofi Header;
            public DateTime Date;
            public int SeqIdx;
            public int Result;
            public string ID;
            public string Time;
        }

        /// <summary>
        /// One measurement record, type 3. Record holds six packed 32-bit words. Records are
        /// chained from an appliance's Header.Child and then through each record's Header.Next.
        /// </summary>
        private struct TMereniREVEXprofi
        {
            public int Cnt;
            public THeaderREVEXprofi Header;
            public int[] Record;
            /// <summary>
            /// The argument is ignored. Calling this constructor guarantees a six-element Record
            /// array, because a default-constructed struct would leave Record null and the decoder
            /// indexes it directly.
            /// </summary>
            public TMereniREVEXprofi(int x)
            {
                Cnt = 0;
                Record = new int[6];
                for (int i = 0; i < 6; i++) Record[i] = 0;
                Header = new THeaderREVEXprofi();
            }
        }

        /// <summary>
        /// Unpacked form of the 8-byte big-endian record header. RecID takes bits 56 and up, Next
        /// bits 43–55, Prev 30–42, Parent 17–29, Child 4–16 and Flags 0–3. The value 8191, all 13
        /// link bits set, is written and tested as "no link".
        /// </summary>
        private struct THeaderREVEXprofi
        {
            public int RecID;//5
            public int Next;//13
            public int Prev;//13
            public int Parent;//13
            public int Child;//13
            public int Flags;//4
        }

        /// <summary>
        /// A sequence module record, type 8. Idx is the value appliances store as SeqIdx, Mask is
        /// the bit set of measurements that SendDB_REVEXprofi builds from sequence tokens, and ID
        /// is the module's name.
        /// </summary>
        private struct TPostupREVEXprofi
        {
            public int Cnt;
            public THeaderREVEXprofi Header;
            public int Idx;
            public int Mask;
            public string ID;
        }

        /// <summary>
        /// One measured value parsed from the newer stream. ID is the measurement code byte, Value
        /// the 4-byte float and RD a status byte whose low nibble can replace the formatted value
        /// with an out-of-range text.
        /// </summary>
        private struct TMeasValREVEXprofi2
        {
            public byte ID;
            public float Value;
            public byte RD;
        }

        /// <summary>
        /// States of the byte-by-byte parser in DatabazeDekodovani_REVEXprofi2. DevHeader waits for
        /// the next tag byte. Every other state except None consumes that tag's payload and then
        /// returns to DevHeader.
        /// </summary>
        private enum ZaznamRP2
        {
            None,
            DevHeader,
            IdText,
            Date,
            Flags,
            MeasVal,
            JinyString,
            JinyByte
        }

        /// <summary>
        /// Sub-states inside one measured-value field, in the order its bytes arrive: Name (the
        /// ID), Value (4 bytes), RD, Unit (zero-terminated) and Limits (8 bytes). For IDs 176 and
        /// 177, ResVisual or ResFunct takes the place of Value and reads a single result byte.
        /// </summary>
        private enum MeasValRP2
        {
            Name,
            Value,
            RD,
            Unit,
            Limits,
            ResVisual,
            ResFunct,
        }

        #region Import FTD2XX.DLL

        /// <summary>
        /// Two overloads bind the same entry point. This one passes pointers for both arguments and
        /// is used to read the device count into a local variable. The next one passes the device
        /// index by value, which the FT_LIST_BY_INDEX call needs.
        /// </summary>
        [DllImport("FTD2XX.DLL", EntryPoint = "FT_ListDevices")] private static extern unsafe
        FT_STATUS FT_ListDevices(
        void* pvArg1,               // Pointer to pointer to arg1
        void* pvArg2,               // Pointer to arg2
        UInt32 dwFlags              // Flags
    );

        [DllImport("FTD2XX.DLL", EntryPoint = "FT_ListDevices")] private static extern unsafe
        FT_STATUS FT_ListDevices(
        UInt32 pvArg1,               // Pointer to pointer to arg1
        void* pvArg2,               // Pointer to arg2
        UInt32 dwFlags              // Flags
    );

        /// <summary>
        /// Opens a device by its list index and writes its handle into the ref argument.
        /// SearchAndConnectREVEXprofi passes m_hPort, so the handle lands in the field that every
        /// later FTDI call uses.
        /// </summary>
        [DllImport("FTD2XX.DLL", EntryPoint = "FT_Open")] private static extern
        FT_STATUS FT_Open(
        UInt32 uiPort,
        ref UInt64 ftHandle
    );

        [DllImport("FTD2XX.DLL", EntryPoint = "FT_OpenEx")] private static extern unsafe
        FT_STATUS FT_OpenEx(
        void* pvArg1,               // Pointer to pointer to arg1
        UInt32 dwFlags,             // Flags
        ref UInt64 ftHandle
    );

        [DllImport("FTD2XX.DLL", EntryPoint = "FT_Close")] private static extern
        FT_STATUS FT_Close(
        UInt64 ftHandle
    );

        [DllImport("FTD2XX.DLL", EntryPoint = "FT_Read")] private static extern unsafe
        FT_STATUS FT_Read(
        UInt64 ftHandle,
        void* lpBuffer,
        UInt32 dwBytesToRead,
        ref UInt32 lpdwBytesReturned
    );

        [DllImport("FTD2XX.DLL", EntryPoint = "FT_Write")] private static extern unsafe
        FT_STATUS FT_Write(
        UInt64 ftHandle,
        void* lpBuffer,
        UInt32 dwBytesToRead,
        ref UInt32 lpdwBytesWritten
    );

        [DllImport("FTD2XX.DLL", EntryPoint = "FT_SetBaudRate")] private static extern
        FT_STATUS FT_SetBaudRate(UInt64 ftHandle, UInt32 dwBaudRate);

        [DllImport("FTD2XX.DLL", EntryPoint = "FT_SetDataCharacteristics")] private static extern
        FT_STATUS FT_SetDataCharacteristics(
        UInt64 ftHandle,
        byte uWordLength,
        byte uStopBits,
        byte uParity
    );

        [DllImport("FTD2XX.DLL", EntryPoint = "FT_SetFlowControl")] private static extern
        FT_STATUS FT_SetFlowControl(
        UInt64 ftHandle,
        UInt32 usFlowControl,
        byte uXon,
        byte uXoff
    );

        [DllImport("FTD2XX.DLL", EntryPoint = "FT_SetDtr")] private static extern
        FT_STATUS FT_SetDtr(UInt64 ftHandle);

        [DllImport("FTD2XX.DLL", EntryPoint = "FT_ClrDtr")] private static extern
        FT_STATUS FT_ClrDtr(UInt64 ftHandle);

        [DllImport("FTD2XX.DLL", EntryPoint = "FT_SetRts")] private static extern
        FT_STATUS FT_SetRts(UInt64 ftHandle);

        [DllImport("FTD2XX.DLL", EntryPoint = "FT_ClrRts")] private static extern
        FT_STATUS FT_ClrRts(UInt64 ftHandle);

        [DllImport("FTD2XX.DLL", EntryPoint = "FT_GetModemStatus")] private static extern
        FT_STATUS FT_GetModemStatus(UInt64 ftHandle, ref UInt32 lpdwModemStatus);

        [DllImport("FTD2XX.DLL", EntryPoint = "FT_SetChars")] private static extern
        FT_STATUS FT_SetChars(
        UInt64 ftHandle,
        byte uEventCh,
        byte uEventChEn,
        byte uErrorCh,
        byte uErrorChEn
    );

        /// <summary>
        /// The mask selects which driver buffers are cleared. This class always passes 3, which
        /// clears both the receive and transmit buffers.
        /// </summary>
        [DllImport("FTD2XX.DLL", EntryPoint = "FT_Purge")] private static extern
        FT_STATUS FT_Purge(UInt64 ftHandle, UInt32 dwMask);

        [DllImport("FTD2XX.DLL", EntryPoint = "FT_SetTimeouts")] private static extern
        FT_STATUS FT_SetTimeouts(UInt64 ftHandle, UInt32 dwReadTimeout, UInt32 dwWriteTimeout);

        [DllImport("FTD2XX.DLL", EntryPoint = "FT_GetQueueStatus")] private static extern
        FT_STATUS FT_GetQueueStatus(UInt64 ftHandle, ref UInt32 lpdwAmountInRxQueue);

        [DllImport("FTD2XX.DLL", EntryPoint = "FT_SetBreakOn")] private static extern
        FT_STATUS FT_SetBreakOn(UInt64 ftHandle);

        [DllImport("FTD2XX.DLL", EntryPoint = "FT_SetBreakOff")] private static extern
        FT_STATUS FT_SetBreakOff(UInt64 ftHandle);

        [DllImport("FTD2XX.DLL", EntryPoint = "FT_GetStatus")] private static extern
        FT_STATUS FT_GetStatus(
        UInt64 ftHandle,
        ref UInt32 lpdwAmountInRxQueue,
        ref UInt32 lpdwAmountInTxQueue,
        ref UInt32 lpdwEventStatus
    );

        [DllImport("FTD2XX.DLL", EntryPoint = "FT_SetEventNotification")] private static extern unsafe
        FT_STATUS FT_SetEventNotification(
        UInt64 ftHandle,
        UInt32 dwEventMask,
        void* pvArg
    );

        [DllImport("FTD2XX.DLL", EntryPoint = "FT_ResetDevice")] private static extern
        FT_STATUS FT_ResetDevice(UInt64 ftHandle);

        [DllImport("FTD2XX.DLL", EntryPoint = "FT_SetDivisor")] private static extern
        FT_STATUS FT_SetDivisor(UInt64 ftHandle, char usDivisor);

        [DllImport("FTD2XX.DLL", EntryPoint = "FT_GetLatencyTimer")] private static extern
        FT_STATUS FT_GetLatencyTimer(UInt64 ftHandle, ref byte pucTimer);

        /// <summary>
        /// SetParamUSB sets the latency timer to 2 ms, so the driver passes short replies to the
        /// host without waiting for a larger block.
        /// </summary>
        [DllImport("FTD2XX.DLL", EntryPoint = "FT_SetLatencyTimer")] private static extern
        FT_STATUS FT_SetLatencyTimer(UInt64 ftHandle, byte ucTimer);

        [DllImport("FTD2XX.DLL", EntryPoint = "FT_GetBitMode")] private static extern
        FT_STATUS FT_GetBitMode(UInt64 ftHandle, ref byte pucMode);

        [DllImport("FTD2XX.DLL", EntryPoint = "FT_SetBitMode")] private static extern
        FT_STATUS FT_SetBitMode(UInt64 ftHandle, byte ucMask, byte ucEnable);

        [DllImport("FTD2XX.DLL", EntryPoint = "FT_SetUSBParameters")] private static extern
        FT_STATUS FT_SetUSBParameters(UInt64 ftHandle, UInt32 dwInTransferSize, UInt32 dwOutTransferSize);

        #endregion Import FTD2XX.DLL

        // Device information flags
        public const uint FT_LIST_NUMBER_ONLY = 0x80000000;
        /// <summary>
        /// ORed with FT_OPEN_BY_DESCRIPTION so that FT_ListDevices writes the description string of
        /// the device at the given index into the caller's buffer.
        /// </summary>
        public const uint FT_LIST_BY_INDEX = 0x40000000;
        public const uint FT_LIST_ALL = 0x20000000;
        public const uint FT_OPEN_BY_SERIAL_NUMBER = 1;
        public const uint FT_OPEN_BY_DESCRIPTION = 2;
        /// <summary>
        /// Command bytes of the device protocol. DekodovaniPaketu switches on the command byte of
        /// each reply, so the device's answer to a request is recognised by carrying one of these
        /// values. cmdLink is sent to both device families.
        /// </summary>
        private const byte cmdLink = 0x01;
        private const byte cmdReadPg = 0x02;
        private const byte cmdWritePg = 0x03;
        private const byte cmdReadDB = 0x04;
        private const byte cmdGetNextDB = 0x05;
        private const byte cmdGetLastPg = 0x06;
        private const byte cmdEndDB = 0x14;
        private const byte cmdProgress = 0xA0;
        private const byte cmdEndWrite = 0xA3;
        private const byte cmdWrErrWritePg = 0xE3;
        private const byte cmdComErrWritePg = 0xF3;
        /// <summary>
        /// SynchronizeTime sends this command with the time text, and its reply passes through
        /// DekodovaniPaketu without changing any state.
        /// </summary>
        private const byte cmdWriteActualTime = 0xA7;
        /// <summary>
        /// Sent by Link as a second request to newer-family devices. The reply is a comma-separated
        /// text that includes the buffer size.
        /// </summary>
        private const byte cmdNewLink = 0x21;           // nove
        private const byte cmdGetDBStatus = 0x24;       // nove
        private const byte cmdGetDBData = 0x25;         // nove
        private const byte cmdNewEndDB = 0x26;          // nove
        private const byte cmdResendDBData = 0x27;      // nove
        private const byte cmdWriteDB = 0x29;           // nove
        private const byte cmdPrepareDB = 0x2A;         // nove
        private const byte cmdPrepareDone = 0x2B;       // nove
        private const byte cmdWriteDBData = 0x2C;       // nove
        /// <summary>
        /// cmdSwitchMode1 is sent in one-byte framing to enter high speed, and cmdSwitchMode0 in
        /// two-byte framing to leave it. The device's reply carrying the same command is what makes
        /// DekodovaniPaketu retune the port and flip is115200Bd.
        /// </summary>
        private const byte cmdSwitchMode1 = 0x81;       // nove
        private const byte cmdSwitchMode0 = 0x82;       // nove
        private const byte cmdUnknown = 0xEE;           // nove

        /// <summary>
        /// Název použité verze programátoru. Např. REVEXprofi nebo REVEXprofi2
        /// </summary>
        public string DevName { get; set; }
        /// <summary>
        /// Verze firmware SPI testeru
        /// </summary>
        public string DevVersion { get; set; }
        /// <summary>
        /// Sériové číslo SPI testeru
        /// </summary>
        public string DevSerialNumber { get; set; }
        /// <summary>
        /// Seznam všech spotřebičů s jejich naměřenými hodnotami načtenými z SPI testeru.
        /// </summary>
        public List<Spotrebic> SendSeznamSpotrebicu { get; set; } = null;
        /// <summary>
        /// Globální seznam pro ukládání dat do testeru nebo plnení dat z testeru
        /// </summary>
        public List<byte[]> SeznamPaketu { get; set; }

        /// <summary>
        /// Událost slouží pro aktualizaci ProgressBaru ve vyskakovacím okně během posílání DB
        /// </summary>
        public event ChangeProgressDelegate ChangeProgress;
        /// <summary>
        /// True - došlo k přetečení paměti
        /// </summary>
        public bool MemoryOverflow { get; set; } = false;
        /// <summary>
        /// Set when a cmdGetDBStatus reply carries 100 in its first payload byte.
        /// ReadDB_REVEXprofi2 then logs it and returns false. Pripojit resets it.
        /// </summary>
        public bool MemoryEmpty { get; set; } = false;
        /// <summary>
        /// Reply buffer filled by PrijemDat. A new array is allocated on every call: DevMaxBufLen
        /// bytes in high-speed mode, 256 otherwise. DekodovaniPaketu and SynchronizeTime read it
        /// afterwards.
        /// </summary>
        private byte[] RxBuf = new byte[0];
        /// <summary>
        /// The last request frame. PrijemDat resends it after each timeout, so callers set it
        /// before waiting. The read loops deliberately put a different request here after sending,
        /// so a timeout resends that one instead of the original.
        /// </summary>
        private byte[] TxBuf = new byte[0];
        /// <summary>
        /// Chooses the transport in every method: a non-empty name uses COMport, an empty one uses
        /// the FTDI handle m_hPort.
        /// </summary>
        private string COMPortNameGlobal = "";
        /// <summary>
        /// One SerialPort instance reused across connections. Pripojit changes its PortName, and
        /// Odpojit closes it.
        /// </summary>
        private SerialPort COMport = new SerialPort();

        public REVEXprofi()
        {
        }

        /// <summary>
        /// Every log line from this class carries the "REVEXprofi: " prefix so its entries can be
        /// filtered in the shared logger.
        /// </summary>
        private void LogREVEXprofi(string text)
        {
            Logger.Inst().LogInfo("REVEXprofi: " + text);
        }

        /// <summary>
        /// Clears all per-session flags and gives SeznamPaketu a new list before closing any
        /// previous connection and opening the new one, so flags from an earlier device cannot
        /// steer this session. On a successful open the transport is set to 57600 Bd, 8N1. Link
        /// must follow before anything that depends on isQUAVOTIXProfi2 or DevMaxBufLen.
        /// </summary>
        public bool Pripojit(string COMportName)
        {
            ErrorCnt = 0;
            is115200Bd = false;
            isQUAVOTIXProfi2 = false;
            PovolenoReadDB = false;
            PovolenoSendDB = false;
            Resend = false;
            MemoryOverflow = false;
            MemoryEmpty = false;
            SeznamPaketu = new List<byte[]>();
            // Runs while the previous port name is still stored, so it closes whichever transport
            // the earlier session used before the new name takes effect.
            Odpojit();
            COMPortNameGlobal = COMportName;
            if (SearchAndConnectREVEXprofi())
            {
                SetParamUSB(57600);
                return true;
            }
            return false;
        }

        /// <summary>
        /// With a port name, opens that serial port if the system lists the name and the port is
        /// not already open. Without a name, walks the FTDI devices by index and opens the first
        /// one whose description contains "revexprofi", ignoring case. Returns false when nothing
        /// matches or the open fails.
        /// </summary>
        private bool SearchAndConnectREVEXprofi()
        {
            if (COMPortNameGlobal != "")
            {
                // An already open port gives false. Pripojit's preceding Odpojit closes the port
                // first, which is what makes reconnecting through Pripojit work.
                if (COMport.IsOpen)
                {
                    return false;
                }
                COMport.PortName = COMPortNameGlobal;
                // A name the system does not list is rejected before Open is tried. Any exception
                // from Open is reduced to a false result without logging.
                if (System.IO.Ports.SerialPort.GetPortNames().Contains(COMPortNameGlobal))
                {
                    try
                    {
                        COMport.Open();
                    }
                    catch
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
                return true;
            }
            else
            {
                // FTDI path: first count the devices, then ask for each device's description by
                // index.
                int i;
                UInt32 numDevs = 0;
                byte[] Buffarr = new byte[64];
                unsafe
                {
                    // Fetch number of devices connected
                    void* pvoid = &numDevs;
                    // Asks only for the number of connected devices, which the driver writes into
                    // numDevs through the pointer. When this fails the loop is skipped and false
                    // is returned.
                    ftStatus = FT_ListDevices(pvoid, null, (REVEXprofi.FT_LIST_NUMBER_ONLY));
                }
                if (ftStatus == FT_STATUS.FT_OK)
                {
                    for (i = 0; i < numDevs; i++)
                    {
                        unsafe
                        {
                            fixed (byte* pBuf = Buffarr)
                            {
                                ftStatus = FT_ListDevices((UInt32)i, pBuf, (FT_LIST_BY_INDEX | FT_OPEN_BY_DESCRIPTION));
                                if (ftStatus == FT_STATUS.FT_OK)
                                {
                                    // All 64 bytes are decoded, including any trailing zero bytes.
                                    // The lower-cased substring test is not affected by them.
                                    string Text = new System.Text.ASCIIEncoding().GetString(Buffarr);
                                    if (Text.ToLower().Contains("revexprofi"))
                                    {
                                        // The first matching device ends the search whether
                                        // FT_Open succeeds or not; later devices are not tried.
                                        ftStatus = FT_Open((UInt32)i, ref m_hPort);
                                        if (ftStatus == FT_STATUS.FT_OK)
                                        {
                                            return true;
                                        }
                                        return false;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Applies 8 data bits, one stop bit, no parity, no flow control and 1000 ms read and write
        /// timeouts at the given rate to the active transport. On the FTDI path the device is reset
        /// and given 200 ms before it is configured, and both driver buffers are purged at the end,
        /// so unread input is dropped.
        /// </summary>
        private void SetParamUSB(uint rychlost)
        {
            if (COMPortNameGlobal != "")
            {
                COMport.BaudRate = (int)rychlost;
                COMport.DataBits = 8;
                COMport.StopBits = StopBits.One;
                COMport.Parity = Parity.None;
                COMport.ReadTimeout = 1000;
                COMport.WriteTimeout = 1000;
            }
            else
            {
                // The FTDI driver is given the nominal rate plus an offset: 57600 becomes 58100
                // and 115200 becomes 116200. Any other value passes unchanged. The serial path
                // uses the nominal value.
                if (rychlost == 57600)
                {
                    rychlost += 500;
                }
                else if (rychlost == 115200)
                {
                    rychlost += 1000;
                }

                // The returned statuses of these configuration calls are not checked, so a failed
                // setting does not stop SetParamUSB.
                FT_ResetDevice(m_hPort);
                Thread.Sleep(200);
                FT_SetBaudRate(m_hPort, rychlost);
                FT_SetDataCharacteristics(m_hPort, 8, FT_STOP_BITS_1, 0);
                FT_SetFlowControl(m_hPort, 0, 0, 0);
                // A 2 ms latency timer makes the driver hand short replies to the host quickly,
                // which matters because PrijemDat polls the queue in 1 ms steps.
                FT_SetLatencyTimer(m_hPort, 2);
                // Mask 3 clears both receive and transmit buffers, discarding anything left over
                // from before the reconfiguration.
                FT_Purge(m_hPort, 3);
                FT_SetTimeouts(m_hPort, 1000, 1000);
            }
        }

        /// <summary>
        /// Closes whichever transport is active and then waits 200 ms. With no open port and a zero
        /// handle it does nothing.
        /// </summary>
        public void Odpojit()
        {
            if (COMPortNameGlobal != "")
            {
                if (COMport.IsOpen)
                {
                    COMport.Close();
                    Thread.Sleep(200);
                }
            }
            else if (m_hPort != 0)
            {
                FT_Close(m_hPort);
                // Resetting the handle keeps a second Odpojit call from passing the same handle to
                // FT_Close again.
                m_hPort = 0;
                Thread.Sleep(200);
            }
        }

        /// <summary>
        /// Sends the length the frame declares, not buffer.Length. In high-speed mode the first two
        /// bytes count everything after them, so the total is that count plus 2; otherwise
        /// buffer[0] counts the bytes after it. Example: {0x02, cmdLink, 0xFD} sends 2 + 1 = 3
        /// bytes, and {0x00, 0x02, cmdGetDBData, 0xD9} sends 2 + 2 = 4. Returns false on a driver
        /// error or exception; an exception is also shown in a message box.
        /// </summary>
        public bool OdeslaniDat(byte[] buffer)
        {
            try
            {
                UInt32 numBytesWritten = 0;
                int TxLength = 0;

                //podle rozsireni SPI(P) pro delku spoturebice
                if (is115200Bd)
                {
                    TxLength = ((buffer[0] << 8) | buffer[1]) + 2;
                }
                else
                {
                    TxLength = buffer[0] + 1;
                }

                // The serial path returns as soon as Write returns. The FTDI path purges both
                // buffers first, so stale input from an earlier exchange cannot be read as this
                // request's reply.
                if (COMPortNameGlobal != "")
                {
                    COMport.Write(buffer, 0, TxLength);
                    return true;
                }

                // A failed purge also aborts the send, and it is logged the same way as a failed
                // write.
                ftStatus = FT_Purge(m_hPort, 3);
                if (ftStatus == FT_STATUS.FT_OK)
                {
                    unsafe
                    {
                        fixed (byte* pBuf = buffer)
                        {
                            ftStatus = FT_Write(m_hPort, pBuf, (uint)TxLength, ref numBytesWritten);
                        }
                    }
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        LogREVEXprofi("Error USB Write");
                        return false;
                    }
                }
                else
                {
                    LogREVEXprofi("Error USB Write");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogREVEXprofi("Error USB Write: " + ex.Message);
                ZakladniFce.HlaseniMBoxInfo("Error USB Write: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Polls the transport until one complete frame sits in RxBuf, then checks it with
        /// Prenos.CheckCSum and passes it to DekodovaniPaketu, returning true for any reply that
        /// decodes to a known command. A checksum mismatch or a driver error returns false at once.
        /// When no byte arrives for timeout ms, it aborts the device's command, waits for it,
        /// restores the speed, resends TxBuf and waits again, at most repeat more times. With
        /// repeat 0 the first timeout returns false.
        /// </summary>
        public bool PrijemDat(int timeout, int repeat)
        {
            // The buffer size follows the framing: high-speed replies can be as long as the device
            // buffer, and one-byte-length replies fit in 256 bytes.
            if (is115200Bd)
            {
                RxBuf = new byte[DevMaxBufLen];
            }
            else
            {
                RxBuf = new byte[256];
            }
            UInt32 numBytesRead = 0;
            UInt32 RecCntByte = 0;
            long actTimeStamp = 0;
            UInt32 USBQueueStatus = 1;
            // Scratch buffer for one read. It is reallocated to the exact queue size before each
            // read.
            byte[] USBRxBuf = new byte[255];

            int cntLocalRepet = repeat;

            actTimeStamp = DateTime.Now.Ticks;

            while (true)
            {
                numBytesRead = 0;
                if (COMPortNameGlobal != "")
                {
                    // BytesToRead reports what the serial driver has buffered. A count of zero
                    // skips reading and goes straight to the timeout check.
                    USBQueueStatus = (UInt32)COMport.BytesToRead;
                }
                else
                {
                    ftStatus = FT_GetQueueStatus(m_hPort, ref USBQueueStatus);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        LogREVEXprofi("Error USB GetRxBytesAvailable");
                        return false;
                    }
                }

                if (USBQueueStatus > 0)
                {
                    // Reads exactly what the queue reported, so one pass may return part of a
                    // frame or the rest of it. The bytes are appended to RxBuf below.
                    USBRxBuf = new byte[USBQueueStatus];
                    if (COMPortNameGlobal != "")
                    {
                        COMport.Read(USBRxBuf, 0, (int)USBQueueStatus);
                        numBytesRead = USBQueueStatus;
                    }
                    else
                    {
                        unsafe
                        {
                            fixed (byte* pBuf = USBRxBuf)
                            {
                                ftStatus = FT_Read(m_hPort, pBuf, USBQueueStatus, ref numBytesRead);
                            }
                        }
                        if (ftStatus != FT_STATUS.FT_OK)
                        {
                            LogREVEXprofi("Error USB ReadData");
                            return false;
                        }
                    }
                }

                // The timeout counts from the last byte received, not from the start, so a long
                // reply that keeps trickling in does not time out.
                if (numBytesRead > 0)
                {
                    actTimeStamp = DateTime.Now.Ticks;
                    // Clips the copy to the room left in RxBuf. Bytes beyond that are dropped.
                    numBytesRead = Math.Min(numBytesRead, (UInt32)RxBuf.Length - RecCntByte);
                    Array.Copy(USBRxBuf, 0, RxBuf, RecCntByte, numBytesRead);
                    RecCntByte += numBytesRead;
                    // At least two bytes are needed before the length can be read in either
                    // framing.
                    if (RecCntByte >= 2)
                    {
                        if (is115200Bd)
                        {
                            // The frame is complete once the byte count reaches the big-endian
                            // length plus its two bytes. Example: RxBuf[0] = 0x00 and RxBuf[1] =
                            // 0x40 need 64 + 2 = 66 bytes.
                            if (RecCntByte >= ((RxBuf[0] << 8) | RxBuf[1]) + 2)
                            {
                                // Offset 2 tells Prenos.CheckCSum where the covered part starts in
                                // this framing. The one-byte framing below passes 1.
                                if (Prenos.CheckCSum(RxBuf, 2))
                                {
                                    DekodovaniPaketu();
                                    if (Unknown)
                                    {
                                        // Discards an unknown reply by moving the last-activity
                                        // stamp back by timeout + 1000 ms. Ticks are 100 ns, hence
                                        // × 10000 per ms. The timeout check just below then fires
                                        // at once and runs the retry path, which resends TxBuf.
                                        actTimeStamp -= (timeout + 1000) * 10000L;
                                        LogREVEXprofi("Unknown command");
                                    }
                                    else
                                    {
                                        return true;
                                    }
                                }
                                else
                                {
                                    LogREVEXprofi("Error CSum");
                                    return false;
                                }
                            }
                        }
                        else
                        {
                            // The frame is complete once the count reaches RxBuf[0] plus the
                            // length byte itself. Example: RxBuf[0] = 5 needs 6 bytes.
                            if (RecCntByte >= RxBuf[0] + 1)
                            {
                                if (Prenos.CheckCSum(RxBuf, 1))
                                {
                                    DekodovaniPaketu();
                                    if (Unknown)
                                    {
                                        actTimeStamp -= (timeout + 1000) * 10000L;
                                        LogREVEXprofi("Unknown command");
                                    }
                                    else
                                    {
                                        return true;
                                    }
                                }
                                else
                                {
                                    LogREVEXprofi("Error CSum");
                                    return false;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Sleeping 1 ms between empty polls keeps the loop from spinning the CPU while
                    // it waits.
                    Thread.Sleep(1);
                }

                // Dividing the tick difference by 10000 gives milliseconds since the last byte
                // arrived, or since the call started if nothing has arrived yet.
                if ((DateTime.Now.Ticks - actTimeStamp) / 10000 > timeout)          // data nedorazila na cas
                {
                    // Counted before the retry budget is checked, so the final timeout that ends
                    // the wait is included too.
                    ErrorCnt++;
                    if (cntLocalRepet <= 0)
                    {
                        break;
                    }
                    else
                    {
                        cntLocalRepet -= 1;
                    }

                    LogREVEXprofi("Device not correspond: counter " + (repeat - cntLocalRepet).ToString());

                    // The single 0xFF byte goes out in both transports, and on FTDI after a purge,
                    // before the long wait below.
                    byte[] LocalTxBuf = new byte[1] { 0xFF };
                    UInt32 numBytesWritten = 0;

                    //reset jakéhokoliv komunikačního cmd
                    if (COMPortNameGlobal != "")
                    {
                        COMport.Write(LocalTxBuf, 0, 1);
                    }
                    else
                    {
                        ftStatus = FT_Purge(m_hPort, 3);
                        unsafe
                        {
                            fixed (byte* pBuf = LocalTxBuf)
                            {
                                ftStatus = FT_Write(m_hPort, pBuf, 1, ref numBytesWritten);
                            }
                        }
                    }

                    //timeout - čas pro vynulování procesoru testeru
                    if (isQUAVOTIXProfi2)
                    {
                        // The wait before anything else is sent differs by family: 2100 ms for
                        // isQUAVOTIXProfi2 devices, 2600 ms for the others.
                        Thread.Sleep(2100);
                        LogREVEXprofi("TimeOut");
                    }
                    else
                    {
                        Thread.Sleep(2600);
                        LogREVEXprofi("TimeOut");
                    }

                    // prepinani speed
                    SetParamUSB(57600);
                    // The port was dropped to 57600 Bd just above. If the session had been in
                    // high-speed mode, the switch request is sent again in one-byte framing, any
                    // reply longer than two bytes is read and thrown away, and the port goes back
                    // to 115200 Bd. is115200Bd is not touched, so the resent TxBuf keeps the
                    // framing it was built with.
                    if (is115200Bd)
                    {
                        LogREVEXprofi("Switch to a high speed mode");

                        LocalTxBuf = new byte[3] { 0x02, cmdSwitchMode1, 0x7D };
                        if (COMPortNameGlobal != "")
                        {
                            COMport.Write(LocalTxBuf, 0, 3);
                        }
                        else
                        {
                            ftStatus = FT_Purge(m_hPort, 3);
                            unsafe
                            {
                                fixed (byte* pBuf = LocalTxBuf)
                                {
                                    ftStatus = FT_Write(m_hPort, pBuf, 3, ref numBytesWritten);
                                }
                            }
                        }

                        // Gives the device 200 ms to answer the switch request before its reply is
                        // drained, so the reply is not mistaken for the answer to the resent
                        // command.
                        Thread.Sleep(200);

                        if (COMPortNameGlobal != "")
                        {
                            USBQueueStatus = (UInt32)COMport.BytesToRead;
                            if (USBQueueStatus > 2)
                            {
                                USBRxBuf = new byte[USBQueueStatus];
                                COMport.Read(USBRxBuf, 0, (int)USBQueueStatus);
                            }
                        }
                        else
                        {
                            ftStatus = FT_GetQueueStatus(m_hPort, ref USBQueueStatus);
                            if (USBQueueStatus > 2)
                            {
                                USBRxBuf = new byte[USBQueueStatus];
                                unsafe
                                {
                                    fixed (byte* pBuf = USBRxBuf)
                                    {
                                        ftStatus = FT_Read(m_hPort, pBuf, USBQueueStatus, ref numBytesRead);
                                    }
                                }
                            }
                        }

                        SetParamUSB(115200);
                    }

                    //znovu poslání cmd
                    OdeslaniDat(TxBuf);
                    // After the resend both the timer and the received count start over, so a
                    // partial frame from before the timeout is discarded.
                    actTimeStamp = DateTime.Now.Ticks;
                    RecCntByte = 0;
                }
            }

            return false;
        }

        /// <summary>
        /// Sends cmdLink with up to two retries; the reply sets DevName, DevVersion,
        /// DevSerialNumber, DevMaxBufLen and isQUAVOTIXProfi2. For the newer family, cmdNewLink
        /// follows 100 ms later and its comma-separated reply overwrites those fields, including
        /// the real buffer size. It must run before ReadDB, SendDB, EraseMemory and
        /// DatabazeDekodovani, because they branch on what it sets.
        /// </summary>
        public bool Link()
        {
            // One-byte framing: length 2 counts the command and the fixed trailing byte after the
            // length byte.
            TxBuf = new byte[3] { 0x02, cmdLink, 0xFD };

            OdeslaniDat(TxBuf);

            if (!PrijemDat(1000, 2))
            {
                return false;
            }

            // The short pause lets the device finish its first reply before the second request
            // arrives.
            if (isQUAVOTIXProfi2)
            {
                Thread.Sleep(100);

                TxBuf = new byte[3] { 0x02, cmdNewLink, 0xDD };

                OdeslaniDat(TxBuf);

                if (!PrijemDat(1000, 2))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Acts on a complete, checksum-checked reply in RxBuf according to its command byte, found
        /// at offset 1 in one-byte framing and at offset 2 in high-speed framing. It changes only
        /// shared fields and SeznamPaketu; the loops waiting in the read and send methods act on
        /// those changes.
        /// </summary>
        private void DekodovaniPaketu()
        {
            string odpoved = "";
            byte[] Buf;

            // Read from offset 1 first and then replaced in high-speed mode, because there offset
            // 1 holds the low length byte.
            byte cmd = RxBuf[1];
            if (is115200Bd)
            {
                cmd = RxBuf[2];
            }

            Unknown = false;

            switch (cmd)
            {
                case cmdLink:
                    // The payload starts at RxBuf[2] and is RxBuf[0] - 2 bytes long, which leaves
                    // out the command and the trailing checksum byte. Example: RxBuf[0] = 5 gives
                    // 3 payload bytes at offsets 2–4. It is decoded as windows-1250 text.
                    Buf = new byte[RxBuf[0] - 2];
                    Array.Copy(RxBuf, 2, Buf, 0, Buf.Length);
                    odpoved = Prenos.PrevodPoleToString(Buf, 0, "windows-1250");
                    // Each pair of spaces becomes one space before splitting, and the first three
                    // words are taken as name, version and serial number. Example: "REVEXprofi
                    // V1.17 1234" gives DevVersion "V1.17", which turns the date correction off.
                    string[] udajeLink = odpoved.Replace("  ", " ").Split(' ');

                    DevName = udajeLink[0];
                    DevVersion = udajeLink[1];
                    //pouze data programatoru ze skladu jsou s opravenym datumem (zdvojene tisice roku = roz2000)
                    makeCorrectionDate = true;
                    // Versions V1.15 through V1.20 turn the date correction off; every other
                    // version string keeps it on.
                    switch (DevVersion)
                    {
                        case "V1.15":
                        case "V1.16":
                        case "V1.17":
                        case "V1.18":
                        case "V1.19":
                        case "V1.20":
                            makeCorrectionDate = false;
                            break;
                        default:
                            break;
                    }
                    DevSerialNumber = udajeLink[2];

                    // Old-family devices get a fixed size of 128. A cmdNewLink reply may replace
                    // it.
                    DevMaxBufLen = 128;

                    // The whole reply text is tested, not just DevVersion, so "V2.0" anywhere in
                    // the reply selects the newer protocol.
                    if (odpoved.Contains("V2.0"))
                        isQUAVOTIXProfi2 = true;
                    else
                        isQUAVOTIXProfi2 = false;
                    break;
                case cmdReadDB:
                    PovolenoReadDB = true;
                    break;
                case cmdReadPg:
                    // One page of the old database: the 130 bytes after the command are stored.
                    // They are two page-number bytes followed by four 32-byte records, the layout
                    // DatabazeDekodovani_REVEXprofi splits again.
                    Buf = new byte[130];
                    Array.Copy(RxBuf, 2, Buf, 0, 130);
                    SeznamPaketu.Add(Buf);
                    break;
                case cmdWritePg:
                    // The device accepted the uploaded page, so the send loop moves on to the next
                    // packet.
                    Resend = false;
                    break;
                case cmdWrErrWritePg:
                case cmdComErrWritePg:
                    Resend = true;
                    break;
                case cmdEndDB:
                    PovolenoReadDB = false;
                    break;
                case cmdNewLink:
                    // The fields are split on commas: name, version, serial number and buffer
                    // size. The version gets a "V" prefix. Example: a version field "2.6.1"
                    // becomes "V2.6.1", which matches the check below and turns the date
                    // correction off. The fourth field is parsed as an integer into DevMaxBufLen.
                    Buf = new byte[RxBuf[0] - 2];
                    Array.Copy(RxBuf, 2, Buf, 0, Buf.Length);
                    odpoved = Prenos.PrevodPoleToString(Buf, 0, "windows-1250");
                    string[] udajeNewLink = odpoved.Split(',');
                    DevName = udajeNewLink[0];
                    DevVersion = "V" + udajeNewLink[1];
                    DevSerialNumber = udajeNewLink[2];
                    //posledni v REVEXprofi2
                    DevMaxBufLen = int.Parse(udajeNewLink[3]);
                    //speciální rozlišení pro device host postavené na QUAVOTIXProfi2 a QUAVOTIXProfi3
                    makeCorrectionDate = true;
                    // The version tests look for substrings, so any version containing "2.6." or
                    // "2.7." turns the date correction off.
                    if (DevVersion.Contains("2.6.") || DevVersion.Contains("2.7."))
                    {
                        makeCorrectionDate = false;
                    }
                    break;
                case cmdGetDBStatus:
                    // A first payload byte of 100 marks an empty memory. Any other value allows
                    // reading to start.
                    if (RxBuf[2] == 100)
                    {
                        MemoryEmpty = true;
                    }
                    else
                        PovolenoReadDB = true;
                    break;
                case cmdSwitchMode0:
                    // The port is retuned as soon as the device confirms, and the flag changes
                    // with it, so the next frame OdeslaniDat sends uses the framing that matches
                    // the new speed.
                    SetParamUSB(57600);
                    is115200Bd = false;
                    break;
                case cmdSwitchMode1:
                    SetParamUSB(115200);
                    is115200Bd = true;
                    break;
                case cmdGetDBData:
                    // In a high-speed reply the two-byte length counts the command, the payload
                    // and the checksum. The payload is therefore length - 2 bytes starting after
                    // the command at offset 3. Example: length 0x0042 (66) stores 64 bytes.
                    Buf = new byte[((RxBuf[0] << 8) | RxBuf[1]) - 2];
                    Array.Copy(RxBuf, 3, Buf, 0, Buf.Length);
                    SeznamPaketu.Add(Buf);
                    break;
                case cmdNewEndDB:
                    // Ends both the download loop and the upload loop.
                    PovolenoReadDB = false;
                    PovolenoSendDB = false;
                    break;
                case cmdPrepareDone:
                    // Lets EraseMemory finish its wait and lets SendDB_REVEXprofi2 start sending.
                    PovolenoSendDB = true;
                    break;
                case cmdWriteDBData:
                    Resend = false;
                    break;
                case cmdResendDBData:
                    Resend = true;
                    break;
                // These replies change no state, but PrijemDat still returns true for them because
                // Unknown stays false.
                case cmdPrepareDB:
                case cmdProgress:
                case cmdEndWrite:
                case cmdWriteActualTime:
                    break;
                case cmdUnknown:
                default:
                    // Both an explicit cmdUnknown and any command byte without a case land here.
                    Unknown = true;
                    break;
            }
        }

        /// <summary>
        /// Dekódování byte pole na strukturu typu THeaderREVEXprofi
        /// </summary>
        private THeaderREVEXprofi DekodovaniHeaderRP(byte[] data)
        {
            // Reads the first 8 bytes as a big-endian 64-bit value: they are reversed first
            // because BitConverter uses the machine byte order, little-endian on the usual
            // platforms. The fields are then sliced out with shifts and 13-bit masks (8191). RecID
            // uses a shift of the signed value, so it equals data[0] whenever that byte is below
            // 128, which holds for record types 1, 2, 3 and 8.
            var Hlavicka = new THeaderREVEXprofi();

            byte[] bytes = new byte[8];
            Array.Copy(data, 0, bytes, 0, 8);
            Array.Reverse(bytes);
            Int64 i = BitConverter.ToInt64(bytes, 0);

            // Example: the bytes 02 FF F8 00 00 00 00 00 give RecID 2, Next 8191 (bits 43–55 all
            // set) and 0 for every other field.
            Hlavicka.RecID = (int)(i >> 56);
            Hlavicka.Next = (int)((i >> 43) & 8191);
            Hlavicka.Prev = (int)((i >> 30) & 8191);
            Hlavicka.Parent = (int)((i >> 17) & 8191);
            Hlavicka.Child = (int)((i >> 4) & 8191);
            Hlavicka.Flags = (int)(i & 15);

            return Hlavicka;
        }

        /// <summary>
        /// Převede strukturu typu THeaderREVEXprofi do pole byte
        /// </summary>
        private byte[] ZakodovaniHeaderRP(THeaderREVEXprofi hlavicka)
        {
            // Inverse of DekodovaniHeaderRP. The fields are shifted into place and ORed without
            // masking, so callers must keep the link fields within 0–8191 and Flags within 0–15.
            // Otherwise a value spills into its neighbour.
            Int64 data = 0;
            byte[] buf = new byte[8];

            data |= ((Int64)hlavicka.RecID << 56) | ((Int64)hlavicka.Next << 43) | ((Int64)hlavicka.Prev << 30) | ((Int64)hlavicka.Parent << 17) | ((Int64)hlavicka.Child << 4) | hlavicka.Flags;

            // The reversal writes the value big-endian, the order DekodovaniHeaderRP expects.
            // Example: RecID 1 with Next 8191 encodes with 0x01 as the first byte and 0xFF as the
            // second.
            byte[] bytes = BitConverter.GetBytes(data);
            Array.Reverse(bytes);

            return bytes;
        }

        /// <summary>
        /// Sends the PC's local time as the 14-character text "dd.MM.yy HH:mm" with
        /// cmdWriteActualTime and expects the device to echo it back. The two-digit year is the
        /// year minus 2000.
        /// </summary>
        public bool SynchronizeTime()
        {
            int ZbyvaRepeat = 3;
            bool Ok = false;

            string datum = DateTime.Now.Day.ToString("D2") + "." + DateTime.Now.Month.ToString("D2") + "." + (DateTime.Now.Year - 2000).ToString("D2") + " " + DateTime.Now.Hour.ToString("D2") + ":" + DateTime.Now.Minute.ToString("D2");

            // Frame layout: length byte 3 + 14 = 17, the command, the 14 text bytes, a zero
            // terminator, then a checksum from Prenos.CalcCSum starting at offset 1. That makes 18
            // bytes, exactly what OdeslaniDat sends for a first byte of 17.
            TxBuf = new byte[4 + datum.Length];
            TxBuf[0] = (byte)(3 + datum.Length);
            TxBuf[1] = cmdWriteActualTime;
            for (int i = 0; i < datum.Length; i++)
            {
                TxBuf[i + 2] = (byte)datum[i];
            }
            TxBuf[datum.Length + 2] = 0;
            TxBuf[datum.Length + 3] = Prenos.CalcCSum(TxBuf, 1);

            OdeslaniDat(TxBuf);

            // Every reply received counts against three attempts. A reply that does not carry the
            // sent text makes the loop wait for another reply without resending. A receive failure
            // returns false at once, because PrijemDat gets no retries here.
            while (!Ok)
            {
                if (PrijemDat(1000, 0))
                {
                    ZbyvaRepeat--;
                    Ok = true;

                    // Offsets 2–15 cover the 14 text bytes in both TxBuf and the one-byte-framed
                    // reply.
                    for (int i = 2; i < 16; i++)
                    {
                        if (TxBuf[i] != RxBuf[i])
                        {
                            Ok = false;

                            LogREVEXprofi("Error time synchronization");
                        }
                    }
                }
                else
                {
                    return false;
                }

                if (!Ok && ZbyvaRepeat == 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Routes to the protocol Link selected. Both variants leave their results in SeznamPaketu
        /// for DatabazeDekodovani.
        /// </summary>
        public bool ReadDB()
        {
            if (isQUAVOTIXProfi2)
            {
                return ReadDB_REVEXprofi2();
            }

            return ReadDB_REVEXprofi();
        }

        /// <summary>
        /// Old-family download. cmdReadDB must be confirmed, which sets PovolenoReadDB. Then
        /// cmdGetNextDB is repeated, each page reply adding to SeznamPaketu, until cmdEndDB clears
        /// the flag. SeznamPaketu is not cleared here, so it holds every page collected since
        /// Pripojit.
        /// </summary>
        public bool ReadDB_REVEXprofi()
        {
            TxBuf = new byte[3] { 0x02, cmdReadDB, 0xFA };

            OdeslaniDat(TxBuf);

            if (PrijemDat(2000, 5) == false)
            {
                LogREVEXprofi("Error ReadDB");
                return false;
            }

            do
            {
                TxBuf = new byte[3] { 0x02, cmdGetNextDB, 0xF9 };

                OdeslaniDat(TxBuf);

                // TxBuf now holds cmdGetLastPg, so if this reply times out PrijemDat resends
                // cmdGetLastPg rather than cmdGetNextDB.
                TxBuf = new byte[3] { 0x02, cmdGetLastPg, 0xF8 };

                if (PrijemDat(2000, 5) == false)
                {
                    LogREVEXprofi("Error GetNextDB / GetLastPg");
                    return false;
                }
            }
            while (PovolenoReadDB);

            // The connection is closed only on success; the collected pages remain in SeznamPaketu
            // for decoding.
            Odpojit();

            if (ErrorCnt > 0)
            {
                LogREVEXprofi("Communication: " + ErrorCnt.ToString() + " repeated sending");
            }

            return true;
        }

        /// <summary>
        /// Asks for the memory status and waits until the reply either allows reading or reports an
        /// empty memory. It then switches to high speed and pulls cmdGetDBData frames, each payload
        /// appended to SeznamPaketu, until cmdNewEndDB clears PovolenoReadDB. After a successful
        /// switch, every failure first returns the device to normal speed.
        /// </summary>
        public bool ReadDB_REVEXprofi2()
        {
            TxBuf = new byte[3] { 0x02, cmdGetDBStatus, 0xDA };

            OdeslaniDat(TxBuf);

            // A reply that neither allows reading nor reports an empty memory keeps the loop
            // waiting. Each wait allows 4000 ms with up to five resends of the status request.
            while (!PovolenoReadDB)
            {
                if (PrijemDat(4000, 5))
                {
                    if (MemoryEmpty)
                    {
                        LogREVEXprofi("Empty memory");
                        return false;
                    }
                }
                else
                {
                    LogREVEXprofi("Error GetDBStatus");
                    return false;
                }
            }

            // A false result here, or a true one that did not set is115200Bd, falls through to the
            // final return false without disconnecting.
            if (PrepnoutHighSpeedRP2())
            {

                // PrepnoutHighSpeedRP2 succeeds as soon as any known reply decodes, so the flag
                // set by the cmdSwitchMode1 reply is the actual proof that the speed changed.
                if (is115200Bd)
                {
                    TxBuf = new byte[4] { 0x00, 0x02, cmdGetDBData, 0xD9 };

                    OdeslaniDat(TxBuf);

                    if (PrijemDat(1500, 5) == false)
                    {
                        PrepnoutNormalSpeedRP2();
                        return false;
                    }

                    do
                    {
                        TxBuf = new byte[4] { 0x00, 0x02, cmdGetDBData, 0xD9 };

                        OdeslaniDat(TxBuf);

                        // TxBuf now holds cmdResendDBData, so a timed-out reply is requested again
                        // rather than skipped by asking for the next block.
                        TxBuf = new byte[4] { 0x00, 0x02, cmdResendDBData, 0xD7 };

                        if (PrijemDat(1500, 5) == false)
                        {
                            LogREVEXprofi("Error GetDBData / ResendDBData");

                            PrepnoutNormalSpeedRP2();

                            return false;
                        }
                    }
                    while (PovolenoReadDB);

                    // Normal speed is restored before disconnecting, so the next session starts at
                    // the 57600 Bd that Pripojit sets.
                    PrepnoutNormalSpeedRP2();

                    Odpojit();

                    if (ErrorCnt > 0)
                    {
                        LogREVEXprofi("Communication: " + ErrorCnt.ToString() + " repeated sending");
                    }

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// For the newer family, sends cmdWriteDB and waits until the device answers cmdPrepareDone
        /// and PovolenoSendDB becomes true. It allows up to 12 receive timeouts of 10 s each, about
        /// two minutes, before it disconnects and returns false. For the old family nothing is sent
        /// and true is returned. On success the connection stays open for SendDB.
        /// </summary>
        public bool EraseMemory()
        {
            int ZbyvaRepeat = 12;

            if (isQUAVOTIXProfi2)
            {
                //Zápis DB - zmazani
                TxBuf = new byte[3] { 0x02, cmdWriteDB, 0xD5 };

                OdeslaniDat(TxBuf);

                // The result of this first wait is ignored. If cmdPrepareDone already arrives
                // here, the loop below does not run at all.
                PrijemDat(1000, 3);

                // Only failed waits use up ZbyvaRepeat; replies other than cmdPrepareDone keep the
                // loop going without counting.
                while (!PovolenoSendDB)
                {
                    if (!PrijemDat(10000, 0))
                    {
                        ZbyvaRepeat--;
                    }

                    if (ZbyvaRepeat == 0)
                    {
                        LogREVEXprofi("Erase memory timeout");

                        Odpojit();
                        return false;
                    }
                }
            }
            return true;
        }

        public bool SendDB(string Zakaznik, string Umisteni)
        {
            // Resets the progress display to 0 of 100 before either upload begins. The send loops
            // later report packets sent against the packet count.
            if (ChangeProgress != null)
                ChangeProgress(0, 100);

            if (isQUAVOTIXProfi2)
            {
                return SendDB_REVEXprofi2(Zakaznik, Umisteni);
            }

            return SendDB_REVEXprofi(Zakaznik, Umisteni);
        }

        /// <summary>
        /// Old-family upload. Appliances whose IdText starts with character 0x18 are templates, and
        /// each becomes a sequence module with its own measurement mask. Every other appliance is
        /// given the index of the module whose mask equals its own, a newly created default module
        /// when none exists, or 255 when it has no sequence. The customer, location, appliance and
        /// module records are then packed four 32-byte records to a 128-byte page, sent as
        /// cmdWritePg packets with resend handling, and closed with cmdEndWrite.
        /// </summary>
        public bool SendDB_REVEXprofi(string Zakaznik, string Umisteni)
        {
            List<string> seznamID = new List<string>();
            int ZbyvaRepeat = 5;
            int posun = 0;
            TxBuf = new byte[] { };
            string ID = "";
            byte[] bufferPage = new byte[128];
            byte[] bufferPageTemp = new byte[100];

            // Write-page packet: length byte, command, two page-number bytes, the 128-byte page
            // and a checksum, 133 bytes in all.
            byte[] bufferData = new byte[133];

            int celkemSpotrebicu = 0;
            int cisloStranky = 0;
            int mereniMask = 0;

            byte mereniIdx = 0;
            int posunModuly = 0;

            List<byte> seznamLokalniModulIndex = new List<byte>();
            List<int> seznamMereniMask = new List<int>();
            List<string> seznamID_Global = new List<string>();
            Spotrebic spotrebic = new Spotrebic();

            posunModuly = 0;

            //vyhledavani globalnich sekvenci
            for (; posunModuly < SendSeznamSpotrebicu.Count; posunModuly++)
            {
                spotrebic = SendSeznamSpotrebicu[posunModuly];
                spotrebic.Sequence = spotrebic.Sequence.Replace(" ", "");

                // FirstOrDefault gives '\0' for an empty IdText, so an empty ID is never treated
                // as a template.
                if (spotrebic.IdText.FirstOrDefault() == '\u0018')
                {
                    ID = spotrebic.IdText.Remove(0, 1);
                    // Template names keep at most 17 characters after the marker character is
                    // removed, so they fit the module record's name field.
                    if (ID.Length > 17)
                        ID = ID.Remove(17);
                    if (seznamID.Contains(ID))
                    {
                        // A name already used is replaced by "Duplicity-" and the number of names
                        // recorded so far. Example: with one name recorded, a second identical one
                        // becomes "Duplicity-1".
                        ID = "Duplicity-" + seznamID.Count;
                    }
                    seznamID.Add(ID);

                    // Bits 0 and 1 are set in every mask. Each recognised token adds one bit from
                    // 2 to 17, bit 11 is never used, "P" and "S" share bit 17, and unknown tokens
                    // add nothing. Example: "Rpe,IdirEq" gives 3 | 4 | 128 = 135.
                    mereniMask = 3;

                    //cyklus prochazejici sekvenci spotrebice
                    foreach (var word in spotrebic.Sequence.Split(','))
                    {
                        switch (word)
                        {
                            case "Rpe":
                                mereniMask |= 1 << 2;
                                break;
                            case "Rpe10A":
                                mereniMask |= 1 << 3;
                                break;
                            case "U10A":
                                mereniMask |= 1 << 4;
                                break;
                            case "RisoM_PE":
                            case "RisoM_PE250":
                            case "RisoM_PE100":
                                mereniMask |= 1 << 5;
                                break;
                            case "IaltEq":
                                mereniMask |= 1 << 6;
                                break;
                            case "IdirEq":
                                mereniMask |= 1 << 7;
                                break;
                            case "IdirEqR":
                                mereniMask |= 1 << 8;
                                break;
                            case "IdifEq":
                                mereniMask |= 1 << 9;
                                break;
                            case "IdifEqR":
                                mereniMask |= 1 << 10;
                                break;
                            case "IdirTouch":
                                mereniMask |= 1 << 12;
                                break;
                            case "IdifTouch":
                                mereniMask |= 1 << 13;
                                break;
                            case "IdirExt":
                                mereniMask |= 1 << 14;
                                break;
                            case "IdifExt":
                                mereniMask |= 1 << 15;
                                break;
                            case "IEq":
                                mereniMask |= 1 << 16;
                                break;
                            case "P":
                            case "S":
                                mereniMask |= 1 << 17;
                                break;
                        }
                    }
                    // Templates are appended without checking for equal masks, so two templates
                    // with the same measurements become two separate modules.
                    seznamMereniMask.Add(mereniMask);
                    seznamID_Global.Add(ID);

                    mereniIdx = (byte)(seznamMereniMask.Count - 1);
                }
            }

            posunModuly = 0;

            //vyhledavani lokalnich sekvenci
            for (; posunModuly < SendSeznamSpotrebicu.Count; posunModuly++)
            {
                spotrebic = SendSeznamSpotrebicu[posunModuly];
                spotrebic.Sequence = spotrebic.Sequence.Replace(" ", "");

                if (spotrebic.IdText.FirstOrDefault() != '\u0018')
                {
                    // Candidate name for a new module, numbered one past the current module count.
                    // Example: with two modules it is " Default SEQ-003". It is used only if this
                    // mask turns out to be new.
                    ID = " Default SEQ-" + (seznamID_Global.Count + 1).ToString("000");

                    if (spotrebic.Sequence.Length > 0)
                    {
                        mereniMask = 3;
                        foreach (var word in spotrebic.Sequence.Split(','))
                        {
                            switch (word)
                            {
                                case "Rpe":
                                    mereniMask |= 1 << 2;
                                    break;
                                case "Rpe10A":
                                    mereniMask |= 1 << 3;
                                    break;
                                case "U10A":
                                    mereniMask |= 1 << 4;
                                    break;
                                case "RisoM_PE":
                                case "RisoM_PE250":
                                case "RisoM_PE100":
                                    mereniMask |= 1 << 5;
                                    break;
                                case "IaltEq":
                                    mereniMask |= 1 << 6;
                                    break;
                                case "IdirEq":
                                    mereniMask |= 1 << 7;
                                    break;
                                case "IdirEqR":
                                    mereniMask |= 1 << 8;
                                    break;
                                case "IdifEq":
                                    mereniMask |= 1 << 9;
                                    break;
                                case "IdifEqR":
                                    mereniMask |= 1 << 10;
                                    break;
                                case "IdirTouch":
                                    mereniMask |= 1 << 12;
                                    break;
                                case "IdifTouch":
                                    mereniMask |= 1 << 13;
                                    break;
                                case "IdirExt":
                                    mereniMask |= 1 << 14;
                                    break;
                                case "IdifExt":
                                    mereniMask |= 1 << 15;
                                    break;
                                case "IEq":
                                    mereniMask |= 1 << 16;
                                    break;
                                case "P":
                                case "S":
                                    mereniMask |= 1 << 17;
                                    break;
                            }
                        }
                        // An equal mask reuses the first module that has it, whether a template or
                        // an earlier default. Appliances with the same measurement set therefore
                        // share one module index.
                        if (!seznamMereniMask.Contains(mereniMask))
                        {
                            seznamMereniMask.Add(mereniMask);
                            seznamID_Global.Add(ID);

                            mereniIdx = (byte)(seznamMereniMask.Count - 1);
                        }
                        else
                        {
                            for (int i = 0; i < seznamMereniMask.Count; i++)
                            {
                                if (seznamMereniMask[i] == mereniMask)
                                {
                                    mereniIdx = (byte)i;
                                    break;
                                }
                            }
                        }

                        seznamLokalniModulIndex.Add(mereniIdx);
                    }
                    else
                    {
                        // An appliance without a sequence still gets an entry, so the index list
                        // stays aligned with the appliances written later.
                        seznamLokalniModulIndex.Add(255); //definice mereniIdx
                    }
                    // celkemSpotrebicu counts the non-template appliances. The upload writes exactly
                    // these, in the same order, so seznamLokalniModulIndex[k] belongs to the k-th
                    // one.
                    celkemSpotrebicu += 1;
                }
            }

            // Customer and location are cut to 23 characters, so the 8-byte header, the text and a
            // zero byte fill at most one 32-byte slot: 8 + 23 + 1 = 32.
            if (Zakaznik.Length > 23)
            {
                Zakaznik = Zakaznik.Remove(23);
            }
            if (Umisteni.Length > 23)
            {
                Umisteni = Umisteni.Remove(23);
            }

            THeaderREVEXprofi hlavicka;

            // Written into every link field that has nothing to point to.
            int nextHeader = 8191;

            Encoding ISO_8859_2 = Encoding.GetEncoding("iso-8859-2");

            SeznamPaketu.Clear();

            posun = 0;
            // Unused page bytes are 0xFF, so the four skipped bytes of each appliance record and
            // every empty slot carry that fill.
            bufferPage = Enumerable.Repeat((byte)255, 128).ToArray();

            // hlavicka zakaznika
            hlavicka.RecID = 1;
            // Slot 0 of page 0 holds the customer record (type 1) with no siblings or parent. Its
            // Child of 1 points at the location record in slot 1.
            hlavicka.Next = nextHeader;
            hlavicka.Prev = nextHeader;
            hlavicka.Parent = nextHeader;
            hlavicka.Child = 1;
            hlavicka.Flags = 0;
            Array.Copy(ZakodovaniHeaderRP(hlavicka), 0, bufferPage, posun, 8);
            posun += 8;

            bufferPageTemp = ISO_8859_2.GetBytes(Zakaznik);

            Array.Copy(bufferPageTemp, 0, bufferPage, posun, bufferPageTemp.Length);
            posun += bufferPageTemp.Length;
            bufferPage[posun] = 0;

            // hlavicka umisteni
            posun = 32;

            // Slot 1 holds the location record, whose Parent 0 is the customer. With appliances,
            // Child 2 points at the first appliance and Flags is 1; without them, Child is the
            // no-link value and Flags is 0.
            hlavicka.RecID = 1;
            hlavicka.Next = nextHeader;
            hlavicka.Prev = nextHeader;
            hlavicka.Parent = 0;
            if (celkemSpotrebicu == 0)
            {
                hlavicka.Child = nextHeader;
                hlavicka.Flags = 0;
            }
            else
            {
                hlavicka.Child = 2;
                hlavicka.Flags = 1;//vice jak 1 spotrebic
            }
            Array.Copy(ZakodovaniHeaderRP(hlavicka), 0, bufferPage, posun, 8);
            posun += 8;

            bufferPageTemp = ISO_8859_2.GetBytes(Umisteni);

            Array.Copy(bufferPageTemp, 0, bufferPage, posun, bufferPageTemp.Length);
            posun += bufferPageTemp.Length;
            bufferPage[posun++] = 0;

            //vzorky globalnich spotrebicu
            int cntT1 = 2, cntSpotrebicu = 0;
            // cntT1 is the slot within the current page (0–3), and cntT2 is the global record
            // number, equal to page × 4 + slot, which is the value the Next and Prev links hold.
            // Both start at 2, after the two header records.
            int cntT2 = 2;

            foreach (Spotrebic spot in SendSeznamSpotrebicu)
            {
                ID = spot.IdText;
                // Templates are skipped here; they appear in the upload as module records.
                if (ID.FirstOrDefault() != '\u0018')
                {
                    if (ID.Length > 17)
                        ID = ID.Remove(17);
                    cntSpotrebicu++;

                    posun = cntT1 * 32;

                    hlavicka.RecID = 2;
                    // Appliance records form a doubly linked list: the first has Prev 8191, the
                    // last has Next 8191, and the others point to the neighbouring record numbers.
                    // Parent 1 is the location record.
                    if (cntSpotrebicu == celkemSpotrebicu)
                    {
                        hlavicka.Next = nextHeader;
                    }
                    else
                    {
                        hlavicka.Next = cntT2 + 1;
                    }

                    if (cntSpotrebicu == 1)
                    {
                        hlavicka.Prev = nextHeader;
                    }
                    else
                    {
                        hlavicka.Prev = cntT2 - 1;
                    }
                    hlavicka.Parent = 1;
                    hlavicka.Child = nextHeader;
                    hlavicka.Flags = 0;
                    Array.Copy(ZakodovaniHeaderRP(hlavicka), 0, bufferPage, posun, 8);
                    posun += 8;

                    // Four bytes after the header keep their 0xFF fill. On download the decoder
                    // reads the date and time from this position at record offset 8.
                    posun += 4;

                    //Idx
                    bufferPage[posun++] = seznamLokalniModulIndex[cntSpotrebicu - 1];
                    //Flags
                    bufferPage[posun++] = 0;
                    //pomocna pro ID
                    bufferPageTemp = ISO_8859_2.GetBytes(ID);

                    // The ID starts at offset 14 and keeps at most 17 characters, so 14 + 17 + 1
                    // fits the 32-byte slot.
                    Array.Copy(bufferPageTemp, 0, bufferPage, posun, bufferPageTemp.Length);
                    posun += bufferPageTemp.Length;
                    bufferPage[posun++] = 0;

                    cntT1 += 1;
                    cntT2 += 1;

                    //pokud je vice jak 3 spotrebice v 1 strance, tak se vytvori dalsi stranka
                    if (cntT1 > 3)
                    {
                        // A full page (slots 0–3) becomes a packet. Byte 0 is cmdWritePg + 129 =
                        // 132, the count of bytes after it, followed by the command, the
                        // big-endian page number, the page and a checksum from offset 1. A new
                        // bufferData is allocated because SeznamPaketu now holds the old array.
                        bufferData[0] = (byte)(cmdWritePg + 129);
                        bufferData[1] = cmdWritePg;
                        bufferData[2] = (byte)(cisloStranky >> 8);
                        bufferData[3] = (byte)(cisloStranky & 0xff);
                        Array.Copy(bufferPage, 0, bufferData, 4, 128);
                        bufferData[132] = Prenos.CalcCSum(bufferData, 1);
                        SeznamPaketu.Add(bufferData);
                        cisloStranky++;
                        cntT1 = 0;
                        bufferPage = Enumerable.Repeat((byte)255, 128).ToArray();
                        bufferData = new byte[133];
                    }
                }
            }

            //moduly spotrebicu
            byte cntModuly = 0;
            // Module records continue the global numbering after the last appliance record and
            // fill the remaining slots of the current page.
            int cntT3 = cntT2;

            foreach (int item in seznamMereniMask)
            {
                cntModuly++;

                posun = cntT1 * 32;

                // Type-8 records form their own linked list with no parent and no child.
                hlavicka.RecID = 8;
                if (cntModuly == seznamMereniMask.Count)
                {
                    hlavicka.Next = nextHeader;
                }
                else
                {
                    hlavicka.Next = cntT3 + 1;
                }

                if (cntModuly == 1)
                {
                    hlavicka.Prev = nextHeader;
                }
                else
                {
                    hlavicka.Prev = cntT3 - 1;
                }
                hlavicka.Parent = nextHeader;
                hlavicka.Child = nextHeader;
                hlavicka.Flags = 0;
                Array.Copy(ZakodovaniHeaderRP(hlavicka), 0, bufferPage, posun, 8);
                posun += 8;

                //Count
                bufferPage[posun++] = (byte)(cntModuly - 1);
                //modul pro mereni
                bufferPage[posun++] = (byte)item;
                // The mask is written little-endian in the four bytes after the index byte,
                // matching BitConverter.ToInt32(data, 9) on download. The index byte is the
                // module's position in seznamMereniMask, the same number appliances store.
                bufferPage[posun++] = (byte)(item >> 8);
                bufferPage[posun++] = (byte)(item >> 16);
                bufferPage[posun++] = (byte)(item >> 24);
                //pomocna pro ID
                bufferPageTemp = ISO_8859_2.GetBytes(seznamID_Global[cntModuly - 1]);

                // The name starts at slot offset 13. Template names have at most 17 characters and
                // default names 16, so the name and its zero byte fit in the slot.
                Array.Copy(bufferPageTemp, 0, bufferPage, posun, bufferPageTemp.Length);
                posun += bufferPageTemp.Length;
                bufferPage[posun++] = 0;

                cntT1 += 1;
                cntT3 += 1;

                //pokud je vice jak 3 spotrebice v 1 strance, tak se vytvori dalsi stranka
                if (cntT1 > 3)
                {
                    bufferData[0] = (byte)(cmdWritePg + 129);
                    bufferData[1] = cmdWritePg;
                    bufferData[2] = (byte)(cisloStranky >> 8);
                    bufferData[3] = (byte)(cisloStranky & 0xff);
                    Array.Copy(bufferPage, 0, bufferData, 4, 128);
                    bufferData[132] = Prenos.CalcCSum(bufferData, 1);
                    SeznamPaketu.Add(bufferData);
                    cisloStranky++;
                    cntT1 = 0;
                    bufferPage = Enumerable.Repeat((byte)255, 128).ToArray();
                    bufferData = new byte[133];
                }
            }

            // A partly filled last page is sent too. cntT1 is 0 here only when the last record
            // completed a page.
            if (cntT1 != 0)
            {
                bufferData[0] = (byte)(cmdWritePg + 129);
                bufferData[1] = cmdWritePg;
                bufferData[2] = (byte)(cisloStranky >> 8);
                bufferData[3] = (byte)(cisloStranky & 0xff);
                Array.Copy(bufferPage, 0, bufferData, 4, 128);
                bufferData[132] = Prenos.CalcCSum(bufferData, 1);
                SeznamPaketu.Add(bufferData);
                cisloStranky++;
                bufferData = new byte[133];
            }

            // Checked after everything is built: more than 2048 pages or more than 254 modules set
            // MemoryOverflow, and nothing is sent.
            if ((cisloStranky > 2047) || (seznamMereniMask.Count > 254))
            {
                MemoryOverflow = true;
                return false;
            }

            int location = 0;
            TxBuf = new byte[133];
            // A reply with Resend set makes the loop send the same packet again. ZbyvaRepeat
            // starts at 5 and the upload stops when it reaches 1, which is after four resend
            // requests in a row for one packet. An accepted packet advances location and restores
            // the count.
            while (true)
            {
                TxBuf = new byte[SeznamPaketu[location].Length];
                Array.Copy(SeznamPaketu[location], TxBuf, SeznamPaketu[location].Length);
                OdeslaniDat(TxBuf);
                if (ChangeProgress != null)
                    ChangeProgress(location + 1, SeznamPaketu.Count);
                if (!PrijemDat(2000, 5))
                {
                    return false;
                }

                // Resend reflects only the reply just decoded, because cmdWritePg clears it and
                // the two error replies set it.
                if (Resend)
                {
                    ZbyvaRepeat--;
                    if (ZbyvaRepeat == 1)
                    {
                        return false;
                    }
                }
                else
                {
                    location++;
                    ZbyvaRepeat = 5;
                    if (location == SeznamPaketu.Count)
                    {
                        break;
                    }
                }
            }

            // cmdEndWrite closes the upload. The connection is closed only after the device
            // confirms it.
            TxBuf = new byte[3] { 0x02, cmdEndWrite, 0x5B };

            OdeslaniDat(TxBuf);

            if (!PrijemDat(1000, 5))
            {
                return false;
            }

            // Disconnecting after the end command lets the device finish storing before a new
            // session could begin.
            Odpojit();

            if (ErrorCnt > 0)
            {
                LogREVEXprofi("Communication: " + ErrorCnt.ToString() + " repeated sending");
            }

            return true;
        }

        /// <summary>
        /// Newer-family upload as a tagged byte stream split into packets of at most DevMaxBufLen
        /// bytes. It needs a prior EraseMemory so that PovolenoSendDB is set, and it returns false
        /// unless the switch to high speed takes effect. The stream holds customer and location,
        /// each appliance with one measured-value entry per recognised sequence token, templates
        /// under a separate section, and a closing device block. It is then sent packet by packet
        /// with resend handling.
        /// </summary>
        public bool SendDB_REVEXprofi2(string Zakaznik, string Umisteni)
        {
            int ZbyvaRepeat = 5;
            int pocetHodnot = 0;

            // This protocol allows 31 characters for customer and location, against 23 in the page
            // format.
            if (Zakaznik.Length > 31)
            {
                Zakaznik = Zakaznik.Remove(31);
            }

            if (Umisteni.Length > 31)
            {
                Umisteni = Umisteni.Remove(31);
            }

            // Without PovolenoSendDB no switch is requested, is115200Bd normally stays false, and
            // the check below returns false.
            if (PovolenoSendDB)
                if (!PrepnoutHighSpeedRP2())
                    return false;

            if (!is115200Bd)
                return false;

            // Packets are assembled in place. Bytes 0–2 are left for the length and command that
            // DokonceniSendDBPaketuRP2 writes, so data starts at offset 3.
            byte[] bufferData = new byte[DevMaxBufLen];
            byte[] bufferPageTemp = new byte[100];
            byte MeasID = 0;
            bool spotrebicExtra = false;

            Encoding ANSI_1250 = Encoding.GetEncoding(1250);

            SeznamPaketu.Clear();

            int posun = 3;
            bufferData[posun++] = 1;       //header cmd
            bufferData[posun++] = 2;       //trida
            //zakaznik
            bufferData[posun++] = 48;       //Name[]
            bufferPageTemp = ANSI_1250.GetBytes(Zakaznik);
            Array.Copy(bufferPageTemp, 0, bufferData, posun, bufferPageTemp.Length);
            posun += bufferPageTemp.Length;
            bufferData[posun++] = 0;
            //umisteni
            bufferData[posun++] = 3;        //trida
            bufferData[posun++] = 32;       //Umisteni[]
            bufferPageTemp = ANSI_1250.GetBytes(Umisteni);
            Array.Copy(bufferPageTemp, 0, bufferData, posun, bufferPageTemp.Length);
            posun += bufferPageTemp.Length;
            bufferData[posun++] = 0;

            foreach (Spotrebic spot in SendSeznamSpotrebicu)
            {
                string ID = spot.IdText;

                // An empty ID is replaced by "EMPTY ID-" followed by the current seconds and
                // milliseconds. The 1 ms sleep keeps the next generated name from matching this
                // one.
                if (ID.Length == 0)
                {
                    ID = "EMPTY ID-" + DateTime.Now.Second.ToString("D2") + DateTime.Now.Millisecond.ToString("D3");
                    Thread.Sleep(1);
                }
                else if (ID.Length > 20)
                {
                    ID = ID.Remove(20);
                }

                // The first template closes the current section with the MeasEnd and StoreEnd
                // tags, flushes it as its own packet and opens a new section. Later templates, and
                // any appliance listed after the first template, go into that same section.
                if ((ID[0] == '\u0018') && !spotrebicExtra)
                {
                    bufferData[posun++] = 243;        //MeasEnd
                    bufferData[posun++] = 242;        //StoreEnd

                    posun--;    //od cmd se pocita poprve od soucasne+1 pozice je data, ale pak se musi tisknout od soucasne pozice bez cmd
                    SeznamPaketu.Add(DokonceniSendDBPaketuRP2(bufferData, posun));

                    bufferData = new byte[DevMaxBufLen];
                    posun = 3;

                    bufferData[posun++] = 2;       //trida
                    //zakaznik
                    bufferData[posun++] = 48;       //Name[]
                    // The new section's customer and location names are character 24 followed by
                    // "templ", the same marker character that identifies template IDs.
                    bufferPageTemp = ANSI_1250.GetBytes((char)24 + "templ");
                    Array.Copy(bufferPageTemp, 0, bufferData, posun, bufferPageTemp.Length);
                    posun += bufferPageTemp.Length;
                    bufferData[posun++] = 0;
                    //umisteni
                    bufferData[posun++] = 3;        //trida
                    bufferData[posun++] = 32;       //Umisteni[]
                    bufferPageTemp = ANSI_1250.GetBytes((char)24 + "templ");
                    Array.Copy(bufferPageTemp, 0, bufferData, posun, bufferPageTemp.Length);
                    posun += bufferPageTemp.Length;
                    bufferData[posun++] = 0;

                    spotrebicExtra = true;
                }
                // pocetHodnot counts appliances, measured values and the closing tags, and is
                // checked against the 48000 limit below.
                pocetHodnot++;

                bufferData[posun++] = 4;        //trida Spotrebic
                bufferData[posun++] = 80;       //Spotrebice[0]

                bufferPageTemp = ANSI_1250.GetBytes(ID);
                // Copies ID.Length bytes, which equals the encoded length because windows-1250
                // encodes each character as one byte.
                Array.Copy(bufferPageTemp, 0, bufferData, posun, ID.Length);
                posun += ID.Length;
                bufferData[posun++] = 0;

                // Once fewer than 50 bytes of DevMaxBufLen remain, the packet is flushed and a new
                // one started. This leaves room for the next item; a measured-value entry takes 17
                // bytes.
                if (posun >= DevMaxBufLen - 50)
                {
                    posun--;
                    SeznamPaketu.Add(DokonceniSendDBPaketuRP2(bufferData, posun));

                    bufferData = new byte[DevMaxBufLen];
                    posun = 3;
                }

                //moduly spotrebice
                if (spot.Sequence.Length > 0)
                {
                    // Tag 93 is followed by a flags byte of 128, which sets bit 7. On download
                    // that bit makes DatabazeDekodovani_REVEXprofi2 rebuild Sequence from the
                    // stored values.
                    bufferData[posun++] = 93;       //Spotrebic[] //ANSI
                    bufferData[posun++] = 128;      //Flags

                    object[] StrArray;
                    StrArray = spot.Sequence.Replace(" ", "").Split(',');

                    foreach (string item in StrArray)
                    {
                        switch (item)
                        {
                            case "Rpe":
                                //R_PE
                                MeasID = 129;
                                break;
                            case "Rpe10A":
                                //R_PE10A
                                MeasID = 130;
                                break;
                            case "U10A":
                                //U10A
                                MeasID = 131;
                                break;
                            // RisoM_PE is sent as 154 when the same sequence also contains RisoM_W
                            // or RisoW_PE, and as 132 otherwise.
                            case "RisoM_PE":
                                //RisoM_PE | RisoW_PE | RisoM_W
                                if (spot.Sequence.Contains("RisoM_W") || spot.Sequence.Contains("RisoW_PE"))
                                    MeasID = 154;
                                else
                                    MeasID = 132;//RisoM_PE.Value | RisoW_PE.Value
                                break;
                            case "RisoM_PE250":
                                //RisoM_PE.Value250V
                                MeasID = 133;
                                break;
                            case "RisoM_PE100":
                                //RisoM_PE.Value100V
                                MeasID = 134;
                                break;
                            case "IdirEq":
                                //Idir_EQ
                                MeasID = 135;
                                break;
                            case "IdirEqR":
                                //Idir_EQ rele
                                MeasID = 136;
                                break;
                            case "IdirExt":
                                //Idir_EQ ext
                                MeasID = 137;
                                break;
                            case "IdifEq":
                                //Idif_EQ
                                MeasID = 138;
                                break;
                            case "IdifEqR":
                                //Idif_EQ rele
                                MeasID = 139;
                                break;
                            case "IdifExt":
                                //Idif_EQ ext
                                MeasID = 140;
                                break;
                            case "IaltEq":
                                //IaltEq
                                MeasID = 141;
                                break;
                            case "P":
                                //P
                                MeasID = 142;
                                break;
                            case "S":
                                //S
                                MeasID = 143;
                                break;
                            case "PExt":
                                //P External
                                MeasID = 145;
                                break;
                            case "SExt":
                                //S External
                                MeasID = 146;
                                break;
                            case "IEqExt":
                                //IEq External
                                MeasID = 147;
                                break;
                            case "IEq":
                                //IEq
                                MeasID = 148;
                                break;
                            case "Uline":
                                //Uline
                                MeasID = 149;
                                break;
                            case "RisoM_W":
                                //RisoM_W
                                MeasID = 152;
                                break;
                            case "RisoW_PE":
                                //RisoW_PE
                                MeasID = 153;
                                break;
                            case "IdirW":
                                //IdirW
                                MeasID = 161;
                                break;
                            case "IdirWR":
                                //IdirW rele
                                MeasID = 164;
                                break;
                            case "Uo_Vrms":
                                //Uo_Vrms
                                MeasID = 167;
                                break;
                            case "Uo_Vpp":
                                //Uo_Vpp
                                MeasID = 168;
                                break;
                            case "IdirTouch":
                                //IdirTouch
                                MeasID = 169;
                                break;
                            case "IdifTouch":
                                //IdifTouch
                                MeasID = 170;
                                break;
                            case "IaltPat":
                                //IaltPatient
                                MeasID = 171;
                                break;
                            case "IdirPat":
                                //IdirPatient
                                MeasID = 173;
                                break;
                            case "IdirPatB":
                                //IdirPatient Bonding
                                MeasID = 174;
                                break;
                            // Tokens without a code get 0 and produce no entry. They are still
                            // counted neither as values nor toward packet size.
                            default:
                                MeasID = 0;
                                break;
                        }

                        if (MeasID != 0)
                        {
                            pocetHodnot++;
                            // Each entry is tag 95, the measurement ID, a zero float, a zero byte,
                            // 32, a zero byte and two fixed 4-byte limit values. On download the
                            // same bytes are read as ID, Value, RD, a zero-terminated unit and 8
                            // limit bytes.
                            bufferData[posun++] = 95;       //MeasVal[] //ANSI
                            bufferData[posun++] = MeasID;   //MeasXX
                            bufferPageTemp = new byte[4]; //bufferPageTemp bude Value
                            Array.Copy(bufferPageTemp, 0, bufferData, posun, bufferPageTemp.Length);
                            posun += bufferPageTemp.Length;
                            bufferData[posun++] = 0;
                            bufferData[posun++] = 32;
                            bufferData[posun++] = 0;
                            bufferPageTemp = new byte[] { 0x00, 0x50, 0xC3, 0xC7 }; //Npos
                            Array.Copy(bufferPageTemp, 0, bufferData, posun, bufferPageTemp.Length);
                            posun += bufferPageTemp.Length;
                            bufferPageTemp = new byte[] { 0x00, 0x50, 0xC3, 0xC7 }; //Nneg
                            Array.Copy(bufferPageTemp, 0, bufferData, posun, bufferPageTemp.Length);
                            posun += bufferPageTemp.Length;

                            if (posun >= DevMaxBufLen - 50)
                            {
                                posun--;
                                SeznamPaketu.Add(DokonceniSendDBPaketuRP2(bufferData, posun));

                                bufferData = new byte[DevMaxBufLen];
                                posun = 3;
                            }
                        }
                    }
                }

                // 244 closes the appliance, and on download the decoder creates the finished
                // record when it sees this tag.
                bufferData[posun++] = 244;            //konec spotrebice
            }

            // Pending data is flushed first, so the closing tags and the device block always start
            // a fresh packet.
            if (posun != 3)
            {
                posun--;
                SeznamPaketu.Add(DokonceniSendDBPaketuRP2(bufferData, posun));

                bufferData = new byte[DevMaxBufLen];
                posun = 3;
            }
            // The three end tags written next are counted as entries too.
            pocetHodnot += 3;
            bufferData[posun++] = 243;        //MeasEnd
            bufferData[posun++] = 242;        //StoreEnd
            bufferData[posun++] = 241;        //DevEnd

            // Closing device block: section tags, three tagged zero-terminated texts, then the
            // CfgEnd and CdeviceEnd tags.
            bufferData[posun++] = 7;        //trida device
            bufferData[posun++] = 8;        //trida Device
            //nazev revexu
            bufferData[posun++] = 112;      //Cdevice[]
            bufferPageTemp = ANSI_1250.GetBytes("Name");
            Array.Copy(bufferPageTemp, 0, bufferData, posun, bufferPageTemp.Length);
            posun += bufferPageTemp.Length;
            bufferData[posun++] = 0;
            //verze revexu
            bufferData[posun++] = 113;      //Cdevice[]
            bufferPageTemp = ANSI_1250.GetBytes("Surname");
            Array.Copy(bufferPageTemp, 0, bufferData, posun, bufferPageTemp.Length);
            posun += bufferPageTemp.Length;
            bufferData[posun++] = 0;
            //cislo pocitace
            bufferData[posun++] = 114;      //Cdevice[]
            bufferPageTemp = ANSI_1250.GetBytes("Licence");
            Array.Copy(bufferPageTemp, 0, bufferData, posun, bufferPageTemp.Length);
            posun += bufferPageTemp.Length;
            bufferData[posun++] = 0;

            bufferData[posun++] = 248;//CfgEnd
            bufferData[posun++] = 247;//CdeviceEnd

            posun--;
            SeznamPaketu.Add(DokonceniSendDBPaketuRP2(bufferData, posun));

            bufferData = new byte[DevMaxBufLen];

            // More than 48000 counted entries sets MemoryOverflow. The speed is restored and
            // nothing is sent.
            if (pocetHodnot > 48000)
            {
                MemoryOverflow = true;

                PrepnoutNormalSpeedRP2();

                return false;
            }

            int location = 0;

            // The loop runs while the device allows sending. A cmdNewEndDB reply clears
            // PovolenoSendDB and ends it before every packet is sent, and the method still goes on
            // to return true.
            while (PovolenoSendDB)
            {
                TxBuf = new byte[SeznamPaketu[location].Length];
                Array.Copy(SeznamPaketu[location], TxBuf, SeznamPaketu[location].Length);
                OdeslaniDat(TxBuf);
                if (ChangeProgress != null)
                    ChangeProgress(location + 1, SeznamPaketu.Count);
                if (!PrijemDat(2000, 3))
                {
                    PrepnoutNormalSpeedRP2();

                    return false;
                }

                // Here the counter runs from 5 down to 0, so five resend requests in a row for one
                // packet abandon the upload.
                if (Resend)
                {
                    ZbyvaRepeat--;
                    if (ZbyvaRepeat == 0)
                    {
                        PrepnoutNormalSpeedRP2();

                        return false;
                    }
                }
                else
                {
                    location++;
                    ZbyvaRepeat = 5;
                    if (location == SeznamPaketu.Count)
                    {
                        break;
                    }
                }
            }

            // Restored before disconnecting, so the device returns to normal speed.
            PrepnoutNormalSpeedRP2();

            Odpojit();

            if (ErrorCnt > 0)
            {
                LogREVEXprofi("Communication: " + ErrorCnt.ToString() + " repeated sending");
            }

            return true;
        }

        /// <summary>
        /// Sent in two-byte framing because it runs while is115200Bd is true. The device's
        /// cmdSwitchMode0 reply makes DekodovaniPaketu retune to 57600 and clear the flag. Every
        /// caller ignores the result.
        /// </summary>
        private bool PrepnoutNormalSpeedRP2()
        {
            // Two-byte framing: length 0x0002 counts the command and the trailing byte.
            TxBuf = new byte[4] { 0x00, 0x02, cmdSwitchMode0, 0x7C };

            OdeslaniDat(TxBuf);

            if (!PrijemDat(500, 3))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sent in one-byte framing while the port is still at normal speed. Success means only
        /// that some known reply decoded, so callers test is115200Bd afterwards.
        /// </summary>
        private bool PrepnoutHighSpeedRP2()
        {
            TxBuf = new byte[3] { 0x02, cmdSwitchMode1, 0x7D };

            OdeslaniDat(TxBuf);

            if (!PrijemDat(500, 3))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Finishes a high-speed packet in place. delka is the index of the last data byte, and it
        /// is also the big-endian length, because the length counts from the command at offset 2 up
        /// to that byte plus the checksum at delka + 1. Example: data at offsets 3–9 gives delka 9
        /// and an 11-byte frame, and OdeslaniDat sends 9 + 2 = 11. The same array is returned, so
        /// callers allocate a new one before building the next packet.
        /// </summary>
        private byte[] DokonceniSendDBPaketuRP2(byte[] fronta, int delka)
        {
            fronta[0] = (byte)(delka >> 8);
            fronta[1] = (byte)(delka & 0xff);
            fronta[2] = cmdWriteDBData;
            fronta[delka + 1] = Prenos.CalcCSum(fronta, 2);
            return fronta;
        }

        /// <summary>
        /// Works from SeznamPaketu as filled by ReadDB and sends nothing to the device. The choice
        /// follows isQUAVOTIXProfi2, so it must be made in the same session that downloaded the
        /// data.
        /// </summary>
        public List<ZaznamDownl> DatabazeDekodovani()
        {
            if (isQUAVOTIXProfi2)
            {
                return DatabazeDekodovani_REVEXprofi2();
            }

            return DatabazeDekodovani_REVEXprofi();
        }

        /// <summary>
        /// Provádí dekódování paketů načtených ze SPI testeru. Pomocí 2 listů naplní data do třídy ZaznamDownl.
        /// </summary>
        private List<ZaznamDownl> DatabazeDekodovani_REVEXprofi()
        {
            // Runs in three stages. Each page is split into four 32-byte records, which are sorted
            // by type into appliance, measurement and module lists. Appliances whose Prev chain
            // cannot be traced are dropped. Each remaining appliance becomes a ZaznamDownl, with
            // its sequence text taken from the module list and its values from its chain of
            // measurement records.
            int slot = 0;
            int cisloZaznamu = 0;
            byte[] data = new byte[32];
            List<TSpotrebicREVEXprofi> Spotrebice = new List<TSpotrebicREVEXprofi>();
            List<TSpotrebicREVEXprofi> VysledneSpotrebice = new List<TSpotrebicREVEXprofi>();
            List<TMereniREVEXprofi> Mereni = new List<TMereniREVEXprofi>();
            List<TPostupREVEXprofi> ModulPostupu = new List<TPostupREVEXprofi>();
            List<int> seznamPlatnychSpotrebicuCnt = new List<int>();

            foreach (byte[] buf in SeznamPaketu)
            {
                slot = 0;
                while (slot < 4)
                {
                    Array.Copy(buf, 2 + slot * 32, data, 0, 32);

                    // Record number = big-endian page number × 4 + slot, the numbering the header
                    // links use. Example: page 3, slot 2 is record 14.
                    cisloZaznamu = ((256 * buf[0]) + buf[1]) * 4 + slot;

                    switch (data[0])
                    {
                        // Customer and location records (type 1) carry nothing the result needs
                        // and are skipped.
                        case 1:     //hlavicka desky
                            break;
                        case 2:     //zaznam spotrebice
                            TSpotrebicREVEXprofi spotrebic = new TSpotrebicREVEXprofi();

                            spotrebic.Cnt = cisloZaznamu;
                            spotrebic.Header = DekodovaniHeaderRP(data);
                            spotrebic.Date = Prenos.DateStamp(data, 8);
                            spotrebic.Time = Prenos.TimeStamp(data, 8);
                            // With the correction on, a year from 2000 to 2018 gains 20 years. The
                            // rebuilt DateTime keeps only year, month and day; the time of day is
                            // stored separately in Time.
                            if (makeCorrectionDate)
                            {
                                if (spotrebic.Date.Year >= 2000 && spotrebic.Date.Year <= 2018)
                                {
                                    spotrebic.Date = new DateTime(spotrebic.Date.Year + 20, spotrebic.Date.Month, spotrebic.Date.Day);
                                }
                            }
                            // These offsets match what SendDB_REVEXprofi writes: date at 8–11,
                            // module index at 12, result or flags at 13, ID from 14.
                            spotrebic.SeqIdx = data[12];
                            spotrebic.Result = data[13];
                            spotrebic.ID = Prenos.PrevodPoleToString(data, 14, "iso-8859-2");

                            Spotrebice.Add(spotrebic);
                            // The record goes into both lists: Spotrebice is iterated below while
                            // VysledneSpotrebice loses the records that fail the chain check.
                            VysledneSpotrebice.Add(spotrebic);
                            break;
                        case 3:     //zaznam mereni
                            TMereniREVEXprofi mereni = new TMereniREVEXprofi(0);

                            mereni.Cnt = cisloZaznamu;
                            mereni.Header = DekodovaniHeaderRP(data);
                            for (int i = 0; i < 6; i++)
                            {
                                // Six 32-bit words read with BitConverter in the machine's byte
                                // order start at offset 8 and fill the rest of the slot: 8 + 24 =
                                // 32.
                                mereni.Record[i] = BitConverter.ToInt32(data, 8 + i * 4);
                            }

                            Mereni.Add(mereni);
                            break;
                        case 8:     //modul pro spotrebice
                            TPostupREVEXprofi modul = new TPostupREVEXprofi();

                            modul.Cnt = cisloZaznamu;
                            modul.Header = DekodovaniHeaderRP(data);
                            modul.Idx = data[8];
                            // The mask occupies bytes 9–12, the same little-endian position
                            // SendDB_REVEXprofi writes it to.
                            modul.Mask = BitConverter.ToInt32(data, 9);
                            modul.ID = Prenos.PrevodPoleToString(data, 13, "iso-8859-2");

                            ModulPostupu.Add(modul);
                            break;
                        default:
                            break;
                    }
                    slot += 1;
                }
            }

            // GetPrevSpotrebicRP returns a default struct when the chain breaks, and comparing
            // hash codes with a fresh default struct detects that case. Accepted appliances have
            // their Cnt recorded, so a later one whose Prev points at them is accepted without
            // another walk.
            foreach (TSpotrebicREVEXprofi spot in Spotrebice)
            {
                TSpotrebicREVEXprofi prevSpot = GetPrevSpotrebicRP(spot, VysledneSpotrebice, seznamPlatnychSpotrebicuCnt);

                if (prevSpot.GetHashCode() == (new TSpotrebicREVEXprofi()).GetHashCode())
                {
                    VysledneSpotrebice.Remove(spot);
                }
                else
                {
                    seznamPlatnychSpotrebicuCnt.Add(spot.Cnt);
                }
            }

            ZaznamDownl downl = new ZaznamDownl();
            List<string> seznamModulu = new List<string>();
            List<ZaznamDownl> seznamCelychSpotrebicu = new List<ZaznamDownl>();
            int measVal = 0;
            string strMeasVal = "";
            float floatMeasVal = 0;
            int j = 0;
            int modes = 0;
            bool highVoltage = false;
            int nextMeasCnt = 0;

            // 256 empty entries let any byte-sized module index, 255 included, be looked up
            // directly. An appliance whose SeqIdx has no module gets an empty sequence.
            for (int i = 0; i <= 255; i++)
            {
                seznamModulu.Add("");
            }

            foreach (TPostupREVEXprofi modul in ModulPostupu)
            {
                strMeasVal = "";

                // Reverse of the mask built in SendDB_REVEXprofi. Bit 5 is reported as RisoM_PE
                // whichever voltage variant set it, and bit 17 expands to both P and S.
                if ((modul.Mask & (1 << 2)) != 0) strMeasVal += "Rpe,";
                if ((modul.Mask & (1 << 3)) != 0) strMeasVal += "Rpe10A,";
                if ((modul.Mask & (1 << 4)) != 0) strMeasVal += "U10A,";
                if ((modul.Mask & (1 << 5)) != 0) strMeasVal += "RisoM_PE,";
                if ((modul.Mask & (1 << 6)) != 0) strMeasVal += "IaltEq,";
                if ((modul.Mask & (1 << 7)) != 0) strMeasVal += "IdirEq,";
                if ((modul.Mask & (1 << 8)) != 0) strMeasVal += "IdirEqR,";
                if ((modul.Mask & (1 << 9)) != 0) strMeasVal += "IdifEq,";
                if ((modul.Mask & (1 << 10)) != 0) strMeasVal += "IdifEqR,";
                if ((modul.Mask & (1 << 12)) != 0) strMeasVal += "IdirTouch,";
                if ((modul.Mask & (1 << 13)) != 0) strMeasVal += "IdifTouch,";
                if ((modul.Mask & (1 << 14)) != 0) strMeasVal += "IdirExt,";
                if ((modul.Mask & (1 << 15)) != 0) strMeasVal += "IdifExt,";
                if ((modul.Mask & (1 << 16)) != 0) strMeasVal += "IEq,";
                if ((modul.Mask & (1 << 17)) != 0) strMeasVal += "P,S,";

                if (strMeasVal.Length > 0)
                    strMeasVal = strMeasVal.Remove(strMeasVal.Length - 1);

                // The first module with a given Idx wins; later modules with the same Idx are
                // ignored.
                if (seznamModulu[modul.Idx] == "")
                {
                    seznamModulu.RemoveAt(modul.Idx);
                    seznamModulu.Insert(modul.Idx, strMeasVal);
                }
            }

            foreach (TSpotrebicREVEXprofi spot in VysledneSpotrebice)
            {
                downl = new ZaznamDownl();
                downl.IdText = spot.ID;
                downl.Date = spot.Date;
                downl.Time = spot.Time;
                downl.Sequence = seznamModulu[spot.SeqIdx];

                // An appliance dated DateTime(1970, 1, 1) gets 2 in every result field and no
                // measurement values.
                if (downl.Date == new DateTime(1970, 1, 1))
                {
                    downl.ResultTotal = 2;
                    downl.ResultVisual = 2;
                    downl.ResultFunct = 2;
                    downl.ResultMeas = 2;
                    seznamCelychSpotrebicu.Add(downl);
                    continue;
                }

                // Result bits 2–3 (visual) and 4–5 (function) map 0 → 2, 1 → 0 and 2 → 1; the
                // value 3 leaves the field unchanged. Example: Result 0x14 gives visual 0 and
                // function 0, so ResultTotal becomes 0.
                modes = spot.Result & (3 << 2);         // vizualni test
                switch (modes)
                {
                    case (0 << 2):
                        downl.ResultVisual = 2;
                        break;
                    case (1 << 2):
                        downl.ResultVisual = 0;
                        break;
                    case (2 << 2):
                        downl.ResultVisual = 1;
                        break;
                }

                modes = spot.Result & (3 << 4);         // test funkce
                switch (modes)
                {
                    case (0 << 4):
                        downl.ResultFunct = 2;
                        break;
                    case (1 << 4):
                        downl.ResultFunct = 0;
                        break;
                    case (2 << 4):
                        downl.ResultFunct = 1;
                        break;
                }

                // ResultMeas is set to 1 for every dated appliance; no measured value changes it.
                downl.ResultMeas = 1;

                if (downl.ResultVisual == 0 || downl.ResultFunct == 0)
                {
                    downl.ResultTotal = 0;
                }
                else
                {
                    downl.ResultTotal = 1;
                }
                ///////////// vysokonapeovy test
                modes = spot.Result & (3 << 6);
                // Both bits 6–7 set mark a high-voltage test, which reroutes value codes 2–4 to
                // insulation fields below. Both clear turns the flag off. The other two patterns
                // leave highVoltage as it was.
                switch (modes)
                {
                    case (0 << 6):
                        highVoltage = false;
                        break;
                    case (3 << 6):
                        highVoltage = true;
                        break;
                    default:
                        break;
                }
                /////////////
                nextMeasCnt = spot.Header.Child;
                // Follows the measurement chain. It starts at the appliance's Child record number
                // and moves to each matched record's Next, matching records in the order they
                // appear in Mereni. 8191 stops the chain.
                foreach (TMereniREVEXprofi mereni in Mereni)
                {
                    if (nextMeasCnt != 8191 && nextMeasCnt == mereni.Cnt)
                    {
                        nextMeasCnt = mereni.Header.Next;
                        for (j = 0; j < 6; j++)
                        {
                            // Each word holds a value code in its top byte (0 ends the record),
                            // format flags in the next byte and the raw value in the low 16 bits.
                            // Flag bits 0–1 give the number of decimals. Example: 0x010204D2 is
                            // code 1 with two decimals and 1234, which becomes "12.34" with the
                            // current culture's separator.
                            if ((mereni.Record[j] >> 24) == 0)  // konec zaznamu
                                break;

                            measVal = mereni.Record[j] & 0xffff;

                            floatMeasVal = (float)measVal;

                            modes = ((mereni.Record[j] & 0x00ff0000) >> 16) & 3;     //zjistena pocet des.mist
                            switch (modes)
                            {
                                case 1:
                                    floatMeasVal /= 10;
                                    strMeasVal = floatMeasVal.ToString("0.0");
                                    break;
                                case 2:
                                    floatMeasVal /= 100;
                                    strMeasVal = floatMeasVal.ToString("0.00");
                                    break;
                                case 3:
                                    floatMeasVal /= 1000;
                                    strMeasVal = floatMeasVal.ToString("0.000");
                                    break;
                                default:
                                    strMeasVal = floatMeasVal.ToString();
                                    break;
                            }

                            // Flag bits 4–5 select a variant: 0, 16, 32 or 48. Codes 4, 6 and 8
                            // use it below.
                            modes = ((mereni.Record[j] & 0x00ff0000) >> 16) & 48;     //zmena prefixu hodnoty
                            // Flag bits 6–7 equal to 2 replace the text with an over-range string
                            // chosen by code, highVoltage and variant. A value of 3 replaces it
                            // with "<20,00" for codes 1 and 2.
                            switch (((mereni.Record[j] & 0x00ff0000) >> 16) >> 6)
                            {
                                case 2:     //zvetseni
                                    switch (mereni.Record[j] >> 24)
                                    {
                                        case 1:
                                            strMeasVal = ">20,00";
                                            break;
                                        case 2:
                                            if (highVoltage)
                                                strMeasVal = ">100,0";
                                            else
                                                strMeasVal = ">2,000";
                                            break;
                                        case 3:
                                            if (highVoltage)
                                                strMeasVal = ">100,0";
                                            else
                                                strMeasVal = ">20,00";
                                            break;
                                        case 4:  // RisoM_PE
                                            if (modes == 0 || modes == 16)
                                                strMeasVal = ">100,0";
                                            if (modes == 32)
                                                strMeasVal = ">20,00";
                                            break;
                                    }
                                    break;
                                case 3:     //zmenseni
                                    switch (mereni.Record[j] >> 24)
                                    {
                                        case 1:
                                        case 2:
                                            strMeasVal = "<20,00";
                                            break;
                                    }
                                    break;
                                default:
                                    break;
                            }

                            // The value code selects the field. With highVoltage, codes 2, 3 and 4
                            // are stored as RisoM_PE, RisoW_PE and RisoM_W. Otherwise the variant
                            // picks RisoM_PE, RisoM_PE250 or RisoM_PE100 for code 4, and the basic
                            // or Ext field for codes 6 and 8. Codes without a case are dropped.
                            switch (mereni.Record[j] >> 24)
                            {
                                case 1:     //R_PE
                                    downl.Rpe = strMeasVal;
                                    break;
                                case 2:     //R_PE10A
                                    if (highVoltage)
                                        downl.RisoM_PE = strMeasVal;
                                    else
                                        downl.Rpe10A = strMeasVal;
                                    break;
                                case 3:     //U10A
                                    if (highVoltage)
                                        downl.RisoW_PE = strMeasVal;
                                    else
                                        downl.U10A = strMeasVal;
                                    break;
                                case 4:     //RisoM_PE
                                    if (highVoltage)
                                        downl.RisoM_W = strMeasVal;
                                    else
                                    {
                                        if (modes == 0)//vysokonapetova a radove rozliseni
                                            downl.RisoM_PE = strMeasVal;
                                        if (modes == 16)
                                            downl.RisoM_PE250 = strMeasVal;
                                        if (modes == 32)
                                            downl.RisoM_PE100 = strMeasVal;
                                    }
                                    break;
                                case 5:     //IaltEQ
                                    downl.IaltEq = strMeasVal;
                                    break;
                                case 6:     //IdirEQ
                                    if (modes == 0)//IdirEq
                                        downl.IdirEq = strMeasVal;
                                    if (modes == 16)//IdirEq Ext
                                        downl.IdirExt = strMeasVal;
                                    break;
                                case 7:     //IdirEQ - rele
                                    downl.IdirEqR = strMeasVal;
                                    break;
                                case 8:     //IdifEQ
                                    if (modes == 0)//IdifEq
                                        downl.IdifEq = strMeasVal;
                                    if (modes == 16)//IdifEq Ext
                                        downl.IdifExt = strMeasVal;
                                    break;
                                case 9:     //IdifEQ - rele
                                    downl.IdifEqR = strMeasVal;
                                    break;
                                case 13:    //Apparent power - apparent three phases
                                    downl.S = strMeasVal;
                                    break;
                                case 14:    //Active power - active three phases
                                    downl.P = strMeasVal;
                                    break;
                                case 15:    //IEq Ext
                                    downl.IEqExt = strMeasVal;
                                    break;
                                case 16:     //IdirW
                                    downl.IdirW = strMeasVal;
                                    break;
                                case 17:     //IdirW rele
                                    downl.IdirWR = strMeasVal;
                                    break;
                                case 20:     //Uo_Vrms
                                    downl.Uo_Vrms = strMeasVal;
                                    break;
                                case 21:     //Uo_Vpp
                                    downl.Uo_Vpp = strMeasVal;
                                    break;

                            }
                        }
                    }
                }

                seznamCelychSpotrebicu.Add(downl);
            }

            return seznamCelychSpotrebicu;
        }

        /// <summary>
        /// Provádí dekódování paketů načtených ze SPI testeru. Pomocí 1 listu naplní data do třídy ZaznamDownl.
        /// </summary>
        private List<ZaznamDownl> DatabazeDekodovani_REVEXprofi2()
        {
            // Walks every downloaded byte as one continuous stream, keeping the state in rp2,
            // measVal, scitadlo and reload from one packet to the next, because the sender splits
            // appliances across packets. Tag 4 starts an appliance, the tags that follow fill it,
            // and tag 244 finishes it and adds it to the result.
            ZaznamRP2 rp2 = ZaznamRP2.None;
            MeasValRP2 measVal = MeasValRP2.Name;

            List<ZaznamDownl> VysledneSpotrebice = new List<ZaznamDownl>();
            ZaznamDownl downl = new ZaznamDownl();
            TMeasValREVEXprofi2 mVal = new TMeasValREVEXprofi2();
            List<TMeasValREVEXprofi2> helpMView = new List<TMeasValREVEXprofi2>();

            int scitadlo = 0;
            byte[] reload = new byte[0];
            string helpStr;
            bool sestavitSekvenci = false;

            // The packets come from ReadDB_REVEXprofi2 without length, command or checksum bytes,
            // so every byte here is stream content.
            foreach (byte[] buf in SeznamPaketu)
            {
                foreach (byte bajt in buf)
                {
                    // Start and end tags are recognised only between fields (None or DevHeader),
                    // so a 4 or 244 inside a payload is not mistaken for them.
                    if (rp2 == ZaznamRP2.None || rp2 == ZaznamRP2.DevHeader)
                    {
                        switch (bajt)
                        {
                            case 4:     //zacatek spotrebice
                                downl = new ZaznamDownl();
                                rp2 = ZaznamRP2.DevHeader;
                                helpMView = new List<TMeasValREVEXprofi2>();
                                mVal = new TMeasValREVEXprofi2();
                                break;
                            case 244:                  //konec spotrebice
                                rp2 = ZaznamRP2.None;
                                if (downl.Date == new DateTime(1970, 1, 1))
                                {
                                    downl.ResultTotal = 2;
                                    downl.ResultVisual = 2;
                                    downl.ResultFunct = 2;
                                    downl.ResultMeas = 2;
                                    helpStr = "";
                                }
                                else
                                {
                                    // Any dated appliance gets 1 for ResultTotal and ResultMeas.
                                    // ResultVisual and ResultFunct come from the entries with IDs
                                    // 176 and 177.
                                    downl.ResultTotal = 1;
                                    downl.ResultMeas = 1;
                                }

                                downl.Sequence = "";

                                foreach (TMeasValREVEXprofi2 measV in helpMView)
                                {
                                    // A Value of exactly -100000 produces an empty text. The RD
                                    // override below can still replace it.
                                    if (measV.Value == -100000)
                                    {
                                        helpStr = "";
                                    }
                                    else
                                    {
                                        switch (measV.ID)
                                        {
                                            case 0x8E:  // 142 Active power - active three phases
                                            case 0x8F:  // 143 Apparent power - apparent three phases
                                            case 0x91:  // 145 P
                                            case 0x92:  // 146 S
                                                helpStr = measV.Value.ToString("0");
                                                break;
                                            case 0x82:  // 130 R_PE10A
                                            case 0x83:  // 131 U10A
                                            case 0x89:  // 137 IdirEq Ext
                                            case 0x8c:  // 140 IdifEq Ext
                                                helpStr = measV.Value.ToString("0.00");
                                                break;
                                            case 0x93:  // 147 IEq Ext
                                            case 0x94:  // 148 IEq
                                            case 0x95:  // 149 Uline
                                            case 0xa7:  // 167 Uo_Vrms
                                            case 0xa8:  // 168 Uo_Vpp
                                                helpStr = measV.Value.ToString("0.0");
                                                break;
                                            default:
                                                // Values above 9.999 get two decimals and at least
                                                // two integer digits; smaller ones get three
                                                // decimals. Example: 12.5 becomes "12.50" and 5
                                                // becomes "5.000", with the current culture's
                                                // separator.
                                                if (measV.Value > 9.999)
                                                    helpStr = measV.Value.ToString("00.00");
                                                else
                                                    helpStr = measV.Value.ToString("0.000");
                                                break;
                                        }
                                    }

                                    // Low-nibble RD values 4 to 9 replace the text with a fixed
                                    // out-of-range string; other values keep the formatted number.
                                    switch (measV.RD & 0x0F)
                                    {
                                        case 4://menši 1% mereneho rozsahu | vetší jak 100000%
                                            helpStr = ">100,0";
                                            break;
                                        case 5://menši 1% mereneho rozsahu | vetší jak 10000%
                                            helpStr = ">10,00";
                                            break;
                                        case 6://IdirEQ OTEVRENO
                                            helpStr = ">20,00";
                                            break;
                                        case 7://vetší jak 100000%
                                            helpStr = "<100,0";
                                            break;
                                        case 8:  // vysokonapetova a radove rozliseni | REnull
                                            helpStr = ">2,000";
                                            break;
                                        case 9:
                                            helpStr = ">1,999";
                                            break;
                                        default:
                                            break;
                                    }
                                    // An appliance dated DateTime(1970, 1, 1) gets empty texts
                                    // even when values were stored.
                                    if (downl.Date == new DateTime(1970, 1, 1))
                                    {
                                        helpStr = "";
                                    }

                                    // Each ID sets one field. When the appliance's flags byte had
                                    // bit 7 set, the matching sequence token is also appended to
                                    // Sequence. IDs 169 and 170 append both the plain token and
                                    // its TouchR form.
                                    switch (measV.ID)
                                    {
                                        case 0x81:  // 129 R_PE
                                            downl.Rpe = helpStr;
                                            if (sestavitSekvenci)
                                                downl.Sequence += "Rpe,";
                                            break;
                                        case 0x82:  // 130 R_PE10A
                                            downl.Rpe10A = helpStr;
                                            if (sestavitSekvenci)
                                                downl.Sequence += "Rpe10A,";
                                            break;
                                        case 0x83:  // 131 U10A
                                            downl.U10A = helpStr;
                                            if (sestavitSekvenci)
                                                downl.Sequence += "U10A,";
                                            break;
                                        case 0x84:  // 132 RisoM_PE
                                            downl.RisoM_PE = helpStr;
                                            if (sestavitSekvenci)
                                                downl.Sequence += "RisoM_PE,";
                                            break;
                                        case 0x85:  // 133 RisoM_PE 250V
                                            downl.RisoM_PE250 = helpStr;
                                            if (sestavitSekvenci)
                                                downl.Sequence += "RisoM_PE250,";
                                            break;
                                        case 0x86:  // 134 RisoM_PE 100V
                                            downl.RisoM_PE100 = helpStr;
                                            if (sestavitSekvenci)
                                                downl.Sequence += "RisoM_PE100,";
                                            break;
                                        case 0x87:  // 135 IdirEq
                                            downl.IdirEq = helpStr;
                                            if (sestavitSekvenci)
                                                downl.Sequence += "IdirEq,";
                                            break;
                                        case 0x88:  // 136 IdirEq rele
                                            downl.IdirEqR = helpStr;
                                            if (sestavitSekvenci)
                                                downl.Sequence += "IdirEqR,";
                                            break;
                                        case 0x89:  // 137 IdirEq ext
                                            downl.IdirExt = helpStr;
                                            if (sestavitSekvenci)
                                                downl.Sequence += "IdirExt,";
                                            break;
                                        case 0x8a:  // 138 IdifEq
                                            downl.IdifEq = helpStr;
                                            if (sestavitSekvenci)
                                                downl.Sequence += "IdifEq,";
                                            break;
                                        case 0x8b:  // 139 IdifEq rele
                                            downl.IdifEqR = helpStr;
                                            if (sestavitSekvenci)
                                                downl.Sequence += "IdifEqR,";
                                            break;
                                        case 0x8c:  // 140 IdifEq ext
                                            downl.IdifExt = helpStr;
                                            if (sestavitSekvenci)
                                                downl.Sequence += "IdifExt,";
                                            break;
                                        case 0x8d:  // 141 IaltEq
                                            downl.IaltEq = helpStr;
                                            if (sestavitSekvenci)
                                                downl.Sequence += "IaltEq,";
                                            break;
                                        case 0x8e:  // 142 Active power - active three phases
                                            downl.P = helpStr;
                                            if (sestavitSekvenci)
                                                downl.Sequence += "P,";
                                            break;
                                        case 0x8f:  // 143 Apparent power - apparent three phases
                                            downl.S = helpStr;
                                            if (sestavitSekvenci)
                                                downl.Sequence += "S,";
                                            break;
                                        case 0x91:  // 145 P
                                            downl.PExt = helpStr;
                                            if (sestavitSekvenci)
                                                downl.Sequence += "PExt,";
                                            break;
                                        case 0x92:  // 146 S
                                            downl.SExt = helpStr;
                                            if (sestavitSekvenci)
                                                downl.Sequence += "SExt,";
                                            break;
                                        case 0x93:  // 147 IEq Ext
                                            downl.IEqExt = helpStr;
                                            if (sestavitSekvenci)
                                                downl.Sequence += "IEqExt,";
                                            break;
                                        case 0x94:  // 148 IEq
                                            downl.IEq = helpStr;
                                            if (sestavitSekvenci)
                                                downl.Sequence += "IEq,";
                                            break;
                                        case 0x95:  // 149 Uline
                                            downl.Uline = helpStr;
                                            if (sestavitSekvenci)
                                                downl.Sequence += "Uline,";
                                            break;
                                        case 0x98:  // 152 RisoM_W
                                            downl.RisoM_W = helpStr;
                                            if (sestavitSekvenci)
                                                downl.Sequence += "RisoM_W,";
                                            break;
                                        case 0x99:  // 153 RisoW_PE
                                            downl.RisoW_PE = helpStr;
                                            if (sestavitSekvenci)
                                                downl.Sequence += "RisoW_PE,";
                                            break;
                                        case 0x9a:  // 154 RisoM_PE (100) | W_MPE (100)
                                            downl.RisoM_PE = helpStr;
                                            if (sestavitSekvenci)
                                                downl.Sequence += "RisoM_PE,";
                                            break;
                                        case 0xa1:  // 161 IdirW
                                            downl.IdirW = helpStr;
                                            if (sestavitSekvenci)
                                                downl.Sequence += "IdirW,";
                                            break;
                                        case 0xa4:  // 164 IdirW rele
                                            downl.IdirWR = helpStr;
                                            if (sestavitSekvenci)
                                                downl.Sequence += "IdirWR,";
                                            break;
                                        case 0xa7:  // 167 Uo_Vrms
                                            // For the two Uo values, an RD nibble of 4 gives
                                            // ">>>>" instead of the ">100,0" chosen above.
                                            if ((measV.RD & 0x0F) == 4)//menší než 2% hodnota < 2V
                                                downl.Uo_Vrms = ">>>>";
                                            else
                                                downl.Uo_Vrms = helpStr;
                                            if (sestavitSekvenci)
                                                downl.Sequence += "Uo_Vrms,";
                                            break;
                                        case 0xA8:  // 168 Uo_Vpp
                                            if ((measV.RD & 0x0F) == 4)//menší než 2% hodnota < 2V
                                                downl.Uo_Vpp = ">>>>";
                                            else
                                                downl.Uo_Vpp = helpStr;
                                            if (sestavitSekvenci)
                                                downl.Sequence += "Uo_Vpp,";
                                            break;
                                        case 0xa9:  // 169 IdirTouch
                                            downl.IdirTouch = helpStr;
                                            if (sestavitSekvenci)
                                                downl.Sequence += "IdirTouch,IdirTouchR,";
                                            break;
                                        case 0xaa:  // 170 IdifTouch
                                            downl.IdifTouch = helpStr;
                                            if (sestavitSekvenci)
                                                downl.Sequence += "IdifTouch,IdifTouchR,";
                                            break;
                                        case 0xab:  // 171 IaltPatient
                                            downl.IaltPat = helpStr;
                                            if (sestavitSekvenci)
                                                downl.Sequence += "IaltPat,";
                                            break;
                                        case 0xad:  // 173 IdirPatient
                                            downl.IdirPat = helpStr;
                                            if (sestavitSekvenci)
                                                downl.Sequence += "IdirPat,";
                                            break;
                                        case 0xae:  // 174 IdirPatient Bonding
                                            downl.IdirPatB = helpStr;
                                            if (sestavitSekvenci)
                                                downl.Sequence += "IdirPatB,";
                                            break;
                                        default:
                                            break;
                                    }
                                }

                                // Removes the trailing comma left by the last appended token.
                                if (downl.Sequence.Length > 0)
                                    downl.Sequence = downl.Sequence.Remove(downl.Sequence.Length - 1);

                                VysledneSpotrebice.Add(downl);
                                break;
                            default:
                                break;
                        }
                    }

                    // The same byte is then handled according to the current state. After tag 4
                    // that is DevHeader, which treats 4 as a tag without data.
                    switch (rp2)
                    {
                        case ZaznamRP2.None:
                            break;
                        case ZaznamRP2.DevHeader:
                            switch (bajt)
                            {
                                //ridici znaky bez dat
                                case 1:
                                case 2:
                                case 3:
                                case 4:
                                case 7:
                                case 8:
                                case 9:
                                case 241:
                                case 242:
                                case 243:
                                case 244:
                                case 247:
                                case 248:
                                case 249:
                                    break;
                                //zacatek spotrebice - komu patri SpotrebicDATA
                                case 0x50:  // 80 Spotrebice[]
                                    // Appliance ID: bytes are collected up to the zero terminator
                                    // into 51 bytes. For a longer ID the counter stops at the last
                                    // index, so later bytes keep overwriting it.
                                    rp2 = ZaznamRP2.IdText;
                                    reload = new byte[51];
                                    scitadlo = 0;
                                    break;
                                case 0x51:  // 81 DATA[]
                                case 0x52:  // 82 DATA[]
                                case 0x53:  // 83 DATA[]
                                case 0x54:  // 84 DATA[]
                                case 0x55:  // 85 DATA[]
                                case 0x56:  // 86 DATA[]
                                case 0x57:  // 87 DATA[]
                                case 0x58:  // 88 DATA[]
                                case 0x59:  // 89 DATA[]
                                case 0x5e:  // 94 blockI
                                case 0x60:  // 96 blockK
                                case 0x61:  // 97 blockL
                                case 0x62:  // 98 blockM
                                case 0x63:  // 99 blockN
                                case 0x64:  // 100 Uo
                                case 0x65:  // 101 Uo_Vrms
                                case 0x66:  // 102 Uo_Vpp
                                case 0x67:  // 103 DATA[]
                                case 0x68:  // 104 DATA[]
                                case 0x69:  // 105 DATA[]
                                case 0x6a:  // 106 DATA[]
                                case 0x6b:  // 107 DATA[]
                                case 0x6c:  // 108 DATA[]
                                case 0x6d:  // 109 DATA[]
                                case 0x6e:  // 110 DATA[]
                                case 0x6f:  // 111 DATA[]
                                    // These tags carry a zero-terminated string that is skipped.
                                    // reload is allocated but not filled.
                                    rp2 = ZaznamRP2.JinyString;
                                    reload = new byte[50];
                                    break;
                                case 0x5a:  // 90 blockE
                                case 0x5c:  // 92 blockG
                                    // These tags carry exactly one byte, which is skipped.
                                    rp2 = ZaznamRP2.JinyByte;
                                    break;
                                case 0x5b:  // 91 timestamp
                                    // The timestamp is the 4 bytes after the tag.
                                    rp2 = ZaznamRP2.Date;
                                    reload = new byte[4];
                                    scitadlo = 0;
                                    break;
                                case 0x5d:  // 93 Flags
                                    rp2 = ZaznamRP2.Flags;
                                    break;
                                //data namerena
                                case 0x5f:  // 95 SpotrebicDATA | Zaznam udaju o meridlu
                                    // A measured value follows. The next byte is read as its ID.
                                    rp2 = ZaznamRP2.MeasVal;
                                    measVal = MeasValRP2.Name;
                                    reload = new byte[4];
                                    scitadlo = 0;
                                    break;
                                default:
                                    break;
                            }
                            break;
                        case ZaznamRP2.JinyString:
                            if (bajt == 0)
                                rp2 = ZaznamRP2.DevHeader;
                            break;
                        case ZaznamRP2.JinyByte:
                            rp2 = ZaznamRP2.DevHeader;
                            break;
                        case ZaznamRP2.IdText:
                            // The zero byte is stored as well, so the text ends where the ID
                            // ended.
                            reload[scitadlo] = bajt;
                            if (bajt == 0)
                            {
                                downl.IdText = Prenos.PrevodPoleToString(reload, 0, "windows-1250");
                                rp2 = ZaznamRP2.DevHeader;
                            }
                            if (scitadlo < reload.Length - 1)
                                scitadlo++;
                            break;
                        case ZaznamRP2.Date:
                            reload[scitadlo] = bajt;
                            scitadlo++;
                            // After four bytes the timestamp is decoded with Prenos.DateStamp and
                            // Prenos.TimeStamp, the helpers the page decoder applies at record
                            // offset 8, and the same 20-year correction is applied.
                            if (scitadlo == 4)
                            {
                                downl.Date = Prenos.DateStamp(reload, 0);//ziskaní data z bufferu
                                downl.Time = Prenos.TimeStamp(reload, 0);//ziskaní casu z bufferu
                                if (makeCorrectionDate)
                                {
                                    if (downl.Date.Year >= 2000 && downl.Date.Year <= 2018)
                                        downl.Date = new DateTime(downl.Date.Year + 20, downl.Date.Month, downl.Date.Day);
                                }
                                rp2 = ZaznamRP2.DevHeader;
                            }
                            break;
                        // Only bit 7 of the flags byte is used: it decides whether Sequence is
                        // rebuilt from this appliance's values.
                        case ZaznamRP2.Flags:
                            //tag Downl a flag prace s odmerenymi daty spoturebice
                            if ((bajt & (1 << 7)) != 0)
                                sestavitSekvenci = true;
                            else
                                sestavitSekvenci = false;
                            rp2 = ZaznamRP2.DevHeader;
                            break;
                        case ZaznamRP2.MeasVal:
                            switch (measVal)
                            {
                                case MeasValRP2.Name:
                                    mVal = new TMeasValREVEXprofi2();
                                    // A byte below 128 other than 0 sets no ID and stays in Name,
                                    // so the next byte is read as an ID again. A 0 byte gives ID 0
                                    // and goes on to the value.
                                    if (bajt >= 128)
                                    {
                                        mVal.ID = bajt;
                                        // IDs 176 and 177 carry a single result byte instead of a
                                        // value block.
                                        if (bajt == 176)
                                            measVal = MeasValRP2.ResVisual;
                                        else if (bajt == 177)
                                            measVal = MeasValRP2.ResFunct;
                                        else
                                            measVal = MeasValRP2.Value;
                                    }
                                    if (bajt == 0)
                                    {
                                        mVal.ID = 0;
                                        measVal = MeasValRP2.Value;
                                    }
                                    scitadlo = 0;
                                    break;
                                case MeasValRP2.Value:
                                    reload[scitadlo] = bajt;
                                    scitadlo++;
                                    if (scitadlo == 4)
                                    {
                                        // The four bytes are read as a float in the machine byte
                                        // order, little-endian on the usual platforms.
                                        mVal.Value = BitConverter.ToSingle(reload, 0);
                                        measVal = MeasValRP2.RD;
                                        scitadlo = 0;
                                    }
                                    break;
                                case MeasValRP2.RD:
                                    mVal.RD = bajt;
                                    measVal = MeasValRP2.Unit;
                                    scitadlo = 0;
                                    break;
                                // The unit text is skipped up to its zero terminator.
                                case MeasValRP2.Unit:
                                    if (bajt == 0)
                                    {
                                        measVal = MeasValRP2.Limits;
                                        scitadlo = 0;
                                    }
                                    break;
                                case MeasValRP2.Limits:
                                    // The eight limit bytes are counted but not stored. The value
                                    // joins the appliance's list only once they are complete.
                                    scitadlo++;
                                    if (scitadlo == 8)
                                    {
                                        rp2 = ZaznamRP2.DevHeader;
                                        helpMView.Add(mVal);
                                    }
                                    break;
                                case MeasValRP2.ResVisual:
                                    // Maps 1 → 0, 2 → 1 and anything else → 2, the same mapping
                                    // the page format applies to its bit fields.
                                    switch (bajt)
                                    {
                                        case 1:
                                            downl.ResultVisual = 0;
                                            break;
                                        case 2:
                                            downl.ResultVisual = 1;
                                            break;
                                        default:
                                            downl.ResultVisual = 2;
                                            break;
                                    }
                                    rp2 = ZaznamRP2.DevHeader;
                                    break;
                                case MeasValRP2.ResFunct:
                                    switch (bajt)
                                    {
                                        case 1:
                                            downl.ResultFunct = 0;
                                            break;
                                        case 2:
                                            downl.ResultFunct = 1;
                                            break;
                                        default:
                                            downl.ResultFunct = 2;
                                            break;
                                    }
                                    rp2 = ZaznamRP2.DevHeader;
                                    break;
                                default:
                                    break;
                            }
                            break;
                        default:
                            break;
                    }
                }
            }

            return VysledneSpotrebice;
        }

        /// <summary>
        /// pro struktury TSpotrebicREVEXprofi hledá struktury obsahující tag předchozího spotřebice, dohledaný spotřebic vrací a nulová struktura informuje o chybě nalezení předchozího, až po přechod na první dohledatelný předchozí spotřebic
        /// </summary>
        private TSpotrebicREVEXprofi GetPrevSpotrebicRP(TSpotrebicREVEXprofi actual, List<TSpotrebicREVEXprofi> seznam, List<int> seznamCntPlatnychSpotrebicu)
        {
            // Walks back along Prev links to decide whether an appliance sits in a traceable
            // chain. It returns the appliance itself when its Prev is 8191 or points to an already
            // accepted appliance; otherwise it follows the record whose Cnt equals Prev. Example:
            // records 2, 3 and 4 linked in order are checked in that order, and each returns
            // itself. A default struct signals a break.
            TSpotrebicREVEXprofi nula = new TSpotrebicREVEXprofi();

            if (actual.GetHashCode() == nula.GetHashCode())
                return new TSpotrebicREVEXprofi();

            // A record whose Prev points to itself is rejected here; following that link would
            // recurse forever.
            if (actual.Cnt == actual.Header.Prev)
                return new TSpotrebicREVEXprofi();

            // 8191 marks the start of a chain, so the appliance is valid as it stands.
            if (actual.Header.Prev == 8191)
                return actual;

            if (seznamCntPlatnychSpotrebicu.Contains(actual.Header.Prev))
                return actual;

            // Searches the candidates for the predecessor by record number, skipping the record
            // itself. If no record matches, the default struct at the end reports a broken chain.
            foreach (TSpotrebicREVEXprofi item in seznam)
            {
                if (actual.Cnt != item.Cnt)
                {
                    if (actual.Header.Prev == item.Cnt)
                    {
                        if (item.Header.Prev == 8191)
                            return item;
                        else
                            return GetPrevSpotrebicRP(item, seznam, seznamCntPlatnychSpotrebicu);
                    }
                }
            }

            return new TSpotrebicREVEXprofi();
        }
    }
}
