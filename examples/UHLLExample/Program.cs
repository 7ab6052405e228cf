// Example host program for 006: connects UHLLComm to a lodging-link server, prints every event
// with its fields, answers the server's folio requests, and sends one message of each family named.
// Usage: UHLLExample <ip> <port> <dmm> [link] [guest] [status] [wakeup] [folio] [messages] [keys] [resync]
using Brirolin.UHLL;
using System;
using System.Linq;
using System.Reflection;

// The first three arguments are required: the IP address, a port that int.Parse must accept (it
// throws otherwise), and a DMM that the link and resync messages below reuse.
var comm = new UHLLComm { DestinationIPAddress = args[0], DestinationIPPort = int.Parse(args[1]), DMM = args[2], CommunicationType = 3 };
// Both Printer methods are looked up once and then bound below as handlers for whatever events
// UHLLComm exposes.
var print = typeof(Printer).GetMethod(nameof(Printer.Print));
var printSender = typeof(Printer).GetMethod(nameof(Printer.PrintSender));
// Every public event of UHLLComm gets its own Printer, whose Name is the event's name, so each
// printed line starts with the event that raised it.
foreach (EventInfo e in typeof(UHLLComm).GetEvents())
{
    var target = new Printer { Name = e.Name };
    // A delegate whose Invoke takes one parameter is bound to PrintSender(object). Any other
    // delegate is bound to Print(object, EventArgs), so its second parameter must be a reference
    // type assignable to EventArgs, or CreateDelegate throws.
    bool senderOnly = e.EventHandlerType.GetMethod("Invoke").GetParameters().Length == 1;
    e.AddEventHandler(comm, Delegate.CreateDelegate(e.EventHandlerType, target, senderOnly ? printSender : print));
}
// This handler is subscribed after the reflection loop, so a folio request is printed and also
// answered. The reply copies the request's TransactionID, account and room so that it matches the
// request.
comm.OnRequestFolioInformationEvent += (sender, e) =>
    comm.FolioInformation(new UHLLComm.FolioInformationMessageArgs { TransactionID = e.TransactionID, AccountNumber = e.AccountNumber, RoomNumber = e.RoomNumber, FullName = "Ada Lovelace" });

// Connect's result is printed as it is, and the sends below run whatever it returns.
Console.WriteLine("Connect: " + comm.Connect());
// Each argument after the third names a family, and the families are sent in the order given. A
// repeated name sends its messages again, and an unknown name matches no case and is ignored.
foreach (string family in args.Skip(3))
{
    switch (family)
    {
        case "link":
            comm.LodgingLinkStart(new UHLLComm.LodgingLinkStartMessageArgs());
            comm.LodgingLinkDescribe(new UHLLComm.LodgingLinkDescribeMessageArgs { FullName = "Example host", DMM = args[2] });
            comm.AreYouThere(new UHLLComm.AreYouThereMessageArgs());
            break;
        case "guest":
            comm.CheckInGuest(new UHLLComm.CheckInGuestMessageArgs { FullName = "Ada Lovelace", AccountNumber = "A100", RoomNumber = "101" });
            break;
        case "status":
            comm.DoNotDisturb(new UHLLComm.DoNotDisturbMessageArgs { RoomNumber = "101", GenericStatus = "1" });
            break;
        case "wakeup":
            comm.WakeUpInformationRequest(new UHLLComm.WakeUpInformationRequestMessageArgs { RoomNumber = "101", AccountNumber = "A100" });
            comm.WakeUpRequest(new UHLLComm.WakeUpRequestMessageArgs { RoomNumber = "101", Date = "20261214", Time = "0630" });
            break;
        case "folio":
            comm.Balance(new UHLLComm.BalanceMessageArgs { TransactionID = 1, AccountNumber = "A100", RoomNumber = "101" });
            break;
        case "messages":
            comm.GuestMessageStatus(new UHLLComm.GuestMessageStatusMessageArgs { RoomNumber = "101", UnreadMessageCount = "1", Urgent = "1" });
            break;
        case "keys":
            comm.KeyCreateRequest(new UHLLComm.KeyCreateRequestMessageArgs { RoomNumber = "101", AccountNumber = "A100" });
            comm.KeyReadRequest(new UHLLComm.KeyReadRequestMessageArgs { TerminalNumber = "T1" });
            comm.ParkingRequest(new UHLLComm.ParkingRequestMessageArgs { RoomNumber = "101", NumberOfVehicles = 1 });
            break;
        case "resync":
            comm.ResyncStart(new UHLLComm.ResyncStartMessageArgs { RoomNumber = "101" });
            comm.ResyncData(new UHLLComm.ResyncDataMessageArgs { RoomNumber = "101", AccountNumber = "A100", FullName = "Ada Lovelace" });
            comm.ResyncEnd(new UHLLComm.ResyncEndMessageArgs { DMM = args[2] });
            break;
    }
}
Console.WriteLine("Sent. Press Enter to disconnect.");
// Blocking on Enter keeps the process alive, so events raised after the sends can still be printed
// before Disconnect.
Console.ReadLine();
comm.Disconnect();

class Printer
{
    public string Name;

    public void Print(object sender, EventArgs e)
    {
        // Public fields and properties of the args are read by reflection. Values that are null,
        // empty or print as "0" are dropped, so args with TransactionID 0 and RoomNumber "101"
        // print as "Name: RoomNumber=101".
        var fields = e.GetType().GetFields().Select(f => (f.Name, Value: f.GetValue(e)))
            .Concat(e.GetType().GetProperties().Select(p => (p.Name, Value: p.GetValue(e))))
            .Where(f => f.Value != null && f.Value.ToString() != "" && f.Value.ToString() != "0");
        Console.WriteLine(Name + ": " + string.Join(", ", fields.Select(f => f.Name + "=" + f.Value)));
    }

    /// <summary>
    /// One-parameter events carry no args, so only the event name is written.
    /// </summary>
    public void PrintSender(object sender) => Console.WriteLine(Name);
}
