/*
 * Exchanges an appliance test database with a measuring device over either a named serial port or,
 * when the port name is empty, a device found through the FTD2XX driver library. Every command and
 * reply is a packet: byte 0 is a length counting every byte after it, byte 1 is a command code,
 * then data and a checksum. OdeslaniDat writes TxBuf and PrijemDat collects RxBuf, checks it and
 * passes it to DekodovaniPaketu, which sets the properties and flags that the public methods poll.
 * Pripojit must run first. A download is ReadDB followed by DatabazeDekodovani over SeznamPaketu,
 * and an upload is EraseMemory followed by SendDB. ReadDB and SendDB close the connection when
 * they succeed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.IO.Ports;
using System.Text;

using DataLayer.Funkce;
using DataLayer.Polozky;

namespace Communication
{
	/// <summary>
	/// Every method reads and writes the shared fields below (TxBuf, RxBuf, the Povoleno flags,
	/// SeznamPaketu), so the state left by one call carries into the next one on the same instance.
	/// </summary>
	public class MDtest : IKomunikace
	{
		#region Definice.funkci.a.konstant.DLL.FTD2XX
		/// <summary>
		/// Return codes of the driver calls. Members take values from 0 upward in declaration
		/// order, matching the driver's numbering, so inserting a member would shift every code
		/// after it. Only FT_OK is ever compared in this class.
		/// </summary>
		private enum FT_STATUS
		{
			FT_OK = 0,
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
		/// <summary>
		/// Flags for FT_ListDevices. SearchAndConnectMDtest uses FT_LIST_NUMBER_ONLY to get the
		/// device count, then FT_OPEN_BY_DESCRIPTION | FT_LIST_BY_INDEX to fetch one device's
		/// description by index.
		/// </summary>
		public const UInt32 FT_LIST_NUMBER_ONLY = 0x80000000;
		public const UInt32 FT_LIST_BY_INDEX = 0x40000000;
		public const UInt32 FT_LIST_ALL = 0x20000000;
		public const UInt32 FT_OPEN_BY_SERIAL_NUMBER = 1;
		public const UInt32 FT_OPEN_BY_DESCRIPTION = 2;
		public const byte FT_STOP_BITS_1 = 0;

		/// <summary>
		/// Native entry points of the FTD2XX library; each returns an FT_STATUS, and most take the
		/// handle kept in m_hPort. FT_ListDevices has two overloads because its first argument is
		/// either a count written back by ref or a plain device index.
		/// </summary>
		[DllImport("FTD2XX.dll")]
		private static extern FT_STATUS FT_ListDevices(ref UInt32 pvArg1, IntPtr pvArg2, UInt32 dwFlags);
		[DllImport("FTD2XX.dll")]
		private static extern FT_STATUS FT_ListDevices(UInt32 pvArg1, IntPtr pvArg2, UInt32 dwFlags);
		[DllImport("FTD2XX.dll")]
		private static extern FT_STATUS FT_Open(UInt32 uiPort, ref UInt64 ftHandle);
		[DllImport("FTD2XX.dll")]
		private static extern FT_STATUS FT_OpenEx(IntPtr pvArg1, UInt32 dwFlags, ref UInt64 ftHandle);
		[DllImport("FTD2XX.dll")]
		private static extern FT_STATUS FT_Close(UInt64 ftHandle);
		[DllImport("FTD2XX.dll")]
		private static extern FT_STATUS FT_Read(UInt64 ftHandle, IntPtr lpBuffer, UInt32 dwBytesToRead, ref UInt32 lpdwBytesReturned);
		[DllImport("FTD2XX.dll")]
		private static extern FT_STATUS FT_Write(UInt64 ftHandle, IntPtr lpBuffer, UInt32 dwBytesToRead, ref UInt32 lpdwBytesWritten);
		[DllImport("FTD2XX.dll")]
		private static extern FT_STATUS FT_SetBaudRate(UInt64 ftHandle, UInt32 dwBaudRate);
		[DllImport("FTD2XX.dll")]
		private static extern FT_STATUS FT_SetDataCharacteristics(UInt64 ftHandle, byte uWordLength, byte uStopBits, byte uParity);
		[DllImport("FTD2XX.dll")]
		private static extern FT_STATUS FT_SetFlowControl(UInt64 ftHandle, UInt32 usFlowControl, byte uXon, byte uXoff);
		[DllImport("FTD2XX.dll")]
		private static extern FT_STATUS FT_SetDtr(UInt64 ftHandle);
		[DllImport("FTD2XX.dll")]
		private static extern FT_STATUS FT_ClrDtr(UInt64 ftHandle);
		[DllImport("FTD2XX.dll")]
		private static extern FT_STATUS FT_SetRts(UInt64 ftHandle);
		[DllImport("FTD2XX.dll")]
		private static extern FT_STATUS FT_ClrRts(UInt64 ftHandle);
		[DllImport("FTD2XX.dll")]
		private static extern FT_STATUS FT_GetModemStatus(UInt64 ftHandle, ref UInt32 lpdwModemStatus);
		[DllImport("FTD2XX.dll")]
		private static extern FT_STATUS FT_SetChars(UInt64 ftHandle, byte uEventCh, byte uEventChEn, byte uErrorCh, byte uErrorChEn);
		[DllImport("FTD2XX.dll")]
		private static extern FT_STATUS FT_Purge(UInt64 ftHandle, UInt32 dwMask);
		[DllImport("FTD2XX.dll")]
		private static extern FT_STATUS FT_SetTimeouts(UInt64 ftHandle, UInt32 dwReadTimeout, UInt32 dwWriteTimeout);
		[DllImport("FTD2XX.dll")]
		private static extern FT_STATUS FT_GetQueueStatus(UInt64 ftHandle, ref UInt32 lpdwAmountInRxQueue);
		[DllImport("FTD2XX.dll")]
		private static extern FT_STATUS FT_SetBreakOn(UInt64 ftHandle);
		[DllImport("FTD2XX.dll")]
		private static extern FT_STATUS FT_SetBreakOff(UInt64 ftHandle);
		[DllImport("FTD2XX.dll")]
		private static extern FT_STATUS FT_GetStatus(UInt64 ftHandle, ref UInt32 lpdwAmountInRxQueue, ref UInt32 lpdwAmountInTxQueue, ref UInt32 lpdwEventStatus);
		[DllImport("FTD2XX.dll")]
		private static extern FT_STATUS FT_SetEventNotification(UInt64 ftHandle, UInt32 dwEventMask, IntPtr pvArg);
		[DllImport("FTD2XX.dll")]
		private static extern FT_STATUS FT_ResetDevice(UInt64 ftHandle);
		[DllImport("FTD2XX.dll")]
		private static extern FT_STATUS FT_SetDivisor(UInt64 ftHandle, char usDivisor);
		[DllImport("FTD2XX.dll")]
		private static extern FT_STATUS FT_GetLatencyTimer(UInt64 ftHandle, ref byte pucTimer);
		[DllImport("FTD2XX.dll")]
		private static extern FT_STATUS FT_SetLatencyTimer(UInt64 ftHandle, byte ucTimer);
		[DllImport("FTD2XX.dll")]
		private static extern FT_STATUS FT_GetBitMode(UInt64 ftHandle, ref byte pucMode);
		[DllImport("FTD2XX.dll")]
		private static extern FT_STATUS FT_SetBitMode(UInt64 ftHandle, byte ucMask, byte ucEnable);
		[DllImport("FTD2XX.dll")]
		private static extern FT_STATUS FT_SetUSBParameters(UInt64 ftHandle, UInt32 dwInTransferSize, UInt32 dwOutTransferSize);

		#endregion

		#region Print.from.mDtest
		/// <summary>
		/// States of the byte-stream decoder in DatabazeDekodovani: None between records, DevHeader
		/// while waiting for the next tag inside a record, and one state for each tag whose payload
		/// is being collected.
		/// </summary>
		private enum ZaznamMDtest
		{
			None,
			DevHeader,
			IdText,
			LastRev,
			MeasVal,
			ResultVisual,
			ResultFunct,
			ResultMeas
		}
		/// <summary>
		/// Sub-states for one measurement after svSekvence. DatabazeDekodovani moves forward with
		/// stavHodnoty++, so the member order must stay Name, Value, SeqNo, Flags, the order of the
		/// bytes in the stream.
		/// </summary>
		private enum MeasValMDtest
		{
			Name,
			Value,
			SeqNo,
			Flags
		}
		/// <summary>
		/// One decoded measurement: a val* code, a 4-byte float, its position in the test sequence
		/// (255 means not part of it) and a flags byte that selects how the value is printed.
		/// </summary>
		private struct TMeasValMDtest
		{
			public byte Name;
			public float Value;
			public byte SeqNo;
			public byte Flags;
		}
		#endregion

		#region Konstanty
		//zarizeni první byte: 1, ostatní odpovedi 0
		private const byte cmdLink				= 0x01;			//byte, c, cr
		/// <summary>
		/// Command codes are carried in byte 1 of every packet in both directions; DekodovaniPaketu
		/// dispatches each reply on this code.
		/// </summary>
		private const byte cmdSetTime			= 0x02;			//byte, c, copy c

		private const byte cmdEraseDB			= 0x20;			//byte, c first ->10s, repeat 0.1s
		private const byte cmdEraseDBDone		= 0x21;			//byte, c
		private const byte cmdWriteDB			= 0x22;			//byte, l, c, [data], cs
		private const byte cmdGetDBStatus		= 0x23;			//byte, c, cr.[cr]
		private const byte cmdReadDB			= 0x24;			//byte, c, l, c, [data],cs
		private const byte cmdEndDB				= 0x25;			//byte, c, cr
		private const byte cmdResendDBData		= 0x26;			//byte, c

		//znacky databaze
		private const byte PovoleniZapisu1				= 0x01;
		/// <summary>
		/// Tags of the database stream. SendDB writes them around each record and
		/// DatabazeDekodovani switches on them, but only while it is between fields, so the same
		/// byte values inside text or float data are read as data.
		/// </summary>
		private const byte PovoleniZapisu2				= 0x02;
		private const byte shValueBig					= 0x03;
		private const byte shModelMDtest2000			= 0x04;
		private const byte shModelMDtest5000PRO			= 0x05;
		private const byte shIdText						= 0x50;
		private const byte shRevDate					= 0x51;
		private const byte svSekvence					= 0x52;
		private const byte svVizualResult				= 0xB0;
		private const byte svFunctResult				= 0xB1;
		private const byte svMeasResult					= 0xB2;
		private const byte KonecSeznamuDat				= 0xF1;
		private const byte sSeznam100spotrebicu			= 0xF2;
		private const byte sxKonecSeznamuspotrebicu		= 0xF2;
		private const byte sxKonecSeznamu100spotrebicu	= 0xF3;
		private const byte sxKonecSpotrebice			= 0xF4;
		private const byte sxKonecSpotrebice100			= 0xF5;
		private const byte br1							= 0xFF;
		/// <summary>
		/// An appliance IdText that starts with this character is sent by SendDB as a
		/// shModelMDtest5000PRO record, and the character itself is removed before sending.
		/// </summary>
		private const char znakMDtest5000PRO			= '\x18';

		/// <summary>
		/// Measurement codes used in both directions: SendDB maps sequence names to them and
		/// DatabazeDekodovani maps them back to ZaznamDownl fields. SendDB never writes the _DC
		/// codes, valRv1 or valRv2; only the decoder handles them.
		/// </summary>
		private const byte valRpe				= 0x00;
		private const byte valRisoM_PE			= 0x01;
		private const byte valRisoAP_PE			= 0x02;
		private const byte valRisoM_AP			= 0x03;
		private const byte valRisoM_PE250		= 0x04;
		private const byte valRisoAP_PE250		= 0x05;
		private const byte valRisoM_AP250		= 0x06;
		private const byte valIaltEq			= 0x07;
		private const byte valIaltEqPE			= 0x08;
		private const byte valIaltPat			= 0x09;
		private const byte valIdifEq			= 0x0A;
		private const byte valIdifEqR			= 0x0B;
		private const byte valIdifEqPE			= 0x0C;
		private const byte valIdifEqPER			= 0x0D;
		private const byte valIdifExt			= 0x0E;
		private const byte valIdifTouch			= 0x0F;
		private const byte valIdifTouchR		= 0x10;
		private const byte valIdirEq			= 0x11;
		private const byte valIdirEq_DC			= 0x12;
		private const byte valIdirEqR			= 0x13;
		private const byte valIdirEqR_DC		= 0x14;
		private const byte valIdirEqPE			= 0x15;
		private const byte valIdirEqPE_DC		= 0x16;
		private const byte valIdirEqPER			= 0x17;
		private const byte valIdirEqPER_DC		= 0x18;
		private const byte valIdirExt			= 0x19;
		private const byte valIdirTouch			= 0x1A;
		private const byte valIdirTouchR		= 0x1B;
		private const byte valIdirPat			= 0x1C;
		private const byte valIdirPatR			= 0x1D;
		private const byte valIdirPatB			= 0x1E;
		private const byte valIEq				= 0x1F;
		private const byte valIEqExt			= 0x20;
		private const byte valUline				= 0x21;
		private const byte valS					= 0x22;
		private const byte valSExt				= 0x23;
		private const byte valI60601Earth		= 0x24;
		private const byte valI60601Earth_DC	= 0x25;
		private const byte valI60601EarthR		= 0x26;
		private const byte valI60601EarthR_DC	= 0x27;
		private const byte valI60601EarthN		= 0x28;
		private const byte valI60601EarthN_DC	= 0x29;
		private const byte valI60601EarthNR		= 0x2A;
		private const byte valI60601EarthNR_DC	= 0x2B;
		private const byte valI60601Touch		= 0x2C;
		private const byte valI60601Touch_DC	= 0x2D;
		private const byte valI60601TouchR		= 0x2E;
		private const byte valI60601TouchR_DC	= 0x2F;
		private const byte valI60601TouchN		= 0x30;
		private const byte valI60601TouchN_DC	= 0x31;
		private const byte valI60601TouchNR		= 0x32;
		private const byte valI60601TouchNR_DC	= 0x33;
		private const byte valI60601TouchPE		= 0x34;
		private const byte valI60601TouchPE_DC	= 0x35;
		private const byte valI60601TouchPER	= 0x36;
		private const byte valI60601TouchPER_DC	= 0x37;
		private const byte valI60601Pat			= 0x38;
		private const byte valI60601Pat_DC		= 0x39;
		private const byte valI60601PatR		= 0x3A;
		private const byte valI60601PatR_DC		= 0x3B;
		private const byte valI60601PatN		= 0x3C;
		private const byte valI60601PatN_DC		= 0x3D;
		private const byte valI60601PatNR		= 0x3E;
		private const byte valI60601PatNR_DC	= 0x3F;
		private const byte valI60601PatPE		= 0x40;
		private const byte valI60601PatPE_DC	= 0x41;
		private const byte valI60601PatPER		= 0x42;
		private const byte valI60601PatPER_DC	= 0x43;
		private const byte valI60601MAP1		= 0x44;
		private const byte valI60601MAP1R		= 0x45;
		private const byte valI60601MAP2		= 0x46;
		private const byte valI60601MAP2R		= 0x47;
		private const byte valRv1				= 0x48;
		private const byte valRv2				= 0x49;

		/// <summary>
		/// Flags values that replace the number with a fixed limit string in DatabazeDekodovani.
		/// Flags 0 to 4 instead give the number of decimal places, and 255 gives an empty text.
		/// </summary>
		private const byte fValBig_Max			= 0x10;
		private const byte fValBig_100			= 0x20;
		private const byte fValBig_20			= 0x30;
		private const byte fValBig_10			= 0x40;
		private const byte fValSmall_10			= 0x80;
		private const byte fValSmall_0_100		= 0x90;
		#endregion

		/// <summary>
		/// SendDB raises it with (0, 100) before building packets and then with (packets sent,
		/// total) after each write; it is skipped when no handler is attached.
		/// </summary>
		public event ChangeProgressDelegate ChangeProgress;		// vola ProgressBar v TestForm pro require pro Invoke

		/// <summary>
		/// Handle from FT_Open, used only when COMPortNameGlobal is empty. The value 0 means no
		/// device is open, and Odpojit checks for it before calling FT_Close.
		/// </summary>
		protected UInt64 m_hPort = 0;                             // port handler
		/// <summary>
		/// Status of the most recent driver call. Many calls only store it here, and only some
		/// paths check it for FT_OK.
		/// </summary>
		private FT_STATUS ftStatus;

		#region Property
		/// <summary>
		/// DevName, DevVersion and DevSerialNumber come from the comma-separated text of a cmdLink
		/// reply.
		/// </summary>
		public string DevName { get; set; }
		public string DevVersion { get; set; }
		public string DevSerialNumber { get; set; }
		//u pameti zarizeni
		public bool MemoryOverflow { get; set; }
		/// <summary>
		/// MemoryEmpty is set when both data bytes of a cmdGetDBStatus reply are zero.
		/// MemoryOverflow is set by SendDB when the list is over the limits. Only Pripojit clears
		/// them.
		/// </summary>
		public bool MemoryEmpty { get; set; }
		/// <summary>
		/// Input to SendDB, which reads IdText and Sequence of each Spotrebic in list order.
		/// </summary>
		public List<Spotrebic> SendSeznamSpotrebicu { get; set; }
		/// <summary>
		/// Shared packet list. SendDB fills it with complete 256-byte outgoing packets. ReadDB adds
		/// the data bytes of each received cmdReadDB packet, which DatabazeDekodovani then walks.
		/// Pripojit replaces it with a new empty list.
		/// </summary>
		public List<byte[]> SeznamPaketu { get; set; } 
		#endregion

		#region Promenne
		/// <summary>
		/// Set by DekodovaniPaketu and polled by the public methods. PovolenoReadDB keeps ReadDB
		/// requesting data until cmdEndDB arrives. PovolenoSendDB is raised by cmdEraseDBDone and
		/// gates SendDB. Resend stays true until a cmdWriteDB reply. Unknown marks a reply whose
		/// command code has no case.
		/// </summary>
		bool PovolenoReadDB = false;
		bool PovolenoSendDB = false;
		bool Resend = false;
		bool Unknown = false;
		/// <summary>
		/// Counts timeouts in PrijemDat since Pripojit; ReadDB and SendDB log it when it is not
		/// zero.
		/// </summary>
		private int ErrorCnt = 0;

		/// <summary>
		/// RxBuf holds the last received packet, with its length in byte 0. TxBuf is the last
		/// command, which PrijemDat resends after every timeout; SendDB also uses it as the packet
		/// that SetBufDB is filling.
		/// </summary>
		private byte[] RxBuf = new byte[0];
		private byte[] TxBuf = new byte[0];
		#endregion

		#region Promenne.COM
		/// <summary>
		/// A non-empty name selects the SerialPort transport in every method, and an empty one
		/// selects the driver handle. Pripojit sets it only after calling Odpojit, so Odpojit
		/// closes whichever transport the previous session used.
		/// </summary>
		private string COMPortNameGlobal = "";
		SerialPort COMport = new SerialPort();
		#endregion

		public MDtest()
		{ }

		/// <summary>
		/// Adds the class prefix to each message before passing it to the shared Logger.
		/// </summary>
		private void LogMDtest(string text)
		{
			Logger.Inst().LogInfo("MDtest: " + text);
		}

		#region Pripojeni/Inicializace/Odpojeni
		/// <summary>
		/// Starts a session. It clears the protocol flags, replaces the packet list, closes any
		/// earlier connection, stores the port name and opens the device. Transport settings are
		/// applied only after a successful open. It returns false when no port or device could be
		/// opened.
		/// </summary>
		public bool Pripojit(string COMportName)
		{
			ErrorCnt = 0;
			PovolenoReadDB = false;
			PovolenoSendDB = false;
			Resend = false;
			MemoryOverflow = false;
			MemoryEmpty = false;
			SeznamPaketu = new List<byte[]>(); 

			// This runs before COMPortNameGlobal is replaced, so the close uses the previous
			// session's transport.
			Odpojit();
			COMPortNameGlobal = COMportName;
			if (SearchAndConnectMDtest())
			{
				SetParamUSB();
				return true;
			}

			return false;
        }

        // Vyhledej “FTDI USB Serial Device“ podle popisu a otevri ho
        private bool SearchAndConnectMDtest()
        {
			// Serial path: a port that is already open returns false instead of being reused. The
			// name must appear in SerialPort.GetPortNames, and any exception from Open also
			// returns false.
			if (COMPortNameGlobal != "")
            {
				//Datova komunikace po USB presmerovana do COM
				if (COMport.IsOpen)
					return false;

				COMport.PortName = COMPortNameGlobal;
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
			else
            {
				// Driver path: with FT_LIST_NUMBER_ONLY, FT_ListDevices writes the number of
				// attached devices into uiNumDevs.
				UInt32 uiNumDevs = 0;
				IntPtr pvArg1 = new IntPtr();
				UInt32 dwFlags;
				ftStatus = FT_ListDevices(ref uiNumDevs, pvArg1, FT_LIST_NUMBER_ONLY);

				byte[] szDesc = new byte[64];

				if (ftStatus == FT_STATUS.FT_OK)
				{
					// With these flags FT_ListDevices takes its first argument as an index and
					// writes that device's description into the supplied buffer.
					dwFlags = FT_OPEN_BY_DESCRIPTION | FT_LIST_BY_INDEX;

					for (int i = 0; i < (int)uiNumDevs; i++)
					{
						// The buffer is pinned while native code writes into it. All 64 bytes are
						// decoded, but the match is a lower-cased substring test, so trailing zero
						// bytes do not prevent a match.
						unsafe
						{
							fixed (void* pszDesc = szDesc)
							{
								ftStatus = FT_ListDevices((UInt32)i, new IntPtr(pszDesc), dwFlags);
								ASCIIEncoding ascii = new ASCIIEncoding();
								string desc = ascii.GetString(szDesc);
								// Only the first device whose description matches is opened, by
								// its index. If that FT_Open fails, the method returns false
								// without trying the remaining devices.
								if (ftStatus == FT_STATUS.FT_OK && desc.ToLower().Contains("mdtest"))
								{
									ftStatus = FT_Open((uint)i, ref m_hPort);
									if (ftStatus == FT_STATUS.FT_OK) { return true; }
									return false;
								}
							}
						}
					}
				}
			}

			return false;
		}
		#endregion

		#region Funkce pripojeni k USB
		/// <summary>
		/// Applies 57600 baud, 8 data bits, one stop bit, no parity and 1000 ms read and write
		/// timeouts on whichever transport is active. PrijemDat calls it again after every timeout,
		/// before resending.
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

				return;
			}

			// The driver path resets the device and waits 200 ms before configuring it. Each
			// step's status overwrites ftStatus, and the sequence always runs to its end.
			ftStatus = FT_ResetDevice(m_hPort);
			Thread.Sleep(200);

			ftStatus = FT_SetBaudRate(m_hPort, 57600);    //baud rate is set to 57600 bit/second 115200
			ftStatus = FT_SetDataCharacteristics(m_hPort, 8, FT_STOP_BITS_1, 0); //(ulWordLength, uStopBits, uParity)	FT_PARITY_NONE
			ftStatus = FT_SetFlowControl(m_hPort, 0, 0, 0);	//disable flow control
			ftStatus = FT_SetLatencyTimer(m_hPort, 2);
			ftStatus = FT_Purge(m_hPort, 3);
			ftStatus = FT_SetTimeouts(m_hPort, 1000, 1000);
		}

		/// <summary>
		/// Closes the active transport and then pauses 200 ms; when nothing is open it does
		/// nothing. ReadDB, SendDB and a timed-out EraseMemory call it themselves.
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
			else
			{
				if (m_hPort != 0)
				{
					ftStatus = FT_Close(m_hPort);
					m_hPort = 0;
					Thread.Sleep(200);
				}
			}
		}
		#endregion

		#region Odesilani a prijimani dat
		/// <summary>
		/// Writes buffer[0] + 1 bytes, so byte 0 must be the count of bytes after it; Link's {
		/// 0x02, cmdLink, 0xFD } sends 3 bytes. A zero first byte sends nothing and still returns
		/// true, which the TxBuf swap in DekodovaniPaketu for cmdEraseDB depends on.
		/// </summary>
		public bool OdeslaniDat(byte[] buffer) //test port
		{
			try
			{
				UInt32 BytesWritten = 0;
				int byteSend = 0;

				if (buffer[0] == 0)		
				{
					// Chybny decode prikazu
					return true;
				}

				byteSend = buffer[0] + 1;  // delka, prikaz + delka dat a csum

				if (COMPortNameGlobal != "")
				{
					COMport.Write(buffer, 0, byteSend);
					return true;
				}

				// On the driver path the queues are purged before every write, with the same mask
				// used in SetParamUSB and in the retry in PrijemDat. The serial path writes
				// without purging.
				ftStatus = FT_Purge(m_hPort, 0x03);

				if (ftStatus == FT_STATUS.FT_OK)
				{
					unsafe
					{
						fixed (void* pBuff = buffer)
						{
							ftStatus = FT_Write(m_hPort, new IntPtr(pBuff), (UInt32)byteSend, ref BytesWritten);
						}
						if (ftStatus != FT_STATUS.FT_OK)
						{
							LogMDtest("Error USB Write");
							return false;
						}
					}
				}
				else
				{
					LogMDtest("Error USB Write");
					return false;
				}

				return true;
			}
			catch (Exception e)			
			{

				// Any exception is logged and shown to the user in a message box, then reported as
				// false.
				LogMDtest("Error USB Write: " + e.Message);
				ZakladniFce.HlaseniMBoxInfo("Error USB Write: " + e.Message);
				return false;
			}
		}

		/// <summary>
		/// Waits for one complete reply with a valid checksum and decodes it. The timeout is
		/// measured in milliseconds since the last byte arrived, not since the call started. Repeat
		/// is how many times TxBuf is resent after a timeout, so repeat = 2 allows three waiting
		/// windows. Returns false on a driver read error, a bad checksum or when no retries remain.
		/// </summary>
		public bool PrijemDat(int timeout, int repeat)
		{
			// A fresh 256-byte buffer on each call, so RxBuf[0] reads 0 until data arrives and a
			// length from an earlier reply never carries over.
			RxBuf = new byte[256];
			UInt32 BytesRead = 0;
			UInt32 BytesAvailable = 0;
			UInt32 RxBytes = 0;
			long currentTime = 0;
			byte[] RxBuff = new byte[255];
			int cnt = repeat;

			currentTime = DateTime.Now.Ticks;
			while (true)
			{
				BytesRead = 0;

				if (COMPortNameGlobal != "")
				{
					// Both transports report the queued byte count without blocking. A partial
					// packet is read and kept, and later passes add to it.
					BytesAvailable = (uint)COMport.BytesToRead;
				}
				else
				{
					ftStatus = FT_GetQueueStatus(m_hPort, ref BytesAvailable);
					if (ftStatus != FT_STATUS.FT_OK)
					{
						LogMDtest("Error USB GetRxBytesAvailable");
						return false;
					}
				}

				if (BytesAvailable > 0)
				{
					RxBuff = new byte[BytesAvailable];

					if (COMPortNameGlobal != "")
					{
						COMport.Read(RxBuff, 0, (int)BytesAvailable);
						BytesRead = BytesAvailable;
					}
					else
					{
						unsafe
						{
							fixed (void* pBuff = RxBuff)
							{
								ftStatus = FT_Read(m_hPort, new IntPtr(pBuff), BytesAvailable, ref BytesRead);
							}
							if (ftStatus != FT_STATUS.FT_OK)
							{
								LogMDtest("Error USB ReadData");
								return false;
							}
						}
					}
				}

				if (BytesRead > 0)
				{
					currentTime = DateTime.Now.Ticks;

					// Bytes beyond RxBuf's 256 are dropped. The reply is complete when RxBytes >=
					// RxBuf[0] + 1, so one starting with 0x05 completes after 6 bytes. Extra bytes
					// from the same read stay in RxBuf and are not used.
					BytesRead = Math.Min(BytesRead, (UInt32)(RxBuf.Length - RxBytes));
					Array.Copy(RxBuff, 0, RxBuf, RxBytes, BytesRead);
					RxBytes += BytesRead;
					if ((RxBytes >= 1) && (RxBytes >= RxBuf[0] + 1))
					{
						// The checksum is verified from offset 1; a mismatch fails at once, with
						// no resend.
						if (Prenos.CheckCSum(RxBuf, 1))
						{
							DekodovaniPaketu();
							if (Unknown)
							{
								// An unhandled command pushes the reference time back by timeout +
								// 1000 ms (10000 ticks per millisecond), so the timeout test below
								// fires at once and leads to a resend or to failure. With timeout
								// 1000 the shift is 20,000,000 ticks.
								currentTime -= ((timeout + 1000) * 10000);
								LogMDtest("Unknown command");
							}
							else
								return true;
						}
						else
						{
							LogMDtest("Error CSum");
							return false;
						}
					}
				}
				else
				{
					// Idle poll: pause 1 ms, then only the timeout test runs.
					Thread.Sleep(1);
				}

				// Ticks are 100 ns, so dividing by 10000 gives milliseconds. Every timeout
				// increments ErrorCnt, including the last one. While retries remain, the method
				// sends the single br1 byte, waits 2100 ms, reapplies the port settings, resends
				// TxBuf and collects from empty again.
				if ((DateTime.Now.Ticks - currentTime) / 10000 > timeout)
				{
					ErrorCnt++;
					if (cnt > 0)
					{
						cnt--;
						LogMDtest("Device not correspond: counter " + (repeat - cnt));
						byte[] xbuffer = new byte[] { br1 };
						UInt32 xBytesWritten = 0;
						if (COMPortNameGlobal != "")
						{
							COMport.Write(xbuffer, 0, 1);
						}
						else
						{
							ftStatus = FT_Purge(m_hPort, 0x03);
							unsafe { fixed (void* pBuff = xbuffer) { ftStatus = FT_Write(m_hPort, new IntPtr(pBuff), 1, ref xBytesWritten); } }
						}
						Thread.Sleep(2100); // aby se zachytilo i delsi zpozdeni
						LogMDtest("TimeOut");
						SetParamUSB();	//nastaveni parametru
						OdeslaniDat(TxBuf);
						currentTime = DateTime.Now.Ticks;
						RxBytes = 0;
					}
					else
					{
						return false;
					}
				}
			}
		}
		#endregion

		#region Funkce.komunikace
		/// <summary>
		/// Sends cmdLink and waits 1000 ms with two resends. DekodovaniPaketu stores the reply in
		/// DevName, DevVersion and DevSerialNumber. Only the reply decides the result.
		/// </summary>
		public bool Link()
		{
			TxBuf = new byte[] { 0x02, cmdLink, 0xFD };
			OdeslaniDat(TxBuf);
			if (!PrijemDat(1000, 2)) { return false; }
			return true;
		}

		/// <summary>
		/// Sends the PC clock as 16 characters in the form dd.MM.yyyy HH:mm and expects the device
		/// to echo them. TxBuf then has 20 bytes: length 19, command, the 16 characters at 2 to 17,
		/// a zero at 18 and the checksum at 19.
		/// </summary>
		public bool SynchronizeTime()
		{
			int cnt = 3;  //init counter
			bool ok = false;
			string cas = DateTime.Now.Day.ToString("D2") + "." + DateTime.Now.Month.ToString("D2") + "."
						+ DateTime.Now.Year.ToString("D4") + " " + DateTime.Now.Hour.ToString("D2") + ":"
						+ DateTime.Now.Minute.ToString("D2");
			TxBuf = new byte[4 + cas.Length];
			TxBuf[0] = (byte)(3 + cas.Length);
			TxBuf[1] = cmdSetTime;
			for (int i = 0; i < cas.Length; i++)
			{
				TxBuf[i + 2] = (byte)(cas[i]);
			}

			TxBuf[cas.Length + 2] = 0;
			TxBuf[cas.Length + 3] = Prenos.CalcCSum(TxBuf, 1);

			OdeslaniDat(TxBuf);

			// Each received echo uses up one of three attempts. A mismatching echo is waited for
			// again without resending, and any wait that times out (repeat 0) ends with false.
			while (!ok)
			{
				if (PrijemDat(1000, 0))
				{
					cnt--;			//echo has dating
					ok = true;

					// Compares indices 2 to 15, the first 14 characters (date, hour and colon), so
					// the minutes in the echo are not compared.
					for (int i = 2; i < 16; i++)
					{
						if (TxBuf[i] != RxBuf[i])
						{
							ok = false;
							LogMDtest("Error time synchronization");
						}
					}
				}
				else
				{
					return false;
				}

				if (!ok && cnt == 0)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Downloads the device database. It asks for the status, then while PovolenoReadDB stays
		/// set it sends cmdReadDB and waits for the next data packet, which DekodovaniPaketu adds
		/// to SeznamPaketu. A cmdEndDB reply clears the flag and ends the loop.
		/// </summary>
		public bool ReadDB()
		{
			TxBuf = new byte[] { 0x02, cmdGetDBStatus, 0xDB };
			OdeslaniDat(TxBuf);
			if (!PrijemDat(2000, 5))
			{
				LogMDtest("Error ReadDB");
				return false;
			}

			// When both status data bytes are zero, it returns false without reading anything.
			if (MemoryEmpty)
			{
				LogMDtest("Empty memory");
				return false;
			}

			while (PovolenoReadDB)
			{
				TxBuf = new byte[] { 0x02, cmdReadDB, 0xDA };
				OdeslaniDat(TxBuf);

				// TxBuf is switched to cmdResendDBData only after the read request has been
				// written. A timeout inside PrijemDat therefore resends that command rather than
				// another cmdReadDB.
				TxBuf = new byte[] { 0x02, cmdResendDBData, 0xD8 };
				if (!PrijemDat(1500, 5))
				{
					LogMDtest("Error ReadDB / ResendDBData");
					return false;
				}
			}

			// Only the successful path closes the connection, and DatabazeDekodovani can decode
			// afterwards without it. The failure returns above leave the connection open.
			Odpojit();
			if (ErrorCnt > 0)
			{
				LogMDtest("Communication: " + ErrorCnt + " repeated sending");
			}
			return true;
		}

		/// <summary>
		/// Erases the device memory and waits for cmdEraseDBDone, which sets PovolenoSendDB. The
		/// result of the first wait is ignored. After that only timed-out 1000 ms waits count
		/// timeReset down from 120, so it gives up after roughly 120 s without any reply. A reply
		/// with a handled command does not count.
		/// </summary>
		public bool EraseMemory()
		{
			int timeReset = 120;     // 120: podporovali mDtest2.HW1 - novejsi maji funkci
			TxBuf = new byte[] { 0x02, cmdEraseDB, 0xDE };
			// The first reply gets up to three resends of the erase request; once it answers with
			// cmdEraseDB, later resends send nothing.
			OdeslaniDat(TxBuf);
			PrijemDat(1000, 3);

			// PovolenoSendDB is cleared only by Pripojit, so after one completed erase in a
			// session a later call still sends the request but skips this wait.
			while (!PovolenoSendDB)
			{
				if (!PrijemDat(1000, 0))
				{
					timeReset--;
				}
				if (timeReset == 0)
				{
					LogMDtest("Erase memory timeout");
					Odpojit();
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Uploads SendSeznamSpotrebicu. It builds the whole database into cmdWriteDB packets in
		/// SeznamPaketu, checks the size limits, then sends the packets one at a time and advances
		/// only after a cmdWriteDB reply. It needs PovolenoSendDB from EraseMemory in the same
		/// session; without it no packet is sent, yet the method disconnects and returns true.
		/// </summary>
		public bool SendDB(string Zakaznik, string Umisteni)
		{
			if (ChangeProgress != null)
				ChangeProgress(0, 100);

			int timeReset = 5;
			int countAct = 0;
			int count100 = 0;
			int i = 0, znakcount = 0;
			byte buff = 0;
			byte[] buffer = new byte[50];
			bool s100Vygenerovano = false;
			bool jeMDtest5000PRO = false;
			// windows-1250 is a single-byte code page, so the encoded array has one byte per
			// character and the loop below can index it by idTextTmp.Length.
			var enc = Encoding.GetEncoding("windows-1250");
			SeznamPaketu.Clear();
			TxBuf = new byte[256];
			// Data starts at index 2, because bytes 0 and 1 get the length and cmdWriteDB when a
			// packet is closed. The stream opens with PovoleniZapisu1 and PovoleniZapisu2.
			int index = 2;
			index = SetBufDB(PovoleniZapisu1, index);
			index = SetBufDB(PovoleniZapisu2, index);
			foreach (Spotrebic spots in SendSeznamSpotrebicu)
			{
				string idTextTmp = spots.IdText;
				// An empty ID becomes "EMPTY ID-" plus the current second and millisecond, for
				// example "EMPTY ID-07123", followed by a 1 ms pause. An ID longer than 20
				// characters is cut to 20.
				if (idTextTmp.Length == 0)
				{
					idTextTmp = "EMPTY ID-" + DateTime.Now.Second.ToString("D2") + DateTime.Now.Millisecond.ToString("D3");
					System.Threading.Thread.Sleep(1);
				}
				else if(idTextTmp.Length > 20)
				{
					idTextTmp = idTextTmp.Remove(20);
				}

				// A leading znakMDtest5000PRO character selects the shModelMDtest5000PRO record
				// type. The first time it appears, sSeznam100spotrebicu and shValueBig are written
				// once, and jeMDtest5000PRO stays set for every later appliance in the list. The
				// marker character is removed, so such an ID keeps at most 19 characters.
				if (idTextTmp[0] == znakMDtest5000PRO)
				{
					jeMDtest5000PRO = true;
					if (!s100Vygenerovano)
					{
						index = SetBufDB(sSeznam100spotrebicu, index);
						index = SetBufDB(shValueBig, index);
						s100Vygenerovano = true;
					}
					idTextTmp = idTextTmp.Remove(0, 1);
				}

				// countAct and count100 count the records of each type for the limit check made
				// after building.
				if (jeMDtest5000PRO == true)
				{
					index = SetBufDB(shModelMDtest5000PRO, index);
					count100++;
				}
				else
				{
					index = SetBufDB(shModelMDtest2000, index);
					countAct++;
				}

				// Each record is the model tag, shIdText, the ID bytes and a zero terminator, then
				// one triple per known sequence item, then the end tag that matches the model.
				index = SetBufDB(shIdText, index);
				buffer = enc.GetBytes(idTextTmp);
				for (i = 0; i < idTextTmp.Length; i++)
				{
					index = SetBufDB(buffer[i], index);
				}
				index = SetBufDB(0x00, index); //Stringend


				// Sequence text loses its spaces and is split on commas. Names with no case map to
				// 0xFF and are skipped, and znakcount rises only for known names, so positions
				// stay consecutive: "Rpe, X, Uline" gives (svSekvence, valRpe, 0) and (svSekvence,
				// valUline, 1).
				if (spots.Sequence.Length > 0)
				{
					znakcount = 0;
					var items = spots.Sequence.Replace(" ", "").Split(',');
					foreach (var polozkaSekvence in items)
					{
						switch (polozkaSekvence)
						{
							case "Rpe": buff = valRpe; break;
							case "RisoM_PE": buff = valRisoM_PE; break;
							case "RisoAP_PE": buff = valRisoAP_PE; break;
							case "RisoM_AP": buff = valRisoM_AP; break;
							case "RisoM_PE250": buff = valRisoM_PE250; break;
							case "RisoAP_PE250": buff = valRisoAP_PE250; break;
							case "RisoM_AP250": buff = valRisoM_AP250; break;
							case "IaltEq": buff = valIaltEq; break;
							case "IaltEqPE": buff = valIaltEqPE; break;
							case "IaltPat": buff = valIaltPat; break;
							case "IdifEq": buff = valIdifEq; break;
							case "IdifEqR": buff = valIdifEqR; break;
							case "IdifEqPE": buff = valIdifEqPE; break;
							case "IdifEqPER": buff = valIdifEqPER; break;
							case "IdifExt": buff = valIdifExt; break;
							case "IdifTouch": buff = valIdifTouch; break;
							case "IdifTouchR": buff = valIdifTouchR; break;
							case "IdirEq": buff = valIdirEq; break;
							case "IdirEqR": buff = valIdirEqR; break;
							case "IdirEqPE": buff = valIdirEqPE; break;
							case "IdirEqPER": buff = valIdirEqPER; break;
							case "IdirExt": buff = valIdirExt; break;
							case "IdirTouch": buff = valIdirTouch; break;
							case "IdirTouchR": buff = valIdirTouchR; break;
							case "IdirPat": buff = valIdirPat; break;
							case "IdirPatR": buff = valIdirPatR; break;
							case "IdirPatB": buff = valIdirPatB; break;
							case "IEq": buff = valIEq; break;
							case "IEqExt": buff = valIEqExt; break;
							case "Uline": buff = valUline; break;
							case "S": buff = valS; break;
							case "SExt": buff = valSExt; break;
							case "I60601Earth": buff = valI60601Earth; break;
							case "I60601EarthR": buff = valI60601EarthR; break;
							case "I60601EarthN": buff = valI60601EarthN; break;
							case "I60601EarthNR": buff = valI60601EarthNR; break;
							case "I60601Touch": buff = valI60601Touch; break;
							case "I60601TouchR": buff = valI60601TouchR; break;
							case "I60601TouchN": buff = valI60601TouchN; break;
							case "I60601TouchNR": buff = valI60601TouchNR; break;
							case "I60601TouchPE": buff = valI60601TouchPE; break;
							case "I60601TouchPER": buff = valI60601TouchPER; break;
							case "I60601Pat": buff = valI60601Pat; break;
							case "I60601PatR": buff = valI60601PatR; break;
							case "I60601PatN": buff = valI60601PatN; break;
							case "I60601PatNR": buff = valI60601PatNR; break;
							case "I60601PatPE": buff = valI60601PatPE; break;
							case "I60601PatPER": buff = valI60601PatPER; break;
							case "I60601MAP1": buff = valI60601MAP1; break;
							case "I60601MAP1R": buff = valI60601MAP1R; break;
							case "I60601MAP2": buff = valI60601MAP2; break;
							case "I60601MAP2R": buff = valI60601MAP2R; break;
							default: buff = 0xFF; break;
						}

						if (buff != 0xFF)
						{
							index = SetBufDB(svSekvence, index);
							index = SetBufDB(buff, index);
							index = SetBufDB((byte)znakcount, index);
							znakcount++;
						}
					}
				}

				if (jeMDtest5000PRO == true)
				{
					index = SetBufDB(sxKonecSpotrebice100, index);
				}
				else
				{
					index = SetBufDB(sxKonecSpotrebice, index);
				}
			}

			// The list end tag depends on the record type: sxKonecSeznamu100spotrebicu once any
			// record used the second type, otherwise sxKonecSeznamuspotrebicu. KonecSeznamuDat
			// then closes the stream.
			if (s100Vygenerovano == true)
			{
				index = SetBufDB(sxKonecSeznamu100spotrebicu, index);
			}
			else
			{
				index = SetBufDB(sxKonecSeznamuspotrebicu, index);
			}

			index = SetBufDB(KonecSeznamuDat, index);
			
			// Closes the last, partly filled packet. Byte 0 is the checksum's index, so with index
			// 10 the data is at 2 to 9, the length is 10, the checksum is at 10 and OdeslaniDat
			// sends 11 bytes.
			if (index != 2)
			{
				TxBuf[0] = (byte)index;
				TxBuf[1] = cmdWriteDB;
				TxBuf[index] = Prenos.CalcCSum(TxBuf, 1);
				SeznamPaketu.Add(TxBuf);
			}

			// The limits are checked after building but before anything is sent. More than 4000
			// records of the first type or more than 100 of the second sets MemoryOverflow and
			// returns false.
			if ((countAct > 4000) || (count100 > 100))
			{
				MemoryOverflow = true;
				return false;
			}

			// k indexes the packet being sent. Each stored packet is copied into TxBuf, which is
			// also what PrijemDat resends after a timeout.
			int k = 0;
			while (PovolenoSendDB)
			{
				TxBuf = new byte[256];
				Array.Copy(SeznamPaketu[k], TxBuf, 256);
				OdeslaniDat(TxBuf);

				if (ChangeProgress != null)
				{
					// Progress is reported after the write and before the acknowledgement, as
					// packets sent out of the total.
					ChangeProgress(k + 1, SeznamPaketu.Count);
				}

				Resend = true;
				if (!PrijemDat(2000, 3))
				{
					return false;
				}

				// A packet is retried while Resend is set, that is after any reply but the write
				// acknowledgement. The counter is reset to 5 for each new packet, so each packet gets
				// up to 5 tries before the upload is abandoned.
				if (Resend)
				{
					timeReset--;
					if (timeReset == 0)
					{
						return false;
					}
				}
				else
				{
					k++;
					timeReset = 5;
					if (k == SeznamPaketu.Count)
					{
						break;
					}
				}
			}

			// Only the completed upload closes the connection; the failure returns above leave it
			// open.
			Odpojit();

			if (ErrorCnt > 0)
			{
				LogMDtest("Communication: " + ErrorCnt + " repeated sending");
			}
			return true;
		}

		/// <summary>
		/// Appends one byte at idx and returns the next index. Once idx reaches 255, the buffer
		/// holds 253 data bytes at 2 to 254. It is closed with length 0xFF, cmdWriteDB and the
		/// checksum at 255, then stored, and a new TxBuf starts with this byte at index 2. A record
		/// can therefore straddle two packets.
		/// </summary>
		private int SetBufDB(byte hodnota, int idx)
		{
			if (idx > 254)      //hodnoty bud 255 nebo zbytek do dalsiho jen +2, musi vseobecne jeste dal kontrolovat delku spotrebice
			{
				TxBuf[0] = 0xFF;
				TxBuf[1] = cmdWriteDB;
				TxBuf[0xFF] = Prenos.CalcCSum(TxBuf, 1);
				SeznamPaketu.Add(TxBuf);
				TxBuf = new byte[256];
				idx = 2;
			}
			TxBuf[idx++] = hodnota;

			return idx;
		}

		/// <summary>
		/// Turns the data bytes gathered by ReadDB into ZaznamDownl records. All packets are read
		/// as one continuous stream, with state kept across packet boundaries, so a field or a
		/// record split between two packets still decodes. A record opens at shModelMDtest2000 and
		/// is finished and added at sxKonecSpotrebice.
		/// </summary>
		public List<ZaznamDownl> DatabazeDekodovani()
		{
			ZaznamMDtest stav = ZaznamMDtest.None;
			MeasValMDtest stavHodnoty = MeasValMDtest.Name;
			List<ZaznamDownl> list = new List<ZaznamDownl>();
			ZaznamDownl itemDecode = new ZaznamDownl();
			TMeasValMDtest measVal = new TMeasValMDtest();
			List<TMeasValMDtest> hodnotySpotrebice = new List<TMeasValMDtest>();
			int Index = 0;
			byte[] bufferRead = new byte[0];
			string text;

			bool jeVSekvenci = false;


			foreach (var pack in SeznamPaketu)
			{
				foreach (byte bajt in pack)
				{
					// The record start and end tags are recognised only between fields. In the
					// payload states the same values are data. Each byte then also passes through
					// the state switch below, where these two tags change nothing.
					if ((stav == ZaznamMDtest.None) || (stav == ZaznamMDtest.DevHeader))
					{
						switch (bajt)
						{
							// Hlavicka spotrebice
							case shModelMDtest2000:
								itemDecode = new ZaznamDownl();
								stav = ZaznamMDtest.DevHeader;
								hodnotySpotrebice = new List<TMeasValMDtest>();
								measVal = new TMeasValMDtest();
								break;
							// Konec spotrebice
							case sxKonecSpotrebice:
								stav = ZaznamMDtest.None;
								// A record whose Date equals DateTime(1970, 1, 1) gets every
								// result set to 2 and all its measurement texts emptied below.
								// Otherwise the total is 0 when any of the three results is 0, and
								// 1 otherwise, so visual 1, functional 2 and measurement 1 gives
								// 1.
								if (itemDecode.Date == new DateTime(1970, 1, 1))
								{
									itemDecode.ResultTotal = 2; //mDtestuledek byl pouze zapsan do pameti mDtest2
									itemDecode.ResultVisual = 2;
									itemDecode.ResultFunct = 2;
									itemDecode.ResultMeas = 2;
									text = "";
								}
								else if ((itemDecode.ResultFunct == 0) || (itemDecode.ResultVisual == 0) || (itemDecode.ResultMeas == 0))
								{
									itemDecode.ResultTotal = 0; //mDtestuledek byl zapsan 
								}
								else
								{
									itemDecode.ResultTotal = 1; //mDtestuledek byl zapsan 
								}

								// Values are sorted by SeqNo, with ties kept in stream order. This
								// sets the order names join Sequence and whether a _DC entry comes
								// after its base field.
								var serazeneHodnoty = hodnotySpotrebice.OrderBy(s => s.SeqNo).ToList();

								itemDecode.Sequence = "";
								foreach (TMeasValMDtest hodnota in serazeneHodnoty)
								{
									// Flags 0 to 4 are decimal places, so Value 0.1234 with flag 2
									// prints as "0.12", using the current culture's decimal
									// separator. The limit flags give fixed strings, and any other
									// flag gives an empty text.
									switch (hodnota.Flags)   //vice do 255 hodnoty net
									{
										case 255: text = ""; break; //not flags
										case 0: text = hodnota.Value.ToString("0"); break;
										case 1: text = hodnota.Value.ToString("0.0"); break;
										case 2: text = hodnota.Value.ToString("0.00"); break;
										case 3: text = hodnota.Value.ToString("0.000"); break;
										case 4: text = hodnota.Value.ToString("0.0000"); break;
										case fValBig_Max: text = ">>>>"; break;
										case fValBig_100: text = ">100,0"; break;
										case fValBig_20: text = ">20,00"; break;
										case fValBig_10: text = ">10,00"; break;
										case fValSmall_10: text = "<10"; break;
										case fValSmall_0_100: text = "<0,100"; break;
										default: text = ""; break;
									}

									if (itemDecode.Date == new DateTime(1970, 1, 1))
									{
										text = "";
									}

									// SeqNo 255 means the value is stored in its field but its
									// name is not added to Sequence.
									if (hodnota.SeqNo == 255)
									{
										jeVSekvenci = false;
									}
									else
									{
										jeVSekvenci = true;
									}

									// Each base code sets its field. Its _DC code, when its text
									// is not empty, appends "/DC " and the text to the same field:
									// IdirEq "0.25" sorted before IdirEq_DC "0.10" gives "0.25/DC
									// 0.10". If the DC entry sorted first, the later base
									// assignment overwrites it.
									switch (hodnota.Name)
									{
										case valRpe:
											itemDecode.Rpe = text;
											if (jeVSekvenci)
											{
												itemDecode.Sequence += "Rpe,";
											}
											break;
										case valRisoM_PE:
											itemDecode.RisoM_PE = text;
											if (jeVSekvenci)
											{
												itemDecode.Sequence += "RisoM_PE,";
											}
											break;
										case valRisoAP_PE:
											itemDecode.RisoAP_PE = text;
											if (jeVSekvenci)
											{
												itemDecode.Sequence += "RisoAP_PE,";
											}
											break;
										case valRisoM_AP:
											itemDecode.RisoM_AP = text;
											if (jeVSekvenci)
											{
												itemDecode.Sequence += "RisoM_AP,";
											}
											break;
										case valRisoM_PE250:
											itemDecode.RisoM_PE250 = text;
											if (jeVSekvenci)
											{
												itemDecode.Sequence += "RisoM_PE250,";
											}
											break;
										case valRisoAP_PE250:
											itemDecode.RisoAP_PE250 = text;
											if (jeVSekvenci)
											{
												itemDecode.Sequence += "RisoAP_PE250,";
											}
											break;
										case valRisoM_AP250:
											itemDecode.RisoM_AP250 = text;
											if (jeVSekvenci)
											{
												itemDecode.Sequence += "RisoM_AP250,";
											}
											break;
										case valIaltEq:
											itemDecode.IaltEq = text;
											if (jeVSekvenci)
											{
												itemDecode.Sequence += "IaltEq,";
											}
											break;
										case valIaltEqPE:
											itemDecode.IaltEqPE = text;
											if (jeVSekvenci)
											{
												itemDecode.Sequence += "IaltEqPE,";
											}
											break;
										case valIaltPat:
											itemDecode.IaltPat = text;
											if (jeVSekvenci)
											{
												itemDecode.Sequence += "IaltPat,";
											}
											break;
										case valIdifEq:
											itemDecode.IdifEq = text;
											if (jeVSekvenci)
											{
												itemDecode.Sequence += "IdifEq,";
											}
											break;
										case valIdifEqR:
											itemDecode.IdifEqR = text;
											if (jeVSekvenci)
											{
												itemDecode.Sequence += "IdifEqR,";
											}
											break;
										case valIdifEqPE:
											itemDecode.IdifEqPE = text;
											if (jeVSekvenci)
											{
												itemDecode.Sequence += "IdifEqPE,";
											}
											break;
										case valIdifEqPER:
											itemDecode.IdifEqPER = text;
											if (jeVSekvenci)
											{
												itemDecode.Sequence += "IdifEqPER,";
											}
											break;
										case valIdifExt:
											itemDecode.IdifExt = text;
											if (jeVSekvenci)
											{
												itemDecode.Sequence += "IdifExt,";
											}
											break;
										case valIdifTouch:
											itemDecode.IdifTouch = text;
											if (jeVSekvenci)
											{
												itemDecode.Sequence += "IdifTouch,";
											}
											break;
										case valIdifTouchR:
											itemDecode.IdifTouchR = text;
											if (jeVSekvenci)
											{
												itemDecode.Sequence += "IdifTouchR,";
											}
											break;
										case valIdirEq:
											itemDecode.IdirEq = text;
											if (jeVSekvenci)
											{
												itemDecode.Sequence += "IdirEq,";
											}
											break;
										case valIdirEq_DC:
											if (text != "")
											{
												itemDecode.IdirEq += "/DC " + text;
											}
											break;
										case valIdirEqR:
											itemDecode.IdirEqR = text;
											if (jeVSekvenci)
											{
												itemDecode.Sequence += "IdirEqR,";
											}
											break;
										case valIdirEqR_DC:
											if (text != "")
											{
												itemDecode.IdirEqR += "/DC " + text;
											}
											break;
										case valIdirEqPE:
											itemDecode.IdirEqPE = text;
											if (jeVSekvenci)
											{
												itemDecode.Sequence += "IdirEqPE,";
											}
											break;
										case valIdirEqPE_DC:
											if (text != "")
											{
												itemDecode.IdirEqPE += "/DC " + text;
											}
											break;
										case valIdirEqPER:
											itemDecode.IdirEqPER = text;
											if (jeVSekvenci)
											{
												itemDecode.Sequence += "IdirEqPER,";
											}
											break;
										case valIdirEqPER_DC:
											if (text != "")
											{
												itemDecode.IdirEqPER += "/DC " + text;
											}
											break;
										case valIdirExt:
											itemDecode.IdirExt = text;
											if (jeVSekvenci)
											{
												itemDecode.Sequence += "IdirExt,";
											}
											break;
										case valIdirTouch:
											itemDecode.IdirTouch = text;
											if (jeVSekvenci)
											{
												itemDecode.Sequence += "IdirTouch,";
											}
											break;
										case valIdirTouchR:
											itemDecode.IdirTouchR = text;
											if (jeVSekvenci)
											{
												itemDecode.Sequence += "IdirTouchR,";
											}
											break;
										case valIdirPat:
											itemDecode.IdirPat = text;
											if (jeVSekvenci)
											{
												itemDecode.Sequence += "IdirPat,";
											}
											break;
										case valIdirPatR:
											itemDecode.IdirPatR = text;
											if (jeVSekvenci)
											{
												itemDecode.Sequence += "IdirPatR,";
											}
											break;
										case valIdirPatB:
											itemDecode.IdirPatB = text;
											if (jeVSekvenci)
											{
												itemDecode.Sequence += "IdirPatB,";
											}
											break;
										case valIEq:
											itemDecode.IEq = text;
											if (jeVSekvenci)
											{
												itemDecode.Sequence += "IEq,";
											}
											break;
										case valIEqExt:
											itemDecode.IEqExt = text;
											if (jeVSekvenci)
											{
												itemDecode.Sequence += "IEqExt,";
											}
											break;
										case valUline:
											itemDecode.Uline = text;
											if (jeVSekvenci)
											{
												itemDecode.Sequence += "Uline,";
											}
											break;
										case valS:
											itemDecode.S = text;
											if (jeVSekvenci)
											{
												itemDecode.Sequence += "S,";
											}
											break;
										case valSExt:
											itemDecode.SExt = text;
											if (jeVSekvenci)
											{
												itemDecode.Sequence += "SExt,";
											}
											break;
										case valI60601Earth:
											itemDecode.I60601Earth = text;
											if (jeVSekvenci)
											{
												itemDecode.Sequence += "I60601Earth,";
											}
											break;
										case valI60601Earth_DC:
											if (text != "")
											{
												itemDecode.I60601Earth += "/DC " + text;
											}
											break;
										case valI60601EarthR:
											itemDecode.I60601EarthR = text;
											if (jeVSekvenci)
											{
												itemDecode.Sequence += "I60601EarthR,";
											}
											break;
										case valI60601EarthR_DC:
											if (text != "")
											{
												itemDecode.I60601EarthR += "/DC " + text;
											}
											break;
										case valI60601EarthN:
											itemDecode.I60601EarthN = text;
											if (jeVSekvenci)
											{
												itemDecode.Sequence += "I60601EarthN,";
											}
											break;
										case valI60601EarthN_DC:
											if (text != "")
											{
												itemDecode.I60601EarthN += "/DC " + text;
											}
											break;
										case valI60601EarthNR:
											itemDecode.I60601EarthNR = text;
											if (jeVSekvenci)
											{
												itemDecode.Sequence += "I60601EarthNR,";
											}
											break;
										case valI60601EarthNR_DC:
											if (text != "")
											{
												itemDecode.I60601EarthNR += "/DC " + text;
											}
											break;
										case valI60601Touch:
											itemDecode.I60601Touch = text;
											if (jeVSekvenci)
											{
												itemDecode.Sequence += "I60601Touch,";
											}
											break;
										case valI60601Touch_DC:
											if (text != "")
											{
												itemDecode.I60601Touch += "/DC " + text;
											}
											break;
										case valI60601TouchR:
											itemDecode.I60601TouchR = text;
											if (jeVSekvenci)
											{
												itemDecode.Sequence += "I60601TouchR,";
											}
											break;
										case valI60601TouchR_DC:
											if (text != "")
											{
												itemDecode.I60601TouchR += "/DC " + text;
											}
											break;
										case valI60601TouchN:
											itemDecode.I60601TouchN = text;
											if (jeVSekvenci)
											{
												itemDecode.Sequence += "I60601TouchN,";
											}
											break;
										case valI60601TouchN_DC:
											if (text != "")
											{
												itemDecode.I60601TouchN += "/DC " + text;
											}
											break;
										case valI60601TouchNR:
											itemDecode.I60601TouchNR = text;
											if (jeVSekvenci)
											{
												itemDecode.Sequence += "I60601TouchNR,";
											}
											break;
										case valI60601TouchNR_DC:
											if (text != "")
											{
												itemDecode.I60601TouchNR += "/DC " + text;
											}
											break;
										case valI60601TouchPE:
											itemDecode.I60601TouchPE = text;
											if (jeVSekvenci)
											{
												itemDecode.Sequence += "I60601TouchPE,";
											}
											break;
										case valI60601TouchPE_DC:
											if (text != "")
											{
												itemDecode.I60601TouchPE += "/DC " + text;
											}
											break;
										case valI60601TouchPER:
											itemDecode.I60601TouchPER = text;
											if (jeVSekvenci)
											{
												itemDecode.Sequence += "I60601TouchPER,";
											}
											break;
										case valI60601TouchPER_DC:
											if (text != "")
											{
												itemDecode.I60601TouchPER += "/DC " + text;
											}
											break;
										case valI60601Pat:
											itemDecode.I60601Pat = text;
											if (jeVSekvenci)
											{
												itemDecode.Sequence += "I60601Pat,";
											}
											break;
										case valI60601Pat_DC:
											if (text != "")
											{
												itemDecode.I60601Pat += "/DC " + text;
											}
											break;
										case valI60601PatR:
											itemDecode.I60601PatR = text;
											if (jeVSekvenci)
											{
												itemDecode.Sequence += "I60601PatR,";
											}
											break;
										case valI60601PatR_DC:
											if (text != "")
											{
												itemDecode.I60601PatR += "/DC " + text;
											}
											break;
										case valI60601PatN:
											itemDecode.I60601PatN = text;
											if (jeVSekvenci)
											{
												itemDecode.Sequence += "I60601PatN,";
											}
											break;
										case valI60601PatN_DC:
											if (text != "")
											{
												itemDecode.I60601PatN += "/DC " + text;
											}
											break;
										case valI60601PatNR:
											itemDecode.I60601PatNR = text;
											if (jeVSekvenci)
											{
												itemDecode.Sequence += "I60601PatNR,";
											}
											break;
										case valI60601PatNR_DC:
											if (text != "")
											{
												itemDecode.I60601PatNR += "/DC " + text;
											}
											break;
										case valI60601PatPE:
											itemDecode.I60601PatPE = text;
											if (jeVSekvenci)
											{
												itemDecode.Sequence += "I60601PatPE,";
											}
											break;
										case valI60601PatPE_DC:
											if (text != "")
											{
												itemDecode.I60601PatPE += "/DC " + text;
											}
											break;
										case valI60601PatPER:
											itemDecode.I60601PatPER = text;
											if (jeVSekvenci)
											{
												itemDecode.Sequence += "I60601PatPER,";
											}
											break;
										case valI60601PatPER_DC:
											if (text != "")
											{
												itemDecode.I60601PatPER += "/DC " + text;
											}
											break;
										case valI60601MAP1:
											itemDecode.I60601MAP1 = text;
											if (jeVSekvenci)
											{
												itemDecode.Sequence += "I60601MAP1,";
											}
											break;
										case valI60601MAP1R:
											itemDecode.I60601MAP1R = text;
											if (jeVSekvenci)
											{
												itemDecode.Sequence += "I60601MAP1R,";
											}
											break;
										case valI60601MAP2:
											itemDecode.I60601MAP2 = text;
											if (jeVSekvenci)
											{
												itemDecode.Sequence += "I60601MAP2,";
											}
											break;
										case valI60601MAP2R:
											itemDecode.I60601MAP2R = text;
											if (jeVSekvenci)
											{
												itemDecode.Sequence += "I60601MAP2R,";
											}
											break;
										// Rv1 and Rv2 go into the generic MeasName and MeasValue
										// slots and never into Sequence.
										case valRv1:
											itemDecode.MeasName1 = "Rv1";
											itemDecode.MeasValue1 = text;
											break;
										case valRv2:
											itemDecode.MeasName2 = "Rv2";
											itemDecode.MeasValue2 = text;
											break;
										default: break;             //Defaultni hodnoty k DB nejsou
									}
								}

								// Removes the trailing comma, so "Rpe,Uline," becomes "Rpe,Uline".
								if (itemDecode.Sequence.Length > 0)
								{
									itemDecode.Sequence = itemDecode.Sequence.Remove(itemDecode.Sequence.Length - 1);
								}

								list.Add(itemDecode);

								break;
						}
					}

					switch (stav)
					{
						case ZaznamMDtest.DevHeader:
							switch (bajt)
							{
								// ID-spotrebice
								case shIdText:
									// ID text is collected into up to 21 bytes until a zero byte.
									// Index stops at 20, so longer text keeps overwriting the last
									// slot.
									stav = ZaznamMDtest.IdText;
									bufferRead = new byte[21];
									Index = 0;
									break;
								// Poslední revize spotrebice
								case shRevDate:
									// Revision stamp: exactly 4 bytes, from which Prenos derives
									// both Date and Time.
									stav = ZaznamMDtest.LastRev;
									bufferRead = new byte[4];
									Index = 0;
									break;
								// Mereni
								case svSekvence:
									// Measurement: a code byte, a 4-byte float, a sequence number
									// and a flags byte, read in that order by the MeasValMDtest
									// sub-states.
									stav = ZaznamMDtest.MeasVal;
									stavHodnoty = MeasValMDtest.Name;
									bufferRead = new byte[4];
									Index = 0;
									break;
								// Each result tag takes the single byte that follows it.
								case svVizualResult:
									stav = ZaznamMDtest.ResultVisual;
									break;
								case svFunctResult:
									stav = ZaznamMDtest.ResultFunct;
									break;
								case svMeasResult:
									stav = ZaznamMDtest.ResultMeas;
									break;
								default:
									break;
							}
							break;
						case ZaznamMDtest.IdText:
							// The terminating zero is stored as well, and then the collected bytes
							// are converted as windows-1250 and tag reading resumes.
							bufferRead[Index] = bajt;
							if (bajt == 0x00)  //String end
							{
								itemDecode.IdText = Prenos.PrevodPoleToString(bufferRead, 0, "windows-1250");
								stav = ZaznamMDtest.DevHeader;
							}
							if (Index < bufferRead.Length - 1)
							{
								Index++;
							}

							break;
						case ZaznamMDtest.LastRev:
							bufferRead[Index] = bajt;
							Index++;
							if (Index == 4)
							{
								itemDecode.Date = Prenos.DateStamp(bufferRead, 0);
								itemDecode.Time = Prenos.TimeStamp(bufferRead, 0);
								stav = ZaznamMDtest.DevHeader;
							}
							break;
						case ZaznamMDtest.MeasVal:
							switch (stavHodnoty)
							{
								case MeasValMDtest.Name:
									measVal = new TMeasValMDtest();
									measVal.Name = bajt;
									stavHodnoty++;
									Index = 0;
									break;
								case MeasValMDtest.Value:
									bufferRead[Index] = bajt;
									Index++;
									if (Index == 4)
									{
										// BitConverter.ToSingle reads the four bytes in the host
										// byte order, which is little-endian on x86 and x64.
										measVal.Value = BitConverter.ToSingle(bufferRead, 0);
										stavHodnoty++;
										Index = 0;
									}
									break;
								case MeasValMDtest.SeqNo:
									measVal.SeqNo = bajt;
									stavHodnoty++;
									Index = 0;
									break;
								case MeasValMDtest.Flags:
									measVal.Flags = bajt;
									// A measurement is stored only after its flags byte arrives,
									// and then the decoder returns to tag reading.
									hodnotySpotrebice.Add(measVal);
									stav = ZaznamMDtest.DevHeader;
									Index = 0;
									break;
							}
							break;
						case ZaznamMDtest.ResultVisual:
							switch(bajt)
							{
								// 0 and 1 are kept as they are, and every other byte becomes 2.
								case 0: itemDecode.ResultVisual = 0; break;
								case 1: itemDecode.ResultVisual = 1; break;
								default: itemDecode.ResultVisual = 2; break;
							}
							stav = ZaznamMDtest.DevHeader;
							break;
						case ZaznamMDtest.ResultFunct:
							switch (bajt)
							{
								case 0: itemDecode.ResultFunct = 0; break;
								case 1: itemDecode.ResultFunct = 1; break;
								default: itemDecode.ResultFunct = 2; break;
							}
							stav = ZaznamMDtest.DevHeader;
							break;
						case ZaznamMDtest.ResultMeas:
							switch (bajt)
							{
								case 0: itemDecode.ResultMeas = 0; break;
								case 1: itemDecode.ResultMeas = 1; break;
								default: itemDecode.ResultMeas = 2; break;
							}
							stav = ZaznamMDtest.DevHeader;
							break;
						default: break;
					}
				}
			}

			return list;
		}

		/// <summary>
		/// Acts on one checksum-valid reply in RxBuf according to the command code in byte 1. It
		/// sets the properties, flags or SeznamPaketu entries that the caller polls. Unknown is
		/// cleared first and is set only for codes without a case, and PrijemDat then handles the
		/// reply like a timeout.
		/// </summary>
		private void DekodovaniPaketu()
		{
			byte[] bufferWrite;
			byte cmdType = RxBuf[1];

			Unknown = false;

			switch (cmdType)
			{
				case cmdLink:
					// The payload is bytes 2 to RxBuf[0] - 1, without the length, the command and
					// the checksum at index RxBuf[0]; with RxBuf[0] = 10 that is 8 bytes. The text
					// must hold at least three comma-separated fields.
					bufferWrite = new byte[RxBuf[0] - 2];
					Array.Copy(RxBuf, 2, bufferWrite, 0, bufferWrite.Length);
					var deviceInfo = Prenos.PrevodPoleToString(bufferWrite,0, "windows-1250").Split(new [] { ',' });
					DevName = deviceInfo[0];
					DevVersion = deviceInfo[1];
					DevSerialNumber = deviceInfo[2];
					break;
				case cmdEraseDB:
					// Replacing TxBuf with one zero byte turns later resends in PrijemDat into
					// no-ops, so the erase is not repeated while EraseMemory waits for
					// cmdEraseDBDone.
					TxBuf = new byte[1];
					break;
				case cmdEraseDBDone:
					PovolenoSendDB = true;
					break;
				case cmdWriteDB:
					// This is the only place Resend is cleared, and SendDB advances to the next
					// packet only after it.
					Resend = false;
					break;
				case cmdGetDBStatus:
					// Both data bytes zero marks the memory empty for ReadDB; any other value
					// enables the read loop.
					if ((RxBuf[2] == 0x00) && (RxBuf[3] == 0x00))
					{
						MemoryEmpty = true;
					}
					else
					{
						PovolenoReadDB = true;
					}
					break;
				case cmdReadDB:
					// Same payload extraction as cmdLink. Each data packet is added to
					// SeznamPaketu in arrival order for DatabazeDekodovani.
					bufferWrite = new byte[RxBuf[0] - 2];
					Array.Copy(RxBuf, 2, bufferWrite, 0, bufferWrite.Length);
					SeznamPaketu.Add(bufferWrite);
					break;
				case cmdEndDB:
					// Ends the request loop in ReadDB.
					PovolenoReadDB = false;
					break;
				// The time echo needs no action here, because SynchronizeTime compares RxBuf
				// itself.
				case cmdSetTime:
					break;
				default:
					Unknown = true;
					break;
			}
		}
		#endregion
	}
}
