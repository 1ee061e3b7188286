/*
 * Talks to a measuring instrument and converts its stored records to and from ZaznamDownl and
 * Spotrebic lists. It uses a named SerialPort when a port name is given, and the FTD2XX library
 * otherwise. Every frame is a length byte N, a command byte, a payload and a checksum, N+1 bytes
 * in all. OdeslaniDat sends a frame, and PrijemDat collects one into RxBuf and hands it to
 * DekodovaniPaketu, which sets the session flags and fills SeznamPaketu. Pripojit must come first
 * because it resets that state and chooses the transport; reading runs ReadDB then
 * DatabazeDekodovani, and writing runs EraseMemory, whose acknowledgement unlocks SendDB.
 */
namespace Communication
{
    using DataLayer;
    using DataLayer.Funkce;
    using DataLayer.Polozky;
    using System;
    using System.Collections.Generic;
    using System.IO.Ports;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Threading;

    /// <summary>
    /// Every method shares RxBuf, TxBuf, SeznamPaketu and the flags below. Each request method
    /// blocks inside PrijemDat until its reply is decoded or the retries run out. TxBuf holds
    /// whatever PrijemDat resends after a timeout, so each caller sets it before waiting for a
    /// reply.
    /// </summary>
    public class REVEXmax : IKomunikace
    {
        // DLL library from FTDI
        // FTD2XX library link https://www.ftdichip.com/Support/SoftwareNew/AN_120_FTDI_Drivers_Installation_Guide_for_Windows_10.pdf
        // This library allows FT_OpenEx(), need to access devices without serial number (RE_VEX_Max_D USB devices)
        // first approach was to use D2XX Programmer's Guide, https://www.ftdichip.com/Support/SoftwareNew/D2XX/Documents/AN_396_D2XX_Java_PG.pdf
        // project created https://stackoverflow.com/questions/11686238/c-net-access-ft232-without-serial-number
        // DLL https://www.ftdichip.com/Support/SoftwareExamples/CDM_Drivers.htm

        private enum FT_STATUS
        {    // Return code   
            /// <summary>
            /// Members take the implicit values 0 to 17 in this order, matching the numeric codes
            /// the library returns; FT_OK is 0, so inserting or reordering members would misread
            /// every status.
            /// </summary>
            FT_OK,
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
            FT_OTHER_ERROR
        };

        // Constants

        public const UInt32 FT_LIST_NUMBER_ONLY = 0x80000000;
        /// <summary>
        /// FT_LIST_NUMBER_ONLY makes FT_ListDevices write a device count. FT_LIST_BY_INDEX combined
        /// with FT_OPEN_BY_DESCRIPTION makes it write the description string of one device index,
        /// which is how the instrument is found.
        /// </summary>
        public const UInt32 FT_LIST_BY_INDEX = 0x40000000;
        public const UInt32 FT_LIST_ALL = 0x20000000;
        public const UInt32 FT_OPEN_BY_SERIAL_NUMBER = 1;
        public const UInt32 FT_OPEN_BY_DESCRIPTION = 2;
        /// <summary>
        /// Passed to FT_SetDataCharacteristics as the stop-bit argument, giving one stop bit to
        /// match the SerialPort setting of StopBits.One.
        /// </summary>
        public const byte FT_STOP_BITS_1 = 0x00;

        // Declare external functions.
        [DllImport("FTD2XX.dll", EntryPoint = "FT_ListDevices")]
        private static extern unsafe FT_STATUS FT_ListDevices(void* pvArg1, void* pvArg2, UInt32 dwFlags);

        /// <summary>
        /// Second binding of the same entry point; it passes the device index as a plain integer
        /// rather than a pointer, for list-by-index calls.
        /// </summary>
        [DllImport("FTD2XX.dll", EntryPoint = "FT_ListDevices")]
        private static extern unsafe FT_STATUS FT_ListDevices(UInt32 pvArg1, void* pvArg2, UInt32 dwFlags);

        /// <summary>
        /// Opens a device by its list index and writes the handle into the ref argument;
        /// SearchAndConnectREVEXmax passes m_hPort here.
        /// </summary>
        [DllImport("FTD2XX.dll", EntryPoint = "FT_Open")]
        private static extern FT_STATUS FT_Open(UInt32 uiPort, ref ulong ftHandle);

        [DllImport("FTD2XX.dll", EntryPoint = "FT_OpenEx")]
        private static extern unsafe FT_STATUS FT_OpenEx(void* pvArg1, UInt32 dwFlags, ref ulong ftHandle);

        [DllImport("FTD2XX.dll", EntryPoint = "FT_Close")]
        private static extern FT_STATUS FT_Close(ulong ftHandle);

        [DllImport("FTD2XX.dll", EntryPoint = "FT_Read")]
        private static extern unsafe FT_STATUS FT_Read(ulong ftHandle, void* lpBuffer, UInt32 dwBytesToRead, ref UInt32 lpdwBytesReturned);

        [DllImport("FTD2XX.dll", EntryPoint = "FT_Write")]
        private static extern unsafe FT_STATUS FT_Write(ulong ftHandle, void* lpBuffer, UInt32 dwBytesToRead, ref UInt32 lpdwBytesWritten);

        [DllImport("FTD2XX.dll", EntryPoint = "FT_SetBaudRate")]
        private static extern FT_STATUS FT_SetBaudRate(ulong ftHandle, UInt32 dwBaudRate);

        [DllImport("FTD2XX.dll", EntryPoint = "FT_SetDataCharacteristics")]
        private static extern FT_STATUS FT_SetDataCharacteristics(ulong ftHandle, byte uWordLength, byte uStopBits, byte uParity);

        [DllImport("FTD2XX.dll", EntryPoint = "FT_SetFlowControl")]
        private static extern FT_STATUS FT_SetFlowControl(ulong ftHandle, UInt32 usFlowControl, byte uXon, byte uXoff);

        [DllImport("FTD2XX.dll", EntryPoint = "FT_SetDtr")]
        private static extern FT_STATUS FT_SetDtr(ulong ftHandle);

        [DllImport("FTD2XX.dll", EntryPoint = "FT_ClrDtr")]
        private static extern FT_STATUS FT_ClrDtr(ulong ftHandle);

        [DllImport("FTD2XX.dll", EntryPoint = "FT_SetRts")]
        private static extern FT_STATUS FT_SetRts(ulong ftHandle);

        [DllImport("FTD2XX.dll", EntryPoint = "FT_ClrRts")]
        private static extern FT_STATUS FT_ClrRts(ulong ftHandle);

        [DllImport("FTD2XX.dll", EntryPoint = "FT_GetModemStatus")]
        private static extern FT_STATUS FT_GetModemStatus(ulong ftHandle, ref UInt32 lpdwModemStatus);

        [DllImport("FTD2XX.dll", EntryPoint = "FT_SetChars")]
        private static extern FT_STATUS FT_SetChars(ulong ftHandle, byte uEventCh, byte uEventChEn, byte uErrorCh, byte uErrorChEn);

        [DllImport("FTD2XX.dll", EntryPoint = "FT_Purge")]
        private static extern FT_STATUS FT_Purge(ulong ftHandle, UInt32 dwMask);

        [DllImport("FTD2XX.dll", EntryPoint = "FT_SetTimeouts")]
        private static extern FT_STATUS FT_SetTimeouts(ulong ftHandle, UInt32 dwReadTimeout, UInt32 dwWriteTimeout);

        /// <summary>
        /// Polled by PrijemDat to learn how many received bytes are waiting before each FT_Read.
        /// </summary>
        [DllImport("FTD2XX.dll", EntryPoint = "FT_GetQueueStatus")]
        private static extern FT_STATUS FT_GetQueueStatus(ulong ftHandle, ref UInt32 lpdwAmountInRxQueue);

        [DllImport("FTD2XX.dll", EntryPoint = "FT_SetBreakOn")]
        private static extern FT_STATUS FT_SetBreakOn(ulong ftHandle);

        [DllImport("FTD2XX.dll", EntryPoint = "FT_SetBreakOff")]
        private static extern FT_STATUS FT_SetBreakOff(ulong ftHandle);

