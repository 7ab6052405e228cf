using System;
using System.Globalization;
using System.Linq;
using Brirolin.CALVAREL.Library;

namespace Brirolin.UHLL
{
    public partial class UHLLComm
    {
        //POS


        /// <summary>
        /// Builds a POSPostRequestMessageArgs from the received message and hands it to
        /// OnPOSPostRequestEvent. Nothing is decoded when no handler is attached, so an
        /// unsubscribed message costs only the null test.
        /// </summary>
        private void RaisePOSPostRequestEvent(UHLLMessage theMessage)
        {
            // The handler is called synchronously on this thread once the args are filled, so a
            // slow handler delays the caller of this method.
            if (OnPOSPostRequestEvent != null)
            {

                // Shared target for every double.TryParse below. Each successful parse overwrites
                // it, so it is read only inside the branch that just parsed it.
                double result = 0;
                // Shared target for the int.TryParse calls. As with result, it is read only
                // straight after a successful parse.
                int intResult = 0;
                // One buffer is reused for every triplet. Each property is assigned only inside
                // the branch whose GetTriplet returned true, so a value left over from an earlier
                // triplet is never copied into a later property.
                string tempString = null;

                //Instantiate Message class to be passed to the event
                POSPostRequestMessageArgs msgArgs = new POSPostRequestMessageArgs();

                //Fill the common headers
                msgArgs.TransactionID = theMessage.GetTransID();
                // The header values are copied as given, with no range or duplicate check.
                // Matching a sequence number to its message is left to the handler.
                msgArgs.SequenceNumber = theMessage.GetSequenceNum();
                // HeaderDMM comes from the message header and is kept apart from any DMM triplet
                // carried in the body.
                msgArgs.HeaderDMM = theMessage.GetDMM();

                // Absent triplets leave their string properties null. A handler must therefore
                // treat null as "not sent", not as an empty value.
                if (theMessage.GetTriplet(91, ref tempString))
                {
                    msgArgs.PostingTransactionID = tempString;
                }

                // Numeric fields need both the triplet and a successful parse. A missing or
                // unparsable amount leaves 0, which the handler cannot tell from an explicit "0".
                // Amounts are parsed in the invariant culture, so "12.50" reads the same on every
                // host.
                if (theMessage.GetTriplet(100, ref tempString) && double.TryParse(tempString, CultureInfo.InvariantCulture, out result))
                {
                    msgArgs.PrepaymentAmount = result;
                }
                // Each triplet is looked up by its number, so the order of these blocks does not
                // matter. A triplet number that is missing here is simply ignored.
                if (theMessage.GetTriplet(104, ref tempString))
                {
                    msgArgs.AgentID = tempString;
                }
                if (theMessage.GetTriplet(106, ref tempString))
                {
                    msgArgs.AccountNumber = tempString;
                }
                if (theMessage.GetTriplet(144, ref tempString))
                {
                    msgArgs.GenericStatus = tempString;
                }
                if (theMessage.GetTriplet(145, ref tempString))
                {
                    msgArgs.FolioPostingTransactionCode = tempString;
                }
                if (theMessage.GetTriplet(147, ref tempString))
                {
                    msgArgs.RevenueCode = tempString;
                }
                if (theMessage.GetTriplet(148, ref tempString))
                {
                    msgArgs.ChargeDescription = tempString;
                }
                // ChargeAmount follows the same rule as PrepaymentAmount: it stays 0 when triplet
                // 149 is absent or does not parse.
                if (theMessage.GetTriplet(149, ref tempString) && double.TryParse(tempString, CultureInfo.InvariantCulture, out result))
                {
                    msgArgs.ChargeAmount = result;
                }
                if (theMessage.GetTriplet(163, ref tempString))
                {
                    msgArgs.GuestID = tempString;
                }
                if (theMessage.GetTriplet(175, ref tempString))
                {
                    msgArgs.RoomNumber = tempString;
                }
                if (theMessage.GetTriplet(181, ref tempString))
                {
                    msgArgs.TerminalNumber = tempString;
                }
                // The expiration date is passed through as raw text. Its format is not checked or
                // converted here.
                if (theMessage.GetTriplet(187, ref tempString))
                {
                    msgArgs.ExpirationDate = tempString;
                }
                // Time and Duration stay raw strings, so the handler does any parsing or
                // validation itself.
                if (theMessage.GetTriplet(197, ref tempString))
                {
                    msgArgs.Time = tempString;
                }
                if (theMessage.GetTriplet(198, ref tempString))
                {
                    msgArgs.Duration = tempString;
                }
                if (theMessage.GetTriplet(216, ref tempString))
                {
                    msgArgs.TableNumber = tempString;
                }
                // NumberOfCovers is 0 both when triplet 217 is missing and when its text is not an
                // int; "3.0" or "" gives 0. Values beyond the int range also fail the parse and
                // leave 0.
                if (theMessage.GetTriplet(217, ref tempString) && int.TryParse(tempString, out intResult))
                {
                    msgArgs.NumberOfCovers = intResult;
                }
                if (theMessage.GetTriplet(218, ref tempString))
                {
                    msgArgs.MealTimePeriod = tempString;
                }
                if (theMessage.GetTriplet(244, ref tempString))
                {
                    msgArgs.ServerID = tempString;
                }
                if (theMessage.GetTriplet(245, ref tempString))
                {
                    msgArgs.CheckNumber = tempString;
                }
                if (theMessage.GetTriplet(287, ref tempString))
                {
                    msgArgs.ChargeNumber = tempString;
                }
                if (theMessage.GetTriplet(294, ref tempString))
                {
                    msgArgs.TenderKeyNumber = tempString;
                }
                // TipAmount shares the invariant double parsing of the other amounts and
                // falls back to 0 on failure.
                if (theMessage.GetTriplet(295, ref tempString) && double.TryParse(tempString, CultureInfo.InvariantCulture, out result))
                {
                    msgArgs.TipAmount = result;
                }
                if (theMessage.GetTriplet(296, ref tempString))
                {
                    msgArgs.SplitIndicator = tempString;
                }
                // Triplet 8 is read out of numeric order. Because every read is independent,
                // reordering these blocks does not change the result.
                if (theMessage.GetTriplet(8, ref tempString))
                {
                    msgArgs.FullName = tempString;
                }
                // Track2 is copied verbatim into the args, and the handler receives it as given.
                if (theMessage.GetTriplet(213, ref tempString))
                {
                    msgArgs.Track2 = tempString;
                }
                if (theMessage.GetTriplet(311, ref tempString))
                {
                    msgArgs.POSIdentifier = tempString;
                }
                if (theMessage.GetTriplet(312, ref tempString))
                {
                    msgArgs.AccountType = tempString;
                }
                if (theMessage.GetTriplet(313, ref tempString))
                {
                    msgArgs.PMSIdentifier = tempString;
                }
                // NumberOfChildCovers follows the same rule as NumberOfCovers: it is 0 when absent
                // or not an int.
                if (theMessage.GetTriplet(314, ref tempString) && int.TryParse(tempString, out intResult))
                {
                    msgArgs.NumberOfChildCovers = intResult;
                }
                if (theMessage.GetTriplet(326, ref tempString))
                {
                    msgArgs.GuestSearchData = tempString;
                }
                if (theMessage.GetTriplet(327, ref tempString))
                {
                    msgArgs.GuestSearchDataType = tempString;
                }
                // Triplet 92 lands in SourcePropertyID and 342 in DestinationPropertyID. The two
                // are read independently, so either can be null while the other is set.
                if (theMessage.GetTriplet(92, ref tempString))
                {
                    msgArgs.SourcePropertyID = tempString;
                }
                if (theMessage.GetTriplet(342, ref tempString))
                {
                    msgArgs.DestinationPropertyID = tempString;
                }
                if (theMessage.GetTriplet(343, ref tempString))
                {
                    msgArgs.TrainingMethod = tempString;
                }

                //Raise event to be handled by application.
                OnPOSPostRequestEvent(this, msgArgs);
            }
        }


