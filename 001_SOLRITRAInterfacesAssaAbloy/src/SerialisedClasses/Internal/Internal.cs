/*
 * JSON shapes for the card, door, encoder, resource and session bodies exchanged with the remote
 * service. The property names are lower-case and carry no attributes, so Newtonsoft writes and
 * reads them exactly as named. WebAPI fills Card and SessionRequest and serializes them with null
 * values omitted, so any nullable member left unset drops out of the request body. It deserializes
 * replies into CardResponse, Door, Encoder, Resource and Session.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace SOLRITRA.Interfaces.AssaAbloy.SerialisedClasses.Internal
{
	/// <summary>
	/// Request body for the cards call. PostCards sets format, startTime, expireTime,
	/// doorOperations, cardHolder, serialNumbers and numberOfIssuedCards, and every member left
	/// null is omitted. Dates are written in the serializer's minute format, so seconds are not
	/// sent.
	/// </summary>
	class Card
	{
		public string id { get; set; }
		public string cardHolder { get; set; }
		public DateTime? created { get; set; }
		public DateTime? startTime { get; set; }
		public DateTime? expireTime { get; set; }
		public bool? cancelled { get; set; }
		public string format { get; set; }
		public List<string> joiners { get; set; }
		public List<DoorOperation> doorOperations { get; set; }
		public int? numberOfIssuedCards { get; set; }
		public List<string> serialNumbers { get; set; }
		public List<Sector> sectors { get; set; }
		public bool? pendingAutoUpdate { get; set; }
		public DateTime? timeSchedule { get; set; }
		public object metaData { get; set; }
		public List<UserGroup> inheritedGroupDoors { get; set; }
	}

	/// <summary>
	/// Same layout as Card, except that created, startTime and expireTime are strings, so those
	/// values keep the reply's text instead of being parsed into DateTime.
	/// </summary>
	class CardResponse
	{
		public string id { get; set; }
		public string cardHolder { get; set; }
		public string created { get; set; }
		public string startTime { get; set; }
		public string expireTime { get; set; }
		public bool? cancelled { get; set; }
		public string format { get; set; }
		public List<string> joiners { get; set; }
		public List<DoorOperation> doorOperations { get; set; }
		public int? numberOfIssuedCards { get; set; }
		public List<string> serialNumbers { get; set; }
		public List<Sector> sectors { get; set; }
		public bool? pendingAutoUpdate { get; set; }
		public DateTime? timeSchedule { get; set; }
		public object metaData { get; set; }
		public List<UserGroup> inheritedGroupDoors { get; set; }
	}

	/// <summary>
	/// One access rule. When GetDoorOperations builds it, operation is "guest" or "normal", doors
	/// holds one door id, and doorGroups is passed through as given.
	/// </summary>
	class DoorOperation
	{
		public string operation { get; set; }
		public List<string> doors { get; set; }
		public List<string> doorGroups { get; set; }
	}

	class Sector
	{
		public int index { get; set; }
		public string key { get; set; }
		public string keyType { get; set; }
		public string contents { get; set; }
	}

	class UserGroup
	{
		public string id { get; set; }
		public List<DoorOperation> doorOperations { get; set; }
		public bool? uniformAccess { get; set; }
		public DateTime? expireTime { get; set; }
		public bool? ignoreDeadbolt { get; set; }
		public bool? ignorePrivacy { get; set; }
		public int? maxStaffCardsPerUser { get; set; }
		public bool? syncWithActiveDirectory { get; set; }
		public bool? validation { get; set; }
		public DateTime? validationTime { get; set; }
	}

	class Door
	{
		public string id { get; set; }
		public bool? allowOnOff { get; set; }
		public bool? autLock { get; set; }
		public string doorCategory { get; set; }
		public string doorGroup { get; set; }
		public string doorGroupID { get; set; }
		public string doorID { get; set; }
		public string doorName { get; set; }
		public string doorType { get; set; }
		public string escapeReturnMode { get; set; }
		public string exitButton { get; set; }
		public int? exitButtonOpenTIme { get; set; }
		public bool? externalRelayMode { get; set; }
		public string localName { get; set; }
		public bool? online { get; set; }
		public int? openTime { get; set; }
		public int? roomIntervalStart { get; set; }
		public int? roomIntervalStop { get; set; }
		public object temporaryAccess { get; set; }
	}

	class Encoder
	{
		public string id { get; set; }
	}

	class Resource
	{
		public string id { get; set; }
		public List<string> parameters { get; set; }
		public List<string> properties { get; set; }
	}

	/// <summary>
	/// CreateSession fills only username, password and encoder; the other members stay null and are
	/// left out of the posted JSON.
	/// </summary>
	class SessionRequest
	{
		public string id { get; set; }
		public string username { get; set; }
		public string password { get; set; }
		public string encoder { get; set; }
		public string accessID { get; set; }
		public string uuid { get; set; }
		public string accessKey { get; set; }
		public string webClientID { get; set; }
	}

	/// <summary>
	/// Login reply. id goes before the colon in each Authorization value, and accessKey is the
	/// HMAC-SHA1 key that signs every later request.
	/// </summary>
	class Session
	{
		public string id { get; set; }
		public string accessKey { get; set; }
	}
}