        [DllImport("FTD2XX.dll", EntryPoint = "FT_GetStatus")]
        private static extern FT_STATUS FT_GetStatus(ulong ftHandle, ref UInt32 lpdwAmountInRxQueue, ref UInt32 lpdwAmountInTxQueue, ref UInt32 lpdwEventStatus);

        [DllImport("FTD2XX.dll", EntryPoint = "FT_SetEventNotification")]
        private static extern unsafe FT_STATUS FT_SetEventNotification(ulong ftHandle, UInt32 dwEventMask, void* pvArg);

        [DllImport("FTD2XX.dll", EntryPoint = "FT_ResetDevice")]
        private static extern FT_STATUS FT_ResetDevice(ulong ftHandle);

        [DllImport("FTD2XX.dll", EntryPoint = "FT_SetDivisor")]
        private static extern FT_STATUS FT_SetDivisor(ulong ftHandle, char usDivisor);

        [DllImport("FTD2XX.dll", EntryPoint = "FT_GetLatencyTimer")]
        private static extern FT_STATUS FT_GetLatencyTimer(ulong ftHandle, ref byte pucTimer);

        /// <summary>
        /// SetParamUSB sets this to 2 ms so short reply frames are passed up quickly instead of
        /// waiting for a larger USB transfer.
        /// </summary>
        [DllImport("FTD2XX.dll", EntryPoint = "FT_SetLatencyTimer")]
        private static extern FT_STATUS FT_SetLatencyTimer(ulong ftHandle, byte ucTimer);

        [DllImport("FTD2XX.dll", EntryPoint = "FT_GetBitMode")]
        private static extern FT_STATUS FT_GetBitMode(ulong ftHandle, ref byte pucMode);

        [DllImport("FTD2XX.dll", EntryPoint = "FT_SetBitMode")]
        private static extern FT_STATUS FT_SetBitMode(ulong ftHandle, byte ucMask, byte ucEnable);

        [DllImport("FTD2XX.dll", EntryPoint = "FT_SetUSBParameters")]
        private static extern FT_STATUS FT_SetUSBParameters(ulong ftHandle, UInt32 dwInTransferSize, UInt32 dwOutTransferSize);

        // Global variables

        protected ulong m_hPort = 0;    // Handle to the port
        /// <summary>
        /// Scratch holder for the status of the latest FTD2XX call; each check reads it straight
        /// after the call that set it.
        /// </summary>
        private FT_STATUS ftStatus;     // Response code

        /// <summary>
        /// Raised by SendDB, first with (0, 100) and then with (packets sent, total packets) after
        /// each packet goes out.
        /// </summary>
        public event ChangeProgressDelegate ChangeProgress;

        /// <summary>
        /// DevName, DevVersion and DevSerialNumber are filled from the comma-separated reply to
        /// cmdLink.
        /// </summary>
        public string DevName { get; set; }

        public string DevVersion { get; set; }

        public string DevSerialNumber { get; set; }

        /// <summary>
        /// Set by SendDB when the list holds more than 16000 standard or more than 100 marked
        /// entries; nothing is sent in that case.
        /// </summary>
        public bool MemoryOverflow { get; set; }

        /// <summary>
        /// Set when the cmdGetDBStatus reply has zero in both of its first two payload bytes;
        /// ReadDB then stops.
        /// </summary>
        public bool MemoryEmpty { get; set; }

        /// <summary>
        /// Input to SendDB; each entry's IdText and Sequence are encoded into the outgoing
        /// database.
        /// </summary>
        public List<Spotrebic> SendSeznamSpotrebicu { get; set; }

        /// <summary>
        /// Holds the received payloads of cmdReadDB replies when reading, and the complete outgoing
        /// 256-byte frames when sending. Pripojit creates it anew and SendDB clears it.
        /// </summary>
        public List<byte[]> SeznamPaketu { get; set; }
        /// <summary>
        /// The last received frame: index 0 is the length, 1 the command, then payload and
        /// checksum. SynchronizeTime compares the echoed time against it.
        /// </summary>
        private byte[] RxBuf = new byte[0];
        /// <summary>
        /// Doubles as the build buffer for SendDB and AddByte and as the request that PrijemDat
        /// resends on timeout.
        /// </summary>
        private byte[] TxBuf = new byte[0];
        /// <summary>
        /// Turned on by a non-empty cmdGetDBStatus reply and off by cmdEndDB; ReadDB keeps
        /// requesting packets while it is true.
        /// </summary>
        private bool PovolenoReadDB = false;
        /// <summary>
        /// Only the cmdEraseDBDone reply sets this, and Pripojit clears it; SendDB transmits
        /// nothing unless EraseMemory has seen that reply on the current connection.
        /// </summary>
        private bool PovolenoSendDB = false;
        /// <summary>
        /// SendDB sets this before each packet, and only a cmdWriteDB reply clears it; if it is
        /// still true after the reply, the packet counts as failed.
        /// </summary>
        private bool Resend = false;
        /// <summary>
        /// Set by DekodovaniPaketu for a command byte it does not handle; PrijemDat then treats the
        /// frame as a timeout.
        /// </summary>
        private bool Unknown = false;

        /// <summary>
        /// Counts receive timeouts since Pripojit. ReadDB and SendDB log it when it is non-zero.
        /// </summary>
        private int ErrorCnt = 0;

        // Maxi_series commands
        private const byte cmdLink = 1;
        /// <summary>
        /// Command codes go in byte 1 of each frame. Replies carry the code of the request they
        /// answer, and DekodovaniPaketu switches on it.
        /// </summary>
        private const byte cmdSetTime = 2;
        private const byte cmdEraseDB = 32;
        private const byte cmdEraseDBDone = 33;
        private const byte cmdWriteDB = 34;
        private const byte cmdGetDBStatus = 35;
        private const byte cmdReadDB = 36;
        private const byte cmdEndDB = 37;
        private const byte cmdResendDBData = 38;

        // Maxi_series variable types
        private const byte valRpe = 0;
        /// <summary>
        /// Measurement codes are used both ways: as the Name byte of decoded values and as the code
        /// byte of each sequence step that SendDB writes. SendDB uses 0xFF for a name it cannot
        /// map.
        /// </summary>
        private const byte valRpe10A = 1;
        private const byte valRv1 = 2;
        private const byte valRv2 = 3;
        private const byte valRisoM_PE = 4;
        private const byte valRisoW_PE = 5;
        private const byte valRisoM_W = 6;
        private const byte valRisoM_PE250 = 7;
        private const byte valIaltEq = 8;
        private const byte valIdifEq = 9;
        private const byte valIdifEqR = 10;
        private const byte valIdifExt = 11;
        private const byte valIdifTouch = 12;
        private const byte valIdifTouchR = 13;
        private const byte valIdirEq = 14;
        private const byte valIdirEqR = 15;
        private const byte valIdirExt = 16;
        private const byte valIdirTouch = 17;
        private const byte valIdirTouchR = 18;
        private const byte valIdirW = 19;
        private const byte valIdirWR = 20;
        private const byte valIEq = 21;
        private const byte valIEqExt = 22;
        private const byte valUline = 23;
        private const byte valS = 24;
        private const byte valSExt = 25;
        private const byte valU = 26;
        private const byte valUo_Vrms = 27;
        private const byte valUo_Vpp = 28;

        // Maxi_series flags, special values 
        private const byte fValBig_Max = 0x10;
        /// <summary>
        /// Flag byte values 0 to 4 give the number of decimal places. These higher values replace
        /// the number with a fixed out-of-range text in DatabazeDekodovani.
        /// </summary>
        private const byte fValBig_100 = 0x20;
        private const byte fValBig_20 = 0x30;
        private const byte fValBig_10 = 0x40;
        private const byte fValSmall_10 = 0x80;
        private const byte fValSmall_0_20 = 0x90;

        /// <summary>
        /// An empty name selects the FTD2XX path. Every transport method branches on this, so it
        /// must stay unchanged between Pripojit and Odpojit.
        /// </summary>
        private string COMPortNameGlobal = "";
        private SerialPort COMport = new SerialPort();