        /// <summary>
        /// This is event is raised when the ComLibrary has received the PostCallCharge message from the PMS
        /// </summary>
        public event PostCallChargeEvent OnPostCallChargeEvent;
        /// <summary>
        /// Builds a PostCallChargeMessageArgs and raises OnPostCallChargeEvent. Nothing is decoded
        /// when no handler is subscribed.
        /// </summary>
        private void RaisePostCallChargeEvent(UHLLMessage theMessage)
        {
            // The handler runs synchronously once every field below has been filled.
            if (OnPostCallChargeEvent!= null)
            {
                // This is reused for the single numeric field, ChargeAmount.
                double result = 0;
                // The buffer is shared by all triplet reads. A property takes its value only when
                // its own GetTriplet succeeds.
                string tempString = null;

                //Instantiate Message class to be passed to the event
                PostCallChargeMessageArgs msgArgs = new PostCallChargeMessageArgs();

                //Fill the common headers
                msgArgs.TransactionID = theMessage.GetTransID();
                // The header fields are copied unchanged, without validation.
                msgArgs.SequenceNumber = theMessage.GetSequenceNum();
                // This is the header DMM. PostCallChargeMessageArgs carries no body DMM.
                msgArgs.HeaderDMM = theMessage.GetDMM();

                //Parse received data and store in the message class 
                if (theMessage.GetTriplet(25, ref tempString))  // Phone Number
                {
                    // The phone number is kept as text, so leading zeros and symbols survive.
                    msgArgs.PhoneNumber = tempString;
                }
                // ChargeAmount stays 0 if triplet 149 is missing or does not parse in the
                // invariant culture. A caller cannot tell that case from a real zero charge.
                if (theMessage.GetTriplet(149, ref tempString) && double.TryParse(tempString, CultureInfo.InvariantCulture, out result))   // Charge Amount
                {
                    msgArgs.ChargeAmount = result;
                }
                // StationNumber is taken from triplet 174. Other handlers use 179 for
                // ToStationNumber, so the two must not be swapped.
                if (theMessage.GetTriplet(174, ref tempString))  // Station Number
                {
                    msgArgs.StationNumber = tempString;
                }
                // Date and Time stay raw strings and are not combined into a DateTime here.
                if (theMessage.GetTriplet(196, ref tempString)) // Date
                {
                    msgArgs.Date = tempString;
                }
                if (theMessage.GetTriplet(197, ref tempString))  // Time
                {
                    msgArgs.Time = tempString;
                }
                // Duration is passed through as text with no unit conversion.
                if (theMessage.GetTriplet(198, ref tempString))  // Duration
                {
                    msgArgs.Duration = tempString;
                }
                if (theMessage.GetTriplet(204, ref tempString))  // Call Type
                {
                    msgArgs.CallType = tempString;
                }
                if (theMessage.GetTriplet(205, ref tempString))  // Trunk
                {
                    msgArgs.Trunk = tempString;
                }
                // This is stored as a string, not a bool, so the handler sees the exact indicator
                // value.
                if (theMessage.GetTriplet(206, ref tempString))  // Tandem calleIndicator
                {
                    msgArgs.TandemCallIndicator = tempString;
                }
                // Triplet 106 is read after the call fields. Its position has no effect, because
                // each read is independent.
                if (theMessage.GetTriplet(106, ref tempString))  // Account Number
                {
                    msgArgs.AccountNumber = tempString;
                }

                //Raise event to be handled by application.
                OnPostCallChargeEvent(this, msgArgs);
            }
        }



        /// <summary>
        /// This is event is raised when the ComLibrary has received the LodgingLinkStart message from the PMS
        /// </summary>
        public event LodgingLinkStartEvent OnLodgingLinkStartEvent;
        /// <summary>
        /// Builds LodgingLinkStartMessageArgs and raises OnLodgingLinkStartEvent. The only body
        /// field is the generic status.
        /// </summary>
        private void RaiseLodgingLinkStartEvent(UHLLMessage theMessage)
        {
            // Nothing is built or raised when no handler is attached.
            if (OnLodgingLinkStartEvent != null)
            {
                // This buffer is used for the one triplet read below.
                string tempString = null;

                //Instantiate Message class to be passed to the event
                LodgingLinkStartMessageArgs msgArgs = new LodgingLinkStartMessageArgs();

                //Fill the common headers
                msgArgs.TransactionID = theMessage.GetTransID();
                // The header values are copied unchanged.
                msgArgs.SequenceNumber = theMessage.GetSequenceNum();
                // HeaderDMM comes from the message header.
                msgArgs.HeaderDMM = theMessage.GetDMM();

                //Parse received data and store in the message class 
                if (theMessage.GetTriplet(144, ref tempString))  // Generic Status
                {
                    // GenericStatus stays null when triplet 144 is absent.
                    msgArgs.GenericStatus = tempString;
                }

                //Raise event to be handled by application.
                OnLodgingLinkStartEvent(this, msgArgs);
            }
        }


        /// <summary>
        /// This is event is raised when the ComLibrary has received the LodgingLinkStop message from the PMS
        /// </summary>
        public event LodgingLinkStopEvent OnLodgingLinkStopEvent;
        /// <summary>
        /// Mirrors RaiseLodgingLinkStartEvent for the link-stop message, reading the same single
        /// triplet 144.
        /// </summary>
        private void RaiseLodgingLinkStopEvent(UHLLMessage theMessage)
        {
            // The args are built only when a handler is subscribed.
            if (OnLodgingLinkStopEvent != null)
            {
                // This buffer is used for the single triplet read.
                string tempString = null;

                //Instantiate Message class to be passed to the event
                LodgingLinkStopMessageArgs msgArgs = new LodgingLinkStopMessageArgs();

                //Fill the common headers
                msgArgs.TransactionID = theMessage.GetTransID();
                // The header values are copied unchanged.
                msgArgs.SequenceNumber = theMessage.GetSequenceNum();
                // HeaderDMM comes from the message header.
                msgArgs.HeaderDMM = theMessage.GetDMM();

                //Parse received data and store in the message class 
                if (theMessage.GetTriplet(144, ref tempString))  // Generic Status
                {
                    // GenericStatus stays null when triplet 144 is absent.
                    msgArgs.GenericStatus = tempString;
                }

                //Raise event to be handled by application.
                OnLodgingLinkStopEvent(this, msgArgs);
            }
        }



        /// <summary>
        /// This is event is raised when the ComLibrary has received the KeyCreate message from the PMS
        /// </summary>
        public event KeyCreateEvent OnKeyCreateEvent;
        /// <summary>
        /// Builds KeyCreateMessageArgs and raises OnKeyCreateEvent. NumberOfKeys is the only parsed
        /// numeric field.
        /// </summary>
        private void RaiseKeyCreateEvent(UHLLMessage theMessage)
        {
            // Nothing is decoded unless a handler is attached.
            if (OnKeyCreateEvent != null)
            {

                // This holds the parsed key count. It is read only after a successful
                // int.TryParse.
                int intResult = 0;
                // The buffer is shared by all reads. Properties are assigned only on a successful
                // GetTriplet.
                string tempString = null;

                //Instantiate Message class to be passed to the event
                KeyCreateMessageArgs msgArgs = new KeyCreateMessageArgs();

                //Fill the common headers
                msgArgs.TransactionID = theMessage.GetTransID();
                // The header values are copied unchanged.
                msgArgs.SequenceNumber = theMessage.GetSequenceNum();
                // HeaderDMM comes from the message header.
                msgArgs.HeaderDMM = theMessage.GetDMM();

                //Parse received data and store in the message class 
                if (theMessage.GetTriplet(1, ref tempString))
                {
                    // Triplet 1 is stored as TextString here and in the response handlers below.
                    msgArgs.TextString = tempString;
                }
                if (theMessage.GetTriplet(144, ref tempString))
                {
                    msgArgs.GenericStatus = tempString;
                }
                // Triplet 179 is the to-station field, distinct from the 174 station number used
                // elsewhere.
                if (theMessage.GetTriplet(179, ref tempString))
                {
                    msgArgs.ToStationNumber = tempString;
                }
                if (theMessage.GetTriplet(181, ref tempString))
                {
                    msgArgs.TerminalNumber = tempString;
                }
                // NumberOfKeys is 0 when triplet 184 is missing or not an int. A handler should
                // not read 0 as a request for zero keys without checking.
                if (theMessage.GetTriplet(184, ref tempString) && int.TryParse(tempString, out intResult))
                {
                    msgArgs.NumberOfKeys = intResult;
                }
                // The general and detailed response codes (192 and 193) are independent. Either
                // may be null while the other is set.
                if (theMessage.GetTriplet(192, ref tempString))
                {
                    msgArgs.GeneralResponseCode = tempString;
                }
                if (theMessage.GetTriplet(193, ref tempString))
                {
                    msgArgs.DetailedResponseCode = tempString;
                }
                if (theMessage.GetTriplet(317, ref tempString))
                {
                    msgArgs.RFIDIdentifier = tempString;
                }
                if (theMessage.GetTriplet(322, ref tempString))
                {
                    msgArgs.CardSerialNumber = tempString;
                }
                // The key guest ID and PIN (348 and 349) are copied verbatim as strings.
                if (theMessage.GetTriplet(348, ref tempString))
                {
                    msgArgs.KeyGuestID = tempString;
                }
                if (theMessage.GetTriplet(349, ref tempString))
                {
                    msgArgs.KeyGuestPIN = tempString;
                }

                //Raise event to be handled by application.
                OnKeyCreateEvent(this, msgArgs);
            }
        }


