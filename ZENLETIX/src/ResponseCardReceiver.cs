using System;
using RC_API_dotNet;

namespace SelleRia.ZENLETIX
{
    /// <summary>
    /// The program's one ResponseCard receiver: RC_API_dotNet.Poll made with the receiver's company name
    /// and licence key from the settings. When Poll refuses the licence or finds no receiver the
    /// instance still answers, with ReceiverCount 0.
    /// </summary>
    public class ResponseCardReceiver
    {
        public delegate void ResponseEventHandler(string ReceiverId, string DeviceId, string Response);

        public ResponseEventHandler Response;

        private static ResponseCardReceiver instance = null;
        private Poll poll = null;

        private ResponseCardReceiver()
        {
            try
            {
                this.poll = new Poll(Properties.Settings.Default.ReceiverCompanyName, Properties.Settings.Default.ReceiverLicenseKey);
                this.poll.Response += this.Poll_Response;
            }
            catch (Exception)
            {
                this.poll = null;
            }
        }

        public static ResponseCardReceiver Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ResponseCardReceiver();
                }
                return instance;
            }
        }

        public int ReceiverCount
        {
            get { return this.poll == null ? 0 : this.poll.ReceiverCount; }
        }

        public void StartPoll()
        {
            if (this.poll != null)
            {
                this.poll.StartPoll();
            }
        }

        public void EndPoll()
        {
            if (this.poll != null)
            {
                this.poll.EndPoll();
            }
        }

        public static void Destroy()
        {
            if (instance != null && instance.poll != null)
            {
                instance.poll.Shutdown();
            }
            instance = null;
        }

        private void Poll_Response(string ReceiverId, string DeviceId, string Response)
        {
            ResponseEventHandler handler = this.Response;
            if (handler != null)
            {
                handler(ReceiverId, DeviceId, Response);
            }
        }
    }
}
