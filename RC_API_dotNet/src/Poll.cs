/*
 * Wraps two kinds of response receivers behind one poll object: FTDI serial receivers, each
 * wrapped in the nested Receiver class, and receivers reached through HIDDevices. The constructor
 * checks a license key derived from the company name, creates the HID layer, then builds one
 * Receiver per detected FTDI device. Both sources raise their responses into the private Responses
 * method, which re-raises them on the public Response event. Index-based accessors treat all
 * receivers as one list, with FTDI receivers first and HID receivers after them. StartPoll,
 * EndPoll, Refresh and Shutdown drive both sets together.
 */
using RC_API_dotNet;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

using HID_Library;
namespace RC_API_dotNet
{
	public class Poll
	{
		public delegate void ResponseEventHandler(string ReceiverId, string DeviceId, string Response);

		/// <summary>
		/// One delegate instance, created in the constructor, attached to every Receiver so that
		/// their responses reach Responses.
		/// </summary>
		private Poll.Receiver.ResponseEventHandler NewResponseHandler;
		private Poll.ResponseEventHandler ResponseEvent;
		private HIDDevices _oHIDDevices;
		private List<Poll.Receiver> _Receivers;
		/// <summary>
		/// Set to the FTDI device count by CheckDevices; Initialize then adds the HID receiver
		/// count, so after initialization it holds both.
		/// </summary>
		private int _ReceiversDetected;

		private bool _Initialized;

		/// <summary>
		/// True once either receiver set has started polling; Refresh, Shutdown and the channel
		/// indexer use it to stop polling first.
		/// </summary>
		private bool _PollOpen;

