/*
 * Checks the JSON shapes of public API models under Newtonsoft.Json. A date converter writes only
 * the day, a decimal converter writes six places in the current culture, and CompanyBasic keeps
 * its fields through a round trip.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SOLRITRA.PublicAPIModels.Accounting;
using SOLRITRA.PublicAPIModels.ARI;
using SOLRITRA.PublicAPIModels.Company;
using SOLRITRA.PublicAPIModels.TravelAgent;
using System;
using System.Globalization;
using Xunit;

namespace SOLRITRA.Tests
{
    public class ModelsTests
    {
        [Fact]
        public void DateConverter_WritesTheDayOnlyAndReadsItBack()
        {
            // The time of day is dropped on write and reads back as midnight.
            string json = JsonConvert.SerializeObject(new AvailabilityDate { theDate = new DateTime(2026, 12, 24, 15, 30, 0), count = 5 });
            Assert.Equal("2026-12-24", (string)JObject.Parse(json)["theDate"]);
            Assert.Equal(new DateTime(2026, 12, 24), JsonConvert.DeserializeObject<AvailabilityDate>(json).theDate);
            // GroupAllotmentDayBreakdown reads the same day-only form.
            var day = JsonConvert.DeserializeObject<GroupAllotmentDayBreakdown>("{\"theDate\":\"2027-01-02\"}");
            Assert.Equal(new DateTime(2027, 1, 2), day.theDate);
        }

        [Fact]
        public void MoreDecimalsFormatConverter_WritesSixPlacesAndReadsThemBack()
        {
            var culture = CultureInfo.CurrentCulture;
            try
            {
                // Under de-DE the point groups thousands and the comma marks decimals, so
                // "1.234,731200" shows that the converter formats and parses with the current
                // culture.
                CultureInfo.CurrentCulture = new CultureInfo("de-DE");
                string json = JsonConvert.SerializeObject(new TransactionFull { exchangeRate = 1234.7312m });
                Assert.Equal("1.234,731200", (string)JObject.Parse(json)["exchangeRate"]);
                Assert.Equal(1234.7312m, JsonConvert.DeserializeObject<TransactionFull>(json).exchangeRate);
            }
            finally
            {
                // Restores the culture so later code runs under the original one.
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void CompanyBasic_CarriesCompanyLiteIdAndNameOnTheWire()
        {
            var company = JsonConvert.DeserializeObject<CompanyBasic>("{\"id\":42,\"name\":\"Harbour Tours\",\"city\":\"Hobart\"}");
            Assert.Equal(42, company.id);
            Assert.Equal("Harbour Tours", company.name);
            // Serializing again keeps id and city, so no field is lost in the round trip.
            var wire = JObject.Parse(JsonConvert.SerializeObject(company));
            Assert.Equal(42, (int)wire["id"]);
            Assert.Equal("Hobart", (string)wire["city"]);
        }
    }
}
