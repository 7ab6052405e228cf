/*
 * Token contracts: AuthTokenRequest carries client and agent credentials, AuthTokenResponse
 * returns a token with its expiry and permitted clients, and TokenKillRequest lists tokens to end.
 */
using System;
using System.Collections.Generic;

namespace SOLRITRA.PublicAPIModels.Auth
{       
    public class AuthTokenRequest
    {
        public int clientId { get; set; }
        public int agentId { get; set; }
        public string clientPassword { get; set; }        
        public string agentPassword { get; set; }
        /// <summary>
        /// A plain bool, so an omitted value reads as false.
        /// </summary>
        public bool useTrainingDatabase { get; set; }
        public List<string> moduleType { get; set; }
    }

    public class TokenKillRequest
    {
        public List<string> tokens { get; set; }
    }

    public class AuthTokenResponse
    {
        public string token { get; set; }
        public DateTime expiryDate { get; set; }
        public List<AuthTokenProperty> allowedProperties { get; set; }
    }

    public class AuthTokenProperty
    {
        public string clientName { get; set; }
        public int clientId { get; set; }
    }
}