		private HIDDevices oHIDDevices
		{
			get
			{
				return this._oHIDDevices;
			}
			// Moving the subscription along with the reference means only the current HIDDevices
			// instance feeds Responses; the old one is unhooked before it is replaced.
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				if (this._oHIDDevices != null)
				{
					this._oHIDDevices.Response -= new HIDDevices.ResponseEventHandler(this.Responses);
				}
				this._oHIDDevices = value;
				if (this._oHIDDevices != null)
				{
					this._oHIDDevices.Response += new HIDDevices.ResponseEventHandler(this.Responses);
				}
			}
		}
		public event Poll.ResponseEventHandler Response
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				ResponseEvent = (Poll.ResponseEventHandler)System.Delegate.Combine(ResponseEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				ResponseEvent = (Poll.ResponseEventHandler)System.Delegate.Remove(ResponseEvent, value);
			}
		}
		/// <summary>
		/// Builds the expected license key from a name by summing the character codes, prefixing
		/// that decimal sum to the name, hashing the result with MD5 over UTF-8 bytes and writing
		/// each byte as two uppercase hex digits. For example, "AB" gives 65 + 66 = 131, so the
		/// hashed text is "131AB". An empty name sums to 0 and hashes "0". A null name throws at
		/// Length.
		/// </summary>
		private string GenKey(string NewValue)
		{
			int num2 = 0;
			int num = checked(NewValue.Length - 1);
			for (int i = 0; i <= num; i = checked(i + 1))
			{
				num2 = checked(num2 + Strings.Asc(NewValue.Substring(i, 1)));
			}
			MD5CryptoServiceProvider mD5CryptoServiceProvider = new MD5CryptoServiceProvider();
			byte[] array = mD5CryptoServiceProvider.ComputeHash(Encoding.UTF8.GetBytes((num2).ToString() + NewValue));
			StringBuilder stringBuilder = new StringBuilder(32);
			checked
			{
				int last = array.Length - 1;
				for (int i = 0; i <= last; i++)
				{
					stringBuilder.AppendFormat("{0,2:X2}", array[i]);
				}
				// Rotates the 32-character hex string right by one: the last digit moves to the
				// front, so "0123…EF" becomes "F0123…E".
				return stringBuilder.ToString().Substring(stringBuilder.ToString().Length - 1, 1) + stringBuilder.ToString().Substring(0, stringBuilder.ToString().Length - 1);
			}
		}
	
		/// <summary>
		/// Rebuilds the FTDI receiver list from the current device count and subscribes each new
		/// Receiver to NewResponseHandler. A Receiver whose device steps fail is still added, with
		/// default values. It reads oHIDDevices.ReceiverCount, so the HID layer must already exist,
		/// and it returns false on every path.
		/// </summary>
		private bool Initialize()
		{
			checked
			{
				if (this._Receivers == null)
				{
					this._Receivers = new List<Poll.Receiver>();
				}
				this._Receivers.Clear();
				this.CheckDevices();
				if (this._ReceiversDetected > 0)
				{
					int last = this._ReceiversDetected - 1;
					for (int i = 0; i <= last; i++)
					{
						Poll.Receiver oReceiver = new Poll.Receiver(i);
						this._Receivers.Add(oReceiver);
						oReceiver.Response += this.NewResponseHandler;
					}
				}
				this._ReceiversDetected += this.oHIDDevices.ReceiverCount;
				this._Initialized = true;
				return false;
			}
		}

		/// <summary>
		/// Creates and initializes the HID layer only once; later calls keep the existing instance.
		/// </summary>
		private void InitializeHID()
		{
			if (this.oHIDDevices == null)
			{
				this.oHIDDevices = new HIDDevices();
				this.oHIDDevices.Initialize();
				this.oHIDDevices.ReceiveMode = 1;
			}
		}
		/// <summary>
		/// Asks the FTDI driver for the device count, writing it straight into _ReceiversDetected.
		/// Any nonzero status is treated as no devices, so Initialize then creates no receivers.
		/// </summary>
		private void CheckDevices()
		{
			string buffer = "\0";
			FTDIAccess.FT_Status = FTDIAccess.FT_GetNumberOfDevices(ref this._ReceiversDetected, ref buffer, int.MinValue);
			if (FTDIAccess.FT_Status != 0)
			{
				this._ReceiversDetected = 0;
			}
		}
		/// <summary>
		/// Copies the delegate to a local before the null check, so a handler removed on another
		/// thread between the check and the call cannot leave a null invocation.
		/// </summary>
		private void Responses(string ReceiverId, string DeviceId, string Response)
		{
			Poll.ResponseEventHandler responseEvent = this.ResponseEvent;
			if (responseEvent != null)
			{
				responseEvent(ReceiverId, DeviceId, Response);
			}
		}
	
		/// <summary>
		/// Throws unless LicenseKey matches GenKey(CompanyName) exactly, using a binary
		/// case-sensitive comparison. InitializeHID must run before Initialize, which reads the HID
		/// receiver count.
		/// </summary>
		public Poll(string CompanyName, string LicenseKey)
		{
			this.NewResponseHandler = new Poll.Receiver.ResponseEventHandler(this.Responses);
			this._Receivers = new List<Poll.Receiver>();
			this._ReceiversDetected = 0;
			this._Initialized = false;
			this._PollOpen = false;
			if (Operators.CompareString(LicenseKey, this.GenKey(CompanyName), false) == 0)
			{
				this.InitializeHID();
				this.Initialize();
			}
			else
			{
				throw new System.Exception("Please enter a valid license.");
			}
		}
		/// <summary>
		/// Does nothing before initialization. It stops polling, closes every open FTDI receiver,
		/// rebuilds the list and re-initializes the existing HID layer.
		/// </summary>
		public void Refresh()
		{
			if (this._Initialized)
			{
				if (this._PollOpen)
				{
					this.EndPoll();
				}
				if (this._Receivers.Count > 0)
				{
					checked
					{
						int last = this._Receivers.Count - 1;
						for (int i = 0; i <= last; i++)
						{
							Poll.Receiver oReceiver = this._Receivers[i];
							if (oReceiver.IsOpen)
							{
								oReceiver.Close();
							}
							oReceiver = null;
						}
					}
				}
				this.Initialize();
				this.oHIDDevices.Initialize();
			}
		}
		/// <summary>
		/// Starts every FTDI receiver, then the HID layer if it has receivers. _PollOpen becomes
		/// true if either set was started and stays false when both are empty.
		/// </summary>
		public void StartPoll()
		{
			if (this._Receivers.Count > 0)
			{
				checked
				{
					int last = this._Receivers.Count - 1;
					for (int i = 0; i <= last; i++)
					{
						Poll.Receiver oReceiver = this._Receivers[i];
						oReceiver.StartPolling();
					}
				}
				this._PollOpen = true;
			}
			if (this.oHIDDevices.ReceiverCount > 0)
			{
				this.oHIDDevices.StartPolling();
				this._PollOpen = true;
			}
		}
		/// <summary>
		/// Mirrors StartPoll: _PollOpen is cleared only by a set that actually had receivers to
		/// stop.
		/// </summary>
		public void EndPoll()
		{
			if (this._Receivers.Count > 0)
			{
				checked
				{
					int last = this._Receivers.Count - 1;
					for (int i = 0; i <= last; i++)
					{
						Poll.Receiver oReceiver = this._Receivers[i];
						oReceiver.EndPolling();
					}
				}
				this._PollOpen = false;
			}
			if (this.oHIDDevices.ReceiverCount > 0)
			{
				this.oHIDDevices.EndPolling();
				this._PollOpen = false;
			}
		}
		/// <summary>
		/// Leaves _Receivers null, so StartPoll, EndPoll, the indexer, the get_ methods and
		/// ReceiverCount throw if called afterwards. HID receivers are closed one by one through
		/// the HIDDevices indexer.
		/// </summary>
		public void Shutdown()
		{
			checked
			{
				if (this._PollOpen)
				{
					this.EndPoll();
				}
				if (this._Receivers.Count > 0)
				{
					int lastReceiver = this._Receivers.Count - 1;
					for (int i = 0; i <= lastReceiver; i++)
					{
						Poll.Receiver oReceiver = this._Receivers[i];
						if (oReceiver.IsOpen)
						{
							oReceiver.Close();
						}
						oReceiver = null;
					}
				}
				this._Receivers.Clear();
				this._Receivers = null;
				int lastHIDReceiver = this.oHIDDevices.ReceiverCount - 1;
				for (int i = 0; i <= lastHIDReceiver; i++)
				{
					HIDReceiver oHIDReceiver = this.oHIDDevices[i];
					oHIDReceiver.Close();
				}
			}
		}
		/// <summary>
		/// Combined index: values below the FTDI count select that Receiver, and the rest select
		/// HID receiver Index minus that count. For example, with 2 FTDI and 3 HID receivers, index
		/// 3 maps to HID receiver 1, and index 5 returns null.
		/// </summary>
		[IndexerName("Channel")]
		public string this[int Index]
		{
			get
			{
				if (Index < this._Receivers.Count)
				{
					// Reading an FTDI channel writes a command frame to the device, so any running
					// poll is stopped first. HID reads do not stop it.
					if (this._PollOpen)
					{
						this.EndPoll();
					}
					return this._Receivers[Index].Channel;
				}
				if (checked(Index - this._Receivers.Count) < this.oHIDDevices.ReceiverCount)
				{
					return this.oHIDDevices[checked(Index - this._Receivers.Count)].Channel;
				}
				return null;
			}
			set
			{
				// Unlike the getter, the setter stops polling for any index, including
				// out-of-range ones.
				if (this._PollOpen)
				{
					this.EndPoll();
				}
				if (Index < this._Receivers.Count)
				{
					this._Receivers[Index].Channel = value;
					return;
				}
				if (checked(Index - this._Receivers.Count) < this.oHIDDevices.ReceiverCount)
				{
					this.oHIDDevices[checked(Index - this._Receivers.Count)].Channel = value;
				}
			}
		}
		
		/// <summary>
		/// For FTDI receivers this returns the id read from the device user area, or "n/a" when the
		/// device cannot be opened; for HID receivers it returns the serial number.
		/// </summary>
		public string get_ReceiverId(int Index)
		{
			if (Index < this._Receivers.Count)
			{
				return Conversions.ToString(this._Receivers[Index].ReceiverId);
			}
			if (checked(Index - this._Receivers.Count) < this.oHIDDevices.ReceiverCount)
			{
				return this.oHIDDevices[checked(Index - this._Receivers.Count)].SerialNumber;
			}
			return null;
		}
		
		public string get_Version(int Index)
		{
			if (Index < this._Receivers.Count)
			{
				return this._Receivers[Index].Version;
			}
			if (checked(Index - this._Receivers.Count) < this.oHIDDevices.ReceiverCount)
			{
				return this.oHIDDevices[checked(Index - this._Receivers.Count)].Version;
			}
			return null;
		}
		
		public string get_Type(int Index)
		{
			if (Index < this._Receivers.Count)
			{
				return this._Receivers[Index].Type;
			}
			if (checked(Index - this._Receivers.Count) < this.oHIDDevices.ReceiverCount)
			{
				return this.oHIDDevices[checked(Index - this._Receivers.Count)].Type;
			}
			return null;
		}
		public int ReceiverCount
		{
			get
			{
				// The sum matches the combined index space used by the indexer and the get_
				// methods.
				return checked(this._Receivers.Count + this.oHIDDevices.ReceiverCount);
			}
		}
		/// <summary>
		/// Represents one FTDI serial receiver. It opens the device, works out its type, version,
		/// baud rate and protocol variant, and exchanges STX/ETX framed commands with it.
		/// StartPolling launches a background thread that waits for receive notifications, splits
		/// incoming text into messages and raises Response for each complete keypad message.
		/// </summary>
		private class Receiver
		{
			public delegate void ResponseEventHandler(string ReceiverId, string DeviceId, string Response);

			private int _Index;

			private string _Type;

			private string _Description;

			private string _Channel;

			private string _USBSerialNumber;

			private string _ReceiverId;

			private int _Handle;

			private string _Version;

			/// <summary>
			/// Set after the first RF version probe, whatever its outcome; later opens then reuse
			/// the baud rate picked by that probe.
			/// </summary>
			private bool _RFVersionDetermined;

			private bool _IsOpen;

			/// <summary>
			/// Set for RF devices that only answered the probe at 57600 baud, and for IR devices.
			/// It selects the start and stop frames and the message format PollThread parses.
			/// </summary>
			private bool _IsLegacy;

			/// <summary>
			/// Tracks whether the command-mode frame was last sent; SetCommandMode and SetDataMode
			/// send their frame only when this state differs.
			/// </summary>
			private bool _InCommandMode;

			private int _RcvEvent;

			private int _StopEvent;

			private int _ExitEvent;

			/// <summary>
			/// Order matters: PollThread waits on the first two handles (receive, stop) and
			/// EndPolling signals index 1.
			/// </summary>
			private int[] _EventHandles;

			private bool _PollingOpen;

			/// <summary>
			/// Holds an incomplete trailing message from the last read, prefixed to the next read
			/// before splitting.
			/// </summary>
			private string _PollBuffer;

			private Thread _PollThread;

			/// <summary>
			/// Byte values for the serial frames built in the constructor, each framed by STX and
			/// ETX. Several names share a value (CommandPoll and CommandPresentation are both 112),
			/// so a name tells only the role the byte plays within a frame.
			/// </summary>
			private const int MAXRETRIES = 3;

			private const int CharSTX = 2;

			private const int CharETX = 3;

			private const int CharACK = 6;

			private const int CharNAK = 21;

			private const int CommandConfigure = 99;

			private const int ModeSetConfiguration = 48;

			private const int ModeGetConfiguration = 49;

			private const int CommandPoll = 112;

			private const int ModeStopPoll = 48;

			private const int ModeStartPoll = 49;

			private const int ModeStartCorrectPoll = 50;

			private const int ModeStreamData = 115;

			private const int ModeTestData = 116;

			private const int CommandMatch = 109;

			private const int ModeStopMatching = 48;

			private const int ModeStartMatching = 49;

			private const int CommandData = 100;

			private const int CommandUserData = 101;

			private const int ModeAllowUserData = 49;

			private const int ModeDenyUserData = 48;

			private const int CommandUserDataAck = 117;

			private const int CommandVersion = 118;

			private const int ModeGetVersion = 48;

			private const int CommandKeypadEE = 117;

			private const int ModeSetKeypadEE = 48;

			private const int ModeGetKeypadEE = 49;

			private const int CommandAllOffOn = 51;

			private const int CommandCommandDataMode = 99;

			private const int CommandKeyData = 107;

			private const int CommandMultiDigit = 109;

			private const int CommandPresentation = 112;

			private const int CommandSingleDigitTestData = 116;

			private const int CommandQuestionData = 113;

			private const int CommandAlphaData = 97;

			private const int CommandStreamData = 122;

			private const int CommandCorrectPollData = 100;

			private const int CommandMultiDigitTestData = 120;

			private const int CommandSpecialUserDataAck = 117;

			private const int ModeAllow = 49;

			private const int ModeDeny = 48;

			private const int ModeCommand = 48;

			private const int ModeData = 49;

			private const int ModeDisableAll = 48;

			private const int ModeEnableAll = 49;

			/// <summary>
			/// Frames built once per receiver. StartNewPollModeCommand and EndNewPollModeCommand
			/// get byte 2 filled in before use, and the channel setter fills SetChannelCommand
			/// bytes 3–5.
			/// </summary>
			private byte[] RcvrCommandStartPoll;

			private byte[] RcvrCommandStartPollNoAck;

			private byte[] RcvrCommandStartPollTest;

			private byte[] RcvrCommandEndPoll;

			private byte[] RcvrCommandStartUserData;

			private byte[] RcvrCommandEndUserData;

			private byte[] RcvrCommandStartMatch;

			private byte[] RcvrCommandEndMatch;

			private byte[] RcvrCommandCommandMode;

			private byte[] RcvrCommandDataMode;

			private byte[] RcvrCommandAllOff;

			private byte[] RcvrCommandGetChannel;

			private byte[] RcvrCommandGetVersion;

			private byte[] StartNewPollModeCommand;

			private byte[] EndNewPollModeCommand;

			private byte[] SetChannelCommand;

			
			private Poll.Receiver.ResponseEventHandler ResponseEvent;

			public event Poll.Receiver.ResponseEventHandler Response
			{
				[MethodImpl(MethodImplOptions.Synchronized)]
				add
				{
					this.ResponseEvent = (Poll.Receiver.ResponseEventHandler)System.Delegate.Combine(this.ResponseEvent, value);
				}
				[MethodImpl(MethodImplOptions.Synchronized)]
				remove
				{
					this.ResponseEvent = (Poll.Receiver.ResponseEventHandler)System.Delegate.Remove(this.ResponseEvent, value);
				}
			}
			/// <summary>
			/// Fills defaults and frames first, so a failed device step leaves a usable object with
			/// "n/a" channel and version. It reads the device string for the index, keeps the text
			/// before the first NUL, and opens the device by that description to read the EEPROM
			/// description and serial number, ignoring exceptions from that read. It then closes
			/// the device, stores the values, creates events and reopens by index. Any nonzero FTDI
			/// status returns early, skipping event creation and Open and leaving _Index at 0.
			/// </summary>
			public Receiver(int Index)
			{
				checked
				{
					this._Index = 0;
					this._Type = "";
					this._Description = "";
					this._Channel = "n/a";
					this._USBSerialNumber = "";
					this._ReceiverId = "";
					this._Handle = 0;
					this._Version = "n/a";
					this._RFVersionDetermined = false;
					this._IsOpen = false;
					this._IsLegacy = false;
					this._InCommandMode = false;
					this._EventHandles = new int[3];
					this._PollingOpen = false;
					this._PollBuffer = "";
					int handle = 0;
					byte[] startPoll = new byte[4];
					startPoll[0] = CharSTX;
					startPoll[1] = CommandPoll;
					startPoll[2] = ModeStartPoll;
					startPoll[3] = CharETX;
					this.RcvrCommandStartPoll = startPoll;
					byte[] startPollNoAck = new byte[4];
					startPollNoAck[0] = CharSTX;
					startPollNoAck[1] = CommandPoll;
					startPollNoAck[2] = ModeStreamData;
					startPollNoAck[3] = CharETX;
					this.RcvrCommandStartPollNoAck = startPollNoAck;
					byte[] startPollTest = new byte[8];
					startPollTest[0] = CharSTX;
					startPollTest[1] = CommandPoll;
					startPollTest[2] = ModeTestData;
					startPollTest[3] = 48;
					startPollTest[4] = 53;
					startPollTest[5] = 48;
					startPollTest[6] = 48;
					startPollTest[7] = CharETX;
					this.RcvrCommandStartPollTest = startPollTest;
					byte[] endPoll = new byte[4];
					endPoll[0] = CharSTX;
					endPoll[1] = CommandPoll;
					endPoll[2] = ModeStopPoll;
					endPoll[3] = CharETX;
					this.RcvrCommandEndPoll = endPoll;
					byte[] startUserData = new byte[4];
					startUserData[0] = CharSTX;
					startUserData[1] = CommandUserData;
					startUserData[2] = ModeAllowUserData;
					startUserData[3] = CharETX;
					this.RcvrCommandStartUserData = startUserData;
					byte[] endUserData = new byte[4];
					endUserData[0] = CharSTX;
					endUserData[1] = CommandUserData;
					endUserData[2] = ModeDenyUserData;
					endUserData[3] = CharETX;
					this.RcvrCommandEndUserData = endUserData;
					byte[] startMatch = new byte[4];
					startMatch[0] = CharSTX;
					startMatch[1] = CommandMatch;
					startMatch[2] = ModeStartMatching;
					startMatch[3] = CharETX;
					this.RcvrCommandStartMatch = startMatch;
					byte[] endMatch = new byte[4];
					endMatch[0] = CharSTX;
					endMatch[1] = CommandMatch;
					endMatch[2] = ModeStopMatching;
					endMatch[3] = CharETX;
					this.RcvrCommandEndMatch = endMatch;
					byte[] commandMode = new byte[5];
					commandMode[0] = CharSTX;
					commandMode[1] = 112;
					commandMode[2] = CommandCommandDataMode;
					commandMode[3] = ModeCommand;
					commandMode[4] = CharETX;
					this.RcvrCommandCommandMode = commandMode;
					byte[] dataMode = new byte[5];
					dataMode[0] = CharSTX;
					dataMode[1] = 112;
					dataMode[2] = CommandCommandDataMode;
					dataMode[3] = ModeData;
					dataMode[4] = CharETX;
					this.RcvrCommandDataMode = dataMode;
					byte[] allOff = new byte[5];
					allOff[0] = CharSTX;
					allOff[1] = 112;
					allOff[2] = CommandAllOffOn;
					allOff[3] = ModeDisableAll;
					allOff[4] = CharETX;
					this.RcvrCommandAllOff = allOff;
					byte[] getChannel = new byte[4];
					getChannel[0] = CharSTX;
					getChannel[1] = CommandConfigure;
					getChannel[2] = ModeGetConfiguration;
					getChannel[3] = CharETX;
					this.RcvrCommandGetChannel = getChannel;
					byte[] getVersion = new byte[4];
					getVersion[0] = CharSTX;
					getVersion[1] = CommandVersion;
					getVersion[2] = ModeGetVersion;
					getVersion[3] = CharETX;
					this.RcvrCommandGetVersion = getVersion;
					byte[] startNewPollMode = new byte[5];
					startNewPollMode[0] = CharSTX;
					startNewPollMode[1] = 112;
					startNewPollMode[3] = 49;
					startNewPollMode[4] = CharETX;
					this.StartNewPollModeCommand = startNewPollMode;
					byte[] endNewPollMode = new byte[5];
					endNewPollMode[0] = CharSTX;
					endNewPollMode[1] = 112;
					endNewPollMode[3] = 48;
					endNewPollMode[4] = CharETX;
					this.EndNewPollModeCommand = endNewPollMode;
					byte[] setChannel = new byte[7];
					setChannel[0] = CharSTX;
					setChannel[1] = CommandConfigure;
					setChannel[2] = ModeSetConfiguration;
					setChannel[6] = CharETX;
					this.SetChannelCommand = setChannel;
					string manufacturer = Strings.Space(64);
					string manufacturerId = Strings.Space(64);
					string description = Strings.Space(64);
					string serialNumber = Strings.Space(64);
					FTDIAccess.FT_PROGRAM_DATA programData = default(FTDIAccess.FT_PROGRAM_DATA);
					programData.Signature1 = 0;
					programData.Signature2 = -1;
					programData.Version = 2;
					string deviceString = Strings.Space(64);
					FTDIAccess.FT_Status = FTDIAccess.FT_GetDeviceString(Index, ref deviceString, 1073741826);
					if (FTDIAccess.FT_Status != 0)
					{
						return;
					}
					// The device string is a 64-space buffer filled by the driver; InStr finds the
					// first NUL and Left keeps everything before it.
					FTDIAccess.FT_Description = Strings.Left(deviceString, Strings.InStr(1, deviceString, "\0", CompareMethod.Binary) - 1);
					FTDIAccess.FT_Status = FTDIAccess.FT_OpenByDescription(ref FTDIAccess.FT_Description, 2, ref handle);
					if (FTDIAccess.FT_Status != 0)
					{
						return;
					}
					System.Threading.Thread.Sleep(100);
					try
					{
						FTDIAccess.FT_Status = FTDIAccess.FT_EE_ReadEx(handle, ref programData, ref manufacturer, ref manufacturerId, ref description, ref serialNumber);
					}
					catch (Exception ex)
					{
						ProjectData.SetProjectError(ex);
						ProjectData.ClearProjectError();
					}
					FTDIAccess.FT_Status = FTDIAccess.FT_Close(handle);
					if (FTDIAccess.FT_Status != 0)
					{
						return;
					}
					this._Index = Index;
					this._Handle = handle;
					this._Description = description;
					this._USBSerialNumber = serialNumber;
					this.InitializeEvents();
					this.Open();
				}
			}
			/// <summary>
			/// Creates the receive, stop and exit event handles and stores them in the fixed order
			/// PollThread and EndPolling rely on.
			/// </summary>
			private void InitializeEvents()
			{
				string eventName = "";
				this._RcvEvent = FTDIAccess.CreateEvent(0, 0, 0, ref eventName);
				eventName = "";
				this._StopEvent = FTDIAccess.CreateEvent(0, 0, 0, ref eventName);
				eventName = "";
				this._ExitEvent = FTDIAccess.CreateEvent(0, 0, 0, ref eventName);
				this._EventHandles[0] = this._RcvEvent;
				this._EventHandles[1] = this._StopEvent;
				this._EventHandles[2] = this._ExitEvent;
			}
			/// <summary>
			/// Calls Open when the version is not yet known, which runs the RF version probe. It
			/// returns "n/a" when the device cannot be opened.
			/// </summary>
			public string Version
			{
				get
				{
					if (!this._RFVersionDetermined)
					{
						if (this.Open())
						{
							return this._Version;
						}
						return "n/a";
					}
					else
					{
						return this._Version;
					}
				}
			}
			public int Index
			{
				get
				{
					return this._Index;
				}
			}
			/// <summary>
			/// Recomputes _Type from the EEPROM description on every call. "IR Receiver" gives IR,
			/// "RF Receiver" or "LR Receiver" give RF, and anything else gives n/a. Open calls
			/// this, which is what sets _Type for the Channel accessors and PollThread.
			/// </summary>
			public string Type
			{
				get
				{
					if (this._Description.IndexOf("IR Receiver") > -1)
					{
						this._Type = "IR";
					}
					else
					{
						if (this._Description.IndexOf("RF Receiver") > -1)
						{
							this._Type = "RF";
						}
						else
						{
							if (this._Description.IndexOf("LR Receiver") > -1)
							{
								this._Type = "RF";
							}
							else
							{
								this._Type = "n/a";
							}
						}
					}
					return this._Type;
				}
			}
			public string Description
			{
				get
				{
					return this._Description;
				}
			}
			public bool IsOpen
			{
				get
				{
					return this._IsOpen;
				}
			}
			public string Channel
			{
				get
				{
					string StringBuffer = "";
					// Open must succeed before _Type is reliable; IR receivers have no channel.
					// Non-legacy devices are switched to command mode before the query frame.
					if (this.Open())
					{
						if (Operators.CompareString(this._Type, "IR", false) == 0)
						{
							return "n/a";
						}
						if (!this._IsLegacy)
						{
							this.SetCommandMode();
						}
						this._Channel = "n/a";
						if (this.Write(ref this.RcvrCommandGetChannel) && this.Read(ref StringBuffer))
						{
							checked
							{
								int last = StringBuffer.Length - 1;
								// Takes the first three characters starting at the first digit
								// that still has three characters available. For example, a reply
								// "xx012yy" yields "012". If no digit qualifies, the channel stays
								// "n/a".
								for (int i = 0; i <= last; i++)
								{
									if (Versioned.IsNumeric(StringBuffer.Substring(i, 1)) && i + 3 <= StringBuffer.Length)
									{
										this._Channel = StringBuffer.Substring(i, 3);
										break;
									}
								}
							}
						}
					}
					return this._Channel;
				}
				set
				{
					if (Operators.CompareString(this._Type, "IR", false) == 0)
					{
						return;
					}
					checked
					{
						// Accepts numeric text whose value is strictly between 0 and 83, and
						// left-pads the digits with '0' into bytes 3–5. For example, "7" is sent
						// as '0','0','7' and stored as "007"; "42" becomes "042". Text of any
						// other length keeps "000".
						if (Versioned.IsNumeric(value) && (Conversion.Val(value) > 0.0 & Conversion.Val(value) < 83.0))
						{
							byte[] channelDigits = Encoding.UTF8.GetBytes(value);
							this.SetChannelCommand[3] = 48;
							this.SetChannelCommand[4] = 48;
							this.SetChannelCommand[5] = 48;
							int digitCount = channelDigits.Length;
							if (digitCount != 1)
							{
								if (digitCount != 2)
								{
									if (digitCount == 3)
									{
										this.SetChannelCommand[5] = channelDigits[2];
										this.SetChannelCommand[4] = channelDigits[1];
										this.SetChannelCommand[3] = channelDigits[0];
									}
								}
								else
								{
									this.SetChannelCommand[5] = channelDigits[1];
									this.SetChannelCommand[4] = channelDigits[0];
								}
							}
							else
							{
								this.SetChannelCommand[5] = channelDigits[0];
							}
							if (!this._IsLegacy)
							{
								this.SetCommandMode();
							}
							if (this.Write(ref this.SetChannelCommand))
							{
								this._Channel = Conversions.ToString(Strings.Chr(this.SetChannelCommand[3])) + Conversions.ToString(Strings.Chr(this.SetChannelCommand[4])) + Conversions.ToString(Strings.Chr(this.SetChannelCommand[5]));
							}
						}
					}
				}
			}
			public object ReceiverId
			{
				get
				{
					if (this.Open())
					{
						return this._ReceiverId;
					}
					return "n/a";
				}
			}
			public object USBSerialNumber
			{
				get
				{
					return this._USBSerialNumber;
				}
			}
			/// <summary>
			/// Does its work only when the device is not open, so Write and Read can call it before
			/// every transfer at no cost. On an open failure it shows a message box and returns
			/// false.
			/// </summary>
			private bool Open()
			{
				if (!this._IsOpen)
				{
					FTDIAccess.FT_Status = FTDIAccess.FT_OpenByIndex(this._Index, ref this._Handle);
					if (FTDIAccess.FT_Status != 0)
					{
						Interaction.MsgBox("Failed to open device.", MsgBoxStyle.OkOnly, null);
						return false;
					}
					// Marked open before the reset so that the Close call on a failed reset
					// actually closes the handle.
					this._IsOpen = true;
					FTDIAccess.FT_Status = FTDIAccess.FT_ResetDevice(this._Handle);
					System.Threading.Thread.Sleep(10);
					if (FTDIAccess.FT_Status == 0)
					{
						FTDIAccess.FT_Status = FTDIAccess.FT_SetDataCharacteristics(this._Handle, 8, 0, 0);
						FTDIAccess.FT_Status = FTDIAccess.FT_SetTimeouts(this._Handle, 200, 500);
					}
					else
					{
						this.Close();
						return false;
					}
					string buffer = "";
					// The receiver id is the first six characters of the trimmed, NUL-stripped
					// EEPROM user area. Shorter text leaves the id unchanged.
					if (this.ReadUserArea(ref buffer) && buffer.Length > 5)
					{
						this._ReceiverId = buffer.Substring(0, 6);
					}
					buffer = "n/a";
					string type = this.Type;
					if (Operators.CompareString(type, "RF", false) == 0)
					{
						if (!this._RFVersionDetermined)
						{
							checked
							{
								// RF version probe: the device is queried at 100000 baud first. If
								// a write succeeds but nothing is read, it retries at 57600 and,
								// on a reply, marks the device legacy. The two reply formats
								// differ: for example, a fast reply "…z?12" gives "1.2", while a
								// legacy reply "…v35" gives "3.5". Any exception sets the version
								// to "n/a".
								try
								{
									FTDIAccess.FT_Status = FTDIAccess.FT_SetBaudRate(this._Handle, 100000);
									System.Threading.Thread.Sleep(50);
									if (this.Write(ref this.RcvrCommandGetVersion))
									{
										if (!this.Read(ref buffer))
										{
											FTDIAccess.FT_Status = FTDIAccess.FT_SetBaudRate(this._Handle, 57600);
											System.Threading.Thread.Sleep(50);
											if (this.Write(ref this.RcvrCommandGetVersion) && this.Read(ref buffer))
											{
												int markerIndex = buffer.IndexOf("v");
												if (markerIndex > -1 && markerIndex + 2 < buffer.Length)
												{
													this._Version = buffer.Substring(markerIndex + 1, 1) + "." + buffer.Substring(markerIndex + 2, 1);
												}
												else
												{
													this._Version = "n/a";
												}
												this._IsLegacy = true;
											}
										}
										else
										{
											int markerIndex = buffer.IndexOf("z");
											if (markerIndex > -1 && markerIndex + 3 < buffer.Length)
											{
												this._Version = buffer.Substring(markerIndex + 2, 1) + "." + buffer.Substring(markerIndex + 3, 1);
											}
											else
											{
												this._Version = "n/a";
											}
										}
									}
								}
								catch (Exception ex)
								{
									ProjectData.SetProjectError(ex);
									this._Version = "n/a";
									ProjectData.ClearProjectError();
								}
								this._RFVersionDetermined = true;
							}
						}
						else
						{
							// After the first probe, the baud rate follows the stored legacy flag
							// without querying the device again.
							if (!this._IsLegacy)
							{
								FTDIAccess.FT_Status = FTDIAccess.FT_SetBaudRate(this._Handle, 100000);
							}
							else
							{
								FTDIAccess.FT_Status = FTDIAccess.FT_SetBaudRate(this._Handle, 57600);
							}
						}
					}
					else
					{
						if (Operators.CompareString(type, "IR", false) == 0)
						{
							FTDIAccess.FT_Status = FTDIAccess.FT_SetBaudRate(this._Handle, 19200);
							this._IsLegacy = true;
							this._Version = "n/a";
						}
						else
						{
							this._Version = "n/a";
						}
					}
				}
				return true;
			}
			/// <summary>
			/// Returns true only when it actually sent the command-mode frame; being already in
			/// command mode returns false, so false does not mean failure.
			/// </summary>
			private bool SetCommandMode()
			{
				if (!this._InCommandMode)
				{
					if (this.Write(ref this.RcvrCommandCommandMode))
					{
						this._InCommandMode = true;
						return true;
					}
					this._InCommandMode = false;
					return false;
				}
				else
				{
					return false;
				}
			}
			private bool SetDataMode()
			{
				if (this._InCommandMode)
				{
					if (this.Write(ref this.RcvrCommandDataMode))
					{
						this._InCommandMode = false;
						return true;
					}
					return false;
				}
				else
				{
					return false;
				}
			}
			/// <summary>
			/// Opens the device if needed and purges before every write. It succeeds only on status
			/// 0 with at least one byte written.
			/// </summary>
			private bool Write(ref byte[] Command)
			{
				checked
				{
					int bytesWritten = 0;
					if (this.Open())
					{
						FTDIAccess.FT_Purge(this._Handle, 1);
						FTDIAccess.FT_Purge(this._Handle, 2);
						FTDIAccess.FT_Status = FTDIAccess.FT_Write_Bytes(this._Handle, ref Command[0], Command.Length, ref bytesWritten);
						if (FTDIAccess.FT_Status == 0 & bytesWritten > 0)
						{
							return true;
						}
					}
					else
					{
						return false;
					}
					return false;
				}
			}
			/// <summary>
			/// Reads up to 257 bytes within the timeouts set in Open and decodes them as UTF-8. An
			/// empty read returns false with an empty buffer; a nonzero status returns false and
			/// leaves StringBuffer unchanged.
			/// </summary>
			private bool Read(ref string StringBuffer)
			{
				checked
				{
					int bytesRead = 0;
					if (this.Open())
					{
						byte[] readBuffer = new byte[257];
						FTDIAccess.FT_Status = FTDIAccess.FT_Read_Bytes(this._Handle, ref readBuffer[0], readBuffer.Length, ref bytesRead);
						if (FTDIAccess.FT_Status == 0)
						{
							if (bytesRead > 0)
							{
								StringBuffer = Encoding.UTF8.GetString(readBuffer, 0, bytesRead);
								return true;
							}
							StringBuffer = "";
							return false;
						}
					}
					else
					{
						StringBuffer = "";
						return false;
					}
					return false;
				}
			}
			/// <summary>
			/// Uses _Handle without opening, so it only works while the device is open, as when
			/// Open calls it.
			/// </summary>
			private bool ReadUserArea(ref string StringBuffer)
			{
				int bytesRead = 0;
				string userArea = Strings.Space(25);
				FTDIAccess.FT_Status = FTDIAccess.FT_EE_UARead(this._Handle, ref userArea, 25, ref bytesRead);
				if (FTDIAccess.FT_Status == 0)
				{
					StringBuffer = Strings.Trim(userArea.Replace("\0", ""));
					return true;
				}
				return false;
			}
			/// <summary>
			/// Stops a live poll thread before closing the handle. If the close fails, _IsOpen
			/// stays true and the method returns false.
			/// </summary>
			public bool Close()
			{
				if (this._PollThread != null && this._PollThread.IsAlive)
				{
					this._PollThread.Abort();
				}
				if (this._IsOpen)
				{
					FTDIAccess.FT_Status = FTDIAccess.FT_Close(this._Handle);
					if (FTDIAccess.FT_Status != 0)
					{
						return false;
					}
					this._IsOpen = false;
				}
				return true;
			}
			/// <summary>
			/// Returns false whether it starts or is already polling. Non-legacy devices get the
			/// new-poll frame with CommandKeyData, sandwiched between command-mode and data-mode
			/// switches. Buffers are purged before the thread starts, so the thread reads only data
			/// that arrives after polling was started.
			/// </summary>
			public bool StartPolling()
			{
				if (this._PollingOpen)
				{
					return false;
				}
				this._PollBuffer = "";
				if (this._IsLegacy)
				{
					this.Write(ref this.RcvrCommandStartPoll);
				}
				else
				{
					this.SetCommandMode();
					this.StartNewPollModeCommand[2] = CommandKeyData;
					this.Write(ref this.StartNewPollModeCommand);
					this.SetDataMode();
				}
				FTDIAccess.FT_Purge(this._Handle, 2);
				FTDIAccess.FT_Purge(this._Handle, 1);
				this._PollingOpen = true;
				this._PollThread = new System.Threading.Thread(new ThreadStart(this.PollThread));
				// A background thread does not keep the process alive if polling is never ended.
				this._PollThread.IsBackground = true;
				this._PollThread.Start();
				return false;
			}
			private void PollThread()
			{
				checked
				{
					while (this._PollingOpen)
					{
						// Notification is re-armed each pass, then the thread blocks with no
						// timeout until the receive or stop event fires; the count 2 covers only
						// those two handles.
						FTDIAccess.FT_SetEventNotification(this._Handle, 1, this._EventHandles[0]);
						FTDIAccess.WaitForMultipleObjects(2, ref this._EventHandles[0], 0, -1);
						string received = "";
						if (this.Read(ref received))
						{
							if (Operators.CompareString(this._Type, "RF", false) == 0)
							{
								// RF data is split on ETX. For non-legacy devices a message counts
								// when it is 10 characters with 'k' at position 1; it yields
								// device id characters 3–8 and a response character 9. The final
								// piece becomes the new _PollBuffer when it is not a message,
								// which is empty after a read that ends exactly on ETX.
								string[] messages = Strings.Split(this._PollBuffer + received, "\u0003", -1, CompareMethod.Binary);
								int i = 0;
								int last = messages.Length - 1;
								while (i <= last)
								{
									if (!this._IsLegacy)
									{
										if (messages[i].Length == 10 && Operators.CompareString(messages[i].Substring(1, 1), "k", false) == 0)
										{
											Poll.Receiver.ResponseEventHandler responseEventHandler = this.ResponseEvent;
											if (responseEventHandler != null)
											{
												responseEventHandler(this._ReceiverId, messages[i].Substring(3, 6), messages[i].Substring(9, 1));
											}
										}
										else
										{
											if (i == messages.Length - 1)
											{
												this._PollBuffer = messages[i];
											}
										}
									}
									else
									{
										// Legacy RF messages are 9 characters with 'd' at position
										// 1; the device id is characters 2–7 and the response is
										// character 8.
										if (messages[i].Length == 9 && Operators.CompareString(messages[i].Substring(1, 1), "d", false) == 0)
										{
											Poll.Receiver.ResponseEventHandler responseEventHandler = this.ResponseEvent;
											if (responseEventHandler != null)
											{
												responseEventHandler(this._ReceiverId, messages[i].Substring(2, 6), messages[i].Substring(8, 1));
											}
										}
										else
										{
											if (i == messages.Length - 1)
											{
												this._PollBuffer = messages[i];
											}
										}
									}
									i++;
								}
							}
							else
							{
								// IR data has '!' removed and is split on CRLF. Each 7-character
								// line gives a 6-character device id and a 1-character response,
								// and an unfinished last line is kept in _PollBuffer.
								string[] messages = Strings.Split(this._PollBuffer + received.Replace("!", ""), "\r\n", -1, CompareMethod.Binary);
								int i = 0;
								int last = messages.Length - 1;
								while (i <= last)
								{
									if (messages[i].Length == 7)
									{
										Poll.Receiver.ResponseEventHandler responseEventHandler = this.ResponseEvent;
										if (responseEventHandler != null)
										{
											responseEventHandler(this._ReceiverId, messages[i].Substring(0, 6), messages[i].Substring(6, 1));
										}
									}
									else
									{
										if (i == messages.Length - 1)
										{
											this._PollBuffer = messages[i];
										}
									}
									i++;
								}
							}
						}
					}
				}
			}
			/// <summary>
			/// Clears the loop flag, then signals the stop event so the blocked wait returns. The
			/// pause gives the thread time to see the flag before stop frames go out on the same
			/// handle. Non-legacy devices are left in command mode, so the next StartPolling's
			/// SetCommandMode sends nothing.
			/// </summary>
			public bool EndPolling()
			{
				this._PollingOpen = false;
				FTDIAccess.SetEvent(this._EventHandles[1]);
				System.Threading.Thread.Sleep(100);
				if (this._IsLegacy)
				{
					this.Write(ref this.RcvrCommandEndPoll);
				}
				else
				{
					this.SetCommandMode();
					this.Write(ref this.RcvrCommandAllOff);
					this.EndNewPollModeCommand[2] = CommandKeyData;
					this.Write(ref this.EndNewPollModeCommand);
				}
				FTDIAccess.FT_Purge(this._Handle, 2);
				FTDIAccess.FT_Purge(this._Handle, 1);
				return false;
			}
		}
	}

}
