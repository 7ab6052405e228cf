/*
 * Search filters for reservations. They include lists of ids, names, codes, statuses, registration
 * numbers, vouchers and OTA references. Date ranges cover arrival, departure, creation and
 * modification, and there is a reservation id range. Switches cover group masters, interconnecter
 * siblings and room-move headers.
 */
using System;
using System.Collections.Generic;

namespace SOLRITRA.PublicAPIModels.Reservations
{
    public class ReservationSearch
    {
        /// <summary>
        /// Three-way choice for group master reservations; ExcludeGroupMasters is the first member,
        /// so an unset value reads as ExcludeGroupMasters.
        /// </summary>
        public enum IncludeGroupMasters
        {
            ExcludeGroupMasters,
            IncludeGroupMasters,
            OnlyGroupMasters
        }
        
        public List<int> accountIds { get; set; }
        public List<int> areaIds { get; set; }
        public List<string> areaNames { get; set; }
        /// <summary>
        /// Date bounds are non-nullable and default to DateTime.MinValue, so an omitted bound
        /// cannot be told apart from that date.
        /// </summary>
        public DateTime arriveFrom { get; set; }
        public DateTime arriveTo { get; set; }
        public List<int> categoryIds { get; set; }
        public DateTime createdFrom { get; set; }
        public DateTime createdTo { get; set; }
        public DateTime departFrom { get; set; }
        public DateTime departTo { get; set; }
        public List<int> groupReservationIds { get; set; }
        public List<string> guestSurname { get; set; }
        public List<int> guestIds { get; set; }
        public IncludeGroupMasters includeGroupMasterReservations { get; set; }
        public bool includeInterconnecterSiblings { get; set; }
        public bool includeRoomMoveHeaders { get; set; }
        public List<string> propertyCodes { get; set; }
        public List<int> propertyIds { get; set; }
        public List<int> reservationIds { get; set; }
        public List<int> roomMoveReservationIds { get; set; }
        public List<string> listOfStatus { get; set; }
        public DateTime modifiedFrom { get; set; }
        public DateTime modifiedTo { get; set; }
        public List<int> solritraOnlineConfirmationIds { get; set; }
        public List<string> regoNumbers { get; set; }
        /// <summary>
        /// The id range bounds are plain ints and read 0 when unset.
        /// </summary>
        public int reservationIdFrom { get; set; }
        public int reservationIdTo { get; set; }
        public List<string> voucherIds { get; set; }
        public List<string> otaReferences { get; set; }
    }
}