        #region database decoding
        /// <summary>
        /// Sub-state for a 0x52 measured-value item, which arrives as name byte, four value bytes,
        /// sequence byte and flag byte, in that order.
        /// </summary>
        private enum MeasValREVEXmax
        { Name = 0, Value = 1, SeqNo = 2, Flags = 3 };

        /// <summary>
        /// One decoded measured value. Records collect these until their closing tag, then sort
        /// them by SeqNo.
        /// </summary>
        private struct TMeasValREVEXmax
        {
            public byte Name;
            public float Value;
            public byte SeqNo;
            public byte Flags;
        }
        /// <summary>
        /// None means idle between records. DevHeader means inside a record, waiting for a tag
        /// byte. The other states consume the payload of the tag just read, then return to
        /// DevHeader.
        /// </summary>
        private enum ZaznamREVEXmax
        { None = 0, DevHeader, IdText, LastRev, MeasVal, ResultVisual, ResultFunct, ResultMeas }
        //decoding stored values
        public List<ZaznamDownl> DatabazeDekodovani()
        {
            // Treats all of SeznamPaketu as one byte stream. Status, i and pole survive from one
            // packet to the next, so a record or an item may be split across packets. Each record
            // runs from 0x04 to 0xF4, and the tagged items between them fill novyZaznam.
            ZaznamREVEXmax status = ZaznamREVEXmax.None;
            MeasValREVEXmax mesStatus = MeasValREVEXmax.Name;
            List<ZaznamDownl> listZaznamu = new List<ZaznamDownl>();
            ZaznamDownl novyZaznam = new ZaznamDownl();
            TMeasValREVEXmax measVal = new TMeasValREVEXmax();
            List<TMeasValREVEXmax> seqSpotrebic = new List<TMeasValREVEXmax>();
            List<TMeasValREVEXmax> sorted;
            // Write index into pole, shared by the IdText, LastRev and value-byte states and reset
            // whenever one of them starts.
            int i = 0;
            byte[] pole = new byte[0];
            string measValStatus;
            bool normSeq;
            foreach (var item in SeznamPaketu)
            {
                foreach (var bajt in item)
                {
                    // Start and end tags are recognised only when idle or at a tag position; while
                    // an item's payload is being consumed, 0x04 and 0xF4 are ordinary data bytes.
                    if (status == ZaznamREVEXmax.None | status == ZaznamREVEXmax.DevHeader)
                        switch (bajt)
                        {
                            // Starts a new record and drops any unfinished one. Records opened by
                            // other tags, such as the 0x05 that SendDB writes for marked entries,
                            // never start one here, and their bytes are skipped while idle.
                            case 0x04:
                                novyZaznam = new ZaznamDownl();
                                status = ZaznamREVEXmax.DevHeader;
                                seqSpotrebic = new List<TMeasValREVEXmax>();
                                measVal = new TMeasValREVEXmax();
                                continue;
                            // Closes the record. If the date equals the fixed DateTime tested
                            // next, every result becomes 2 and all values blank. Otherwise any
                            // result of 0 gives a total of 0 and anything else gives 1, so visual
                            // 1, function 2, measurement 1 gives total 1.
                            case 0xF4:
                                status = ZaznamREVEXmax.None;
                                //souhrny vysledek mereni, 2 je neznamy 
                                if (novyZaznam.Date == new DateTime(1970, 01, 01))
                                {
                                    novyZaznam.ResultTotal = 2;
                                    novyZaznam.ResultVisual = 2;
                                    novyZaznam.ResultFunct = 2;
                                    novyZaznam.ResultMeas = 2;
                                    measValStatus = "";
                                }
                                else if (novyZaznam.ResultFunct == 0 | novyZaznam.ResultVisual == 0 | novyZaznam.ResultMeas == 0)
                                    novyZaznam.ResultTotal = 0; //negativni vysledek
                                else
                                    novyZaznam.ResultTotal = 1; //kladny vysledek
                                // OrderBy is stable and SeqNo is a byte, so entries with equal
                                // numbers keep their arrival order and the 0xFF entries end up
                                // last. Example: Rpe at 1, RisoM_PE at 0 and IEq at 0xFF give the
                                // sequence "RisoM_PE,Rpe".
                                sorted = seqSpotrebic.OrderBy(s => s.SeqNo).ToList();
                                novyZaznam.Sequence = "";
                                foreach (var hodnota in sorted)
                                {
                                    // Flags 0 to 4 format the value with that many decimals in the
                                    // current culture, so 2 turns 0.153 into "0.15". The special
                                    // flags ignore the value, and any unlisted flag, 0xFF
                                    // included, leaves it blank.
                                    switch (hodnota.Flags)
                                    {
                                        case 0xFF:
                                            measValStatus = "";
                                            break;
                                        case 0:
                                            measValStatus = hodnota.Value.ToString("0");
                                            break;
                                        case 1:
                                            measValStatus = hodnota.Value.ToString("0.0");
                                            break;
                                        case 2:
                                            measValStatus = hodnota.Value.ToString("0.00");
                                            break;
                                        case 3:
                                            measValStatus = hodnota.Value.ToString("0.000");
                                            break;
                                        case 4:
                                            measValStatus = hodnota.Value.ToString("0.0000");
                                            break;
                                        case fValBig_Max:
                                            measValStatus = ">>>>";
                                            break;
                                        case fValBig_100:
                                            measValStatus = ">100,0";
                                            break;
                                        case fValBig_20:
                                            measValStatus = ">20,00";
                                            break;
                                        case fValBig_10:
                                            measValStatus = ">10,00";
                                            break;
                                        case fValSmall_10:
                                            measValStatus = "<10";
                                            break;
                                        case fValSmall_0_20:
                                            measValStatus = "<0,20";
                                            break;
                                        default:
                                            measValStatus = "";
                                            break;
                                    }
                                    // For records carrying the fixed date, every value is blanked
                                    // whatever its flag says.
                                    if (novyZaznam.Date == new DateTime(1970, 01, 01))
                                        measValStatus = "";
                                    // A SeqNo of 0xFF means the value is kept in its field but
                                    // left out of the Sequence text.
                                    if (hodnota.SeqNo == 0xFF)
                                        normSeq = false;
                                    else
                                        normSeq = true;
                                    // Names outside the listed codes are dropped. If a name
                                    // appears twice in one record, the later entry in SeqNo order
                                    // overwrites the field and both are appended to Sequence.
                                    switch (hodnota.Name)
                                    {
                                        case valRpe:
                                            novyZaznam.Rpe = measValStatus;
                                            if (normSeq)
                                                novyZaznam.Sequence += "Rpe,";
                                            break;
                                        case valRpe10A:
                                            novyZaznam.Rpe10A = measValStatus;
                                            if (normSeq)
                                                novyZaznam.Sequence += "Rpe10A,";
                                            break;
                                        case valRisoM_PE:
                                            novyZaznam.RisoM_PE = measValStatus;
                                            if (normSeq)
                                                novyZaznam.Sequence += "RisoM_PE,";
                                            break;
                                        case valRisoW_PE:
                                            novyZaznam.RisoW_PE = measValStatus;
                                            if (normSeq)
                                                novyZaznam.Sequence += "RisoW_PE,";
                                            break;
                                        case valRisoM_W:
                                            novyZaznam.RisoM_W = measValStatus;
                                            if (normSeq)
                                                novyZaznam.Sequence += "RisoM_W,";
                                            break;
                                        case valRisoM_PE250:
                                            novyZaznam.RisoM_PE250 = measValStatus;
                                            if (normSeq)
                                                novyZaznam.Sequence += "RisoM_PE250,";
                                            break;
                                        case valIaltEq:
                                            novyZaznam.IaltEq = measValStatus;
                                            if (normSeq)
                                                novyZaznam.Sequence += "IaltEq,";
                                            break;
                                        case valIdifEq:
                                            novyZaznam.IdifEq = measValStatus;
                                            if (normSeq)
                                                novyZaznam.Sequence += "IdifEq,";
                                            break;
                                        case valIdifEqR:
                                            novyZaznam.IdifEqR = measValStatus;
                                            if (normSeq)
                                                novyZaznam.Sequence += "IdifEqR,";
                                            break;
                                        case valIdifExt:
                                            novyZaznam.IdifExt = measValStatus;
                                            if (normSeq)
                                                novyZaznam.Sequence += "IdifExt,";
                                            break;
                                        case valIdifTouch:
                                            novyZaznam.IdifTouch = measValStatus;
                                            if (normSeq)
                                                novyZaznam.Sequence += "IdifTouch,";
                                            break;
                                        case valIdifTouchR:
                                            novyZaznam.IdifTouchR = measValStatus;
                                            if (normSeq)
                                                novyZaznam.Sequence += "IdifTouchR,";
                                            break;
                                        case valIdirEq:
                                            novyZaznam.IdirEq = measValStatus;
                                            if (normSeq)
                                                novyZaznam.Sequence += "IdirEq,";
                                            break;
                                        case valIdirEqR:
                                            novyZaznam.IdirEqR = measValStatus;
                                            if (normSeq)
                                                novyZaznam.Sequence += "IdirEqR,";
                                            break;
                                        case valIdirExt:
                                            novyZaznam.IdirExt = measValStatus;
                                            if (normSeq)
                                                novyZaznam.Sequence += "IdirExt,";
                                            break;
                                        case valIdirTouch:
                                            novyZaznam.IdirTouch = measValStatus;
                                            if (normSeq)
                                                novyZaznam.Sequence += "IdirTouch,";
                                            break;
                                        case valIdirTouchR:
                                            novyZaznam.IdirTouchR = measValStatus;
                                            if (normSeq)
                                                novyZaznam.Sequence += "IdirTouchR,";
                                            break;
                                        case valIdirW:
                                            novyZaznam.IdirW = measValStatus;
                                            if (normSeq)
                                                novyZaznam.Sequence += "IdirW,";
                                            break;
                                        case valIdirWR:
                                            novyZaznam.IdirWR = measValStatus;
                                            if (normSeq)
                                                novyZaznam.Sequence += "IdirWR,";
                                            break;
                                        case valIEq:
                                            novyZaznam.IEq = measValStatus;
                                            if (normSeq)
                                                novyZaznam.Sequence += "IEq,";
                                            break;
                                        case valIEqExt:
                                            novyZaznam.IEqExt = measValStatus;
                                            if (normSeq)
                                                novyZaznam.Sequence += "IEqExt,";
                                            break;
                                        case valUline:
                                            novyZaznam.Uline = measValStatus;
                                            if (normSeq)
                                                novyZaznam.Sequence += "Uline,";
                                            break;
                                        case valS:
                                            novyZaznam.S = measValStatus;
                                            if (normSeq)
                                                novyZaznam.Sequence += "S,";
                                            break;
                                        case valSExt:
                                            novyZaznam.SExt = measValStatus;
                                            if (normSeq)
                                                novyZaznam.Sequence += "SExt,";
                                            break;
                                        case valU:
                                            novyZaznam.U = measValStatus;
                                            if (normSeq)
                                                novyZaznam.Sequence += "U,";
                                            break;
                                        case valUo_Vrms:
                                            novyZaznam.Uo_Vrms = measValStatus;
                                            if (normSeq)
                                                novyZaznam.Sequence += "Uo_Vrms,";
                                            break;
                                        case valUo_Vpp:
                                            novyZaznam.Uo_Vpp = measValStatus;
                                            if (normSeq)
                                                novyZaznam.Sequence += "Uo_Vpp,";
                                            break;
                                        // Rv1 and Rv2 go into the generic name/value slots and
                                        // never into Sequence, whatever their SeqNo.
                                        case valRv1: novyZaznam.MeasName1 = "Rv1"; novyZaznam.MeasValue1 = measValStatus; break;
                                        case valRv2: novyZaznam.MeasName2 = "Rv2"; novyZaznam.MeasValue2 = measValStatus; break;
                                    }
                                }
                                // Drops the trailing comma, so "Rpe,IEq," becomes "Rpe,IEq"; an
                                // empty Sequence stays empty.
                                if (novyZaznam.Sequence.Length > 0)
                                    novyZaznam.Sequence = novyZaznam.Sequence.Remove(novyZaznam.Sequence.Length - 1);
                                // The record is kept even when no value arrived. A record still
                                // open when the stream ends never reaches this line and is lost.
                                listZaznamu.Add(novyZaznam);
                                break;
                            default:
                                break;
                        }
                    // Runs for the same byte after the tag check above; a byte that closed a
                    // record has left the state at None, so it falls through to the default here.
                    switch (status)
                    {
                        case ZaznamREVEXmax.DevHeader:
                            switch (bajt)
                            {
                                // Starts an identification text of at most 21 bytes including its
                                // zero terminator.
                                case 0x50:
                                    status = ZaznamREVEXmax.IdText;
                                    pole = new byte[21];
                                    i = 0;
                                    continue;
                                case 0x51:
                                    // Starts the four-byte stamp that is passed to
                                    // Prenos.DateStamp and Prenos.TimeStamp.
                                    status = ZaznamREVEXmax.LastRev;
                                    pole = new byte[4];
                                    i = 0;
                                    continue;
                                // Starts a measured value; pole is reused for its four float
                                // bytes.
                                case 0x52:
                                    status = ZaznamREVEXmax.MeasVal;
                                    mesStatus = MeasValREVEXmax.Name;
                                    pole = new byte[4];
                                    i = 0;
                                    continue;
                                // Each of these three tags carries exactly one result byte.
                                case 0xB0:
                                    status = ZaznamREVEXmax.ResultVisual;
                                    continue;
                                case 0xB1:
                                    status = ZaznamREVEXmax.ResultFunct;
                                    continue;
                                case 0xB2:
                                    status = ZaznamREVEXmax.ResultMeas;
                                    continue;
                                // Any other tag byte is skipped on its own. A tag with its own
                                // payload would have that payload read as further tags.
                                default:
                                    continue;
                            }
                        // Stores bytes until a zero arrives. Once i reaches the last slot it stops
                        // moving, so longer texts keep overwriting slot 20 until the zero lands
                        // there. A 25-character text therefore leaves its first 20 bytes followed
                        // by zero.
                        case ZaznamREVEXmax.IdText:
                            pole[i] = bajt;
                            if (bajt == 0)
                            {
                                novyZaznam.IdText = Prenos.PrevodPoleToString(pole, 0, "windows-1250");
                                status = ZaznamREVEXmax.DevHeader;
                            }
                            if (i >= pole.Length - 1)
                                continue;
                            i++;
                            continue;
                        // Exactly four bytes are collected; the same array feeds both the date and
                        // the time conversion.
                        case ZaznamREVEXmax.LastRev:
                            pole[i] = bajt;
                            i++;
                            if (i != 4)
                                continue;
                            novyZaznam.Date = Prenos.DateStamp(pole, 0);
                            novyZaznam.Time = Prenos.TimeStamp(pole, 0);
                            status = ZaznamREVEXmax.DevHeader;
                            continue;
                        // Steps through name, value, SeqNo and flags; only after the flags byte is
                        // the value stored and the tag position restored.
                        case ZaznamREVEXmax.MeasVal:
                            switch (mesStatus)
                            {
                                case MeasValREVEXmax.Name:
                                    measVal = new TMeasValREVEXmax();
                                    measVal.Name = bajt;
                                    mesStatus = MeasValREVEXmax.Value;
                                    i = 0;
                                    continue;
                                case MeasValREVEXmax.Value:
                                    pole[i] = bajt;
                                    i++;
                                    if (i != 4)
                                        continue;
                                    // BitConverter reads the four bytes in the platform's byte
                                    // order.
                                    measVal.Value = BitConverter.ToSingle(pole, 0);
                                    mesStatus = MeasValREVEXmax.SeqNo;
                                    i = 0;
                                    continue;
                                case MeasValREVEXmax.SeqNo:
                                    measVal.SeqNo = bajt;
                                    mesStatus = MeasValREVEXmax.Flags;
                                    i = 0;
                                    continue;
                                case MeasValREVEXmax.Flags:
                                    measVal.Flags = bajt;
                                    seqSpotrebic.Add(measVal);
                                    status = ZaznamREVEXmax.DevHeader;
                                    i = 0;
                                    continue;
                                default:
                                    continue;
                            }
                        // Result bytes map as 0 to 0 and 1 to 1; every other byte becomes 2, the
                        // unknown result.
                        case ZaznamREVEXmax.ResultVisual:
                            switch (bajt)
                            {
                                case 0x00:
                                    novyZaznam.ResultVisual = 0;
                                    break;
                                case 0x01:
                                    novyZaznam.ResultVisual = 1;
                                    break;
                                default:
                                    novyZaznam.ResultVisual = 2;
                                    break;
                            }
                            status = ZaznamREVEXmax.DevHeader;
                            continue;
                        case ZaznamREVEXmax.ResultFunct:
                            switch (bajt)
                            {
                                case 0x00:
                                    novyZaznam.ResultFunct = 0;
                                    break;
                                case 0x01:
                                    novyZaznam.ResultFunct = 1;
                                    break;
                                default:
                                    novyZaznam.ResultFunct = 2;
                                    break;
                            }
                            status = ZaznamREVEXmax.DevHeader;
                            continue;
                        case ZaznamREVEXmax.ResultMeas:
                            switch (bajt)
                            {
                                case 0x00:
                                    novyZaznam.ResultMeas = 0;
                                    break;
                                case 0x01:
                                    novyZaznam.ResultMeas = 1;
                                    break;
                                default:
                                    novyZaznam.ResultMeas = 2;
                                    break;
                            }
                            status = ZaznamREVEXmax.DevHeader;
                            continue;
                        default:
                            continue;
                    }
                }
            }
            // Packets are not cleared here, so decoding the same SeznamPaketu again gives the same
            // records again.
            return listZaznamu;
        }

