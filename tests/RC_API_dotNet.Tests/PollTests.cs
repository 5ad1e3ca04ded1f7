using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;
using HID_Library;
using RC_API_dotNet;
using Xunit;

namespace RC_API_dotNet.Tests
{
    public class PollLicenceTests
    {
        [Theory]
        [InlineData("SelleRia", "")]
        [InlineData("SelleRia", null)]
        [InlineData("SelleRia", "0123456789ABCDEF0123456789ABCDEF")]
        [InlineData("", "")]
        public void A_wrong_or_empty_key_is_refused(string companyName, string licenseKey)
        {
            // Assert.Throws matches the exact type, so a subclass of Exception would fail this
            // test.
            Exception refused = Assert.Throws<Exception>(() => new Poll(companyName, licenseKey));
            Assert.Equal("Please enter a valid license.", refused.Message);
        }
    }

    // Poll's own code behind its licence check: the object is made without its constructor, its fields
    // are set as the constructor sets them, then its private InitializeHID() and Initialize() run.
    public class PollBehindLicenceTests
    {
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        private readonly Poll poll;
        private readonly HIDReceiver receiver;

        public PollBehindLicenceTests()
        {
            // GetUninitializedObject runs neither the constructor nor any field initialiser, so
            // every field the private methods read must be set below.
            poll = (Poll)FormatterServices.GetUninitializedObject(typeof(Poll));
            FieldInfo handler = Field("NewResponseHandler");
            // Responses is bound to this instance, so the handler raises Response on this poll.
            handler.SetValue(poll, typeof(Poll).GetMethod("Responses", Private).CreateDelegate(handler.FieldType, poll));
            FieldInfo receivers = Field("_Receivers");
            // Built from the field's own type, so the test does not name the collection type.
            receivers.SetValue(poll, Activator.CreateInstance(receivers.FieldType));
            Field("_ReceiversDetected").SetValue(poll, 0);
            Field("_Initialized").SetValue(poll, false);
            Field("_PollOpen").SetValue(poll, false);
            Invoke("InitializeHID");
            Invoke("Initialize");

            // The tests below assume exactly one receiver is attached (ReceiverCount is 1).
            receiver = ((HIDDevices)Field("_oHIDDevices").GetValue(poll))[0];
        }

        private static FieldInfo Field(string name)
        {
            return typeof(Poll).GetField(name, Private);
        }

        private void Invoke(string method)
        {
            typeof(Poll).GetMethod(method, Private).Invoke(poll, null);
        }

        [Fact]
        public void Initialisation_finds_the_one_attached_receiver()
        {
            Assert.True((bool)Field("_Initialized").GetValue(poll));
            Assert.Empty((ICollection)Field("_Receivers").GetValue(poll));
            Assert.Equal(1, poll.ReceiverCount);
        }

        [Fact]
        public void A_click_reaches_Response_only_while_polling()
        {
            var heard = new List<string>();
            poll.Response += (receiverId, deviceId, answer) => heard.Add(receiverId + "|" + deviceId + "|" + answer);

            // Before StartPoll a click must not reach Response.
            receiver.Click("10A3F5", "1");
            Assert.Empty(heard);

            poll.StartPoll();
            receiver.Click("10A3F5", "3");
            receiver.Click("2B0C44", "4");
            Assert.Equal(new[] { receiver.SerialNumber + "|10A3F5|3", receiver.SerialNumber + "|2B0C44|4" }, heard);

            poll.EndPoll();
            receiver.Click("10A3F5", "2");
            // Still 2: the click after EndPoll is dropped.
            Assert.Equal(2, heard.Count);
        }

        [Fact]
        public void Channel_reads_and_writes_the_receivers_channel()
        {
            Assert.Equal(receiver.Channel, poll[0]);

            poll[0] = "12";
            Assert.Equal("12", receiver.Channel);
            Assert.Equal("12", poll[0]);

            // An index past the last receiver gives null rather than throwing.
            Assert.Null(poll[1]);
        }

        [Fact]
        public void Receiver_id_version_and_type_answer_for_the_receiver_and_null_past_the_last()
        {
            Assert.Equal(receiver.SerialNumber, poll.get_ReceiverId(0));
            Assert.Equal(receiver.Version, poll.get_Version(0));
            Assert.Equal("RF", poll.get_Type(0));

            Assert.Null(poll.get_ReceiverId(1));
            Assert.Null(poll.get_Version(1));
            Assert.Null(poll.get_Type(1));
        }
    }
}