        /// <summary>
        /// This is event is raised when the ComLibrary has received the WakeUpRequest message from the PMS
        /// </summary>
        public event WakeUpRequestEvent OnWakeUpRequestEvent;
        /// <summary>
        /// Builds WakeUpRequestMessageArgs and raises OnWakeUpRequestEvent. Every field is kept as
        /// a string.
        /// </summary>
        private void RaiseWakeUpRequestEvent(UHLLMessage theMessage)
        {
            // The args are built only when a handler exists.
            if (OnWakeUpRequestEvent != null)
            {
                // This buffer is reused by each triplet read.
                string tempString = null;

                //Instantiate Message class to be passed to the event
                WakeUpRequestMessageArgs msgArgs = new WakeUpRequestMessageArgs();

                //Fill the common headers
                msgArgs.TransactionID = theMessage.GetTransID();
                // The header values are copied unchanged.
                msgArgs.SequenceNumber = theMessage.GetSequenceNum();
                // HeaderDMM comes from the message header.
                msgArgs.HeaderDMM = theMessage.GetDMM();

                //Parse received data and store in the message class 
                if (theMessage.GetTriplet(1, ref tempString))
                {
                    msgArgs.TextString = tempString;
                }
                if (theMessage.GetTriplet(106, ref tempString))
                {
                    msgArgs.AccountNumber = tempString;
                }
                if (theMessage.GetTriplet(109, ref tempString))
                {
                    msgArgs.GroupNumber = tempString;
                }
                if (theMessage.GetTriplet(174, ref tempString))
                {
                    msgArgs.StationNumber = tempString;
                }
                // Date and Time stay separate raw strings, so the handler combines and validates
                // them.
                if (theMessage.GetTriplet(196, ref tempString))
                {
                    msgArgs.Date = tempString;
                }
                if (theMessage.GetTriplet(197, ref tempString))
                {
                    msgArgs.Time = tempString;
                }
                // Triplet 144 is read after the date and time. The order does not matter, because
                // reads are independent.
                if (theMessage.GetTriplet(144, ref tempString))
                {
                    msgArgs.GenericStatus = tempString;
                }
                if (theMessage.GetTriplet(175, ref tempString))
                {
                    msgArgs.RoomNumber = tempString;
                }
                // The guest PIN from triplet 305 is passed through verbatim.
                if (theMessage.GetTriplet(305, ref tempString))
                {
                    msgArgs.GuestPIN = tempString;
                }

                //Raise event to be handled by application.
                OnWakeUpRequestEvent(this, msgArgs);
            }
        }


        /// <summary>
        /// This is event is raised when the ComLibrary has received the WakeUpStatus message from the PMS
        /// </summary>
        public event WakeUpStatusEvent OnWakeUpStatusEvent;
        /// <summary>
        /// Builds WakeUpStatusMessageArgs and raises OnWakeUpStatusEvent. Every field is a raw
        /// string.
        /// </summary>
        private void RaiseWakeUpStatusEvent(UHLLMessage theMessage)
        {
            // Nothing is decoded without a subscriber.
            if (OnWakeUpStatusEvent != null)
            {
                // This buffer is reused for every triplet.
                string tempString = null;

                //Instantiate Message class to be passed to the event
                WakeUpStatusMessageArgs msgArgs = new WakeUpStatusMessageArgs();

                //Fill the common headers
                msgArgs.TransactionID = theMessage.GetTransID();
                // The header values are copied unchanged.
                msgArgs.SequenceNumber = theMessage.GetSequenceNum();
                // HeaderDMM comes from the message header.
                msgArgs.HeaderDMM = theMessage.GetDMM();

                //Parse received data and store in the message class 
                if (theMessage.GetTriplet(144, ref tempString))  // Generic Status
                {
                    msgArgs.GenericStatus = tempString;
                }
                if (theMessage.GetTriplet(174, ref tempString))  // Station Number
                {
                    msgArgs.StationNumber = tempString;
                }
                if (theMessage.GetTriplet(196, ref tempString)) // Date
                {
                    msgArgs.Date = tempString;
                }
                if (theMessage.GetTriplet(197, ref tempString))  // Time
                {
                    msgArgs.Time = tempString;
                }
                // Duration is text and is not parsed into a number or a TimeSpan.
                if (theMessage.GetTriplet(198, ref tempString))  // Duration
                {
                    msgArgs.Duration = tempString;
                }
                if (theMessage.GetTriplet(106, ref tempString))  // Account Number
                {
                    msgArgs.AccountNumber = tempString;
                }
                if (theMessage.GetTriplet(109, ref tempString))  // Group Number
                {
                    msgArgs.GroupNumber = tempString;
                }
                if (theMessage.GetTriplet(175, ref tempString))  // Room Number
                {
                    msgArgs.RoomNumber = tempString;
                }
                // The response codes stay null when absent, so the handler must check for null
                // before comparing them.
                if (theMessage.GetTriplet(192, ref tempString))  // General Response Code
                {
                    msgArgs.GeneralResponseCode = tempString;
                }
                if (theMessage.GetTriplet(193, ref tempString))  // Detailed Response Code
                {
                    msgArgs.DetailedResponseCode = tempString;
                }
                if (theMessage.GetTriplet(305, ref tempString))  // Guest PIN
                {
                    msgArgs.GuestPIN = tempString;
                }


                //Raise event to be handled by application.
                OnWakeUpStatusEvent(this, msgArgs);
            }
        }



        /// <summary>
        /// This is event is raised when the ComLibrary has received the RestrictMovie message from the PMS
        /// </summary>
        public event RestrictMovieEvent OnRestrictMovieEvent;
        /// <summary>
        /// Builds RestrictMovieMessageArgs and raises OnRestrictMovieEvent. The three access fields
        /// come from triplets 306 to 308.
        /// </summary>
        private void RaiseRestrictMovieEvent(UHLLMessage theMessage)
        {
            // The args are built only when a handler is subscribed.
            if (OnRestrictMovieEvent != null)
            {
                // This buffer is reused for each triplet.
                string tempString = null;

                //Instantiate Message class to be passed to the event
                RestrictMovieMessageArgs msgArgs = new RestrictMovieMessageArgs();

                //Fill the common headers
                msgArgs.TransactionID = theMessage.GetTransID();
                // The header values are copied unchanged.
                msgArgs.SequenceNumber = theMessage.GetSequenceNum();
                // HeaderDMM comes from the message header.
                msgArgs.HeaderDMM = theMessage.GetDMM();

                //Parse received data and store in the message class 
                if (theMessage.GetTriplet(106, ref tempString)) // Account Number
                {
                    msgArgs.AccountNumber = tempString;
                }
                if (theMessage.GetTriplet(175, ref tempString))  // Room Number
                {
                    msgArgs.RoomNumber = tempString;
                }
                // The access values are stored as the raw strings received, not mapped to
                // booleans.
                if (theMessage.GetTriplet(306, ref tempString))  // Movie Access
                {
                    msgArgs.MovieAccess = tempString;
                }
                if (theMessage.GetTriplet(307, ref tempString))  // Billing Access
                {
                    msgArgs.BillingAccess = tempString;
                }
                if (theMessage.GetTriplet(308, ref tempString))  // Game Access
                {
                    msgArgs.GameAccess = tempString;
                }

                //Raise event to be handled by application.
                OnRestrictMovieEvent(this, msgArgs);
            }
        }


