/*
 * One meal card for a guest at a property and company, valid from startingDate to expiryDate, with
 * an int id, a string cardId and the meals held as text.
 */
using System;

namespace SOLRITRA.PublicAPIModels.Guest
{
    public class MealCard
    {
        public int id { get; set; }
        public string cardId { get; set; }
        public DateTime expiryDate { get; set; }
        public string mealsAllowed { get; set; }
        public DateTime startingDate { get; set; }
        public int propertyId { get; set; }
        public int companyId { get; set; }
        public string mealsCustom { get; set; }
        public int guestId { get; set; }
    }
}