        #endregion database decoding

        #region USB
        // Open port USB, with serial number
        public bool Pripojit(string COMportName)
        {
            // Resets every per-session flag and counter, so a new connection never inherits a
            // finished read or an unlocked send.
            ErrorCnt = 0;
            PovolenoReadDB = false;
            PovolenoSendDB = false; // Flag to block recall function in a loop
            Resend = false;

            MemoryOverflow = false;
            MemoryEmpty = false;
            SeznamPaketu = new List<byte[]>();
            // Closes any earlier connection while COMPortNameGlobal still names the old transport,
            // so the matching close branch runs before the new name is stored.
            Odpojit();
            COMPortNameGlobal = COMportName;
            // Port parameters are applied only after a successful open; on failure the instance
            // stays disconnected and returns false.
            if (SearchAndConnectREVEXmax())
            {
                SetParamUSB();
                return true;
            }
            return false;
        }
        /// <summary>
        /// With a port name, opens that serial port. Without one, searches the FTD2XX device list
        /// by description and opens the first device whose description contains "revexmax",
        /// ignoring case.
        /// </summary>
        private bool SearchAndConnectREVEXmax()
        {
            if (COMPortNameGlobal != "")
            {
                // An already open SerialPort counts as a failure rather than being reused.
                if (COMport.IsOpen)
                    return false;
                COMport.PortName = COMPortNameGlobal;
                // The name must appear in the current port list; an absent name, or Open throwing,
                // both return false.
                if (SerialPort.GetPortNames().Contains(COMPortNameGlobal))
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
                    return false;
                return true;
            }
            int i;
            // v novějších XP FT_OPEN_BY_DESCRIPTION slouží pro otevření zařízení bez sériového čísla a funguje pod starším OS (>98)
            // bohužel takové otevření je 5x pomalejší proto preferujem otevření 1. FTDI zařízení popř. jeho výběr v nastavení SW konfigurace
            uint numDevs;
            // A single 64-byte buffer is reused for each device. The whole buffer, trailing zeros
            // included, is decoded as ASCII, and the substring test still matches.
            byte[] curDevDesc = new byte[64];
            unsafe
            {
                void* pNumDevs = &numDevs;
                // First asks only for the device count; if that call fails, no device is examined.
                ftStatus = FT_ListDevices(pNumDevs, null, FT_LIST_NUMBER_ONLY);

                if (ftStatus == FT_STATUS.FT_OK)
                {
                    for (i = 0; i < numDevs; i++)
                    {
                        fixed (byte* curDevDesc1 = curDevDesc)
                        {
                            ftStatus = FT_ListDevices((UInt32)i, curDevDesc1, FT_LIST_BY_INDEX | FT_OPEN_BY_DESCRIPTION);
                            if (ftStatus == FT_STATUS.FT_OK)
                            {
                                if (new ASCIIEncoding().GetString(curDevDesc).ToLower().Contains("revexmax"))
                                {
                                    // Opens the first matching index. If that open fails, false is
                                    // returned without trying later matches.
                                    ftStatus = FT_Open((UInt32)i, ref this.m_hPort);
                                    if (ftStatus == FT_STATUS.FT_OK)
                                        return true;
                                    else
                                        return false;
                                }
                            }
                        }
                    }

                    // No device description contained the searched text.
                    return false;
                }
                else
                    return false;
            }
        }
        /// <summary>
        /// Both paths set 57600 baud, 8 data bits, one stop bit, no parity and 1000 ms read and
        /// write timeouts. PrijemDat calls this again after each timeout.
        /// </summary>
        private void SetParamUSB()
        {
            if (COMPortNameGlobal != "")
            {
                COMport.BaudRate = 57600;
                COMport.DataBits = 8;
                COMport.StopBits = StopBits.One;
                COMport.Parity = Parity.None;
                COMport.ReadTimeout = 1000;
                COMport.WriteTimeout = 1000;
            }
            else
            {
                // The device is reset and given 200 ms before being configured, and the
                // configuration steps follow in order. Return codes of these calls are not
                // checked.
                FT_ResetDevice(m_hPort);
                Thread.Sleep(200);
                FT_SetBaudRate(m_hPort, 57600);
                FT_SetDataCharacteristics(m_hPort, 8, FT_STOP_BITS_1, 0);
                FT_SetFlowControl(m_hPort, 0, 0x00, 0x00);
                FT_SetLatencyTimer(m_hPort, 2);
                // Mask 3 discards both receive and transmit buffers, so stale bytes cannot be
                // taken as the start of the next reply.
                FT_Purge(m_hPort, 3);
                FT_SetTimeouts(m_hPort, 1000, 1000);
            }
        }
        // Close port USB
        public void Odpojit()
        {
            // Closes whichever transport COMPortNameGlobal selects; closing a connection that is
            // not open does nothing.
            if (COMPortNameGlobal != "")
            {
                if (COMport.IsOpen)
                {
                    COMport.Close();
                    Thread.Sleep(200); //sleep timeout 200ms - in case USB REV connector chose but some USB.REVEXmax is connecter
                }
            }
            else
            {
                // A handle of 0 marks the FTD2XX connection as closed; it is cleared after
                // FT_Close so a second call does nothing.
                if (this.m_hPort != 0)
                {
                    FT_Close(this.m_hPort);
                    this.m_hPort = 0;
                    Thread.Sleep(200); //sleep timeout 200ms - in case USB REV connector chose but some USB.REVEXmax is connecter
                }
            }
        }
        // sending data
        public unsafe bool OdeslaniDat(byte[] buffer)
        {
            // Sends the first buffer[0]+1 bytes of buffer, that is the length byte, the command,
            // the payload and the checksum. Example: the link frame 02 01 FD sends 3 bytes.
            try
            {
                UInt32 BytesWritten = 0;
                int byteSend = 0; //pocet bajtu k odeslani

                // A zero length sends nothing and still reports success. After the cmdEraseDB
                // reply, TxBuf becomes a one-byte zero array, so PrijemDat's timeout resends do
                // not repeat the erase command.
                if (buffer[0] == 0)
                    return true;
                byteSend = buffer[0] + 1;//length read from package + 1
                // The serial path reports success as soon as Write returns; write errors surface
                // as exceptions caught below.
                if (COMPortNameGlobal != "")
                {
                    COMport.Write(buffer, 0, byteSend);
                    return true;
                }
                else
                {
                    // Purge RX and TX
                    ftStatus = FT_Purge(this.m_hPort, 3);
                    // Purging before each write also drops any reply bytes not yet read, so a
                    // request always starts from empty buffers.
                    if (ftStatus == FT_STATUS.FT_OK)
                    {
                        // Write bytes of data to the port
                        fixed (byte* pom1 = buffer)
                        {
                            // BytesWritten is not compared with byteSend; only the status code
                            // decides success.
                            ftStatus = FT_Write(this.m_hPort, pom1, (UInt32)byteSend, ref BytesWritten);
                        }
                        if (ftStatus != FT_STATUS.FT_OK)
                        {
                            LogREVEXmax("Error USB Write");
                            return false;
                        }
                    }
                    else
                    {
                        LogREVEXmax("Error USB Write");
                        return false;
                    }
                    return true;
                }
            }
            catch (Exception e)
            {
                // Any exception, including one from indexing an empty buffer, is logged, shown in
                // a message box, and reported as false.
                LogREVEXmax("Error USB Write: " + e.Message);
                ZakladniFce.HlaseniMBoxInfo("Error USB Write: " + e.Message);
                return false;
            }
        }
        // receiving data
        public unsafe bool PrijemDat(int timeout, int repeat)
        {
            // RxBuf holds 256 bytes: one length byte, then at most 255 more. Bytes of a read that
            // go past that are dropped.
            RxBuf = new byte[256];
            // Polls for bytes until one complete frame has arrived, its checksum passes and
            // DekodovaniPaketu knows its command. Each stretch of silence longer than timeout ms
            // uses up one of repeat retries, which resend TxBuf. With repeat = 2 there are at most
            // three waits; with 0 there is a single wait.
            UInt32 ReadBytes = 0;
            int RxDataCnt = 0;
            long Tick = 0;
            UInt32 bytesReceived = 0;
            byte[] DataReceived = new byte[255];

            // repeatCnt counts down the retries left; repeat is kept to log which attempt this is.
            int repeatCnt = repeat;
            // Tick is the moment of the last received byte; the timeout measures silence since
            // then, not total time in the method.
            Tick = DateTime.Now.Ticks;
            while (true)
            {
                ReadBytes = 0;
                if (COMPortNameGlobal != "")
                {
                    // On the serial path the waiting count comes from BytesToRead; on the FTD2XX
                    // path it comes from FT_GetQueueStatus.
                    bytesReceived = (UInt32)COMport.BytesToRead;
                }
                else
                {
                    ftStatus = FT_GetQueueStatus(this.m_hPort, ref bytesReceived);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        LogREVEXmax("Error USB GetRxBytesAvailable");
                        return false;
                    }
                }
                if (bytesReceived > 0)
                {
                    // Each read gets a new array sized to the bytes waiting.
                    DataReceived = new byte[bytesReceived];
                    if (COMPortNameGlobal != "")
                    {
                        COMport.Read(DataReceived, 0, (int)bytesReceived);
                        ReadBytes = bytesReceived;
                    }
                    else
                    {
                        fixed (byte* DataReceived1 = DataReceived)
                        {
                            ftStatus = FT_Read(this.m_hPort, DataReceived1, bytesReceived, ref ReadBytes);
                        }
                        if (ftStatus != FT_STATUS.FT_OK)
                        {
                            LogREVEXmax("Error USB ReadData");
                            return false;
                        }
                    }

                }
                // When nothing arrived, the loop sleeps 1 ms before polling again.
                if (ReadBytes > 0)
                {
                    Tick = DateTime.Now.Ticks;  //reset watchdog
                    ReadBytes = Math.Min(ReadBytes, (UInt32)(RxBuf.Length - RxDataCnt));
                    Array.Copy(DataReceived, 0, RxBuf, RxDataCnt, ReadBytes);  //copy received data to Rx pole
                    RxDataCnt += (int)ReadBytes;
                    // A frame is complete once at least length byte + 1 bytes are in, so a length
                    // of 2 needs 3 bytes. Bytes beyond the frame from the same read stay in RxBuf
                    // and are ignored.
                    if (RxDataCnt >= 1 && RxDataCnt >= RxBuf[0] + 1)//decoding when whole package received
                    {
                        // The checksum is checked from index 1 on; a failure returns false at
                        // once, without using up a retry.
                        if (Prenos.CheckCSum(RxBuf, 1))
                        {
                            DekodovaniPaketu();
                            if (Unknown)
                            {
                                // Moves Tick back by timeout + 1000 ms so the timeout check below
                                // fires on this same pass. With timeout 1000, the elapsed time
                                // jumps past 2000 ms, turning an unknown reply into a retry or a
                                // failure.
                                Tick -= ((timeout + 1000) * 10000L);
                                LogREVEXmax("Unknown command");
                            }
                            else
                                return true;
                        }
                        else
                        {
                            LogREVEXmax("Error CSum");
                            return false;
                        }
                    }
                }
                else
                    Thread.Sleep(1);

                // Ticks are 100 ns, so dividing by 10000 gives milliseconds.
                if (((DateTime.Now.Ticks - Tick) / 10000) > timeout)  // 10000 ticks = 1ms
                {
                    ErrorCnt++;
                    if (repeatCnt > 0)
                    {
                        repeatCnt--;
                        LogREVEXmax("Device not correspond: counter " + (repeat - repeatCnt));
                        // flush RX and TX
                        byte[] pom1 = new byte[1] { 0xFF };
                        UInt32 BytesWritten = 0;
                        // A single 0xFF byte is written, after a purge on the FTD2XX path. The
                        // code then waits 2.1 s, reapplies the port settings and resends TxBuf.
                        // RxDataCnt is cleared so a partial frame is discarded and the next reply
                        // starts at RxBuf[0].
                        if (COMPortNameGlobal != "")
                        {
                            COMport.Write(pom1, 0, 1);
                        }
                        else
                        {
                            ftStatus = FT_Purge(this.m_hPort, 3);
                            fixed (byte* pom = pom1)
                            {
                                ftStatus = FT_Write(this.m_hPort, pom, 1, ref BytesWritten);
                            }
                        }
                        Thread.Sleep(2100);
                        LogREVEXmax("TimeOut");
                        SetParamUSB();
                        OdeslaniDat(TxBuf);
                        Tick = DateTime.Now.Ticks;
                        RxDataCnt = 0;
                    }
                    else
                        break;
                }
            }
            // Reached only when a timeout occurs with no retries left.
            return false;
        }
        // link with meter
        public bool Link()
        {
            TxBuf = new byte[3] { 0x02, cmdLink, 0xFD }; //pro RevexmaxD

            // The link frame follows the short-command layout with checksum 0xFD = 0xFE - 1. Its
            // reply is decoded into DevName, DevVersion and DevSerialNumber, and up to two retries
            // are allowed.
            OdeslaniDat(TxBuf);
            if (PrijemDat(1000, 2) == false)
                return false;
            else
                return true;
        }
        // date and time synchronisation with PC
        public bool SynchronizeTime()
        {
            // pom limits how many replies are checked. Each received reply lowers it by one, and
            // it gives up once a mismatching reply arrives with pom at 0.
            int pom = 3;
            bool ok = false;
            string cas;
            // The text has the form dd.MM.yyyy HH:mm, always 16 characters because of the
            // fixed-width formats.
            cas = DateTime.Now.Day.ToString("D2") + "." + DateTime.Now.Month.ToString("D2") + "." +
                  DateTime.Now.Year.ToString("D4") + " " + DateTime.Now.Hour.ToString("D2") + ":" + DateTime.Now.Minute.ToString("D2");
            // Frame layout: the length 3 + 16 = 19 at index 0, the command, 16 text bytes, a zero
            // terminator, then the checksum at index 19, 20 bytes in all.
            TxBuf = new byte[4 + cas.Length];
            TxBuf[0] = (byte)(3 + cas.Length);
            TxBuf[1] = cmdSetTime;   //id prikazu
            for (int i = 0; i < cas.Length; i++)
            {
                TxBuf[i + 2] = (byte)cas[i];
            }
            TxBuf[cas.Length + 2] = 0x00;
            TxBuf[cas.Length + 3] = Prenos.CalcCSum(TxBuf, 1);    //vypocteni checksumu

            OdeslaniDat(TxBuf);
            while (ok == false)
            { // 3 times synchronization
                // No retries are allowed here; any missed reply ends synchronisation with false.
                if (PrijemDat(1000, 0))
                {
                    pom--;
                    ok = true;
                    // Indexes 2 to 15 cover the first 14 characters of the text, so the date, the
                    // hour and the colon are compared but not the minute digits.
                    for (int i = 2; i < 16; i++) //kontrola prijateho paketu, zda odpovida odeslanemu
                    {
                        if (TxBuf[i] != RxBuf[i])
                        {
                            ok = false;
                            LogREVEXmax("Error time synchronization");
                        }
                    }
                }
                else
                    return false;

                // After a mismatch with attempts left, the loop only waits for another reply; the
                // time frame is not sent again.
                if (!ok && pom == 0)
                    return false;
            }
            return true;
        }
        // reading all values stored in measurement equipment
        public bool ReadDB()
        {
            // Short commands are length 2, command byte, then 0xFE minus the command as the
            // checksum, so the frame sums to 0. For cmdGetDBStatus (35) that is 02 23 DB.
            TxBuf = new byte[3] { 0x02, cmdGetDBStatus, 0xFE - cmdGetDBStatus };
            // The status reply decides the path: empty memory ends the read, otherwise
            // PovolenoReadDB is set and packets are requested.
            OdeslaniDat(TxBuf);
            if (!PrijemDat(2000, 5))
            {
                LogREVEXmax("Error ReadDB");
                return false;
            }
            if (MemoryEmpty)
            {
                LogREVEXmax("Empty memory");
                return false;
            }
            // Each cmdReadDB reply appends one payload to SeznamPaketu, and the cmdEndDB reply
            // clears PovolenoReadDB to end the loop.
            while (PovolenoReadDB)
            {
                TxBuf = new byte[3] { 0x02, cmdReadDB, 0xFE - cmdReadDB };
                OdeslaniDat(TxBuf);
                // TxBuf is swapped after sending, so a timeout inside PrijemDat asks for the
                // packet to be resent instead of requesting the next one.
                TxBuf = new byte[3] { 0x02, cmdResendDBData, 0xFE - cmdResendDBData };
                if (!PrijemDat(1500, 5))
                {
                    LogREVEXmax("Error ReadDB / ResendDBData");
                    return false;
                }
            }
            // The connection is closed on success; on failure it stays open for the caller.
            Odpojit();

            if (ErrorCnt > 0)
                LogREVEXmax("Communication: " + ErrorCnt.ToString() + " repeated sending");
            return true;
        }