        /// <summary>
        /// This is event is raised when the ComLibrary has received the ResyncStart message from the PMS
        /// </summary>
        public event ResyncStartEvent OnResyncStartEvent;
        /// <summary>
        /// Builds ResyncStartMessageArgs and raises OnResyncStartEvent.
        /// </summary>
        private void RaiseResyncStartEvent(UHLLMessage theMessage)
        {
            // Nothing is decoded without a subscriber.
            if (OnResyncStartEvent != null)
            {
                // This buffer is reused for each triplet.
                string tempString = null;

                //Instantiate Message class to be passed to the event
                ResyncStartMessageArgs msgArgs = new ResyncStartMessageArgs();

                //Fill the common headers
                msgArgs.TransactionID = theMessage.GetTransID();
                // The header values are copied unchanged.
                msgArgs.SequenceNumber = theMessage.GetSequenceNum();
                // This is the header DMM. The body DMM comes from triplet 178 below, and the two
                // may differ.
                msgArgs.HeaderDMM = theMessage.GetDMM();

                //Parse received data and store in the message class 
                if (theMessage.GetTriplet(106, ref tempString))
                {
                    msgArgs.AccountNumber = tempString;
                }
                if (theMessage.GetTriplet(144, ref tempString))
                {
                    msgArgs.GenericStatus = tempString;
                }
                if (theMessage.GetTriplet(174, ref tempString))
                {
                    msgArgs.StationNumber = tempString;
                }
                if (theMessage.GetTriplet(175, ref tempString))
                {
                    msgArgs.RoomNumber = tempString;
                }
                // The body DMM lands in DMM, separate from HeaderDMM.
                if (theMessage.GetTriplet(178, ref tempString))
                {
                    msgArgs.DMM = tempString;
                }
                if (theMessage.GetTriplet(305, ref tempString))
                {
                    msgArgs.GuestPIN = tempString;
                }

                //Raise event to be handled by application.
                OnResyncStartEvent(this, msgArgs);
            }
        }


        /// <summary>
        /// This is event is raised when the ComLibrary has received the ResyncStartResponse message from the PMS
        /// </summary>
        public event ResyncStartResponseEvent OnResyncStartResponseEvent;
        /// <summary>
        /// Builds ResyncStartResponseMessageArgs and raises OnResyncStartResponseEvent.
        /// </summary>
        private void RaiseResyncStartResponseEvent(UHLLMessage theMessage)
        {
            // The args are built only when a handler is attached.
            if (OnResyncStartResponseEvent != null)
            {
                // This buffer is reused for each triplet.
                string tempString = null;

                //Instantiate Message class to be passed to the event
                ResyncStartResponseMessageArgs msgArgs = new ResyncStartResponseMessageArgs();

                //Fill the common headers
                msgArgs.TransactionID = theMessage.GetTransID();
                // The header values are copied unchanged.
                msgArgs.SequenceNumber = theMessage.GetSequenceNum();
                // HeaderDMM comes from the header. Triplet 178 below fills the separate DMM
                // property.
                msgArgs.HeaderDMM = theMessage.GetDMM();

                //Parse received data and store in the message class 
                if (theMessage.GetTriplet(1, ref tempString))
                {
                    msgArgs.TextString = tempString;
                }
                if (theMessage.GetTriplet(144, ref tempString))
                {
                    msgArgs.GenericStatus = tempString;
                }
                // DMM stays null when triplet 178 is absent, even though HeaderDMM is always set.
                if (theMessage.GetTriplet(178, ref tempString))
                {
                    msgArgs.DMM = tempString;
                }

                //Raise event to be handled by application.
                OnResyncStartResponseEvent(this, msgArgs);
            }
        }

        #region ResyncDataMessageArgs

        /// <summary>
        /// Contains the ResyncData Message Structure
        /// </summary>
        public class ResyncDataMessageArgs : EventArgs
        {
            /// <summary>
            /// Property for the Transaction ID of the message
            /// </summary>
            public int TransactionID;

            /// <summary>
            /// Property for the Sequence Number of the message
            /// </summary>
            public int SequenceNumber;

            /// <summary>
            /// Property for the HeaderDMM of the message
            /// </summary>
            public string HeaderDMM;

            /// <summary>
            /// Property for the ArrivalDate of the message
            /// </summary>
            public string ArrivalDate;

            /// <summary>
            /// Property for the FullName of the message
            /// </summary>
            public string FullName;

            /// <summary>
            /// Property for the BusinessName of the message
            /// </summary>
            public string BusinessName;

            /// <summary>
            /// Property for the VIPStatus of the message
            /// </summary>
            public string VIPStatus;

            /// <summary>
            /// Property for the RestrictionLimit of the message
            /// </summary>
            private double _RestrictionLimit;
            internal bool _useRestrictionLimit;
            public double RestrictionLimit { get { return _RestrictionLimit; } set { _useRestrictionLimit = true; _RestrictionLimit = value; } }

            /// <summary>
            /// Property for the AccountNumber of the message
            /// </summary>
            public string AccountNumber;

            /// <summary>
            /// Property for the GroupNumber of the message
            /// </summary>
            public string GroupNumber;

            /// <summary>
            /// Property for the GroupDirectoryStatus of the message
            /// </summary>
            public string GroupDirectoryStatus;

            /// <summary>
            /// Property for the GenericStatus of the message
            /// </summary>
            public string GenericStatus;

            /// <summary>
            /// Property for the BalanceAmount of the message
            /// </summary>
            private double _BalanceAmount;
            internal bool _useBalanceAmount;
            public double BalanceAmount { get { return _BalanceAmount; } set { _useBalanceAmount = true; _BalanceAmount = value; } }

            /// <summary>
            /// Property for the MessageWaiting of the message
            /// </summary>
            public string MessageWaiting;

            /// <summary>
            /// Property for the GuestID of the message
            /// </summary>
            public string GuestID;

            /// <summary>
            /// Property for the Language of the message
            /// </summary>
            public string Language;

            /// <summary>
            /// Property for the VoiceDID of the message
            /// </summary>
            public string VoiceDID;

            /// <summary>
            /// Property for the DataDID of the message
            /// </summary>
            public string DataDID;

            /// <summary>
            /// Property for the StationNumber of the message
            /// </summary>
            public string StationNumber;

            /// <summary>
            /// Property for the RoomNumber of the message
            /// </summary>
            public string RoomNumber;

            /// <summary>
            /// Property for the Inhibit of the message
            /// </summary>
            private bool _inhibit;
            internal bool _useInhibit;
            public bool Inhibit { get { return _inhibit; } set { _useInhibit = true; _inhibit = value; } }

            /// <summary>
            /// Property for the DMM of the message
            /// </summary>
            public string DMM;

            /// <summary>
            /// Property for the Password of the message
            /// </summary>
            public string Password;

            /// <summary>
            /// Property for the AccessLevel of the message
            /// </summary>
            public string AccessLevel;

            /// <summary>
            /// Property for the Rate of the message
            /// </summary>
            public string Rate;

            /// <summary>
            /// Property for the ArrivalTime of the message
            /// </summary>
            public string ArrivalTime;

            /// <summary>
            /// Property for the GuestPIN of the message
            /// </summary>
            public string GuestPIN;

            /// <summary>
            /// Property for the MovieAccess of the message
            /// </summary>
            public string MovieAccess;

            /// <summary>
            /// Property for the BillingAccess of the message
            /// </summary>
            public string BillingAccess;

            /// <summary>
            /// Property for the GameAccess of the message
            /// </summary>
            public string GameAccess;

            /// <summary>
            /// Property for the MaidStatus of the message
            /// </summary>
            public string MaidStatus;

            /// <summary>
            /// Property for the DNDStatus of the message
            /// </summary>
            public string DNDStatus;

            /// <summary>
            /// Property for the GroupName of the message
            /// </summary>
            public string GroupName;

            /// <summary>
            /// Property for the MusicPreference of the message
            /// </summary>
            public string MusicPreference;

            /// <summary>
            /// Property for the DepartureDate of the message
            /// </summary>
            public string DepartureDate;

            /// <summary>
            /// Property for the CheckoutTime of the message
            /// </summary>
            public string CheckoutTime;

            /// <summary>
            /// Property for the FirstName of the message
            /// </summary>
            public string FirstName;

            /// <summary>
            /// Property for the LastName of the message
            /// </summary>
            public string LastName;

            /// <summary>
            /// Property for the PhoneNumber of the message
            /// </summary>
            public string PhoneNumber;

            /// <summary>
            /// Property for the EmailAddress of the message
            /// </summary>
            public string EmailAddress;

            /// <summary>
            /// Property for the MembershipNumber of the message
            /// </summary>
            public string MembershipNumber;
            public string VendorSpecificField;
        }
        #endregion

