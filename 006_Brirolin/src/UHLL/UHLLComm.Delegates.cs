/*
 * Handler signatures for connection states, acknowledgements and each incoming message kind, all
 * nested in UHLLComm. Every delegate takes the sender first. DeviceNotResponding and Disconnected
 * take nothing more. Each of the others adds one argument object: UHLLAckNakArgs for the success
 * and failure outcomes, and an argument class for each message kind.
 */
namespace Brirolin.UHLL
{
    public partial class UHLLComm
    {
        // Delegate types of the events UHLLComm raises.
        public delegate void DeviceNotResponding(object sender);
        /// <summary>
        /// Like DeviceNotResponding, a handler for this receives no argument object, only the
        /// sender.
        /// </summary>
        public delegate void Disconnected(object sender);
        /// <summary>
        /// Success and failure have the same parameter types, so one method taking (object,
        /// UHLLAckNakArgs) fits either delegate.
        /// </summary>
        public delegate void UHLLSuccess(object sender, UHLLAckNakArgs e);
        public delegate void UHLLFailure(object sender, UHLLAckNakArgs e);
        /// <summary>
        /// Wake-up information comes as a request and a response, each with its own argument class.
        /// Wake-up request and status below are separate delegates again.
        /// </summary>
        public delegate void WakeUpInformationRequestEvent(object sender, WakeUpInformationRequestMessageArgs e);
        public delegate void WakeUpInformationResponseEvent(object sender, WakeUpInformationResponseMessageArgs e);
        public delegate void MaidCodeEvent(object sender, MaidCodeMessageArgs e);
        public delegate void DoNotDisturbEvent(object sender, DoNotDisturbMessageArgs e);
        public delegate void ErrorEvent(object sender, ErrorMessageArgs e);
        public delegate void GuestMessageRequestEvent(object sender, GuestMessageRequestMessageArgs e);
        public delegate void GuestMessageDeliveredEvent(object sender, GuestMessageDeliveredMessageArgs e);
        public delegate void RequestRoomStatusEvent(object sender, RequestRoomStatusMessageArgs e);
        public delegate void NewMessageNotificationEvent(object sender, NewMessageNotificationMessageArgs e);
        public delegate void RequestFolioInformationEvent(object sender, RequestFolioInformationMessageArgs e);
        public delegate void PostEvent(object sender, PostMessageArgs e);
        public delegate void ExpressCheckoutRequestEvent(object sender, ExpressCheckoutRequestMessageArgs e);
        public delegate void RequestFolioItemsEvent(object sender, RequestFolioItemsMessageArgs e);
        public delegate void UnknownEvent(object sender, UnknownMessageArgs e);
        public delegate void MessageCountEvent(object sender, MessageCountMessageArgs e);
        public delegate void RoomStatusEvent(object sender, RoomStatusMessageArgs e);
        public delegate void DirectedMesssageEvent(object sender, DirectedMessageArgs e);
        public delegate void LodgingLinkDescribeEvent(object sender, LodgingLinkDescribeMessageArgs e);
        public delegate void KeyLinkEvent(object sender, KeyLinkMessageArgs e);
        /// <summary>
        /// POS post requests have two delegates with distinct argument classes, one for the request
        /// and one for its data.
        /// </summary>
        public delegate void POSPostRequestDataEvent(object sender, POSPostRequestDataMessageArgs e);
        public delegate void POSPostRequestEvent(object sender, POSPostRequestMessageArgs e);
        public delegate void PostCallChargeEvent(object sender, PostCallChargeMessageArgs e);
        public delegate void LodgingLinkStartEvent(object sender, LodgingLinkStartMessageArgs e);
        public delegate void LodgingLinkStopEvent(object sender, LodgingLinkStopMessageArgs e);
        public delegate void KeyCreateEvent(object sender, KeyCreateMessageArgs e);
        public delegate void WakeUpRequestEvent(object sender, WakeUpRequestMessageArgs e);
        public delegate void WakeUpStatusEvent(object sender, WakeUpStatusMessageArgs e);
        public delegate void RestrictMovieEvent(object sender, RestrictMovieMessageArgs e);
        /// <summary>
        /// Resync runs in three stages, start, data and end. Each stage has a plain form and a
        /// Response form with its own argument class, six delegates in all.
        /// </summary>
        public delegate void ResyncStartEvent(object sender, ResyncStartMessageArgs e);
        public delegate void ResyncStartResponseEvent(object sender, ResyncStartResponseMessageArgs e);
        public delegate void ResyncDataEvent(object sender, ResyncDataMessageArgs e);
        public delegate void ResyncDataResponseEvent(object sender, ResyncDataResponseMessageArgs e);
        public delegate void ResyncEndEvent(object sender, ResyncEndMessageArgs e);
        public delegate void ResyncEndResponseEvent(object sender, ResyncEndResponseMessageArgs e);
        /// <summary>
        /// Takes POSPaymentNotificationMessageArgs, which is a different type from
        /// POSPaymentNotificationResponseMessageArgs.
        /// </summary>
        public delegate void POSPaymentNotificationEvent(object sender, POSPaymentNotificationMessageArgs e);
        public delegate void RFIDWriteResponseEvent(object sender, RFIDWriteResponseMessageArgs e);
        public delegate void RFIDReadResponseEvent(object sender, RFIDReadResponseMessageArgs e);
        public delegate void MusicPreferenceEvent(object sender, MusicPreferenceMessageArgs e);
        /// <summary>
        /// Of the classes declared beside ParkingResponseMessageArgs, only the key read and parking
        /// replies are passed to a delegate here. None of this file's delegates takes any of the
        /// request classes.
        /// </summary>
        public delegate void KeyReadResponseEvent(object sender, KeyReadResponseMessageArgs e);
        public delegate void ParkingResponseEvent(object sender, ParkingResponseMessageArgs e);
    }
}
