/*
 * A request lists guest ids and a UTC expiry for returned image URLs; each GuestImage gives the
 * guest id, a caption, a display order and a URL.
 */
using System;

namespace SOLRITRA.PublicAPIModels.Guest
{
    public class GuestImageRequest
    {
        public System.Collections.Generic.List<int> guestIds { get; set; }
        public DateTimeOffset urlExpiryUTC { get; set; }
    }

    public class GuestImage
    {
        public int guestId { get; set; }
        public string caption { get; set; }
        public int displayOrder { get; set; }
        public string url { get; set; }
    }
}