        /// <summary>
        /// This is event is raised when the ComLibrary has received the ResyncData message from the PMS
        /// </summary>
        public event ResyncDataEvent OnResyncDataEvent;
        /// <summary>
        /// Builds ResyncDataMessageArgs, the largest guest record, and raises OnResyncDataEvent.
        /// Two amounts are parsed, one flag is mapped to a bool, and everything else stays text.
        /// </summary>
        private void RaiseResyncDataEvent(UHLLMessage theMessage)
        {
            // Nothing is decoded without a subscriber.
            if (OnResyncDataEvent != null)
            {

                // This is shared by the RestrictionLimit and BalanceAmount parses.
                double result = 0;
                // This buffer is reused for every triplet. A property is set only when its own
                // read succeeds.
                string tempString = null;

                //Instantiate Message class to be passed to the event
                ResyncDataMessageArgs msgArgs = new ResyncDataMessageArgs();

                //Fill the common headers
                msgArgs.TransactionID = theMessage.GetTransID();
                // The header values are copied unchanged.
                msgArgs.SequenceNumber = theMessage.GetSequenceNum();
                // HeaderDMM comes from the header. The body DMM is read from triplet 178 later.
                msgArgs.HeaderDMM = theMessage.GetDMM();

                //Parse received data and store in the message class 
                if (theMessage.GetTriplet(5, ref tempString))
                {
                    msgArgs.ArrivalDate = tempString;
                }
                if (theMessage.GetTriplet(8, ref tempString))
                {
                    msgArgs.FullName = tempString;
                }
                if (theMessage.GetTriplet(18, ref tempString))
                {
                    msgArgs.BusinessName = tempString;
                }
                if (theMessage.GetTriplet(59, ref tempString))
                {
                    msgArgs.VIPStatus = tempString;
                }
                // RestrictionLimit stays 0 when triplet 89 is absent or unparsable. 0 is therefore
                // ambiguous between "no limit sent" and a real zero limit.
                if (theMessage.GetTriplet(89, ref tempString) && double.TryParse(tempString, CultureInfo.InvariantCulture, out result))
                {
                    msgArgs.RestrictionLimit = result;
                }
                if (theMessage.GetTriplet(106, ref tempString))
                {
                    msgArgs.AccountNumber = tempString;
                }
                if (theMessage.GetTriplet(109, ref tempString))
                {
                    msgArgs.GroupNumber = tempString;
                }
                if (theMessage.GetTriplet(121, ref tempString))
                {
                    msgArgs.GroupDirectoryStatus = tempString;
                }
                if (theMessage.GetTriplet(144, ref tempString))
                {
                    msgArgs.GenericStatus = tempString;
                }
                // BalanceAmount uses the same invariant parse and 0 fallback. A negative
                // balance such as "-25.00" parses to -25.
                if (theMessage.GetTriplet(150, ref tempString) && double.TryParse(tempString, CultureInfo.InvariantCulture, out result))
                {
                    msgArgs.BalanceAmount = result;
                }
                if (theMessage.GetTriplet(151, ref tempString))
                {
                    msgArgs.MessageWaiting = tempString;
                }
                if (theMessage.GetTriplet(163, ref tempString))
                {
                    msgArgs.GuestID = tempString;
                }
                if (theMessage.GetTriplet(164, ref tempString))
                {
                    msgArgs.Language = tempString;
                }
                if (theMessage.GetTriplet(166, ref tempString))
                {
                    msgArgs.VoiceDID = tempString;
                }
                if (theMessage.GetTriplet(167, ref tempString))
                {
                    msgArgs.DataDID = tempString;
                }
                if (theMessage.GetTriplet(174, ref tempString))
                {
                    msgArgs.StationNumber = tempString;
                }
                if (theMessage.GetTriplet(175, ref tempString))
                {
                    msgArgs.RoomNumber = tempString;
                }
                // Triplet 174 is read a second time into StationNumber, which gives the same value
                // as the earlier read.
                if (theMessage.GetTriplet(174, ref tempString))
                {
                    msgArgs.StationNumber = tempString;
                }
                // Only "0" and "1" are mapped. Any other text, and an absent triplet, both leave
                // Inhibit at its default of false, so a handler cannot tell "not sent" from "not
                // inhibited".
                if (theMessage.GetTriplet(177, ref tempString))
                {
                    if(tempString == "0")
                    {
                        msgArgs.Inhibit = false;
                    }
                    else if(tempString == "1")
                    {
                        msgArgs.Inhibit = true;
                    }
                    
                }
                // The body DMM is stored separately from HeaderDMM.
                if (theMessage.GetTriplet(178, ref tempString))
                {
                    msgArgs.DMM = tempString;
                }
                // The password is copied into the args as received.
                if (theMessage.GetTriplet(182, ref tempString))
                {
                    msgArgs.Password = tempString;
                }
                if (theMessage.GetTriplet(183, ref tempString))
                {
                    msgArgs.AccessLevel = tempString;
                }
                if (theMessage.GetTriplet(200, ref tempString))
                {
                    msgArgs.Rate = tempString;
                }
                if (theMessage.GetTriplet(278, ref tempString))
                {
                    msgArgs.ArrivalTime = tempString;
                }
                if (theMessage.GetTriplet(305, ref tempString))
                {
                    msgArgs.GuestPIN = tempString;
                }
                if (theMessage.GetTriplet(306, ref tempString))
                {
                    msgArgs.MovieAccess = tempString;
                }
                if (theMessage.GetTriplet(307, ref tempString))
                {
                    msgArgs.BillingAccess = tempString;
                }
                if (theMessage.GetTriplet(308, ref tempString))
                {
                    msgArgs.GameAccess = tempString;
                }
                if (theMessage.GetTriplet(309, ref tempString))
                {
                    msgArgs.MaidStatus = tempString;
                }
                if (theMessage.GetTriplet(310, ref tempString))
                {
                    msgArgs.DNDStatus = tempString;
                }
                if (theMessage.GetTriplet(319, ref tempString))
                {
                    msgArgs.GroupName = tempString;
                }
                if (theMessage.GetTriplet(321, ref tempString))
                {
                    msgArgs.MusicPreference = tempString;
                }
                // Triplets 12, 186, 94, 95, 25, 328 and 261 are read last. Their position has no
                // effect, because every read is independent.
                if (theMessage.GetTriplet(12, ref tempString))
                {
                    msgArgs.DepartureDate = tempString;
                }
                if (theMessage.GetTriplet(186, ref tempString))
                {
                    msgArgs.CheckoutTime = tempString;
                }
                if (theMessage.GetTriplet(94, ref tempString))
                {
                    msgArgs.FirstName = tempString;
                }
                if (theMessage.GetTriplet(95, ref tempString))
                {
                    msgArgs.LastName = tempString;
                }
                if (theMessage.GetTriplet(25, ref tempString))
                {
                    msgArgs.PhoneNumber = tempString;
                }
                if (theMessage.GetTriplet(328, ref tempString))
                {
                    msgArgs.EmailAddress = tempString;
                }
                if (theMessage.GetTriplet(261, ref tempString))
                {
                    msgArgs.MembershipNumber = tempString;
                }
                //Raise event to be handled by application.
                OnResyncDataEvent(this, msgArgs);
            }
        }

        #region ResyncDataResponseMessageArgs

        /// <summary>
        /// Contains the ResyncDataResponse Message Structure
        /// </summary>
        public class ResyncDataResponseMessageArgs : EventArgs
        {
            /// <summary>
            /// Property for the Transaction ID of the message
            /// </summary>
            public int TransactionID;

            /// <summary>
            /// Property for the Sequence Number of the message
            /// </summary>
            public int SequenceNumber;

            /// <summary>
            /// Property for the HeaderDMM of the message
            /// </summary>
            public string HeaderDMM;

            /// <summary>
            /// Property for the TextString of the message
            /// </summary>
            public string TextString;

            /// <summary>
            /// Property for the GenericStatus of the message
            /// </summary>
            public string GenericStatus;

            /// <summary>
            /// Property for the DMM of the message
            /// </summary>
            public string DMM;

        }
        #endregion

