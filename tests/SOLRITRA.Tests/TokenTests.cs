/*
 * Tests Token, which issues connection tokens for a client and an agent and decodes them back into
 * connection info. The tests show GetToken's arguments as client number, client password, agent
 * id, agent password, and two flags. One flag picks the training database and the other the rep1
 * reporting server. Inactive, non-cloud or wrongly authenticated clients, and bad tokens, are
 * refused with plain Exceptions carrying fixed messages. An older short token decodes with
 * defaults for its missing fields.
 */
using SOLRITRA.Tokenize.Connection;
using System;
using Xunit;

namespace SOLRITRA.Tests
{
    public class TokenTests
    {
        [Fact]
        public void GetToken_RoundTripsEveryFieldThroughAnotherInstance()
        {
            string token = new Token().GetToken(1001, "harbour", 7, "agent7", false, false);
            // Decoding with a new instance shows the token carries all its data and needs no state
            // from the Token that issued it.
            var info = new Token().GetConnectionInfo(token);

            // Each field of the info for client 1001 and agent 7 must survive the round trip.
            Assert.Equal("Server=db1;Database=Harbour;User Id=app", info.ConnectionString);
            Assert.Equal(1001, info.SOLRITRAClientNo);
            Assert.True(info.Pabx);
            Assert.False(info.Kiosk);
            Assert.True(info.POS);
            Assert.Equal(7, info.AgentId);
            Assert.Equal("Front Desk", info.AgentName);
            Assert.False(info.Inactive);
            Assert.True(info.DigitalMarketing);
            Assert.False(info.PABXController);
            Assert.True(info.DoorLocks);
            Assert.False(info.Movies);
            Assert.True(info.InternetBilling);
            Assert.True(info.ExternalBoomgates);
            Assert.Equal(3, info.NumberOfBoomgates);
            Assert.True(info.ANPR);
            Assert.True(info.Brirolin);
            // Expiry lies about 24 hours ahead; the hour either way allows for clock movement
            // during the test.
            Assert.InRange(info.TokenExpiry, DateTime.UtcNow.AddHours(23), DateTime.UtcNow.AddHours(25));
        }

        [Fact]
        public void GetToken_DatabaseFlagsChooseTheConnectionString()
        {
            var token = new Token();
            // The last flag switches to the rep1 server and the report user. The flag before it
            // switches the database to HarbourTraining.
            Assert.Equal("Server=rep1;Database=Harbour;User Id=report", token.GetConnectionInfo(token.GetToken(1001, "harbour", 7, "agent7", false, true)).ConnectionString);
            Assert.Equal("Server=db1;Database=HarbourTraining;User Id=app", token.GetConnectionInfo(token.GetToken(1001, "harbour", 7, "agent7", true, false)).ConnectionString);
        }

        [Fact]
        public void GetPublicServiceConnectionInfo_UrlFollowsTheEnvironmentAndServiceType()
        {
            var token = new Token();
            // The URL joins a host for the environment, live or test, with a service-specific svc
            // name. The embedded token decodes like any other.
            var pos = token.GetPublicServiceConnectionInfo(1001, "harbour", 7, "agent7", false, PublicConnectionEnvironment.Live, Token.PublicServiceType.POS, false);
            Assert.Equal("https://live.harbour.test/SOLRITRAPublicService.PosService.svc", pos.WebserviceURL);
            Assert.Equal(1001, token.GetConnectionInfo(pos.Token).SOLRITRAClientNo);

            var dataMining = token.GetPublicServiceConnectionInfo(1001, "harbour", 7, "agent7", false, PublicConnectionEnvironment.Live, Token.PublicServiceType.DataMining, false);
            Assert.Equal("https://live.harbour.test/SOLRITRAPublicService.DataMining.svc", dataMining.WebserviceURL);
            var kiosk = token.GetPublicServiceConnectionInfo(1001, "harbour", 7, "agent7", false, PublicConnectionEnvironment.Test, Token.PublicServiceType.Kiosk, false);
            Assert.Equal("https://test.harbour.test/SOLRITRAPublicService.KioskService.svc", kiosk.WebserviceURL);
        }

        [Fact]
        public void Clients_AreRefusedWhenInactiveOffCloudOrWrongPassword()
        {
            var token = new Token();
            Assert.StartsWith("Could not retrieve token for client 1002 because they are inactive", Assert.Throws<Exception>(() => token.GetToken(1002, "closed", 7, "agent7", false, false)).Message);
            // GetToken and GetPublicServiceConnectionInfo refuse the same non-cloud client with
            // differently worded messages.
            Assert.Equal("Only Cloud Clients Have Access to the SOLRITRA Public Service", Assert.Throws<Exception>(() => token.GetToken(1003, "onsite", 7, "agent7", false, false)).Message);
            Assert.Equal("Only SOLRITRACloud Clients Have Access to the SOLRITRA Public Service",
                Assert.Throws<Exception>(() => token.GetPublicServiceConnectionInfo(1003, "onsite", 7, "agent7", false, PublicConnectionEnvironment.Live, Token.PublicServiceType.POS, false)).Message);
            Assert.Equal("Invalid client password", Assert.Throws<Exception>(() => token.GetToken(1001, "wrong", 7, "agent7", false, false)).Message);
            Assert.Equal("Invalid agent id or password", Assert.Throws<Exception>(() => token.GetToken(1001, "harbour", 7, "wrong", false, false)).Message);
        }

        [Fact]
        public void GetConnectionInfo_RefusesEmptyAndTamperedTokens()
        {
            var token = new Token();
            // A token of only whitespace counts as empty.
            Assert.Equal("Invalid Token: Token cannot be empty", Assert.Throws<Exception>(() => token.GetConnectionInfo(" ")).Message);
            string issued = token.GetToken(1001, "harbour", 7, "agent7", false, false);
            // Cutting four characters off a valid token makes it undecodable. Every decoding
            // failure starts with "Invalid Token: ".
            Assert.StartsWith("Invalid Token: ", Assert.Throws<Exception>(() => token.GetConnectionInfo(issued.Substring(4))).Message);
            Assert.StartsWith("Invalid Token: ", Assert.Throws<Exception>(() => token.GetConnectionInfo("not a token")).Message);
        }

        [Fact]
        public void GetConnectionInfo_ReadsAShortOlderTokenWithDefaults()
        {
            // Builds a token in the older form: pipe-separated Name=Value pairs, encrypted with
            // DataEncryption under the key string returned by rcore.C492387().F408209(true).
            string key = new rcore.C492387().F408209(true);
            string older = new SOLRITRA.DataEncryption.DataEncryption().Encrypt("Server=old|SOLRITRAClientNo=5|Pabx=True|Kiosk=True|POS=False", key, true);
            var info = new Token().GetConnectionInfo(older);
            Assert.Equal("Server=old", info.ConnectionString);
            Assert.Equal(5, info.SOLRITRAClientNo);
            Assert.True(info.Kiosk);
            // Fields absent from the token fall back to 0, an empty name, 1 January 1900 and
            // false.
            Assert.Equal(0, info.AgentId);
            Assert.Equal("", info.AgentName);
            Assert.Equal(new DateTime(1900, 1, 1), info.TokenExpiry);
            Assert.False(info.Brirolin);
        }
    }
}