        /// <summary>
        /// Sends the erase command, then keeps listening until the cmdEraseDBDone reply sets
        /// PovolenoSendDB. Each one-second wait without a reply lowers pom, so it gives up after
        /// 120 silent waits.
        /// </summary>
        public bool EraseMemory()
        {
            int pom = 120;
            TxBuf = new byte[3] { 0x02, cmdEraseDB, 0xFE - cmdEraseDB }; //erase maxima database
            OdeslaniDat(TxBuf);
            // The result of this first receive is ignored. If it decodes the cmdEraseDB reply,
            // TxBuf becomes empty and the later waits never resend the erase.
            PrijemDat(1000, 3);
            while (!PovolenoSendDB)
            {
                // A successful receive of a reply other than cmdEraseDBDone does not lower pom.
                if (!PrijemDat(1000, 0))//max 2min
                    pom--;
                if (pom == 0)
                {
                    LogREVEXmax("Erase memory timeout");
                    Odpojit();
                    return false;
                }
            }
            return true;
        }
        // sending all values to measurement equipment
        public bool SendDB(string Zakaznik, string Umisteni)
        {
            // Encodes SendSeznamSpotrebicu into one byte stream split into 256-byte frames by
            // AddByte, then sends the frames one by one. Each frame must be confirmed by a
            // cmdWriteDB reply, and each frame gets maxPocet attempts. Sending only happens after
            // EraseMemory has set PovolenoSendDB.
            if (ChangeProgress != null)
                ChangeProgress(0, 100);
            int maxPocet = 5;
            int pom = maxPocet;
            int numOfPtrStates = 0, numOfPtrStatesWithShoch = 0, j = 0, k = 0;
            byte[] idTextBytes = new byte[50];
            byte SortSeq = 0;
            bool Bool_Stat = false, Bool_Stat_Shock = false;
            // Text is encoded with windows-1250, one byte per character, which the byte loop below
            // relies on.
            Encoding uniEncoding = Encoding.GetEncoding("windows-1250");

            // Must be cleared before encoding because AddByte appends finished frames to this
            // list.
            SeznamPaketu.Clear();
            TxBuf = new byte[256];
            int idx = 2; //1 byte length + 1 byte function
            //first develope - appliance header (type of measurement 1 or 2)
            idx = AddByte(0x01, idx);
            idx = AddByte(0x02, idx);

            foreach (var item in SendSeznamSpotrebicu)
            {
                string SendText = item.IdText;

                // An empty ID is replaced by a text built from the current seconds and
                // milliseconds. The 1 ms sleep makes the next generated ID read a later clock
                // value.
                if (SendText.Length == 0)
                {
                    SendText = "EMPTY ID-" + DateTime.Now.Second.ToString("D2") + DateTime.Now.Millisecond.ToString("D3");
                    System.Threading.Thread.Sleep(1);
                }
                // IDs are cut to 20 characters; an ID starting with 0x18 loses that marker below,
                // leaving at most 19.
                if (SendText.Length > 20)
                    SendText = SendText.Remove(20); // delka id textu je uz v detail..
                // A leading 0x18 switches all following entries, marked or not, to the second
                // group. The first switch ends the first group with 0xF2 and opens the second with
                // 0x03.
                if (SendText[0] == 0x18)
                {
                    Bool_Stat_Shock = true;
                    if (!Bool_Stat)
                    {
                        // end of Stat check
                        idx = AddByte(0xf2, idx);
                        // start of Shock check
                        idx = AddByte(0x03, idx);
                        Bool_Stat = true;
                    }
                    SendText = SendText.Remove(0, 1);
                }
                // Entries in the second group open with 0x05 and close with 0xF5; the others use
                // 0x04 and 0xF4. The counters feed the size limits below.
                if (Bool_Stat_Shock)
                {
                    idx = AddByte(0x05, idx);
                    numOfPtrStatesWithShoch += 1;
                }
                else
                {
                    idx = AddByte(0x04, idx);
                    numOfPtrStates += 1;
                }
                // The ID text is tag 0x50, its bytes, then a zero terminator, matching what
                // DatabazeDekodovani reads back.
                idx = AddByte(0x50, idx);
                idTextBytes = uniEncoding.GetBytes(SendText);
                for (j = 0; j < SendText.Length; j++)
                {
                    idx = AddByte(idTextBytes[j], idx);
                }
                idx = AddByte(0x00, idx);
                // sorting sequence
                if (item.Sequence.Length > 0)
                {
                    k = 0;
                    // Spaces are removed and the text is split on commas. Each known name becomes
                    // 0x52, its code and its position k, and unknown names are skipped without
                    // taking a position. Example: "Rpe, IEq, x" gives 52 00 00 52 15 01.
                    foreach (string polozkaSekvence in item.Sequence.Replace(" ", "").Split(','))
                    {
                        switch (polozkaSekvence)
                        {
                            case "Rpe": SortSeq = valRpe; break;
                            case "Rpe10A": SortSeq = valRpe10A; break;
                            case "RisoM_PE": SortSeq = valRisoM_PE; break;
                            case "RisoW_PE": SortSeq = valRisoW_PE; break;
                            case "RisoM_W": SortSeq = valRisoM_W; break;
                            case "RisoM_PE250": SortSeq = valRisoM_PE250; break;
                            case "IaltEq": SortSeq = valIaltEq; break;
                            case "IdifEq": SortSeq = valIdifEq; break;
                            case "IdifEqR": SortSeq = valIdifEqR; break;
                            case "IdifExt": SortSeq = valIdifExt; break;
                            case "IdifTouch": SortSeq = valIdifTouch; break;
                            case "IdifTouchR": SortSeq = valIdifTouchR; break;
                            case "IdirEq": SortSeq = valIdirEq; break;
                            case "IdirEqR": SortSeq = valIdirEqR; break;
                            case "IdirExt": SortSeq = valIdirExt; break;
                            case "IdirTouch": SortSeq = valIdirTouch; break;
                            case "IdirTouchR": SortSeq = valIdirTouchR; break;
                            case "IdirW": SortSeq = valIdirW; break;
                            case "IdirWR": SortSeq = valIdirWR; break;
                            case "IEq": SortSeq = valIEq; break;
                            case "IEqExt": SortSeq = valIEqExt; break;
                            case "Uline": SortSeq = valUline; break;
                            case "S": SortSeq = valS; break;
                            case "SExt": SortSeq = valSExt; break;
                            case "U": SortSeq = valU; break;
                            case "Uo_Vrms": SortSeq = valUo_Vrms; break;
                            case "Uo_Vpp": SortSeq = valUo_Vpp; break;
                            default: SortSeq = 0xff; break;
                        }
                        // 0xFF marks a name with no code; Rv1 and Rv2 are not in the table, so
                        // they are never sent.
                        if (SortSeq != 0xff)
                        {
                            idx = AddByte(0x52, idx);
                            idx = AddByte(SortSeq, idx);
                            idx = AddByte((byte)k, idx);
                            k++;
                        }
                    }
                }
                // end of appliance
                if (Bool_Stat_Shock)
                {
                    idx = AddByte(0xf5, idx);
                }
                else
                {
                    idx = AddByte(0xf4, idx);
                }
            }
            // end of measurement
            if (Bool_Stat)
            {
                idx = AddByte(0xf3, idx);
            }
            else
            {
                idx = AddByte(0xf2, idx);
            }
            // 0xF1 closes the whole stream after the group terminator.
            idx = AddByte(0xf1, idx);
            if (idx != 2)
            {
                // The last frame's length is idx, with its checksum stored at TxBuf[idx], so idx +
                // 1 bytes are sent.
                TxBuf[0] = (byte)idx;
                TxBuf[1] = cmdWriteDB;
                TxBuf[idx] = Prenos.CalcCSum(TxBuf, 1);
                SeznamPaketu.Add(TxBuf);
            }

            // The limits are checked only after all frames are built, so an oversized list still
            // fills SeznamPaketu but sends nothing.
            if (numOfPtrStates > 16000 || numOfPtrStatesWithShoch > 100)
            {
                MemoryOverflow = true;
                return false;
            }

            //send all entries
            int cnt = 0;
            while (PovolenoSendDB)
            {
                TxBuf = new byte[256];
                // Each stored frame is copied into a new TxBuf so that PrijemDat's timeout resend
                // repeats this exact frame.
                Array.Copy(SeznamPaketu[cnt], TxBuf, 256);
                OdeslaniDat(TxBuf);
                if (ChangeProgress != null)
                    ChangeProgress(cnt + 1, SeznamPaketu.Count);
                // A PrijemDat failure ends the transfer at once, leaving the connection open.
                Resend = true;
                if (!PrijemDat(2000, 3))
                    return false;

                // Only the cmdWriteDB reply clears Resend, so any other reply sends the packet
                // again and counts down the retry counter pom.
                if (Resend)
                {
                    pom--;
                    if (pom == 0)
                        return false;
                }
                else
                {
                    cnt++;
                    pom = maxPocet;
                    // Only after the last frame is confirmed does the loop end and the connection
                    // close.
                    if (cnt == SeznamPaketu.Count)
                        break;
                }
            }
            Odpojit();

            if (ErrorCnt > 0)
                LogREVEXmax("Communication: " + ErrorCnt.ToString() + " repeated sending");
            return true;
        }
        #endregion USB
        #region pomocne metody
        /// <summary>
        /// Every message gets the "REVEXmax: " prefix before going to the shared logger.
        /// </summary>
        private void LogREVEXmax(string text)
        {
            Logger.Inst().LogInfo("REVEXmax: " + text);
        }