        /// <summary>
        /// This is event is raised when the ComLibrary has received the ResyncDataResponse message from the PMS
        /// </summary>
        public event ResyncDataResponseEvent OnResyncDataResponseEvent;
        /// <summary>
        /// Builds ResyncDataResponseMessageArgs and raises OnResyncDataResponseEvent.
        /// </summary>
        private void RaiseResyncDataResponseEvent(UHLLMessage theMessage)
        {
            // The args are built only when a handler is subscribed.
            if (OnResyncDataResponseEvent != null)
            {
                // This buffer is reused for each triplet.
                string tempString = null;

                //Instantiate Message class to be passed to the event
                ResyncDataResponseMessageArgs msgArgs = new ResyncDataResponseMessageArgs();

                //Fill the common headers
                msgArgs.TransactionID = theMessage.GetTransID();
                // The header values are copied unchanged.
                msgArgs.SequenceNumber = theMessage.GetSequenceNum();
                // HeaderDMM comes from the header. DMM is filled from triplet 178.
                msgArgs.HeaderDMM = theMessage.GetDMM();

                //Parse received data and store in the message class 
                if (theMessage.GetTriplet(1, ref tempString))
                {
                    msgArgs.TextString = tempString;
                }
                if (theMessage.GetTriplet(144, ref tempString))
                {
                    msgArgs.GenericStatus = tempString;
                }
                if (theMessage.GetTriplet(178, ref tempString))
                {
                    msgArgs.DMM = tempString;
                }

                //Raise event to be handled by application.
                OnResyncDataResponseEvent(this, msgArgs);
            }
        }

        #region ResyncEndMessageArgs

        /// <summary>
        /// Contains the ResyncEnd Message Structure
        /// </summary>
        public class ResyncEndMessageArgs : EventArgs
        {
            /// <summary>
            /// Property for the Transaction ID of the message
            /// </summary>
            public int TransactionID;

            /// <summary>
            /// Property for the Sequence Number of the message
            /// </summary>
            public int SequenceNumber;

            /// <summary>
            /// Property for the HeaderDMM of the message
            /// </summary>
            public string HeaderDMM;

            /// <summary>
            /// Property for the DMM of the message
            /// </summary>
            public string DMM;

        }
        #endregion

        /// <summary>
        /// This is event is raised when the ComLibrary has received the ResyncEnd message from the PMS
        /// </summary>
        public event ResyncEndEvent OnResyncEndEvent;
        /// <summary>
        /// Builds ResyncEndMessageArgs and raises OnResyncEndEvent. Only the body DMM is read.
        /// </summary>
        private void RaiseResyncEndEvent(UHLLMessage theMessage)
        {
            // Nothing is decoded without a subscriber.
            if (OnResyncEndEvent != null)
            {
                // This buffer is used for the single triplet.
                string tempString = null;

                //Instantiate Message class to be passed to the event
                ResyncEndMessageArgs msgArgs = new ResyncEndMessageArgs();

                //Fill the common headers
                msgArgs.TransactionID = theMessage.GetTransID();
                // The header values are copied unchanged.
                msgArgs.SequenceNumber = theMessage.GetSequenceNum();
                // HeaderDMM is always set, while DMM below may stay null.
                msgArgs.HeaderDMM = theMessage.GetDMM();

                //Parse received data and store in the message class 
                if (theMessage.GetTriplet(178, ref tempString))
                {
                    // DMM stays null when triplet 178 is absent.
                    msgArgs.DMM = tempString;
                }

                //Raise event to be handled by application.
                OnResyncEndEvent(this, msgArgs);
            }
        }

        #region ResyncEndResponseMessageArgs

        /// <summary>
        /// Contains the ResyncEndResponse Message Structure
        /// </summary>
        public class ResyncEndResponseMessageArgs : EventArgs
        {
            /// <summary>
            /// Property for the Transaction ID of the message
            /// </summary>
            public int TransactionID;

            /// <summary>
            /// Property for the Sequence Number of the message
            /// </summary>
            public int SequenceNumber;

            /// <summary>
            /// Property for the HeaderDMM of the message
            /// </summary>
            public string HeaderDMM;

            /// <summary>
            /// Property for the TextString of the message
            /// </summary>
            public string TextString;

            /// <summary>
            /// Property for the GenericStatus of the message
            /// </summary>
            public string GenericStatus;

            /// <summary>
            /// Property for the DMM of the message
            /// </summary>
            public string DMM;

        }
        #endregion

        /// <summary>
        /// This is event is raised when the ComLibrary has received the ResyncEndResponse message from the PMS
        /// </summary>
        public event ResyncEndResponseEvent OnResyncEndResponseEvent;
        /// <summary>
        /// Builds ResyncEndResponseMessageArgs and raises OnResyncEndResponseEvent, reading the
        /// same three triplets as the other response handlers.
        /// </summary>
        private void RaiseResyncEndResponseEvent(UHLLMessage theMessage)
        {
            // The args are built only when a handler exists.
            if (OnResyncEndResponseEvent != null)
            {
                // This buffer is reused for each triplet.
                string tempString = null;

                //Instantiate Message class to be passed to the event
                ResyncEndResponseMessageArgs msgArgs = new ResyncEndResponseMessageArgs();

                //Fill the common headers
                msgArgs.TransactionID = theMessage.GetTransID();
                // The header values are copied unchanged.
                msgArgs.SequenceNumber = theMessage.GetSequenceNum();
                // HeaderDMM comes from the header. DMM is filled from triplet 178.
                msgArgs.HeaderDMM = theMessage.GetDMM();

                //Parse received data and store in the message class 
                if (theMessage.GetTriplet(1, ref tempString))
                {
                    msgArgs.TextString = tempString;
                }
                if (theMessage.GetTriplet(144, ref tempString))
                {
                    msgArgs.GenericStatus = tempString;
                }
                if (theMessage.GetTriplet(178, ref tempString))
                {
                    msgArgs.DMM = tempString;
                }

                //Raise event to be handled by application.
                OnResyncEndResponseEvent(this, msgArgs);
            }
        }

        #region POSPaymentNotificationMessageArgs

        /// <summary>
        /// Contains the POSPaymentNotification Message Structure
        /// </summary>
        public class POSPaymentNotificationMessageArgs : EventArgs
        {
            /// <summary>
            /// Property for the Transaction ID of the message
            /// </summary>
            public int TransactionID { get; set; }

            /// <summary>
            /// Property for the Sequence Number of the message
            /// </summary>
            public int SequenceNumber { get; set; }

            /// <summary>
            /// Property for the HeaderDMM of the message
            /// </summary>
            public string HeaderDMM { get; set; }

            /// <summary>
            /// Property for the POSIdentifier of the message
            /// </summary>
            public string POSIdentifier { get; set; }

            /// <summary>
            /// Property for the Category of the message
            /// </summary>
            public string Category { get; set; }

            /// <summary>
            /// Property for the RevenueCode of the message
            /// </summary>
            public string RevenueCode { get; set; }

            /// <summary>
            /// Property for the ChargeAmount of the message
            /// </summary>
            public double ChargeAmount { get; set; }

            /// <summary>
            /// Property for the TerminalNumber of the message
            /// </summary>
            public string TerminalNumber { get; set; }

            /// <summary>
            /// Property for the TableNumber of the message
            /// </summary>
            public string TableNumber { get; set; }

            /// <summary>
            /// Property for the MealTimePeriod of the message
            /// </summary>
            public string MealTimePeriod { get; set; }

            /// <summary>
            /// Property for the ServerID of the message
            /// </summary>
            public string ServerID { get; set; }

            /// <summary>
            /// Property for the CheckNumber of the message
            /// </summary>
            public string CheckNumber { get; set; }

            /// <summary>
            /// Property for the PaymentType of the message
            /// </summary>
            public string PaymentType { get; set; }

            /// <summary>
            /// Property for the CheckTotal of the message
            /// </summary>
            public double CheckTotal { get; set; }

            /// <summary>
            /// Property for the TipAmount of the message
            /// </summary>
            public double TipAmount { get; set; }

        }
        #endregion

