// Stands in for the receiver vendor's USB HID receiver library (HID_Library.dll), which reaches the
// ResponseCard USB receivers. No USB device is read: one receiver (type "RF") is simulated as attached.
// A test presses a key on a clicker through HIDReceiver.Click; while the HIDDevices is polling, the click
// comes out of HIDDevices.Response as (receiver serial number, clicker device id, answer), raised on
// the caller's thread. When not polling, or once the receiver is closed, clicks are lost.
using System.Collections.Generic;

namespace HID_Library
{
    public class HIDDevices
    {
        public delegate void ResponseEventHandler(string ReceiverId, string DeviceId, string Response);

        public event ResponseEventHandler Response;

        private readonly List<HIDReceiver> receivers = new List<HIDReceiver>();
        private int receiveMode;
        private volatile bool polling;

        public HIDDevices()
        {
        }

        // Looks for attached receivers. The simulated receiver is always attached: the first call finds
        // it, a later call keeps the same receiver (and its channel) and opens it again if it was closed.
        public void Initialize()
        {
            lock (receivers)
            {
                if (receivers.Count == 0)
                    receivers.Add(new HIDReceiver(this, "4A7C21", "2.3", "RF", "041"));
                foreach (HIDReceiver receiver in receivers)
                    receiver.IsOpen = true;
            }
        }

        public int ReceiveMode
        {
            set { receiveMode = value; }
        }

        public int ReceiverCount
        {
            get { lock (receivers) return receivers.Count; }
        }

        public HIDReceiver this[int index]
        {
            get { lock (receivers) return receivers[index]; }
        }

        public void StartPolling()
        {
            polling = true;
        }

        public void EndPolling()
        {
            polling = false;
        }

        internal void Deliver(HIDReceiver receiver, string deviceId, string answer)
        {
            if (!polling || !receiver.IsOpen)
                return;
            ResponseEventHandler handler = Response;
            if (handler != null)
                handler(receiver.SerialNumber, deviceId, answer);
        }
    }

    public class HIDReceiver
    {
        private readonly HIDDevices devices;
        private readonly string serialNumber;
        private readonly string version;
        private readonly string type;
        private string channel;

        internal HIDReceiver(HIDDevices devices, string serialNumber, string version, string type, string channel)
        {
            this.devices = devices;
            this.serialNumber = serialNumber;
            this.version = version;
            this.type = type;
            this.channel = channel;
        }

        internal bool IsOpen { get; set; }

        public string Channel
        {
            get { return channel; }
            set { channel = value; }
        }

        public string SerialNumber
        {
            get { return serialNumber; }
        }

        public string Version
        {
            get { return version; }
        }

        public string Type
        {
            get { return type; }
        }

        public bool Close()
        {
            IsOpen = false;
            return true;
        }

        // The simulated hardware: a clicker with id deviceId sends answer to this receiver.
        public void Click(string deviceId, string answer)
        {
            devices.Deliver(this, deviceId, answer);
        }
    }
}