        /// <summary>
        /// Appends one byte to TxBuf at idx and returns the next index. When idx has reached 255,
        /// the current frame is closed first with length 0xFF, the cmdWriteDB command and a
        /// checksum at index 255, so 253 data bytes fit in a full frame. That frame goes into
        /// SeznamPaketu, and writing continues at index 2 of a new buffer.
        /// </summary>
        private int AddByte(byte hodnota, int idx)
        {
            if (idx > 254)
            {
                TxBuf[0] = 0xff;
                TxBuf[1] = cmdWriteDB;
                TxBuf[255] = Prenos.CalcCSum(TxBuf, 1);
                SeznamPaketu.Add(TxBuf);
                TxBuf = new byte[256];
                idx = 2;
            }
            TxBuf[idx++] = hodnota;

            return idx;
        }
        #endregion pomocne metody
        /// <summary>
        /// Acts on the command byte of the frame in RxBuf, which PrijemDat has already checked for
        /// length and checksum. It sets the flags and fields that the request methods test after
        /// PrijemDat returns.
        /// </summary>
        void DekodovaniPaketu()
        {
            byte[] DataPole;
            // Unknown is cleared first so that each frame is judged on its own command.
            byte cmd = RxBuf[1];
            Unknown = false;
            switch (cmd)
            {
                //přijetí identifikace přístroje
                case cmdLink:
                    // The payload runs from index 2 to the byte before the checksum, RxBuf[0] - 2
                    // bytes. It is expected to hold name, version and serial number separated by
                    // commas.
                    DataPole = new byte[RxBuf[0] - 2];
                    Array.Copy(RxBuf, 2, DataPole, 0, DataPole.Length);
                    string s = Prenos.PrevodPoleToString(DataPole, 0, "windows-1250");
                    string[] udaje = s.Split(',');
                    DevName = udaje[0];
                    DevVersion = udaje[1];
                    DevSerialNumber = udaje[2];
                    break;
                //erase bank 0 and 1, bank which is not used next time
                case cmdEraseDB:
                    // The empty TxBuf has a zero length byte, so later timeout resends send
                    // nothing.
                    TxBuf = new byte[1];
                    break;
                //QUAVOTIX banky mazany, jednotka pripravena na prijem a zapis
                case cmdEraseDBDone:
                    PovolenoSendDB = true;
                    break;
                //ukonceni zapisu do pameti, resend, pokud nedosly vsechny pakety
                case cmdWriteDB:
                    Resend = false;
                    break;
                //zapis dat, zaslani dotazu na data
                case cmdGetDBStatus:
                    // The first two payload bytes both zero mean an empty memory; any other value
                    // allows reading.
                    if (RxBuf[2] == 0 && RxBuf[3] == 0)
                        MemoryEmpty = true;
                    else
                        PovolenoReadDB = true;
                    break;
                //prijem paketu - naplneni ulozist pakety
                case cmdReadDB:
                    // Stores only the payload, without length, command or checksum, which is the
                    // form DatabazeDekodovani walks.
                    DataPole = new byte[RxBuf[0] - 2];
                    Array.Copy(RxBuf, 2, DataPole, 0, DataPole.Length);
                    SeznamPaketu.Add(DataPole);
                    break;
                //konec ctenia databaze
                case cmdEndDB:
                    PovolenoReadDB = false;
                    break;
                //potvrzeni nastaveni casu
                case cmdSetTime:
                    // The time reply needs no action here; SynchronizeTime checks the echo in
                    // RxBuf itself.
                    break;
                default:
                    // Any other command, including replies to cmdResendDBData, is flagged so that
                    // PrijemDat treats it as a timeout.
                    Unknown = true;
                    break;
            }
        }
    }
}