        /// <summary>
        /// This is event is raised when the ComLibrary has received the POSPaymentNotification message from the PMS
        /// </summary>
        public event POSPaymentNotificationEvent OnPOSPaymentNotificationEvent;
        /// <summary>
        /// Builds POSPaymentNotificationMessageArgs and raises OnPOSPaymentNotificationEvent. Three
        /// amounts are parsed as doubles.
        /// </summary>
        private void RaisePOSPaymentNotificationEvent(UHLLMessage theMessage)
        {
            // Nothing is decoded without a subscriber.
            if (OnPOSPaymentNotificationEvent != null)
            {

                // This is shared by the ChargeAmount, CheckTotal and TipAmount parses.
                double result = 0;
                // This buffer is reused for each triplet.
                string tempString = null;

                //Instantiate Message class to be passed to the event
                POSPaymentNotificationMessageArgs msgArgs = new POSPaymentNotificationMessageArgs();

                //Fill the common headers
                msgArgs.TransactionID = theMessage.GetTransID();
                // The header values are copied unchanged.
                msgArgs.SequenceNumber = theMessage.GetSequenceNum();
                // HeaderDMM comes from the message header.
                msgArgs.HeaderDMM = theMessage.GetDMM();

                //Parse received data and store in the message class 
                if (theMessage.GetTriplet(311, ref tempString))
                {
                    msgArgs.POSIdentifier = tempString;
                }
                if (theMessage.GetTriplet(7, ref tempString))
                {
                    msgArgs.Category = tempString;
                }
                if (theMessage.GetTriplet(147, ref tempString))
                {
                    msgArgs.RevenueCode = tempString;
                }
                // ChargeAmount is 0 when triplet 149 is missing or unparsable in the invariant
                // culture.
                if (theMessage.GetTriplet(149, ref tempString) && double.TryParse(tempString, CultureInfo.InvariantCulture, out result))
                {
                    msgArgs.ChargeAmount = result;
                }
                if (theMessage.GetTriplet(181, ref tempString))
                {
                    msgArgs.TerminalNumber = tempString;
                }
                if (theMessage.GetTriplet(216, ref tempString))
                {
                    msgArgs.TableNumber = tempString;
                }
                if (theMessage.GetTriplet(218, ref tempString))
                {
                    msgArgs.MealTimePeriod = tempString;
                }
                if (theMessage.GetTriplet(244, ref tempString))
                {
                    msgArgs.ServerID = tempString;
                }
                if (theMessage.GetTriplet(245, ref tempString))
                {
                    msgArgs.CheckNumber = tempString;
                }
                if (theMessage.GetTriplet(315, ref tempString))
                {
                    msgArgs.PaymentType = tempString;
                }
                // CheckTotal and TipAmount are parsed independently, so one can be 0 from a failed
                // parse while the other is set. For example, "40.00" and "abc" give 40 and 0.
                if (theMessage.GetTriplet(318, ref tempString) && double.TryParse(tempString, CultureInfo.InvariantCulture, out result))
                {
                    msgArgs.CheckTotal = result;
                }
                if (theMessage.GetTriplet(295, ref tempString) && double.TryParse(tempString, CultureInfo.InvariantCulture, out result))
                {
                    msgArgs.TipAmount = result;
                }

                //Raise event to be handled by application.
                OnPOSPaymentNotificationEvent(this, msgArgs);
            }
        }

        #region RFIDWriteResponseMessageArgs

        /// <summary>
        /// Contains the RFIDWriteResponse Message Structure
        /// </summary>
        public class RFIDWriteResponseMessageArgs : EventArgs
        {
            /// <summary>
            /// Property for the Transaction ID of the message
            /// </summary>
            public int TransactionID { get; set; }

            /// <summary>
            /// Property for the Sequence Number of the message
            /// </summary>
            public int SequenceNumber { get; set; }

            /// <summary>
            /// Property for the HeaderDMM of the message
            /// </summary>
            public string HeaderDMM { get; set; }

            /// <summary>
            /// Property for the ToStationNumber of the message
            /// </summary>
            public string ToStationNumber { get; set; }

            /// <summary>
            /// Property for the TerminalNumber of the message
            /// </summary>
            public string TerminalNumber { get; set; }

            /// <summary>
            /// Property for the GeneralResponseCode of the message
            /// </summary>
            public string GeneralResponseCode { get; set; }

            /// <summary>
            /// Property for the DetailedResponseCode of the message
            /// </summary>
            public string DetailedResponseCode { get; set; }

            /// <summary>
            /// Property for the RFIDIdentifier of the message
            /// </summary>
            public string RFIDIdentifier { get; set; }

        }
        #endregion

        /// <summary>
        /// This is event is raised when the ComLibrary has received the RFIDWriteResponse message from the PMS
        /// </summary>
        public event RFIDWriteResponseEvent OnRFIDWriteResponseEvent;
        /// <summary>
        /// Builds RFIDWriteResponseMessageArgs and raises OnRFIDWriteResponseEvent.
        /// </summary>
        private void RaiseRFIDWriteResponseEvent(UHLLMessage theMessage)
        {
            // Nothing is decoded without a subscriber.
            if (OnRFIDWriteResponseEvent != null)
            {

                // This buffer is reused for each triplet.
                string tempString = null;

                //Instantiate Message class to be passed to the event
                RFIDWriteResponseMessageArgs msgArgs = new RFIDWriteResponseMessageArgs();

                //Fill the common headers
                msgArgs.TransactionID = theMessage.GetTransID();
                // The header values are copied unchanged.
                msgArgs.SequenceNumber = theMessage.GetSequenceNum();
                // HeaderDMM comes from the message header.
                msgArgs.HeaderDMM = theMessage.GetDMM();

                //Parse received data and store in the message class 
                if (theMessage.GetTriplet(179, ref tempString))
                {
                    msgArgs.ToStationNumber = tempString;
                }
                if (theMessage.GetTriplet(181, ref tempString))
                {
                    msgArgs.TerminalNumber = tempString;
                }
                // The response codes are kept as strings, and either may be null on its own.
                if (theMessage.GetTriplet(192, ref tempString))
                {
                    msgArgs.GeneralResponseCode = tempString;
                }
                if (theMessage.GetTriplet(193, ref tempString))
                {
                    msgArgs.DetailedResponseCode = tempString;
                }
                // The RFID identifier from triplet 317 is copied verbatim.
                if (theMessage.GetTriplet(317, ref tempString))
                {
                    msgArgs.RFIDIdentifier = tempString;
                }

                //Raise event to be handled by application.
                OnRFIDWriteResponseEvent(this, msgArgs);
            }
        }

        #region RFIDReadResponseMessageArgs

        /// <summary>
        /// Contains the RFIDReadResponse Message Structure
        /// </summary>
        public class RFIDReadResponseMessageArgs : EventArgs
        {
            /// <summary>
            /// Property for the Transaction ID of the message
            /// </summary>
            public int TransactionID { get; set; }

            /// <summary>
            /// Property for the Sequence Number of the message
            /// </summary>
            public int SequenceNumber { get; set; }

            /// <summary>
            /// Property for the HeaderDMM of the message
            /// </summary>
            public string HeaderDMM { get; set; }

            /// <summary>
            /// Property for the ArrivalDate of the message
            /// </summary>
            public string ArrivalDate { get; set; }

            /// <summary>
            /// Property for the DepartureDate of the message
            /// </summary>
            public string DepartureDate { get; set; }

            /// <summary>
            /// Property for the VIPStatus of the message
            /// </summary>
            public string VIPStatus { get; set; }

            /// <summary>
            /// Property for the FirstName of the message
            /// </summary>
            public string FirstName { get; set; }

            /// <summary>
            /// Property for the LastName of the message
            /// </summary>
            public string LastName { get; set; }

            /// <summary>
            /// Property for the AccountNumber of the message
            /// </summary>
            public string AccountNumber { get; set; }

            /// <summary>
            /// Property for the RoomNumber of the message
            /// </summary>
            public string RoomNumber { get; set; }

            /// <summary>
            /// Property for the ToStationNumber of the message
            /// </summary>
            public string ToStationNumber { get; set; }

            /// <summary>
            /// Property for the TerminalNumber of the message
            /// </summary>
            public string TerminalNumber { get; set; }

            /// <summary>
            /// Property for the AccessLevel of the message
            /// </summary>
            public string AccessLevel { get; set; }

            /// <summary>
            /// Property for the ExpirationDate of the message
            /// </summary>
            public string ExpirationDate { get; set; }

            /// <summary>
            /// Property for the ExpirationTime of the message
            /// </summary>
            public string ExpirationTime { get; set; }

            /// <summary>
            /// Property for the GeneralResponseCode of the message
            /// </summary>
            public string GeneralResponseCode { get; set; }

            /// <summary>
            /// Property for the DetailedResponseCode of the message
            /// </summary>
            public string DetailedResponseCode { get; set; }

            /// <summary>
            /// Property for the Duration of the message
            /// </summary>
            public string Duration { get; set; }

