/*
 * Public settings, request and response types that callers of WebAPI work with. WebAPI appends its
 * API path to Config.Uri and logs in with the other Config values. It takes the signing date and
 * the date-header choice from each BaseRequest, and copies CardRequest fields onto the internal
 * card body before posting it.
 */
using SOLRITRA.Interfaces.AssaAbloy.SerialisedClasses.Internal;
using System;
using System.Collections.Generic;
using System.Web;

namespace SOLRITRA.Interfaces.AssaAbloy.SerialisedClasses.Public
{

    public class Config
    {
        public string Username { get; set; }
        public string Password { get; set; }
        public string Uri { get; set; }
        public string Encoder { get; set; }
    }


    public class BaseResponse
    {
        public string Response { get; set; }
    }


    /// <summary>
    /// DateOfNow is the time that is signed and sent; it is printed with a fixed +0000 offset, so
    /// it has to be UTC. When UseDateHeader is true, the date goes into an X-Aah-Date header and
    /// the signature carries a canonicalized header line; when false, it is signed as a date line
    /// and sent as the Date header.
    /// </summary>
    public class BaseRequest
    {
        public DateTime DateOfNow { get; set; }
        public bool UseDateHeader { get; set; }
    }

    public class Card
    {

        public string Id { get; set; }
        public string CardHolder { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime ExpireTime { get; set; }
        public bool Cancelled { get; set; }
        public CardFormats CardFormat { get; set; }
        public List<DoorOperation> DoorOperations { get; set; }
        public List<string> SerialNumbers { get; set; }
    }

    public class CardResponse : BaseResponse
    {
        public Card Card { get; set; }
    }

    public class CardRequest : BaseRequest
    {
        public DateTime StartTime { get; set; }
        public DateTime ExpireTime { get; set; }
        public CardFormats CardFormat { get; set; }
        public List<DoorOperation> Doors { get; set; }
        public string CardHolder { get; set; }
        public string Encoder { get; set; }
        public bool? autoJoin { get; set; }
        public bool? autoUpdate { get; set; }
        public bool? OverwriteValidCard { get; set; }
        public bool? OverrideOverlappingCards { get; set; }
        public bool? SendOnline { get; set; }
        public bool? WaitForStartTime { get; set; }
        public List<string> SerialNumbers { get; set; }
        /// <summary>
        /// When this is above 1 and the original card has an id, PostCards replaces SerialNumbers
        /// with the original card's serial numbers.
        /// </summary>
        public int NoOfIssuedCards { get; set; }
    }

    public class DoorRequest : BaseRequest
    {
        public string DoorGroup { get; set; }
        public bool? Details { get; set; }
        public string DoorId { get; set; }
    }

    public class DoorResponse : BaseResponse
    {
        public List<Door> Doors { get; set; }

        /// <summary>
        /// Doors starts as an empty list, so callers can add to it or iterate it without a null
        /// check.
        /// </summary>
        public DoorResponse()
        {
            Doors = new List<Door>();
        }
    }

    public class Door
    {
        public string Id { get; set; }
        public bool AllowOnOff { get; set; }
        
        public string DoorCategory { get; set; }
        public string DoorGroup { get; set; }
        public string DoorGroupId { get; set; }
        public string DoorId { get; set; }
        
        public string DoorLockType { get; set; }
        public string LocalName { get; set; }
        public bool Online { get; set; }
    }
}
