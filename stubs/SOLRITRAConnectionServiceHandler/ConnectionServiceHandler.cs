// STAND-IN: replaces the client of the central SOLRITRA connection service, which can't be had
// here. It looks clients up in clients.json (copied beside the assembly) and returns their
// connection record, with only the members 002's Token reads.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace SOLRITRAConnectionServiceHandler.SRef
{
    public class LocationURLs
    {
        public string LiveURL { get; set; }
        public string TestURL { get; set; }
    }

    public class ActivatedModule
    {
        public int ModuleId { get; set; }
    }

    public class SOLRITRAConnection
    {
        /// <summary>
        /// Numbered as PublicConnectionEnvironment, which Token casts to it.
        /// </summary>
        public enum EnvironmentRunningFrom
        {
            Live = 1,
            Test = 2
        }

        public int ClientId { get; set; }
        public bool Inactive { get; set; }
        public bool OnCloud { get; set; }
        public string ConnectionString { get; set; }
        public string ReportingConnectionString { get; set; }
        public bool PABX { get; set; }
        public bool Kiosk { get; set; }
        public bool POSMFI { get; set; }
        public bool RMSPOS { get; set; }
        public int SOLRITRAPosWorkstations { get; set; }
        public string PublicServiceAgentName { get; set; }
        public bool DigitalMarketing { get; set; }
        public bool PABXController { get; set; }
        public bool DoorLocks { get; set; }
        public bool Movies { get; set; }
        public bool InternetBilling { get; set; }
        public bool ExternalBoomgates { get; set; }
        public int NumberOfBoomgates { get; set; }
        public bool AutomaticNumberPlateRecognition { get; set; }
        public List<ActivatedModule> ListOfActivatedModules { get; set; }
        public LocationURLs URL_SOLRITRAPublicService { get; set; }
    }
}

namespace SOLRITRAConnectionServiceHandler.FunctionLibrary
{
    using SOLRITRAConnectionServiceHandler.SRef;

    public static class ConnectionServiceHandler
    {
        class Agent
        {
            public int Id { get; set; }
            public string Password { get; set; }
            public string Name { get; set; }
        }

        class RegisteredClient : SOLRITRAConnection
        {
            public string ClientPassword { get; set; }
            public string TrainingConnectionString { get; set; }
            public List<Agent> Agents { get; set; }
        }

        public static SOLRITRAConnection GetSOLRITRAConnectionForPublicService(int nClientNo, string sClientPassword, int nAgentId, string sAgentPassword, bool bTrainingDatabase, bool bReportingDatabase)
        {
            var oOptions = new JsonSerializerOptions { ReadCommentHandling = JsonCommentHandling.Skip };
            var lClients = JsonSerializer.Deserialize<List<RegisteredClient>>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "clients.json")), oOptions);

            var oClient = lClients.FirstOrDefault(o => o.ClientId == nClientNo);
            if (oClient == null)
                throw new Exception("Client " + nClientNo + " is not registered");
            if (oClient.ClientPassword != sClientPassword)
                throw new Exception("Invalid client password");
            var oAgent = (oClient.Agents ?? new List<Agent>()).FirstOrDefault(o => o.Id == nAgentId);
            if (oAgent == null || oAgent.Password != sAgentPassword)
                throw new Exception("Invalid agent id or password");

            oClient.PublicServiceAgentName = oAgent.Name;
            if (bTrainingDatabase)
                oClient.ConnectionString = oClient.TrainingConnectionString;
            return oClient;
        }
    }
}