            /// <summary>
            /// Property for the AdditionalRoom1 of the message
            /// </summary>
            public string AdditionalRoom1 { get; set; }

            /// <summary>
            /// Property for the AdditionalRoom2 of the message
            /// </summary>
            public string AdditionalRoom2 { get; set; }

            /// <summary>
            /// Property for the AdditionalRoom3 of the message
            /// </summary>
            public string AdditionalRoom3 { get; set; }

            /// <summary>
            /// Property for the OperatorID of the message
            /// </summary>
            public string OperatorID { get; set; }

            /// <summary>
            /// Property for the ArrivalTime of the message
            /// </summary>
            public string ArrivalTime { get; set; }

            /// <summary>
            /// Property for the ReservationID of the message
            /// </summary>
            public string ReservationID { get; set; }

            /// <summary>
            /// Property for the RFIDIdentifier of the message
            /// </summary>
            public string RFIDIdentifier { get; set; }
        }
        #endregion

        /// <summary>
        /// This is event is raised when the ComLibrary has received the RFIDReadResponse message from the PMS
        /// </summary>
        public event RFIDReadResponseEvent OnRFIDReadResponseEvent;
        /// <summary>
        /// Builds RFIDReadResponseMessageArgs and raises OnRFIDReadResponseEvent. Every field is a
        /// raw string.
        /// </summary>
        private void RaiseRFIDReadResponseEvent(UHLLMessage theMessage)
        {
            // The args are built only when a handler is attached.
            if (OnRFIDReadResponseEvent != null)
            {
                // This buffer is reused for every triplet.
                string tempString = null;

                //Instantiate Message class to be passed to the event
                RFIDReadResponseMessageArgs msgArgs = new RFIDReadResponseMessageArgs();

                //Fill the common headers
                msgArgs.TransactionID = theMessage.GetTransID();
                // The header values are copied unchanged.
                msgArgs.SequenceNumber = theMessage.GetSequenceNum();
                // HeaderDMM comes from the message header.
                msgArgs.HeaderDMM = theMessage.GetDMM();

                //Parse received data and store in the message class 
                if (theMessage.GetTriplet(5, ref tempString))
                {
                    msgArgs.ArrivalDate = tempString;
                }
                if (theMessage.GetTriplet(12, ref tempString))
                {
                    msgArgs.DepartureDate = tempString;
                }
                if (theMessage.GetTriplet(59, ref tempString))
                {
                    msgArgs.VIPStatus = tempString;
                }
                if (theMessage.GetTriplet(94, ref tempString))
                {
                    msgArgs.FirstName = tempString;
                }
                if (theMessage.GetTriplet(95, ref tempString))
                {
                    msgArgs.LastName = tempString;
                }
                if (theMessage.GetTriplet(106, ref tempString))
                {
                    msgArgs.AccountNumber = tempString;
                }
                if (theMessage.GetTriplet(175, ref tempString))
                {
                    msgArgs.RoomNumber = tempString;
                }
                if (theMessage.GetTriplet(179, ref tempString))
                {
                    msgArgs.ToStationNumber = tempString;
                }
                if (theMessage.GetTriplet(181, ref tempString))
                {
                    msgArgs.TerminalNumber = tempString;
                }
                if (theMessage.GetTriplet(183, ref tempString))
                {
                    msgArgs.AccessLevel = tempString;
                }
                // ExpirationDate and ExpirationTime come from separate triplets (187 and 188) and
                // are not combined here.
                if (theMessage.GetTriplet(187, ref tempString))
                {
                    msgArgs.ExpirationDate = tempString;
                }
                if (theMessage.GetTriplet(188, ref tempString))
                {
                    msgArgs.ExpirationTime = tempString;
                }
                if (theMessage.GetTriplet(192, ref tempString))
                {
                    msgArgs.GeneralResponseCode = tempString;
                }
                if (theMessage.GetTriplet(193, ref tempString))
                {
                    msgArgs.DetailedResponseCode = tempString;
                }
                if (theMessage.GetTriplet(198, ref tempString))
                {
                    msgArgs.Duration = tempString;
                }
                // Triplets 208 to 210 fill AdditionalRoom1 to AdditionalRoom3 independently, so a
                // later slot can be set while an earlier one is null.
                if (theMessage.GetTriplet(208, ref tempString))
                {
                    msgArgs.AdditionalRoom1 = tempString;
                }
                if (theMessage.GetTriplet(209, ref tempString))
                {
                    msgArgs.AdditionalRoom2 = tempString;
                }
                if (theMessage.GetTriplet(210, ref tempString))
                {
                    msgArgs.AdditionalRoom3 = tempString;
                }
                if (theMessage.GetTriplet(215, ref tempString))
                {
                    msgArgs.OperatorID = tempString;
                }
                if (theMessage.GetTriplet(278, ref tempString))
                {
                    msgArgs.ArrivalTime = tempString;
                }
                if (theMessage.GetTriplet(316, ref tempString))
                {
                    msgArgs.ReservationID = tempString;
                }
                if (theMessage.GetTriplet(317, ref tempString))
                {
                    msgArgs.RFIDIdentifier = tempString;
                }

                //Raise event to be handled by application.
                OnRFIDReadResponseEvent(this, msgArgs);
            }
        }


        #region MusicPreferenceMessageArgs

        /// <summary>
        /// Contains the MusicPreference Message Structure
        /// </summary>
        public class MusicPreferenceMessageArgs : EventArgs
        {
            /// <summary>
            /// Property for the Transaction ID of the message
            /// </summary>
            public int TransactionID;

            /// <summary>
            /// Property for the Sequence Number of the message
            /// </summary>
            public int SequenceNumber;

            /// <summary>
            /// Property for the HeaderDMM of the message
            /// </summary>
            public string HeaderDMM;

            /// <summary>
            /// Property for the AccountNumber of the message
            /// </summary>
            public string AccountNumber;

            /// <summary>
            /// Property for the StationNumber of the message
            /// </summary>
            public string StationNumber;

            /// <summary>
            /// Property for the RoomNumber of the message
            /// </summary>
            public string RoomNumber;

            /// <summary>
            /// Property for the GuestPIN of the message
            /// </summary>
            public string GuestPIN;

            /// <summary>
            /// Property for the MusicPreference of the message
            /// </summary>
            public string MusicPreference;
            public string ExcludedDMMs;

        }
        #endregion

        /// <summary>
        /// This is event is raised when the ComLibrary has received the MusicPreference message from the PMS
        /// </summary>
        public event MusicPreferenceEvent OnMusicPreferenceEvent;
        /// <summary>
        /// Builds MusicPreferenceMessageArgs and raises OnMusicPreferenceEvent.
        /// </summary>
        private void RaiseMusicPreferenceEvent(UHLLMessage theMessage)
        {
            // Nothing is decoded without a subscriber.
            if (OnMusicPreferenceEvent != null)
            {
                // This buffer is reused for each triplet.
                string tempString = null;

                //Instantiate Message class to be passed to the event
                MusicPreferenceMessageArgs msgArgs = new MusicPreferenceMessageArgs();

                //Fill the common headers
                msgArgs.TransactionID = theMessage.GetTransID();
                // The header values are copied unchanged.
                msgArgs.SequenceNumber = theMessage.GetSequenceNum();
                // HeaderDMM comes from the message header.
                msgArgs.HeaderDMM = theMessage.GetDMM();

                //Parse received data and store in the message class 
                if (theMessage.GetTriplet(106, ref tempString))
                {
                    msgArgs.AccountNumber = tempString;
                }
                if (theMessage.GetTriplet(174, ref tempString))
                {
                    msgArgs.StationNumber = tempString;
                }
                if (theMessage.GetTriplet(175, ref tempString))
                {
                    msgArgs.RoomNumber = tempString;
                }
                if (theMessage.GetTriplet(305, ref tempString))
                {
                    msgArgs.GuestPIN = tempString;
                }
                // The preference from triplet 321 is passed on as the raw string received.
                if (theMessage.GetTriplet(321, ref tempString))
                {
                    msgArgs.MusicPreference = tempString;
                }

                //Raise event to be handled by application.
                OnMusicPreferenceEvent(this, msgArgs);
            }
        }


        /// <summary>
        /// This is event is raised when the ComLibrary has received the KeyReadResponse message from the PMS
        /// </summary>
        public event KeyReadResponseEvent OnKeyReadResponseEvent;
    }
}
