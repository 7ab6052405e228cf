/*
 * Meal card search filter that extends the shared SearchRequest with guest ids, a property and a
 * date range; unset dates default to DateTime.MinValue.
 */
using SOLRITRA.PublicAPIModels.Common;
using System;
using System.Collections.Generic;

namespace SOLRITRA.PublicAPIModels.Guest
{
    public class MealCardSearchRequest : SearchRequest
    {
        public List<int> guestIds { get; set; }
        public DateTime dateFrom { get; set; }
        public DateTime dateTo { get; set; }          
        public int propertyId { get; set; }
    }
}
